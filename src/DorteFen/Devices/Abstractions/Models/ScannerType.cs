/*
 * The two scanner kinds an IScanner reports through its Type property.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public enum ScannerType {
        SecurityScanner,
        A4Scanner
    }
}

/*
 * Three capture colour modes; BlackAndWhite is the zero default value.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public enum CaptureType {
        BlackAndWhite,
        GreyScale,
        Color
    }
}

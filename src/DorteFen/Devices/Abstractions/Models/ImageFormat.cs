/*
 * Three image encodings; an unset value defaults to Jpg, the first member.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public enum ImageFormat {
        Jpg,
        Png,
        Bmp
    }
}

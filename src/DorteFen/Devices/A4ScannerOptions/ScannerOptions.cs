/*
 * Holds scanner settings (implementation name, resolution, origin, size, image format and capture
 * type) as settable properties. A Defaults property supplies a preset that the registration
 * extensions copy in first.
 */
namespace DorteFen.Devices.A4ScannerOptions
{
    using DorteFen.Devices.Abstractions.Models;

    public class ScannerOptions
    {
        public string Implementation { get; set; }

        public int DPI { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public double Height { get; set; }

        public double Width { get; set; }

        public ImageFormat ImageFormat { get; set; }

        public CaptureType CaptureType { get; set; }

        /// <summary>
        /// Builds a new instance on every read, so a caller that changes the returned object leaves
        /// later reads unaffected.
        /// </summary>
        public static ScannerOptions Defaults => new ScannerOptions
        {
            Implementation = "A4ScannerVirtual",
            DPI = 150,
            X = 0,
            Y = 0,
            Height = 11.65,
            Width = 8.25,
            ImageFormat = ImageFormat.Png,
            CaptureType = CaptureType.Color,
        };
    }
}

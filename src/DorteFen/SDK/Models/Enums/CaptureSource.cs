using System.Linq;

namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// Unknown is 0, so a CaptureData whose Source was never set reports Unknown.
    /// </summary>
    public enum CaptureSource
    {
        /// <summary>
        /// Image uploaded from a non-device source.
        /// </summary>
        Unknown,

        /// <summary>
        /// Image captured from a webcam.
        /// </summary>
        Webcam,

        /// <summary>
        /// Image scanned from a security scanner device.
        /// </summary>
        SecurityScanner,

        /// <summary>
        /// Image scanned from an A4.
        /// </summary>
        A4Scanner,
    }
}

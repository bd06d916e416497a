using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Pairs a processed document with the source that captured its images.
    /// </summary>
    public class CaptureData
    {
        /// <summary>
        /// Processed document.
        /// </summary>
        public Document Document { get; set; }

        /// <summary>
        /// Image capturing source.
        /// </summary>
        public CaptureSource Source { get; set; }
    }
}

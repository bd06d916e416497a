using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data
{
    /// <summary>
    /// One page image of the given lighting or zone type. PageIndex counts from zero.
    /// </summary>
    public class DocumentImage
    {
        /// <summary>
        /// Zero-based page number of document.
        /// </summary>
        public int PageIndex { get; set; }
        public ImageType ImageType { get; set; }
        public byte[] Image { get; set; }
    }
}

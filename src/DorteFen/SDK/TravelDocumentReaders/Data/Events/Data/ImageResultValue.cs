namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    /// <summary>
    /// Represents an image result value
    /// </summary>
    public class ImageResultValue : IResultValue
    {
        /// <summary>
        /// One page image result.
        /// </summary>
        public DocumentImage Image { get; set; }

        public ImageResultValue(DocumentImage image)
        {
            Image = image;
        }
    }
}

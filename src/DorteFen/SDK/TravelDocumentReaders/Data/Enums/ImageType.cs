namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    /// <summary>
    /// Type of image 
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// White day light image
        /// </summary>
        WHITE,
        /// <summary>
        /// Infrared mode image
        /// </summary>
        IR,
        /// <summary>
        /// Ultraviolet mode image
        /// </summary>
        UV,
        /// <summary>
        /// Visual portrait from document
        /// </summary>
        PagePortrait,
        /// <summary>
        /// Portrait from chip
        /// </summary>
        ChipPortrait,
        /// <summary>
        /// Signature zone
        /// </summary>
        Signature,
        /// <summary>
        /// Barcode zone
        /// </summary>
        Barcode
    }
}

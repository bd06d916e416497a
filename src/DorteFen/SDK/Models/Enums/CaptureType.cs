namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// The item being captured, as opposed to CaptureFormat, which is the output produced. Values
    /// are positional.
    /// </summary>
    public enum CaptureType
    {
        /// <summary>
        /// Front of the document.
        /// </summary>
        DocumentFront,

        /// <summary>
        /// Rear of the document.
        /// </summary>
        DocumentBack,

        /// <summary>
        /// RFID chip item.
        /// </summary>
        DocumentRFID,

        /// <summary>
        /// Selfie of an individual.
        /// </summary>
        FaceIdentification,

        /// <summary>
        /// Evidence report of the verification process.
        /// </summary>
        VerificationReport,

        /// <summary>
        /// Video of the scanned document.
        /// </summary>
        Video,
    }
}

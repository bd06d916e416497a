using System.Linq;

namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// The kinds of output a capture can produce. Members are numbered by position, so reordering
    /// them changes the stored and cast values.
    /// </summary>
    public enum CaptureFormat
    {
        /// <summary>
        /// Image of the visual face of the document. It is cropped or reconstructed depending on the document configuration.
        /// </summary>
        DocumentVisual,

        /// <summary>
        /// Image of the original raw visual face captured from the capture device.
        /// </summary>
        DocumentVisualUncropped,

        /// <summary>
        /// Portrait image (face of an individual) within the visual face of the document.
        /// </summary>
        DocumentVisualPortrait,

        /// <summary>
        /// Image of the infrared face of the document. It is cropped or reconstructed depending on the document configuration.
        /// </summary>
        DocumentInfrared,

        /// <summary>
        /// Image of the ultraviolet face of the document. It is cropped or reconstructed depending on the document configuration.
        /// </summary>
        DocumentUltraviolet,

        /// <summary>
        /// Information about the RFID chip of the document.
        /// </summary>
        DocumentRFIDInformation,

        /// <summary>
        /// Portrait image (face of an individual) within RFID chip of the document.
        /// </summary>
        DocumentRFIDPortrait,

        /// <summary>
        /// Image of the face of an individual captured from a web cam device.
        /// </summary>
        FaceIdentificationImage,

        /// <summary>
        /// Evidence report of the verification process.
        /// </summary>
        PdfReport,

        /// <summary>
        /// A video obtained from a capture device.
        /// </summary>
        Video,
    }
}

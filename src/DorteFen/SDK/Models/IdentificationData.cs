using DorteFen.SDK.Models.Enums;
using System.Linq;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Data from document identification.
    /// </summary>
    public class IdentificationData
    {
        /// <summary>
        /// Details of the identified document.
        /// </summary>
        public DocumentPreview SelectedTemplate { get; set; }

        /// <summary>
        /// Recognised image of the front face of the document.
        /// </summary>
        public byte[] FrontCroppedImage { get; set; }

        /// <summary>
        /// Recognised image of the back face of the document.
        /// </summary>
        public byte[] BackCroppedImage { get; set; }

        /// <summary>
        /// Recognised visual image of the portrait.
        /// </summary>
        public byte[] VisualPortraitImage { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs
{
    /// <summary>
    /// Contains information about document identification and available document templates
    /// </summary>
    public class DocumentIdentifiedEventArgs : System.EventArgs
    {
        /// <summary>
        /// List of Document identification including all alternatives
        /// </summary>
        public DocumentIdentificationData DocumentIdentificationData { get; set; }
        
        /// <summary>
        /// Payload carrying the template candidates and the cropped images.
        /// </summary>
        public DocumentIdentifiedEventArgs(DocumentIdentificationData documentIdentificationData)
        {
            DocumentIdentificationData = documentIdentificationData;
        }
    }
    
    /// <summary>
    /// Holds the identification result. Any of the images may be null when the device supplied
    /// none.
    /// </summary>
    public class DocumentIdentificationData
    {
        public IList<DocumentTemplate> DocumentTemplates { get; set; }
        /// <summary>
        /// Cropped image from device front side 
        /// </summary>
        public byte[] FrontCroppedImage { get; set; }
        /// <summary>
        /// Cropped image from device back side
        /// </summary>
        public byte[] BackCroppedImage { get; set; }
        /// <summary>
        /// Cropped visual portrait image from device
        /// </summary>
        public byte[] VisualPortraitImage { get; set; }

        /// <summary>
        /// Stores the given list and arrays as passed in.
        /// </summary>
        public DocumentIdentificationData(IList<DocumentTemplate> documentTemplates, byte[] frontCroppedImage, byte[] backCroppedImage, byte[] visualPortraitImage)
        {
            DocumentTemplates = documentTemplates;
            FrontCroppedImage = frontCroppedImage;
            BackCroppedImage = backCroppedImage;
            VisualPortraitImage = visualPortraitImage;

        }
    }
}

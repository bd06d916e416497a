using System;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs
{
    /// <summary>
    /// Contains captured document data
    /// </summary>
    public class DocumentCapturedDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// Represent of captured and verified data from device 
        /// </summary>
        public DocumentCapturedData CapturedData { get; set; }

        /// <summary>
        /// Payload carrying the full captured result of one scan.
        /// </summary>
        public DocumentCapturedDataEventArgs(DocumentCapturedData capturedData)
        {
            CapturedData = capturedData;
        }
    }
}

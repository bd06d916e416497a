using System;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs
{
    /// <summary>
    /// Manual identification is required in two cases: server sent more results than number defined by templateCount parameter.
    /// OR if two document templates are returned from server with the same name and different id (in this case countries with same name are matched).
    /// </summary>
    public class ManualIdentificationRequiredEventArgs : System.EventArgs
    {
        /// <summary>
        /// Documents which can match to scanned image
        /// </summary>
        public List<DocumentTemplate> Candidates { get; set; }
        /// <summary>
        /// Scanned document information
        /// </summary>
        public DocumentCapturedData ScannedData { get; set; }

        /// <summary>
        /// Candidates are the templates for the user to choose from. ScannedData is the scan they
        /// belong to.
        /// </summary>
        public ManualIdentificationRequiredEventArgs(List<DocumentTemplate> candidates, DocumentCapturedData scannedData)
        {
            Candidates = candidates;
            ScannedData = scannedData;
        }
    }
}

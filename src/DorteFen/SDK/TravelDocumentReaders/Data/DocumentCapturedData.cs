using System.Collections.Generic;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel;

namespace DorteFen.SDK.TravelDocumentReaders.Data
{
    /// <summary>
    /// Holds everything captured from one scanned document. The constructor starts every list
    /// empty, so callers can add without null checks.
    /// </summary>
    public class DocumentCapturedData
    {
        /// <summary>
        /// Mrz lines. Not all documents provides mrz data
        /// </summary>
        public IList<string> MrzLines { get; set; }
        /// <summary>
        /// Extracted images not include photos from chips and visual photos. Images of type WHITE, UV, IR 
        /// </summary>
        public List<DocumentImage> ExtractedImages { get; set; }
        /// <summary>
        /// Data read by OCR, MRZ and RFID. Not all documents provides all fields
        /// </summary>
        public List<DocumentDataField> DataFields { get; set; }
        /// <summary>
        /// Possible document templates by document classifier 
        /// </summary>
        public List<DocumentTemplate> DocumentTemplates { get; set; }
        /// <summary>
        /// Veracity check results 
        /// </summary>
        public List<VerificationItem> VerificationItems { get; set; }
        /// <summary>
        /// Indicate if document date of expiry is less than current date
        /// </summary>
        public bool DocumentExpired { get; set; }
        /// <summary>
        /// Data read from chip and visual part of ID card (MRZ could be duplicated)
        /// </summary>
        public RFIDCapturedData RfidCapturedData { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// Joins the MRZ lines with no separator. For example, two 44-character lines give one
        /// 88-character string. An empty list gives an empty string. Setting MrzLines to null makes
        /// this getter throw.
        /// </summary>
        public string MrzTextString
        {
            get
            {
                var mrzString = string.Empty;
                foreach (var mrzline in MrzLines)
                {
                    mrzString += mrzline;
                }

                return mrzString;
            }
        }

        /// <summary>
        /// Document contains barcode zone
        /// </summary>
        public bool HasBarcode { get; set; }

        /// <summary>
        /// Mrz lines from chip. 
        /// </summary>
        public List<string> ChipMrzLines { get; set; }

        public DocumentCapturedData()
        {
            MrzLines = new List<string>();
            ChipMrzLines = new List<string>();
            ExtractedImages = new List<DocumentImage>();
            DataFields = new List<DocumentDataField>();
            DocumentTemplates = new List<DocumentTemplate>();
            VerificationItems = new List<VerificationItem>();
        }
        /// <summary>
        /// Empties the lists before replacing them, so any code still holding the old list
        /// references sees them emptied too. Image byte arrays are dropped first so the buffers are
        /// no longer referenced from here.
        /// </summary>
        public void ResetData()
        {
            ExtractedImages.ForEach(x => x.Image = null);
            ExtractedImages.Clear();
            ChipMrzLines.Clear();
            DataFields.Clear();
            DocumentTemplates.Clear();
            VerificationItems.Clear();

            // MrzLines is only replaced, not cleared, so the old list that other code may hold
            // keeps its lines.
            MrzLines = new List<string>();
            ChipMrzLines = new List<string>();
            ExtractedImages = new List<DocumentImage>();
            DataFields = new List<DocumentDataField>();
            DocumentTemplates = new List<DocumentTemplate>();
            VerificationItems = new List<VerificationItem>();

            // Chip data is dropped entirely; readers must treat null as "no chip read".
            RfidCapturedData = null;
        }
    }
    
}

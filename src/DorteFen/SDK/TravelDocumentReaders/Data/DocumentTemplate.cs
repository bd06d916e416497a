using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data
{
    /// <summary>
    /// One candidate document type from the classifier. Key is the globally unique identifier;
    /// ExternalDatabaseId can repeat across templates, so never use it to look templates up.
    /// </summary>
    public class DocumentTemplate
    {
        /// <summary>
        /// Zero-based document page index 
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Globally unique document identifier
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Represent document Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Document identifier within external database (DorteFen Document DB etc).
        /// Don't have to be unique across application!!!
        /// </summary>
        public string ExternalDatabaseId { get; set; }

        /// <summary>
        /// URL to the external database where document info can be found
        /// </summary>
        public string ExternalDatabaseUrl { get; set; }

        /// <summary>
        /// Document thumbnail URL
        /// </summary>
        public string ThumbnailUrl { get; set; }

        /// <summary>
        /// Document name unique by pair (Country, DocumentType) (i.e Czech identity card)   
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Icao code of document issuing state or organization. Eg. USA, CZE  
        /// </summary>
        public string IcaoCode { get; set; }

        /// <summary>
        /// Document country/organization name 
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// Kept as a string and passed through as received.
        /// </summary>
        public string ExternalDocumentTypeId { get; set; }

        /// <summary>
        /// Type of document
        /// </summary>
        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Device contains mrz zone
        /// </summary>
        public bool HasMrz { get; set; }

        /// <summary>
        /// Document contains barcode zone
        /// </summary>
        public bool HasBarcode { get; set; }

        /// <summary>
        /// Document has chip installed
        /// </summary>
        public bool HasChip { get; set; }

        /// <summary>
        /// Kept as a string and not parsed here.
        /// </summary>
        public string IssuanceYearStart { get; set; }

        /// <summary>
        /// List of verification checks
        /// </summary>
        public List<VerificationItem> ScannerVerificationItems { get; set; }
        /// <summary>
        /// Ids of related document templates
        /// </summary>
        public List<string> RelatedTemplatesIds { get; set; }

        /// <summary>
        /// Returns Name, which may be null when Name was never set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Lists start empty so callers can add checks and related ids without null checks.
        /// </summary>
        public DocumentTemplate()
        {
            ScannerVerificationItems = new List<VerificationItem>();
            RelatedTemplatesIds = new List<string>();
        }
    }
}

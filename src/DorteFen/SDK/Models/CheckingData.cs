using DorteFen.SDK.Models.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Data from document checking.
    /// </summary>
    public class CheckingData
    {
        /// <summary>
        /// List of all checking results for this document.
        /// </summary>
        public List<CheckingResult> CheckingResults { get; set; }

        /// <summary>
        /// Container for document resulting data.
        /// </summary>
        public IDictionary<TextResourceTypes, string> DocumentData { get; set; }

        /// <summary>
        /// Total time used for check.
        /// </summary>
        public int VerificationTime { get; set; }

        /// <summary>
        /// Indicates whether document is expired.
        /// </summary>
        public bool DocumentExpired { get; set; }

        /// <summary>
        /// Indicates whether document contains barcode.
        /// </summary>
        public bool HasBarcode { get; set; }
    }
}

using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel
{
    /// <summary>
    /// Data structure of a veracity check
    /// </summary>
    public class VerificationItem
    {
        /// <summary>
        /// Page index, on which was verification item processed
        /// </summary>
        public int PageIndex { get; set; }

        ///<summary>
        ///Unique key of check
        ///</summary>
        public string Key { get; set; }

        ///<summary>
        ///Category of check
        ///</summary>
        public VerificationCategory VerificationCategory { get; set; }
        
        /// <summary>
        /// Name of method to be presented to user
        /// </summary>
        public string Name { get; set; }
       
        /// <summary>
        /// Result of check 
        /// </summary>
        public VerificationResult VerificationResult { get; set; }

        /// <summary>
        /// Output value of check suitable for data reporting. 
        /// </summary>
        public List<VerificationOutput> VerificationOutputs { get; set; }

        /// <summary>
        /// Value for measurement results. Threshold value represents minimum confidence value that is equal or below 100.
        /// </summary>
        public int Threshold { get; set; }

        /// <summary>
        /// Accuracy of results. Accuracy value that is equal or below 100.
        /// </summary>
        public int? Accuracy { get; set; }

        /// <summary>
        /// String for reporting
        /// </summary>
        public string Output { get; set; }
        /// <summary>
        /// Additional information about processed element 
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Nullable, so null means the item's own Threshold applies.
        /// </summary>
        public int? CustomThreshold { get; set; }

        public bool Disabled { get; set; }

        /// <summary>
        /// Outputs start as an empty list so checks can append results directly.
        /// </summary>
        public VerificationItem()
        {
            VerificationOutputs = new List<VerificationOutput>();
        }

        /// <summary>
        /// Sets only identity and category. The result stays NotExecuted until a check runs.
        /// </summary>
        public VerificationItem(string key, string name, VerificationCategory category) : this()
        {
            Key = key;
            Name = name;
            VerificationCategory = category;
        }
    }
}

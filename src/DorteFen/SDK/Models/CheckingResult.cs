using DorteFen.SDK.Models.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Result from a single check performed on a document.
    /// </summary>
    public class CheckingResult
    {
        /// <summary>
        /// Name of the executed check.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Category of the executed check.
        /// </summary>
        public CheckCategory Category { get; set; }

        /// <summary>
        /// Origin of the data used in the checked process.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Collection of input fields used in check process.
        /// </summary>
        public IList<IField> Input { get; set; }

        /// <summary>
        /// Data resulting from the check execution.
        /// </summary>
        public string Output { get; set; }

        /// <summary>
        /// Final result of the executed check.
        /// </summary>
        public OperationResult Result { get; set; }
    }
}

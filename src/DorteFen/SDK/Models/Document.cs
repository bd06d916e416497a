using DorteFen.SDK.Models.Enums;
using System.Collections.Generic;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Document scanned by capture engine.
    /// </summary>
    public class Document
    {
        /// <summary>
        /// Informs which associated parts has the document.
        /// </summary>
        public IEnumerable<DocumentPart> DocumentParts { get; set; }
    }
}

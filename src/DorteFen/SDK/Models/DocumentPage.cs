using DorteFen.SDK.Models.Enums;
using System.Collections.Generic;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Document visual page.
    /// </summary>
    public class DocumentPage : DocumentPart
    {
        /// <summary>
        /// Different light images for the document visual page.
        /// </summary>
        public IEnumerable<DocumentLightView> LightViews { get; set; }

        /// <summary>
        /// The name is passed to the DocumentPart base; LightViews stays null until it is assigned.
        /// </summary>
        public DocumentPage(string name) : base(name)
        {
        }
    }
}

using DorteFen.SDK.Models.Enums;
using System.Collections.Generic;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// The template counterpart of DocumentPage. Its light views carry hotspots.
    /// </summary>
    public class TemplatePage : DocumentPart
    {
        /// <summary>
        /// Different light images for the document visual page.
        /// </summary>
        public IEnumerable<TemplateLightView> LightViews { get; set; }

        public TemplatePage(string name) : base(name)
        {
        }
    }
}

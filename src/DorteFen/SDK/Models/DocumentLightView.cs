using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// One image of a document page taken under a single light.
    /// </summary>
    public class DocumentLightView
    {
        /// <summary>
        /// The document light type that has been captured.
        /// </summary>
        public virtual CaptureLights Light { get; }

        /// <summary>
        /// Returns a captured image (when item is Document)
        /// </summary>
        public virtual byte[] Image { get; set; }

        /// <summary>
        /// The light is fixed at construction because Light has no setter.
        /// </summary>
        public DocumentLightView(CaptureLights light)
        {
            this.Light = light;
        }
    }
}

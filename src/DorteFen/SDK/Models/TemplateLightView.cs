/*
 * Template light view adding hotspot regions; the light is fixed through the base constructor.
 */
using System.Collections.Generic;
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public class TemplateLightView : DocumentLightView
    {
        public List<Hotspot> Hotspots { get; set; }

        public TemplateLightView(CaptureLights light) : base(light)
        {
        }
    }
}

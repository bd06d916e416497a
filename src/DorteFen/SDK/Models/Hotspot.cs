namespace DorteFen.SDK.Models
{
    /// <summary>
    /// A rectangle on a template page, in integer units, marking a named region.
    /// </summary>
    public class Hotspot
    {
        /// <summary>
        /// X position of the hotspot.
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Y position of the hotspot.
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// Height of the hotspot.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Width of the hotspot.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Name to identify the hotspot ("MRZ", "Barcode", "Portrait", "Chip", for example)
        /// </summary>
        public string Name { get; set; }
    }
}

namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// Members are numbered by position, starting with Visual at 0, so a default CaptureLights
    /// value means Visual.
    /// </summary>
    public enum CaptureLights
    {
        /// <summary>
        /// Visual image of the document.
        /// </summary>
        Visual,

        /// <summary>
        /// Document image with ultraviolet lamp on.
        /// </summary>
        Ultraviolet,

        /// <summary>
        /// Document image with infrared lamp on.
        /// </summary>
        Infrared,

        /// <summary>
        /// Document image under direct lighting.
        /// </summary>
        Coaxial,
    }
}

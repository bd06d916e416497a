namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// Values are positional, so High is 0, Low is 1 and Medium is 2. The member order does not
    /// follow the size order.
    /// </summary>
    public enum ImageSizeType
    {
        /// <summary>
        /// Large image (up to 2048px).
        /// </summary>
        High,

        /// <summary>
        /// Media image with an average size (up to 1024px).
        /// </summary>
        Low,

        /// <summary>
        /// Small image of the document (up to 512px).
        /// </summary>
        Medium
    }
}

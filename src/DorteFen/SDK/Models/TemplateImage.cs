namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Tokens for the three sizes of a template image, not the image bytes themselves. Any token is
    /// null until it is set.
    /// </summary>
    public class TemplateImage
    {
        /// <summary>
        ///  Gets the token to get the small image of the template. 
        ///  This image is the template that is shown on the camera.
        /// </summary>
        public string SmallImageToken { get; set; }

        /// <summary>
        ///  Gets the token to get the medium image of the template.
        ///  This image is the template that used to be shown in the conclusive process.
        /// </summary>
        public string MediumImageToken { get; set; }

        /// <summary>
        ///  Gets the token to get the high image of the template.
        ///  This image is the template that is shown when browsing templates.
        /// </summary>
        public string HighImageToken { get; set; }
    }
}

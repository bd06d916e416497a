/*
 * Check input field carrying raw image bytes, listed in CheckingResult.Input through IField.
 */
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public class ImageField : IField
    {
        public string Name { get; set; }

        public VerificationResourceSource Source { get; set; }

        public string Comments { get; set; }

        public byte[] Image { get; set; }
    }
}

/*
 * Check input field carrying text, listed in CheckingResult.Input through IField.
 */
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public class TextField : IField
    {
        public string Name { get; set; }

        public VerificationResourceSource Source { get; set; }

        public string Comments { get; set; }

        public string Text { get; set; }
    }
}

/*
 * Check input field contract, implemented by TextField and ImageField with their payloads.
 */
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public interface IField
    {
        string Name { get; set; }

        VerificationResourceSource Source { get; set; }

        string Comments { get; set; }
    }
}

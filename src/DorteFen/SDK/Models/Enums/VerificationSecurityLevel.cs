using System.Linq;

namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// Indicates the type of checks made for a document or group of records from a comparison.
    /// </summary>
    public enum VerificationSecurityLevel
    {
        /// <summary>
        /// Values are positional from None at 0 to High at 4, so a numeric comparison follows the
        /// level order.
        /// </summary>
        None,

        VeryLow,

        Low,

        Medium,

        High
    }
}

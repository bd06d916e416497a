/*
 * Five ascending levels from None (0) to High (4), matching VerificationSecurityLevel's members.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum TemplateSecurityLevel
    {
        None,

        VeryLow,

        Low,

        Medium,

        High
    }
}

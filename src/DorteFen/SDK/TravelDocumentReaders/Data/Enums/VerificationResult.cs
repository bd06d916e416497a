/*
 * Outcome of a check; NotExecuted, being zero, is an unset VerificationItem's result.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    public enum VerificationResult
    {
        NotExecuted,
        Ok,
        Failed,
        Warning
    }
}

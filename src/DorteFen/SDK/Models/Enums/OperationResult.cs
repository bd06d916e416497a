/*
 * Outcome of a single check, held in CheckingResult.Result.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum OperationResult
    {
        Ok,

        NotExecuted,

        Warning,

        Failed,

        Overriden
    }
}

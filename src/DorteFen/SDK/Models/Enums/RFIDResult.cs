/*
 * Outcome of each chip protocol in RFIDInformation, with values fixed explicitly.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum RFIDResult
    {
        NotExecuted = 0,

        Success = 1,

        Failure = 2
    }
}

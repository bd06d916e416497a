/*
 * Outcome of one chip check; an unset value reads as NotExecuted.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public enum RFIDResult {
        NotExecuted,
        Success,
        Failure
    }
}

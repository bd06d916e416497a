/*
 * Chip reading results: MRZ text, portrait bytes, a status flag, and one RFIDResult per listed
 * check; RFIDResult's explicit values put NotExecuted at zero, the default of any unset check.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data
{
    public class RFIDCapturedData
    {
        public string MRZ { get; set; }
        public byte[] Portrait { get; set; }
        public bool ChipStatus { get; set; }
        public RFIDResult BAC { get; set; }
        public RFIDResult PACE { get; set; }
        public RFIDResult PA { get; set; }
        public RFIDResult CA { get; set; }
        public RFIDResult AA { get; set; }
        
    }

    public enum RFIDResult
    {
        NotExecuted = 0,
        Success = 1,
        Failure = 2,
    }
}

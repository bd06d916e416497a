/*
 * Holds data read from a document's chip: MRZ text, portrait bytes, a status flag and per-check
 * results.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public class ScannedDocumentRFID {
        public string MRZ { get; set; }
        public byte[] Portrait { get; set; }

        public bool ChipStatus { get; set; }

        /// <summary>
        /// Each check result stays NotExecuted, the enum's zero value, until assigned.
        /// </summary>
        public RFIDResult BAC { get; set; }

        public RFIDResult PACE { get; set; }

        public RFIDResult PA { get; set; }

        public RFIDResult CA { get; set; }

        public RFIDResult AA { get; set; }
    }
}

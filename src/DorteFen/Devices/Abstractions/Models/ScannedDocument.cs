/*
 * Holds what IScanner.GetDocument returns: one page and, flagged by HasRFID, chip data.
 */
namespace DorteFen.Devices.Abstractions.Models {
    public class ScannedDocument {
        public ScannedDocumentPage Page { get; set; }
        public bool HasRFID { get; set; }

        public ScannedDocumentRFID RFID { get; set; }
    }
}

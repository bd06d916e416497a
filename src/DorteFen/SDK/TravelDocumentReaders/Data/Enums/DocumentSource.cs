/*
 * Tags where a data field or verification output was read.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    public enum DocumentSource
    {
        MRZ,
        OCR,
        RFID,
        BARCODE,
        PAGE
    }
}

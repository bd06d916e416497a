/*
 * Where a field's data was read from; IField.Source holds one.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum VerificationResourceSource
    {
        MRZ,

        OCR,

        RFID,

        BARCODE,

        PAGE
    }
}

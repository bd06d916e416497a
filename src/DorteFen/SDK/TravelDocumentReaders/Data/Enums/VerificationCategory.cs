/*
 * Groups each VerificationItem check into the category it belongs to.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    public enum VerificationCategory
    {
        Identification,
        DataFormat,
        Authenticity,
        DataIntegrity,
        RFID
    }
}

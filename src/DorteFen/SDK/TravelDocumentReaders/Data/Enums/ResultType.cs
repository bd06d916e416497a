/*
 * Names the kind of result a ResultReadyEventArgs reports.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    public enum ResultType
    {
        MRZ,
        Image,
       DataFields,
        VerificationResults
    }
}

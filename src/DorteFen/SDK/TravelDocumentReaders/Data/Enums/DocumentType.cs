/*
 * Document kinds stored in DocumentTemplate.DocumentType, with Other for unlisted kinds.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.Enums
{
    public enum DocumentType
    {
        Passport,
        IdCard,
        DriverLicense,
        RefugeeTravelDocument,
        LaissezPasser,
        Visa,
        VotingCard,
        Other
    }
}

/*
 * Abstract base for one named output of a verification check, tagged with its DocumentSource; the
 * protected constructor sets both, while Comments stays null until assigned.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel
{
    public abstract class VerificationOutput
    {
        public string Name { get; set; }

        public DocumentSource DocumentSource { get; set; }
        public string Comments { get; set; }

        protected VerificationOutput(string name, DocumentSource documentSource)
        {
            this.Name = name;
            DocumentSource = documentSource;
        }
    }
}

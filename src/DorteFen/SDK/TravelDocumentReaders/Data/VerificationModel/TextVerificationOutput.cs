/*
 * A verification output carrying a string value, alongside the name and source set through the
 * VerificationOutput base constructor.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel
{
    public class TextVerificationOutput : VerificationOutput
    {
        public string Value { get; set; }

        public TextVerificationOutput(string name, string value, DocumentSource documentSource) : base(name, documentSource)
        {
            Value = value;
        }
    }
}

/*
 * A verification output carrying image bytes; the array reference is stored as passed, with name
 * and source handled by the base.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel
{
    public class ImageVerificationOutput : VerificationOutput
    {
        public byte[] Value { get; set; }

        public ImageVerificationOutput(string name, byte[] value, DocumentSource documentSource) : base(name, documentSource)
        {
            Value = value;
        }
    }
}

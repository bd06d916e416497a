/*
 * A verification output whose value is a date; name and source go to the VerificationOutput base,
 * and the date is kept here.
 */
using System;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel
{
    public class DateVerificationOutput : VerificationOutput
    {
        public DateTime Value { get; set; }

        public DateVerificationOutput(string name, DateTime value, DocumentSource documentSource) : base(name, documentSource)
        {
            Value = value;
        }
    }
}

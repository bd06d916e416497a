/*
 * Wraps a list of verification check results as an IResultValue for ResultReadyEventArgs; the
 * constructor keeps the given list reference.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.VerificationModel;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    public class VerificationItemsResultValue : IResultValue
    {
        public IList<VerificationItem> VerificationItems { get; set; }

        public VerificationItemsResultValue(IList<VerificationItem> verificationItems)
        {
            this.VerificationItems = verificationItems;
        }
    }
}

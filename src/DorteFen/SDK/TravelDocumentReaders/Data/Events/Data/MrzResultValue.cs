using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    /// <summary>
    /// Represents a Mrz result value
    /// </summary>
    public class MrzResultValue : IResultValue
    {
        /// <summary>
        /// The MRZ lines of the result.
        /// </summary>
        public IList<string> MrzLines { get; set; }

        public MrzResultValue(IList<string> mrzLines)
        {
            MrzLines = mrzLines;
        }
    }
}

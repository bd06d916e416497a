using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    /// <summary>
    /// Represents a Mrz result value
    /// </summary>
    public class MrzResultValue : IResultValue
    {
        /// <summary>
        /// Private, so the lines cannot be read through this object.
        /// </summary>
        private IList<string> MrzLines { get; set; }

        public MrzResultValue(IList<string> mrzLines)
        {
            MrzLines = mrzLines;
        }
    }
}

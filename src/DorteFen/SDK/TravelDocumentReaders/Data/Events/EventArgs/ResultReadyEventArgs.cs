using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.Data;
using System;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs
{
    /// <summary>
    /// Indicates available document data
    /// </summary>
    public class ResultReadyEventArgs : System.EventArgs
    {
        /// <summary>
        /// Type of obtained result. Event was was invoked when available
        /// </summary>
        public ResultType ResultType { get; set; }
        /// <summary>
        /// Available values
        /// </summary>
        public IResultValue ResultValue { get; set; }

        /// <summary>
        /// ResultType tells callers which IResultValue subtype to cast ResultValue to.
        /// </summary>
        public ResultReadyEventArgs(ResultType resultType, IResultValue resultValue)
        {
            ResultType = resultType;
            ResultValue = resultValue;
        }
    }
}

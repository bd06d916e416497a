/*
 * Event data carrying a single boolean result of device initialization, set by the constructor and
 * changeable through the public setter.
 */
using System;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs
{
    /// <summary>
    /// Contains information about device initialization
    /// </summary>
    public class InitializedEventArgs : System.EventArgs
    {
        public bool InitializationResult { get; set; }

        public InitializedEventArgs(bool initializationResult)
        {
            InitializationResult = initializationResult;
        }
    }
}

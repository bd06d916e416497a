using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs;

namespace DorteFen.SDK.RegulaDocumentReader.Lite
{
    /// <summary>
    /// Derived readers implement Connect, Scan and Clean, set CapturedData, and call the protected
    /// On methods to raise the events; Scan is declared here, not on IDocumentReader.
    /// </summary>
    public abstract class DocumentReader : IDocumentReader
    {
        /// <summary>
        /// Handlers take only the event arguments and no sender, so a subscriber cannot tell which
        /// reader raised the event.
        /// </summary>
        public delegate void InitializedEventHandler(InitializedEventArgs initializedEventArgs);

        public delegate void VerificationCompletedEventHandler(DocumentCapturedDataEventArgs capturedData);

        /// <summary>
        /// No arguments are passed; a subscriber only learns that verification has begun.
        /// </summary>
        public delegate void VerificationStartedEventHandler();

        /// <summary>
        /// This event occurs when the method of loading is completed
        /// </summary>
        public event InitializedEventHandler Initialized;

        /// <summary>
        /// This event occurs when the method of loading is completed
        /// </summary>
        protected virtual void OnInitialized(InitializedEventArgs initializedEventArgs)
        {
            // The null-conditional call skips raising when no handler is attached, so raising with
            // no subscribers does not throw.
            Initialized?.Invoke(initializedEventArgs);
        }

        /// <summary>
        /// the event occurs when the verification of the document is started
        /// </summary>
        public event VerificationStartedEventHandler VerificationStarted;
        /// <summary>
        /// the event occurs when the verification of the document is started
        /// </summary>
        protected virtual void OnVerificationStarted()
        {
            VerificationStarted?.Invoke();
        }

        /// <summary>
        /// this event occurs when document verification is completed
        /// </summary>
        public event VerificationCompletedEventHandler VerificationCompleted;
        /// <summary>
        /// this event occurs when document verification is completed
        /// </summary>
        protected virtual void OnVerificationCompleted(DocumentCapturedDataEventArgs capturedData)
        {
            // Handlers receive the captured data through the event arguments; CapturedData can
            // only be set from within this class or a derived class.
            VerificationCompleted?.Invoke(capturedData);
        }

        /// <summary>
        /// object that contains all information about the document
        /// </summary>
        public DocumentCapturedData CapturedData { get; protected set; }
        /// <summary>
        /// this method is used to connect the document reader
        /// in case of using embedded method in sdk, it is unnecessary
        /// </summary>
        public abstract void Connect();
        /// <summary>
        /// this method is used to start the process of scanning the documents
        /// </summary>
        public abstract void Scan();
        /// <summary>
        /// this method is used to reset memory to tis original state
        /// </summary>
        public abstract void Clean();
    }
}

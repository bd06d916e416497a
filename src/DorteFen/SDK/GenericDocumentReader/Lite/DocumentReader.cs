/*
 * Abstract base for a document reader. Subclasses implement Connect and Scan, and report progress
 * through the protected On methods, which raise the matching events. Results are held in
 * CapturedData, which subclasses set and Clean resets.
 */
using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs;

namespace DorteFen.SDK.GenericDocumentReader.Lite
{
    public abstract class DocumentReader : IDocumentReader
    {
        public delegate void VerificationCompletedEventHandler(DocumentCapturedDataEventArgs capturedData);
        public delegate void InitializedEventHandler(InitializedEventArgs initializedEventArgs);
        public delegate void VerificationStartedEventHandler();

        public abstract void Connect();

        public abstract void Scan();

        public event InitializedEventHandler Initialized;
        /// <summary>
        /// Subclasses call this when setup finishes. The null-conditional invoke skips the call
        /// when no handler is attached.
        /// </summary>
        protected virtual void OnInitialized(InitializedEventArgs initializedEventArgs)
        {
            Initialized?.Invoke(initializedEventArgs);
        }

        public event VerificationStartedEventHandler VerificationStarted;
        protected virtual void OnVerificationStarted()
        {
            VerificationStarted?.Invoke();
        }

        public event VerificationCompletedEventHandler VerificationCompleted;
        protected virtual void OnVerificationCompleted(DocumentCapturedDataEventArgs capturedData)
        {
            VerificationCompleted?.Invoke(capturedData);
        }

        #region OBJECTS

        public DocumentCapturedData CapturedData { get; protected set; }

        /// <summary>
        /// CapturedData must be assigned before this runs, because ResetData is called on it
        /// directly. A fresh empty instance then replaces it.
        /// </summary>
        public virtual void Clean() 
        {
            CapturedData.ResetData();
            CapturedData = new DocumentCapturedData();
        }

        #endregion
    }
}

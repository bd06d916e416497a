/*
 * Gives the process one shared front end for a travel-document reader. GetInstance records which
 * reader kind to use, and the first access builds the single PrisaRio, which creates that reader
 * and subscribes to its three events. Connect and Scan pass straight through to the reader, and
 * the reader's events are raised again to this class's subscribers with the same arguments.
 */
using System;
using DorteFen.SDK.MmmDocumentReader.Lite;
using DorteFen.SDK.RegulaDocumentReader.Lite;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs;

namespace DorteFen.SDK.PrisaRio.Lite
{
    public enum DocumentReaders
    {
        None,
        Regula,
        Mmm
    }

    public sealed class PrisaRio
    {
        /// <summary>
        /// Marked volatile so the unlocked null check in Instance sees an instance another thread
        /// has fully published.
        /// </summary>
        private static volatile PrisaRio instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Static because GetInstance sets it before the private constructor runs and reads it.
        /// </summary>
        private static DocumentReaders _documentReaderType;
        private GenericDocumentReader.Lite.DocumentReader _documentReader;

        /// <summary>
        /// If the stored type is None, the exception escapes before instance is assigned, so a
        /// later GetInstance call can try again.
        /// </summary>
        private PrisaRio()
        {
            System.Console.WriteLine("Initializing PrisaRio...");
            
            InitializeScanner(_documentReaderType);
        }

        public static PrisaRio GetInstance(DocumentReaders documentReader)
        {
            // Written on every call but read only when the instance is first built, so
            // GetInstance(Regula) followed by GetInstance(Mmm) returns the same Regula-backed
            // object.
            _documentReaderType = documentReader;
            return Instance;
        }

        private static PrisaRio Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so that two threads which both saw null
                        // build only one instance.
                        if (instance == null)
                        {
                            instance = new PrisaRio();
                        }
                    }
                }

                return instance;
            }
        }

        public delegate void InitializedEventHandler(InitializedEventArgs initializedEventArgs);

        public event InitializedEventHandler Initialized;

        private void OnInitialized(InitializedEventArgs initializedEventArgs)
        {
            // With no subscribers the event is simply dropped.
            Initialized?.Invoke(initializedEventArgs);
        }

        public delegate void VerificationStartedEventHandler();

        public event VerificationStartedEventHandler VerificationStarted;

        private void OnVerificationStarted()
        {
            VerificationStarted?.Invoke();
        }

        public delegate void VerificationCompletedEventHandler(DocumentCapturedDataEventArgs capturedData);

        public event VerificationCompletedEventHandler VerificationCompleted;

        private void OnVerificationCompleted(DocumentCapturedDataEventArgs capturedData)
        {
            VerificationCompleted?.Invoke(capturedData);
        }

        private void InitializeScanner(DocumentReaders documentReader)
        {
            switch (documentReader)
            {
                case DocumentReaders.Regula:
                    _documentReader = new RegulaDocumentReader.Lite.RegulaDocumentReader();
                    break;

                case DocumentReaders.Mmm:
                    _documentReader = new MmmDocumentReader.Lite.MmmDocumentReader();
                    break;

                default:
                    // Reached for None or for any integer cast to the enum that is not a named
                    // member.
                    throw new ArgumentOutOfRangeException(nameof(documentReader), documentReader, null);
            }

            // Handlers are attached to whichever reader was built, Regula or Mmm.
            if (_documentReader != null)
            {
                _documentReader.Initialized += _documentReader_Initialized;
                _documentReader.VerificationStarted += _documentReader_VerificationStarted;
                _documentReader.VerificationCompleted += _documentReader_VerificationCompleted;
            }
        }

        public void Connect()
        {
            // The constructor either assigns _documentReader or throws, so an existing instance
            // always has a reader here.
            _documentReader.Connect();
        }

        private void _documentReader_Initialized(InitializedEventArgs initializedEventArgs)
        {
            OnInitialized(initializedEventArgs);
        }

        private void _documentReader_VerificationStarted()
        {
            OnVerificationStarted();
        }

        private void _documentReader_VerificationCompleted(DocumentCapturedDataEventArgs capturedData)
        {
            OnVerificationCompleted(capturedData);
        }

        public void Scan()
        {
            _documentReader.Scan();
        }
    }
}

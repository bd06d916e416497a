/*
 * Wraps a full-page document reader SDK: Connect initialises the Reader with a data, an event and
 * an error callback, and StartScan puts the reader into the Scanning state. From then on the
 * reader drives the work through EventCallback, which tracks scan start and completion, document
 * presence and chip presence, and through DataCallback, which fills the shared CapturedData with
 * MRZ text, images and chip check results. The flags _scanning, _documentOnWindow and
 * IsDataCaptured link these callbacks. A completed scan blocks StartScan until Clean resets it,
 * and removing the document after a completed scan stops the reader.
 */
using MMM.Readers.FullPage;
using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ErrorCode = MMM.Readers.ErrorCode;
using ImageFormats = MMM.Readers.FullPage.ImageFormats;
using Reader = MMM.Readers.FullPage.Reader;
using RFIDDataToSend = MMM.Readers.FullPage.RFIDDataToSend;
using TriState = MMM.Readers.Modules.RF.TriState;

namespace DorteFen.SDK.MmmDocumentReader.Lite
{
    public class MmmDocumentReader : GenericDocumentReader.Lite.DocumentReader
    {
        /// <summary>
        /// Holds the last code passed to the error callback; Initialise resets it to ErrSuccess
        /// first, so only errors reported during that attempt are returned.
        /// </summary>
        private ErrorCode _initializationResult;
        /// <summary>
        /// Set true on EvDocInside and false on EvDocRemoved; StartScan returns it.
        /// </summary>
        private bool _documentOnWindow;
        /// <summary>
        /// Stays true from Initialise until EvReaderInitalised arrives while the reader is
        /// Scanning; in that case the reader is stopped and the flag is cleared.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Set on EvScanStarted and cleared only when the document is removed after a completed
        /// capture; while true, StartScan leaves the reader state alone.
        /// </summary>
        private bool _scanning;
        /// <summary>
        /// Started on EvScanStarted, read in DataCallback logs, and reset at EvScanComplete, so
        /// each scan is timed from zero.
        /// </summary>
        private readonly Stopwatch _sw = new Stopwatch();

        /// <summary>
        /// Set on EvScanComplete; while true, StartScan does nothing and document removal stops the
        /// reader. Clean sets it back to false.
        /// </summary>
        internal bool IsDataCaptured { get; set; }

        public MmmDocumentReader()
        {
            // Gives the callbacks a target to write into before any scan has run.
            CapturedData = new DocumentCapturedData();
        }

        /// <summary>
        /// Subscribers receive an Initialized event in every outcome, including when Initialise
        /// throws; in that case the event is raised before the exception is wrapped and rethrown.
        /// </summary>
        public override void Connect()
        {
            try
            {
                if (Initialise() == ErrorCode.ErrSuccess)
                {
                    OnInitialized(new InitializedEventArgs(true));
                }
                else
                {
                    OnInitialized(new InitializedEventArgs(false));
                }

            }
            catch (Exception e)
            {
                OnInitialized(new InitializedEventArgs(false));
                throw new Exception("Error calling InitReader in MmmDocumentReaderImpl", e);
            }
        }

        /// <summary>
        /// The capture flag is cleared before the base cleanup, so the next StartScan may set the
        /// reader to Scanning again.
        /// </summary>
        public override void Clean()
        {
            IsDataCaptured = false;
            base.Clean();
        }

        /// <summary>
        /// Starts the scanning process.
        /// </summary>
        public override void Scan()
        {
            // Clean must come first; otherwise IsDataCaptured from the previous scan would make
            // StartScan ignore the request. StartScan's return value is discarded here.
            Clean();
            StartScan();
        }

        private ErrorCode Initialise()
        {
            _initializing = true;
            _initializationResult = ErrorCode.ErrSuccess;
            // The error callback may run during this call and overwrite _initializationResult, and
            // that recorded error takes priority over the returned code.
            var error = Reader.Initialise(DataCallback, EventCallback, ErrorCallbackThreadHelper, null, true, false);

            // _initializationResult is reset before the call, so an error recorded by an earlier
            // attempt is not returned again.
            if (_initializationResult != ErrorCode.ErrSuccess)
            {
                return _initializationResult;
            }

            return error;
        }

        /// <summary>
        /// Only the code is kept and the message is dropped. The field is read only in Initialise.
        /// </summary>
        private void ErrorCallbackThreadHelper(ErrorCode aErrorCode, string aErrorMessage)
        {
            _initializationResult = aErrorCode;
        }

        /// <summary>
        /// Sets scanning state and returns the value or the flag signifying a document on the window
        /// </summary>
        public bool StartScan()
        {
            // All three conditions must hold. For example, after a completed scan with
            // IsDataCaptured still true, the call changes nothing until Clean runs.
            if (!IsDataCaptured && !_scanning && Reader.GetState() != ReaderState.Scanning)
            {
                Reader.SetState(ReaderState.Scanning, true);
            }
            // The presence flag is returned whether or not the state was changed.
            return _documentOnWindow;
        }

        /// <summary>
        /// Shuts down scanner and returns boolean value signifying the scanner has been shut down
        /// </summary>
        private bool UninitReader()
        {
            var isScannerShutDown = false;
            try
            {
                isScannerShutDown = Reader.Shutdown() == ErrorCode.ErrSuccess;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("Error shutting down scanner: {0} StackTrace: {1}", ex.Message, ex.StackTrace));
            }
            return isScannerShutDown;
        }

        /// <summary>
        /// All exceptions are caught and logged here, so none propagate back into the reader's
        /// callback.
        /// </summary>
        private void EventCallback(EventCode aEventType)
        {
            try
            {
                Console.WriteLine("Event raised from scanner with eventType {0}", aEventType);
                switch (aEventType)
                {
                    case EventCode.EvScanStarted:
                        _sw.Start();
                        Console.WriteLine("Scan started: reading travel document");
                        _scanning = true;
                        // _scanning is set before VerificationStarted is raised, so a StartScan
                        // call from a handler does not reset the state.
                        OnVerificationStarted();
                        break;
                    case EventCode.EvReadyToCapture:

                        // On each ready-to-capture event the settings are fetched, modified and
                        // written back; if GetSettings fails, nothing is changed.
                        if (Reader.GetSettings(out var settings) == ErrorCode.ErrSuccess)
                        {
                            // Bitwise OR adds these bits while keeping any bits already set in
                            // send.
                            settings.puDataToSend.send |= 16384;
                            settings.puDataToSend.send |= 8192;
                            UpdateRfidOrder(settings.puDataToSend.rfid);
                            // These fixed values overwrite the uv exp and rgain fields on every
                            // capture.
                            settings.puCameraSettings.uv.exp = 110.0f;
                            settings.puCameraSettings.uv.rgain = 350.0f;
                            Reader.UpdateSettings(settings);
                        }
                        else
                        {
                            Console.WriteLine("GetSettings failure, check for Settings ");
                        }
                        break;
                    case EventCode.EvDocInside:
                        _documentOnWindow = true;
                        break;
                    case EventCode.EvDocRemoved:
                        // The reader is stopped only when removal follows a completed scan. A
                        // document pulled out mid-scan leaves the reader scanning and _scanning
                        // true.
                        if (IsDataCaptured)
                        {
                            Reader.SetState(ReaderState.Stopped, true);
                            _scanning = false;
                        }
                        _documentOnWindow = false;
                        break;
                    case EventCode.EvScanComplete:
                        Console.WriteLine("Scanner ended reading travel document. Total time: {0}ms", _sw.ElapsedMilliseconds);
                        _sw.Reset();
                        // The flag is set before VerificationCompleted is raised, so a handler
                        // calling StartScan alone cannot restart scanning; Scan works because it
                        // calls Clean first.
                        IsDataCaptured = true;
                        // The event carries the same CapturedData instance that the data callbacks
                        // filled.
                        OnVerificationCompleted(new DocumentCapturedDataEventArgs(CapturedData));
                        break;
                    case EventCode.EvReaderInitalised:
                        if (_initializing)
                        {
                            if (Reader.GetState() == ReaderState.Scanning)
                            {
                                Reader.SetState(ReaderState.Stopped, true);
                                _initializing = false;
                            }
                        }
                        break;
                    case EventCode.EvIsChipPresent:
                        // Each chip presence event replaces RfidCapturedData entirely, discarding
                        // any chip values stored earlier.
                        CapturedData.RfidCapturedData = new RFIDCapturedData { ChipStatus = true };
                        break;
                    case EventCode.EvNoChip:
                        CapturedData.RfidCapturedData = new RFIDCapturedData { ChipStatus = false };
                        break;
                    // These events need no action, and any event code not listed also passes
                    // through the switch unchanged.
                    case EventCode.EvGetDGFiles:
                    case EventCode.EvGettingSACStatus:
                    case EventCode.EvValidate:
                    case EventCode.EvRemoveChip:
                        //No further logic required
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("Error processing event from scanner with EventType {0}: {1}", aEventType, e));
            }
        }
        /// <summary>
        /// Assigns consecutive numbers starting at 1. puEFComFile gets 1, puValidateSignedAttrs
        /// gets 11, puGetBACStatus 12 and puGetSACStatus 13. Then DG slots 0, 1, 2, 10 and 11 get
        /// 14 to 18; other DG slots are left unchanged.
        /// </summary>
        private void UpdateRfidOrder(RFIDDataToSend rfid)
        {
            var order = 1;
            rfid.puEFComFile = order++;
            rfid.puEFSodFile = order++;
            rfid.puActiveAuthentication = order++;
            rfid.puValidateDocSignerCert = order++;
            rfid.puChipID = order++;
            rfid.puDG1MRZData = order++;
            rfid.puDG2FaceJPEG = order++;
            rfid.puDG3Fingerprints = order++;
            rfid.puCrosscheckEFComEFSod = order++;
            rfid.puValidateSignature = order++;
            rfid.puValidateSignedAttrs = order++;

            rfid.puGetBACStatus = order++;
            rfid.puGetSACStatus = order++;

            // The file entry and the validation entry for a slot share one number, and the counter
            // moves on only after both are set.
            rfid.puDGFile[0] = order;
            rfid.puValidateDG[0] = order;
            order++;

            rfid.puDGFile[1] = order;
            rfid.puValidateDG[1] = order;
            order++;

            rfid.puDGFile[2] = order;
            rfid.puValidateDG[2] = order;
            order++;

            rfid.puDGFile[10] = order;
            rfid.puValidateDG[10] = order;
            order++;

            rfid.puDGFile[11] = order;
            // There is no increment after the last slot because order is not used again.
            rfid.puValidateDG[11] = order;
        }

        /// <summary>
        /// Null data is ignored, and so are data types not listed. Each item's exceptions,
        /// including failed casts, are logged, so one bad item does not affect later callbacks.
        /// </summary>
        private void DataCallback(DataType aDataType, object aData)
        {
            try
            {
                if (aData != null)
                {
                    Console.WriteLine($"Data read from scanner with dataType {aDataType}. Time: {_sw.ElapsedMilliseconds}ms");
                    switch (aDataType)
                    {
                        case DataType.VisualMRZTextInCodelineFormat: //1
                            var mrz = (MMM.Readers.CodelineData)aData;
                            CapturedData.MrzLines = GetMrzLines(mrz);
                            break;
                        case DataType.VisualWhiteGrayImage: //4
                            // Images are re-encoded as JPEG. Both white-light variants are tagged
                            // WHITE, and both portrait variants are tagged PagePortrait.
                            CapturedData.ExtractedImages.Add(new DocumentImage { Image = ToByteArray(aData as Bitmap, ImageFormat.Jpeg), ImageType = ImageType.WHITE });
                            break;
                        case DataType.VisualPortrait: //6
                            CapturedData.ExtractedImages.Add(new DocumentImage { Image = ToByteArray(aData as Bitmap, ImageFormat.Jpeg), ImageType = ImageType.PagePortrait });
                            break;
                        case DataType.VisualWhitePortrait: //10
                            CapturedData.ExtractedImages.Add(new DocumentImage { Image = ToByteArray(aData as Bitmap, ImageFormat.Jpeg), ImageType = ImageType.PagePortrait });
                            break;
                        case DataType.VisualWhiteToUVVertAlignedImage: //11
                            CapturedData.ExtractedImages.Add(new DocumentImage { Image = ToByteArray(aData as Bitmap, ImageFormat.Jpeg), ImageType = ImageType.WHITE });
                            break;
                        case DataType.ChipMRZTextInCodelineFormat: //19
                            var codeline = (MMM.Readers.CodelineData)aData;
                            // RfidCapturedData is created here if chip MRZ data arrives before any
                            // chip presence event.
                            if (CapturedData.RfidCapturedData == null)
                            {
                                CapturedData.RfidCapturedData = new RFIDCapturedData { ChipStatus = true };
                            }
                            CapturedData.RfidCapturedData.MRZ = GetChipMrzText(codeline);
                            break;
                        case DataType.ChipPortrait: //20
                            var chipPortraitData = aData as byte[];
                            GetChipPortrait(chipPortraitData);
                            break;
                        case DataType.ChipPA: //68
                            CapturedData.RfidCapturedData.PA = GetRfidResult((TriState)aData);
                            break;
                        case DataType.ChipBAC: //61
                            CapturedData.RfidCapturedData.BAC = GetRfidResult((TriState)aData);
                            break;
                        case DataType.ChipAA: //63
                            CapturedData.RfidCapturedData.AA = GetRfidResult((TriState)aData);
                            break;
                        case DataType.ChipValidation: //66
                            // The ChipValidation result is stored in the CA field.
                            CapturedData.RfidCapturedData.CA = GetRfidResult((TriState)aData);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("Error reading datakey {0} from scanner: {1}", aDataType, e));
            }
        }

        /// <summary>
        /// First checks that System.Drawing can decode the bytes; if so, the original bytes are
        /// stored as they are. If anything throws, the SDK converts the data to JPEG and stores
        /// that result without a second decode check.
        /// </summary>
        private void GetChipPortrait(byte[] chipPortraitData)
        {
            try
            {
                var imgStream = new MemoryStream();
                imgStream.Write(chipPortraitData, 0, chipPortraitData.Length);
                imgStream.Seek(0, SeekOrigin.Begin);
                if (CapturedData.RfidCapturedData == null)
                {
                    CapturedData.RfidCapturedData = new RFIDCapturedData { ChipStatus = true };
                }
                // The Bitmap serves only as a decode check and is disposed at once; the stored
                // bytes come from the stream, not from the Bitmap.
                using (new System.Drawing.Bitmap(imgStream))
                {
                    // Each ToArray call returns a separate copy, so Portrait and the extracted
                    // image do not share an array.
                    CapturedData.RfidCapturedData.Portrait = imgStream.ToArray();
                    CapturedData.ExtractedImages.Add(new DocumentImage { Image = imgStream.ToArray(), ImageType = ImageType.ChipPortrait });
                }
            }
            catch (Exception)
            {
                byte[] jpegData = null;
                // The converter's return code is ignored; only a null output skips storing the
                // portrait, and in that case the failure is silent.
                MMM.Readers.Modules.Imaging.ConvertFormat(ImageFormats.JPEG, chipPortraitData, out jpegData);
                if (jpegData != null)
                {
                    try
                    {
                        var imgStream = new MemoryStream();
                        imgStream.Write(jpegData, 0, jpegData.Length);
                        imgStream.Seek(0, SeekOrigin.Begin);

                        if (CapturedData.RfidCapturedData == null)
                        {
                            CapturedData.RfidCapturedData = new RFIDCapturedData { ChipStatus = true };
                        }
                        CapturedData.RfidCapturedData.Portrait = imgStream.ToArray();
                        CapturedData.ExtractedImages.Add(new DocumentImage { Image = imgStream.ToArray(), ImageType = ImageType.ChipPortrait });

                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error decoding Chip Portrait: " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when Data is empty or contains "*". Otherwise it returns three lines when
        /// Line3 is present and two lines when it is not.
        /// </summary>
        private string[] GetMrzLines(MMM.Readers.CodelineData codeline)
        {
            string[] mrzLines = null;
            if (!string.IsNullOrEmpty(codeline.Data) && !codeline.Data.Contains("*"))
            {
                if (!string.IsNullOrEmpty(codeline.Line3))
                {
                    mrzLines = new[] { codeline.Line1, codeline.Line2, codeline.Line3 };
                }
                else
                {
                    mrzLines = new[] { codeline.Line1, codeline.Line2 };
                }
            }
            return mrzLines;
        }

        /// <summary>
        /// Uses the same filter as GetMrzLines but joins the lines with no separator; for example,
        /// two 44-character lines give an 88-character string.
        /// </summary>
        private string GetChipMrzText(MMM.Readers.CodelineData codeline)
        {
            string mrzText = null;
            if (!string.IsNullOrEmpty(codeline.Data) && !codeline.Data.Contains("*"))
            {
                mrzText = codeline.Line1 + codeline.Line2;
                if (!string.IsNullOrEmpty(codeline.Line3))
                {
                    mrzText += codeline.Line3;
                }
            }
            return mrzText;
        }

        /// <summary>
        /// For example, OK maps to Success and FAILED maps to Failure.
        /// </summary>
        private RFIDResult GetRfidResult(TriState triState)
        {
            // Any TriState value not listed below maps to NotExecuted.
            var result = RFIDResult.NotExecuted;
            switch (triState)
            {
                case TriState.FAILED:
                    result = RFIDResult.Failure;
                    break;
                case TriState.NOT_PERFORMED:
                    result = RFIDResult.NotExecuted;
                    break;
                case TriState.OK:
                    result = RFIDResult.Success;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Encodes the image in the given format into memory; ToArray copies the bytes before the
        /// stream is disposed.
        /// </summary>
        private byte[] ToByteArray(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }
    }
}

/*
 * Turns an event-driven travel-document reader SDK into a blocking IScanner. The constructor
 * connects one static SDK instance and waits for its Initialized event, but only when the
 * configured implementation equals Name. GetDocument starts a scan and blocks until the SDK raises
 * VerificationCompleted. Each of these waits is bridged by a TaskCompletionSource whose event
 * handler removes itself after it runs. The captured data becomes a ScannedDocument with one front
 * page holding the MRZ text and the white, infrared and ultraviolet images. Chip data and RFID
 * check results are added only when the chip gave up an MRZ or a portrait.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using DorteFen.Devices.Abstractions;
using DorteFen.Devices.Abstractions.Models;
using DorteFen.SDK.PrisaRio.Lite;
using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.Devices.SecurityScannerRegula
{
    public class SecurityScannerRegula : IScanner
    {
        /// <summary>
        /// Static, so every instance shares one SDK connection; it is created and connected by the
        /// first instance whose configured implementation matches Name, or by a later one if that
        /// connection failed.
        /// </summary>
        private static PrisaRio PrisaRio;
        private readonly ILogger logger;
        public string Name => "SecurityScannerRegula";
        public ScannerType Type => ScannerType.SecurityScanner;

        /// <summary>
        /// When the configured implementation names another scanner, the body is skipped: logger
        /// stays null and the shared SDK field is neither created nor connected by this instance.
        /// </summary>
        public SecurityScannerRegula(ILogger<SecurityScannerRegula> logger, IOptions<DorteFen.Devices.SecurityScannerOptions.ScannerOptions> options)
        {
            if (options.Value.Implementation == Name)
            {
                this.logger = logger;

                if (PrisaRio == null)
                {
                    PrisaRio = PrisaRio.GetInstance(DocumentReaders.Regula);
                    // Blocks the constructor until the SDK raises Initialized; a failed
                    // initialization surfaces as an AggregateException from Wait, and the field is
                    // cleared so that the next instance initializes again.
                    try
                    {
                        Initialize().Wait();
                    }
                    catch
                    {
                        PrisaRio = null;
                        throw;
                    }
                }
            }
        }

        private Task<SDK.Models.Enums.OperationResult> Initialize()
        {
            var taskCompletionSource = new TaskCompletionSource<SDK.Models.Enums.OperationResult>();
            // The handler is attached before Connect so that an Initialized event raised during or
            // right after Connect still completes the task.
            SubscribeToInitializationEnd(taskCompletionSource);
            PrisaRio.Connect();
            return taskCompletionSource.Task;
        }

        private void SubscribeToInitializationEnd(TaskCompletionSource<SDK.Models.Enums.OperationResult> taskCompletionSource)
        {
            // Assigning null first lets the lambda refer to its own delegate, so it can detach
            // itself from Initialized once it has handled the result.
            PrisaRio.InitializedEventHandler onInitialized = null;
            onInitialized = e =>
            {
                // A true result completes the task with Ok, which lets Wait in the constructor
                // return; a false result faults the task, and Wait then throws.
                if (e.InitializationResult)
                {
                    taskCompletionSource.SetResult(SDK.Models.Enums.OperationResult.Ok);
                    logger.LogInformation(">>> Initialization ended");
                }
                else
                {
                    taskCompletionSource.SetException(new Exception("Error initializing DorteFen SDK. Please check your SDK installation and/or license"));
                    logger.LogError(">>> Error initializing DorteFen SDK. Please check your SDK installation and/or license");
                }
                // unsubscribe
                if (onInitialized != null)
                {
                    PrisaRio.Initialized -= onInitialized;
                }
            };
            PrisaRio.Initialized += onInitialized;
        }

        public ScannedDocument GetDocument()
        {
            // Task.WaitAll has no timeout, so if the SDK never raises VerificationCompleted this
            // call never returns.
            var scanTask = Scan();
            Task.WaitAll(scanTask);

            return scanTask.Result;
        }

        private Task<ScannedDocument> Scan()
        {
            var taskCompletionSource = new TaskCompletionSource<ScannedDocument>();
            // As with initialization, the subscription is made before Scan so a fast completion
            // event cannot be missed.
            SubscribeToScanEnd(taskCompletionSource);
            PrisaRio.Scan();
            return taskCompletionSource.Task;
        }

        private void SubscribeToScanEnd(TaskCompletionSource<ScannedDocument> taskCompletionSource)
        {
            PrisaRio.VerificationCompletedEventHandler handler = null;
            handler = e =>
            {
                var scannedData = e.CapturedData;
                var scannedDocument = MapToScannedDocument(scannedData);
                // unsubscribe
                if (handler != null)
                {
                    // Detaching before SetResult means a later scan's handler is the only one
                    // attached when the next VerificationCompleted event arrives.
                    PrisaRio.VerificationCompleted -= handler;
                }
                taskCompletionSource.SetResult(scannedDocument);
            };
            PrisaRio.VerificationCompleted += handler;
        }

        private static ScannedDocument MapToScannedDocument(DocumentCapturedData scannedData)
        {
            var scannedDocument = new ScannedDocument();
            // Every result has exactly one page named "Front". Each image is the first extracted
            // image of its type, or null when there is none; with no UV image, for example,
            // Ultraviolet stays null.
            scannedDocument.Page = new ScannedDocumentPage("Front");
            scannedDocument.Page.MRZ = scannedData.MrzTextString;
            scannedDocument.Page.Visual = scannedData.ExtractedImages.FirstOrDefault(x => x.ImageType == ImageType.WHITE)?.Image;
            scannedDocument.Page.Infrared = scannedData.ExtractedImages.FirstOrDefault(x => x.ImageType == ImageType.IR)?.Image;
            scannedDocument.Page.Ultraviolet = scannedData.ExtractedImages.FirstOrDefault(x => x.ImageType == ImageType.UV)?.Image;

            // Chip data that exists but has an empty MRZ and a null Portrait counts as unread. In
            // that case RFID and HasRFID keep whatever values a new ScannedDocument has.
            if (scannedData.RfidCapturedData != null && ChipWasRead(scannedData.RfidCapturedData))
            {
                scannedDocument.RFID = new ScannedDocumentRFID();
                scannedDocument.HasRFID = true;
                scannedDocument.RFID.ChipStatus = scannedData.RfidCapturedData.ChipStatus;
                scannedDocument.RFID.MRZ = scannedData.RfidCapturedData.MRZ;
                // The chip portrait is taken from the extracted images of type ChipPortrait.
                // RFIDCapturedData.Portrait is read only by ChipWasRead, to decide whether the
                // chip was read.
                scannedDocument.RFID.Portrait = scannedData.ExtractedImages.FirstOrDefault(x => x.ImageType == ImageType.ChipPortrait)?.Image;
                scannedDocument.RFID.BAC = ConvertToRfidResult(scannedData.RfidCapturedData.BAC);
                scannedDocument.RFID.PACE = ConvertToRfidResult(scannedData.RfidCapturedData.PACE);
                scannedDocument.RFID.PA = ConvertToRfidResult(scannedData.RfidCapturedData.PA);
                scannedDocument.RFID.CA = ConvertToRfidResult(scannedData.RfidCapturedData.CA);
                scannedDocument.RFID.AA = ConvertToRfidResult(scannedData.RfidCapturedData.AA);
            }

            return scannedDocument;
        }

        private static bool ChipWasRead(RFIDCapturedData rfidData)
        {
            // A read needs just one of the two values: an MRZ of "" with a non-null portrait
            // returns true, and a null MRZ with a null portrait returns false.
            return !String.IsNullOrEmpty(rfidData.MRZ) || rfidData.Portrait != null;
        }

        /// <summary>
        /// Converts between the SDK and abstraction enums; any value other than the three known
        /// ones is reported as Failure.
        /// </summary>
        private static Abstractions.Models.RFIDResult ConvertToRfidResult(SDK.TravelDocumentReaders.Data.RFIDResult rfidResult)
        {
            switch (rfidResult)
            {
                case SDK.TravelDocumentReaders.Data.RFIDResult.Success:
                    return Abstractions.Models.RFIDResult.Success;
                case SDK.TravelDocumentReaders.Data.RFIDResult.Failure:
                    return Abstractions.Models.RFIDResult.Failure;
                case SDK.TravelDocumentReaders.Data.RFIDResult.NotExecuted:
                    return Abstractions.Models.RFIDResult.NotExecuted;
                default:
                    return Abstractions.Models.RFIDResult.Failure;
            }
        }
    }
}

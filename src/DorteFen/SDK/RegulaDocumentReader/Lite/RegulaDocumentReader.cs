/*
 * Wraps a COM reader object behind the generic DocumentReader base class. Construction ends every
 * running READERDEMO process, creates the COM object from a class ID and subscribes to its image,
 * processing-started and processing-finished events. Scan sets the driver options (only RFID
 * enabled), clears old results and calls GetImages. The driver then reports back through the
 * handlers: images are appended to CapturedData, and the finish handler fills RFID results when a
 * chip was detected before raising verification-completed with that same CapturedData object.
 */
using DorteFen.SDK.GenericDocumentReader.Lite;
using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using DorteFen.SDK.TravelDocumentReaders.Data.Events.EventArgs;
using DorteFen.SDK.TravelDocumentReaders.Data.RFID;
using READERDEMO;
using System;
using System.Diagnostics;

namespace DorteFen.SDK.RegulaDocumentReader.Lite
{
    public class RegulaDocumentReader : GenericDocumentReader.Lite.DocumentReader
    {
        /// <summary>
        /// Driver for Regula DocumentReader.
        /// </summary>
        private RegulaReader DocumentReader { get; set; }

        /// <summary>
        /// Regula document reader
        /// </summary>
        public RegulaDocumentReader()
        {
            // Runs before the COM object is created and ends every process named READERDEMO.
            this.KillAliveProcess();

            // Creates the COM class registered under this class ID; the cast throws if the created
            // object does not implement RegulaReader.
            this.DocumentReader = (READERDEMO.RegulaReader)Activator.CreateInstance(
                Type.GetTypeFromCLSID(new Guid("F4E2014F-3E2A-4FCF-BA56-EB86B73F30FB")));
            // The handlers are attached once per instance, and each scan's results are read inside
            // them.
            this.DocumentReader.OnImageReady += this.DocumentReader_OnImageReady;
            this.DocumentReader.OnProcessingStarted += this.DocumentReader_OnProcessingStarted;
            this.DocumentReader.OnProcessingFinished += this.DocumentReader_OnProcessingFinished;

            // One captured-data object is shared by all scans of this instance, and the image and
            // finish handlers write into it.
            this.CapturedData = new DocumentCapturedData();
        }

        /// <summary>
        /// Kills all process with the same name of the driver
        /// </summary>
        private void KillAliveProcess()
        {
            // GetProcessesByName returns an empty array when no such process runs, and the loop
            // then does nothing.
            var processes = Process.GetProcessesByName("READERDEMO");
            foreach (var process in processes)
            {
                process.Kill();
            }
        }

        /// <summary>
        /// The driver is ready once created, so connecting only reports that.
        /// </summary>
        public override void Connect()
        {
            // Reports success whenever the constructor produced an object, without contacting the
            // device.
            this.OnInitialized(new InitializedEventArgs(this.DocumentReader != null));
        }

        /// <summary>
        /// Starts reader process.
        /// </summary>
        public override void Scan()
        {
            // The options are set before GetImages so that they apply to this capture.
            this.ConfigureScanFromDevice();
            this.Clean();

            // Results are not returned here; they arrive through the OnImageReady and
            // OnProcessingFinished handlers.
            this.DocumentReader.GetImages();
        }

        /// <summary>
        /// Configures the driver.
        /// </summary>
        private void ConfigureScanFromDevice()
        {
            // OCR
            this.DocumentReader.DoOCRAnalize = false;
            // BARCODE
            this.DocumentReader.DoBARCODE = false;
            // IMAGE QA
            this.DocumentReader.DoGraphics = false;
            // FRAUD DETECTION
            this.DocumentReader.DoVisualOCR = false;
            // RFID
            this.DocumentReader.DoRFID = true;
            this.DocumentReader.RFIDBaudrate = 7;
            this.DocumentReader.RFIDBufferSize = 223;
            this.DocumentReader.RFIDISOStrict = false;
            this.DocumentReader.RFIDDatagroups = 27655;
            this.DocumentReader.RFIDReadWithoutMRZ = false;
        }

        /// <summary>
        /// Clean the driver document reader
        /// </summary>
        public override void Clean()
        {
            // The base state is cleared first, then the driver's own stored results.
            base.Clean();
            this.DocumentReader.ClearResults();
        }

        /// <summary>
        /// Adjust image data extracted from device.
        /// </summary>
        /// <param name="ALight"></param>
        /// <param name="APageIndex"></param>
        private void DocumentReader_OnImageReady(int ALight, int APageIndex)
        {
            // Fetches the bytes for the exact light and page reported by the event; the cast
            // throws if the driver returns something other than a byte array.
            var extractedImage = new DocumentImage()
            {
                PageIndex = APageIndex,
                Image = (byte[])this.DocumentReader.GetReaderFileImageByLightIndexAndPageIndex(ALight, APageIndex)
            };

            // 6, 24 and 128
            if (ALight == 6)
                extractedImage.ImageType = ImageType.WHITE;
            else if (ALight == 24)
                extractedImage.ImageType = ImageType.IR;
            else if (ALight == 128)
                extractedImage.ImageType = ImageType.UV;

            // A light value other than 6, 24 or 128 leaves ImageType at its default, but the image
            // is still added.
            this.CapturedData.ExtractedImages.Add(extractedImage);
        }

        /// <summary>
        /// On Processing Started event Invoker
        /// </summary>
        private void DocumentReader_OnProcessingStarted()
        {
            this.OnVerificationStarted();
        }

        /// <summary>
        /// On Processing Finished event invoker
        /// </summary>
        private void DocumentReader_OnProcessingFinished()
        {
            // Reset first so that a scan without a chip does not carry over a previous chip's RFID
            // data.
            this.CapturedData.RfidCapturedData = null;

            // When no chip was detected, RfidCapturedData stays null.
            if (this.DocumentReader.ChipWasDetected)
            {                
                this.CapturedData.RfidCapturedData = new RFIDCapturedData();
                this.CapturedData.RfidCapturedData.ChipStatus = this.DocumentReader.ChipWasDetected;
                this.CapturedData.RfidCapturedData.BAC = ParseRFIDResult(this.DocumentReader.BAC);
                this.CapturedData.RfidCapturedData.PACE = ParseRFIDResult(this.DocumentReader.CheckStatusRFIDPACE);
                this.CapturedData.RfidCapturedData.MRZ = this.GetRfidMrz();
                // GetRfidPortrait also appends the portrait to ExtractedImages, so the portrait
                // appears in both places.
                this.CapturedData.RfidCapturedData.Portrait = this.GetRfidPortrait();
                this.CapturedData.RfidCapturedData.PA = ParseRFIDResult(this.DocumentReader.CheckStatusRFIDPA);
                this.CapturedData.RfidCapturedData.CA = ParseRFIDResult(this.DocumentReader.CheckStatusRFIDCA);
                this.CapturedData.RfidCapturedData.AA = ParseRFIDResult(this.DocumentReader.CheckStatusRFIDAA);
            }

            // Raised whether or not a chip was found, with the same CapturedData object the
            // handlers filled.
            this.OnVerificationCompleted(new DocumentCapturedDataEventArgs(this.CapturedData));
        }

        /// <summary>
        /// Parses to RFIDResult enum.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private RFIDResult ParseRFIDResult(object status)
        {
            // Any value that is null or does not parse as a boolean string, for example "True" or
            // "false", maps to NotExecuted.
            var result = RFIDResult.NotExecuted;
            // A boxed bool true becomes "True" through ToString and maps to Success, while a
            // numeric status such as 1 does not parse and maps to NotExecuted.
            if (bool.TryParse(status?.ToString(), out var value))
            {
                result = value ? RFIDResult.Success : RFIDResult.Failure;
            }

            return result;
        }

        /// <summary>
        /// Reads data group 1 an decode the mrz
        /// </summary>
        /// <returns></returns>
        private string GetRfidMrz()
        {
            string mrz = string.Empty;
            try
            {
                // Data group 101 is tried first, and data group 1 is read only when that first
                // read yields no byte array.
                var datagroup1 = this.DocumentReader.GetRFIDDGRawData(101) as byte[];
                if (datagroup1 == null)
                    datagroup1 = this.DocumentReader.GetRFIDDGRawData(1) as byte[];

                if (datagroup1 != null)
                {
                    // Any exception thrown while decoding is caught below and leaves mrz empty.
                    mrz = new DG1Decoder(datagroup1).Decode().MrzString;
                }
            }
            catch (Exception)
            {
            }

            // Returns an empty string when neither read yields bytes or when any step throws.
            return mrz;
        }

        /// <summary>
        /// Gets rfid image portait.
        /// </summary>
        /// <returns></returns>
        private byte[] GetRfidPortrait()
        {
            // When the read is null or not a byte array, nothing is added and null is returned as
            // Portrait.
            var portraitImage = this.DocumentReader.GetRFIDGraphicsFileImageByFieldType(201) as byte[];
            if (portraitImage != null)
            {
                // PageIndex is not set for the chip portrait, so it keeps its default value.
                this.CapturedData.ExtractedImages.Add(new DocumentImage()
                {
                    Image = portraitImage,
                    ImageType = ImageType.ChipPortrait
                });
            }

            return portraitImage;
        }
    }
}

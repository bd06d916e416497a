using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DorteFen.Devices.SecurityScannerOptions;
using DorteFen.Devices.SecurityScannerRegula;
using DorteFen.SDK.PrisaRio.Lite;
using DorteFen.SDK.TravelDocumentReaders.Data;
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;
using ScannerRFIDResult = DorteFen.Devices.Abstractions.Models.RFIDResult;

namespace BackEnd.Tests
{
    /// <summary>
    /// The first PrisaRio.GetInstance in a process picks its reader for good: this builds it for the
    /// MMM reader before any test of this collection, so that nothing asks for the Regula COM driver.
    /// </summary>
    public class PrisaRioFixture
    {
        /// <summary>
        /// The initializer runs once, when xUnit creates the fixture for the collection.
        /// </summary>
        public PrisaRio PrisaRio { get; } = PrisaRio.GetInstance(DocumentReaders.Mmm);
    }

    /// <summary>
    /// The name must match the Collection attributes below exactly, or those classes would not get
    /// this fixture.
    /// </summary>
    [CollectionDefinition("PrisaRio")]
    public class PrisaRioCollection : ICollectionFixture<PrisaRioFixture>
    {
    }

    [Collection("PrisaRio")]
    public class MmmDocumentReaderTests : IDisposable
    {
        private readonly PrisaRio prisaRio;

        public MmmDocumentReaderTests(PrisaRioFixture fixture)
        {
            prisaRio = fixture.PrisaRio;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", null);
        }

        /// <summary>
        /// Reads captured right after Scan returns, so the result is there only if
        /// VerificationCompleted fired inside Scan; otherwise this returns null.
        /// </summary>
        private DocumentCapturedData Scan()
        {
            DocumentCapturedData captured = null;
            PrisaRio.VerificationCompletedEventHandler onCompleted = e => captured = e.CapturedData;
            prisaRio.VerificationCompleted += onCompleted;
            prisaRio.Connect();
            prisaRio.Scan();
            // The shared instance keeps any handler left attached, and it would fire in later
            // tests.
            prisaRio.VerificationCompleted -= onCompleted;
            return captured;
        }

        [Fact]
        public void ConnectAndScanReadTheDocumentOnTheWindow()
        {
            var folder = Sample.OnDevice();
            var events = new List<string>();
            DocumentCapturedData captured = null;
            PrisaRio.InitializedEventHandler onInitialized = e => events.Add("Initialized " + e.InitializationResult);
            PrisaRio.VerificationStartedEventHandler onStarted = () => events.Add("VerificationStarted");
            PrisaRio.VerificationCompletedEventHandler onCompleted = e => { events.Add("VerificationCompleted"); captured = e.CapturedData; };
            prisaRio.Initialized += onInitialized;
            prisaRio.VerificationStarted += onStarted;
            prisaRio.VerificationCompleted += onCompleted;

            prisaRio.Connect();
            prisaRio.Scan();

            prisaRio.Initialized -= onInitialized;
            prisaRio.VerificationStarted -= onStarted;
            prisaRio.VerificationCompleted -= onCompleted;
            // Connect raises Initialized with true, then Scan raises the two verification events
            // in this order.
            Assert.Equal(new[] { "Initialized True", "VerificationStarted", "VerificationCompleted" }, events);
            Assert.Equal(Sample.Mrz, captured.MrzLines);
            using (var page = Image.FromStream(new MemoryStream(captured.ExtractedImages.Single(i => i.ImageType == ImageType.WHITE).Image)))
            {
                Assert.Equal(new Size(300, 200), page.Size);
            }
            var chip = captured.RfidCapturedData;
            Assert.True(chip.ChipStatus);
            Assert.Equal(string.Concat(Sample.Mrz), chip.MRZ);
            Assert.Equal(Sample.Read(folder, "RFID_Photo.jpg"), chip.Portrait);
            Assert.Equal(chip.Portrait, captured.ExtractedImages.Single(i => i.ImageType == ImageType.ChipPortrait).Image);
            Assert.Equal(new[] { RFIDResult.Success, RFIDResult.Success, RFIDResult.Success, RFIDResult.Success },
                new[] { chip.BAC, chip.PA, chip.AA, chip.CA });
        }

        [Fact]
        public void ConnectingAgainAfterAFailedConnectReportsTheNewResult()
        {
            var results = new List<bool>();
            PrisaRio.InitializedEventHandler onInitialized = e => results.Add(e.InitializationResult);
            prisaRio.Initialized += onInitialized;

            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", null);
            prisaRio.Connect();
            Sample.OnDevice();
            prisaRio.Connect();

            prisaRio.Initialized -= onInitialized;
            Assert.Equal(new[] { false, true }, results);
        }

        [Fact]
        public void AnUnreadableCodelineGivesNoMrzLinesAndAThreeLineMrzKeepsThree()
        {
            var threeLines = new[] { "I<UTOD231458907<<<<<<<<<<<<<<<", "7408122F1204159UTO<<<<<<<<<<<6", "ERIKSSON<<ANNA<MARIA<<<<<<<<<<" };
            Sample.OnDevice(mrz: threeLines);
            Assert.Equal(threeLines, Scan().MrzLines);

            // A '*' is not an MRZ character, and the codeline containing it is expected to give
            // null MrzLines rather than the lines as read.
            Sample.OnDevice(mrz: new[] { Sample.Mrz[0], Sample.Mrz[1].Replace('8', '*') });
            Assert.Null(Scan().MrzLines);
        }
    }

    [Collection("PrisaRio")]
    public class SecurityScannerRegulaTests : IDisposable
    {
        private readonly SecurityScannerRegula scanner;

        public SecurityScannerRegulaTests(PrisaRioFixture fixture)
        {
            // PrisaRio is built for the MMM reader, so the scanner connects through its stand-in.
            Sample.OnDevice();
            // Implementation matches the scanner's own name, without which the scanner would not
            // work.
            scanner = new SecurityScannerRegula(NullLogger<SecurityScannerRegula>.Instance,
                Options.Create(new ScannerOptions { Implementation = "SecurityScannerRegula" }));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", null);
        }

        [Fact]
        public void GetDocumentMapsTheCapturedDataToTheFrontPageAndTheChip()
        {
            var folder = Sample.OnDevice();

            var document = scanner.GetDocument();

            Assert.Equal("Front", document.Page.Name);
            Assert.Equal(string.Concat(Sample.Mrz), document.Page.MRZ);
            using (var page = Image.FromStream(new MemoryStream(document.Page.Visual)))
            {
                Assert.Equal(new Size(300, 200), page.Size);
            }
            Assert.True(document.HasRFID);
            Assert.True(document.RFID.ChipStatus);
            Assert.Equal(string.Concat(Sample.Mrz), document.RFID.MRZ);
            Assert.Equal(Sample.Read(folder, "RFID_Photo.jpg"), document.RFID.Portrait);
            Assert.Equal(ScannerRFIDResult.Success, document.RFID.BAC);
            Assert.Equal(ScannerRFIDResult.Success, document.RFID.CA);
            Assert.Equal(ScannerRFIDResult.NotExecuted, document.RFID.PACE);
        }

        [Fact]
        public void AChipThatDoesNotOpenGivesFailureAndNotExecutedResults()
        {
            Sample.OnDevice(mrz: new[] { Sample.Mrz[0], Sample.Mrz[1].Replace("L898902C36", "L898902C35") });

            var rfid = scanner.GetDocument().RFID;

            Assert.Equal(ScannerRFIDResult.Failure, rfid.BAC);
            Assert.Equal(ScannerRFIDResult.NotExecuted, rfid.AA);
        }

        [Fact]
        public void ASampleWithNoChipGivesNoRfidPart()
        {
            Sample.OnDevice(chip: false);

            var document = scanner.GetDocument();

            Assert.False(document.HasRFID);
            Assert.Null(document.RFID);
        }
    }
}

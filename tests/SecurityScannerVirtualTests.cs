/*
 * Tests that drive the virtual scanner through the mock file: each test writes or deletes that
 * file, calls GetDocument and checks the document it returns. Dispose deletes the mock file after
 * every test, so the next one does not pick up an earlier folder.
 */
using System;
using System.IO;
using DorteFen.Devices.Abstractions.Models;
using DorteFen.Devices.SecurityScannerOptions;
using DorteFen.Devices.SecurityScannerVirtual;
using Microsoft.Extensions.Options;
using Xunit;

namespace BackEnd.Tests
{
    public class SecurityScannerVirtualTests : IDisposable
    {
        // Under Mono on Linux this is one file of that literal name in the working directory.
        private const string MockFile = @"C:\ProgramData\DorteFen\DocumentMock.txt";

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own scanner with
        /// default options.
        /// </summary>
        private readonly SecurityScannerVirtual scanner = new SecurityScannerVirtual(Options.Create(new ScannerOptions()));

        public void Dispose()
        {
            File.Delete(MockFile);
        }

        [Fact]
        public void GetDocumentReadsTheFolderOnTheFirstLineOfTheMockFile()
        {
            var folder = Sample.Create();
            // The second line is there to show that only the first line names the folder.
            File.WriteAllLines(MockFile, new[] { folder, "not read" });

            var document = scanner.GetDocument();

            Assert.Equal("data page", document.Page.Name);
            Assert.Equal(Sample.Read(folder, "WHITE.JPG"), document.Page.Visual);
            Assert.Equal(Sample.Read(folder, "IR.JPG"), document.Page.Infrared);
            Assert.Equal(Sample.Read(folder, "UV.JPG"), document.Page.Ultraviolet);
            Assert.True(document.HasRFID);
            Assert.Equal(Sample.Read(folder, "RFID_Photo.jpg"), document.RFID.Portrait);
            Assert.Equal(RFIDResult.Success, document.RFID.BAC);
        }

        [Fact]
        public void WithNoMockFileTheDocumentHasNoPage()
        {
            // Deleted here as well, so the test holds whatever ran before it.
            File.Delete(MockFile);

            var document = scanner.GetDocument();

            Assert.Null(document.Page);
            Assert.False(document.HasRFID);
        }

        [Fact]
        public void ASubfolderMakesThePageFrontAndNoPortraitLeavesOutTheChip()
        {
            var folder = Sample.Create(chip: false);
            // An empty back folder is enough to make the expected page name front rather than data
            // page.
            Directory.CreateDirectory(Path.Combine(folder, "back"));
            File.WriteAllText(MockFile, folder);

            var document = scanner.GetDocument();

            Assert.Equal("front", document.Page.Name);
            Assert.False(document.HasRFID);
            // Without a portrait the chip part is null, not just flagged off.
            Assert.Null(document.RFID);
        }
    }
}

/*
 * Provides a virtual security scanner that reads documents from disk instead of from hardware.
 * Each call reads the folder path from the first line of a fixed text file and passes it to
 * MockFactory.
 */
using Microsoft.Extensions.Options;
using DorteFen.Devices.Abstractions;
using DorteFen.Devices.Abstractions.Models;
using DorteFen.Devices.SecurityScannerOptions;
using System.IO;
using System.Linq;

namespace DorteFen.Devices.SecurityScannerVirtual {

    public class SecurityScannerVirtual : IScanner {

        public string Name => "SecurityScannerVirtual";

        public ScannerType Type => ScannerType.SecurityScanner;

        public SecurityScannerVirtual(IOptions<ScannerOptions> options) {
            Options = options.Value;
        }

        public ScannerOptions Options { get; }

        public ScannedDocument GetDocument() {
            var filePath = @"C:\ProgramData\DorteFen\DocumentMock.txt";
            var documentPath = string.Empty;
            // When the text file is missing or empty, the path stays empty, which produces an
            // empty document.
            if (File.Exists(filePath)) {
                documentPath = File.ReadAllLines(filePath).FirstOrDefault() ?? string.Empty;
            }
            return MockFactory.CreateSecurityDocument(documentPath);
        }        
    }
}

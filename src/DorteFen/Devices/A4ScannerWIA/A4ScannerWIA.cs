/*
 * Adapts a WIAWrapper scanner to IScanner, initializing it from the configured ScannerOptions on
 * the first GetDocument call and wrapping each scanned page as an A4 ScannedDocument.
 */
using System;
using DorteFen.Devices.A4ScannerOptions;
using DorteFen.Devices.Abstractions;
using DorteFen.Devices.Abstractions.Models;
using WIAWrapper;
using Microsoft.Extensions.Options;

namespace DorteFen.Devices.A4ScannerWIA
{
    public class A4ScannerWIA : IScanner
    {
        WIAWrapper.WIAWrapper wiaWrapper;
        /// <summary>
        /// Set only after the wrapper reports success, so a failed initialization is retried on the
        /// next GetDocument call.
        /// </summary>
        bool initialized;
        public string Name => "A4ScannerWIA";

        public ScannerType Type => ScannerType.A4Scanner;

        public A4ScannerWIA(IOptions<ScannerOptions> options)
        {
            wiaWrapper = new WIAWrapper.WIAWrapper();
            Options = options.Value;
        }
        public ScannerOptions Options { get; }
        public ScannedDocument GetDocument()
        {
            Initialize();
            var scannedPage = wiaWrapper.ScanPage();
            return new ScannedDocument
            {
                Page = new ScannedDocumentPage("A4")
                {
                    Visual = scannedPage
                }
            };
        }
        private void Initialize()
        {
            if (initialized)
                return;
            // Enum options are passed by their ToString names; a false result leaves initialized
            // false and throws.
            initialized = wiaWrapper.Initialize(Options.DPI, Options.X, Options.Y, Options.Width, Options.Height, Options.CaptureType.ToString(), Options.ImageFormat.ToString());
            if (!initialized)
                throw new ScannerInitializationException();
        }

        /// <summary>
        /// Unlike GetDocument, this calls the wrapper without running Initialize first.
        /// </summary>
        public byte[] ScanPage()
        {
            return wiaWrapper.ScanPage();
        }
    }
}

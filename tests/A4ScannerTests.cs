using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DorteFen.Devices.A4ScannerOptions;
using DorteFen.Devices.A4ScannerWIA;
using DorteFen.Devices.Abstractions;
using DorteFen.Devices.Abstractions.Models;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;
using ImageFormat = DorteFen.Devices.Abstractions.Models.ImageFormat;

namespace BackEnd.Tests
{
    public class A4ScannerTests : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", null);
        }

        /// <summary>
        /// Builds a fresh provider on each call, with 100 dpi and PNG over the defaults. The
        /// transient registration only lets the container construct A4ScannerWIA with those options
        /// injected.
        /// </summary>
        private static A4ScannerWIA Scanner()
        {
            return new ServiceCollection()
                .AddA4Scanner(options => { options.DPI = 100; options.ImageFormat = ImageFormat.Png; })
                .AddTransient<A4ScannerWIA>()
                .BuildServiceProvider()
                .GetRequiredService<A4ScannerWIA>();
        }

        [Fact]
        public void AddA4ScannerWithAConfigSectionPutsItsValuesOverTheDefaults()
        {
            var config = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["A4Scanner:DPI"] = "300", ["A4Scanner:CaptureType"] = "GreyScale" })
                .Build();

            // Only DPI and CaptureType come from the A4Scanner section. The other asserts show the
            // defaults surviving the bind, and the string "GreyScale" binds to the enum member of
            // that name.
            var options = new ServiceCollection().AddA4Scanner(config).BuildServiceProvider()
                .GetRequiredService<IOptions<ScannerOptions>>().Value;

            Assert.Equal(300, options.DPI);
            Assert.Equal(CaptureType.GreyScale, options.CaptureType);
            Assert.Equal(8.25, options.Width);
            Assert.Equal(11.65, options.Height);
            Assert.Equal(ImageFormat.Png, options.ImageFormat);
        }

        [Fact]
        public void AddA4ScannerWithAnActionPutsItsValuesOverTheDefaults()
        {
            var options = new ServiceCollection().AddA4Scanner(o => o.Width = 5).BuildServiceProvider()
                .GetRequiredService<IOptions<ScannerOptions>>().Value;

            Assert.Equal(5, options.Width);
            // 150 dpi is the default, left untouched by the action.
            Assert.Equal(150, options.DPI);
            Assert.Equal("A4ScannerVirtual", options.Implementation);
        }

        [Fact]
        public void GetDocumentScansAnA4PageWithTheSettingsAndScanPageTheNext()
        {
            Sample.OnDevice();
            var scanner = Scanner();

            var document = scanner.GetDocument();

            Assert.Equal("A4", document.Page.Name);
            using (var image = Image.FromStream(new MemoryStream(document.Page.Visual)))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, image.RawFormat.Guid);
                // The page is scaled to the extent: 8.25 × 100 = 825 and 11.65 × 100 = 1165 at the
                // 100 dpi that Scanner() sets, although the sample page is 300 × 200.
                Assert.Equal(825, image.Width);
                Assert.Equal(1165, image.Height);
            }
            // Byte equality needs both scans to use the same extent, resolution and format, so
            // ScanPage must run with the settings that GetDocument used.
            Assert.Equal(document.Page.Visual, scanner.ScanPage());
        }

        [Fact]
        public void WithNoScannerConnectedGetDocumentThrows()
        {
            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", null);

            Assert.Throws<ScannerInitializationException>(() => Scanner().GetDocument());
        }

        [Fact]
        public void WIAWrapperScanDocumentGivesABitmapOfThePage()
        {
            Sample.OnDevice();

            using (var bitmap = new WIAWrapper.WIAWrapper().ScanDocument())
            {
                // Initialize is never called, so no extent is set and the bitmap keeps the sample
                // page's own 300 × 200 size, unlike the scaled A4 scan.
                Assert.Equal(new Size(300, 200), bitmap.Size);
            }
        }

        [Fact]
        public void WIAWrapperScanPageWithNoPageRaisesFeederEmptyAndGivesNull()
        {
            Sample.OnDevice(page: false);
            var wrapper = new WIAWrapper.WIAWrapper();
            string error = null;
            // Keeps the last message raised, for comparison with the feeder-empty text.
            wrapper.Error += message => error = message;

            Assert.True(wrapper.Initialize(100, 0, 0, 8.25, 11.65, "Color", "Png"));
            Assert.Null(wrapper.ScanPage());
            Assert.Equal(WIAWrapper.TextResources.FeederEmptyErrorMessage, error);
        }
    }
}

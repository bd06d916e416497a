/*
 * Reads the scanner name from the first argument, optionally fixes the PrisaRio reader from the
 * second, then registers logging, the A4 scanner options and the security scanner options before
 * binding IScanner to the one chosen class. The provider is then built, the scanner is resolved
 * and asked once for a document, and its page and chip fields are printed, with 0 bytes shown for
 * any image that is null.
 */
using System;
using DorteFen.Devices.A4ScannerWIA;
using DorteFen.Devices.Abstractions;
using DorteFen.Devices.SecurityScannerRegula;
using DorteFen.Devices.SecurityScannerVirtual;
using DorteFen.SDK.PrisaRio.Lite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SecurityScannerOptions = DorteFen.Devices.SecurityScannerOptions.ScannerOptions;

namespace Example
{
    /// <summary>
    /// A host's part: Example.exe SCANNER [READER] builds the services, asks the scanner for a document
    /// and prints it. SCANNER is SecurityScannerVirtual, A4ScannerWIA or SecurityScannerRegula; READER,
    /// Regula or Mmm, is the reader that PrisaRio is built for first.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Names are matched exactly and case-sensitively. The check matters because the switch
            // below has no default, so an unlisted name would leave IScanner unregistered and
            // GetRequiredService would throw.
            if (args.Length == 0 || Array.IndexOf(new[] { "SecurityScannerVirtual", "A4ScannerWIA", "SecurityScannerRegula" }, args[0]) < 0)
            {
                Console.Error.WriteLine("usage: Example.exe SecurityScannerVirtual|A4ScannerWIA|SecurityScannerRegula [Regula|Mmm]");
                // Exit code 2 marks a usage error; a finished run returns 0.
                return 2;
            }
            if (args.Length > 1)
            {
                // Called only for its effect and ahead of everything else, so this is the
                // process's first GetInstance and picks the reader. A name that is not a
                // DocumentReaders member makes Enum.Parse throw ArgumentException; for example,
                // "mmm" fails because the match is case-sensitive.
                PrisaRio.GetInstance((DocumentReaders)Enum.Parse(typeof(DocumentReaders), args[1]));
            }

            // Implementation is set to the chosen name, which is what lets that scanner work. The
            // A4 options are registered whatever scanner is picked, and the empty action keeps
            // their defaults.
            var services = new ServiceCollection()
                .AddLogging(logging => logging.AddConsole())
                .AddA4Scanner(options => { })
                .Configure<SecurityScannerOptions>(options => options.Implementation = args[0]);
            switch (args[0])
            {
                case "SecurityScannerVirtual":
                    services.AddSingleton<IScanner, SecurityScannerVirtual>();
                    break;
                case "A4ScannerWIA":
                    services.AddSingleton<IScanner, A4ScannerWIA>();
                    break;
                case "SecurityScannerRegula":
                    services.AddSingleton<IScanner, SecurityScannerRegula>();
                    break;
            }

            // Disposing the provider disposes the singletons it created that implement
            // IDisposable, including the scanner if it does.
            using (var provider = services.BuildServiceProvider())
            {
                var scanner = provider.GetRequiredService<IScanner>();
                var document = scanner.GetDocument();
                Console.WriteLine($"{scanner.Name} ({scanner.Type})");
                var page = document.Page;
                // A document may come without a page, so the null case prints a line instead of
                // dereferencing it.
                if (page == null)
                {
                    Console.WriteLine("no page");
                }
                else
                {
                    Console.WriteLine($"page: {page.Name}");
                    Console.WriteLine($"visual: {page.Visual?.Length ?? 0} bytes, infrared: {page.Infrared?.Length ?? 0} bytes, ultraviolet: {page.Ultraviolet?.Length ?? 0} bytes");
                    Console.WriteLine($"MRZ: {page.MRZ}");
                }
                // RFID is read only behind HasRFID. For SecurityScannerRegula, a document without
                // a chip has a null RFID, so reading it unguarded would throw.
                if (document.HasRFID)
                {
                    var chip = document.RFID;
                    Console.WriteLine($"chip: status {chip.ChipStatus}, MRZ {chip.MRZ}, portrait {chip.Portrait?.Length ?? 0} bytes");
                    Console.WriteLine($"chip results: BAC {chip.BAC}, PACE {chip.PACE}, PA {chip.PA}, CA {chip.CA}, AA {chip.AA}");
                }
                else
                {
                    Console.WriteLine("no chip");
                }
            }
            return 0;
        }
    }
}

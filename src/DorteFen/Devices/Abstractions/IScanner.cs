using DorteFen.Devices.Abstractions.Models;

namespace DorteFen.Devices.Abstractions {
    /// <summary>
    /// Device contract; Type separates security scanners from flatbed A4 scanners.
    /// </summary>
    public interface IScanner {
        /// <summary>
        /// Scanner name provided by system
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Scanner type
        /// </summary>
        ScannerType Type { get; }

        /// <summary>
        /// Scans document from scanner
        /// </summary>
        ScannedDocument GetDocument();
    }
}

namespace DorteFen.Devices.SecurityScannerOptions
{
    public class ScannerOptions
    {
        /// <summary>
        /// Name of the security scanner to use; a scanner works only when it matches its own Name.
        /// </summary>
        public string Implementation { get; set; }
    }
}

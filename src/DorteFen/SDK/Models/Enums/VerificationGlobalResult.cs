namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// NotSet is 0, so a default value reads as not known.
    /// </summary>
    public enum VerificationGlobalResult
    {
        /// <summary>
        /// Result is not known.
        /// </summary>
        NotSet,

        /// <summary>
        /// Result is correct.
        /// </summary>
        Ok,

        /// <summary>
        /// There were no checks.
        /// </summary>
        NoChecks,

        /// <summary>
        /// Document is expired.
        /// </summary>
        DocumentExpired,

        /// <summary>
        /// One or more checks were not successful.
        /// </summary>
        FailedChecks,

        /// <summary>
        /// Document Not possible to check for all possible security features.
        /// </summary>
        WarningChecks,

        /// <summary>
        /// Document Not possible to check for all possible security features. The MRZ is not decodable
        /// </summary>
        NoMrzFound,

        /// <summary>
        /// Document Not possible to check for all possible security features. The Barcode is not decodable.
        /// </summary>
        NoBarcodeFound,
        
        /// <summary>
        /// Document Not possible to check for all possible security features. Nothing could be read from the CHIP
        /// </summary>
        NoChipFound,
        
        /// <summary>
        /// Not possible to score against image, mugshot or portrait information.
        /// </summary>
        FailedBiometrics
    }
}

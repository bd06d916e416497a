/*
 * Fixed texts for the wrapper's errors. As const strings they are compiled into each assembly that
 * reads them, so those assemblies must be rebuilt after a wording change.
 */
namespace WIAWrapper
{
    /// <summary>
    /// Messages raised through WIAWrapper.Error.
    /// </summary>
    public static class TextResources
    {
        public const string FeederEmptyErrorMessage = "The scanner has no page to scan. Place a page and try again.";

        public const string FeederJammedErrorMessage = "The scanner feeder is jammed. Clear the paper path and try again.";

        public const string ScannerUnknownErrorMessage = "The scanner reported an unknown error.";
    }
}

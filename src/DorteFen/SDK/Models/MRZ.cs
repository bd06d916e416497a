namespace DorteFen.SDK.Models
{
    /// <summary>
    /// MRZ element of the Document. The MRZ of a document contains generic personal information of its holder.
    /// </summary>
    public class MRZ : DocumentPart
    {
        /// <summary>
        /// The RAW data or string of the MRZ.
        /// </summary>
        public string RawData { get; }

        /// <summary>
        /// Every MRZ part gets the fixed part name "MRZ", and its raw text can only be set here.
        /// </summary>
        public MRZ(string rawData) : base("MRZ")
        {
            this.RawData = rawData;
        }
    }
}

using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// Details of a document RFID.
    /// </summary>
    public class RFID : DocumentPart
    {
        /// <summary>
        /// Every RFID part gets the fixed part name "RFID". Portrait and Information stay null
        /// until they are set.
        /// </summary>
        public RFID() : base("RFID")
        {
        }

        /// <summary>
        /// Portrait picture within RFID chip.
        /// </summary>
        public byte[] Portrait { get; set; }

        /// <summary>
        /// Information about the RFID.
        /// </summary>
        public RFIDInformation Information { get; set; }
    }
}

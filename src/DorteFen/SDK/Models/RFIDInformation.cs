using DorteFen.SDK.Models.Enums;
using System.Linq;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// What was read from the chip, with one result for each chip protocol. An unset protocol reads
    /// as NotExecuted, because that is value 0.
    /// </summary>
    public class RFIDInformation
    {
        /// <summary>
        /// Returns the extracted MRZ read from the RFID chip.
        /// </summary>
        public string MRZ { get; set; }

        /// <summary>
        /// This has no summary. Its meaning is set by whoever fills it.
        /// </summary>
        public bool ChipStatus { get; set; }

        /// <summary>
        /// Basic Access Control.
        /// </summary>
        public RFIDResult BAC { get; set; }

        /// <summary>
        /// Password Authenticated Connection Establishment.
        /// </summary>
        public RFIDResult PACE { get; set; }

        /// <summary>
        /// Passive Authentication.
        /// </summary>
        public RFIDResult PA { get; set; }

        /// <summary>
        /// Chip Authentication.
        /// </summary>
        public RFIDResult CA { get; set; }

        /// <summary>
        /// Active Authentication.
        /// </summary>
        public RFIDResult AA { get; set; }
    }
}

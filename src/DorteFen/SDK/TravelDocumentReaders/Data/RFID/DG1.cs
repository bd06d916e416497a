/*
 * Holds MRZ text decoded from a chip buffer; the parameterless constructor yields an empty string.
 */
namespace DorteFen.SDK.TravelDocumentReaders.Data.RFID
{
    public class DG1
    {
        public string MrzString { get; private set; }

        public DG1(string mrzString)
        {
            MrzString = mrzString;
        }

        public DG1()
        {
            MrzString = string.Empty;
        }
    }
}

/*
 * Extracts MRZ text from a raw chip buffer: Decode looks for a fixed tag header and copies the
 * length-prefixed payload after it, or takes the whole buffer when the header is absent, then
 * decodes the bytes as UTF-8 into a DG1.
 */
using System.Text;

namespace DorteFen.SDK.TravelDocumentReaders.Data.RFID
{
    public class DG1Decoder
    {
        public byte[] RawBuffer { get; private set; }

        /// <summary>
        /// Starts empty; Decode replaces it or, when a declared length overruns the buffer, leaves
        /// it unchanged.
        /// </summary>
        private byte[] decodedBuffer;

        private const int HEADER_LENGTH = 5;
        private const byte TAG_DG1_IDENTIFIER = 0x61;
        private const byte TAG_SUBTAG_2 = 0x5F;
        private const byte TAG_SUBTAG_3 = 0x1F;

        private const int INDEX_TAG_DG1_IDENTIFIER = 0;
        private const int INDEX_TAG_SUBTAG_1 = 1;
        private const int INDEX_TAG_SUBTAG_2 = 2;
        private const int INDEX_TAG_SUBTAG_3 = 3;
        private const int INDEX_FIELD_LENGTH = 4;

        public DG1Decoder(byte[] rawBuffer)
        {
            RawBuffer = rawBuffer;
            decodedBuffer = new byte[0];
        }

        public DG1 Decode()
        {
            string mrzString = string.Empty;

            // The header match needs more than four bytes and compares bytes 0, 2 and 3 only; byte
            // 1 is not compared.
            if((RawBuffer.Length > INDEX_FIELD_LENGTH) &&
                (RawBuffer[INDEX_TAG_DG1_IDENTIFIER] == TAG_DG1_IDENTIFIER) &&                   //tag 61
                (RawBuffer[INDEX_TAG_SUBTAG_2] == TAG_SUBTAG_2) &&                              //tag 5F
                (RawBuffer[INDEX_TAG_SUBTAG_3] == TAG_SUBTAG_3))                                //tag 1F
            { 
                //MRZ info was found after tags and mrz info length
                int indexOfDecodedBuffer = 0;
                // One byte, so the payload is at most 255 bytes; with 90 here in a 95-byte buffer,
                // 90 + 5 = 95 fits and bytes 5 to 94 are copied.
                int mrzInfoLength = RawBuffer[INDEX_FIELD_LENGTH];

                //check if buffer contains more groups than mrz        
                if ((mrzInfoLength + HEADER_LENGTH) <= RawBuffer.Length)
                {
                    decodedBuffer = new byte[mrzInfoLength];

                    for (int indexOfRawBuffer = HEADER_LENGTH; indexOfDecodedBuffer < mrzInfoLength; indexOfDecodedBuffer++, indexOfRawBuffer++)
                    {
                        decodedBuffer[indexOfDecodedBuffer] = RawBuffer[indexOfRawBuffer];
                    }
                }
            }
            else
            {
                // No header: the entire buffer is taken as the MRZ bytes.
                decodedBuffer = RawBuffer;
            }

            //decode the buffer
            if (decodedBuffer.Length != 0)
            {
                mrzString = Encoding.UTF8.GetString(decodedBuffer);
            }

            return new DG1(mrzString);
        }
    }
}

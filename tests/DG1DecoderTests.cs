/*
 * Checks DG1Decoder on the sample MRZ joined into one string in three forms: wrapped in the 0x61
 * and 0x5F1F tags with one-byte lengths, untagged and taken whole, and tagged with a declared
 * length that runs past the bytes present, which must give an empty MRZ.
 */
using System.Linq;
using System.Text;
using DorteFen.SDK.TravelDocumentReaders.Data.RFID;
using Xunit;

namespace BackEnd.Tests
{
    public class DG1DecoderTests
    {
        private static readonly string Mrz = string.Concat(Sample.Mrz);

        [Fact]
        public void DecodeGivesTheMrzOfATaggedDataGroup()
        {
            var mrz = Encoding.UTF8.GetBytes(Mrz);
            // The outer length counts the inner tag's two bytes and its length byte, so an
            // 88-character MRZ gives 91 and 88, the values the third test declares over only five
            // bytes.
            var buffer = new byte[] { 0x61, (byte)(mrz.Length + 3), 0x5F, 0x1F, (byte)mrz.Length }.Concat(mrz).ToArray();

            Assert.Equal(Mrz, new DG1Decoder(buffer).Decode().MrzString);
        }

        [Fact]
        public void DecodeTakesAnUntaggedBufferWhole()
        {
            Assert.Equal(Mrz, new DG1Decoder(Encoding.UTF8.GetBytes(Mrz)).Decode().MrzString);
        }

        [Fact]
        public void DecodeGivesEmptyWhereTheDeclaredLengthRunsPastTheBuffer()
        {
            var buffer = new byte[] { 0x61, 91, 0x5F, 0x1F, 88 }.Concat(Encoding.UTF8.GetBytes("P<UTO")).ToArray();

            Assert.Equal(string.Empty, new DG1Decoder(buffer).Decode().MrzString);
        }
    }
}

/*
 * Encodes S-records from a byte image and decodes them from text, checking the address width of
 * each type, the checksum, and the refusal of bad input.
 */
using Xunit;

namespace Streamer.Tests
{
    public class SRecordTests
    {
        [Fact]
        public void EncodesEachTypeWithItsAddressWidthAndChecksum()
        {
            // A zeroed 64 KB image holding only the two bytes AB CD at 0x1234.
            byte[] image = new byte[0x10000];
            image[0x1234] = 0xAB;
            image[0x1235] = 0xCD;
            // The count 05 covers two address bytes, two data bytes and the checksum; the checksum
            // 3C is the ones' complement of the low byte of 05+12+34+AB+CD = 0x1C3.
            Assert.Equal("S1051234ABCD3C", new SRecord(image, 0x1234, 2).sRec);
            Assert.Equal("S206011234ABCD3A", new SRecord(image, 0x1234, 2).Encode(image, 0x11234, 2, 2));
            Assert.Equal("S30702011234ABCD37", new SRecord(image, 0x1234, 2).Encode(image, 0x2011234, 2, 3));
            Assert.Equal("S9030000FC", new SRecord(image, 0x1234, 2).Encode(image, 0, 0, 9));
            // Type 5 is not encoded and yields an empty string.
            Assert.Equal("", new SRecord(image, 0x1234, 2).Encode(image, 0, 0, 5));
        }

        [Fact]
        public void DecodesGoodRecordsAndRefusesBadOnes()
        {
            SRecord s1 = new SRecord("S1051234ABCD3C");
            Assert.Equal(0x1234, s1.address);
            Assert.Equal(new byte[] { 0xAB, 0xCD }, s1.buffer);
            SRecord s3 = new SRecord("S30702011234ABCD37");
            Assert.Equal(0x2011234, s3.address);
            Assert.Equal(new byte[] { 0xAB, 0xCD }, s3.buffer);
            Assert.Equal(0, new SRecord("S206011234ABCD3A").Decode("S206011234ABCD3A"));
            Assert.Equal(0, s1.Decode("S9030000FC"));
            // The same record with its checksum one higher is refused with -1.
            Assert.Equal(-1, s1.Decode("S1051234ABCD3D"));
            // Records cut short before the data or before the checksum are refused as well.
            Assert.Equal(-1, s1.Decode("S105123"));
            Assert.Equal(-1, s1.Decode("S1051234ABCD"));
            // Data made only of FF bytes counts as Empty.
            Assert.True(new SRecord("S1051234FFFFB6").Empty);
        }
    }
}

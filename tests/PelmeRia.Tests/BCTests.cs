/*
 * Checks BC through round trips and exact byte counts: BCD text, integer byte order, pattern
 * replacement, and the length prefixes written before strings.
 */
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class BCTests
    {
        [Fact]
        public void PacksBcdAndBigEndianIntegers()
        {
            Assert.Equal("12AB", BC.ToBCDString(BC.FromBCDString("12 AB")));
            // The bytes 12 34 56 78 are expected to read back as 0x12345678, so the first byte is
            // the most significant.
            Assert.Equal(0x12345678, BC.ToInt32Net(new byte[] { 0x12, 0x34, 0x56, 0x78 }, 0));
            var buffer = new byte[4];
            // Writing the same number puts 78 first, so the write is expected in the opposite byte
            // order to the read above.
            BC.Write(0x12345678, buffer);
            Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, buffer);
        }

        [Fact]
        public void ReplaceSymbolShortensInPlaceOrInANewArray()
        {
            // Both matches of 2,3 become 8,8, and since pattern and replacement have the same
            // length, all six bytes stay.
            Assert.Equal(new byte[] { 1, 8, 8, 8, 8, 4 }, BC.ReplaceSymbol(new byte[] { 1, 2, 3, 2, 3, 4 }, new byte[] { 2, 3 }, new byte[] { 8, 8 }));
            // In place (AUTO, the result is shorter): the first 2 bytes hold the result; the bytes
            // left over after the last match must not be matched again.
            var inPlace = BC.ReplaceSymbol(new byte[] { 1, 1, 1 }, new byte[] { 1, 1 }, new byte[] { 9 });
            Assert.Equal(new byte[] { 9, 1 }, inPlace.ToArray(0, 2));
        }

        [Fact]
        public void LongStringsGetAThreeBytePrefix()
        {
            var text = new string('a', 16384);
            // 16384 one-byte characters plus a 3-byte prefix give 16387 bytes, from both methods.
            Assert.Equal(16387, BC.GetBytes(text).Length);
            Assert.Equal(16387, BC.ToBytes(text).Length);
        }

        [Fact]
        public void AStringOf200BytesIsCutToFitItsTwoBytePrefixInTheBuffer()
        {
            var buffer = new byte[201];
            int offset = 0;
            BC.Write(new string('a', 200), buffer, ref offset);
            // An offset of 201 is 2 prefix bytes plus 199 text bytes, which fill the buffer
            // exactly and drop the last character.
            Assert.Equal(201, offset);
            offset = 0;
            Assert.Equal(new string('a', 199), BC.ToString(buffer, ref offset));
        }
    }
}

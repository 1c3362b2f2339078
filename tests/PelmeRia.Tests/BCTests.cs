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
            Assert.Equal(0x12345678, BC.ToInt32Net(new byte[] { 0x12, 0x34, 0x56, 0x78 }, 0));
            var buffer = new byte[4];
            BC.Write(0x12345678, buffer);
            Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, buffer);
        }
    }
}

/*
 * Checks the Chinese-to-pinyin helpers: the full spelling in capitals, optionally with tone
 * numbers, and the initials with other characters left as they are.
 */
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class PinyinTests
    {
        [Fact]
        public void ChineseToPinyin()
        {
            Assert.Equal("ZHONGGUO", "中国".GetChineseSpell());
            Assert.Equal("ZHONG1GUO2 LV4", "中国 绿".GetChineseSpell(true));
            Assert.Equal("ZG-x", "中国-x".GetChineseSpellFirst());
        }
    }
}

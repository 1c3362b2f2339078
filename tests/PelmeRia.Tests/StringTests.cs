/*
 * Exercises the PelmeRia.Util string and data helpers: joining and formatting, URL query parsing
 * and building, marker-based substring extraction, cookie parsing, JSON indentation, HTML
 * escaping, millisecond Unix timestamps, random test-data generators and a byte transform that
 * undoes itself when applied twice. Each assertion pins one edge case, such as empty query pairs,
 * values containing '=', unclosed markers or calendar dates that must exist.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class StringTests
    {
        [Fact]
        public void StringUtilities()
        {
            Assert.Equal("1,2,3", new[] { 1, 2, 3 }.ToString(","));
            Assert.Equal("a-1", "{0}-{1}".f("a", 1));
            // The empty pair from '&&' is dropped and only the first '=' splits key from value, so
            // c keeps "d=e"; without decoding, b keeps its "%20".
            var query = "http://h/p?a=1&b=x%20y&&c=d=e".ToUrlParam();
            Assert.Equal(new[] { "a", "b", "c" }, query.Keys);
            Assert.Equal("x%20y", query["b"]);
            Assert.Equal("d=e", query["c"]);
            var decoded = new Dictionary<string, string>();
            // The key is lowercased and the value percent-decoded as UTF-8, where the three bytes
            // E4 B8 AD form one character.
            decoded.SetUrlParam("A=%E4%B8%AD", setToLower: true, doDecode: true);
            Assert.Equal("中", decoded["a"]);
            // With the flag set, the space in "x y" is encoded as '+'.
            Assert.Equal("a=1&b=x+y", new Dictionary<string, string> { { "a", "1" }, { "b", "x y" } }.ToUrlParam(true));
            // "[z" has no closing marker, so only x and y are returned.
            Assert.Equal(new[] { "x", "y" }, "[x][y][z".Substrings("[", "]"));
            Assert.Equal("b", "a[b]c".Substring("[", "]"));
            // The whole separator string is matched, leaving just a and c.
            Assert.Equal(new[] { "a", "c" }, "a--b--c".Split("--b--"));
            Assert.Equal(2, "abab".Count("ab"));
            Assert.Equal("A=1", Encoding.Unicode.GetString("A=1".GetUnicodeBytes()));
        }

        [Fact]
        public void CookieValuesKeepTheirEqualSignsAndJsonKeysTheirIndent()
        {
            // Only the first '=' splits cookie name from value, so base64 padding such as "=="
            // survives.
            Assert.Equal("YQ==", "tok=YQ==; a=1".ToCookies()["tok"].Value);
            // The trailing ';' must not produce an empty cookie.
            Assert.Equal(new[] { "a", "b" }, "a=1; b=2;".ToCookies().Keys);
            // The nested key c sits two levels deep, so it is indented with two tabs.
            Assert.Contains("\t\t\"c\":2", "{\"a\":1,\"b\":{\"c\":2}}".FormatJson());
        }

        [Fact]
        public void EscapesHtml()
        {
            Assert.Equal("&#60;a&#62;", "<a>".NormalToHtmlEscape());
            // Spaces come out as &#160;, which the Replace turns back so that only the © and &
            // escapes are compared.
            Assert.Equal("&copy;1 &#38; 2", "©1 & 2".NormalToHtmlEscape().Replace("&#160;", " "));
            Assert.Equal("<b>", "&lt;b&gt;".HtmlEscapeToNormal());
            // Escaped markup is decoded once, to the escapes it stood for.
            Assert.Equal("&lt;b&gt;", "&amp;lt;b&amp;gt;".HtmlEscapeToNormal());
            string text = "Él dijo <\"sí\"> & se fue";
            // Accents, quotes, angle brackets and ampersand must all survive an escape and
            // unescape round trip.
            Assert.Equal(text, text.NormalToHtmlEscape().HtmlEscapeToNormal());
        }

        [Fact]
        public void SubstringFromAPositionToAMarker()
        {
            // Starting at index 2 ('b'), the text runs up to the next ';'; passing true keeps the
            // marker in the result.
            Assert.Equal("b", "a;b;c".Substring(2, ";"));
            Assert.Equal("b;", "a;b;c".Substring(2, ";", true));
        }

        [Fact]
        public void TimestampsRoundTrip()
        {
            var time = new DateTime(2024, 5, 15, 8, 30, 1, 250);
            // The round trip keeps the 250 milliseconds, so the timestamp carries millisecond
            // precision.
            Assert.Equal(time, time.GetTimestamp().ToTimestampTime());
            // 1000 maps to one second after the Unix epoch, confirming the unit is milliseconds.
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1), 1000.ToTimestampTime());
        }

        [Fact]
        public void GeneratesRandomData()
        {
            Assert.Equal("0123456789", new string(StringHelper.GenNumber(2000).Distinct().OrderBy(c => c).ToArray()));
            // 52 distinct letters means both cases appear; 62 adds the ten digits.
            Assert.Equal(52, StringHelper.GenEngishChars(5000).Distinct().Count());
            Assert.Equal(62, StringHelper.GenEngishCharsNumber(5000).Distinct().Count());
            Assert.Matches("^13[0-9]{9}$", StringHelper.GenMobileNumber());
            // Across 1000 numbers the third character takes all ten digits.
            Assert.Equal(10, Enumerable.Range(0, 1000).Select(i => StringHelper.GenMobileNumber()[2]).Distinct().Count());
            Assert.Equal(5, StringHelper.GenChineseChars(5).Length);
            var names = Enumerable.Range(0, 3000).Select(i => StringHelper.GenChineseName()).ToList();
            Assert.All(names, n => Assert.InRange(n.Length, 3, 4));
            Assert.Contains(names, n => n.StartsWith("卓"));   // the last surname of the list
            Assert.Contains(names, n => n.EndsWith("谕"));     // the last character of lastNames

            var codes = Enumerable.Range(0, 3000).Select(i => StringHelper.GenChinesePinCode()).ToList();
            // The check digit is a weighted sum of the first 17 digits, taken mod 11 and mapped
            // through "10X98765432"; a remainder of 2, for example, requires 'X' as the last
            // character.
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
            foreach (var code in codes)
            {
                Assert.Equal(18, code.Length);
                int sum = Enumerable.Range(0, 17).Sum(i => (code[i] - '0') * weight[i]);
                Assert.Equal("10X98765432"[sum % 11], code[17]);
            }
            Assert.Contains(codes, c => c.StartsWith("350213"));
            // Characters 6–13 are a yyyyMMdd date, so 10–11 are the month and 12–13 the day; 3000
            // codes must show 12 distinct months and 30 distinct days.
            Assert.Equal(12, codes.Select(c => c.Substring(10, 2)).Distinct().Count());
            Assert.Equal(30, codes.Select(c => c.Substring(12, 2)).Distinct().Count());

            // Random(n) stays within 0..n-1, and Next on 5u within 0..4 while not always returning
            // 0.
            Assert.InRange(10.Random(), 0, 9);
            Assert.Contains(Enumerable.Range(0, 200).Select(i => 5u.Next()), n => n > 0);
            Assert.All(Enumerable.Range(0, 200).Select(i => 5u.Next()), n => Assert.InRange(n, 0u, 4u));
        }

        [Fact]
        public void PinCodesCarryDatesThatExist()
        {
            var dates = Enumerable.Range(0, 5000).Select(i => StringHelper.GenChinesePinCode().Substring(6, 8));
            // ParseExact throws on a date that does not exist, such as a 30 February, which fails
            // the test.
            Assert.All(dates, d => DateTime.ParseExact(d, "yyyyMMdd", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void EncryptTurnTwiceRestoresTheBytes()
        {
            var data = Encoding.UTF8.GetBytes("PelmeRia 加密");
            var buffer = (byte[])data.Clone();
            // Afterwards the first 2 bytes and everything from index 7 on are unchanged, and a
            // second call with the same arguments restores the original bytes.
            buffer.EncryptTurn(2, 5, 7);
            Assert.NotEqual(data, buffer);
            Assert.Equal(data.Take(2), buffer.Take(2));
            Assert.Equal(data.Skip(7), buffer.Skip(7));
            buffer.EncryptTurn(2, 5, 7);
            Assert.Equal(data, buffer);
        }
    }
}

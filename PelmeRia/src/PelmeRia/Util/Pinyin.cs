/*
 * Builds a string of pinyin initials by looking up each character with the PinYinConverter
 * library.
 */
using System.Text;
using Microsoft.International.Converters.PinYinConverter;

namespace PelmeRia.Util
{
    /// <summary>
    /// 拼音首字母
    /// </summary>
    public static class Pinyin
    {
        /// <summary>
        /// 每个汉字取第一个读音的首字母（大写），其他字符原样保留，如 "中国a" 得 "ZGa"
        /// </summary>
        public static string GetChineseSpell(string text)
        {
            var result = new StringBuilder(text.Length);
            foreach (char ch in text)
            {
                string[] pinyins = ChineseChar.GetChineseSpell(ch);
                // A null lookup keeps the character as it is; otherwise the first letter of the
                // first listed reading is used, even for a character with several readings.
                result.Append(pinyins == null ? ch : pinyins[0][0]);
            }
            return result.ToString();
        }
    }
}

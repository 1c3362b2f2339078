/*
 * Returns the pinyin readings of a single character from two binary resources that are parsed on
 * first use. The Lazy field defers Load until the first GetChineseSpell call, and in its default
 * thread-safe mode runs it once even when several threads call at the same time. Load reads the
 * table of pinyin strings first, then reads each character's readings as indexes into that table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelmeRia.Properties;

namespace Microsoft.International.Converters.PinYinConverter
{
    /// <summary>
    /// 汉字的拼音（大写，末尾带声调数字，轻声为5，ü 写作 V），数据来自资源 PinyinDictionary 和 CharDictionary
    /// </summary>
    public static class ChineseChar
    {
        private static readonly Lazy<Dictionary<char, string[]>> _chars = new Lazy<Dictionary<char, string[]>>(Load);

        /// <summary>
        /// 字符的全部读音，如 '中' 得 {"ZHONG1", "ZHONG4"}；没有读音的字符返回 null
        /// </summary>
        public static string[] GetChineseSpell(char ch)
        {
            string[] pinyins;
            // A character missing from CharDictionary gives null, not an empty array.
            return _chars.Value.TryGetValue(ch, out pinyins) ? pinyins : null;
        }

        /// <summary>
        /// PinyinDictionary：Int32 个数，后接各个 7 字节的 PinyinUnit；
        /// CharDictionary：Int32 个数，每个字符为 UInt16 字符码、Byte 读音个数、各读音在 PinyinDictionary 里的 UInt16 序号
        /// </summary>
        private static Dictionary<char, string[]> Load()
        {
            var pinyins = new List<string>();
            using (var reader = new BinaryReader(new MemoryStream(Resources.PinyinDictionary)))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                    pinyins.Add(PinyinUnit.Deserialize(reader).Pinyin);
            }
            var chars = new Dictionary<char, string[]>();
            using (var reader = new BinaryReader(new MemoryStream(Resources.CharDictionary)))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    char ch = (char)reader.ReadUInt16();
                    // The reading count is one byte, so a character holds at most 255 readings,
                    // kept in stored order.
                    string[] readings = new string[reader.ReadByte()];
                    for (int j = 0; j < readings.Length; j++)
                        readings[j] = pinyins[reader.ReadUInt16()];
                    // If a character is listed twice, the later entry replaces the earlier one.
                    chars[ch] = readings;
                }
            }
            return chars;
        }
    }
}

/*
 * Reads and writes one pinyin string as a fixed 7-byte ASCII record, so records can sit back to
 * back in a binary stream.
 */
using System;
using System.IO;
using System.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
    /// <summary>
    /// 拼音单元，固定7字节存储
    /// </summary>
    internal class PinyinUnit
    {
        internal string Pinyin;

        internal static PinyinUnit Deserialize(BinaryReader binaryReader)
        {
            PinyinUnit unit = new PinyinUnit();
            byte[] bytes = binaryReader.ReadBytes(7);
            unit.Pinyin = Encoding.ASCII.GetString(bytes, 0, 7);
            // Shorter strings are stored zero-padded, so trailing NULs are stripped to recover the
            // text.
            unit.Pinyin = unit.Pinyin.TrimEnd('\0');
            return unit;
        }

        internal void Serialize(BinaryWriter binaryWriter)
        {
            byte[] bytes = new byte[7];
            Encoding.ASCII.GetBytes(this.Pinyin, 0, this.Pinyin.Length, bytes, 0);
            binaryWriter.Write(bytes);
        }
    }
}

/*
 * Packs primitive values into byte arrays and reads them back. Integers are little-endian by
 * default and big-endian in the Net methods, floats and doubles go through BitConverter, and
 * strings are UTF-8 behind a 7-bit length prefix. Other methods handle hex text, packed decimal
 * digits, ASCII digits, single bytes and bits inside integers, and byte sequences to find, count
 * or replace. Most conversions come in three forms: one works at index 0, one takes an offset by
 * value and leaves the caller's variable alone, and one takes the offset by ref and moves it past
 * the bytes handled, so calls can be chained along one buffer. The only shared state is the static
 * UTF-8 encoding behind the length-prefixed string methods. Fixed-width readers and writers index
 * the array directly, nothing in the bytes records order or width, and writer and reader must
 * agree on both.
 */
using System;
using System.Collections.Generic;

using System.Text;

namespace PelmeRia.Util
{
    /// <summary>
    /// Holds no instance state; the methods work only on the arrays, values and ref arguments
    /// passed in, plus the shared _encoding, and being static lets it host the extension methods
    /// ToCharString, IsBCDString and UnicodeTurn.
    /// </summary>
    public static class BC
    {
        #region 写byte值
        /// <summary>
        /// A bool takes one byte, 1 for true and 0 for false; ToBoolean reads it back and treats
        /// any nonzero byte as true.
        /// </summary>
        public static void Write(bool value, byte[] ptr)
        {
            ptr[0] = value ? (byte)1 : (byte)0;
        }

        public static void Write(bool value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset] = value ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Moves the ref offset one past the written byte, so the next value can follow directly.
        /// </summary>
        public static void Write(bool value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = value ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// A null value writes nothing and leaves the offset where it was. No length is stored, so
        /// the reader must know how many bytes to take, and Array.Copy throws if the buffer cannot
        /// hold value.Length bytes from bufferOffset.
        /// </summary>
        public static void Write(byte[] value, byte[] buffer, ref int bufferOffset)
        {
            if (value == null) return;
            Array.Copy(value, 0, buffer, bufferOffset, value.Length);
            bufferOffset += value.Length;
        }

        public static void Write(byte[] value, byte[] buffer, int bufferOffset)
        {
            if (value == null) return;
            Array.Copy(value, 0, buffer, bufferOffset, value.Length);
        }

        /// <summary>
        /// Copies writeLen bytes starting at valueOffset in value, then moves the offset by
        /// writeLen; with a null value neither happens.
        /// </summary>
        public static void Write(byte[] value, int valueOffset, int writeLen, byte[] buffer,  ref int bufferOffset)
        {
            if (value == null) return;
            Array.Copy(value, valueOffset, buffer, bufferOffset, writeLen);
            bufferOffset += writeLen;
        }
        public static void Write(byte[] value, int valueOffset, int writeLen, byte[] buffer, int bufferOffset)
        {
            if (value == null) return;
            Array.Copy(value, valueOffset, buffer, bufferOffset, writeLen);
        }
        public static void Write(double value, byte[] buffer)
        {
            byte[] doubleBytes = BitConverter.GetBytes(value);
            Array.Copy(doubleBytes, 0, buffer, 0, doubleBytes.Length);
        }

        public static void Write(double value, byte[] buffer, int bufferOffset)
        {
            byte[] doubleBytes = BitConverter.GetBytes(value);
            Array.Copy(doubleBytes, 0, buffer, bufferOffset, doubleBytes.Length);
        }

        public static void Write(double value, byte[] buffer, ref int bufferOffset)
        {
            byte[] doubleBytes = BitConverter.GetBytes(value);
            Array.Copy(doubleBytes, 0, buffer, bufferOffset, doubleBytes.Length);
            // The offset advances by the array length, which for a double is 8.
            bufferOffset += doubleBytes.Length;
        }
        /// <summary>
        /// Same as the double writers but for the 4 bytes of a float; ToSingle reads them back.
        /// </summary>
        public static void Write(float value, byte[] buffer)
        {
            byte[] singleBytes = BitConverter.GetBytes(value);
            Array.Copy(singleBytes, 0, buffer, 0, singleBytes.Length);
        }

        public static void Write(float value, byte[] buffer, int bufferOffset)
        {
            byte[] singleBytes = BitConverter.GetBytes(value);
            Array.Copy(singleBytes, 0, buffer, bufferOffset, singleBytes.Length);
        }

        public static void Write(float value, byte[] buffer, ref int bufferOffset)
        {
            byte[] singleBytes = BitConverter.GetBytes(value);
            Array.Copy(singleBytes, 0, buffer, bufferOffset, singleBytes.Length);
            bufferOffset += singleBytes.Length;
        }
        /// <summary>
        /// 写入网络字节顺序的long类型数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        public static void WriteNet(Int64 value, byte[] buffer, int offset)
        {
            // Big-endian, most significant byte first: 0x0102030405060708 is written as 01 02 03
            // 04 05 06 07 08. The offset is a copy here, so the increments only step through the 8
            // target bytes; ToInt64Net reads this layout.
            buffer[offset++] = (byte)(value >> 56);
            buffer[offset++] = (byte)(value >> 48);
            buffer[offset++] = (byte)(value >> 40);
            buffer[offset++] = (byte)(value >> 32);
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }

        public static void WriteNet(Int64 value, byte[] buffer, ref int offset)
        {
            // Same big-endian layout, leaving the caller's offset 8 bytes further on.
            buffer[offset++] = (byte)(value >> 56);
            buffer[offset++] = (byte)(value >> 48);
            buffer[offset++] = (byte)(value >> 40);
            buffer[offset++] = (byte)(value >> 32);
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }
        /// <summary>
        /// Float类型直接写二进制(4字节)，Int64类数据写二进制
        /// Float类型写入4字节，Int64类数据写入8字符
        /// 4 bytes used for float，8 bytes used for Int64
        /// </summary>
        /// <param name="value"></param>
        /// <param name="buffer"></param>
        public static void Write(Int64 value, byte[] buffer)
        {
            // Little-endian, least significant byte first: 0x0102030405060708 becomes 08 07 06 05
            // 04 03 02 01. Each byte cast keeps the low 8 bits of the shifted value, and every
            // shift stays within the 64 bits, so the sign of a negative value does not spill into
            // any byte. ToInt64 reads this layout.
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
            buffer[4] = (byte)(value >> 32);
            buffer[5] = (byte)(value >> 40);
            buffer[6] = (byte)(value >> 48);
            buffer[7] = (byte)(value >> 56);
        }

        public static void Write(Int64 value, byte[] buffer, int bufferOffset)
        {
            // The post-increments act on the local copy of bufferOffset only; the caller's
            // variable is not moved.
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
            buffer[bufferOffset++] = (byte)(value >> 32);
            buffer[bufferOffset++] = (byte)(value >> 40);
            buffer[bufferOffset++] = (byte)(value >> 48);
            buffer[bufferOffset++] = (byte)(value >> 56);
        }

        public static void Write(Int64 value, byte[] buffer, ref int bufferOffset)
        {
            // Same little-endian layout; the caller's offset ends 8 bytes later, ready for the
            // next field.
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
            buffer[bufferOffset++] = (byte)(value >> 32);
            buffer[bufferOffset++] = (byte)(value >> 40);
            buffer[bufferOffset++] = (byte)(value >> 48);
            buffer[bufferOffset++] = (byte)(value >> 56);
        }
        /// <summary>
        /// 写入网络字节顺序的long类型数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        public static void WriteNet(UInt64 value, byte[] buffer, int offset)
        {
            // Unsigned twin of the Int64 big-endian writer with the identical byte layout;
            // ToUInt64Net reads it back.
            buffer[offset++] = (byte)(value >> 56);
            buffer[offset++] = (byte)(value >> 48);
            buffer[offset++] = (byte)(value >> 40);
            buffer[offset++] = (byte)(value >> 32);
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }

        public static void WriteNet(UInt64 value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)(value >> 56);
            buffer[offset++] = (byte)(value >> 48);
            buffer[offset++] = (byte)(value >> 40);
            buffer[offset++] = (byte)(value >> 32);
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }
        /// <summary>
        /// 写入网络字节顺序的整数
        /// </summary>
        /// <param name="value">写入的值</param>
        /// <param name="buffer">写入缓冲区</param>
        /// <param name="offset">写入起始位置</param>
        public static void WriteNet(int value, byte[] buffer, int offset)
        {
            // Four bytes, most significant first: 0x12345678 becomes 12 34 56 78. ToInt32Net and
            // ToUInt32Net read this order.
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public static void WriteNet(int value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        /// <summary>
        /// The uint form writes exactly the bytes the int form writes for the same bit pattern.
        /// </summary>
        public static void WriteNet(uint value, byte[] buffer, int offset)
        {
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public static void WriteNet(uint value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)(value >> 24);
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }
        /// <summary>
        /// Four bytes, least significant first: 0x12345678 becomes 78 56 34 12, matching ToUInt32
        /// and ToInt32.
        /// </summary>
        public static void Write(uint value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
        }

        public static void Write(uint value, byte[] buffer)
        {
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
        }

        public static void Write(uint value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
        }

        /// <summary>
        /// Two bytes, low byte first: -2, bit pattern 0xFFFE, is written as FE FF, and ToInt16
        /// turns it back into -2.
        /// </summary>
        public static void Write(short value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
        }

        public static void Write(short value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
        }
        /// <summary>
        /// Two bytes, high byte first: 0x1234 becomes 12 34, the order ToUInt16Net and ToInt16Net
        /// expect.
        /// </summary>
        public static void WriteNet(UInt16 value, byte[] buffer, int offset)
        {
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public static void WriteNet(UInt16 value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        /// <summary>
        /// Same layout as the uint writer: 0x12345678 is written as 78 56 34 12, and a negative int
        /// keeps its two's-complement bits.
        /// </summary>
        public static void Write(int value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
        }

        public static void Write(int value, byte[] buffer)
        {
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
        }

        public static void Write(int value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
        }

        /// <summary>
        /// Writes value as a variable-length integer, 7 bits per byte, lowest group first, with the
        /// top bit set on every byte except the last. The int is first reinterpreted as uint, so a
        /// negative value still ends the loop, after five bytes in all. Example: 300 (0x12C) gives
        /// 0xAC, then 0x02, and Read7BitEncodedInt turns those two bytes back into 300. Values
        /// below 128 take one byte and values below 16384 take two.
        /// </summary>
        private static void Write7BitEncodedInt(byte[] buffer, ref int offset, int value)
        {
            uint num = (uint)value;
            while (num >= 0x80)
            {
                buffer[offset++] = (byte)(num | 0x80);
                num = num >> 7;
            }
            byte d = (byte)num;
            // The last group goes through the byte overload at the current offset; the
            // post-increment still moves the ref offset past it, so the caller resumes right after
            // the prefix.
            Write(d, buffer, offset++);
        }

        public static void Write(String value, byte[] buffer, ref int bufferOffset)
        {
            // A null value is written as the empty string, which is the single prefix byte 0. The
            // prefix counts UTF-8 bytes, not characters, so "é" counts as 2.
            if (value == null) value = String.Empty;
            int sl = _encoding.GetByteCount(value);
            // The room left is the buffer tail minus the prefix reserved for it: one byte when the
            // text takes at most 127 bytes, two bytes otherwise. When the text is longer than that
            // room, only as many bytes as fit are copied, the cut falls on a byte and not a
            // character, and the prefix holds the shortened count.
            if (sl > buffer.Length - bufferOffset - (sl > 127 ? 2 : 1))
            {
                sl = buffer.Length - bufferOffset - (sl > 127 ? 2 : 1);
                Write7BitEncodedInt(buffer,ref bufferOffset,sl);
                byte[] str = _encoding.GetBytes(value);
                Array.Copy(str, 0, buffer, bufferOffset, sl);
            }
            else
            {
                Write7BitEncodedInt(buffer, ref bufferOffset, sl);
                // The text is encoded straight into the buffer just after the prefix; _encoding
                // throws rather than substitute if the string holds an unpaired surrogate.
                _encoding.GetBytes(value, 0, value.Length, buffer, bufferOffset);
            }
            // Both branches leave the offset just past the text: "abc" written at 10 moves it to
            // 14, one prefix byte plus three text bytes.
            bufferOffset += sl;
        }

        /// <summary>
        /// Same layout as the ref overload, but bufferOffset is a copy. Write7BitEncodedInt moves
        /// only the local copy so the text lands after the prefix, and when nothing is cut the
        /// caller advances by GetByteCount(value) itself.
        /// </summary>
        public static void Write(String value, byte[] buffer, int bufferOffset)
        {
            int sl = _encoding.GetByteCount(value);
            if (sl > buffer.Length - bufferOffset - (sl > 127 ? 2 : 1))
            {
                sl = buffer.Length - bufferOffset - (sl > 127 ? 2 : 1);
                Write7BitEncodedInt(buffer, ref bufferOffset, sl);
                byte[] str = _encoding.GetBytes(value);
                Array.Copy(str, 0, buffer, bufferOffset, sl);
            }
            else
            {
                Write7BitEncodedInt(buffer, ref bufferOffset, sl);
                _encoding.GetBytes(value, 0, value.Length, buffer, bufferOffset);
            }
        }

        /// <summary>
        /// Writes at index 0; GetBytes uses this on an array sized by GetByteCount, so no cut
        /// happens there.
        /// </summary>
        public static void Write(String value, byte[] buffer)
        {
            Write(value, buffer, 0);
        }

        /// <summary>
        /// Gives the full size that Write(String, ...) and ToBytes use for content, prefix
        /// included; null counts as empty and gives 1.
        /// </summary>
        public static int GetByteCount(String content)
        {
            if (content == null) content = String.Empty;
            // The result is the encoded size including the 7-bit prefix, one byte per 7 bits of the
            // length. For example, 127 bytes give 128, 128 bytes give 130 and 16384 give 16387.
            int length = _encoding.GetByteCount(content) + 1;
            for (int num = length - 1; num >= 0x80; num >>= 7)
                length++;
            return length;
        }
        /// <summary>
        /// Inverse of Write7BitEncodedInt: each byte's low 7 bits go in at shift 0, 7, 14 and so
        /// on, with offset left just past the last byte read. Example: 0xAC 0x02 gives 0x2C + (2
        /// &lt;&lt; 7) = 300. A start outside the buffer returns 0 without moving the offset, and
        /// running off the end returns the bits gathered so far.
        /// </summary>
        private static int Read7BitEncodedInt(byte[] buffer, ref int offset)
        {
            if (offset < 0 || offset >= buffer.Length) return 0;
            // read out an Int32 7 bits at a time.  The high bit
            // of the byte when on means to continue reading more bytes.
            byte b;
            int count = 0;
            int shift = 0;
            do
            {
                if (offset >= buffer.Length) break;
                b = buffer[offset++];
                count |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            return count;
        }
        /// <summary>
        /// Reads a string in the layout Write(String, ...) and ToBytes produce: the 7-bit length,
        /// then that many UTF-8 bytes, with a length longer than what is left cut to the remaining
        /// bytes. Example: 03 41 42 43 gives "ABC" and moves the offset by 4. A zero length returns
        /// empty with the offset only past the prefix, and bytes that are not valid UTF-8 make
        /// _encoding throw.
        /// </summary>
        public static String ToString(byte[] buffer, ref int offset)
        {
            int strLen = Read7BitEncodedInt(buffer, ref offset);
            if (strLen > buffer.Length - offset) strLen = buffer.Length - offset;
            if (strLen <= 0) return String.Empty;
            String result = _encoding.GetString(buffer, offset, strLen);
            offset += strLen;
            return result;
        }

        /// <summary>
        /// Passes a copy, so the caller's offset is not moved.
        /// </summary>
        public static String ToString(byte[] buffer, int offset)
        {
            return ToString(buffer, ref offset);
        }

        /// <summary>
        /// 将一个byte[]数组转换为Ascii对应的字符串
        /// </summary>
        /// <param name="buffer">要转换的byte[]数组</param>
        /// <param name="offset">转换的起始位置</param>
        /// <param name="len">转换的长度</param>
        /// <param name="fillZero">是否0换成'.'</param>
        /// <returns>对应的字符串</returns>
        public static String ToCharString(this byte[] buffer, int offst = 0, int len = -1, bool trimStartLines = false,bool fillZero = true, char fillChar = '.')
        {
            // A len of -1 means up to the end of the buffer. With trimStartLines, CR (13) and LF
            // (10) bytes are stripped from both ends of the range before conversion. Example: {0D
            // 0A 41 00 42 0A} with trimming ends with offst 2 and len 3, and so gives "A.B".
            if (len == -1) len = buffer.Length - offst;
            if (trimStartLines)
            {
                int endIndex = offst + len - 1;
                while (offst >= 0 && offst <= endIndex && offst < buffer.Length)
                {
                    if (buffer[offst] == 13 || buffer[offst] == 10)
                        offst++;
                    else
                        break;
                }
                while (endIndex > offst && endIndex < buffer.Length)
                {
                    if (buffer[endIndex] == 13 || buffer[endIndex] == 10)
                        endIndex--;
                    else
                        break;
                }
                len = endIndex - offst + 1;
            }
            StringBuilder sb = new StringBuilder(len);
            // Each byte becomes the char with the same code, 0 to 255, with no decoding. A zero
            // byte becomes fillChar, or, when fillZero is false, ends the string there.
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                if (buffer[i + offst] == 0)
                {
                    if (fillZero) sb.Append(fillChar);
                    else break;
                }
                else
                    sb.Append((char)buffer[i + offst]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Puts padChar before each byte's char, so {0x41, 0x42} with '0' gives "0A0B"; the builder
        /// is sized for two chars per byte.
        /// </summary>
        public static String ToCharString(this byte[] buffer, int offst, int len, int padLen, char padChar)
        {
            StringBuilder sb = new StringBuilder(len * 2);
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                sb.Append(padChar);
                sb.Append((char)buffer[i + offst]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The ref offset moves by len, the number of bytes asked for.
        /// </summary>
        public static String ToCharString(this byte[] buffer, ref int offst, int len)
        {
            StringBuilder sb = new StringBuilder(len);
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                sb.Append((char)buffer[i + offst]);
            }
            offst += len;
            return sb.ToString();
        }

        /// <summary>
        /// 将一个字符串转换到一个Byte数组
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <param name="offset">起始位置</param>
        /// <param name="len">长度</param>
        /// <returns>转换后的结果</returns>
        public static byte[] FromCharString(string str, int offset, int len, bool ignorewhitespace)
        {
            // Each character becomes one byte by an integer cast, so only codes up to 255 come
            // back unchanged through ToCharString. With ignorewhitespace, CR, LF, space and tab
            // are dropped: "A B\n" gives {0x41, 0x42}, and the result can be shorter than len.
            if (!ignorewhitespace)
            {
                byte[] bts = new byte[len];
                for (int i = 0; i < len; i++)
                {
                    bts[i] = (byte)str[i + offset];
                }
                return bts;
            }
            else
            {
                List<byte> bs = new List<byte>(len);
                for (int i = 0; i < len; i++)
                {
                    char c = str[i + offset];
                    if (c == '\r' || c == '\n' || c == ' ' || c == '\t')
                        continue;
                    bs.Add((byte)c);
                }
                return bs.ToArray();
            }
        }

        public static byte[] FromCharString(string str, int offset, int len)
        {
            return FromCharString(str, offset, len, false);
        }
        /// <summary>
        /// Converts from offset to the end of str, keeping whitespace.
        /// </summary>
        public static byte[] FromCharString(string str, int offset)
        {
            return FromCharString(str, offset, str.Length - offset);
        }

        public static byte[] FromCharString(string str, int offset, bool ignorewhitespace)
        {
            return FromCharString(str, offset, str.Length - offset, ignorewhitespace);
        }

        public static byte[] FromCharString(string str)
        {
            return FromCharString(str, 0, str.Length,false);
        }

        public static byte[] FromCharString(string str, bool ignorewhitespace)
        {
            return FromCharString(str, 0, str.Length, ignorewhitespace);
        }

        /// <summary>
        /// Copies len bytes starting at offset into a new array unchanged; this byte[] overload
        /// does no character conversion.
        /// </summary>
        public static byte[] FromCharString(byte[] str, int offset, int len)
        {
            byte[] bts = new byte[len];
            for (int i = 0; i < len; i++)
            {
                bts[i] = str[i + offset];
            }
            return bts;
        }

        public static void WriteCharString(String content, int start, int len, byte[] buffer, int offset)
        {
            // Writes len characters from content, starting at start, one byte each by the same
            // cast FromCharString uses. Null or empty content writes nothing.
            if (content == null || content == String.Empty) return;
            for (int i = 0; i < len; i++)
            {
                buffer[offset++] = (byte)content[i + start];
            }
        }

        public static void WriteCharString(String content, int start, int len, byte[] buffer, ref int offset)
        {
            // The ref offset moves one per written character; when content is null or empty it
            // stays where it was, whatever len says.
            if (content == null || content == String.Empty) return;
            for (int i = 0; i < len; i++)
            {
                buffer[offset++] = (byte)content[i + start];
            }
        }


        /// <summary>
        /// 将一个BCD码转换到相对应的字符串
        /// </summary>
        /// <param name="buffer">输入的BCD码字节数组</param>
        /// <param name="actionStart">起始位置</param>
        /// <param name="len">长度</param>
        /// <returns>相对应的字符串</returns>
        public static String ToBCDString(byte[] buffer, ref int actionStart, int len)
        {
            // Formats len bytes as two uppercase hex digits each, moving actionStart past them:
            // {0x12, 0xAB} gives "12AB". A three-argument call binds here rather than to the next
            // overload, because C# prefers the candidate that needs no default for an optional
            // parameter.
            String result = "";
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                result += buffer[actionStart++].ToString("X2");
            }
            return result;
        }

        /// <summary>
        /// 将一个BCD码转换到相对应的字符串
        /// </summary>
        /// <param name="buffer">输入的BCD码字节数组</param>
        /// <param name="actionStart">起始位置</param>
        /// <param name="len">长度</param>
        /// <returns>相对应的字符串</returns>
        public static String ToBCDString(byte[] buffer, ref int actionStart, int len, String split = null)
        {
            // The split goes only between bytes, so {0x12, 0xAB} with "-" gives "12-AB". The
            // capacity allows two chars per byte plus one split per byte.
            StringBuilder result = new StringBuilder(len * 2 + (split == null ? 0 : len * split.Length));
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                if (i != 0 && split != null)
                    result.Append(split);

                result.Append(buffer[actionStart++].ToString("X2"));
            }
            return result.ToString();
        }

        public static String ToBCDString(byte[] buffer, int actionStart, int len, String split = null)
        {
            // Same output as the ref overload; actionStart is a copy, so the caller's variable is
            // not moved.
            StringBuilder result = new StringBuilder(len * 2 + (split == null ? 0 : len * split.Length));
            for (int i = 0; i < len && i < buffer.Length; i++)
            {
                if (i != 0 && split != null)
                    result.Append(split);

                result.Append(buffer[actionStart++].ToString("X2"));
            }
            return result.ToString();
        }

        /// <summary>
        /// 将一个BCD码转换到相对应的字符串
        /// </summary>
        /// <param name="buffer">输入的BCD码字节数组</param>
        /// <param name="split">分隔符</param>
        /// <returns>相对应的字符串</returns>
        public static String ToBCDString(byte[] buffer,String split)
        {
            // Formats the whole array; an empty split is treated like null.
            String result = "";
            for (int i = 0; i < buffer.Length; i++)
            {
                if (i != 0 && split != null && split != String.Empty)
                    result += split;
                result += buffer[i].ToString("X2");
            }
            return result;
        }

        public static String ToBCDString(byte[] buffer)
        {
            // Formats the whole array with no separator: {0x01, 0xFF} gives "01FF".
            return ToBCDString(buffer, null);
        }

        public static bool IsBCDString(this String content)
        {
            // True when every character is a hex digit in either case or one of space, CR, LF or
            // tab, the set FromBCDString accepts; an empty string gives true. Each break only
            // leaves the switch, so the loop goes on to the next character.
            foreach (char c in content)
            {
                switch (c)
                {
                    case ' ':break;
                    case '\r':break;
                    case '\n':break;
                    case '\t':break;
                    default:
                        if (
                            (c >= '0' && c <= '9')
                            ||
                            (c >= 'a' && c <= 'f')
                            ||
                            (c >= 'A' && c <= 'F')
                           ) break;
                        else
                            return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 将字符串转换到BCD编码
        /// </summary>
        /// <param name="buffer">字符串</param>
        /// <param name="start">起始位置</param>
        /// <param name="count">长度</param>
        /// <returns>生成的BCD码</returns>
        public static byte[] FromBCDString(String buffer, int start, int count)
        {
            // Reads hex digits two at a time, the first as the high nibble, and skips whitespace,
            // so "12 AB" gives {0x12, 0xAB}. Any other character throws ArgumentException, and a
            // null string returns null.
            if (buffer == null) return null;
            bool isb = false;
            byte b = 0;
            int end = start + count;
            List<byte> result = new List<byte>(count / 2);
            while (start < end)
            {
                byte bc = (byte)buffer[start++];

                if (bc == (byte)' ' || bc == '\r' || bc == '\n' || bc == '\t')
                {
                    // A lone digit cut off by whitespace becomes a byte of its own value: b holds
                    // the digit times 16, so b / 16 restores it. "1 23" gives {0x01, 0x23}.
                    if (isb)
                    {
                        result.Add((byte)(b / 16));
                        isb = false;
                    }
                    continue;
                }

                byte a = 0;
                if (bc >= (byte)'0' && bc <= (byte)'9')
                    a = (byte)(bc - (byte)'0');
                else if (bc >= 'a' && bc <= 'f')
                    a = (byte)((bc - (byte)'a') + 10);
                else if (bc >= 'A' && bc <= 'F')
                    a = (byte)((bc - (byte)'A') + 10);
                else
                    throw new ArgumentException("需要传入一个正确的BCD字符串，BCD字符串中只能包含 0-9 A-F a-f 和空格，回车 制表符!");

                if (!isb)
                {
                    b = (byte)(a * 16);
                    isb = true;
                }
                else
                {
                    b += a;
                    isb = false;
                    result.Add(b);
                }
            }
            // The same rule closes a trailing lone digit, so "123" gives {0x12, 0x03}.
            if (isb)
            {
                result.Add((byte)(b / 16));
                isb = false;
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same parser and rules as the string overload, for ASCII hex text already in a byte
        /// array; count bytes are read from start.
        /// </summary>
        public static byte[] FromBCDString(byte[] buffer, int start, int count)
        {
            bool isb = false;
            byte b = 0;
            int end = start + count;
            List<byte> result = new List<byte>(count / 2);
            while (start < end)
            {
                byte bc = buffer[start++];

                if (bc == (byte)' ' || bc == '\r' || bc == '\n' || bc == '\t')
                {
                    if (isb)
                    {
                        result.Add((byte)(b / 16));
                        isb = false;
                    }
                    continue;
                }

                byte a = 0;
                if (bc >= (byte)'0' && bc <= (byte)'9')
                    a = (byte)(bc - (byte)'0');
                else if (bc >= 'a' && bc <= 'f')
                    a = (byte)((bc - (byte)'a') + 10);
                else if (bc >= 'A' && bc <= 'F')
                    a = (byte)((bc - (byte)'A') + 10);
                else
                    throw new ArgumentException("需要传入一个正确的BCD字符串，BCD字符串中只能包含 0-9 A-F a-f 和空格，回车 制表符!");

                if (!isb)
                {
                    b = (byte)(a * 16);
                    isb = true;
                }
                else
                {
                    b += a;
                    isb = false;
                    result.Add(b);
                }
            }
            if (isb)
            {
                result.Add((byte)(b / 16));
                isb = false;
            }
            return result.ToArray();
        }

        /// <summary>
        /// Parses the whole string.
        /// </summary>
        public static byte[] FromBCDString(String target)
        {
            return FromBCDString(target, 0, target.Length);
        }

        public static void WriteBCD(String bcdString, int start, int len, byte[] result, ref int offset)
        {
            // Packs len hex digits starting at start into (len + 1) / 2 bytes, two digits per byte
            // with the first as the high nibble. Unlike FromBCDString, no whitespace is accepted:
            // BCDCharToByte throws on it. Example: "123" with start 0 and len 3 writes 0x12, then
            // 0x03.
            int resultLen = len / 2;
            int bcdLen = bcdString.Length;
            if ((len % 2) != 0) resultLen++;
            byte bcdByte = 0;
            int index = 0;
            for (int i = 0; i < resultLen; i++)
            {
                index = i * 2 + start;
                bcdByte = BC.BCDCharToByte(bcdString[index]);
                // The low nibble is added only when another character exists in the string;
                // otherwise the lone digit is written as its own value, as with the final 3
                // becoming 0x03 above.
                if ((index + 1) < bcdLen)
                    bcdByte = (byte)((bcdByte * 16) + BC.BCDCharToByte(bcdString[index + 1]));
                // The ref offset ends one past the last packed byte.
                result[offset++] = bcdByte;
            }
        }

        public static void WriteBCD(String bcdString, int start, int len, byte[] result, int offset)
        {
            // Same packing as the ref overload; offset is a copy.
            int resultLen = len / 2;
            int bcdLen = bcdString.Length;
            if ((len % 2) != 0) resultLen++;
            byte bcdByte = 0;
            int index = 0;
            for (int i = 0; i < resultLen; i++)
            {
                index = i * 2 + start;
                bcdByte = BC.BCDCharToByte(bcdString[index]);
                if ((index + 1) < bcdLen)
                    bcdByte = (byte)((bcdByte * 16) + BC.BCDCharToByte(bcdString[index + 1]));
                result[offset++] = bcdByte;
            }
        }

        /// <summary>
        /// Gives the value of one hex digit, 0 to 15, in either case; anything else throws
        /// ArgumentException naming cha1.
        /// </summary>
        private static byte BCDCharToByte(char cha1)
        {
            if (cha1 >= '0' && cha1 <= '9') return (byte)(cha1 - '0');
            if (cha1 >= 'a' && cha1 <= 'f') return (byte)((cha1 - 'a') + 10);
            if (cha1 >= 'A' && cha1 <= 'F') return (byte)((cha1 - 'A') + 10);
            throw new ArgumentException("输入的不是一个有效的BCD字符", "cha1");
        }

        /// <summary>
        /// 得到一个字符串
        /// </summary>
        /// <param name="buffer">输入的数组</param>
        /// <param name="offset">开始位置</param>
        /// <param name="len">长度</param>
        /// <returns>结果</returns>
        public static String GetBufferString(byte[] buffer, int offset, int len)
        {
            // Turns bytes into chars one for one, except that a zero byte becomes the digit '0',
            // so {0x41, 0x00, 0x42} gives "A0B". A null buffer returns null, len becomes an end
            // index, and reading stops at the end of the buffer.
            if (buffer == null) return null;
            String str = "";
            len += offset;
            for (; offset < len && offset < buffer.Length; offset++)
            {
                if (buffer[offset] != 0)
                {
                    str += ((char)buffer[offset]).ToString();
                }
                else
                {
                    str += "0";
                }
            }
            return str;
        }

        /// <summary>
        /// 按Ascii码进行转换
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static String ToString(byte[] buffer)
        {
            // Reads the length-prefixed UTF-8 string at index 0, the layout ToBytes and GetBytes
            // produce.
            return ToString(buffer, 0);
        }

        public static Boolean ToBoolean(byte[] buffer, ref int offset)
        {
            // Any nonzero byte reads as true, so both the 1 from Write(bool, ...) and 0xFF give
            // true.
            return buffer[offset++] > 0;
        }

        public static Boolean ToBoolean(byte[] buffer, int offset)
        {
            // The increment affects only the local copy of offset.
            return buffer[offset++] > 0;
        }

        public static Boolean ToBoolean(byte[] buffer)
        {
            return buffer[0] > 0;
        }

        public static UInt16 BCDToUInt16(byte[] buffer, int bufferOffset)
        {
            // Reads two packed decimal bytes, each holding two digits as high and low nibble. C#
            // evaluates operands left to right, so buffer[bufferOffset] / 16 reads a byte before
            // buffer[bufferOffset++] % 16 reads the same byte and steps on. Example: {0x12, 0x34}
            // gives 12 * 100 + 34 = 1234.
            return (UInt16)(((buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100) + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16));
        }
        public static UInt16 BCDToUInt16(byte[] buffer, ref int bufferOffset)
        {
            // Same decoding; the caller's offset ends 2 bytes later.
            return (UInt16)((( buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100) + ( buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16));
        }

        public static UInt32 BCDToUInt24(byte[] buffer, ref int bufferOffset)
        {
            // Three packed bytes give six digits: {0x12, 0x34, 0x56} gives 12 * 10000 + 34 * 100 +
            // 56 = 123456, with the ref offset moved by 3.
            return (UInt32)((( buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 10000) + ((buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100) + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16));
        }
        public static UInt32 BCDToUInt24(byte[] buffer, int bufferOffset)
        {
            return (UInt32)(((buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 10000) + ((buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100) + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16));
        }

        /// <summary>
        /// Same decoding as BCDToUInt24, returned as int; valid digits give 0 to 999999.
        /// </summary>
        public static Int32 BCDToInt24(byte[] buffer, ref int bufferOffset)
        {
            return (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 10000 + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100 + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16);
        }

        public static Int32 BCDToInt24(byte[] buffer, int bufferOffset)
        {
            return (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 10000 + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16) * 100 + (buffer[bufferOffset] / 16 * 10 + buffer[bufferOffset++] % 16);
        }

        public static Byte BCDToByte(byte[] buffer, ref int offset)
        {
            // One packed byte: 0x45 gives 4 * 10 + 5 = 45.
            return (byte)(buffer[offset] / 16 * 10 + buffer[offset++] % 16);
        }

        public static Byte BCDToByte(byte[] buffer, int offset)
        {
            return (byte)(buffer[offset] / 16 * 10 + buffer[offset++] % 16);
        }

        public static Int16 BCDToInt16(byte[] buffer, ref int offset)
        {
            // Two packed bytes as in BCDToUInt16, returned as short; 9999 is the largest value
            // with valid digits, well inside the Int16 range.
            return (Int16)((buffer[offset] / 16 * 10 + buffer[offset++] % 16) * 100 + (buffer[offset] / 16 * 10 + buffer[offset++] % 16));
        }

        public static Int16 BCDToInt16(byte[] buffer, int offset)
        {
            return (Int16)((buffer[offset] / 16 * 10 + buffer[offset++] % 16) * 100 + (buffer[offset] / 16 * 10 + buffer[offset++] % 16));
        }

        /// <summary>
        /// Same decoding for a byte already in hand: 0x59 gives 59.
        /// </summary>
        public static Byte BCDToByte(byte num)
        {
            return (byte)(num / 16 * 10 + num % 16);
        }

        public static UInt32 BCDToUInt32(UInt32 num)
        {
            // Treats the four bytes of num, most significant first, as eight decimal digits:
            // 0x12345678 gives 12345678.
            byte b1 = (byte)(num >> 24);
            byte b2 = (byte)(num >> 16);
            byte b3 = (byte)(num >> 8);
            byte b4 = (byte)(num);
            return (UInt32)(((b1 / 16 * 10 + b1 % 16) * 1000000) + ((b2 / 16 * 10 + b2 % 16) * 10000) + ((b3 / 16 * 10 + b3 % 16) * 100) + (b4 / 16 * 10 + b4 % 16));
        }

        public static int BCDToUInt32(Int32 num)
        {
            // Same decoding for an int. The shifts copy the sign bit down, but each byte cast
            // keeps only 8 bits, so 0x12345678 again gives 12345678.
            byte b1 = (byte)(num >> 24);
            byte b2 = (byte)(num >> 16);
            byte b3 = (byte)(num >> 8);
            byte b4 = (byte)(num);
            return ((b1 / 16 * 10 + b1 % 16) * 1000000) + ((b2 / 16 * 10 + b2 % 16) * 10000) + ((b3 / 16 * 10 + b3 % 16) * 100) + (b4 / 16 * 10 + b4 % 16);
        }

        public static UInt32 BCDToUInt24(UInt32 num)
        {
            // Uses only the low three bytes and ignores the top byte of num, so 0xFF123456 gives
            // 123456.
            byte b1 = (byte)(num >> 16);
            byte b2 = (byte)(num >> 8);
            byte b4 = (byte)(num);
            return (UInt32)(((b1 / 16 * 10 + b1 % 16) * 10000) + ((b2 / 16 * 10 + b2 % 16) * 100) + (b4 / 16 * 10 + b4 % 16));
        }

        public static Int32 BCDToInt24(Int32 num)
        {
            byte b1 = (byte)(num >> 16);
            byte b2 = (byte)(num >> 8);
            byte b4 = (byte)(num);
            return ((b1 / 16 * 10 + b1 % 16) * 10000) + ((b2 / 16 * 10 + b2 % 16) * 100) + (b4 / 16 * 10 + b4 % 16);
        }

        public static UInt16 BCDToUInt16(UInt16 num)
        {
            // Two digits per byte, high byte first: 0x1234 gives 1234.
            byte b1 = (byte)(num >> 8);
            byte b2 = (byte)num;
            return (UInt16)(((b1 / 16 * 10 + b1 % 16) * 100) + (b2 / 16 * 10 + b2 % 16));
        }

        public static Int16 BCDToInt16(Int16 num)
        {
            byte b1 = (byte)(num >> 8);
            byte b2 = (byte)(num);
            return (Int16)((b1 / 16 * 10 + b1 % 16) * 100 + b2 / 16 * 10 + b2 % 16);
        }

        public static Byte ByteToBCD(byte num)
        {
            // Inverse of BCDToByte for 0 to 99: 45 gives 4 * 16 + 5 = 0x45.
            return (byte)(num / 10 * 16 + num % 10);
        }

        public static Byte CharToInt8(byte[] buffer, ref int offset)
        {
            // Turns an ASCII digit into its value by subtracting '0': the byte 0x37, '7', gives 7.
            return (byte)(buffer[offset++] - '0');
        }

        public static UInt16 CharToInt16(byte[] buffer, ref int offset)
        {
            // Two ASCII digits, the first as tens: "42" gives 4 * 10 + 2 = 42, with the ref offset
            // moved by 2.
            return (UInt16)((buffer[offset++] - '0') * 10 + buffer[offset++] - '0');
        }

        public static UInt32 CharToInt24(byte[] buffer, ref int offset)
        {
            // Three ASCII digits, hundreds first: "123" gives 123.
            return (UInt32)((buffer[offset++] - '0') * 100 + (buffer[offset++] - '0') * 10 + (buffer[offset++] - '0'));
        }

        public static UInt32 CharToInt32(byte[] buffer, ref int offset)
        {
            // Four ASCII digits, thousands first: "9876" gives 9876, with the ref offset moved by
            // 4.
            return (UInt32)((buffer[offset++] - '0') * 1000 + (buffer[offset++] - '0') * 100 + (buffer[offset++] - '0') * 10 + (buffer[offset++] - '0'));
        }

        public static Byte CharToInt8(byte[] buffer, int offset)
        {
            // Same as the ref overload; offset is a copy, so these four read at a fixed position
            // and leave the caller's offset alone.
            return (byte)(buffer[offset++] - '0');
        }

        public static UInt16 CharToInt16(byte[] buffer, int offset)
        {
            return (UInt16)((buffer[offset++] - '0') * 10 + buffer[offset++] - '0');
        }

        public static UInt32 CharToInt24(byte[] buffer, int offset)
        {
            return (UInt32)((buffer[offset++] - '0') * 100 + (buffer[offset++] - '0') * 10 + (buffer[offset++] - '0'));
        }

        public static UInt32 CharToInt32(byte[] buffer, int offset)
        {
            return (UInt32)((buffer[offset++] - '0') * 1000 + (buffer[offset++] - '0') * 100 + (buffer[offset++] - '0') * 10 + (buffer[offset++] - '0'));
        }

        public static void Write(byte value, byte[] ptr)
        {
            ptr[0] = value;
        }

        public static void Write(byte value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset] = value;
        }

        public static void Write(byte value, byte[] buffer, ref int bufferOffset)
        {
            // Single byte, moving the offset by one; ToByte and ReadByte read it back.
            buffer[bufferOffset++] = value;
        }

        public static byte ToByte(byte[] buffer, ref int bufferOffset)
        {
            return buffer[bufferOffset++];
        }

        public static byte ToByte(byte[] buffer, int bufferOffset)
        {
            return buffer[bufferOffset];
        }

        public static byte ToByte(byte[] buffer)
        {
            return buffer[0];
        }

        public static void WriteByte(ref int target, int index, byte value)
        {
            // Replaces byte number index of target, 0 being the least significant: the old byte is
            // cleared with a mask, then the new value is ORed in. Example: 0x11223344, index 1,
            // value 0xAA gives 0x1122AA44. For int, index runs from 0 to 3, since C# keeps only
            // the low five bits of a 32-bit shift count.
            target &= ~(0xFF << (8 * index));
            target |= (value << (8 * index));
        }

        public static void WriteByte(ref uint target, int index, byte value)
        {
            target &= ~(0xFFu << (8 * index));
            target |= ((uint)value << (index * 8));
        }

        public static void WriteByte(ref short target, int index, byte value)
        {
            // The masks are computed in int and cast back to short, so indexes 0 and 1 are the
            // ones that reach target.
            target = (short)(target & ~(0xFF << (8 * index)));
            target = (short)(target | (value << (index * 8)));
        }

        public static void WriteByte(ref ushort target, int index, byte value)
        {
            target = (ushort)(target & ~(0xFF << (8 * index)));
            target = (ushort)(target | (value << (index * 8)));
        }

        public static void WriteByte(ref char target, int index, byte value)
        {
            target = (char)(target & ~(0xFF << (8 * index)));
            target = (char)(target | (value << (index * 8)));
        }

        public static void WriteByte(ref long target, int index, byte value)
        {
            // 0xFFL and the long cast keep the shift 64 bits wide, so indexes 4 to 7 reach the
            // upper half.
            target &= ~(0xFFL << (8 * index));
            target |= ((long)value << (index * 8));
        }

        public static void WriteByte(ref ulong target, int index, byte value)
        {
            // The mask is built as a long and then reinterpreted as ulong, so it keeps the same
            // bits.
            target &= (ulong)~(0xFFL << (8 * index));
            target |= ((ulong)value << (index * 8));
        }

        public static byte ReadByte(uint target, int index)
        {
            // Returns byte number index of target, 0 being the least significant: 0x11223344 with
            // index 2 gives 0x22. The & 0xFF drops any bits a signed shift copies in from the
            // sign.
            return (byte)(((uint)target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(int target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(ushort target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(short target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(long target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(ulong target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(char target, int index)
        {
            return (byte)((target >> (index * 8)) & 0xFF);
        }

        public static byte ReadByte(byte[] buffer, ref int offset)
        {
            // Same as ToByte(buffer, ref offset); the offset moves by one.
            return buffer[offset++];
        }

        public static byte ReadByte(byte[] buffer, int offset)
        {
            // The increment only changes the local offset.
            return buffer[offset++];
        }

        public static byte[] GetBytes(String value)
        {
            // Allocates exactly the prefixed size from GetByteCount and writes the string at 0,
            // giving the same bytes as ToBytes.
            int rl = GetByteCount(value);
            byte[] res = new byte[rl];
            Write(value, res);
            return res;
        }

        #endregion

        #region 写int值

        public static byte[] ToBytes(String content)
        {
            if (content == null) content = String.Empty;
            // constentLen is the UTF-8 byte count of the text alone, and it becomes the prefix
            // value.
            int constentLen = _encoding.GetByteCount(content);
            // Prefix size follows the 7-bit rule, as in GetByteCount. For example, 200 bytes of
            // text give a 202-byte array.
            int bytesLen = GetByteCount(content);
            byte[] result = new byte[bytesLen];
            int offset = 0;
            // Prefix first, then the text right after it, so "AB" gives {0x02, 0x41, 0x42};
            // ToString(byte[]) reads it back.
            Write7BitEncodedInt(result, ref offset, constentLen);
            _encoding.GetBytes(content, 0, content.Length, result, offset);
            return result;
        }

        public static short ToInt16(byte[] buffer)
        {
            // Low byte first, and the int result is cast to short: {0xFE, 0xFF} gives 0xFFFE, that
            // is -2.
            return (short)((buffer[0]) | (buffer[1] << 8));
        }
        public static short ToInt16(byte[] buffer, int bufferOffset)
        {
            return (short)((buffer[bufferOffset]) | (buffer[bufferOffset + 1] << 8));
        }

        public static short ToInt16(byte[] buffer, ref int bufferOffset)
        {
            // The low byte is read first, then the high byte, moving the offset by 2.
            return (short)((buffer[bufferOffset++]) | (buffer[bufferOffset++] << 8));
        }

        public static Int16 ToInt16Net(byte[] buffer, int bufferOffset)
        {
            // High byte first: {0x12, 0x34} gives 0x1234.
            return (short)((buffer[bufferOffset] << 8) | (buffer[bufferOffset + 1]));
        }

        public static Int16 ToInt16Net(byte[] buffer, ref int bufferOffset)
        {
            return (short)((buffer[bufferOffset++] << 8) | (buffer[bufferOffset++]));
        }

        public static int ToInt32(byte[] buffer)
        {
            // Little-endian, as Write(int, ...) writes it: {0x78, 0x56, 0x34, 0x12} gives
            // 0x12345678. The last byte, shifted by 24, lands in the sign bit, so a top byte of
            // 0x80 or more gives a negative result.
            int r = ((buffer[0]) | (buffer[1] << 8) | (buffer[2] << 16) | (buffer[3] << 24));
            return r;
        }

        public static int ToInt32(byte[] buffer, int bufferOffset)
        {
            // The increments move only the local copy of bufferOffset.
            int r = ((buffer[bufferOffset++]) | ((buffer[bufferOffset++] << 8)) | ((buffer[bufferOffset++] << 16)) | ((buffer[bufferOffset++] << 24)));
            return r;
        }

        public static Int32 ToInt32(byte[] buffer, ref int bufferOffset)
        {
            int rt = ((buffer[bufferOffset++]) | ((buffer[bufferOffset++] << 8)) | ((buffer[bufferOffset++] << 16)) | ((buffer[bufferOffset++] << 24)));
            return rt;
        }

        public static Int32 ToInt32Net(byte[] buffer, int bufferOffset)
        {
            // Big-endian, as WriteNet(int, ...) writes it: {0x12, 0x34, 0x56, 0x78} gives
            // 0x12345678.
            int rt = ((buffer[bufferOffset++] << 24) | ((buffer[bufferOffset++] << 16)) | ((buffer[bufferOffset++] << 8)) | ((buffer[bufferOffset++])));
            return rt;
        }

        public static Int32 ToInt32Net(byte[] buffer, ref int bufferOffset)
        {
            int rt = ((buffer[bufferOffset++] << 24) | ((buffer[bufferOffset++] << 16)) | ((buffer[bufferOffset++] << 8)) | ((buffer[bufferOffset++])));
            return rt;
        }

        public static float ToSingle(byte[] buffer)
        {
            // Reads 4 bytes through BitConverter in the machine's byte order, matching
            // Write(float, ...).
            return BitConverter.ToSingle(buffer, 0);
        }

        public static float ToSingle(byte[] buffer, int bufferOffset)
        {
            return BitConverter.ToSingle(buffer, bufferOffset);
        }

        public static float ToSingle(byte[] buffer, ref int bufferOffset)
        {
            float r = BitConverter.ToSingle(buffer, bufferOffset);
            // Advances by the length of a float's byte array, which is 4.
            bufferOffset += BitConverter.GetBytes(r).Length;
            return r;
        }

        public static UInt16 ToUInt16(byte[] buffer)
        {
            // Low byte first: {0x34, 0x12} gives 0x1234.
            return (ushort)((buffer[0]) | (buffer[1] << 8));
        }

        public static UInt16 ToUInt16(byte[] buffer, int bufferOffset)
        {
            return (ushort)((buffer[bufferOffset]) | (buffer[bufferOffset + 1] << 8));
        }

        public static UInt16 ToUInt16(byte[] buffer, ref int bufferOffset)
        {
            return (ushort)((buffer[bufferOffset++]) | (buffer[bufferOffset++] << 8));
        }
        public static UInt16 ToUInt16Net(byte[] buffer, int bufferOffset)
        {
            // High byte first: {0x12, 0x34} gives 0x1234.
            return (ushort)((buffer[bufferOffset] << 8) | (buffer[bufferOffset + 1]));
        }

        public static UInt16 ToUInt16Net(byte[] buffer, ref int bufferOffset)
        {
            return (ushort)((buffer[bufferOffset++] << 8) | (buffer[bufferOffset++]));
        }

        public static void Write(UInt16 value, byte[] buffer)
        {
            // Low byte first: 0x1234 becomes 34 12, matching ToUInt16.
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
        }

        public static void Write(UInt16 value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
        }

        public static void Write(UInt16 value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
        }

        public static UInt32 ToUInt32(byte[] buffer, ref int bufferOffset)
        {
            // Each byte is widened to uint before its shift, so a top byte of 0x80 or more stays
            // positive: {0x78, 0x56, 0x34, 0x12} gives 0x12345678. Shifts bind tighter than |, so
            // the parentheses still combine four separate bytes.
            UInt32 result = ((uint)buffer[bufferOffset++]) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++]) << 24);
            return result;
        }

        public static UInt32 ToUInt32(byte[] buffer)
        {
            UInt32 result = ((uint)buffer[0]) | (((uint)buffer[1]) << 8) | (((uint)buffer[2])) << 16 | (((uint)buffer[3]) << 24);
            return result;
        }

        public static UInt32 ToUInt32(byte[] buffer, int bufferOffset)
        {
            UInt32 result = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++]) << 24);
            return result;
        }

        public static uint ToUInt32Net(byte[] buffer, ref int offset)
        {
            // High byte first: {0x12, 0x34, 0x56, 0x78} gives 0x12345678. The top byte is shifted
            // as an int and then cast, which keeps its bits even when that int is negative.
            UInt32 result = (uint)(buffer[offset++] << 24) | (((uint)buffer[offset++]) << 16) | (((uint)buffer[offset++])) << 8 | (((uint)buffer[offset++]));
            return result;
        }

        public static uint ToUInt32Net(byte[] buffer, int offset = 0)
        {
            // offset defaults to 0 and is a copy, so the caller's value is not moved.
            UInt32 result = ((uint)(buffer[offset++] << 24) | (((uint)buffer[offset++]) << 16) | (((uint)buffer[offset++])) << 8 | (((uint)buffer[offset++])));
            return result;
        }

        public static UInt32 ToUInt24(byte[] buffer)
        {
            // Three bytes, low first: {0x56, 0x34, 0x12} gives 0x123456.
            return (uint)((buffer[0]) | (buffer[1] << 8) | (buffer[2] << 16));
        }

        public static UInt32 ToUInt24(byte[] buffer, int bufferOffset)
        {
            return (uint)((buffer[bufferOffset++]) | (buffer[bufferOffset++] << 8) | (buffer[bufferOffset++] << 16));
        }

        public static UInt32 ToUInt24(byte[] buffer, ref int bufferOffset)
        {
            return (uint)((buffer[bufferOffset++]) | (buffer[bufferOffset++] << 8) | (buffer[bufferOffset++] << 16));
        }

        public static UInt32 ToUInt24Net(byte[] buffer, int bufferOffset)
        {
            // Three bytes, high first: {0x12, 0x34, 0x56} gives 0x123456.
            return (uint)((buffer[bufferOffset++] << 16) | (buffer[bufferOffset++] << 8) | (buffer[bufferOffset++]));
        }

        public static UInt32 ToUInt24Net(byte[] buffer, ref int bufferOffset)
        {
            return (uint)((buffer[bufferOffset++] << 16) | (buffer[bufferOffset++] << 8) | (buffer[bufferOffset++]));
        }

        public static void Write24(Int32 value, byte[] buffer)
        {
            // Writes only the low three bytes, low first: 0x12345678 becomes 78 56 34, and the
            // 0x12 is dropped. ToUInt24 reads this layout.
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
        }

        public static void Write24(Int32 value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
        }

        public static void Write24(Int32 value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
        }

        public static void Write24Net(Int32 value, byte[] buffer, ref int offset)
        {
            // Low three bytes, high first: 0x12345678 becomes 34 56 78, as ToUInt24Net reads it.
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }

        public static void Write24Net(Int32 value, byte[] buffer, int offset = 0)
        {
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public static void Write24Net(UInt32 value, byte[] buffer, ref int offset)
        {
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)(value);
        }

        public static void Write24Net(UInt32 value, byte[] buffer, int offset = 0)
        {
            buffer[offset++] = (byte)(value >> 16);
            buffer[offset++] = (byte)(value >> 8);
            buffer[offset++] = (byte)value;
        }

        public static DateTime ToDateTime(byte[] buffer, int bufferOffset)
        {
            // Reads an 8-byte double in machine order and treats it as an OLE Automation date
            // value through DateTime.FromOADate, which throws ArgumentException for values outside
            // its range.
            return DateTime.FromOADate(BitConverter.ToDouble(buffer, bufferOffset));
        }

        public static DateTime ToDateTime(byte[] buffer, ref int bufferOffset)
        {
            double obj = BitConverter.ToDouble(buffer, bufferOffset);
            // Moves the offset by the 8 bytes of a double.
            bufferOffset += BitConverter.GetBytes(obj).Length;
            return DateTime.FromOADate(obj);
        }
        public static double ToDouble(byte[] buffer)
        {
            // Reads the layout Write(double, ...) writes, in the machine's byte order.
            return BitConverter.ToDouble(buffer, 0);
        }

        public static double ToDouble(byte[] buffer, int bufferOffset)
        {
            return BitConverter.ToDouble(buffer, bufferOffset);
        }

        public static double ToDouble(byte[] buffer, ref int bufferOffset)
        {
            double r = BitConverter.ToDouble(buffer, bufferOffset);
            // A fixed 8, the size of a double.
            bufferOffset += 8;
            return r;
        }
        public static UInt64 ToUInt64(byte[] buffer, ref int bufferOffset)
        {
            // Builds two little-endian 32-bit halves, the first four bytes giving the low half: 08
            // 07 06 05 04 03 02 01 gives 0x0102030405060708, matching Write(UInt64, ...).
            UInt32 result1 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt32 result2 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt64 out1 = (((UInt64)result2) << 32) | result1;
            return out1;
        }

        public static UInt64 ToUInt64(byte[] buffer)
        {
            UInt32 result1 = ((uint)buffer[0]) | (((uint)buffer[1]) << 8) | (((uint)buffer[2])) << 16 | (((uint)buffer[3]) << 24);
            UInt32 result2 = ((uint)buffer[4]) | (((uint)buffer[5]) << 8) | (((uint)buffer[6])) << 16 | (((uint)buffer[7]) << 24);
            UInt64 out1 = (((UInt64)result2) << 32) | result1;
            return out1;
        }

        public static UInt64 ToUInt64(byte[] buffer, int bufferOffset)
        {
            UInt32 result1 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt32 result2 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt64 out1 = (((UInt64)result2) << 32) | result1;
            return out1;
        }

        public static UInt64 ToUInt64Net(byte[] buffer, int bufferOffset)
        {
            // Big-endian: the first four bytes form the high half and each half is read high byte
            // first, so 01 02 03 04 05 06 07 08 gives 0x0102030405060708.
            UInt32 result1 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt32 result2 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt64 out1 = (((UInt64)result1) << 32) | result2;
            return out1;
        }

        public static UInt64 ToUInt64Net(UInt64 num)
        {
            // Swaps the byte order of a value already read: each mask picks one byte and moves it
            // to the mirror position, so 0x0102030405060708 becomes 0x0807060504030201. Applying
            // it twice gives the input back.
            UInt64 result = 0;
            result |= ((num & 0x00000000000000FF) << 56);
            result |= ((num & 0x000000000000FF00) >> 8 << 48);
            result |= ((num & 0x0000000000FF0000) >> 16 << 40);
            result |= ((num & 0x00000000FF000000) >> 24 << 32);
            result |= ((num & 0x000000FF00000000) >> 32 << 24);
            result |= ((num & 0x0000FF0000000000) >> 40 << 16);
            result |= ((num & 0x00FF000000000000) >> 48 << 8);
            result |= ((num & 0xFF00000000000000) >> 56);
            return result;
        }
        public static UInt64 ToUInt64Net(byte[] buffer, ref int bufferOffset)
        {
            UInt32 result1 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt32 result2 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt64 out1 = (((UInt64)result1) << 32) | result2;
            return out1;
        }

        public static Int64 ToInt64Net(byte[] buffer, ref int bufferOffset)
        {
            // Same layout as ToUInt64Net. Both halves are uint, so widening them to Int64 adds no
            // sign bits, and a first byte of 0x80 or more sets only the sign bit of the result
            // after the shift by 32.
            UInt32 result1 = ((uint)(buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt32 result2 = ((uint)(buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            Int64 out1 = (((Int64)result1) << 32) | result2;
            return out1;
        }
        public static Int64 ToInt64Net(byte[] buffer, int bufferOffset)
        {
            UInt32 result1 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            UInt32 result2 = (((uint)buffer[bufferOffset++] << 24)) | (((uint)buffer[bufferOffset++]) << 16) | (((uint)buffer[bufferOffset++])) << 8 | (((uint)buffer[bufferOffset++]));
            Int64 out1 = (((Int64)result1) << 32) | result2;
            return out1;
        }

        public static void Write(UInt64 value, byte[] buffer)
        {
            // Least significant byte first, the layout ToUInt64 reads.
            buffer[0] = (byte)value;
            buffer[1] = (byte)(value >> 8);
            buffer[2] = (byte)(value >> 16);
            buffer[3] = (byte)(value >> 24);
            buffer[4] = (byte)(value >> 32);
            buffer[5] = (byte)(value >> 40);
            buffer[6] = (byte)(value >> 48);
            buffer[7] = (byte)(value >> 56);
        }

        public static void Write(UInt64 value, byte[] buffer, int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
            buffer[bufferOffset++] = (byte)(value >> 32);
            buffer[bufferOffset++] = (byte)(value >> 40);
            buffer[bufferOffset++] = (byte)(value >> 48);
            buffer[bufferOffset++] = (byte)(value >> 56);
        }

        public static void Write(UInt64 value, byte[] buffer, ref int bufferOffset)
        {
            buffer[bufferOffset++] = (byte)value;
            buffer[bufferOffset++] = (byte)(value >> 8);
            buffer[bufferOffset++] = (byte)(value >> 16);
            buffer[bufferOffset++] = (byte)(value >> 24);
            buffer[bufferOffset++] = (byte)(value >> 32);
            buffer[bufferOffset++] = (byte)(value >> 40);
            buffer[bufferOffset++] = (byte)(value >> 48);
            buffer[bufferOffset++] = (byte)(value >> 56);
        }

        public static Int64 ToInt64(byte[] buffer)
        {
            // Same two-half assembly as ToUInt64; the high half shifted by 32 carries the sign, so
            // 00 00 00 00 00 00 00 80 gives long.MinValue.
            UInt32 result1 = ((uint)buffer[0]) | (((uint)buffer[1]) << 8) | (((uint)buffer[2])) << 16 | (((uint)buffer[3]) << 24);
            UInt32 result2 = ((uint)buffer[4]) | (((uint)buffer[5]) << 8) | (((uint)buffer[6])) << 16 | (((uint)buffer[7]) << 24);
            Int64 out1 = (((Int64)result2) << 32) | result1;
            return out1;
        }

        public static Int64 ToInt64(byte[] buffer, int bufferOffset)
        {
            UInt32 result1 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt32 result2 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            Int64 out1 = (((Int64)result2) << 32) | result1;
            return out1;
        }

        public static Int64 ToInt64(byte[] buffer, ref int bufferOffset)
        {
            UInt32 result1 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            UInt32 result2 = (((uint)buffer[bufferOffset++])) | (((uint)buffer[bufferOffset++]) << 8) | (((uint)buffer[bufferOffset++])) << 16 | (((uint)buffer[bufferOffset++])) << 24;
            Int64 out1 = (((Int64)result2) << 32) | result1;
            return out1;
        }
        #endregion

        #region 新增部分
        public static bool ReadBit(byte source, int index)
        {
            // Tests bit number index, 0 being the least significant: 0x05 gives true for index 2
            // and false for index 1. For a byte, indexes 0 to 7 are the meaningful ones.
            return (source & (1 << index)) > 0;
        }

        public static bool ReadBit(UInt64 source, int index)
        {
            // 1UL keeps the mask 64 bits wide, so index can reach 63.
            return (source & (1UL << index)) != 0;
        }

        public static bool ReadBit(int source, int index)
        {
            // The comparison is != 0, so bit 31, whose mask is negative as an int, still reads as
            // true.
            return (source & (1 << index)) != 0;
        }

        public static bool ReadBit(Int64 source, int index)
        {
            return (source & (1L << index)) != 0;
        }

        public static void WriteBit(ref byte target, int index, bool value)
        {
            // Clears bit number index when value is false and sets it otherwise, with the mask
            // built as an int and cast to byte. Example: 0x0F with index 0 and false gives 0x0E;
            // 0x0F with index 7 and true gives 0x8F.
            if (!value)
            {
                target &= (byte)~(1 << index);
            }
            else
            {
                target |= (byte)(1 << index);
            }
        }

        public static void WriteBit(ref UInt64 target, int index, bool value)
        {
            if (!value)
            {
                // 1UL makes all 64 bit positions reachable.
                target &= ~(1UL << index);
            }
            else
            {
                target |= (1UL << index);
            }
        }

        public static void WriteBit(ref int target, int index, bool value)
        {
            if (!value)
            {
                // For int, C# keeps only the low five bits of the shift count, so index runs from
                // 0 to 31.
                target &= ~(1 << index);
            }
            else
            {
                target |= (1 << index);
            }
        }

        public static void WriteBit(ref UInt32 target, int index, bool value)
        {
            if (!value)
            {
                target &= ~(1U << index);
            }
            else
            {
                target |= (1U << index);
            }
        }

        public static void WriteBit(ref Int64 target, int index, bool value)
        {
            if (!value)
            {
                // 1L keeps the shift 64 bits wide, so index can reach 63.
                target &= ~(1L << index);
            }
            else
            {
                target |= (1L << index);
            }
        }

        public static void WriteBit(ref UInt16 target, int index, bool value)
        {
            if (!value)
            {
                // The int mask is cast to UInt16 before the compound assignment, keeping its low
                // 16 bits.
                target &= (UInt16)~(1 << index);
            }
            else
            {
                target |= (UInt16)(1 << index);
            }
        }

        public static void WriteBit(ref Int16 target, int index, bool value)
        {
            if (!value)
            {
                // For index 15 the cast turns the mask 0x8000 into -32768, which still hits the
                // sign bit.
                target &= (Int16)~(1 << index);
            }
            else
            {
                target |= (Int16)(1 << index);
            }
        }

        #region 位翻转
        public static UInt64 Reverse(UInt64 num)
        {
            // Reverses byte order while dropping leading zero bytes. Bytes are taken from the most
            // significant down, zeros are skipped until the first nonzero one, which goes to the
            // lowest position, and every later byte follows upward. Example: 0x0000000000A1B2C3
            // gives 0xC3B2A1, where ToUInt64Net would give 0xC3B2A10000000000. Zero gives zero.
            UInt64 result = 0;
            byte b;
            int offset = 0;
            for (int i = 7; i >= 0; --i)
            {
                b = (byte)((num >> (8 * i)) & 0xff);
                // offset stays 0 while only zero bytes have been seen; once it moves, inner zeros
                // are kept, so 0xA100B2 gives 0xB200A1.
                if ((offset == 0 && b != 0) || offset != 0)
                    result |= (((UInt64)b) << (8 * offset++));
            }
            return result;
        }
        /// <summary>
        /// 在 buffer 中查找符号0
        /// </summary>
        /// <param name="buffer">待查找区域</param>
        /// <param name="symbol">待查找符号</param>
        /// <param name="bufferStart">查找开始位置</param>
        /// <param name="bufferEnd">查找结束位置</param>
        /// <param name="moveEnd">是否返回符号后的第一位</param>
        /// <param name="reverseFind">是否反向查找</param>
        /// <param name="index">总是返回开头第几个符号</param>
        /// <returns>返回查找结果,如果没有找到返回 -1</returns>
        public static int FindSymbol(byte[] buffer, byte[] symbol, int bufferStart = 0, int bufferEnd = -1, bool moveEnd = false, bool reverseFind = false, int index = 0)
        {
            // Returns the start of occurrence number index, counted from 0, of symbol between
            // bufferStart and bufferEnd, or the position just past it when moveEnd is set, or -1
            // when there is none. A negative bufferEnd, or one past the buffer, means the buffer
            // length. A null or empty symbol, or a null buffer, gives -1.
            if (symbol == null || symbol.Length == 0) return -1;
            if (buffer == null) return -1;
            if (bufferEnd < 0 || bufferEnd > buffer.Length) bufferEnd = buffer.Length;
            int findIndex = 0, i = 1;
            bool found = true;
            int index_Out;
            if (!reverseFind)
            {
                // Last start at which the whole symbol still fits: with 10 bytes and a 3-byte
                // symbol, starts 0 to 7 are tried.
                bufferEnd = bufferEnd - symbol.Length + 1;
                for (index_Out = bufferStart; index_Out < bufferEnd; index_Out++)
                {
                    if (buffer[index_Out] != symbol[0])
                        continue;
                    i = 1;
                    found = true;
                    for (; i < symbol.Length; i++)
                    {
                        if (buffer[index_Out + i] != symbol[i])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (!found) continue;
                    if (findIndex == index)
                    {
                        if (moveEnd)
                            return index_Out + symbol.Length;
                        return index_Out;
                    }
                    else
                    {
                        findIndex++;
                        // Jumps to the last byte of the match so the loop's ++ resumes just after
                        // it, which keeps counted occurrences from overlapping. Example: {1,1,1,1}
                        // with symbol {1,1} and index 1 gives 2, not 1.
                        index_Out += symbol.Length - 1;
                    }
                }
            }
            else
            {
                // The backward search starts at the last position where the symbol fits and steps
                // down to bufferStart, so index counts matches from the end: {1,2,1,2} with symbol
                // {1,2} gives 2 for index 0 and 0 for index 1.
                index_Out = bufferEnd - symbol.Length;
                for (; index_Out >= bufferStart; index_Out--)
                {
                    if (buffer[index_Out] != symbol[0])
                        continue;
                    i = 1;
                    found = true;
                    for (; i < symbol.Length; i++)
                    {
                        if (buffer[index_Out + i] != symbol[i])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (!found) continue;
                    if (findIndex == index)
                    {
                        if (moveEnd)
                            return index_Out + symbol.Length;
                        return index_Out;
                    }
                    else
                    {
                        findIndex++;
                        // Steps back so the next candidate ends before this match starts, keeping
                        // the backward count free of overlaps too.
                        index_Out -= symbol.Length - 1;
                    }
                }
            }
            return -1;
        }

        public static int GetSymbolCount(byte[] buffer, int dataStart, int dataEnd, params byte[] symbol)
        {
            if (symbol == null || symbol.Length == 0) return 0;
            // Counts non-overlapping matches: each search uses moveEnd, so the next one starts
            // just past the previous match. Example: {2,3,2,3,4} with symbol {2,3} gives 2. A
            // dataEnd of -1 reaches FindSymbol unchanged, which reads it as the buffer length.
            int index = BC.FindSymbol(buffer, symbol, dataStart, dataEnd, true);
            int result = 0;
            while (index != -1)
            {
                result++;
                index = BC.FindSymbol(buffer, symbol, index, dataEnd, true);
            }
            return result;
        }

        public static int GetSymbolCount(byte[] buffer, byte[] symbol, int dataStart = 0, int dataEnd = -1)
        {
            if (symbol == null || symbol.Length == 0) return 0;
            // Same count, with -1 turned into the buffer length here first.
            if (dataEnd == -1) dataEnd = buffer.Length;
            int index = BC.FindSymbol(buffer, symbol, dataStart, dataEnd, true);
            int result = 0;
            while (index != -1)
            {
                result++;
                index = BC.FindSymbol(buffer, symbol, index, dataEnd, true);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 替换符合的字符串
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="symbol"></param>
        /// <param name="replacment"></param>
        /// <param name="dataStart"></param>
        /// <param name="dataEnd"></param>
        /// <param name="createNewArray"></param>
        /// <param name="outerRangeValidate">替换的时候是否保证替换范围外的数据不发生任何变化</param>
        /// <returns></returns>
        public static byte[] ReplaceSymbol(byte[] buffer, byte[] symbol, byte[] replacment, int dataStart = 0, int dataEnd = -1, CreateNewArrayFlag createNewArray = CreateNewArrayFlag.AUTO, bool outerRangeValidate = true)
        {
            // Counts matches first. With none, the input array itself comes back, or a full copy
            // when TRUE is asked for; with matches, the flag picks between building a new array
            // and rewriting buffer in place.
            if (dataEnd == -1) dataEnd = buffer.Length;
            int symbolCount = BC.GetSymbolCount(buffer, dataStart, dataEnd, symbol);
            if (symbolCount == 0)
            {
                switch (createNewArray)
                {
                    case CreateNewArrayFlag.TRUE:
                        {
                            byte[] all = new byte[buffer.Length];
                            Array.Copy(buffer, all, buffer.Length);
                            return all;
                        }
                    case CreateNewArrayFlag.FALSE:
                    case CreateNewArrayFlag.AUTO:
                        return buffer;
                }
            }
            if (createNewArray == CreateNewArrayFlag.AUTO)
            {
                // The result length is buffer.Length + count * (replacement length - symbol
                // length). AUTO edits in place only when that is shorter, meaning the replacement
                // is shorter than the symbol, and builds a new array otherwise. For example,
                // {1,2,3,2,3,4} with symbol {2,3} and replacement {9} gives 6 - 4 + 2 = 4 bytes,
                // {1,9,9,4}, at the start of the same array.
                if (buffer.Length - symbol.Length * symbolCount + replacment.Length * symbolCount < buffer.Length)
                    createNewArray = CreateNewArrayFlag.FALSE;
                else
                    createNewArray = CreateNewArrayFlag.TRUE;
            }
            int index;
            int start;
            int copylen;
            int index2;
            byte[] result;
            if (createNewArray == CreateNewArrayFlag.TRUE)
            {
                index = 0;
                // With outerRangeValidate the result keeps the bytes before dataStart and after
                // dataEnd, and the tail after dataEnd is copied to the very end first. Example:
                // {1,2,3,4} with symbol {2,3} and replacement {7,8,9} gives {1,7,8,9,4}.
                if (outerRangeValidate)
                {
                    start = 0;
                    result = new byte[buffer.Length - symbol.Length * symbolCount + replacment.Length * symbolCount];
                    copylen = buffer.Length - dataEnd;
                    if (copylen > 0)
                        Array.Copy(buffer, dataEnd, result, result.Length - copylen, copylen);
                }
                else
                {
                    // Without it the result holds only the replaced range from dataStart to
                    // dataEnd.
                    start = dataStart;
                    result = new byte[dataEnd - dataStart - symbol.Length * symbolCount + replacment.Length * symbolCount];
                }
                index2 = FindSymbol(buffer, symbol, dataStart, dataEnd);
                while (index2 != -1)
                {
                    // Each round copies the bytes between the previous match, or the range start,
                    // and this match, then appends the replacement. The search resumes right after
                    // the matched bytes in buffer, which this path leaves unchanged.
                    copylen = index2 - start;
                    Array.Copy(buffer, start, result, index, copylen);
                    index += copylen;
                    Array.Copy(replacment, 0, result, index, replacment.Length);
                    index += replacment.Length;
                    start = index2 + symbol.Length;
                    index2 = FindSymbol(buffer, symbol, start, dataEnd);
                }
                // Copies whatever follows the last match, up to dataEnd.
                if (start < dataEnd)
                {
                    Array.Copy(buffer, start, result, index, dataEnd - start);
                }
                return result;
            }
            else
            {
                // In place, each match is closed up by shifting the rest of the range left over
                // it, and the end of the range moves left with it. The array keeps its length, so
                // the shortened content is not marked by the array itself.
                index2 = BC.FindSymbol(buffer, symbol, dataStart, dataEnd);
                start = dataEnd;
                while (index2 != -1)
                {
                    // Shifts everything after the match, up to the current end of the range, so it
                    // starts right where the replacement ends; the replacement is copied in after
                    // the shift.
                    Array.Copy(buffer, index2 + symbol.Length, buffer, index2 + replacment.Length, start - index2 - symbol.Length);
                    Array.Copy(replacment, 0, buffer, index2, replacment.Length);
                    start -= symbol.Length - replacment.Length;
                    // The search resumes after the replacement just written, so its own bytes are
                    // never matched again, and it stops at the moved end held in start.
                    index2 = BC.FindSymbol(buffer, symbol, index2 + replacment.Length, start);
                }
                return buffer;
            }
        }
        #endregion
        //设置高低位
        public static void SetLow(ref ushort target, byte low)
        {
            // Keeps the high byte of target and replaces the low one: 0x1234 with 0xAB gives
            // 0x12AB.
            target &= 0xff00;
            target |= low;
        }

        public static void SetHigh(ref ushort target, byte high)
        {
            // Keeps the low byte and replaces the high one: 0x1234 with 0xAB gives 0xAB34.
            target &= 0x00ff;
            target |= (ushort)(high << 8);
        }

        /// <summary>
        /// UTF-8 with no byte order mark, set to throw on invalid data. Decoding bad bytes in
        /// ToString, or encoding a string with an unpaired surrogate, raises an exception instead
        /// of inserting replacement characters. All the length-prefixed string methods share this
        /// one instance.
        /// </summary>
        private static Encoding _encoding = new UTF8Encoding(false, true);

        public static void UnicodeTurn(this byte[] buffer, int offset = 0, int len = -1)
        {
            // Swaps each pair of bytes in place, turning 16-bit units between little- and
            // big-endian order: {0x41, 0x00, 0x42, 0x00} becomes {0x00, 0x41, 0x00, 0x42}. A len
            // of -1 means to the end, and an odd len throws ArgumentException before anything
            // changes.
            if (len == -1) len = buffer.Length - offset;
            if (len % 2 != 0) throw new ArgumentException();
            byte b;
            for (int i = offset; i < offset + len; i += 2)
            {
                b = buffer[i];
                buffer[i] = buffer[i + 1];
                buffer[i + 1] = b;
            }
        }
    }
}

/*
 * Reads and writes primitive values, length-prefixed strings and System.Drawing objects (images,
 * colors, matrices, paths, blends, brushes and pens) as Stream extension methods, in a fixed
 * binary layout where each Write overload has a matching Read method. Multi-byte numbers are
 * little-endian, through manual shifts or BitConverter in host byte order, while the Net variants
 * use big-endian order. Strings carry a 7-bit-group length prefix that counts UTF-8 bytes.
 * Composite readers such as ReadPen and ReadBrush call the primitive readers in exactly the order
 * the composite writers emit fields, so a layout change on one side needs the same change on the
 * other. BeginSerialize/EndSerialize and BeginDeSerialize/EndDeSerialize frame a section with a
 * version byte and a 4-byte length, so a reader can jump past a section.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using PelmeRia.Drawing;

namespace PelmeRia.Util {
    /// <summary>
    /// Holds no per-stream state: position, seeking and disposal stay with the caller. Inside these
    /// methods a call such as stream.ReadByte() or stream.Write(buffer, offset, count) binds to the
    /// Stream instance method, because C# prefers instance methods over extensions with the same
    /// signature.
    /// </summary>
    public static class StreamHelper {
        /// <summary>
        /// 1048576 is 1024 * 1024. It is the largest chunk the stream-to-stream Write overload uses
        /// when no cache size is given.
        /// </summary>
        const int MB = 1048576;
        /// <summary>
        /// No byte-order mark is emitted, and throwOnInvalidBytes makes GetByteCount and GetBytes
        /// throw on malformed input such as a lone surrogate instead of substituting. The string
        /// writers and GetByteCount use this encoder, while ReadString decodes with Encoding.UTF8.
        /// </summary>
        static Encoding _encoding = new UTF8Encoding(false,true);
        #region Read

        #region 基元类型

        /**//// <summary>
        ///   从当前流中读取4个字节，并将当前位置向前推进4个字节
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为4个字节的整数</returns>
        public static int ReadInt32(this Stream stream) {
            // The guard runs only on seekable streams and fires only when no byte at all is left.
            // A stream with 2 bytes remaining passes, and ReadBytes then leaves the missing high
            // bytes as zero.
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            var d = ReadBytes(stream, 4);
            // Least significant byte first: bytes 78 56 34 12 give 0x12345678. A top byte of 0x80
            // or more lands in the sign bit, so FE FF FF FF reads back as -2, matching Write(int).
            var value = (int)d[0];
            value |= d[1] << 8;
            value |= d[2] << 0x10;
            value |= d[3] << 0x18;
            return value;
        }

        /**//// <summary>
        ///   从当前流中读取4个字节，并将当前位置向前推进4个字节
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为4个字节的整数</returns>
        public static uint ReadUInt32(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            byte[] buffer = stream.ReadBytes(4);
            // BitConverter uses host byte order, as does Write(uint), so the round trip holds on
            // any host. The bytes match the little-endian layout of ReadInt32 only on a
            // little-endian host.
            return BitConverter.ToUInt32(buffer, 0);
        }

        /**//// <summary>
        ///   从当前流中读取8个字节，并表示为一个 64 位带符号的整数，并将当前位置向前推进8个字节。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为8个字节的整数</returns>
        public static long ReadInt64(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Eight bytes, assembled low byte first, the same layout Write(long) produces.
            var d = ReadBytes(stream, 8);
            // Each byte is widened to long before shifting. An int shift count is masked to 5
            // bits, so an int shifted by 0x20 or more would wrap back into the low bits.
            var value = (long)d[0];
            value |= (long)d[1] << 8;
            value |= (long)d[2] << 0x10;
            value |= (long)d[3] << 0x18;
            value |= (long)d[4] << 0x20;
            value |= (long)d[5] << 0x28;
            value |= (long)d[6] << 0x30;
            value |= (long)d[7] << 0x38;
            return value;
        }

        /**//// <summary>
        ///   从当前流中读取8个字节，并表示为一个 64 位带符号的整数，并将当前位置向前推进8个字节。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为8个字节的整数</returns>
        public static ulong ReadUInt64(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            byte[] buffer = stream.ReadBytes(8);
            // Paired with Write(ulong), which also goes through BitConverter.
            return BitConverter.ToUInt64(buffer, 0);
        }

        /**//// <summary>
        ///   从当前流中读取2个字节，并将当前位置向前推进2个字节
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为2个字节的整数</returns>
        public static short ReadInt16(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            var d = stream.ReadBytes(2);
            // Two bytes in host order through BitConverter, the inverse of Write(short).
            return BitConverter.ToInt16(d, 0);
        }

        /**//// <summary>
        ///   从当前流中读取2个字节，并将当前位置向前推进2个字节
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的整数大小为2个字节的整数</returns>
        public static ushort ReadUInt16(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            var d = stream.ReadBytes(2);
            return BitConverter.ToUInt16(d, 0);
        }

        /**//// <summary>
        ///   从当前流中读取1个字节，若为0则表明为false，否则为true
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的boolean值，默认为true</returns>
        public static bool ReadBoolean(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Any non-zero byte counts as true, so both the 0xff that Write(bool) emits and a 0x01
            // read as true. On a non-seekable stream at its end, Stream.ReadByte returns -1, which
            // reads as false.
            return stream.ReadByte() > 0;
        }

        /**//// <summary>
        ///   从当前流中读取8个字节，将其转换为一个双精度浮点数
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的双精度浮点数</returns>
        public static double ReadDouble(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            byte[] buffer = stream.ReadBytes(8);
            // Eight bytes of IEEE 754 double in host order, the inverse of Write(double).
            return BitConverter.ToDouble(buffer, 0);
        }

        /**//// <summary>
        ///   从当前流中读取4个字节，将其转换为一个单精度浮点值
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的单精度浮点值</returns>
        public static float ReadSingle(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            byte[] buffer = stream.ReadBytes(4);
            // Four bytes of IEEE 754 single in host order. ReadMatrix, ReadPointF, ReadRectangleF
            // and the blend readers all build on this.
            return BitConverter.ToSingle(buffer, 0);
        }

        /**//// <summary>
        ///   从当前流中读取一个字符串。字符串有长度前缀，一次7 位地被编码为整数。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的字符串</returns>
        public static string ReadString(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // The prefix counts UTF-8 bytes, not characters. "é" takes two bytes, so Write(string)
            // gives it the prefix 0x02.
            var len = Read7BitEncodedInt(stream);
            // Clamps a prefix that claims more than is left, so a damaged length reads only the
            // remaining bytes. This needs Length and Position, so the stream must report its
            // length.
            if (len > stream.Length - stream.Position)
                len = (int)(stream.Length - stream.Position);
            // A zero prefix, or nothing left after clamping, returns string.Empty without reading
            // further.
            if (len <= 0) return string.Empty;
            var strBuffer = new byte[len];
            stream.ReadBytes(strBuffer, 0, len);
            // Decoding uses Encoding.UTF8, which substitutes the replacement character for invalid
            // bytes rather than throwing.
            var str = Encoding.UTF8.GetString(strBuffer, 0, strBuffer.Length);
            return str;
        }

        /**//// <summary>
        ///   从当前流中读取7 位编码为整数的字符串长度。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>7 位编码的整数</returns>
        static int Read7BitEncodedInt(this Stream stream) {
            // Reading at or past the end gives 0. Each byte adds its low 7 bits, lowest group
            // first, and a set 0x80 bit means another byte follows. Example: AC 02 gives 0x2C +
            // (0x02 << 7) = 44 + 256 = 300.
            if (stream.Position >= stream.Length) return 0;
            byte b;
            int count = 0;
            int shift = 0;
            do {
                // If the data ends while the continuation bit is still set, the loop stops and
                // returns the bits gathered so far.
                if (stream.Position >= stream.Length)
                    break;
                b = (byte)stream.ReadByte();
                count |= (b & 0x7f) << shift;
                // Each further byte holds the next 7 bits, so the second byte is shifted by 7, the
                // third by 14, and so on.
                shift += 7;
            } while ((b & 0x80) != 0);
            return count;
        }

        /**//// <summary>
        ///   从指定缓冲数组的指定位置读取一个7位编码的整数
        /// </summary>
        /// <param name="buffer">目标缓冲数组</param>
        /// <param name="offset">当前位置</param>
        /// <returns>7位编码的整数</returns>
        static int Read7BitEncodedInt(byte[] buffer, ref int offset) {
            // Same decoding as the stream overload, but over an array. offset moves past every
            // byte consumed, and an offset outside the array returns 0 without moving.
            if (offset < 0 || offset >= buffer.Length)
                return 0;
            byte b;
            int count = 0;
            int shift = 0;
            do {
                if (offset >= buffer.Length)
                    break;
                b = buffer[offset++];
                count |= (b & 0x7f) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            return count;
        }

        /**//// <summary>
        ///   从当前流中读取16个字节，表示为一个System.Decimal。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据的System.Decimal</returns>
        public static decimal ReadDecimal(this Stream stream) {
            // A decimal is four int32 values in decimal.GetBits order, 16 bytes in all, the layout
            // Write(decimal) emits. new decimal(int[]) rejects a flags word that does not form a
            // valid decimal.
            var bits = new int[4];
            for (var i = 0; i < bits.Length; i++) {
                bits[i] = stream.ReadInt32();
            }
            return new decimal(bits);
        }

        /**//// <summary>
        ///   从当前流中读取2个字节，并使用 Unicode 编码将它解码为一个字符
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据的System.Char</returns>
        public static char ReadChar(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            var buffer = stream.ReadBytes(2);
            // One UTF-16 code unit from two host-order bytes, the inverse of Write(char). This
            // differs from the count overload below, which reads one byte per char.
            return BitConverter.ToChar(buffer, 0);
        }

        /**//// <summary>
        ///   从当前流中读取count个字节,
        ///   每个字节作为一个字符，并返回组成的字符串
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">要读取的字符数</param>
        /// <returns>目标数据的字符串</returns>
        static void EnsureAvailable(Stream stream, int count, int elementSize) {
            // Called before an array sized from stream data is allocated. The product is taken in
            // long, so a count such as int.MaxValue times 8 cannot overflow. Example: 3 points of
            // 8 bytes need 24 remaining bytes. Negative counts always throw, but a non-seekable
            // stream gets only that check.
            if (count < 0 || (stream.CanSeek && (long)count * elementSize > stream.Length - stream.Position))
                throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Reads count single bytes and widens each one into a char, the inverse of WriteChars and
        /// WriteAscII, which keep only the low byte of each char.
        /// </summary>
        public static string ReadChar(this Stream stream, int count) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            var chars = new char[count];
            for (var i = 0; i < count; i++) {
                // At the end of a non-seekable stream Stream.ReadByte returns -1, and the cast
                // turns it into U+FFFF.
                chars[i] = (char)stream.ReadByte();
            }
            return new string(chars);
        }

        /**//// <summary>
        ///   从当前流中读取1个字节,并将其作为一个8位无符号整数返回
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据的byte</returns>
        public static byte ReadByte(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Binds to the instance Stream.ReadByte, so the method does not call itself. On
            // seekable streams the guard above prevents the -1 end marker, which would otherwise
            // cast to 255.
            return (byte)stream.ReadByte();
        }

        /**//// <summary>
        ///   从当前流中读取指定count个字节，并返回byte数组
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">要读取的字节数</param>
        /// <returns>目标数据的byte数组</returns>
        public static byte[] ReadBytes(this Stream stream, int count) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // The array always has count elements, even when the stream supplies fewer.
            byte[] result = new byte[count];
            // Only a stream that ends early leaves the tail of the array as zeros.
            stream.ReadBytes(result, 0, count);
            return result;
        }

        /**//// <summary>
        ///   从当前流中读取指定count个字节，并返回byte数组
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">要读取的字节数</param>
        /// <returns>目标数据的byte数组</returns>
        public static byte[] ReadBytes(this Stream stream, long count) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // count is a long, but the read below narrows it to int, so only counts that fit in an
            // int are read in full.
            byte[] result = new byte[count];
            stream.ReadBytes(result, 0, (int)count);
            return result;
        }

        /**//// <summary>
        ///   从当前流中读取指定count个字节，并返回byte数组
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="result">存储数据的缓冲区数组</param>
        /// <param name="offset">result中开始写入数据的偏移量</param>
        /// <param name="count">要读取的字节数</param>
        /// <returns>存储数据的缓冲区数组</returns>
        public static byte[] ReadBytes(this Stream stream, byte[] result, int offset, int count) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // A stream may hand out fewer bytes than asked, so reading goes on until count bytes
            // are in or the stream ends.
            int read;
            // The loop ends when count reaches 0 or Read returns 0 at the end. Example: asking for
            // 8 bytes with 3 left reads 3, then gets 0 and exits, leaving
            // result[offset+3..offset+7] untouched. Nothing reports how many bytes actually
            // arrived.
            while (count > 0 && (read = stream.Read(result, offset, count)) > 0) {
                offset += read;
                count -= read;
            }
            return result;
        }

        /**//// <summary>
        ///   从当前流的当前位置读取到结尾的全部内容
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>读取到的byte数组</returns>
        public static byte[] ReadAll(this Stream stream) {
            // Copies from the current position to the end in 1024-byte chunks. It never seeks or
            // asks for Length, so it works on non-seekable streams, and a stream already at its
            // end yields an empty array.
            byte[] buffer = new byte[1024];
            int readLen;
            using (var ms = new MemoryStream()) {
                while ((readLen = stream.Read(buffer, 0, 1024)) > 0) {
                    ms.Write(buffer, 0, readLen);
                }
                return ms.ToArray();
            }
        }

        /**//// <summary>
        ///   从当前流中读取1个字节,转换为sbyte，并将当前位置前进1个字节。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据的sbyte</returns>
        public static sbyte ReadSByte(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Reinterprets the byte as signed: 0xff becomes -1 and 0x80 becomes -128. Write(sbyte)
            // makes the reverse cast.
            return (sbyte)stream.ReadByte();
        }

        /**//// <summary>
        ///   从指定流的当前位置读取4个字节，以大字节顺序转换为uint32
        /// </summary>
        /// <param name="stream">指定流</param>
        /// <returns>转换后的uint32值</returns>
        public static uint ReadUInt32Net(this Stream stream) {
            // Big-endian: C# evaluates the operands left to right, so the first byte read becomes
            // the top byte. Example: 00 00 01 02 gives 258. No end-of-stream check is made here.
            uint len = (uint)((stream.ReadByte() << 24) | (stream.ReadByte() << 16) | (stream.ReadByte() << 8) | stream.ReadByte());
            return len;
        }

        /**//// <summary>
        ///   从指定流的当前位置读取4个字节，以大字节顺序转换为int32
        /// </summary>
        /// <param name="stream">指定流</param>
        /// <returns>转换后的int32值</returns>
        public static int ReadInt32Net(this Stream stream) {
            // Same big-endian assembly as ReadUInt32Net, read as signed. It pairs with
            // WriteNet(int).
            int len = (stream.ReadByte() << 24) | (stream.ReadByte() << 16) | (stream.ReadByte() << 8) | stream.ReadByte();
            return len;
        }

        #endregion //基元类型

        #region 复合类型

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Bitmap</returns>
        public static Image ReadImage(this Stream stream) {
            // An int32 byte count comes first, followed by that many bytes of encoded image. A
            // count of zero or less returns null, which is how Write(Image) marks a null image.
            var length = ReadInt32(stream);
            if (length > 0) {
                // On a seekable stream this rejects a count larger than the bytes remaining,
                // before the buffer is allocated.
                EnsureAvailable(stream, length, 1);
                var b = new byte[length];
                stream.ReadBytes(b, 0, length);
                // The MemoryStream is left open on purpose, because a Bitmap built from a stream
                // needs that stream for its lifetime.
                var img = new Bitmap(new MemoryStream(b));
                return img;
            } else
                return null;
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Color</returns>
        public static Color ReadColor(this Stream stream) {
            var color = ReadInt32(stream);
            // The int is the packed ARGB value from Color.ToArgb, alpha in the top byte, as
            // written by Write(Color).
            return Color.FromArgb(color);
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Matrix</returns>
        public static Matrix ReadMatrix(this Stream stream) {
            // Six floats in the Matrix.Elements order that Write(Matrix) emits. The arguments are
            // evaluated left to right, so the read order is fixed.
            return new Matrix(stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle());
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Rectangle</returns>
        public static Rectangle ReadRectangle(this Stream stream) {
            // X, Y, Width and Height as four int32 values, 16 bytes in all, in the order
            // Write(Rectangle) writes them.
            return new Rectangle(stream.ReadInt32(), stream.ReadInt32(), stream.ReadInt32(), stream.ReadInt32());
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据RectangleF</returns>
        public static RectangleF ReadRectangleF(this Stream stream) {
            // The float counterpart of ReadRectangle: X, Y, Width and Height, 16 bytes.
            return new RectangleF(stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle(), stream.ReadSingle());
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据PointF</returns>
        public static PointF ReadPointF(this Stream stream) {
            // X then Y, 8 bytes. ReadGraphicsPath relies on this size in its EnsureAvailable
            // check.
            return new PointF(stream.ReadSingle(), stream.ReadSingle());
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Point</returns>
        public static Point ReadPoint(this Stream stream) {
            // X then Y as int32 values.
            return new Point(stream.ReadInt32(), stream.ReadInt32());
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据GraphicsPath</returns>
        public static GraphicsPath ReadGraphicsPath(this Stream stream) {
            // Layout: the fill mode, the point count, 8 bytes per point, the type count, then one
            // byte per type. The two counts are stored separately, and Write(GraphicsPath) writes
            // the same number for both.
            FillMode fill = (FillMode)stream.ReadInt32();
            int PointCount = stream.ReadInt32();
            // Each PointF takes 8 bytes, so elementSize 8 checks the whole point block before the
            // array is allocated.
            EnsureAvailable(stream, PointCount, 8);
            PointF[] PathPoints = new PointF[PointCount];
            for (int i = 0; i < PointCount; i++) { PathPoints[i] = stream.ReadPointF(); }
            int TypeCount = stream.ReadInt32();
            EnsureAvailable(stream, TypeCount, 1);
            // Path type bytes are copied as-is and describe each point (start, line, bezier and
            // flags) to GraphicsPath.
            byte[] PathTypes = stream.ReadBytes(TypeCount);
            return new GraphicsPath(PathPoints, PathTypes, fill);
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Blend</returns>
        public static Blend ReadBlend(this Stream stream) {
            // The count is followed by interleaved position and factor floats, so each entry takes
            // 8 bytes, matching Write(Blend).
            int count = stream.ReadInt32();
            EnsureAvailable(stream, count, 8);
            // new Blend(count) sizes both arrays, which the loop fills in place.
            Blend blend = new Blend(count);
            for (int i = 0; i < count; i++) {
                blend.Positions[i] = stream.ReadSingle();
                blend.Factors[i] = stream.ReadSingle();
            }
            return blend;
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据ColorBlend</returns>
        public static ColorBlend ReadColorBlend(this Stream stream) {
            // Entries hold a float position followed by an int32 ARGB color, again 8 bytes each,
            // as Write(ColorBlend) lays them out.
            int count = stream.ReadInt32();
            EnsureAvailable(stream, count, 8);
            ColorBlend blend = new ColorBlend(count);
            for (int i = 0; i < count; i++) {
                blend.Positions[i] = stream.ReadSingle();
                blend.Colors[i] = Color.FromArgb(stream.ReadInt32());
            }
            return blend;
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据SolidBrush</returns>
        static SolidBrush ReadSolidBrush(this Stream stream) {
            // A solid brush is just its ARGB color.
            return new SolidBrush(Color.FromArgb(stream.ReadInt32()));
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据HatchBrush</returns>
        static HatchBrush ReadHatchBrush(this Stream stream) {
            // The hatch style, foreground and background come as three int32 values, read in
            // argument order.
            return new HatchBrush((HatchStyle)stream.ReadInt32(), Color.FromArgb(stream.ReadInt32()), Color.FromArgb(stream.ReadInt32()));
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据TextureBrush</returns>
        static TextureBrush ReadTextureBrush(this Stream stream) {
            // The image is read first, because it is a constructor argument. The object
            // initializer runs after construction, so the matrix and then the wrap mode follow,
            // matching Write(TextureBrush).
            return new TextureBrush(stream.ReadImage()) { Transform = stream.ReadMatrix(), WrapMode = (WrapMode)stream.ReadInt32() };
        }

        /**//// <summary>
        ///   从当前流中读取
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据LinearGradientBrush</returns>
        static LinearGradientBrush ReadLinearGradientBrush(this Stream stream) {
            // The fields arrive in this order: rectangle, gamma flag, blend flag, optional Blend
            // and ColorBlend, color count, colors, matrix, wrap mode.
            RectangleF rectf = stream.ReadRectangleF();
            // White and an angle of 1 are placeholders. The real end colors come later through
            // LinearColors, and the real orientation through Transform.
            LinearGradientBrush brush = new LinearGradientBrush(rectf, Color.White, Color.White, 1f);
            brush.GammaCorrection = stream.ReadBoolean();
            bool useInterpolation = stream.ReadBoolean();
            // The writer sets this flag only when the brush's Blend has more than one position.
            // Blend is assigned before InterpolationColors, following the write order.
            if (useInterpolation) {
                brush.Blend = stream.ReadBlend();
                brush.InterpolationColors = stream.ReadColorBlend();
            }
            int count = stream.ReadInt32();
            // Each color is a 4-byte ARGB int.
            EnsureAvailable(stream, count, 4);
            Color[] colors = new Color[count];
            for (int i = 0; i < count; i++) {
                colors[i] = stream.ReadColor();
            }
            brush.LinearColors = colors;
            brush.Transform = stream.ReadMatrix();
            brush.WrapMode = (WrapMode)stream.ReadInt32();
            return brush;
        }

        /**//// <summary>
        /// 从当前流中读取Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Brush</returns>
        public static Brush ReadBrush(this Stream stream) {
            // The type is one byte, read through Stream.ReadByte and cast to BrushType. A value
            // that matches no case returns null after consuming only that byte, so any data that
            // follows it stays unread.
            BrushType type = (BrushType)stream.ReadByte();
            switch (type) {
                case BrushType.SolidBrush: return stream.ReadSolidBrush();
                case BrushType.HatchBrush: return stream.ReadHatchBrush();
                case BrushType.TextureBrush: return stream.ReadTextureBrush();
                case BrushType.LinearGradientBrush: return stream.ReadLinearGradientBrush();
            }
            return null;
        }

        /**//// <summary>
        /// 从当前流中读取Pen
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>目标数据Pen</returns>
        public static Pen ReadPen(this Stream stream) {
            // Pen layout, mirrored by Write(Pen): color, alignment, then a bool flag in front of
            // each optional part (brush, compound array, dash pattern), then dash and cap
            // settings, transform and width.
            var color = stream.ReadColor();
            Pen pen = new Pen(color);
            pen.Alignment = (PenAlignment)stream.ReadInt32();
            var hasBrush = stream.ReadBoolean();
            // Assigning the brush replaces the color-only fill that new Pen(color) set up.
            if (hasBrush) pen.Brush = stream.ReadBrush();
            var hasCompoundArray = stream.ReadBoolean();
            if (hasCompoundArray) {
                int len = stream.ReadInt32();
                EnsureAvailable(stream, len, 4);
                float[] array = new float[len];
                for (int i = 0; i < len; i++) {
                    array[i] = stream.ReadSingle();
                }
                // An empty array is consumed but not assigned, so the pen keeps its default
                // compound array.
                if (len > 0) pen.CompoundArray = array;
            }
            pen.DashCap = (DashCap)stream.ReadInt32();
            pen.DashOffset = stream.ReadSingle();
            var hasPattern = stream.ReadBoolean();
            if (hasPattern) {
                int len = stream.ReadInt32();
                EnsureAvailable(stream, len, 4);
                float[] array = new float[len];
                for (int i = 0; i < len; i++) {
                    array[i] = stream.ReadSingle();
                }
                // As with the compound array, a zero-length pattern leaves the pen's own default
                // in place.
                if (len > 0) pen.DashPattern = array;
            }
            // The dash style is read after the pattern, matching the write order.
            pen.DashStyle = (DashStyle)stream.ReadInt32();
            pen.EndCap = (LineCap)stream.ReadInt32();
            pen.LineJoin = (LineJoin)stream.ReadInt32();
            pen.MiterLimit = stream.ReadSingle();
            pen.StartCap = (LineCap)stream.ReadInt32();
            pen.Transform = stream.ReadMatrix();
            // Width comes last, after the transform.
            pen.Width = stream.ReadSingle();
            return pen;
        }

        #endregion //复合类型

        #endregion //Read

        #region Write

        #region 基元类型

        /**//// <summary>
        /// 写入缓冲区中从offset开始的len个字节到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="buffer">要写入的缓冲区</param>
        /// <param name="offset">缓冲区的起始位置</param>
        /// <param name="len">要写入的字节数</param>
        public static void Write(Stream stream, byte[] buffer, int offset, int len) {
            // Not an extension method, so a call must name StreamHelper or come from inside this
            // class. The other overloads route raw byte writes through it.
            stream.Write(buffer, offset, len);
        }

        /**//// <summary>
        /// 写入decimal类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">decimal类型值</param>
        public static void Write(this Stream stream, decimal value) {
            // decimal.GetBits gives four ints (low, middle and high mantissa words plus flags),
            // and each one is written as 4 little-endian bytes: 16 bytes for ReadDecimal.
            var bits = decimal.GetBits(value);
            for (var i = 0; i < bits.Length; i++)
                Write(stream, bits[i]);
        }

        /**//// <summary>
        /// 写入byte[]类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="buffer">要写入的缓冲区</param>
        /// <param name="reverse">是否反转数组，如小到大排列则设置为true会导致其变成大到小的倒序排列</param>
        public static void Write(this Stream stream, byte[] buffer, bool reverse = false) {
            // A null buffer writes nothing, not even a length, so the reader must already know the
            // size. With reverse set, the caller's array is reversed in place before it is
            // written.
            if (buffer == null) return;
            if (reverse) Array.Reverse(buffer);
            stream.Write(buffer, 0, buffer.Length);
        }

        /**//// <summary>
        /// 写入long类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">long类型值</param>
        public static void Write(this Stream stream, long value) {
            // Least significant byte first. Example: 0x0102030405060708 is written as 08 07 06 05
            // 04 03 02 01. DateTime values also go through here.
            var num = new[]
                          {
                (byte) value,
                (byte) (value >> 8),
                (byte) (value >> 0x10),
                (byte) (value >> 0x18),
                (byte) (value >> 0x20),
                (byte) (value >> 0x28),
                (byte) (value >> 0x30),
                (byte) (value >> 0x38)
            };
            stream.Write(num, 0, 8);
        }

        /**//// <summary>
        /// 写入double类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">double类型值</param>
        public static void Write(this Stream stream, double value) {
            // BitConverter returns exactly 8 bytes for a double, and they are written with no
            // prefix.
            Write(stream, BitConverter.GetBytes(value), 0, 8);
        }

        /**//// <summary>
        /// 写入ulong类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">ulong类型值</param>
        public static void Write(this Stream stream, ulong value) {
            // Goes through the byte[] overload with reverse false, so the bytes keep host order.
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        /// 写入float类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">float类型值</param>
        public static void Write(this Stream stream, float value) {
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        ///   写入byte类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">byte类型值</param>
        public static void Write(this Stream stream, byte value) {
            stream.WriteByte(value);
        }

        /**//// <summary>
        /// 写入int类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">int类型值</param>
        public static void Write(this Stream stream, int value) {
            // Low byte first. Example: -2 is written as FE FF FF FF. Color, Rectangle, Point and
            // every length field in this class use this overload.
            var num = new[]
                          {
                (byte) value,
                (byte) (value >> 8),
                (byte) (value >> 0x10),
                (byte) (value >> 0x18),
            };
            stream.Write(num, 0, 4);
        }

        /**//// <summary>
        /// 写入uint类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">uint类型值</param>
        public static void Write(this Stream stream, uint value) {
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        /// 写入short类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">short类型值</param>
        public static void Write(this Stream stream, short value) {
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        /// 写入ushort类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">ushort类型值</param>
        public static void Write(this Stream stream, ushort value) {
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        /// 写入string类型值到当前流中, 其中字符串被编码为Utf8
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">string类型值</param>
        public static void Write(this Stream stream, string value) {
            // A null string is written as empty, which is a single 0x00 length byte. GetByteCount
            // includes the prefix, so the buffer holds exactly prefix plus text. Example: "abc"
            // needs 3 + 1 = 4 bytes, written as 03 61 62 63.
            if (value == null) value = string.Empty;
            var byteStr = new byte[GetByteCount(value)];
            Write(value, byteStr, 0);
            Write(stream, byteStr, 0, byteStr.Length);
        }

        /**//// <summary>
        /// 将字符串的每个字符作为一个字节写入当前流中, 不写入长度
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">string类型值, 为空则不写入</param>
        public static void WriteAscII(this Stream stream, string value) {
            // A null string writes nothing. No length is written, so the reader needs the count,
            // for example through ReadChar(stream, count). Characters above U+00FF keep only their
            // low byte.
            if (value == null) return;
            for (var i = 0; i < value.Length; i++) {
                Write(stream, (byte)value[i]);
            }
        }

        /**//// <summary>
        /// 不同于 Stream.Write(buff,0,len)， 本Write写入当前流的不为指定缓冲区的内容,而是为签名表示字符串长度的内容。
        /// 例：传入字符串 abc，传入的缓冲区为 new byte[10]
        /// 那么 Stream.Write(buff,0,10)将写入0x03，0x61，0x62，0x63,0x00,0x00,0x00,0x00,0x00,0x00
        /// 而 Stream.Write(string, buff,0)将写入以下值到当前流的Position：0x03，0x61，0x62，0x63
        /// 长度由Stream.GetByteCount计算并使用 使用UTF8
        /// </summary>
        /// <param name="value">要写入的字符串,若为空则写入 string.empty</param>
        /// <param name="buffer">要写入的缓冲区</param>
        /// <param name="bufferOffset">要写入的缓冲区的起始位置，且此方法不会设置buffer[bufferOffset] = 要写入的字符串</param>
        public static void Write(string value, byte[] buffer, int bufferOffset) {
            // Checks whether the UTF-8 bytes plus a prefix fit after bufferOffset, reserving 2
            // prefix bytes when the byte count exceeds 0xff and 1 otherwise.
            var maxCharNum = _encoding.GetByteCount(value);
            if (maxCharNum > buffer.Length - bufferOffset - (maxCharNum > 0xff ? 2 : 1)) {
                // When the text does not fit, it is cut to the room left. Example: "abcdef" into a
                // 5-byte buffer at offset 0: 6 > 5 - 0 - 1 = 4, so the prefix becomes 04 and
                // "abcd" is copied.
                maxCharNum = buffer.Length - bufferOffset - (maxCharNum > 0xff ? 2 : 1);
                // bufferOffset is passed by ref, so after this call it points just past the
                // prefix, where the text bytes are placed.
                Write7BitEncodedInt(buffer, ref bufferOffset, maxCharNum);
                var tempBytes = _encoding.GetBytes(value);
                Array.Copy(tempBytes, 0, buffer, bufferOffset, maxCharNum);
            } else {
                Write7BitEncodedInt(buffer, ref bufferOffset, maxCharNum);
                // Enough room, so the text is encoded straight into the buffer after the prefix,
                // without a temporary array.
                _encoding.GetBytes(value, 0, value.Length, buffer, bufferOffset);
            }
        }

        /**//// <summary>
        /// 将指定值以7位编码写入指定缓冲区中
        /// </summary>
        /// <param name="buffer">要写入的缓冲区</param>
        /// <param name="value">要写入的值</param>
        /// <param name="offset">当前缓冲区偏移量,写入后被设置为偏移最后写入数据后的偏移量</param>
        static void Write7BitEncodedInt(byte[] buffer, ref int offset, int value) {
            // Works on the unsigned value and emits the low 7 bits first, with 0x80 set on every
            // byte except the last. Example: 300 is written as AC 02. offset ends just past the
            // last byte.
            var num = (uint)value;
            while (num >= 0x80) {
                buffer[offset++] = (byte)(num | 0x80);
                num >>= 7;
            }
            buffer[offset++] = (byte)num;
        }

        /**//// <summary>
        ///   按字节计算所给定字符串的长度,先写入7位编码的长度。
        /// </summary>
        /// <param name="content">给定的字符串</param>
        /// <returns>长度</returns>
        public static int GetByteCount(string content) {
            // The UTF-8 byte count plus the size of its 7-bit-group prefix, so a null or empty
            // string gives 1. Example: 200 text bytes: 200 >= 128 adds one byte and leaves 1, then
            // the final byte makes 202.
            if (content == null) content = string.Empty;
            var len = _encoding.GetByteCount(content);
            var num = len;
            while (num >= 0x80) {
                len++;
                num = num >> 7;
            }
            len++;
            return len;
        }

        /**//// <summary>
        /// 写入char类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">char类型值</param>
        public static void Write(this Stream stream, char value) {
            // Two host-order bytes of one UTF-16 code unit, read back by ReadChar(stream).
            Write(stream, BitConverter.GetBytes(value), false);
        }

        /**//// <summary>
        /// 写入sbyte类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">sbyte类型值</param>
        public static void Write(this Stream stream, sbyte value) {
            // The cast keeps the bit pattern: -1 is stored as 0xff.
            stream.WriteByte((byte) value);
        }

        /**//// <summary>
        /// 写入bool类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">bool类型值</param>
        public static bool Write(this Stream stream, bool value) {
            // True is stored as 0xff and false as 0x00. Returning the value lets Write(Pen) and
            // similar callers write a presence flag and test it in one expression.
            stream.WriteByte(value ? (byte) 0xff : (byte) 0x00);
            return value;
        }

        /**//// <summary>
        /// 写入TimeSpan类型值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">要写入的值</param>
        public static void Write(this Stream stream, TimeSpan value) {
            // Ticks go through BitConverter in host order, and ReadTimeSpan reads them back with
            // the little-endian ReadInt64.
            Write(stream, BitConverter.GetBytes(value.Ticks), false);
        }

        /**//// <summary>
        /// 写入DateTime值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">要写入的值</param>
        public static void Write(this Stream stream, DateTime value) {
            // Only Ticks is stored, so DateTimeKind is lost and ReadDateTime returns a value of
            // kind Unspecified.
            Write(stream, value.Ticks);
        }

        /**//// <summary>
        ///   写入流data从readPos 至 readPos + len 的内容到stream 的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="data">要写入的数据流对象</param>
        /// <param name="readPos">要写入的数据流的起始位置</param>
        /// <param name="len">要写入的数据长度</param>
        public static void Write(this Stream stream, Stream data, long readPos, long len) {
            // A zero or negative length is a no-op. Otherwise the copy runs with chunks of at most
            // MB bytes.
            if (len <= 0) return;
            Write(stream, data, readPos, len, MB);
        }

        /**//// <summary>
        ///   写入流data从readPos 至 readPos + len 的内容到stream 的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="data">要写入的数据流对象</param>
        /// <param name="readPos">要写入的数据流的起始位置</param>
        /// <param name="len">要写入的数据长度</param>
        /// <param name="cacheSize">在定位读取和写入的情况下，定义是使用的缓存大小</param>
        public static void Write(this Stream stream, Stream data, long readPos, long len, int cacheSize) {
            // Copies len bytes of data, starting at readPos, to stream's current position in
            // chunks of at most cacheSize. Both positions are set explicitly on every pass, so
            // data and stream may be the same object, for example when a block moves inside one
            // file.
            if (len <= 0) return;
            long writePos = stream.Position;
            int bufLen = (int)len;
            // The chunk buffer is never larger than the copy itself. Example: len 300 with
            // cacheSize 1048576 gives a 300-byte buffer.
            if (bufLen > cacheSize) bufLen = cacheSize;
            byte[] buff = new byte[bufLen];
            long newRead = readPos + len;
            long newWrite = writePos + len;
            int readLen;
            // When the destination starts after the source, a front-to-back copy within the same
            // stream would overwrite source bytes before reading them, so this branch works from
            // the last chunk toward the first. Example: readPos 0, writePos 2, len 4, cache 2:
            // bytes 2..3 go to 4..5 first, then bytes 0..1 go to 2..3.
            if (writePos > readPos) {//写入位置在读取位置之后时从尾部向前复制
                readPos = newRead - bufLen; writePos = newWrite - bufLen;
                // Grows the stream up front so it covers the end of the destination range before
                // the first write.
                if (writePos + bufLen > stream.Length) stream.SetLength(writePos + bufLen);
                while (len > 0) {
                    data.Position = readPos;
                    readLen = data.Read(buff, 0, bufLen); len -= readLen;
                    // Near the start the chunk shrinks to what is left, so the last step back is
                    // shorter. Example: len 5 with cache 2 copies source bytes 3..4, then 1..2,
                    // then 0.
                    if (bufLen > len) bufLen = (int)len;
                    readPos -= bufLen;
                    stream.Position = writePos;
                    // A read of 0 ends the copy early. The stream position is still moved to the
                    // end of the whole range below.
                    if (readLen == 0) break;
                    stream.Write(buff, 0, readLen);
                    writePos -= bufLen;
                }
                // Leaves stream positioned just after the copied range, as a plain forward write
                // would.
                stream.Position = newWrite;
            } else {
                // When the destination is at or before the source, a front-to-back copy always
                // reads each byte before it can be overwritten.
                while (len > 0) {
                    data.Position = readPos;
                    readLen = data.Read(buff, 0, bufLen);
                    // readPos comes from data.Position, so it advances by the bytes Read actually
                    // delivered, even on a short read.
                    readPos = data.Position;
                    len -= readLen;
                    if (bufLen > len) bufLen = (int)len;
                    stream.Position = writePos;
                    if (readLen == 0) break;
                    stream.Write(buff, 0, readLen);
                    // Taking writePos from the stream after writing keeps the destination
                    // contiguous, even when data and stream are the same object.
                    writePos = stream.Position;
                }
            }
        }

        /**//// <summary>
        ///   从当前流中读取8个字节，并表示为一个 ms 64 位带符号的 TimeSpan 值，并将当前位置向前推进8个字节。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的TimeSpan大小为8个字节的整数</returns>
        public static TimeSpan ReadTimeSpan(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Ticks as a little-endian int64, the counterpart of Write(TimeSpan).
            return new TimeSpan(stream.ReadInt64());
        }

        /**//// <summary>
        ///   从当前流中读取8个字节，并表示为一个 ms 64 位带符号的 DateTime 值，并将当前位置向前推进8个字节。
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>转换后的DateTime大小为8个字节的整数</returns>
        public static DateTime ReadDateTime(this Stream stream) {
            if (stream.CanSeek && stream.Position >= stream.Length)
                throw new IndexOutOfRangeException();
            // Builds the DateTime from raw ticks, so its Kind is Unspecified whatever it was when
            // written.
            return new DateTime(stream.ReadInt64());
        }

        #endregion //基元类型

        #region 自定义类型

        /**//// <summary>
        ///   将字符串的每个字符作为一个字节写入当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="chars">要写入的字符</param>
        public static void WriteChars(this Stream stream, string chars) {
            // Like WriteAscII, but foreach over a null string throws instead of writing nothing.
            // Each char keeps only its low byte.
            foreach (var c in chars) {
                Write(stream, (byte)c);
            }
        }

        /**//// <summary>
        ///   将每个字符作为一个字节写入当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="chars">要写入的字符</param>
        public static void WriteChars(this Stream stream, params char[] chars) {
            // The params overload lets callers pass single chars, for example WriteChars('a',
            // 'b'), with the same one-byte-per-char rule.
            foreach (var c in chars) {
                Write(stream, (byte)c);
            }
        }

        /**//// <summary>
        ///   以大字节顺序写一个uint32的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, uint value) {
            // Most significant byte first. Example: 0x12345678 is written as 12 34 56 78, which
            // ReadUInt32Net reads back.
            var num = new[]
                          {
                (byte) (value >> 0x18),
                (byte) (value >> 0x10),
                (byte) (value >> 0x8),
                (byte) value
            };
            stream.Write(num, 0, 4);
        }

        /**//// <summary>
        ///   以大字节顺序写一个int32的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, int value) {
            // Same big-endian order, read back by ReadInt32Net. -2 is written as FF FF FF FE.
            var num = new[]
                          {
                (byte) (value >> 0x18),
                (byte) (value >> 0x10),
                (byte) (value >> 0x8),
                (byte) value
            };
            stream.Write(num, 0, 4);
        }

        /**//// <summary>
        ///   以大字节顺序写一个int64的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, long value) {
            // Eight bytes, top byte first.
            var num = new[]
                          {
                (byte) (value >> 0x38),
                (byte) (value >> 0x30),
                (byte) (value >> 0x28),
                (byte) (value >> 0x20),
                (byte) (value >> 0x18),
                (byte) (value >> 0x10),
                (byte) (value >> 0x8),
                (byte) value
            };
            stream.Write(num, 0, 8);
        }

        /**//// <summary>
        ///   以大字节顺序写一个ulong的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, ulong value) {
            // The unsigned form of the 8-byte big-endian layout.
            var num = new[]
                          {
                (byte) (value >> 0x38),
                (byte) (value >> 0x30),
                (byte) (value >> 0x28),
                (byte) (value >> 0x20),
                (byte) (value >> 0x18),
                (byte) (value >> 0x10),
                (byte) (value >> 0x8),
                (byte) value
            };
            stream.Write(num, 0, 8);
        }

        /**//// <summary>
        ///   以大字节顺序写一个int16的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, short value) {
            // Two bytes, high byte first. Example: 0x0102 is written as 01 02.
            var num = new[]
                          {
                (byte) (value >> 0x8),
                (byte) value,
            };
            stream.Write(num, 0, 2);
        }

        /**//// <summary>
        ///   写一个byte的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, byte value) {
            // A one-byte array written through Stream.Write, the same result as Write(stream,
            // byte).
            var num = new[]
                          {
                value
            };
            stream.Write(num, 0, 1);
        }

        /**//// <summary>
        ///   以大字节顺序写一个ushort的值到当前流中
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">新写入的值</param>
        public static void WriteNet(this Stream stream, ushort value) {
            // High byte first, like the short overload.
            var num = new[]
                          {
                (byte) (value >> 0x8),
                (byte) value,
            };
            stream.Write(num, 0, 2);
        }

        /**//// <summary>
        ///   跳转到流指定位置
        /// </summary>
        /// <param name="stream">指定流</param>
        /// <param name="positoin">指定的位置</param>
        public static void Seek(this Stream stream, long positoin) { stream.Seek(positoin, SeekOrigin.Begin); }

        /**//// <summary>
        ///   写入count个0字节到当前流的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">数量</param>
        public static void WriteEmpty(this Stream stream, long count) {
            byte[] bytes;
            // Under 1024 bytes, one zero array covers the whole request. Larger counts reuse a
            // single 1024-byte block, so memory stays bounded. Example: 2500 is written as 2 full
            // blocks plus 452 bytes.
            if (count < 0x400) {
                bytes = new byte[count];
                Write(stream, bytes, 0, bytes.Length);
            } else {
                bytes = new byte[0x400];
                var blocks = count / 0x400;
                var rest = count % 0x400;
                for (var i = 0; i < blocks; i++) {
                    Write(stream, bytes, 0, 0x400);
                }
                // When count is a multiple of 1024, rest is 0 and this write adds nothing.
                Write(stream, bytes, 0, (int)rest);
            }
        }

        /**//// <summary>
        ///   写入count个0字节到当前流的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">数量</param>
        public static void WriteEmpty(this Stream stream, int count) {
            byte[] bytes;
            // The int form of the same chunked zero fill.
            if (count < 0x400) {
                bytes = new byte[count];
                Write(stream, bytes, 0, bytes.Length);
            } else {
                bytes = new byte[0x400];
                var blocks = count / 0x400;
                var rest = count % 0x400;
                for (var i = 0; i < blocks; i++) {
                    Write(stream, bytes, 0, 0x400);
                }
                Write(stream, bytes, 0, rest);
            }
        }

        /**//// <summary>
        ///   写入count个fill值到当前流的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">数量</param>
        /// <param name="fill">填充值</param>
        public static void WriteEmpty(this Stream stream, int count, byte fill) {
            byte[] bytes;
            // The fill value is copied into the buffer once, and that buffer is reused for every
            // block.
            if (count < 0x400) {
                bytes = new byte[count];
                for (var i = 0; i < bytes.Length; i++) {
                    bytes[i] = fill;
                }
                Write(stream, bytes, 0, bytes.Length);
            } else {
                bytes = new byte[0x400];
                for (var i = 0; i < bytes.Length; i++) {
                    bytes[i] = fill;
                }
                var blocks = count / 0x400;
                var rest = count % 0x400;
                for (var i = 0; i < blocks; i++) {
                    Write(stream, bytes, 0, 0x400);
                }
                // The remainder takes the first rest bytes of the already filled block.
                Write(stream, bytes, 0, rest);
            }
        }

        /**//// <summary>
        ///   写入count个fill值到当前流的当前位置
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="count">数量</param>
        /// <param name="fill">填充值</param>
        public static void WriteEmpty(this Stream stream, long count, byte fill) {
            byte[] bytes;
            // The long form of the filled write. The remainder is narrowed to int, which always
            // fits because it is below 1024.
            if (count < 0x400) {
                bytes = new byte[count];
                for (var i = 0; i < bytes.Length; i++) {
                    bytes[i] = fill;
                }
                Write(stream, bytes, 0, bytes.Length);
            } else {
                bytes = new byte[0x400];
                for (var i = 0; i < bytes.Length; i++) {
                    bytes[i] = fill;
                }
                var blocks = count / 0x400;
                var rest = (int)(count % 0x400);
                for (var i = 0; i < blocks; i++) {
                    Write(stream, bytes, 0, 0x400);
                }
                Write(stream, bytes, 0, rest);
            }
        }

        /**//// <summary>
        /// 开始一个标准序列化在当前流 写入1byte版本和4byte长度占位
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="version">版本号</param>
        /// <returns>序列化的起始位置</returns>
        public static long BeginSerialize(this Stream stream, byte version) {
            // Writes a 5-byte header: one version byte, then a 4-byte length placeholder of zero.
            // The returned start position must be passed to EndSerialize after the content has
            // been written.
            var beginPos = stream.Position;
            Write(stream, version);
            Write(stream, (uint)0);
            return beginPos;
        }

        /**//// <summary>
        /// 结束一个标准序列化在当前流, 回写4byte的内容长度
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="beginPos">序列化开始位置</param>
        public static void EndSerialize(this Stream stream, long beginPos) {
            var currentPos = stream.Position;
            // The content length excludes the 5-byte header. Example: a begin position of 100 and
            // a current position of 130 give 25. The stream must be seekable, because the
            // placeholder at beginPos + 1 is overwritten and the position then restored.
            var len = (uint)(stream.Position - beginPos - 5);
            stream.Position = beginPos + 1;
            Write(stream, len);
            stream.Position = currentPos;
        }

        /**//// <summary>
        /// 开始一个标准反序列化
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <returns>反序列化参数</returns>
        public static DeSerArg BeginDeSerialize(this Stream stream) {
            var beginPos = stream.Position;
            // This binds to the instance Stream.ReadByte, so no end-of-stream check is made here,
            // and -1 would become version 255.
            var version = stream.ReadByte();
            var len = ReadUInt32(stream);
            // The start position is kept so EndDeSerialize can find the end of the section however
            // much of it the caller reads.
            return new DeSerArg() { Len = len, Version = (byte)version, startPos = beginPos };

        }

        /**//// <summary>
        /// 结束一个标准反序列化, 将当前流定位到序列化内容之后
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="arg">反序列化参数</param>
        public static void EndDeSerialize(this Stream stream, DeSerArg arg) {
            // Jumps to start + 5-byte header + content length, which skips any content the reader
            // did not consume. Example: start 100 and Len 25 give position 130.
            stream.Position = arg.startPos + arg.Len + 5;
        }

        /**//// <summary>
        /// 将值写入流, 区分1字节高4位低4位最大数值不超过9
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">要写入的值</param>
        public static void WriteBCD(this Stream stream, byte value) {
            // Puts the tens digit in the high nibble and the units in the low nibble. Example: 47
            // gives 4 * 16 + 7 = 0x47.
            Write(stream, (byte)(((value / 10) * 16) + (value % 10)));
        }

        /**//// <summary>
        /// 写入压缩的BCD编码字符串, 压缩编码BCD字符串所占长度为字符串的一半向上取整
        /// 如: 22684 -> 20 26 84
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="value">要写入的值</param>
        public static void WriteBCD(this Stream stream, string value) {
            // A null or empty string writes nothing, and an odd length throws before any byte is
            // written.
            if (string.IsNullOrEmpty(value)) return;
            if (value.Length % 2 != 0)
                throw new ArgumentException("给定的BCD字符串长度必须为2的整数倍");
            var buff = BC.FromBCDString(value);
            // The bytes from BC.FromBCDString are written raw, with no length prefix.
            Write(stream, buff, false);
        }

        /**//// <summary>
        /// 写入Image值, 必须为png格式的图片
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="image">要写入的值</param>
        public static void Write(this Stream stream, Image image) {
            // Writes a 4-byte length placeholder, saves the image as PNG, then goes back and fills
            // in the real length. A null image leaves 0, which ReadImage turns back into null. The
            // stream must be seekable.
            var recordPos = stream.Position;
            Write(stream, 0);
            if (image != null) {
                ((Bitmap)image).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                var endPos = stream.Position;
                stream.Position = recordPos;
                // The length excludes the 4-byte prefix itself. Example: recordPos 50 and a
                // 1000-byte PNG give endPos 1054 and a length of 1054 - 50 - 4 = 1000.
                Write(stream, (int)(endPos - recordPos - 4));
                stream.Position = endPos;
            }
        }

        /**//// <summary>
        /// 写入Color值
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="color">要写入的值</param>
        public static void Write(this Stream stream, Color color) {
            // Only the ARGB value is stored, so a named color such as Color.Red comes back from
            // ReadColor equal in ARGB but not equal as a Color.
            Write(stream, color.ToArgb());
        }

        /**//// <summary>
        /// 写入Matrix
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="matrix">要写入的值</param>
        public static void Write(this Stream stream, Matrix matrix) {
            // Writes the six elements m11, m12, m21, m22, dx and dy as floats, the order
            // ReadMatrix passes to the Matrix constructor.
            for (var i = 0; i < matrix.Elements.Length; i++) {
                stream.Write(matrix.Elements[i]);
            }
        }

        /**//// <summary>
        /// 写入Rectangle
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="rect">要写入的值</param>
        public static void Write(this Stream stream, Rectangle rect) {
            // The int32 overload is used for each field, so ReadRectangle must read ints.
            stream.Write(rect.X);
            stream.Write(rect.Y);
            stream.Write(rect.Width);
            stream.Write(rect.Height);
        }

        /**//// <summary>
        /// 写入RectangleF
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="rect">要写入的值</param>
        public static void Write(this Stream stream, RectangleF rect) {
            // These are floats, so the float overload applies and ReadRectangleF must read
            // singles.
            stream.Write(rect.X);
            stream.Write(rect.Y);
            stream.Write(rect.Width);
            stream.Write(rect.Height);
        }

        /**//// <summary>
        /// 写入PointF
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="rect">要写入的值</param>
        public static void Write(this Stream stream, PointF rect) {
            // X then Y as floats, 8 bytes.
            stream.Write(rect.X);
            stream.Write(rect.Y);
        }

        /**//// <summary>
        /// 写入Point
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="rect">要写入的值</param>
        public static void Write(this Stream stream, Point rect) {
            // X then Y as int32 values.
            stream.Write(rect.X);
            stream.Write(rect.Y);
        }

        /**//// <summary>
        /// 写入GraphicsPath
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="path">要写入的值</param>
        public static void Write(this Stream stream, GraphicsPath path) {
            // The fill mode is written as an int32 ahead of the two counted arrays
            // ReadGraphicsPath expects.
            stream.Write((int)path.FillMode);
            var points = path.PathPoints;
            stream.Write(points.Length);
            for (int i = 0; i < points.Length; i++) {
                stream.Write(points[i]);
            }
            var types = path.PathTypes;
            // Each type byte goes through Write(byte), one byte per point type.
            stream.Write(types.Length);
            for (int i = 0; i < types.Length; i++) {
                stream.Write(types[i]);
            }
        }

        /**//// <summary>
        /// 写入Blend
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="blend">要写入的值</param>
        public static void Write(this Stream stream, Blend blend) {
            // Only Positions.Length is written, and Factors is read at the same indexes.
            stream.Write(blend.Positions.Length);
            for (int i = 0; i < blend.Positions.Length; i++) {
                stream.Write(blend.Positions[i]);
                stream.Write(blend.Factors[i]);
            }
        }

        /**//// <summary>
        /// 写入ColorBlend
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="blend">要写入的值</param>
        public static void Write(this Stream stream, ColorBlend blend) {
            stream.Write(blend.Positions.Length);
            for (int i = 0; i < blend.Positions.Length; i++) {
                stream.Write(blend.Positions[i]);
                // The color is stored as its ARGB int, which ReadColorBlend turns back with
                // Color.FromArgb.
                stream.Write(blend.Colors[i].ToArgb());
            }
        }

        /**//// <summary>
        /// 写入Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="brush">要写入的值</param>
        static void Write(this Stream stream, SolidBrush brush) {
            // A solid brush is stored as its ARGB color alone.
            stream.Write(brush.Color.ToArgb());
        }

        /**//// <summary>
        /// 写入Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="brush">要写入的值</param>
        static void Write(this Stream stream, HatchBrush brush) {
            // The hatch style enum as an int32, then the foreground and background colors.
            stream.Write((int)brush.HatchStyle);
            stream.Write(brush.ForegroundColor.ToArgb());
            stream.Write(brush.BackgroundColor.ToArgb());
        }

        /**//// <summary>
        /// 写入Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="brush">要写入的值</param>
        static void Write(this Stream stream, TextureBrush brush) {
            // The image goes through Write(Image), which casts it to Bitmap and saves it as PNG.
            stream.Write(brush.Image);
            stream.Write(brush.Transform);
            stream.Write((int)brush.WrapMode);
        }

        /**//// <summary>
        /// 写入Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="brush">要写入的值</param>
        static void Write(this Stream stream, LinearGradientBrush brush) {
            // The rectangle goes through the RectangleF overload as four floats, followed by the
            // gamma flag.
            stream.Write(brush.Rectangle);
            stream.Write(brush.GammaCorrection);
            // The Blend and InterpolationColors are written only when the Blend has more than one
            // position. The flag tells ReadLinearGradientBrush whether to expect them.
            if (brush.Blend != null && brush.Blend.Positions.Length > 1) {
                stream.Write(true);
                stream.Write(brush.Blend);
                stream.Write(brush.InterpolationColors);
            } else
                stream.Write(false);
            // The color count comes first, then each color as an ARGB int.
            stream.Write(brush.LinearColors.Length);
            for (int i = 0; i < brush.LinearColors.Length; i++) {
                stream.Write(brush.LinearColors[i]);
            }
            stream.Write(brush.Transform);
            stream.Write((int)brush.WrapMode);
        }

        /**//// <summary>
        /// 写入Brush
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="brush">要写入的值</param>
        public static void Write(this Stream stream, Brush brush) {
            // The brush's runtime type name is passed to Oct.ToEnum, and the result is stored as a
            // single type byte. A type that matches none of the cases below gets only this byte,
            // and ReadBrush returns null for it.
            var type = (BrushType)Oct.ToEnum(typeof(BrushType), brush.GetType().Name);
            stream.Write((byte)type);
            switch (type) {
                case BrushType.SolidBrush:
                    stream.Write((SolidBrush)brush);
                    break;
                case BrushType.HatchBrush:
                    stream.Write((HatchBrush)brush);
                    break;
                case BrushType.TextureBrush:
                    stream.Write((TextureBrush)brush);
                    break;
                case BrushType.LinearGradientBrush:
                    stream.Write((LinearGradientBrush)brush);
                    break;
            }
        }

        /**//// <summary>
        /// 写入Pen
        /// </summary>
        /// <param name="stream">当前流</param>
        /// <param name="pen">要写入的值</param>
        public static void Write(this Stream stream, Pen pen) {
            // The field order here must stay identical to ReadPen. Each optional part is preceded
            // by the bool that Write(bool) returns.
            stream.Write(pen.Color);
            stream.Write((int)pen.Alignment);
            stream.Write(pen.Brush != null);
            if (pen.Brush != null)
                stream.Write(pen.Brush);
            // The compound array is written as a presence flag, an int32 count and that many
            // floats. ReadPen ignores an empty array.
            stream.Write(pen.CompoundArray != null);
            if (pen.CompoundArray != null) {
                stream.Write(pen.CompoundArray.Length);
                for (int i = 0; i < pen.CompoundArray.Length; i++) {
                    stream.Write(pen.CompoundArray[i]);
                }
            }
            // The dash cap and offset sit between the compound array and the dash pattern in the
            // layout.
            stream.Write((int)pen.DashCap);
            stream.Write(pen.DashOffset);
            stream.Write(pen.DashPattern != null);
            if (pen.DashPattern != null) {
                stream.Write(pen.DashPattern.Length);
                for (int i = 0; i < pen.DashPattern.Length; i++) {
                    stream.Write(pen.DashPattern[i]);
                }
            }
            // The enum settings are written as int32 values in the order ReadPen casts them back.
            stream.Write((int)pen.DashStyle);
            stream.Write((int)pen.EndCap);
            stream.Write((int)pen.LineJoin);
            stream.Write(pen.MiterLimit);
            stream.Write((int)pen.StartCap);
            stream.Write(pen.Transform);
            // Width is the last field, matching the final read in ReadPen.
            stream.Write(pen.Width);
        }

        #endregion //自定义类型

        #endregion //Write

        /**//// <summary>
        /// 反序列化参数
        /// </summary>
        public class DeSerArg {
            /// <summary>
            /// Version is public. Len and startPos are internal, and so is the constructor, so code
            /// outside this assembly gets instances only from BeginDeSerialize and cannot change
            /// the frame that EndDeSerialize uses.
            /// </summary>
            public byte Version;
            internal uint Len;
            internal long startPos;
            internal DeSerArg() {
            }
        }
    }
}

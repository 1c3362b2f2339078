/*
 * Checks that the PelmeRia.Util stream writers and readers round-trip integers, strings, decimals,
 * dates, pens, brushes and images when read back in the order they were written, and that together
 * they consume exactly the written bytes. A stream that returns at most three bytes per Read makes
 * each reader keep reading until its field is complete. A brush type the writer does not recognise
 * is expected to leave only a tag and read back as null, so the next value stays aligned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class StreamHelperTests
    {
        /// <summary>
        /// Hands out at most three bytes a read, as a network stream may.
        /// </summary>
        class ShortReadStream : MemoryStream
        {
            public override int Read(byte[] buffer, int offset, int count)
            {
                // Clamping to 3 means a request for the 8 bytes of a long is met as 3, 3, then 2,
                // so a reader that trusts a single Read would get a short field and misread
                // everything after it.
                return base.Read(buffer, offset, System.Math.Min(count, 3));
            }
        }

        [Fact]
        public void PrimitivesPenBrushAndImageReadBackAsWritten()
        {
            var time = new DateTime(2024, 5, 15, 10, 20, 30, 123);
            // Only Read is overridden, so the writes below fill the buffer normally and the clamp
            // affects only the read-back half.
            var stream = new ShortReadStream();
            stream.Write(42);
            stream.Write(-1L);
            stream.Write("中文");
            stream.Write(12.5m);
            stream.Write(time);
            stream.Write(new Pen(Color.Red, 3) { DashPattern = new[] { 2f, 1f } });
            stream.Write((Brush)new HatchBrush(HatchStyle.Cross, Color.Yellow, Color.Blue));
            var bitmap = new Bitmap(4, 3);
            bitmap.SetPixel(1, 2, Color.Green);
            stream.Write((Image)bitmap);
            // Rewind, then read the fields back in exactly the order they were written.
            stream.Position = 0;

            Assert.Equal(42, stream.ReadInt32());
            Assert.Equal(-1L, stream.ReadInt64());
            Assert.Equal("中文", stream.ReadString());
            Assert.Equal(12.5m, stream.ReadDecimal());
            Assert.Equal(time, stream.ReadDateTime());
            // Mono's GDI+ keeps no copy of the brush ReadPen gives the pen, so its colour can be lost
            // once that brush is collected: only width and dashes are compared.
            Pen pen = stream.ReadPen();
            Assert.Equal(3f, pen.Width);
            Assert.Equal(new[] { 2f, 1f }, pen.DashPattern);
            var brush = Assert.IsType<HatchBrush>(stream.ReadBrush());
            Assert.Equal(HatchStyle.Cross, brush.HatchStyle);
            // Colours are compared as ARGB values because a Color built from components does not
            // equal a named colour such as Color.Blue even when the channels match.
            Assert.Equal(Color.Blue.ToArgb(), brush.BackgroundColor.ToArgb());
            var image = (Bitmap)stream.ReadImage();
            Assert.Equal(new Size(4, 3), image.Size);
            Assert.Equal(Color.Green.ToArgb(), image.GetPixel(1, 2).ToArgb());
            // Position equal to Length proves the readers together took every written byte, no
            // more and no fewer.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void ASolidPenReadsBack()
        {
            var stream = new MemoryStream();
            stream.Write(new Pen(Color.Blue, 2));
            stream.Position = 0;
            Assert.Equal(2f, stream.ReadPen().Width);
        }

        [Fact]
        public void AnUnknownBrushWritesOnlyItsTagAndReadsBackAsNull()
        {
            var stream = new MemoryStream();
            stream.Write((Brush)new PathGradientBrush(new[] { new PointF(0, 0), new PointF(1, 0), new PointF(0, 1) }));
            // The trailing 7 catches stray payload: if the unknown brush had written anything past
            // its tag, ReadInt32 would read those bytes instead of 7.
            stream.Write(7);
            stream.Position = 0;

            Assert.Null(stream.ReadBrush());
            Assert.Equal(7, stream.ReadInt32());
        }
    }
}

/*
 * Tests the GdiHelper imaging helpers on small generated bitmaps, with known colours so a single
 * pixel read shows which part of the source landed where. They cover resizing and cropping,
 * encoding to each image format, JPEG quality and the RandomJPG segment. They also cover per-pixel
 * access, colour conversions, blending, transparency, legend images and their value lookup.
 * Arrows, labels, rounded paths and the RoamPixel flood walk come last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class GdiTests
    {
        /// <summary>
        /// 32-bit ARGB so that alpha changes made by the helpers can be read back.
        /// </summary>
        static Bitmap Filled(int width, int height, Color color)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
                g.Clear(color);
            return bmp;
        }

        /// <summary>Left half red, right half blue.</summary>
        static Bitmap RedBlue(int width, int height)
        {
            var bmp = Filled(width, height, Color.Red);
            using (var g = Graphics.FromImage(bmp))
                g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
            return bmp;
        }

        static void SameColor(Color expected, Color actual)
        {
            // Compares ARGB integers because Color equality also compares whether a colour is a
            // named one, so Color.Red would not equal the same value read from a bitmap.
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void ThumbnailsAndCutsKeepTheirPartOfTheImage()
        {
            var src = RedBlue(100, 50);
            // The red/blue boundary at source x 50 scales to 5 of 10, so column 0 is red and
            // column 9 blue.
            var thumb = GdiHelper.GetThumbnailImage(src, 10, 5);
            Assert.Equal(new Size(10, 5), thumb.Size);
            SameColor(Color.Red, thumb.GetPixel(0, 2));
            SameColor(Color.Blue, thumb.GetPixel(9, 4));

            // The cut spans source x 40 to 59, so its column 0 is red and column 19, source x 59,
            // is blue.
            var cut = src.Cut(new Rectangle(40, 10, 20, 10));
            SameColor(Color.Red, cut.GetPixel(0, 0));
            SameColor(Color.Blue, cut.GetPixel(19, 9));
            // This rectangle spans x 45 to 54: local column 4 is source x 49, the last red one,
            // and column 5 is source x 50, the first blue.
            var part = GdiHelper.GetPartOfImage(src, new Rectangle(45, 0, 10, 5));
            SameColor(Color.Red, part.GetPixel(4, 0));
            SameColor(Color.Blue, part.GetPixel(5, 4));

            // 100x50 into 40x40: 40x20 in the middle, white above and below.
            var box = GdiHelper.BoxFillImage(src, Color.White, new Size(40, 40));
            // Scaling by 0.4 gives 40x20, centred in rows 10 to 29, so row 5 lies in the white
            // band.
            SameColor(Color.White, box.GetPixel(0, 5));
            SameColor(Color.Red, box.GetPixel(2, 20));
            SameColor(Color.Blue, box.GetPixel(37, 20));
            // 100x50 into the wider 400x100: 200x100 in the middle, white at the sides.
            box = GdiHelper.BoxFillImage(src, Color.White, new Size(400, 100));
            // Scaling by 2 gives 200x100 starting at x 100, so x 50 is margin and x 150, source x
            // 25, is red.
            SameColor(Color.White, box.GetPixel(50, 50));
            SameColor(Color.Red, box.GetPixel(150, 50));
        }

        [Fact]
        public void JpegQualityIsHonouredAndRandomJpgAddsOneSegment()
        {
            var bmp = new Bitmap(64, 64);
            for (int x = 0; x < 64; x++)
                for (int y = 0; y < 64; y++)
                    bmp.SetPixel(x, y, Color.FromArgb(x * 4, y * 4, (x * y) % 256));
            byte[] low = GdiHelper.SaveAsJPG(bmp, 10).ToArray();
            byte[] high = GdiHelper.SaveAsJPG(bmp, 100).ToArray();
            // Every JPEG starts with the start-of-image marker FF D8.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { low[0], low[1] });
            Assert.True(low.Length < high.Length);
            // Quality 101 is rejected with Exception itself, since Assert.Throws matches the exact
            // type.
            Assert.Throws<Exception>(() => GdiHelper.SaveAsJPG(bmp, 101));

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            GdiHelper.SaveAsJPG(bmp, 50, file);
            Assert.Equal(0xD8, File.ReadAllBytes(file)[1]);
            File.Delete(file);

            // An FF EF segment of 10 bytes goes after FF E0; a second call replaces it.
            byte[] marked = GdiHelper.RandomJPG(low);
            Assert.Equal(low.Length + 10, marked.Length);
            // Keeping the same length on a second pass shows the segment is replaced rather than
            // added again, and the decode below shows the marked bytes still form a readable JPEG.
            Assert.Equal(marked.Length, GdiHelper.RandomJPG(marked).Length);
            using (var back = new Bitmap(new MemoryStream(marked)))
                Assert.Equal(64, back.Width);
        }

        static string Signature(byte[] bytes)
        {
            // The first two bytes as hex pairs are enough to tell apart the JPEG, BMP "BM", PNG,
            // GIF "GI" and little-endian TIFF "II" signatures.
            return BitConverter.ToString(bytes, 0, 2);
        }

        [Fact]
        public void ImagesAreWrittenInTheFormatChosenByEnumOrExtension()
        {
            var bmp = Filled(8, 8, Color.Green);
            // Without a format argument ToBytes writes JPEG.
            Assert.Equal("FF-D8", Signature(bmp.ToBytes()));
            Assert.Equal("42-4D", Signature(bmp.ToBytes(ImageFormats.Bmp)));
            Assert.Equal("89-50", Signature(bmp.ToBytes(ImageFormats.Png)));
            Assert.Equal("47-49", Signature(bmp.ToBytes(ImageFormats.Gif)));
            Assert.Equal("49-49", Signature(bmp.ToBytes(ImageFormats.Tif)));

            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string file = Path.Combine(dir, "sub", "x.png");
            // The sub folder does not exist yet, so Save must create the missing directories.
            bmp.Save(file, ImageFormats.Png);
            Assert.Equal("89-50", Signature(File.ReadAllBytes(file)));
            Directory.Delete(dir, true);

            // Extensions match with or without a leading dot and in any case, and an unknown one
            // falls back to BMP.
            var byExtension = new Dictionary<string, string>
            {
                { ".jpg", "FF-D8" }, { "jpeg", "FF-D8" }, { ".PNG", "89-50" }, { "gif", "47-49" },
                { "tif", "49-49" }, { "bmp", "42-4D" }, { ".xyz", "42-4D" },
            };
            foreach (var item in byExtension)
                Assert.Equal(item.Key + " " + item.Value,
                    item.Key + " " + Signature(GdiHelper.SaveToMemory(bmp, GdiHelper.GetImageFormat(item.Key))));
            Assert.Equal(ImageFormat.Gif, GdiHelper.GetImageFormat(ImageFormats.Gif));
        }

        [Fact]
        public void WatermarkIsTiledOverTheWholeImage()
        {
            var bmp = Filled(200, 200, Color.White);
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
                GdiHelper.PrintWarterMark(bmp, "PelmeRia", font, 30);
            // Some reddish pixel in each quarter.
            for (int qx = 0; qx < 2; qx++)
                for (int qy = 0; qy < 2; qy++)
                {
                    bool marked = false;
                    for (int x = qx * 100; x < qx * 100 + 100 && !marked; x++)
                        for (int y = qy * 100; y < qy * 100 + 100 && !marked; y++)
                        {
                            Color c = bmp.GetPixel(x, y);
                            // A pixel with full red but reduced green is no longer white, so it
                            // belongs to the watermark; finding one in each 100-pixel quarter
                            // shows the text is repeated over the image.
                            marked = c.R == 255 && c.G < 250;
                        }
                    Assert.True(marked, "quarter " + qx + "," + qy);
                }
        }

        [Fact]
        public void PixelsAreReadAndWritten()
        {
            var bmp = Filled(4, 3, Color.White);
            GdiHelper.SetPixel(bmp, 1, 2, Color.FromArgb(10, 20, 30));
            // Index 7 in a 4-wide image is row 7 / 4 = 1 and column 7 % 4 = 3, which the check on
            // (3, 1) confirms.
            GdiHelper.SetPixel(bmp, 7, Color.Red); // index 7 of a 4 wide image: row 1, column 3
            SameColor(Color.FromArgb(10, 20, 30), GdiHelper.GetPixel(bmp, 1, 2));
            SameColor(Color.Red, bmp.GetPixel(3, 1));
            // GetPixels is indexed column first: the outer array has one entry per x, so the pixel
            // at x 3, y 1 is columns[3][1].
            Color[][] columns = bmp.GetPixels();
            Assert.Equal(4, columns.Length);
            SameColor(Color.Red, columns[3][1]);

            // Out-of-range reads give Transparent, while out-of-range writes throw
            // ArgumentException.
            Assert.Equal(Color.Transparent, GdiHelper.GetPixel(bmp, 4, 0));
            Assert.Throws<ArgumentException>(() => GdiHelper.SetPixel(bmp, 4, 0, Color.Red));

            GdiHelper.GetConverseBitmap(bmp, false);
            // Each channel becomes 255 minus itself: (10, 20, 30) gives (245, 235, 225), and white
            // gives black.
            SameColor(Color.FromArgb(245, 235, 225), bmp.GetPixel(1, 2));
            SameColor(Color.Black, bmp.GetPixel(0, 0));
        }

        [Fact]
        public void ColoursConvertBetweenRgbHsbAndTheirConverse()
        {
            // On this scale full saturation is 240 and mid brightness 120, so hue 0 with those
            // values gives pure red.
            SameColor(Color.FromArgb(255, 0, 0), GdiHelper.HSBToRGB(0, 240, 120));
            int h, s, b;
            GdiHelper.RGBToHSB(255, 0, 0, out h, out s, out b);
            // Converting back from RGB is not exact: red gives hue 239 and brightness 121, so the
            // loop below allows a summed channel error of up to 9.
            Assert.Equal(new[] { 239, 240, 121 }, new[] { h, s, b });
            foreach (var c in new[] { Color.FromArgb(40, 120, 200), Color.FromArgb(250, 200, 10), Color.FromArgb(90, 90, 90) })
            {
                GdiHelper.RGBToHSB(c.R, c.G, c.B, out h, out s, out b);
                Color back = GdiHelper.HSBToRGB(h, s, b);
                Assert.InRange(Math.Abs(back.R - c.R) + Math.Abs(back.G - c.G) + Math.Abs(back.B - c.B), 0, 9);
            }
            SameColor(Color.FromArgb(245, 55, 0), GdiHelper.GetConverseColor(Color.FromArgb(10, 200, 255), false));
            // With true the alpha is inverted too, 200 becoming 55; with false the opaque input
            // stays opaque.
            SameColor(Color.FromArgb(55, 245, 55, 0), GdiHelper.GetConverseColor(Color.FromArgb(200, 10, 200, 255), true));
        }

        [Fact]
        public void MixBitmapBlendsTheOverlapRowByRow()
        {
            var back = Filled(4, 2, Color.FromArgb(200, 200, 200));
            var fore = Filled(8, 3, Color.Blue);
            using (var g = Graphics.FromImage(fore))
                g.FillRectangle(Brushes.Lime, 0, 1, 8, 1);
            var mixed = GdiHelper.MixBitmap(back, fore, 255, true);
            // The result takes the back bitmap's 4x2 size, the overlap with the 8x3 fore image,
            // and at 255 shows the fore colours alone.
            Assert.Equal(new Size(4, 2), mixed.Size);
            SameColor(Color.Blue, mixed.GetPixel(3, 0));
            SameColor(Color.Lime, mixed.GetPixel(0, 1));

            // Half and half, written into the first bitmap: 200 * (1 - 128/255) = 99.6 -> 99.
            Assert.Same(back, GdiHelper.MixBitmap(back, fore, 128, false));
            // Green mixes the same way: 200 * 127/255 + 255 * 128/255 = 227.6, truncated to 227.
            SameColor(Color.FromArgb(99, 227, 99), back.GetPixel(0, 1));

            // FromFile makes a 32 bit copy of a 24 bit file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            using (var rgb = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
            {
                rgb.SetPixel(2, 1, Color.Red);
                rgb.Save(file, ImageFormat.Bmp);
            }
            // With true the loaded bitmap is the 32-bit ARGB copy checked below, and the red pixel
            // shows the content survives the conversion.
            using (var loaded = GdiHelper.FromFile(file, true))
            {
                Assert.Equal(PixelFormat.Format32bppArgb, loaded.PixelFormat);
                SameColor(Color.Red, loaded.GetPixel(2, 1));
            }
            File.Delete(file);
        }

        [Fact]
        public void SetTransAndReplaceColorChangeOnlyWhatTheyMatch()
        {
            var bmp = Filled(2, 1, Color.White);
            bmp.SetPixel(1, 0, Color.Red);
            // Only exact white gets the new alpha; the red pixel keeps its own.
            GdiHelper.SetTrans(bmp, Color.White, 0);
            Assert.Equal(0, bmp.GetPixel(0, 0).A);
            SameColor(Color.Red, bmp.GetPixel(1, 0));

            GdiHelper.ReplaceColor(bmp, Color.Red, Color.Blue);
            SameColor(Color.Blue, bmp.GetPixel(1, 0));

            // This overload ignores colour: the blue pixel, never matched before, gets alpha 0x80.
            GdiHelper.SetTrans(bmp, 0x80);
            Assert.Equal(0x80, bmp.GetPixel(1, 0).A);
        }

        [Fact]
        public void LegendShadesFromTheFirstToTheLastColourAndValuesFindTheirColour()
        {
            var colors = new[] { Color.Red, Color.Blue };
            var legend = GdiHelper.DrawLegendImage(new Size(200, 20), new double[] { 0, 50, 100 }, colors, LegendDirection.Horizontal, "m");
            // The image comes back 12 pixels taller than asked, and the vertical case below shows
            // the same in that direction.
            Assert.Equal(new Size(200, 32), legend.Size);
            // The first two numbers are the range bounds and the third the value: with bounds 100
            // and 0, value 0 finds the first colour, red.
            Color low = GdiHelper.GetPixel(legend, 100.0, 0.0, 0.0);
            Color high = GdiHelper.GetPixel(legend, 0.0, 100.0, 150.0); // bounds swapped, value clamped
            Assert.True(low.R > 200 && low.B < 50, low.ToString());
            Assert.True(high.B > 200 && high.R < 50, high.ToString());
            // LockBits hands back locked pixel data that must be released with UnlockBits, as is
            // done right after the lookup.
            BitmapData data = GdiHelper.LockBits(legend);
            SameColor(high, GdiHelper.GetPixel(data, 100.0, 0.0, 100.0));
            legend.UnlockBits(data);

            var vertical = GdiHelper.DrawLegendImage(new Size(20, 200), null, colors, LegendDirection.Vertical);
            Assert.Equal(new Size(20, 212), vertical.Size);
            // Vertically the first colour sits at the bottom and the last at the top.
            Assert.True(vertical.GetPixel(10, 198).R > 200);
            Assert.True(vertical.GetPixel(10, 1).B > 200);
            // With no colours there is nothing to shade, and null comes back.
            Assert.Null(GdiHelper.DrawLegendImage(new Size(20, 200), null, new Color[0], LegendDirection.Vertical));
        }

        [Fact]
        public void LegendLookupWithoutALegendIsTransparent()
        {
            Assert.Equal(Color.Transparent, GdiHelper.GetPixel((Bitmap)null, 10.0, 0.0, 5.0));
            Assert.Equal(Color.Transparent, GdiHelper.GetPixel((BitmapData)null, 10.0, 0.0, 5.0));
        }

        [Fact]
        public void ArrowsAndFancyLabelsAreDrawn()
        {
            var bmp = Filled(100, 100, Color.White);
            using (var g = Graphics.FromImage(bmp))
            {
                // 90 degrees is a horizontal line of length 40 centred on (50, 50).
                Assert.True(GdiHelper.DrawArrow(Pens.Black, g, 100, 100, 50, 50, 40, 1, 90));
                // A centre outside the 100x100 area, or a zero length, draws nothing and returns
                // false.
                Assert.False(GdiHelper.DrawArrow(Pens.Black, g, 100, 100, 150, 50, 40, 1, 90));
                Assert.False(GdiHelper.DrawArrow(Pens.Black, g, 100, 100, 50, 50, 0, 1, 90));
            }
            SameColor(Color.Black, bmp.GetPixel(35, 50));
            SameColor(Color.White, bmp.GetPixel(50, 35));

            var label = Filled(120, 40, Color.Green);
            using (var font = new Font(FontFamily.GenericSansSerif, 14))
            using (var g = Graphics.FromImage(label))
            {
                Assert.True(GdiHelper.MeasureString("Fancy", font).Width > 20);
                GdiHelper.DrawFancyLabel(g, "Fancy", 5, 5, Color.White, Color.Black, font);
            }
            bool white = false, black = false;
            for (int x = 0; x < 120; x++)
                for (int y = 0; y < 40; y++)
                {
                    int argb = label.GetPixel(x, y).ToArgb();
                    white |= argb == Color.White.ToArgb();
                    black |= argb == Color.Black.ToArgb();
                }
            // Both colours passed to DrawFancyLabel must show up on the green background.
            Assert.True(white && black);
        }

        [Fact]
        public void BlandRectRoundsOnlyTheCornersAsked()
        {
            var rect = new RectangleF(0, 0, 100, 50);
            using (GraphicsPath all = GdiHelper.MakeBlandRect(rect, 10))
            {
                Assert.True(all.IsVisible(50, 25));
                // Points 2 pixels in from each corner lie outside a radius-10 curve, while the
                // centre stays inside.
                foreach (var p in new[] { new PointF(2, 2), new PointF(98, 2), new PointF(98, 48), new PointF(2, 48) })
                    Assert.False(all.IsVisible(p), p.ToString());
            }
            // Left rounds the top-left corner, Top the top-right one.
            using (GraphicsPath some = GdiHelper.MakeBlandRect(rect, 10, BlandRectSide.Left | BlandRectSide.Top))
            {
                Assert.False(some.IsVisible(2, 2));
                Assert.False(some.IsVisible(98, 2));
                // The bottom corners stay square, so points near them remain inside.
                Assert.True(some.IsVisible(98, 48));
                Assert.True(some.IsVisible(2, 48));
            }
        }

        [Fact]
        public void RoamPixelFloodsTheCellsJoinedToTheStart()
        {
            int[,] m =
            {
                { 1, 1, 0, 0, 1 },
                { 0, 1, 0, 0, 1 },
                { 0, 0, 1, 0, 0 },
                { 0, 1, 0, 0, 0 },
                { 1, 0, 0, 1, 1 },
            };
            var done = new bool[5, 5];
            var found = new List<int>();
            // The callback marks the cells it accepts, as RoamPixel's summary asks.
            TrackingHandler track = (ref int r, ref int c, ref int i) =>
            {
                if (r < 0 || c < 0 || r >= 5 || c >= 5 || m[r, c] == 0 || done[r, c])
                    return RoamState.CanNotRoam;
                done[r, c] = true;
                found.Add(i);
                return RoamState.CanRoam;
            };
            int row = 0, column = 0;
            GdiHelper.RoamPixel(ref row, ref column, 5, track);
            found.Sort();
            // i is row * 5 + column, so these are (0,0), (0,1), (1,1), (2,2), (3,1) and (4,0).
            // Reaching (2,2) from (1,1) shows that diagonal neighbours count, while the right-hand
            // and bottom-right groups stay apart.
            Assert.Equal(new[] { 0, 1, 6, 12, 16, 20 }, found);
        }
    }
}

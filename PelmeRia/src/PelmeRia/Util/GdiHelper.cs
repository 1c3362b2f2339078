/*
 * Collects static GDI+ image routines: reading colours from legend strips, drawing gradient
 * legends and outlined text, cutting, scaling, blending, inverting and recolouring bitmaps, JPEG
 * encoding with a quality setting, watermark tiling, RGB/HSB conversion, a cell-by-cell neighbour
 * walk and rounded-rectangle paths. Per-pixel access goes through LockBits: the BitmapData
 * overloads of GetPixel and SetPixel read and write raw bytes at Scan0 + Stride * y + x *
 * pixelSize, with pixelSize taken as Stride / Width and only 3- and 4-byte layouts decoded. Those
 * overloads expect the caller to have locked the bits and to unlock them afterwards, while the
 * Bitmap overloads lock and unlock around every single call. Two static fields are shared:
 * mesureGraphics, used by MeasureString under a lock, and octreeDirection, the eight neighbour
 * offsets walked by RoamPixel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelmeRia.Util
{
    /// <summary>
    /// Gdi+ 辅助库
    /// </summary>
    public static class GdiHelper
    {
        /// <summary>
        /// 注脚添枝
        /// </summary>
        static byte[] E0Symobol = new byte[] { 0xFF, 0xE0 };

        #region 方法

        /// <summary>
        /// 获取指定数值对应图例中的颜色
        /// </summary>
        /// <param name="legendImage">图例</param>
        /// <param name="gradeMax">图例对应的最大数据</param>
        /// <param name="gradeMin">图例对应的最小数据</param>
        /// <param name="value">网格实际数值</param>
        /// <returns>值对应的颜色</returns>
        public static Color GetPixel(Bitmap legendImage, double gradeMax, double gradeMin, double value)
        {
            // Maps value linearly onto the legend's width and samples the middle row. Example:
            // gradeMin 0, gradeMax 100, value 25 and a 200 px wide legend give proportion 0.25, x
            // = 50, y = Height / 2. A null legend gives Transparent rather than an exception.
            if (legendImage == null)
                return Color.Transparent;
            // Serialises callers that share this bitmap. The nested GetPixel(Bitmap, int, int)
            // locks the same object again, which is allowed because C# locks are re-entrant on the
            // same thread.
            lock (legendImage)
            {
                // Swaps the bounds in one statement: the right side reads the old gradeMin first,
                // then assigns the old gradeMax to gradeMin and multiplies that by zero. Example:
                // max 0, min 100 becomes max 100, min 0.
                if (gradeMax < gradeMin)
                    gradeMax = gradeMin + (gradeMin = gradeMax) * 0; // 确保这三个值的顺序

                // Equal bounds make the divisor zero, so callers need gradeMax different from
                // gradeMin for a meaningful position.
                double proportion = (value - gradeMin) / (gradeMax - gradeMin);
                // Stops at 0.999 instead of 1 so x stays below Width; with x == Width the pixel
                // lookup would fall outside the image. Example: width 2000 gives at most x = 1998.
                if (proportion >= 1)
                    proportion = 0.999;
                if (proportion < 0)
                    proportion = 0;

                // The cast truncates toward zero; both arguments are int, so the integer overload
                // is chosen, not the bilinear float one.
                int x = (int)(proportion * legendImage.Width);
                return GetPixel(legendImage, x, legendImage.Height / 2);
            }
        }

        /// <summary>
        /// 图像切割
        /// </summary>
        /// <param name="src">原始图像</param>
        /// <param name="rect">用于切割的矩形区域</param>
        /// <returns>切割后的图像</returns>
        public static Bitmap Cut(this Bitmap src, Rectangle rect)
        {
            // The new bitmap uses the default 32bpp ARGB format and starts fully transparent, so
            // any part of rect lying outside src stays transparent. The caller owns and must
            // dispose the result.
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Draws the rect area of src into the whole new bitmap at the same pixel size, so
                // no scaling takes place.
                g.DrawImage(src, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return bmp;
        }

        /// <summary>
        /// 转换为byte[]
        /// </summary>
        /// <param name="src">图像</param>
        /// <returns>图像字节数组</returns>
        public static byte[] ToBytes(this Bitmap src, ImageFormats format = ImageFormats.Jpg)
        {
            // ToArray copies the buffer, so the stream can be disposed when the block ends.
            using (MemoryStream ms = new MemoryStream())
            {
                // A value outside these five cases writes nothing, and an empty array is returned.
                switch (format)
                {
                    case ImageFormats.Bmp:
                        src.Save(ms, ImageFormat.Bmp);
                        break;
                    case ImageFormats.Jpg:
                        src.Save(ms, ImageFormat.Jpeg);
                        break;
                    case ImageFormats.Png:
                        src.Save(ms, ImageFormat.Png);
                        break;
                    case ImageFormats.Gif:
                        src.Save(ms, ImageFormat.Gif);
                        break;
                    case ImageFormats.Tif:
                        src.Save(ms, ImageFormat.Tiff);
                        break;
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 获取指定数值对应图例中的颜色
        /// </summary>
        /// <param name="legendImage">图例</param>
        /// <param name="gradeMax">图例对应的最大数据</param>
        /// <param name="gradeMin">图例对应的最小数据</param>
        /// <param name="value">网格实际数值</param>
        /// <returns>值对应的颜色</returns>
        public static Color GetPixel(BitmapData legendImage, double gradeMax, double gradeMin, double value)
        {
            // Same mapping as the Bitmap overload, but reads straight from already locked data;
            // the bits have to stay locked for the whole call.
            if (legendImage == null)
                return Color.Transparent;
            // Only callers that lock the same BitmapData instance are serialised.
            lock (legendImage)
            {
                if (gradeMax < gradeMin)
                    gradeMax = gradeMin + (gradeMin = gradeMax) * 0; // 确保这三个值的顺序

                // Same clamping as the Bitmap overload: above gradeMax gives 0.999, below gradeMin
                // gives 0.
                double proportion = (value - gradeMin) / (gradeMax - gradeMin);
                if (proportion >= 1)
                    proportion = 0.999;
                if (proportion < 0)
                    proportion = 0;

                // Passing two ints picks GetPixel(BitmapData, int, int), a nearest-pixel read.
                int x = (int)(proportion * legendImage.Width);
                return GetPixel(legendImage, x, legendImage.Height / 2);
            }
        }

        /// <summary>
        /// 获取图像像素二维数组
        /// </summary>
        /// <param name="source">源图像</param>
        /// <returns>图像像素矩阵</returns>
        public static Color[][] GetPixels(this Bitmap source)
        {
            // LockBits(source) locks as 32bpp ARGB, so Stride equals Width * 4 and pixelSize comes
            // out as 4. The outer loop runs over x, so the result is indexed as result[x][y],
            // columns first.
            BitmapData data = LockBits(source);
            int pixelSize = data.Stride / data.Width;
            byte[] bytes = new byte[pixelSize];
            List<Color[]> lstRows = new List<Color[]>();

            // Each outer pass builds one array holding a full column from top to bottom.
            for (int x = 0; x < source.Width; x++)
            {
                List<Color> lstColumns = new List<Color>();
                for (int y = 0; y < source.Height; y++)
                {
                    // Bytes of a 32bpp ARGB pixel lie in memory as blue, green, red, alpha, which
                    // is why the bytes are reversed when building the Color below.
                    IntPtr ip = data.Scan0 + data.Stride * y + x * pixelSize;
                    Marshal.Copy(ip, bytes, 0, bytes.Length);
                    if (pixelSize == 3)
                    {
                        lstColumns.Add(Color.FromArgb(bytes[2], bytes[1], bytes[0]));
                    }
                    else if (pixelSize == 4)
                    {
                        lstColumns.Add(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                    }
                }
                // Every column has Height entries, unless pixelSize is neither 3 nor 4, when
                // columns stay empty.
                lstRows.Add(lstColumns.ToArray());
            }

            // The bits are unlocked only after every pixel has been copied out into managed Color
            // values.
            source.UnlockBits(data);
            return lstRows.ToArray();
        }

        /// <summary>
        /// 绘制默认的图例，序值, 方向, 背景色相同 
        /// </summary>
        /// <param name="size">图例大小，不需要包含序值的大小</param>
        /// <param name="grades">序值</param>
        /// <param name="colors">颜色梯队</param>
        /// <param name="direction">方向</param>
        /// <param name="unit">单位</param>
        /// <returns>绘制完毕的图像</returns>
        public static Bitmap DrawLegendImage(Size size, double[] grades, Color[] colors, LegendDirection direction, string unit)
        {
            #region 前置断言

            // Null or empty colors yield null instead of an image; the gradient code below also
            // reads colors[1], so two colours are needed.
            if (colors == null || colors.Length == 0)
                return null;

            #endregion 前置断言

            // countColors is the number of gradient bands, one per adjacent colour pair. Example:
            // 5 colours give 4 bands, each 50 px wide in a 200 px horizontal legend.
            int countColors = colors.Length - 1;
            Size targetSize = new Size(size.Width, size.Height);

            #region 根据方向确定图片大小

            // Both directions add 12 px of height below the bands, which is where horizontal grade
            // labels are written.
            switch (direction)
            {
                case LegendDirection.Horizontal:
                    targetSize.Height += 12;
                    break;
                case LegendDirection.Vertical:
                    targetSize.Height += 12;
                    break;
            }

            #endregion 根据方向确定图片大小

            #region 根据梯队数量绘制渐变图片

            // The image starts transparent, so only bands and labels are visible. graph and brush
            // are disposed at the end; the caller owns result.
            Bitmap result = new Bitmap(targetSize.Width, targetSize.Height);
            Graphics graph = Graphics.FromImage(result);
            graph.Clear(Color.Transparent);
            RectangleF rect = RectangleF.Empty;
            LinearGradientBrush brush = null;

            switch (direction)
            {
                case LegendDirection.Horizontal:
                    // Band width is a float so all bands together span exactly size.Width.
                    rect.Width = (float)size.Width / (float)countColors;
                    rect.Height = (float)size.Height;
                    // The brush rectangle stays at the first band. A LinearGradientBrush tiles by
                    // default, and every band starts at a whole multiple of rect.Width, so each
                    // band shows one full gradient from colors[i] to colors[i + 1].
                    brush = new LinearGradientBrush(rect, colors[0], colors[1], LinearGradientMode.Horizontal);
                    // Only the brush colours change per band; its geometry is reused.
                    for (int i = 0; i < countColors; i++)
                    {
                        rect.X = rect.Width * i;
                        brush.LinearColors = new Color[] { colors[i], colors[i + 1] };
                        graph.FillRectangle(brush, rect);
                    }

                    #region 绘制序值

                    // Labels and the unit are only drawn for a horizontal legend with at least one
                    // grade.
                    if (grades != null && grades.Length > 0) // 绘制序值
                    {
                        Font fnt = new Font("宋体", 10);
                        double minGrade = 0, maxGrade = 0;
                        // The grade list is taken as ordered: first is the left end, last the
                        // right end. With a single grade minGrade stays 0.
                        maxGrade = grades[grades.Length - 1];
                        double currGrade = 0;
                        if (grades.Length > 1)
                            minGrade = grades[0];
                        float x = 0; // 文字写入位置
                        for (int i = 0; i < grades.Length; i++)
                        {
                            currGrade = grades[i];
                            // Places each grade proportionally along the width. Example: grades
                            // {0, 50, 100} on a 200 px legend give x = 0, 100 and 200.
                            x = (float)((currGrade - minGrade) / (maxGrade - minGrade) * size.Width);
                            // The last grade sits at the right edge, so its tick is drawn from x -
                            // 1 and its text is moved left by its own width to end at that edge.
                            if (i == grades.Length - 1) // 为最后一个值单独绘制
                            {
                                graph.DrawLine(Pens.Black, x - 1, size.Height, x, size.Height + 2);
                                // "###0.##" keeps at least one integer digit and at most two
                                // decimals. Example: 3.14159 gives "3.14", 0.5 gives "0.5", 100
                                // gives "100".
                                string strMaxGrade = currGrade.ToString("###0.##");
                                SizeF gradeSize = graph.MeasureString(strMaxGrade, fnt);
                                x -= gradeSize.Width;
                                DrawContourString(graph, strMaxGrade, fnt, x, size.Height, Brushes.Black, Brushes.White);
                            }
                            else
                            {
                                graph.DrawLine(Pens.Black, x, size.Height, x, size.Height + 2);
                                DrawContourString(graph, currGrade.ToString("###0.##"), fnt, x, size.Height, Brushes.Black, Brushes.White);
                            }
                        }

                        // 绘制单位
                        if (unit != null && unit != string.Empty)
                        {
                            // The unit is drawn at x = size.Width + 1, just right of the bands,
                            // about half the legend's height down.
                            graph.DrawString(unit, fnt, Brushes.Black, size.Width + 1, size.Height / 2 - 5);
                        }

                        // The font is created and disposed only inside the labelling branch.
                        fnt.Dispose();
                    }

                    #endregion 绘制序值

                    break;
                case LegendDirection.Vertical:
                    // Vertical bands stack from the bottom up: colors[0] is at the bottom edge,
                    // the last colour at the top.
                    rect.Width = (float)size.Width;
                    // Example: 3 colours and 100 px height give two 50 px bands, band 0 at y
                    // 50..100 and band 1 at y 0..50.
                    rect.Height = (float)size.Height / (float)countColors;
                    rect.Y = size.Height - rect.Height;
                    // The brush is anchored on the bottom band; each higher band starts a whole
                    // band height above it, so the tiled gradient lines up with every band.
                    brush = new LinearGradientBrush(rect, colors[1], colors[0], LinearGradientMode.Vertical);
                    for (int i = 0; i < countColors; i++)
                    {
                        // Band i covers y = Height - h * (i + 1) up to Height - h * i.
                        rect.Y = size.Height - rect.Height * i - rect.Height;
                        // A vertical gradient runs from its first colour at the top to the second
                        // at the bottom, so colors[i + 1] ends up on top of colors[i].
                        brush.LinearColors = new Color[] { colors[i + 1], colors[i] };
                        graph.FillRectangle(brush, rect);
                    }

                    break;
            }
            // The vertical branch draws no grade labels or unit text.
            graph.Dispose();
            brush.Dispose();

            #endregion 根据梯队数量绘制渐变图片

            return result;
        }

        /// <summary>
        /// 绘制带有轮廓(黑边)的文字
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="content">要绘制的文字</param>
        /// <param name="fnt">字体</param>
        /// <param name="x">显示位置X坐标</param>
        /// <param name="y">显示位置Y坐标</param>
        /// <param name="fontBrush">字体颜色画刷</param>
        /// <param name="contourBrush">轮廓颜色画刷</param>
        private static void DrawContourString(Graphics g, string content, Font fnt, float x, int y, Brush fontBrush, Brush contourBrush)
        {
            // Eight copies in contourBrush, one pixel off in every direction, build a 1 px
            // outline.
            g.DrawString(content, fnt, contourBrush, x - 1, y - 1);
            g.DrawString(content, fnt, contourBrush, x, y - 1);
            g.DrawString(content, fnt, contourBrush, x, y + 1);
            g.DrawString(content, fnt, contourBrush, x - 1, y + 1);
            g.DrawString(content, fnt, contourBrush, x - 1, y);
            g.DrawString(content, fnt, contourBrush, x + 1, y);
            g.DrawString(content, fnt, contourBrush, x + 1, y - 1);
            g.DrawString(content, fnt, contourBrush, x + 1, y + 1);
            // The foreground text has to be drawn last so it lies on top of the outline copies.
            g.DrawString(content, fnt, fontBrush, x, y);
        }

        /// <summary>
        /// 绘制默认的图例，序值, 方向, 背景色相同 
        /// </summary>
        /// <param name="size">图例大小，不需要包含序值的大小</param>
        /// <param name="grades">序值</param>
        /// <param name="colors">颜色梯队</param>
        /// <param name="direction">方向</param>
        /// <returns>绘制完毕的图像</returns>
        public static Bitmap DrawLegendImage(Size size, double[] grades, Color[] colors, LegendDirection direction)
        {
            // Same legend with no unit text.
            return DrawLegendImage(size, grades, colors, direction, null);
        }

        /// <summary>
        /// 在窗口上绘制矩形边框
        /// </summary>
        /// <param name="wnd">窗口句柄</param>
        /// <param name="rect">区域</param>
        /// <param name="borderWidth">边框宽度</param>
        /// <param name="color">边框颜色</param>
        public static void DrawRect(IntPtr wnd, Rectangle rect, int borderWidth, Color color)
        {
            // Draws onto the window's surface through its handle; the pen and Graphics are
            // disposed as soon as the rectangle is drawn.
            using (Graphics g = Graphics.FromHwnd(wnd))
            {
                using (Pen p = new Pen(color, borderWidth))
                {
                    g.DrawRectangle(p, rect);
                }
            }
        }

        /// <summary>
        /// 获取当前屏幕的截图
        /// </summary>
        public static Bitmap PrintScreen()
        {
            // Captures only the primary screen, whose top-left corner is (0, 0) in screen
            // coordinates. The caller owns the returned bitmap.
            Bitmap bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            Graphics g = Graphics.FromImage(bmp);
            // Copies from screen point (0, 0) to bitmap point (0, 0), covering the whole primary
            // screen.
            g.CopyFromScreen(0, 0, 0, 0, new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height));
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// 部分屏幕截图
        /// </summary>
        /// <param name="x">左顶坐标</param>
        /// <param name="y">右顶坐标</param>
        /// <param name="width">保存范围宽度</param>
        /// <param name="height">保存范围高度</param>
        public static Bitmap PrintScreen(int x, int y, int width, int height)
        {
            // x and y are the screen coordinates of the top-left corner of the captured area;
            // width and height must be positive for the Bitmap constructor.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The area is copied to the bitmap origin, so screen pixel (x, y) becomes bitmap
                // pixel (0, 0).
                g.CopyFromScreen(x, y, 0, 0, new Size(width, height));
            }
            return bmp;
        }

        /// <summary>
        /// 在视口中绘制箭头
        /// </summary>
        /// <param name="pen">箭头颜色, 掉用方不可以使用自定义的Pen</param>
        /// <param name="g">绘图坐标空间</param>
        /// <param name="imageWidth">图像宽度</param>
        /// <param name="imageHeight">图像高度, GdiHelper与Image/Bitmap不同, 后者左上角为(0,0), 前者左下角为(0,0)</param>
        /// <param name="x">箭头基础位于控件的横坐标</param>
        /// <param name="y">箭头基础位于控件的纵坐标</param>
        /// <param name="length">箭头长度</param>
        /// <param name="width">箭头宽度</param>
        /// <param name="angle">箭头角度</param>
        public static bool DrawArrow(Pen pen, Graphics g, int imageWidth, int imageHeight, int x, int y, double length, int width, double angle)
        {
            #region 输入参数异常则不再绘制

            // Returns false without drawing when the base point lies outside 0..imageWidth by
            // 0..imageHeight (edges included) or length is not positive.
            if (x < 0 || y < 0 || x > imageWidth || y > imageHeight || length <= 0)
                return false;

            #endregion 输入参数异常则不再绘制

            #region 箭头角度变换, 箭头的起点方向是水平朝左, 将起点方向变更为竖直朝上

            // Rotates the reference direction by -90 degrees, then converts to radians. Example:
            // angle 90 gives 0 rad, a horizontal line; angle 0 gives -90 degrees, a vertical line.
            angle = angle - 90;
            // The cast to float lowers the radian value to single precision before sin and cos use
            // it.
            angle = (float)(Math.PI * angle / 180);
            double aSin = Math.Sin(angle);
            double aCos = Math.Cos(angle);

            #endregion 箭头角度变换, 箭头的起点方向是水平朝左, 将起点方向变更为竖直朝上

            #region 绘制箭头

            #region 绘制线

            // The segment is centred on (x, y), half its length on each side.
            double halfLenth = (double)length / 2;
            double halfOpp = halfLenth * aSin;
            double halfAdj = halfLenth * aCos;

            // Example: length 20 at angle 90 at (50, 50) gives p1 (60, 50) and p2 (40, 50). The
            // int casts truncate toward zero.
            Point p1 = new Point((int)(x + halfAdj), (int)(y + halfOpp));
            Point p2 = new Point((int)(x - halfAdj), (int)(y - halfOpp));

            // Only the straight shaft between p1 and p2 is drawn with the caller's pen.
            g.DrawLine(pen, p1, p2);

            #endregion 绘制线

            #endregion 绘制箭头

            // true only means that the arguments passed the range check and the line was drawn.
            return true;
        }

        /// <summary>
        /// 给jpg文件附带一个16进制码，是files随机数
        /// </summary>
        public static byte[] RandomJPG(byte[] bytes)
        {
            // bytes.Length + 8 is only the initial capacity; the stream grows as needed.
            using (MemoryStream ms = new MemoryStream(bytes.Length + 8))
            {
                // Everything before the found position is copied unchanged.
                int nE0 = BC.FindSymbol(bytes, E0Symobol, 0);
                // The prefix bytes[0 .. nE0) is written first.
                ms.Write(bytes, 0, nE0);

                // The 16-bit value two bytes past the pattern is read as the size of the block
                // that starts there.
                ushort nE0Length = BC.ToUInt16Net(bytes, nE0 + 2);
                // Copies the two pattern bytes plus nE0Length more, so the length value counts its
                // own two bytes along with the data.
                ms.Write(bytes, nE0, nE0Length + 2);

                // A new block is inserted right after the first one: 0xFF, 0xEF, the value 8
                // through WriteNet, then six generated bytes.
                ms.Write((byte)0xFF); // 19属性
                ms.Write((byte)0XEF); // 19属性
                // 8 follows the same counting as nE0Length: six data bytes plus the two-byte
                // length itself.
                ms.WriteNet((ushort)8); // 8个随机数，6个值
                // Each of the six bytes is the value of ___Helper.Next(0, 0, 0xFF) cast to byte.
                for (int i = 0; i < 6; i++)
                {
                    ms.Write((byte)___Helper.Next(0, 0, 0xFF));
                }

                // nIndex points just past the first block in the input.
                int nIndex = nE0 + nE0Length + 2;
                // If the next block's second byte is 0xEF, the input already carries such a block;
                // it is skipped so a repeated call replaces it instead of stacking another one.
                byte nEndByte = bytes[nIndex + 1];
                if (nEndByte == 0xEF)
                {
                    // Skips that block the same way: its stored length plus the two leading bytes.
                    ushort nSbuLength = BC.ToUInt16Net(bytes, nIndex + 2);
                    nIndex = nIndex + nSbuLength + 2;
                }
                // The rest of the input is copied unchanged.
                ms.Write(bytes, nIndex, bytes.Length - nIndex);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 盒填充绘制
        /// </summary>
        /// <param name="bmp">图像数据</param>
        /// <param name="color">填充背景色</param>
        /// <param name="size">图像大小，包括背景</param>
        public static Bitmap BoxFillImage(Bitmap bmp, Color color, Size size)
        {
            // The long cross products compare the two aspect ratios without division, and widening
            // to long keeps large dimensions from overflowing int. The area not covered by the
            // image stays filled with color.
            Bitmap bmpBox = null;
            Graphics g;
            // The source side that is longer in proportion to the target fills it and the other
            // side is centred. For example, 400x200 into 100x100 gives a 50 px tall image at y = 25.
            if ((long)bmp.Width * size.Height > (long)bmp.Height * size.Width)
            {
                bmpBox = new Bitmap(size.Width, size.Height);
                g = Graphics.FromImage(bmpBox);
                g.Clear(color);
                // Height scaled so that the full target width is used.
                int nNewHeight = (int)((float)size.Width / (float)bmp.Width * bmp.Height);
                g.DrawImage(bmp, new Rectangle(0, (size.Height - nNewHeight) / 2, size.Width, nNewHeight), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
            }
            else
            {
                // Equal aspect ratios also land here and fill the whole box. Example: 100x200 into
                // 100x100 gives nNewWidth 50 at x = 25.
                bmpBox = new Bitmap(size.Width, size.Height);
                g = Graphics.FromImage(bmpBox);
                g.Clear(color);
                // Width scaled so that the full target height is used.
                int nNewWidth = (int)((float)size.Height / (float)bmp.Height * bmp.Width);
                // Centring uses integer division, so an odd leftover margin puts the extra pixel
                // on the right.
                g.DrawImage(bmp, new Rectangle((size.Width - nNewWidth) / 2, 0, nNewWidth, size.Height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
            }
            return bmpBox;
        }

        /// <summary>
        /// 获取指定颜色的反色
        /// </summary>
        /// <param name="color">原色</param>
        /// <returns>checked(0xFFFFFF - color)</returns>
        public static Color GetConverseColor(Color color, bool alph)
        {
            // Without alph, FromArgb(r, g, b) makes the result fully opaque. Example: (10, 200, 0)
            // gives (245, 55, 255).
            if (!alph)
            {
                return Color.FromArgb(0xFF - color.R, 0xFF - color.G, 0xFF - color.B);
            }
            else
            {
                // With alph the alpha is inverted too, so an opaque colour becomes fully
                // transparent.
                return Color.FromArgb(0xFF - color.A, 0xFF - color.R, 0xFF - color.G, 0xFF - color.B);
            }
        }

        /// <summary>
        /// 获取指定图像的反色
        /// </summary>
        public static void GetConverseBitmap(Bitmap source, bool alph)
        {
            // Inverts source in place despite the method name and returns nothing. The bits are
            // locked as 32bpp ARGB, so pixelSize is 4.
            BitmapData data = LockBits(source);
            // With Stride = Width * 4 this yields 4.
            int pixelSize = data.Stride / data.Width;
            byte[] bytes = new byte[pixelSize];

            // Every pixel is read, inverted and written back to the same address.
            for (int x = 0; x < source.Width; x++)
            {
                for (int y = 0; y < source.Height; y++)
                {
                    IntPtr ip = data.Scan0 + data.Stride * y + x * pixelSize;
                    Marshal.Copy(ip, bytes, 0, bytes.Length);
                    if (pixelSize == 3)
                    {
                        bytes[0] = (byte)(0xff - bytes[0]);
                        bytes[1] = (byte)(0xff - bytes[1]);
                        bytes[2] = (byte)(0xff - bytes[2]);
                    }
                    else if (pixelSize == 4)
                    {
                        bytes[0] = (byte)(0xff - bytes[0]);
                        bytes[1] = (byte)(0xff - bytes[1]);
                        bytes[2] = (byte)(0xff - bytes[2]);
                        if (alph)
                            bytes[3] = (byte)(0xff - bytes[3]);
                    }
                    // Writes back exactly pixelSize bytes to the address they were read from.
                    Marshal.Copy(bytes, 0, ip, pixelSize);
                }
            }
            // The change is only guaranteed to show in the bitmap once the bits are unlocked.
            source.UnlockBits(data);
        }

        /// <summary>
        /// 获取指定坐标的颜色
        /// </summary>
        /// <param name="data">图像数据段</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <returns>指定坐标颜色，若超出位图范围，返回Color.Transparent</returns>
        public static Color GetPixel(BitmapData data, int x, int y)
        {
            // Coordinates at or past the width or height give Transparent. This lets the bilinear
            // overloads read a missing right or bottom neighbour as transparent black.
            if (x >= data.Width || y >= data.Height)
                return Color.Transparent;

            // Bytes per pixel come from integer division of the row length by the width. Example:
            // a 100 px wide 32bpp lock has Stride 400, so 400 / 100 = 4.
            int pixelSize = data.Stride / data.Width;
            IntPtr ipx = data.Scan0 + data.Stride * y + x * pixelSize;
            byte[] bytes = new byte[pixelSize];
            Marshal.Copy(ipx, bytes, 0, bytes.Length);
            // For any pixel size other than 3 or 4 all channels stay 0 and the result is
            // transparent black.
            int nAlpha = 0, nRed = 0, nGreen = 0, nBlue = 0;

            if (x < data.Width && y < data.Height)
            {
                // 24bpp data has no alpha byte, so those pixels are reported as opaque.
                if (pixelSize == 3)
                {
                    nBlue = bytes[0];
                    nGreen = bytes[1];
                    nRed = bytes[2];
                    nAlpha = 0xFF;
                }
                else if (pixelSize == 4)
                {
                    nBlue = bytes[0];
                    nGreen = bytes[1];
                    nRed = bytes[2];
                    nAlpha = bytes[3];
                }
            }
            return Color.FromArgb(nAlpha, nRed, nGreen, nBlue);
        }

        /// <summary>
        /// 获取指定坐标的颜色数据，实际上是字节数组
        /// </summary>
        public static void GetPixel(BitmapData data, int x, int y, int pixelSize, byte[] buffer)
        {
            // No bounds or format check: the caller supplies a pixelSize that matches the lock and
            // a buffer of the wanted length. The bytes come out in memory order, blue first for 24
            // and 32bpp data.
            IntPtr handle = data.Scan0 + data.Stride * y + x * pixelSize;
            Marshal.Copy(handle, buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 获取指定坐标的颜色
        /// </summary>
        /// <param name="bmp">位图</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public static Color GetPixel(Bitmap bmp, int x, int y)
        {
            // The check allows x == Width and y == Height, which then return Transparent from the
            // inner read; values further out or negative throw ArgumentException.
            if (x < 0 || x > bmp.Width || y < 0 || y > bmp.Height)
                throw new ArgumentException();
            Color result = Color.Transparent;
            BitmapData data;
            lock (bmp)
            {
                // Locks the whole image in its own pixel format for a single pixel, so each call
                // has that cost. Indexed formats give a pixel size of 1 and a transparent black
                // result.
                data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
                result = GetPixel(data, x, y);
                bmp.UnlockBits(data);
            }
            return result;
        }

        /// <summary>
        /// 获取指定坐标的颜色
        /// </summary>
        /// <param name="bmpData">图像数据</param>
        /// <param name="xu">虽然X是横坐标，但是如果是横坐标，原点肯定在左上角，为了避免这个问题，这里选用xu</param>
        /// <param name="yv">同上xu</param>
        public static Color GetPixel(BitmapData bmpData, float xu, float yv)
        {
            // Bilinear sample at a fractional position. Example: (2.25, 3.5) gives x 2, y 3, u
            // 0.25, v 0.5, blending pixels (2,3), (2,4), (3,3) and (3,4).
            int x = (int)xu;
            int y = (int)yv;
            float u = xu - x;
            float v = yv - y;

            Color leftTop = Color.Transparent;
            Color leftBom = Color.Transparent;
            Color rightTop = Color.Transparent;
            Color rightBom = Color.Transparent;

            // Neighbours past the right or bottom edge read as Transparent, so edge samples blend
            // toward transparent black.
            leftTop = GdiHelper.GetPixel(bmpData, x, y);
            leftBom = GdiHelper.GetPixel(bmpData, x, y + 1);
            rightTop = GdiHelper.GetPixel(bmpData, x + 1, y);
            rightBom = GdiHelper.GetPixel(bmpData, x + 1, y + 1);

            // The argument order lt, lb, rt, rb matches CalcInterpolateColor's parameters.
            return CalcInterpolateColor(x, y, u, v, leftTop, leftBom, rightTop, rightBom);
        }

        /// <summary>
        /// 设置像素
        /// </summary>
        /// <param name="data">图像数据</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <param name="color">颜色</param>
        public static void SetPixel(BitmapData data, int x, int y, Color color)
        {
            // No bounds check; the caller keeps x and y inside the locked area. The address is
            // computed the same way as in GetPixel.
            int pixelSize = data.Stride / data.Width;
            IntPtr ip = data.Scan0 + data.Stride * y + x * pixelSize;
            byte[] bytes = new byte[pixelSize];
            // 24bpp targets drop the colour's alpha; any other pixel size writes pixelSize zero
            // bytes.
            if (pixelSize == 3)
            {
                bytes[0] = color.B;
                bytes[1] = color.G;
                bytes[2] = color.R;
            }
            else if (pixelSize == 4)
            {
                bytes[0] = color.B;
                bytes[1] = color.G;
                bytes[2] = color.R;
                bytes[3] = color.A;
            }
            // Exactly pixelSize bytes are written, so neighbouring pixels are untouched.
            Marshal.Copy(bytes, 0, ip, pixelSize);
        }

        /// <summary>
        /// 设置位图指定位置的颜色，方法有一定开销
        /// </summary>
        /// <param name="bmp">图像实例</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        /// <param name="color">颜色</param>
        public static void SetPixel(Bitmap bmp, int x, int y, Color color)
        {
            // Bounds here are strict (x < Width, y < Height), tighter than in GetPixel(Bitmap,
            // int, int).
            if (x < 0 || x >= bmp.Width || y < 0 || y >= bmp.Height)
                throw new ArgumentException();
            BitmapData data;
            lock (bmp)
            {
                // Locks the whole image read-write for one pixel; loops should lock once and use
                // the BitmapData overload.
                data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, bmp.PixelFormat);
                SetPixel(data, x, y, color);
                bmp.UnlockBits(data);
            }
        }

        /// <summary>
        /// 设置指定坐标的颜色
        /// </summary>
        /// <param name="bmpData">图像数据段</param>
        /// <param name="index">坐标索引(对于此图像)</param>
        /// <param name="color">颜色</param>
        public static void SetPixel(BitmapData bmpData, int index, Color color)
        {
            int y;
            int x;
            // SMath.CalcDeterminantPosition turns the index and the image width into y and x, the
            // same pair RoamPixel uses with SMath.CalcDeterminantIndex.
            SMath.CalcDeterminantPosition(index, bmpData.Width, out y, out x);
            SetPixel(bmpData, x, y, color);
        }

        /// <summary>
        /// 设置指定坐标的颜色
        /// </summary>
        /// <param name="bmp">图像实例</param>
        /// <param name="index">坐标索引(对于此图像)</param>
        /// <param name="color">颜色</param>
        public static void SetPixel(Bitmap bmp, int index, Color color)
        {
            int y;
            int x;
            // Converts the index as above, then takes the locking Bitmap overload with its bounds
            // check.
            SMath.CalcDeterminantPosition(index, bmp.Width, out y, out x);
            SetPixel(bmp, x, y, color);
        }

        /// <summary>
        /// 新图像的尺寸按照目标图像等比缩放
        /// </summary>
        /// <param name="src">原图像</param>
        /// <param name="width">目标宽度</param>
        /// <param name="height">目标高度</param>
        /// <param name="disposeOld">是否释放原图像</param>
        public static Bitmap GetThumbnailImage(Bitmap src, int width, int height, params bool[] disposeOld)
        {
            if (src == null)
                return null;

            // The result is stretched to exactly width x height in the source's pixel format;
            // aspect ratio is not kept.
            Bitmap bmp = new Bitmap(width, height, src.PixelFormat);
            Rectangle rectDest = new Rectangle(0, 0, width, height);
            // The new bitmap is locked write-only, so all its pixels come from the loop below.
            BitmapData bmpDataDest = bmp.LockBits(rectDest, ImageLockMode.WriteOnly, bmp.PixelFormat);
            Rectangle rectSrc = new Rectangle(0, 0, src.Width, src.Height);
            // Source and destination stay locked for the whole loop and are released together
            // after it.
            BitmapData bmpDataSrc = src.LockBits(rectSrc, ImageLockMode.ReadWrite, src.PixelFormat);
            for (int destY = 0; destY < height; destY++)
            {
                for (int destX = 0; destX < width; destX++)
                {
                    // Maps each destination pixel back proportionally. Example: 300 px source into
                    // 200 px width: destX 1 maps to 1.5, so intSrcX 1 and u 0.5.
                    PointF pointSrc = new PointF((float)destX / (float)width * src.Width, (float)destY / (float)height * src.Height);
                    int intSrcX = (int)pointSrc.X;
                    int intSrcY = (int)pointSrc.Y;
                    float u = pointSrc.X - intSrcX;
                    float v = pointSrc.Y - intSrcY;
                    Color colorSrc = GetPixel(bmpDataSrc, intSrcX, intSrcY);
                    double a, r, g, b;
                    // Interpolates only when the position is fractional and the right and lower
                    // neighbours exist; exact hits and the last source column or row copy the
                    // nearest pixel.
                    if ((u != 0 || v != 0) && intSrcX + 1 < src.Width && intSrcY + 1 < src.Height)
                    {
                        Color colorSrc01 = GetPixel(bmpDataSrc, intSrcX + 1, intSrcY);
                        Color colorSrc10 = GetPixel(bmpDataSrc, intSrcX, intSrcY + 1);
                        Color colorSrc11 = GetPixel(bmpDataSrc, intSrcX + 1, intSrcY + 1);
                        // colorSrc10 is (x, y + 1) and goes in as the lower-left value; colorSrc01
                        // is (x + 1, y) and goes in as the upper-right one.
                        Color colorRes = CalcInterpolateColor(intSrcX, intSrcY, u, v, colorSrc, colorSrc10, colorSrc01, colorSrc11);
                        a = colorRes.A;
                        r = colorRes.R;
                        g = colorRes.G;
                        b = colorRes.B;
                    }
                    else
                    {
                        // Nearest-pixel copy.
                        a = colorSrc.A;
                        r = colorSrc.R;
                        g = colorSrc.G;
                        b = colorSrc.B;
                    }

                    // The channels are already whole numbers, so the int casts lose nothing.
                    SetPixel(bmpDataDest, destX, destY, Color.FromArgb((int)a, (int)r, (int)g, (int)b));
                }
            }
            // Only the first element of disposeOld is read; passing nothing keeps src alive.
            src.UnlockBits(bmpDataSrc);
            bmp.UnlockBits(bmpDataDest);

            // 释放原图像
            if (disposeOld != null && disposeOld.Length > 0 && disposeOld[0])
                src.Dispose();
            // The caller owns the new bitmap.
            return bmp;
        }

        /// <summary>
        /// 图像压缩处理，保存为Jpg
        /// </summary>
        /// <param name="image">图像</param>
        /// <param name="quality">质量，取值范围[0-100]，0最差，100最好</param>
        /// <returns>图像数据流</returns>
        public static MemoryStream SaveAsJPG(Image image, int quality)
        {
            // Quality outside 0..100 throws before anything is encoded.
            if (quality > 100 || quality < 0)
            {
                throw new Exception("Quality超出0-100范围.");
            }
            //设置 编码和 保存时的压缩比率
            ImageCodecInfo info = GetEncoderInfo("image/jpeg");
            // The JPEG encoder gets a single parameter, quality, which EncoderParameter takes as a
            // long.
            System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters encoderParams = new EncoderParameters(1);
            EncoderParameter encoderParam = new EncoderParameter(encoder, (long)quality);
            encoderParams.Param[0] = encoderParam;   // 图像压缩处理，降低图像的分辨率数值越大，图片质量越高，失真越少，文件容量也越大

            // After Save the stream position is at its end, so callers reset Position before
            // reading. The caller owns and disposes the stream.
            MemoryStream ms = new MemoryStream();
            image.Save(ms, info, encoderParams);
            return ms;
        }

        /// <summary>
        /// 图像压缩处理，保存为Jpg
        /// </summary>
        /// <param name="image">图像</param>
        /// <param name="quality">质量，取值范围[0-100]，0最差，100最好</param>
        /// <param name="fileName">存储路径的文件名</param>
        public static void SaveAsJPG(Image image, int quality, string fileName)
        {
            // Same validation and encoder setup as the stream version.
            if (quality > 100 || quality < 0)
            {
                throw new Exception("Quality超出0-100范围.");
            }
            //设置 编码和 保存时的压缩比率
            ImageCodecInfo info = GetEncoderInfo("image/jpeg");
            System.Drawing.Imaging.Encoder encoder = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters encoderParams = new EncoderParameters(1);
            EncoderParameter encoderParam = new EncoderParameter(encoder, (long)quality);
            encoderParams.Param[0] = encoderParam;   // 图像压缩处理，降低图像的分辨率数值越大，图片质量越高，失真越少，文件容量也越大
            // Encodes straight to fileName with the chosen quality.
            image.Save(fileName, info, encoderParams);
            return;
        }

        /// <summary>
        /// 打印水印
        /// </summary>
        /// <param name="image">待打印影响实例，size>60</param>
        /// <param name="content">要打印的文字</param>
        /// <param name="font">字体，建议使用默认或宋体</param>
        /// <param name="angle">打印角度（逆时针）</param>
        /// <param name="brush">绘制文字的画刷</param>
        public static void PrintWarterMark(Image image, string content, Font font, int angle, Brush brush)
        {
            #region 计算即将绘制的文字所占的区域
            // Tiles content over the whole image through a Graphics drawing on that image, so the
            // image is changed in place.
            using (Graphics gg = Graphics.FromImage(image))
            {
                // The text size is measured once and reused as the grid step; the Transform
                // assigned below replaces this rotation.
                gg.RotateTransform(angle);
                SizeF strSize = gg.MeasureString(content, font);
                Matrix mtx = new Matrix();
                // Rotation is about the image centre so the grid turns around the middle of the
                // picture.
                mtx.RotateAt(angle, new PointF(image.Width / 2, image.Height / 2));
                gg.Transform = mtx;

                // Gap in pixels between neighbouring copies, horizontally and vertically.
                int width = 10;
                int height = 10;


                // The grid spans half an image beyond every edge so that rotated rows still reach
                // the corners. Example: 200x100 gives y from -50 up to 150 and x from -100 up to
                // 300.
                int startY = -image.Height / 2;
                int maxY = image.Height / 2 + image.Height;
                int maxX = image.Width / 2 + image.Width;
                int row = 0;
                while (startY < maxY)
                {
                    int startX = -image.Width / 2;
                    // Every other row is shifted by half the text width, which staggers the
                    // pattern like bricks.
                    if (row % 2 != 0)
                        startX += (int)(strSize.Width / 2);
                    while (startX < maxX)
                    {
                        gg.DrawString(content, font, brush, startX, startY);
                        // Step to the next copy: text width plus the 10 px gap.
                        startX += (int)strSize.Width + width;
                    }
                    // Next row: text height plus the 10 px gap.
                    startY += (int)(strSize.Height + height);
                    row++;
                }
            }
            #endregion 计算即将绘制的文字所占的区域

        }

        /// <summary>
        /// 打印水印
        /// </summary>
        /// <param name="image">待打印影响实例，size>60</param>
        /// <param name="content">要打印的文字</param>
        /// <param name="font">字体，建议使用默认或宋体</param>
        /// <param name="angle">打印角度（逆时针）</param>
        /// <param name="color">文字色彩，会带有色彩浓度，总的浓度是30%</param>
        public static void PrintWarterMark(Image image, string content, Font font, int angle, Color color)
        {
            // Wraps the colour in a brush and disposes it once the watermark is drawn.
            using (var brush = new SolidBrush(color))
            {
                PrintWarterMark(image, content, font, angle, brush);
            }
        }

        /// <summary>
        /// 打印水印
        /// </summary>
        /// <param name="image">待打印影响实例，size>60</param>
        /// <param name="content">要打印的文字</param>
        /// <param name="font">字体，建议使用默认或宋体</param>
        /// <param name="angle">打印角度（逆时针）</param>
        public static void PrintWarterMark(Image image, string content, Font font, int angle)
        {
            // Default colour is red with alpha 0x64, which is 100 of 255.
            PrintWarterMark(image, content, font, angle, Color.FromArgb(0x64, Color.Red));
        }

        /// <summary>
        /// 测量字符串所占的区域大小
        /// </summary>
        /// <param name="text">字符串</param>
        /// <param name="font">字体</param>
        /// <returns>大小</returns>
        public static SizeF MeasureString(string text, Font font)
        {
            // One Graphics is shared by all callers and Graphics is not safe for concurrent use,
            // so measuring is serialised here.
            lock (mesureGraphics)
            {
                return mesureGraphics.MeasureString(text, font);
            }
        }

        /// <summary>
        /// 获得格式
        /// </summary>
        /// <param name="extentionName">.bmp或bmp</param>
        public static ImageFormat GetImageFormat(string extentionName)
        {
            // Lower-cases and strips leading and trailing dots. Example: ".PNG" gives Png.
            extentionName = extentionName.ToLower().Trim('.');
            switch (extentionName)
            {
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "gif":
                    return ImageFormat.Gif;
                case "png":
                    return ImageFormat.Png;
                case "tif":
                    return ImageFormat.Tiff;
                default:
                    // Anything unrecognised, including "bmp", "tiff" and an empty string, gives
                    // Bmp.
                    return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// Maps the program's format enum to GDI+ formats; Bmp and any unlisted value give Bmp.
        /// </summary>
        public static ImageFormat GetImageFormat(ImageFormats format)
        {
            switch (format)
            {
                case ImageFormats.Jpg:
                    return ImageFormat.Jpeg;
                case ImageFormats.Png:
                    return ImageFormat.Png;
                case ImageFormats.Gif:
                    return ImageFormat.Gif;
                case ImageFormats.Tif:
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// Created once during type initialisation from the handle returned by
        /// Native.GetDesktopWindow, and reached only through MeasureString.
        /// </summary>
        static Graphics mesureGraphics = Graphics.FromHwnd(Native.GetDesktopWindow());

        /// <summary>
        /// 填充位图
        /// </summary>
        /// <param name="destBmp">目标位图</param>
        /// <param name="destRect">目标区域</param>
        /// <param name="srcBmp">源位图</param>
        /// <param name="srcRect">源区域</param>
        public static void DrawImage(Bitmap destBmp, Rectangle destRect, Bitmap srcBmp, Rectangle srcRect)
        {
            // Both bitmaps are locked as 32bpp ARGB whatever their stored format, so the GetPixel
            // and SetPixel calls below see 4-byte pixels.
            BitmapData srcBmpData = srcBmp.LockBits(new Rectangle(0, 0, srcBmp.Width, srcBmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            BitmapData destBmpData = destBmp.LockBits(new Rectangle(0, 0, destBmp.Width, destBmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            int yEnd = srcRect.Y + srcRect.Height;
            int xEnd = srcRect.X + srcRect.Width;
            // Source pixels per destination pixel. Example: srcRect 10 wide into destRect 30 wide
            // gives wp = 1/3.
            float wp = (float)srcRect.Width / (float)destRect.Width;
            float hp = (float)srcRect.Height / (float)destRect.Height;
            int y0, y1, x0, x1;
            Color colorTemp;
            for (int y = srcRect.Y; y < yEnd; y++)
            {
                // Source row y fills destination rows y0 up to y1, nearest-neighbour style.
                y0 = (int)((y - srcRect.Y) / hp + destRect.Y);
                y1 = (int)((y - srcRect.Y + 1) / hp + destRect.Y);
                for (int x = srcRect.X; x < xEnd; x++)
                {
                    // With wp = 1/3, source column 0 gives x0 0, x1 3 and fills three destination
                    // columns.
                    x0 = (int)((x - srcRect.X) / wp + destRect.X);
                    x1 = (int)((x - srcRect.X + 1) / wp + destRect.X);
                    colorTemp = GetPixel(srcBmpData, x, y);
                    // When shrinking, some blocks are empty (x1 == x0) and a destination pixel
                    // keeps the last source pixel mapped onto it. Example: wp 2 leaves column 0
                    // empty and column 1 fills destination column 0.
                    for (int h = y0; h < y1; h++)
                    {
                        for (int w = x0; w < x1; w++)
                        {
                            SetPixel(destBmpData, w, h, colorTemp);
                        }
                    }
                }
            }
            // The destination is unlocked first, then the source, once all blocks are written.
            destBmp.UnlockBits(destBmpData);
            srcBmp.UnlockBits(srcBmpData);
        }

        /// <summary>
        /// 获取部分位图
        /// </summary>
        /// <param name="srcBmp">源位图</param>
        /// <param name="srcRect">源区域</param>
        public static Bitmap GetPartOfImage(Bitmap srcBmp, Rectangle srcRect)
        {
            // The new bitmap has the same size as srcRect, so DrawImage copies it 1:1 with wp = hp
            // = 1.
            Bitmap bmp = new Bitmap(srcRect.Width, srcRect.Height);
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // The copy runs through the same locked pixel loop as DrawImage.
            DrawImage(bmp, rect, srcBmp, srcRect);
            return bmp;
        }

        /// <summary>
        /// 锁定内存段
        /// </summary>
        /// <param name="bmp">位图Bitmap对象</param>
        public static BitmapData LockBits(Bitmap bmp, ImageLockMode lockMode, PixelFormat pixelFormat)
        {
            // Locks the whole image with the given mode and format; the caller must pass the
            // result to UnlockBits.
            return bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), lockMode, pixelFormat);
        }

        /// <summary>
        /// 锁定像素段，会覆盖整个图像
        /// </summary>
        /// <param name="bmp">图像</param>
        /// <returns>大小*4</returns>
        public static BitmapData LockBits(Bitmap bmp)
        {
            // Always read-write 32bpp ARGB over the whole image, so Stride is Width * 4 and
            // pixelSize works out to 4.
            return bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// 保存图像，此方法创建文件夹
        /// </summary>
        public static void Save(this Image img, string fileName, ImageFormats format)
        {
            // The containing folder is created first when it does not exist.
            string sPath = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(sPath))
                Directory.CreateDirectory(sPath);

            // A format outside these five cases writes no file.
            switch (format)
            {
                case ImageFormats.Bmp:
                    img.Save(fileName, ImageFormat.Bmp);
                    break;
                case ImageFormats.Jpg:
                    img.Save(fileName, ImageFormat.Jpeg);
                    break;
                case ImageFormats.Png:
                    img.Save(fileName, ImageFormat.Png);
                    break;
                case ImageFormats.Gif:
                    img.Save(fileName, ImageFormat.Gif);
                    break;
                case ImageFormats.Tif:
                    img.Save(fileName, ImageFormat.Tiff);
                    break;
            }
        }

        /// <summary>
        /// Breadth-first walk over cells of a grid with columnCount columns; tracking decides which
        /// cells join. tracking must stop accepting a cell once it has been reached, otherwise
        /// cells are queued again and the walk may not end.
        /// </summary>
        public static void RoamPixel(ref int row, ref int column, int columnCount, TrackingHandler tracking)
        {
            // Queue of cell indices still to expand, taken from the front and added at the back.
            LinkedList<int> roamed = new LinkedList<int>();
            // Start index for the given row and column.
            int rindex = (int)SMath.CalcDeterminantIndex(row, column, columnCount);
            // Each cell is asked about once, when it is reached: the start here, the others as
            // neighbours. A refused start skips all eight neighbours.
            RoamState state = tracking(ref row, ref column, ref rindex);
            // The start cell is queued no matter what tracking answered.
            roamed.AddLast(rindex);
            do
            {
                // Oldest queued cell first, which keeps the walk breadth-first.
                int index = roamed.First.Value;
                // row and column are overwritten here, so after the call they hold the last cell
                // taken from the queue.
                SMath.CalcDeterminantPosition(index, columnCount, out row, out column);

                // 探测八个方向
                if (state != RoamState.CanNotRoam)
                {
                    // state comes only from the start cell, so any answer other than CanNotRoam
                    // lets every queued cell probe its eight neighbours.
                    for (int i = 0; i < 8; i++)
                    {
                        // Column 1 of octreeDirection is the row offset, column 0 the column
                        // offset.
                        int nr = row + octreeDirection[i, 1];
                        int nc = column + octreeDirection[i, 0];
                        // Neighbours past the grid edge still get an index and are passed to
                        // tracking, which has to reject them.
                        index = (int)SMath.CalcDeterminantIndex(nr, nc, columnCount);
                        // tracking gets the neighbour by ref, so an index it changes is what gets
                        // queued. Only CanRoam queues it.
                        if (tracking(ref nr, ref nc, ref index) == RoamState.CanRoam)
                            roamed.AddLast(index);
                    }
                }
                // The loop ends once the queue is empty.
                roamed.RemoveFirst();
            } while (roamed.First != null);
        }

        /// <summary>
        /// The eight neighbour offsets around a cell; the centre cell is left out.
        /// </summary>
        static int[,] octreeDirection = new int[,]
            {
                {-1,-1}, {0,-1}, {1,-1},
                {-1, 0},         {1, 0},
                {-1, 1}, {0, 1}, {1, 1}
            };

        /// <summary>
        /// 将RGB颜色空间转换为HSB颜色空间，来自ColorSpace.cpp.
        /// </summary>
        /// <param name="r">红[0-255]</param>
        /// <param name="g">绿[0-255]</param>
        /// <param name="b">蓝[0-255]</param>
        /// <param name="hue">色调[0-360]</param>
        /// <param name="sat">饱和度[0-1]</param>
        /// <param name="bri">亮度[0-1]</param>
        public static void RGBToHSB(int r, int g, int b, out float hue, out float sat, out float bri)
        {
            // bri is (max + min) / 510, so for pure red (255, 0, 0) bri is 0.5.
            int minValue = System.Math.Min(r, System.Math.Min(g, b));
            int maxValue = System.Math.Max(r, System.Math.Max(g, b));
            // 510 is 2 * 255, which maps the sum of the two extremes to 0..1.
            bri = (float)(maxValue + minValue) / (510.0f);
            if (maxValue == minValue)
                sat = 0.0f;
            else
            {
                int tempValue = maxValue + minValue;
                // For lighter colours saturation divides by 510 - sum instead. Example: (200, 100,
                // 100) gives sum 300, divisor 210, sat ≈ 0.476, bri ≈ 0.588.
                if (tempValue > 255)
                    tempValue = 510 - tempValue;
                sat = (float)(maxValue - minValue) / (float)(tempValue);
            }
            if (maxValue == minValue)
                hue = 0.0f;
            else
            {
                float fDelta = (float)(maxValue - minValue);
                // Distances of each channel from the maximum, scaled by the range.
                float fRed = (float)(maxValue - r) / fDelta;
                float fGreen = (float)(maxValue - g) / fDelta;
                float fBlue = (float)(maxValue - b) / fDelta;
                hue = 0;
                // These are separate ifs, so when channels tie for the maximum the later one wins.
                // Example: (255, 255, 0) first gets 420 from red, then 60 from green.
                if (r == maxValue)
                    hue = 60.0f * ((6.0f + fBlue) - fGreen);
                if (g == maxValue)
                    hue = 60.0f * ((2.0f + fRed) - fBlue);
                if (b == maxValue)
                    hue = 60.0f * ((4.0f + fGreen) - fRed);
                // Only values above 360 wrap. Pure red gives 60 * (7 - 1) = 360, which stays 360,
                // and pure green gives 120.
                if (hue > 360.0f)
                    hue = hue - 360.0f;
            }
        }

        /// <summary>
        /// 将RGB颜色空间转换为HSB颜色空间，来自ColorSpace.cpp.
        /// </summary>
        /// <param name="r">红[0-255]</param>
        /// <param name="g">绿[0-255]</param>
        /// <param name="b">蓝[0-255]</param>
        /// <param name="hue">色调[0-240]</param>
        /// <param name="sat">饱和度[0-240]</param>
        /// <param name="bri">亮度[0-240]</param>
        public static void RGBToHSB(int r, int g, int b, out int hue, out int sat, out int bri)
        {
            float fHue;
            float fSat;
            float fBrightness;
            RGBToHSB(r, g, b, out fHue, out fSat, out fBrightness);
            // Hue is scaled from 0..360 to 0..240 and rounded. Example: 120 gives 80.5, cut to 80.
            hue = (int)((fHue / 360.0f) * 240.0f + 0.5);
            // Saturation and brightness are scaled by 241 and then clamped to 240. Example: 0.5
            // gives 121.
            sat = (int)(fSat * 241.0f + 0.5);
            bri = (int)(fBrightness * 241.0f + 0.5);
            // A hue of 360 (pure red) maps to 240 and is clamped to 239.
            if (hue > 239)
                hue = 239;
            if (sat > 240)
                sat = 240;
            if (bri > 240)
                bri = 240;
        }

        /// <summary>
        /// 将HSB颜色空间转换为RGB颜色空间，来自ColorSpace.cpp.
        /// </summary>
        /// <param name="hue">色调[0-240]</param>
        /// <param name="sat">饱和度[0-240]</param>
        /// <param name="bri">亮度[0-240]</param>
        /// <param name="r">红[0-255]</param>
        /// <param name="g">绿[0-255]</param>
        /// <param name="b">蓝[0-255]</param>
        public static void HSBToRGB(int hue, int sat, int bri, out int r, out int g, out int b)
        {
            // Out-of-range inputs are clamped instead of rejected.
            if (hue > 239)
                hue = 239;
            else if (hue < 0)
                hue = 0;
            if (sat > 240)
                sat = 240;
            else if (sat < 0)
                sat = 0;
            if (bri > 240)
                bri = 240;
            else if (bri < 0)
                bri = 0;

            // Hue divides by 239 while saturation and brightness divide by 240, matching the
            // clamps above.
            float fHue = (float)hue / 239.0f;
            float fSat = (float)sat / 240.0f;
            float fBrightness = (float)bri / 240.0f;
            float red = 0.0f;
            float green = 0.0f;
            float blue = 0.0f;
            // Zero brightness gives black; zero saturation gives a grey equal to the brightness.
            if (fBrightness == 0)
                red = green = blue = 0;
            else if (fSat == 0)
                red = green = blue = fBrightness;
            else
            {
                // fMiddle1 is the upper and fMiddle2 the lower channel level. Example: brightness
                // 0.5, saturation 1 gives 1 and 0.
                float fMiddle1 = (float)((fBrightness <= 0.5f) ? (fBrightness * (1.0f + fSat)) : (fBrightness + fSat - (fBrightness * fSat)));
                float fMiddle2 = 2.0f * fBrightness - fMiddle1;
                // Red, green and blue use the hue offset by +1/3, 0 and -1/3, each wrapped into
                // 0..1 below.
                float[] colorTemp = new float[3]{
		    			(float)(fHue + (1.0f/3.0f)),
                        fHue,
                        (float)(fHue - (1.0f/3.0f)) };
                float[] color = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    if (colorTemp[i] < 0)
                        colorTemp[i] += 1.0f;
                    if (colorTemp[i] > 1.0f)
                        colorTemp[i] -= 1.0f;

                    // Piecewise profile: rising below 1/6, flat at fMiddle1 below 1/2, falling
                    // until 2/3, then fMiddle2. Example: hue 0, sat 240, bri 120: red at 1/3 is 1,
                    // green at 0 is 0, and blue near 2/3 ends at about 0, giving (255, 0, 0).
                    if ((6.0f * colorTemp[i]) < 1.0f)
                        color[i] = fMiddle2 + (fMiddle1 - fMiddle2) * colorTemp[i] * 6;
                    else if ((2.0f * colorTemp[i]) < 1.0f)
                        color[i] = fMiddle1;
                    else if ((3.0f * colorTemp[i]) < 2.0f)
                        color[i] = (float)(fMiddle2 + (fMiddle1 - fMiddle2) * ((float)(2.0f / 3.0f) - colorTemp[i]) * 6);
                    else
                        color[i] = fMiddle2;
                }
                red = color[0];
                green = color[1];
                blue = color[2];
            }
            red = 255.0f * red;
            green = 255.0f * green;
            blue = 255.0f * blue;
            // Values under 1 snap to 0 instead of rounding up, and values above 255 are capped.
            if (red < 1)
                red = 0.0f;
            else if (red > 255.0f)
                red = 255.0f;
            if (green < 1)
                green = 0;
            else if (green > 255.0f)
                green = 255.0f;
            if (blue < 1)
                blue = 0.0f;
            else if (blue > 255.0f)
                blue = 255.0f;
            // Adding 0.5 before the cast rounds to the nearest integer.
            r = (int)(red + 0.5);
            g = (int)(green + 0.5);
            b = (int)(blue + 0.5);
        }

        /// <summary>
        /// 将HSB颜色空间转换为RGB颜色空间，来自ColorSpace.cpp.
        /// </summary>
        /// <param name="hue">色调[0-240]</param>
        /// <param name="sat">饱和度[0-240]</param>
        /// <param name="bri">亮度[0-240]</param>
        public static Color HSBToRGB(int hue, int sat, int bri)
        {
            int r;
            int g;
            int b;
            HSBToRGB(hue, sat, bri, out r, out g, out b);
            // Builds a fully opaque colour from the converted channels.
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// 获得编码
        /// </summary>
        static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            // Returns the first encoder whose MimeType matches exactly.
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            // null when no installed encoder has that MIME type.
            return null;
        }

        /// <summary>
        /// 位图剪切计算要使用
        /// </summary>
        /// <param name="intX">目标点X坐标(原图中的)</param>
        /// <param name="intY">目标点Y坐标(原图中的)</param>
        /// <param name="u">原图中距离intX的距离</param>
        /// <param name="v">原图中距离intY的距离</param>
        /// <param name="lt">左上($intX, $intY)</param>
        /// <param name="lb">左下($intX, $intY+1)</param>
        /// <param name="rt">右上($intX+1, $intY)</param>
        /// <param name="rb">右下($intX+1, $intY+1)</param>
        private static Color CalcInterpolateColor(int intX, int intY, float u, float v, Color lt, Color lb, Color rt, Color rb)
        {
            // Each channel is interpolated separately with the same u and v; the integer
            // coordinates take no part in the weights.
            int nX = intX;
            int nY = intY;
            float tU = u;
            float tV = v;

            int red, green, blue, alpha;

            // Band order lt, lb, rt, rb matches the weights in the byte overload.
            red = CalcInterpolateColor(nX, nY, tU, tV, new byte[] { lt.R, lb.R, rt.R, rb.R });

            nX = intX;
            nY = intY;
            tU = u;
            tV = v;
            green = CalcInterpolateColor(nX, nY, tU, tV, new byte[] { lt.G, lb.G, rt.G, rb.G });

            nX = intX;
            nY = intY;
            tU = u;
            tV = v;
            blue = CalcInterpolateColor(nX, nY, tU, tV, new byte[] { lt.B, lb.B, rt.B, rb.B });

            nX = intX;
            nY = intY;
            tU = u;
            tV = v;
            alpha = CalcInterpolateColor(nX, nY, tU, tV, new byte[] { lt.A, lb.A, rt.A, rb.A });

            // Alpha is blended like the colour channels, so a transparent neighbour pulls alpha
            // down too.
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// 位图剪切计算要使用
        /// </summary>
        private static int CalcInterpolateColor(int intX, int intY, float u, float v, byte[] bands)
        {
            // Bilinear weights that sum to 1: (1-u)(1-v) for lt, (1-u)v for lb, u(1-v) for rt, uv
            // for rb. Example: u 0.25, v 0.5 and bands 0, 100, 200, 40 give 37.5 + 25 + 5 = 67.5.
            float result = (1.0f - u) * (1.0f - v) * bands[0];
            result += (1.0f - u) * v * bands[1];
            result += u * (1.0f - v) * bands[2];
            result += u * v * bands[3];

            // Math.Round rounds halves to even: 67.5 becomes 68, 66.5 becomes 66.
            return (int)Math.Round(result);
        }

        /// <summary>
        /// 绘制带轮廓的字符串
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="content">内容</param>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="brBack">轮廓颜色画刷</param>
        /// <param name="brFore">字体颜色画刷</param>
        /// <param name="font">字体</param>
        public static void DrawFancyLabel(Graphics g, string content, float x, float y, Brush brBack, Brush brFore, Font font)
        {
            // Null or empty text draws nothing.
            if (content == null || content == string.Empty)
                return;
            Bitmap bmpTemp;
            int nMargin = 2;

            // This Graphics is only used to measure the text.
            using (Graphics gg = Graphics.FromHwnd(IntPtr.Zero))
            {
                SizeF size = gg.MeasureString(content, font);
                // First pass: the text alone in the outline brush on a transparent bitmap of the
                // measured size.
                using (Bitmap tempBmp = new Bitmap((int)size.Width, (int)size.Height))
                {
                    using (Graphics tempG = Graphics.FromImage(tempBmp))
                    {
                        tempG.SmoothingMode = SmoothingMode.HighQuality;
                        tempG.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        tempG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        // This copy is stamped repeatedly below to build the thick outline.
                        tempG.DrawString(content, font, brBack, 0, 0);
                        // The result is nMargin pixels larger in each direction to leave room for
                        // the shifted copies.
                        bmpTemp = new Bitmap(tempBmp.Width + nMargin, tempBmp.Height + nMargin);
                        using (Graphics g2 = Graphics.FromImage(bmpTemp))
                        {
                            g2.SmoothingMode = SmoothingMode.HighQuality;
                            g2.InterpolationMode = InterpolationMode.HighQualityBilinear;
                            g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            // Stamps the outline text at every offset 0..nMargin in both
                            // directions; with nMargin 2 that is nine copies.
                            for (int w = 0; w <= nMargin; w++)
                            {
                                for (int h = 0; h <= nMargin; h++)
                                    g2.DrawImageUnscaled(tempBmp, w, h);
                            }
                            // The foreground sits at the middle offset (1, 1), so the outline
                            // shows one pixel on each side.
                            g2.DrawString(content, font, brFore, nMargin / 2, nMargin / 2);
                        }
                    }
                }
            }

            // Draws at the truncated x and y, which mark the outline box's top-left corner.
            g.DrawImageUnscaled(bmpTemp, (int)x, (int)y);
        }

        /// <summary>
        /// 绘制带轮廓的字符串
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="content">内容</param>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="borderColor">轮廓颜色</param>
        /// <param name="foreColor">字体颜色</param>
        /// <param name="font">字体</param>
        public static void DrawFancyLabel(Graphics g, string content, float x, float y, Color borderColor, Color foreColor, Font font)
        {
            // Wraps both colours in brushes that are disposed after drawing.
            using (SolidBrush brBack = new SolidBrush(borderColor))
            {
                using (SolidBrush brFore = new SolidBrush(foreColor))
                {
                    DrawFancyLabel(g, content, x, y, brBack, brFore, font);
                }
            }
        }

        /// <summary>
        /// 将Image转换为指定格式的字节流，写入内存
        /// </summary>
        /// <param name="bmp">图像对象</param>
        /// <param name="format">枚举格式</param>
        public static byte[] SaveToMemory(Bitmap bmp, ImageFormat format)
        {
            // Encodes into memory and returns a copy of the bytes.
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, format);
            byte[] bmpBytes = ms.ToArray();
            ms.Close();
            ms = null;
            return bmpBytes;
        }

        /// <summary>
        /// 混合图像，图像大小做最小值匹配
        /// </summary>
        /// <param name="bmp1">第一个位图，背景</param>
        /// <param name="bmp2">第二个位图，前景</param>
        /// <param name="alpha1">第一个所占的比例[0,255]，第二个为255-alpha1 </param>
        /// <param name="creteNew">是否创建一个新的位图或使用bmp1</param>
        public unsafe static Bitmap MixBitmap(Bitmap bmp1, Bitmap bmp2, byte alpha1, bool creteNew)
        {

            // Only the overlap is processed: the smaller width and the smaller height.
            Rectangle rect = new Rectangle(0, 0, bmp1.Width < bmp2.Width ? bmp1.Width : bmp2.Width, bmp1.Height < bmp2.Height ? bmp1.Height : bmp2.Height);

            // Both inputs are locked as 32bpp ARGB over that area, giving 4 bytes per pixel.
            BitmapData data1 = bmp1.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            BitmapData data2 = bmp2.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            Bitmap bmp0 = null;
            BitmapData data0 = null;
            // With creteNew the blend goes into a new bitmap; otherwise bmp1 is overwritten
            // through its own locked data.
            if (creteNew)
            {
                bmp0 = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
                data0 = bmp0.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            }
            else
            {
                // Reads and writes then go through the same buffer, each byte being read before it
                // is replaced.
                bmp0 = bmp1;
                data0 = data1;
            }

            // Raw pointers into the three locked buffers.
            byte* pBmp1 = (byte*)data1.Scan0.ToPointer();
            byte* pBmp2 = (byte*)data2.Scan0.ToPointer();
            byte* pBmp0 = (byte*)data0.Scan0.ToPointer();

            // One pass over every byte of the locked area: width * height * 4. For example, 60x80
            // gives 19200 bytes. Each row starts at its bitmap's Stride, which is the whole
            // bitmap's row length when only part of it is locked.
            int nCount = rect.Width * rect.Height * 4;
            // alpha1 / 255 weights bmp2 and the remainder weights bmp1. Example: alpha1 255 copies
            // bmp2; 0 leaves bmp1's values.
            float ap = alpha1 / 255.0f;
            float ap2 = 1.0f - ap;
            float t;

            try
            {
                for (int i = 0; i < nCount; i++)
                {
                    // Splits the flat counter into row and byte column. Example: width 60 gives
                    // 240 bytes per row, so i = 250 is row 1, byte 10.
                    int row = i / (rect.Width * 4), col = i % (rect.Width * 4);
                    t = pBmp1[row * data1.Stride + col] * ap2;
                    pBmp0[row * data0.Stride + col] = (byte)(t + pBmp2[row * data2.Stride + col] * ap);
                }
            }
            finally
            {
                // Unlocks even after an exception; the output only needs its own unlock when it is
                // a new bitmap.
                bmp1.UnlockBits(data1);
                bmp2.UnlockBits(data2);
                if (creteNew)
                    bmp0.UnlockBits(data0);
            }

            return bmp0;
        }

        /// <summary>
        /// 读图像传，背景透明
        /// </summary>
        public static Bitmap FromFile(string fileName, bool make32bit)
        {
            // The loaded image keeps its stored pixel format.
            Bitmap bmpSrc = (Bitmap)Bitmap.FromFile(fileName);
            // Unchanged when conversion was not asked for or the image is already 32bpp ARGB.
            if (!make32bit || bmpSrc.PixelFormat == PixelFormat.Format32bppArgb)
                return bmpSrc;

            // Blends the source onto a new transparent 32bpp bitmap with full weight on the
            // source, which leaves a 32bpp ARGB copy of it.
            Bitmap bmp = MixBitmap(new Bitmap(bmpSrc.Width, bmpSrc.Height), bmpSrc, 0xFF, false);
            // Disposing the loaded image also releases the file, which Bitmap.FromFile keeps open
            // while the image lives.
            bmpSrc.Dispose();
            return bmp;
        }

        /// <summary>
        /// Sets the alpha of every pixel to trans, whatever its old alpha.
        /// </summary>
        public static unsafe void SetTrans(Bitmap bmp1, byte trans)
        {
            Rectangle rect = new Rectangle(0, 0, bmp1.Width, bmp1.Height);

            // A full-image 32bpp lock has Stride = Width * 4, so the pixels form one contiguous
            // run of bytes.
            BitmapData data1 = bmp1.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                byte* p = (byte*)data1.Scan0.ToPointer();
                // Steps one pixel at a time, 4 bytes each.
                for (int i = 0, count = rect.Width * rect.Height * 4; i < count; i += 4)
                {
                    // Byte 3 of each pixel is alpha in blue, green, red, alpha memory order.
                    p[i + 3] = trans;
                }
            }
            finally
            {
                bmp1.UnlockBits(data1);
            }
        }

        /// <summary>
        /// Only pixels that match transColor in all four channels, alpha included, get their alpha
        /// set to trans.
        /// </summary>
        public static unsafe void SetTrans(Bitmap bmp1, Color transColor, byte trans)
        {
            int r = transColor.R;
            int g = transColor.G;
            int b = transColor.B;
            int a = transColor.A;

            Rectangle rect = new Rectangle(0, 0, bmp1.Width, bmp1.Height);

            BitmapData data1 = bmp1.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                byte* p = (byte*)data1.Scan0.ToPointer();
                for (int i = 0, count = rect.Width * rect.Height * 4; i < count; i += 4)
                {
                    // Memory order is blue, green, red, alpha. Example: opaque white matches only
                    // pixels with alpha 255.
                    if (p[i] == b && p[i + 1] == g && p[i + 2] == r && p[i + 3] == a)
                    {
                        p[i + 3] = trans;
                    }
                }
            }
            finally
            {
                bmp1.UnlockBits(data1);
            }
        }

        /// <summary>
        /// Replaces every pixel equal to target in all four channels with replacement.
        /// </summary>
        public static unsafe void ReplaceColor(Bitmap bmp1, Color target, Color replacement)
        {
            int r = target.R;
            int g = target.G;
            int b = target.B;
            int a = target.A;

            byte r1 = replacement.R;
            byte g1 = replacement.G;
            byte b1 = replacement.B;
            byte a1 = replacement.A;

            Rectangle rect = new Rectangle(0, 0, bmp1.Width, bmp1.Height);

            BitmapData data1 = bmp1.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                byte* p = (byte*)data1.Scan0.ToPointer();
                for (int i = 0, count = rect.Width * rect.Height * 4; i < count; i += 4)
                {
                    // Match and write both use blue, green, red, alpha memory order.
                    if (p[i] == b && p[i + 1] == g && p[i + 2] == r && p[i + 3] == a)
                    {
                        p[i] = b1;
                        p[i + 1] = g1;
                        p[i + 2] = r1;
                        p[i + 3] = a1;
                    }
                }
            }
            finally
            {
                bmp1.UnlockBits(data1);
            }
        }

        /// <summary>
        /// 创建圆头矩形区域
        /// </summary>
        public static GraphicsPath MakeBlandRect(RectangleF rectMain, float blandWidth, BlandRectSide side = BlandRectSide.All)
        {
            // Traces the outline clockwise from the top-left corner. Each flag rounds one corner:
            // Left the top-left, Top the top-right, Right the bottom-right, Bottom the
            // bottom-left.
            GraphicsPath path = new GraphicsPath();
            path.Reset();

            float x = rectMain.X;
            float y = rectMain.Y;
            float r = rectMain.X + rectMain.Width;
            float b = rectMain.Y + rectMain.Height;

            // x1 is the corner radius and x2 the diameter, the width and height of each arc's box.
            float x1 = blandWidth;
            float x2 = x1 * 2;

            float x0, y0;
            // Example: rect (0, 0, 100, 40) and blandWidth 10 put this arc in box (0, 0, 20, 20)
            // from 180 to 270 degrees, ending at (10, 0).
            if ((side & BlandRectSide.Left) > 0)
            {
                // x0, y0 carry the current end point to the next segment.
                path.AddArc(x, y, x2, x2, 180, 90);
                x0 = x + x1;
                y0 = y;
            }
            else
            {
                x0 = x;
                y0 = y;
            }

            // The top edge runs to r - x1 and is followed by the top-right arc, or goes straight
            // to the corner.
            if ((side & BlandRectSide.Top) > 0)
            {
                path.AddLine(x0, y0, r - x1, y);
                path.AddArc(r - x2, y, x2, x2, 270, 90);
                x0 = r;
                y0 = y + x1;
            }
            else
            {
                path.AddLine(x0, y0, r, y);
                x0 = r;
                y0 = y;
            }

            // The right edge runs down to b - x1 and is followed by the bottom-right arc, or goes
            // straight to the corner.
            if ((side & BlandRectSide.Right) > 0)
            {
                path.AddLine(x0, y0, r, b - x1);
                path.AddArc(r - x2, b - x2, x2, x2, 0, 90);
                x0 = r - x1;
                y0 = b;
            }
            else
            {
                path.AddLine(x0, y0, r, b);
                x0 = r;
                y0 = b;
            }

            // The bottom edge runs left to x + x1 and is followed by the bottom-left arc, or goes
            // straight to the corner.
            if ((side & BlandRectSide.Bottom) > 0)
            {
                path.AddLine(x0, y0, x + x1, b);
                path.AddArc(x, b - x2, x2, x2, 90, 90);
                x0 = x;
                y0 = b - x1;
            }
            else
            {
                path.AddLine(x0, y0, x, b);
                x0 = x;
                y0 = b;
            }

            // The last line ends at the starting point: below the top-left arc when Left is set,
            // or at the top-left corner itself.
            if ((side & BlandRectSide.Left) > 0)
                path.AddLine(x0, y0, x, y + x1);
            else
                path.AddLine(x0, y0, x, y);

            // The caller owns and disposes the path.
            return path;
        }

        #endregion

    }
}

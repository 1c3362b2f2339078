/*
 * Tests whether text parses as a double in the current culture, allowing exponents and thousands
 * separators. In en-US, 1,234.5e2 passes, and null gives false.
 */
using System.Globalization;

namespace PelmeRia.Util
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 是否为数字：Convert.ToDouble(str) 能转换时为true（同样的样式与当前区域）
        /// </summary>
        public static bool IsNum(this string str)
        {
            double value;
            return double.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.CurrentInfo, out value);
        }
    }
}

/*
 * Converts between text and values with the invariant culture, so results do not depend on the
 * machine's regional settings; each method stands alone and keeps no state.
 */
using System;
using System.Globalization;

namespace PelmeRia.Util
{
    /// <summary>
    /// 对象与文本之间的转换
    /// </summary>
    public static class Oct
    {
        /// <summary>
        /// 日期文本（如 Cookie 的 expires：Wed, 21 Oct 2015 07:28:00 GMT）转为本地时间
        /// </summary>
        public static DateTime ToDateTime(string value)
        {
            // Parse throws FormatException for text it cannot read; no fallback value is returned.
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        public static int ToInt32(string value)
        {
            // Trim lets padded text such as " 42 " parse; a null value throws before parsing.
            return int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 对象的文本，null 时为 null
        /// </summary>
        public static string ToString(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 按成员名取枚举值（区分大小写）；没有这个名称时为值 0
        /// </summary>
        public static object ToEnum(Type enumType, string name)
        {
            foreach (string item in Enum.GetNames(enumType))
            {
                if (item == name) return Enum.Parse(enumType, item);
            }
            // Enum.ToObject does not check membership, so 0 comes back even when the enum defines
            // no member with that value.
            return Enum.ToObject(enumType, 0);
        }

        /// <summary>
        /// 把 fromType 类型的数值转为 toType 类型的数值
        /// </summary>
        public static object ConvertNumber(Type fromType, object value, Type toType)
        {
            // Convert.ChangeType throws OverflowException when the value does not fit toType, for
            // example 300 to byte.
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }
    }
}

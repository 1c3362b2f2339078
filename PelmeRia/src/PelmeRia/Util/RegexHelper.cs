using System.Text.RegularExpressions;

namespace PelmeRia.Util
{
    /// <summary>
    /// 正则表达式帮助类
    /// </summary>
    public static class RegexHelper
    {
        /// <summary>
        /// 指示 input 中是否有 pattern 的匹配（同 Regex.IsMatch）
        /// </summary>
        public static bool IsMatch(string input, string pattern)
        {
            return Regex.IsMatch(input, pattern);
        }
    }
}

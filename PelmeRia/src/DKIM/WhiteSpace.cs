/*
 * Normalizes whitespace in text through two string extension methods: one collapses each run of
 * whitespace into a single space, the other strips whitespace out entirely. Both treat only space,
 * tab, CR and LF as whitespace. Both return the input instance itself when none of those
 * characters occurs.
 */
using System;
using System.Text;
using JetBrains.Annotations;

namespace DKIM
{
    /// <summary>
    /// 空白字符处理
    /// </summary>
    public static class WhiteSpace
    {
        public static bool IsWhiteSpace(this char c)
        {
            // Only these four characters count, so other Unicode spaces such as a non-breaking
            // space pass through untouched.
            return c == ' ' || c == '\t' || c == '\r' || c == '\n';
        }

        /// <summary>
        /// 将连续的空白字符合并为一个空格
        /// </summary>
        [NotNull]
        public static string ReduceWitespace([NotNull] this string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            // No whitespace means the original string is returned without building a copy.
            if (text.IndexOfAny(new char[] { ' ', '\t', '\r', '\n' }) == -1)
            {
                return text;
            }
            var sb = new StringBuilder(text.Length);
            bool lastWasWhiteSpace = false;
            foreach (var c in text)
            {
                if (c.IsWhiteSpace())
                {
                    lastWasWhiteSpace = true;
                }
                else
                {
                    // A space is emitted only in front of a following non-whitespace character, so
                    // leading and trailing runs vanish: "  a \t\n b  " becomes "a b".
                    if (lastWasWhiteSpace)
                    {
                        sb.Append(' ');
                    }
                    sb.Append(c);
                    lastWasWhiteSpace = false;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 去掉所有空白字符
        /// </summary>
        [NotNull]
        public static string RemoveWhitespace([NotNull] this string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            if (text.IndexOfAny(new char[] { ' ', '\t', '\r', '\n' }) == -1)
            {
                return text;
            }
            var sb = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                switch (c)
                {
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}

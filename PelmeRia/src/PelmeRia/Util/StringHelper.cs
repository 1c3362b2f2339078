/*
 * Extension and static helpers for strings and related types. They cover joining and formatting,
 * tab-indented StringBuilder appends, pinyin lookup, URL encoding and query-string parsing, HTML
 * entity conversion, UTF-16 byte conversion, cookie parsing, JSON/JS pretty-printing, and
 * generated test data such as names, digit strings and ID-style codes. Most methods stand alone;
 * the state they share is static tables built once, chiefly the two entity dictionaries filled by
 * the static constructor and the pools and weight tables read by the generators. The URL methods
 * chain: ToUrlParam(string) creates a dictionary and fills it through SetUrlParam, which decodes
 * values through URLDecode with UTF-8 unless another encoding is passed. The two HTML methods
 * share one replacement loop that applies each dictionary key in turn to the output of the
 * previous key, so key order decides the result.
 */
using Microsoft.International.Converters.PinYinConverter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PelmeRia.Util
{
    /// <summary>
    /// 字符串工具库
    /// </summary>
    public static class StringHelper
    {
        #region 编码
        /// <summary>
        /// GBK and ANSI are resolved when the type initializes, together with the other static
        /// fields; if the platform cannot supply either code page, GetEncoding throws and every
        /// StringHelper member then fails with TypeInitializationException. Both fields are public
        /// and writable.
        /// </summary>
        public static Encoding GBK = Encoding.GetEncoding("GBK");
        public static Encoding ANSI = Encoding.GetEncoding("gb2312");
        #endregion

        /// <summary>
        /// 把集合的值用指定的分隔符号拼接
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static string ToString<T>(this IEnumerable<T> array, string split = ",")
        {
            // A null sequence gives an empty string rather than an exception. Because an
            // applicable instance method beats an extension, list.ToString() with no argument
            // still calls object.ToString; pass a separator or call StringHelper.ToString(list) to
            // reach this method.
            if (array == null) return string.Empty;
            StringBuilder builder = new StringBuilder();
            bool isFirst = true;

            foreach (var item in array)
            {
                // Null items are dropped entirely, separator included, so [1, null, 2] joins to
                // "1,2" and a sequence of only nulls gives "".
                if (item == null) continue;

                // isFirst stays true until the first non-null item is written, which keeps a
                // leading separator out even when the sequence starts with nulls.
                if (!isFirst) builder.Append(split);
                builder.Append(item.ToString());
                isFirst = false;
            }

            return builder.ToString();
        }

        #region string.Format
        /// <summary>
        /// 替换字符串的占位符
        /// </summary>
        /// <param name="format"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string FormatWith(this string format, params object[] items)
        {
            // A straight pass-through to string.Format: a null format throws
            // ArgumentNullException, and a placeholder such as {2} with only two items throws
            // FormatException. The format and f methods below behave the same.
            return string.Format(format, items);
        }

        /// <summary>
        /// 替换字符串的占位符
        /// </summary>
        /// <param name="format"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string format(this string format, params object[] items)
        {
            return string.Format(format, items);
        }

        /// <summary>
        /// 替换字符串的占位符
        /// </summary>
        /// <param name="format"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string f(this string format, params object[] items)
        {
            return string.Format(format, items);
        }
        #endregion

        /// <summary>
        /// 自动缩进的追加。
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="content"></param>
        /// <param name="tabCount"></param>
        public static void Append(this StringBuilder builder, string content, int tabCount)
        {
            // A tabCount of zero or less writes no tabs; content follows unchanged, and a null
            // content adds nothing after the tabs.
            for (int i = 0; i < tabCount; i++)
            {
                builder.Append('\t');
            }

            builder.Append(content);
        }

        /// <summary>
        /// 自动缩进的追加换行。
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="content"></param>
        /// <param name="tabCount"></param>
        public static void AppendLine(this StringBuilder builder, string content, int tabCount)
        {
            // Only the start of content is indented; if content itself holds line breaks, the
            // lines after the first get no tabs. The terminator comes from
            // StringBuilder.AppendLine, which is Environment.NewLine.
            for (int i = 0; i < tabCount; i++)
            {
                builder.Append('\t');
            }

            builder.AppendLine(content);
        }

        /// <summary>
        /// Strips runs of cha from both ends in place and leaves inner occurrences: "--a-b--" with
        /// '-' becomes "a-b". The trailing pass runs first, from the last index, and stops at the
        /// first other character; on a builder made only of cha it empties it, and the leading loop
        /// then stops at Length 0.
        /// </summary>
        public static void Trim(this StringBuilder builder, char cha)
        {
            for (int i = builder.Length - 1; i >= 0; i--)
            {
                if (builder[i] == cha)
                    builder.Remove(i, 1);
                else
                    break;
            }
            // Each Remove(0, 1) shifts all remaining characters, so a long leading run costs its
            // length times the builder length.
            while (builder.Length > 0 && builder[0] == cha)
                builder.Remove(0, 1);
        }

        /// <summary>
        /// Get bytes from a string using the encoding.
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="str"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] GetBytes(this Encoding encoding, string str, int offset, int len)
        {
            //这个问题好隐蔽呀，原来编码是用字符的个数，不是用byte的个数
            //当字符串中包含中文时，此时就很可能有问题了。
            return encoding.GetBytes(str.ToCharArray(), offset, len);
        }

        #region 拼音

        /// <summary>
        /// 获取汉子的拼音
        /// </summary>
        /// <param name="chineseChars"></param>
        /// <param name="withTone"></param>
        /// <returns></returns>
        public static string GetChineseSpell(this string chineseChars, bool withTone = false)
        {
            // Each character is converted on its own through the char overload and the pieces are
            // concatenated, so characters the lookup has no reading for come back as themselves
            // within the result. An empty string returns "" and a null string throws at the
            // foreach.
            string pingyin = string.Empty;
            foreach (char c in chineseChars)
            {
                string py = GetChineseSpell(c, withTone);
                if (pingyin == string.Empty)
                    pingyin = py;
                else
                    pingyin += py;
            }
            return pingyin;
        }
        /// <summary>
        /// 获取汉子的拼音
        /// </summary>
        /// <param name="cha"></param>
        /// <param name="withTone"></param>
        /// <returns></returns>
        public static string GetChineseSpell(this char cha, bool withTone = false)
        {
            // Only the first reading in the returned array is used, so for a character with
            // several readings the others are ignored.
            string[] pinyins = ChineseChar.GetChineseSpell(cha);
            // A null lookup result is treated as "no reading" and the character itself is
            // returned, which is how the string overload keeps letters, digits and punctuation.
            if (pinyins == null) return cha.ToString();
            string pinyin = pinyins[0];
            // Without tone, the last character of the reading is cut off; the code treats that
            // character as the tone mark. A reading of length zero would make Substring throw.
            if (!withTone)
                pinyin = pinyin.Substring(0, pinyin.Length - 1);
            return pinyin;
        }

        /// <summary>
        /// 获取字符串的拼音首字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetChineseSpellFirst(this string str)
        {
            // Unlike the GetChineseSpell overloads above, this does not use ChineseChar; the
            // result is whatever Pinyin.GetChineseSpell returns for str.
            return Pinyin.GetChineseSpell(str);
        }
        #endregion

        #region URLDecode,URLEncode
        /// <summary>
        /// 转成URL
        /// </summary>
        /// <param name="target"></param>
        /// <param name="encoding">如果为null将使用系统默认编码</param>
        /// <returns></returns>
        public static string URLEncode(this string target, Encoding encoding = null)
        {
            // A null encoding falls back to Encoding.Default, not the UTF-8 default of the
            // query-string methods below; encode and decode with the same encoding, or multi-byte
            // characters will not round-trip.
            if (encoding == null) encoding = Encoding.Default;
            return System.Web.HttpUtility.UrlEncode(target, encoding);
        }

        /// <summary>
        /// 解析URL
        /// </summary>
        /// <param name="target"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string URLDecode(this string target, Encoding encoding = null)
        {
            // Same Encoding.Default fallback as URLEncode; SetUrlParam always passes its own
            // encoding here, so values decoded there use UTF-8 unless told otherwise.
            if (encoding == null) encoding = Encoding.Default;
            return System.Web.HttpUtility.UrlDecode(target, encoding);
        }
        #endregion

        #region URL参数

        /// <summary>
        /// 获取URL中的参数数据集
        /// </summary>
        /// <param name="str">URL地址</param>
        /// <returns></returns>
        public static Dictionary<string, string> ToUrlParam(this string str)
        {
            // Equivalent to ToUrlParam(str, false): keys keep their case and values stay
            // undecoded, so "page?b=1&c=x=y&d" gives b="1", c="x=y" and d="".
            return ToUrlParam(str, setToLower: false);
        }

        /// <summary>
        /// 获取URL中的参数数据集
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <param name="setToLower">是否将参数名转成小写</param>
        /// <returns></returns>
        public static Dictionary<string, string> ToUrlParam(this string url, bool setToLower)
        {
            // A fresh dictionary is filled through SetUrlParam with clear left at true, doDecode
            // false and the default encoding, so each call returns a new dictionary owned by the
            // caller.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            bool setToLower2 = setToLower;
            dic.SetUrlParam(url, setToLower: setToLower2);
            return dic;
        }

        /// <summary>
        /// 把参数列表字典转成URL钱的QueryString
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="encod"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string ToUrlParam(this Dictionary<string, string> dic, bool encod = false, Encoding encoding = null)
        {
            // Pairs are written in the dictionary's enumeration order and joined by "&"; an empty
            // dictionary gives "" and a null dic throws at the foreach.
            if (encoding == null) encoding = DefaultUrlParamEncoding;
            string queryStr = string.Empty;
            foreach (var kv in dic)
            {
                if (queryStr != string.Empty) queryStr += "&";
                // With encod true, both key and value go through HttpUtility.UrlEncode in the
                // chosen encoding (UTF-8 by default), so "a b" becomes "a+b". With encod false
                // they are inserted raw, and a value holding "&" or "=" splits differently when
                // parsed back by SetUrlParam.
                if (encod)
                {
                    queryStr += "{0}={1}".fm(System.Web.HttpUtility.UrlEncode(kv.Key, encoding), System.Web.HttpUtility.UrlEncode(kv.Value, encoding));
                }
                else
                    queryStr += "{0}={1}".fm(kv.Key, kv.Value);
            }
            return queryStr;
        }

        /// <summary>
        /// One static default shared by the query-string builder above and the parser below, set
        /// once at type initialization.
        /// </summary>
        private static Encoding DefaultUrlParamEncoding = Encoding.UTF8;
        /// <summary>
        /// Parses a URL or a bare query string into dic. With clear false it merges into existing
        /// entries, and a repeated key overwrites the earlier value, both within one URL and
        /// against kept entries. Only values are decoded, and only when doDecode is true; keys are
        /// stored as written, or lower-cased with the current culture when setToLower is set. A
        /// null dic returns before url is touched; otherwise a null url throws at IndexOf.
        /// </summary>
        public static void SetUrlParam(this Dictionary<string, string> dic, string url, bool clear = true, bool setToLower = false, bool doDecode = false, Encoding encoding = null)
        {
            if (dic == null) return;
            if (clear) dic.Clear();

            //如果不指定编码格式，则使用UTF8解码
            if (encoding == null) encoding = DefaultUrlParamEncoding;

            //查找url中是否包含host部分，如果有，把host部分删掉。
            int index = url.IndexOf('?');
            // Only the text after the first '?' is kept. Without a '?', the whole string is parsed
            // as the query, so "a=1&b=2" works directly, but a path alone such as "page" becomes a
            // key with an empty value.
            if (index != -1)
            {
                url = url.Substring(index + 1);
            }

            var array = url.Split('&');
            foreach (var item in array)
            {
                // Segments that ___Helper.IsEmpty reports as empty are dropped before any
                // splitting.
                if (___Helper.IsEmpty(item)) continue;
                // A segment is split at every '=', and the pieces after the first are glued back
                // with "=", so "c=x=y" gives key "c" and value "x=y". A segment without '=' yields
                // its whole text as the key and "" as the value.
                var pair = item.Split('=');
                var key = pair[0];
                if (setToLower) key = key.ToLower();
                var value = string.Empty;
                if (pair.Length > 1)
                {
                    value = pair[1];
                    for (int i = 2; i < pair.Length; i++)
                    {
                        value = value + "=" + pair[i];
                    }
                }
                // Decoding happens after the value is reassembled, so an encoded "%3D" in the
                // value becomes "=" without affecting the split.
                if (doDecode) value = value.URLDecode(encoding);
                // The indexer assigns rather than calling Add, so a repeated key keeps its last
                // value instead of throwing.
                dic[key] = value;
            }
        }
        #endregion

        #region Html转义
        /// <summary>
        /// Character-to-escape table read by NormalToHtmlEscape.
        /// </summary>
        private static Dictionary<string, string> htmlEscape1 = new Dictionary<string, string>();
        /// <summary>
        /// Escape-to-character table read by HtmlEscapeToNormal.
        /// </summary>
        private static Dictionary<string, string> htmlEscape2 = new Dictionary<string, string>();
        /// <summary>
        /// Fills both tables once, before the class is first used. Setting a key that already
        /// exists replaces only its value, so for any key assigned more than once the last
        /// assignment decides what is produced.
        /// </summary>
        static StringHelper()
        {
            // "&" comes first, so the escapes written by the later keys are not escaped again.
            htmlEscape1["&"] = "&#38;";
            htmlEscape1["¡"] = "&iexcl;";
            htmlEscape1["Á"] = "&#193;";
            htmlEscape1["&Aacute;"] = "&aacute;";
            htmlEscape1["￠"] = "&cent;";
            htmlEscape1["Â"] = "&#194;";
            htmlEscape1["&circ;"] = "&acirc;";
            htmlEscape1["￡"] = "&pound;";
            htmlEscape1["Ã"] = "&#195;";
            htmlEscape1["&Atilde;"] = "&atilde;";
            htmlEscape1["¤"] = "&curren;";
            htmlEscape1["Ä"] = "&#196;";
            htmlEscape1["&Auml"] = "&auml;";
            htmlEscape1["￥"] = "&yen;";
            htmlEscape1["Å"] = "&#197;";
            htmlEscape1["&ring;"] = "&aring;";
            htmlEscape1["|"] = "&brvbar;";
            htmlEscape1["Æ"] = "&#198;";
            htmlEscape1["&AElig;"] = "&aelig;";
            htmlEscape1["§"] = "&sect;";
            htmlEscape1["Ç"] = "&#199;";
            htmlEscape1["&Ccedil;"] = "&ccedil;";
            htmlEscape1["¨"] = "&uml;";
            htmlEscape1["È"] = "&#200;";
            htmlEscape1["&Egrave;"] = "&egrave;";
            htmlEscape1["©"] = "&copy;";
            htmlEscape1["É"] = "&#201;";
            htmlEscape1["&Eacute;"] = "&eacute;";
            htmlEscape1["ª"] = "&ordf;";
            htmlEscape1["Ê"] = "&#202;";
            htmlEscape1["&Ecirc;"] = "&ecirc;";
            htmlEscape1["«"] = "&laquo;";
            htmlEscape1["Ë"] = "&#203;";
            htmlEscape1["&Euml;"] = "&euml;";
            htmlEscape1["¬"] = "&not;";
            htmlEscape1["Ì"] = "&#204;";
            htmlEscape1["&Igrave;"] = "&igrave;";
            htmlEscape1["/x7f"] = "&shy;";
            htmlEscape1["Í"] = "&#205;";
            htmlEscape1["&Iacute;"] = "&iacute;";
            htmlEscape1["®"] = "&reg;";
            htmlEscape1["Î"] = "&#206;";
            htmlEscape1["&Icirc;"] = "&icirc;";
            htmlEscape1["ˉ"] = "&macr;";
            htmlEscape1["Ï"] = "&#207;";
            htmlEscape1["&Iuml;"] = "&iuml;";
            htmlEscape1["°"] = "&deg;";
            htmlEscape1["Ð"] = "&#208;";
            htmlEscape1["&ETH;"] = "&ieth;";
            htmlEscape1["±"] = "&plusmn;";
            htmlEscape1["Ñ"] = "&#209;";
            htmlEscape1["&Ntilde;"] = "&ntilde;";
            htmlEscape1["²"] = "&sup2;";
            htmlEscape1["Ò"] = "&#210;";
            htmlEscape1["&Ograve;"] = "&ograve;";
            htmlEscape1["³"] = "&sup3;";
            htmlEscape1["Ó"] = "&#211;";
            htmlEscape1["&Oacute;"] = "&oacute;";
            htmlEscape1["′"] = "&acute;";
            htmlEscape1["Ô"] = "&#212;";
            htmlEscape1["&Ocirc;"] = "&ocirc;";
            htmlEscape1["μ"] = "&micro;";
            htmlEscape1["Õ"] = "&#213;";
            htmlEscape1["&Otilde;"] = "&otilde;";
            htmlEscape1["¶"] = "&para;";
            htmlEscape1["Ö"] = "&#214;";
            htmlEscape1["&Ouml;"] = "&ouml;";
            htmlEscape1["·"] = "&middot;";
            // This key is set twice in a row; only the second value, "&divide;", remains.
            htmlEscape1["&times;"] = "÷";
            htmlEscape1["&times;"] = "&divide;";
            htmlEscape1["¸"] = "&cedil;";
            htmlEscape1["Ø"] = "&#216;";
            htmlEscape1["&Oslash;"] = "&oslash;";
            htmlEscape1["¹"] = "&sup1;";
            htmlEscape1["Ù"] = "&#217;";
            htmlEscape1["&Ugrave;"] = "&ugrave;";
            htmlEscape1["º"] = "&ordm;";
            htmlEscape1["Ú"] = "&#218;";
            htmlEscape1["&Uacute;"] = "&uacute;";
            htmlEscape1["»"] = "&raquo;";
            htmlEscape1["Û"] = "&#219;";
            htmlEscape1["&Ucirc;"] = "&ucirc;";
            htmlEscape1["¼"] = "&frac14;";
            htmlEscape1["Ü"] = "&#220;";
            htmlEscape1["&Uuml;"] = "&uuml;";
            htmlEscape1["½"] = "&frac12;";
            htmlEscape1["Ý"] = "&#221;";
            htmlEscape1["&Yacute;"] = "&yacute;";
            htmlEscape1["¾"] = "&frac34;";
            htmlEscape1["Þ"] = "&#222;";
            htmlEscape1["&THORN;"] = "&thorn;";
            htmlEscape1["¿"] = "&iquest;";
            htmlEscape1["ß"] = "&#223;";
            htmlEscape1["&szlig;"] = "&yuml;";
            htmlEscape1["À"] = "&Agrave;";
            htmlEscape1["à"] = "&#224;";
            htmlEscape1["\""] = "&quot;";
            htmlEscape1["&"] = "&amp;";
            htmlEscape1["<"] = "&lt;";
            htmlEscape1[">"] = "&gt;";
            htmlEscape1[" "] = "&nbsp;";
            // These five keys already exist, so only their values change; the numeric forms here
            // are what NormalToHtmlEscape produces, e.g. "<" becomes "&#60;" and a space becomes
            // "&#160;".
            htmlEscape1["\""] = "&#34;";
            htmlEscape1["&"] = "&#38;";
            htmlEscape1["<"] = "&#60;";
            htmlEscape1[">"] = "&#62;";
            htmlEscape1[" "] = "&#160;";

            // The named and numeric forms of an escape map back to one character, so "&lt;" and
            // "&#60;" both decode to "<". Keys are matched as exact, case-sensitive substrings, so
            // "&LT;" stays as written.
            htmlEscape2["&quot;"] = "\"";
            htmlEscape2["&lt;"] = "<";
            htmlEscape2["&gt;"] = ">";
            htmlEscape2["&nbsp;"] = " ";
            htmlEscape2["&#34;"] = "\"";
            htmlEscape2["&#60;"] = "<";
            htmlEscape2["&#62;"] = ">";
            htmlEscape2["&#160;"] = " ";
            htmlEscape2["&iexcl;"] = "¡";
            htmlEscape2["&Aacute;"] = "Á";
            htmlEscape2["&aacute;"] = "á";
            htmlEscape2["&#161;"] = "¡";
            htmlEscape2["&#193;"] = "Á";
            htmlEscape2["&#225;"] = "á";
            htmlEscape2["&cent;"] = "￠";
            htmlEscape2["&circ;"] = "Â";
            htmlEscape2["&acirc;"] = "â";
            htmlEscape2["&#162;"] = "￠";
            htmlEscape2["&#194;"] = "Â";
            htmlEscape2["&#226"] = "â";
            htmlEscape2["&pound;"] = "￡";
            htmlEscape2["&Atilde;"] = "Ã";
            htmlEscape2["&atilde;"] = "ã";
            htmlEscape2["&#163;"] = "￡";
            htmlEscape2["&#195;"] = "Ã";
            htmlEscape2["&#227;"] = "ã";
            htmlEscape2["&curren;"] = "¤";
            htmlEscape2["&Auml"] = "Ä";
            htmlEscape2["&auml;"] = "ä";
            htmlEscape2["&#164;"] = "¤";
            htmlEscape2["&#196;"] = "Ä";
            htmlEscape2["&#228;"] = "ä";
            htmlEscape2["&yen;"] = "￥";
            htmlEscape2["&ring;"] = "Å";
            htmlEscape2["&aring;"] = "å";
            htmlEscape2["&#165;"] = "￥";
            htmlEscape2["&#197;"] = "Å";
            htmlEscape2["&#229;"] = "å";
            htmlEscape2["&brvbar;"] = "|";
            htmlEscape2["&AElig;"] = "Æ";
            htmlEscape2["&aelig;"] = "æ";
            htmlEscape2["&#166;"] = "|";
            htmlEscape2["&#198;"] = "Æ";
            htmlEscape2["&#230;"] = "æ";
            htmlEscape2["&sect;"] = "§";
            htmlEscape2["&Ccedil;"] = "Ç";
            htmlEscape2["&ccedil;"] = "ç";
            htmlEscape2["&#167;"] = "§";
            htmlEscape2["&#199;"] = "Ç";
            htmlEscape2["&#231;"] = "ç";
            htmlEscape2["&uml;"] = "¨";
            htmlEscape2["&Egrave;"] = "È";
            htmlEscape2["&egrave;"] = "è";
            htmlEscape2["&#168;"] = "¨";
            htmlEscape2["&#200;"] = "È";
            htmlEscape2["&#232;"] = "è";
            htmlEscape2["&copy;"] = "©";
            htmlEscape2["&Eacute;"] = "É";
            htmlEscape2["&eacute;"] = "é";
            htmlEscape2["&#169;"] = "©";
            htmlEscape2["&#201;"] = "É";
            htmlEscape2["&#233;"] = "é";
            htmlEscape2["&ordf;"] = "a";
            htmlEscape2["&Ecirc;"] = "Ê";
            htmlEscape2["&ecirc;"] = "ê";
            htmlEscape2["&#170;"] = "a";
            htmlEscape2["&#202;"] = "Ê";
            htmlEscape2["&#234;"] = "ê";
            htmlEscape2["&laquo;"] = "«";
            htmlEscape2["&Euml;"] = "Ë";
            htmlEscape2["&euml;"] = "ë";
            htmlEscape2["&#171;"] = "«";
            htmlEscape2["&#203;"] = "Ë";
            htmlEscape2["&#235;"] = "ë";
            htmlEscape2["&not;"] = "¬";
            htmlEscape2["&Igrave;"] = "Ì";
            htmlEscape2["&igrave;"] = "ì";
            htmlEscape2["&#172;"] = "¬";
            htmlEscape2["&#204;"] = "Ì";
            htmlEscape2["&#236;"] = "ì";
            htmlEscape2["&shy;"] = "/x7f";
            htmlEscape2["&Iacute;"] = "Í";
            htmlEscape2["&iacute;"] = "í";
            htmlEscape2["&#173;"] = "/x7f";
            htmlEscape2["&#205;"] = "Í";
            htmlEscape2["&#237;"] = "í";
            htmlEscape2["&reg;"] = "®";
            htmlEscape2["&Icirc;"] = "Î";
            htmlEscape2["&icirc;"] = "î";
            htmlEscape2["&#174;"] = "®";
            htmlEscape2["&#206;"] = "Î";
            htmlEscape2["&#238;"] = "î";
            htmlEscape2["&macr;"] = "ˉ";
            htmlEscape2["&Iuml;"] = "Ï";
            htmlEscape2["&iuml;"] = "ï";
            htmlEscape2["&#175;"] = "ˉ";
            htmlEscape2["&#207;"] = "Ï";
            htmlEscape2["&#239;"] = "ï";
            htmlEscape2["&deg;"] = "°";
            htmlEscape2["&ETH;"] = "Ð";
            htmlEscape2["&ieth;"] = "ð";
            htmlEscape2["&#176;"] = "°";
            htmlEscape2["&#208;"] = "Ð";
            htmlEscape2["&#240;"] = "ð";
            htmlEscape2["&plusmn;"] = "±";
            htmlEscape2["&Ntilde;"] = "Ñ";
            htmlEscape2["&ntilde;"] = "ñ";
            htmlEscape2["&#177;"] = "±";
            htmlEscape2["&#209;"] = "Ñ";
            htmlEscape2["&#241;"] = "ñ";
            htmlEscape2["&sup2;"] = "2";
            htmlEscape2["&Ograve;"] = "Ò";
            htmlEscape2["&ograve;"] = "ò";
            htmlEscape2["&#178;"] = "2";
            htmlEscape2["&#210;"] = "Ò";
            htmlEscape2["&#242;"] = "ò";
            htmlEscape2["&sup3;"] = "3";
            htmlEscape2["&Oacute;"] = "Ó";
            htmlEscape2["&oacute;"] = "ó";
            htmlEscape2["&#179;"] = "3";
            htmlEscape2["&#211;"] = "Ó";
            htmlEscape2["&#243;"] = "ó";
            htmlEscape2["&acute;"] = "′";
            htmlEscape2["&Ocirc;"] = "Ô";
            htmlEscape2["&ocirc;"] = "ô";
            htmlEscape2["&#180;"] = "′";
            htmlEscape2["&#212;"] = "Ô";
            htmlEscape2["&#244;"] = "ô";
            htmlEscape2["&micro;"] = "μ";
            htmlEscape2["&Otilde;"] = "Õ";
            htmlEscape2["&otilde;"] = "õ";
            htmlEscape2["&#181;"] = "μ";
            htmlEscape2["&#213;"] = "Õ";
            htmlEscape2["&#245;"] = "õ";
            htmlEscape2["&para;"] = "¶";
            htmlEscape2["&Ouml;"] = "Ö";
            htmlEscape2["&ouml;"] = "ö";
            htmlEscape2["&#182;"] = "¶";
            htmlEscape2["&#214;"] = "Ö";
            htmlEscape2["&#246;"] = "ö";
            htmlEscape2["&middot;"] = "·";
            htmlEscape2["&times;"] = "&times;";
            htmlEscape2["&divide;"] = "÷";
            htmlEscape2["&#183;"] = "·";
            htmlEscape2["&#215;"] = "&times;";
            htmlEscape2["&#247;"] = "÷";
            htmlEscape2["&cedil;"] = "¸";
            htmlEscape2["&Oslash;"] = "Ø";
            htmlEscape2["&oslash;"] = "ø";
            htmlEscape2["&#184;"] = "¸";
            htmlEscape2["&#216;"] = "Ø";
            htmlEscape2["&#248;"] = "ø";
            htmlEscape2["&sup1;"] = "1";
            htmlEscape2["&Ugrave;"] = "Ù";
            htmlEscape2["&ugrave;"] = "ù";
            htmlEscape2["&#185;"] = "1";
            htmlEscape2["&#217;"] = "Ù";
            htmlEscape2["&#249;"] = "ù";
            htmlEscape2["&ordm;"] = "o";
            htmlEscape2["&Uacute;"] = "Ú";
            htmlEscape2["&uacute;"] = "ú";
            htmlEscape2["&#186;"] = "o";
            htmlEscape2["&#218;"] = "Ú";
            htmlEscape2["&#250;"] = "ú";
            htmlEscape2["&raquo;"] = "»";
            htmlEscape2["&Ucirc;"] = "Û";
            htmlEscape2["&ucirc;"] = "û";
            htmlEscape2["&#187;"] = "»";
            htmlEscape2["&#219;"] = "Û";
            htmlEscape2["&#251;"] = "û";
            htmlEscape2["&frac14;"] = "¼";
            htmlEscape2["&Uuml;"] = "Ü";
            htmlEscape2["&uuml;"] = "ü";
            htmlEscape2["&#188;"] = "¼";
            htmlEscape2["&#220;"] = "Ü";
            htmlEscape2["&#252;"] = "ü";
            htmlEscape2["&frac12;"] = "½";
            htmlEscape2["&Yacute;"] = "Ý";
            htmlEscape2["&yacute;"] = "ý";
            htmlEscape2["&#189;"] = "½";
            htmlEscape2["&#221;"] = "Ý";
            htmlEscape2["&#253;"] = "ý";
            htmlEscape2["&frac34;"] = "¾";
            htmlEscape2["&THORN;"] = "Þ";
            htmlEscape2["&thorn;"] = "þ";
            htmlEscape2["&#190;"] = "¾";
            htmlEscape2["&#222;"] = "Þ";
            htmlEscape2["&#254;"] = "þ";
            htmlEscape2["&iquest;"] = "¿";
            htmlEscape2["&szlig;"] = "ß";
            htmlEscape2["&yuml;"] = "ÿ";
            htmlEscape2["&#191;"] = "¿";
            htmlEscape2["&#223;"] = "ß";
            htmlEscape2["&#255;"] = "ÿ";
            htmlEscape2["&Agrave;"] = "À";
            htmlEscape2["&agrave;"] = "à";
            htmlEscape2["&#192;"] = "À";
            htmlEscape2["&#224;"] = "à";
            // The ampersand comes last, so an escaped escape such as "&amp;lt;" is decoded once,
            // to "&lt;".
            htmlEscape2["&amp;"] = "&";
            htmlEscape2["&#38;"] = "&";
        }
        /// <summary>
        /// Html转义符转为字符
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string HtmlEscapeToNormal(this string html)
        {
            // Works key by key over the whole string: each key's occurrences are replaced, and the
            // result is passed on to the next key. For example, "&lt;b&gt; &amp;" becomes "<b> &"
            // after the "&lt;", "&gt;" and finally "&amp;" passes. A null html throws at the first
            // Contains.
            var result = html;
            foreach (var key in htmlEscape2.Keys)
            {
                // A key that is not present costs one Contains scan and no allocation; when no key
                // matches, the input string itself is returned.
                if (!result.Contains(key)) continue;
                //按原字符串长度的2倍分配内存
                StringBuilder sb = new StringBuilder(html.Length * 2);
                int index = 0;
                // The scan runs left to right and resumes just after each match, so matches never
                // overlap, and the text inserted for this key is not rescanned by the same key.
                int oldIndex = result.IndexOf(key, index);
                while (oldIndex != -1)
                {
                    sb.Append(result, index, oldIndex - index);
                    sb.Append(htmlEscape2[key]);
                    index = oldIndex + key.Length;
                    oldIndex = result.IndexOf(key, index);
                }
                // Copies the tail after the last match; when the key ends the string, index equals
                // Length and nothing is added.
                if (index < result.Length)
                    sb.Append(result, index, result.Length - index);

                result = sb.ToString();
            }
            return result;
        }
        /// <summary>
        /// 把字符转为Html转义符
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string NormalToHtmlEscape(this string html)
        {
            // Example: "a<b" becomes "a&#60;b". The "&" pass comes first and finds nothing; the
            // later "<" pass then inserts an "&" that the "&" pass never sees. A null html throws
            // at the first Contains.
            string _result = html;
            // This runs the same chained replacement as HtmlEscapeToNormal, but with the
            // character-to-escape table. "&" is its first key, so escapes created by later keys
            // are left alone.
            foreach (string var in htmlEscape1.Keys)
            {
                if (!_result.Contains(var)) continue;
                //按原字符串长度的2倍分配内存
                StringBuilder _sb = new StringBuilder(html.Length * 2);
                int _index = 0;
                int _oldIndex = _result.IndexOf(var, _index);
                while (_oldIndex != -1)
                {
                    _sb.Append(_result, _index, _oldIndex - _index);
                    _sb.Append(htmlEscape1[var]);
                    _index = _oldIndex + var.Length;
                    _oldIndex = _result.IndexOf(var, _index);
                }
                if (_index < _result.Length)
                    _sb.Append(_result, _index, _result.Length - _index);
                _result = _sb.ToString();
            }
            return _result;
        }

        #endregion

        #region 字符串转Byte数组

        /// <summary>
        /// 字符串转Byte数组
        /// </summary>
        /// <param name="content">待转成Byte数组的字符串</param>
        /// <returns>转换后的Byte数组</returns>
        public static byte[] GetUnicodeBytes(this string content)
        {
            // Produces UTF-16 little-endian bytes, two per char and four for a surrogate pair:
            // "AB" gives 41 00 42 00 in hex. No byte order mark is added, and an empty string
            // gives an empty array.
            return Encoding.Unicode.GetBytes(content);
        }

        /// <summary>
        /// 字符串转Byte数组，每连续两个字节前后进行一次交换
        /// </summary>
        /// <param name="content">待转成Byte数组的字符串</param>
        /// <returns>转换后的Byte数组</returns>
        public static byte[] GetUnicodeBytesNet(this string content)
        {
            // The UTF-16 output always has an even length, so each pair [i, i+1] exists. Swapping
            // every pair turns "AB" from 41 00 42 00 into 00 41 00 42, the big-endian order. A
            // null content throws ArgumentNullException from GetBytes.
            byte[] data = Encoding.Unicode.GetBytes(content);

            byte temp;

            for (int iii = 0; iii < data.Length; iii += 2)
            {
                temp = data[iii];
                data[iii] = data[iii + 1];
                data[iii + 1] = temp;
            }

            return data;
        }

        #endregion

        #region Cookie
        /// <summary>
        /// 字符串转Cookie，目前还有点问题。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Dictionary<string, System.Net.Cookie> ToCookies(this string str)
        {
            // Names and values are trimmed, so " a=1; b=2" gives keys "a" and "b" with values "1"
            // and "2", and a repeated name keeps the last cookie. Each Cookie gets only a name and
            // a value, so attributes such as "path=/" become ordinary entries named "path".
            Dictionary<string, System.Net.Cookie> dic = new Dictionary<string, System.Net.Cookie>();
            // A segment without '=', such as the empty one after a trailing ';', is skipped. A
            // segment is split at its first '=' only.
            string[] array = str.Split(';');
            foreach (var item in array)
            {
                var pair = item.Split(new char[] { '=' }, 2);
                if (pair.Length < 2) continue;
                var name = pair[0].Trim();
                var value = pair[1].Trim();
                // System.Net.Cookie validates its arguments. An empty name, as from a segment like
                // "=x", throws CookieException, and the whole call fails instead of skipping that
                // segment.
                var cookie = new System.Net.Cookie(name, value);
                dic[name] = cookie;
            }
            return dic;
        }
        #endregion

        #region string

        /// <summary>
        /// Decodes len bytes from buffer starting at offset, then advances offset by len, so
        /// consecutive calls read consecutive fields: offset 0 with len 4 reads bytes 0-3 and
        /// leaves offset at 4. Here len counts bytes, unlike the character count taken by GetBytes
        /// above. If GetString throws, offset is left unchanged.
        /// </summary>
        public static string GetString(this Encoding encoding, byte[] buffer, ref int offset, int len)
        {
            var str = encoding.GetString(buffer, offset, len);
            offset = offset + len;
            return str;
        }
        #endregion

        #region 字符串化JSON格式
        /// <summary>
        /// JSON字符串格式化
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static string FormatJson(this string jsonString)
        {
            // Uses ',' as the line-break character, so each member goes on its own line; '[' and
            // ']' get no special handling.
            return FormatToRead(jsonString, ',');
        }

        /// <summary>
        /// JS代码格式化
        /// </summary>
        /// <param name="jsString"></param>
        /// <returns></returns>
        public static string FormatJS(this string jsString)
        {
            // Uses ';' in place of ',', so each statement ends a line and commas stay inline.
            return FormatToRead(jsString, ';');
        }

        /// <summary>
        /// A single pass with two flags. quotationBegin copies everything verbatim until the next
        /// '"', so braces and separators inside strings are left alone. needLineBreak marks that
        /// the next visible character starts a line and needs tabCount tabs first. For example,
        /// {"a":1} with ',' becomes a line break, "{", then a tab and "a":1, then "}" on its own
        /// line and a final line break.
        /// </summary>
        public static string FormatToRead(this string jsonString, char lineSplitChar)
        {
            // arr only gathers the four special characters; begin, end, split and quotation are
            // read from it once and never change.
            char[] arr = { '{', '}', lineSplitChar, '"' };
            char begin = arr[0];
            char end = arr[1];
            char split = arr[2];
            char quotation = arr[3];

            // Only '\n' is removed; a '\r' from Windows line endings stays in the text and is
            // copied like any other character, as are spaces and tabs already in the input.
            jsonString = Regex.Replace(jsonString, "\\n", "");  //去掉已有的换行
            StringBuilder jsonFormat = new StringBuilder();
            int tabCount = 0;

            bool needLineBreak = false;

            bool quotationBegin = false;

            // The first character is read before the loop, so an empty input, or one made only of
            // '\n', throws IndexOutOfRangeException here.
            char ch = jsonString[0];
            char chNext = ch;
            for (int i = 0; i < jsonString.Length; i++)
            {
                ch = jsonString[i];
                if (i + 1 < jsonString.Length)
                    chNext = jsonString[i + 1];
                else
                    chNext = '\0';

                // Inside a quoted run no indentation or line breaks are written; the closing quote
                // is appended and ends the run.
                if (quotationBegin)
                {
                    jsonFormat.Append(ch);
                    if (ch == quotation) quotationBegin = false;
                }
                else if (ch == begin)//开始符号
                {
                    #region 开始{
                    // An opening brace always starts on a fresh line, even at the very beginning,
                    // so the output begins with a line break; the brace sits at the current depth
                    // and its contents one level deeper.
                    jsonFormat.AppendLine();
                    jsonFormat.Append('\t', tabCount);
                    jsonFormat.Append(ch);
                    jsonFormat.AppendLine();
                    tabCount++;
                    needLineBreak = true;
                    #endregion
                }
                else if (ch == end)//结束符号
                {
                    #region 结束}
                    // Depth drops before the brace is written so that "}" lines up with its "{".
                    // More "}" than "{" makes tabCount negative, and Append('\t', negative) throws
                    // ArgumentOutOfRangeException.
                    tabCount--;
                    jsonFormat.AppendLine();
                    jsonFormat.Append('\t', tabCount);
                    jsonFormat.Append(ch);
                    // A separator right after "}" stays on the same line as "},"; i++ skips it so
                    // the split branch does not add a second line break.
                    if (chNext == split)
                    {
                        jsonFormat.Append(chNext);
                        i++;//忽略下一个
                    }
                    // Both brace branches end with a line break and also begin with one, so "}}"
                    // leaves an empty line between the two braces.
                    jsonFormat.AppendLine();
                    needLineBreak = true;
                    #endregion
                }
                else if (ch == split)//换行
                {
                    #region 换行，
                    // The separator stays at the end of its line; indentation for the next line is
                    // added later through needLineBreak, not here.
                    jsonFormat.Append(ch);
                    jsonFormat.AppendLine();
                    needLineBreak = true;
                    #endregion
                }
                else if (ch == quotation)//开始引用
                {
                    // A quote at the start of a line gets its indentation here, in the same way as
                    // the plain characters below.
                    if (needLineBreak)
                    {
                        jsonFormat.Append('\t', tabCount);
                        needLineBreak = false;
                    }
                    jsonFormat.Append(ch);
                    quotationBegin = true;
                }
                else
                {
                    // Indentation is written only before the first plain or quote character after a
                    // line break. The other characters on the line follow without extra tabs.
                    if (needLineBreak)
                    {
                        jsonFormat.Append('\t', tabCount);
                        needLineBreak = false;
                    }

                    jsonFormat.Append(ch);
                }
            }
            string str = jsonFormat.ToString();
            return str;
        }
        #endregion

        #region 随机数据

        /// <summary>
        /// 用于随机生成姓名的姓
        /// </summary>
        static string[] _crabofirstName = {
                "白", "毕", "蔡", "曹", "岑",
                "常", "车", "陈", "成", "程",
                "池", "邓", "丁", "范", "方",
                "樊", "费", "冯", "符", "傅",
                "甘", "高", "葛", "龚", "古",
                "关", "郭", "韩", "何", "贺",
                "洪", "侯", "胡", "华", "黄",
                "霍", "简", "江", "姜", "蒋",
                "金", "康", "柯", "孔", "赖",
                "乐", "雷", "黎", "李", "连",
                "廉", "梁", "廖", "林", "凌",
                "刘", "柳", "龙", "卢", "鲁",
                "陆", "路", "吕", "罗", "骆",
                "马", "梅", "孟", "莫", "母",
                "穆", "倪", "宁", "欧", "区",
                "潘", "彭", "蒲", "皮", "齐",
                "戚", "钱", "强", "秦", "丘",
                "邱", "饶", "任", "沈", "盛",
                "施", "石", "时", "史", "苏",
                "孙", "谭", "汤", "唐", "陶",
                "田", "童", "涂",
                "王", "危", "韦", "卫",
                "魏", "温", "文", "翁", "巫",
                "邬", "吴", "伍", "武", "席",
                "夏", "萧", "谢", "辛", "邢",
                "徐", "许", "薛", "严", "颜",
                "杨", "叶", "易", "殷", "尤",
                "于", "余", "俞", "虞", "元",
                "袁", "岳", "云", "曾", "詹",
                "张", "章", "赵", "郑", "钟",
                "周", "邹", "朱", "褚", "庄", "卓"
            };

        /// <summary>
        /// 用于随机生成身份证号的行政区划代码
        /// </summary>
        static string[] _crabodistrict = { "350201", "350202", "350203", "350204", "350205", "350206", "350211", "350205", "350213" };

        #endregion

        #region 随机生成姓名
        /// <summary>
        /// 用于随机生成姓名的名
        /// </summary>
        static string lastNames = "怡君雅婷欣雯家豪宗翰惠志心建宏佳蓉佩珊靜玲俊颖峻元致卿香亭岳姬凡珍雨云伶婉郁如玉宜彥廷冠宇詩承涵慧琪文柏思玉淑芬琬铭萍萱信娟馨儀威哲智芳桦珮瑜嘉依维筱士荣筑洁明安孟儒于美鸿霖毅璇良政强琳仁书凯盈妤翔子动博华远轩千莉立菁贞舒茹佑姿吟秀容人玲世育诚蕙伊圣均英振彬萤男律镇昱成庭靖晓中恩德齐真乃敏秋达可忠姵凤媛弘意昌燕丽宛杰国正龙逸群奕祥晴裕东婕念均慈玫竹民淳薇芸湘谚耀巧纯峰倩兴杨甫瑄玟健俐景尧秉帧吉大为青斌永妏超辉启邦易尚宁妮雄云祐璋力咏金瑞骏昆汉胜利彰琦伯柔虹修妍鼎勇辰蓓俞坚筠琴允村平品音震任自竣仲源鹏亚谕";
        #endregion

        #region 随机生成REST的账号
        /// <summary>
        /// Pools indexed by the generators: 52 letters, the same letters plus 10 digits (62
        /// characters), and the 10 digits.
        /// </summary>
        static string enchars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        static string enpwds = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        static string nums = "0123456789";
        #endregion

        /// <summary>
        /// 随机生成姓名
        /// </summary>
        /// <returns></returns>
        public static string GenChineseName()
        {
            // The surname comes from _crabofirstName, whose entries are all single characters,
            // plus two characters picked independently from lastNames. The name is therefore three
            // characters, and the two given-name characters may repeat. Each pick uses Next(0, 0,
            // length) as an index into its pool.
            return _crabofirstName[___Helper.Next(0, 0, _crabofirstName.Length)]
                 + lastNames[___Helper.Next(0, 0, lastNames.Length)]
                 + lastNames[___Helper.Next(0, 0, lastNames.Length)];
        }


        /// <summary>
        /// 随机生成汉字
        /// </summary>
        /// <param name="charLen">汉字的数量</param>
        /// <returns></returns>
        public static string GenChineseChars(int charLen)
        {
            Int32 section, pos;
            string abc = string.Empty;
            // Each character is built from a GB2312 row and position, each offset by 160 to form
            // the two bytes: row 16, position 1 gives bytes 176 and 161. Rows come from Next(0,
            // 16, 88) and positions from Next(0, 1, 94), except that row 55 uses Next(0, 1, 90). A
            // charLen of 0 or less returns "".
            for (int i = 0; i < charLen; i++)
            {
                section = ___Helper.Next(0, 16, 88);//控制GB区位码范围
                if (section == 55)
                {
                    pos = ___Helper.Next(0, 1, 90);
                }
                else
                {
                    pos = ___Helper.Next(0, 1, 94);
                }
                // The GB2312 encoding is looked up again on every iteration rather than taken from
                // the ANSI field; each byte pair is decoded separately, and the string grows by
                // concatenation.
                abc += Encoding.GetEncoding("GB2312").GetString(new byte[] { Convert.ToByte(section + 160), 
                        Convert.ToByte(pos + 160) });
            }
            return abc;
        }

        /// <summary>
        /// 生成随机字母字符串
        /// </summary>
        /// <param name="count">字符串长度</param>
        /// <returns></returns>
        public static string GenEngishChars(int count)
        {
            // A count of 0 gives ""; a negative count throws OverflowException from the array
            // allocation. Characters are drawn independently, so repeats occur.
            char[] outs = new char[count];
            for (int i = 0; i < count; i++)
            {
                // Next excludes its upper bound, so the pool's length lets its last character be
                // picked too. The same pattern is used in GenNumber and GenEngishCharsNumber.
                outs[i] = enchars[___Helper.Next(0, 0, enchars.Length)];
            }
            return new string(outs);
        }


        /// <summary>
        /// 生成随机数字字符串
        /// </summary>
        /// <param name="count">字符串长度</param>
        /// <returns></returns>
        public static string GenNumber(int count)
        {
            char[] outs = new char[count];
            for (int i = 0; i < count; i++)
            {
                // Leading zeros are possible, so the result is a digit string of exactly count
                // characters, not a number.
                outs[i] = nums[___Helper.Next(0, 0, nums.Length)];
            }
            return new string(outs);
        }

        /// <summary>
        /// 生成随机字母字符串(数字字母混和)
        /// </summary>
        /// <param name="count">字符串长度</param>
        /// <returns></returns>
        public static string GenEngishCharsNumber(int count)
        {
            char[] outs = new char[count];
            for (int i = 0; i < count; i++)
            {
                // Same draw as GenEngishChars over the 62-character pool, so a result may contain
                // no digit, or no letter, at all.
                outs[i] = enpwds[___Helper.Next(0, 0, enpwds.Length)];
            }
            return new string(outs);
        }

        /// <summary>  
        /// 随机生成手机号
        /// </summary>  
        /// <returns></returns>  
        public static string GenMobileNumber()
        {
            // Joins "13", one digit from Next(0, 0, 10) and eight digits from GenNumber as text;
            // with a single-digit draw this gives 11 characters.
            string res = "13" + ___Helper.Next(0, 0, 10) + GenNumber(8);
            return res;
        }

        /// <summary>  
        /// 根据GB2260－2002 随机生成身份证号
        /// </summary>  
        /// <returns></returns>  
        public static string GenChinesePinCode()
        {
            // Builds the 17-character body. It holds a 6-digit district chosen by Next(0, 0, 9)
            // from the nine codes, "19" and a two-digit year from Next(0, 50, 92), then month and
            // day padded to two digits, and a sequence from Next(0, 1, 600) padded to three.
            int year = ___Helper.Next(0, 50, 92), month = ___Helper.Next(0, 1, 13);
            // The day is 1-30, but no later than the last day of that month.
            string strPinCode = String.Format("{0}19{1}{2:00}{3:00}{4:000}",
                                     _crabodistrict[___Helper.Next(0, 0, 9)],
                                     year,  //50-92
                                     month,
                                     ___Helper.Next(0, 1, Math.Min(31, DateTime.DaysInMonth(1900 + year, month) + 1)),
                                     ___Helper.Next(0, 1, 600));
            // The check character is the weighted digit sum mod 11, used as an index into
            // _chrVerify. For body 35020119800101001 the products sum to 155; 155 mod 11 is 1, and
            // _chrVerify[1] is '0', giving 350201198001010010.
            char[] strArray = strPinCode.ToCharArray();
            int iSum = 0;
            // Only the first 17 of the 18 weights in _intWeight are read, one per body digit.
            for (int i = 0; i < 17; ++i)
            {
                // Each character is parsed as a digit through its one-character string; every body
                // character is a digit because all parts of the format are numeric.
                iSum += Convert.ToUInt16(strArray[i].ToString()) * _intWeight[i];
            }
            iSum %= 11;
            strPinCode += _chrVerify[iSum];
            return strPinCode;
        }

        /// <summary>
        /// 返回校验码数组
        /// </summary>
        static char[] _chrVerify = { '1', '0', 'X', '9', '8', '7', '6', '5', '4', '3', '2' };

        /// <summary>
        /// 校验位码权数
        /// </summary>
        static int[] _intWeight ={
                    7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2, 1
                };

        /// <summary>
        /// 用于随机生成祝福的祝福语
        /// </summary>
        static string[] BlessingArray ={
"生活可以是平淡的，犹如蓝天下碧蓝的湖水。",
            "生活可以是诗，在一路的奔腾中高歌。",
            "如果一滴水代表一个祝福，我送你一个东海；",
            "如果一颗星代表一份幸福，我送你一条银河；",
            "如果一棵树代表一份思念，我送你一片森林。",
            "送你一座海岛，在你失意时停靠；",
            "送你一个港弯，在你疲倦时躲浪；",
            "送你一对翅膀，在你安逸时飞翔；",
            "送你一份快乐，在你伤怀时一笑；",
            "岁月流走，蓦然回首，一声问候醇绵依旧。",
            "思念是一季的花香，漫过山谷，笼罩你我;",
            "祝福是无边的关注，溢出眼睛，直到心底，愿愉快伴你一生。 ",
            "有一种气叫运气，它能让你逢凶化吉，遇难呈祥；",
            "有一种气叫福气，它能让你一生无忧，平平安安。",
            "送你阳光，替你把痛苦蒸发。",
            "送你细雨，替你把龌龊冲刷。",
            "送你流星，替你带走噩梦。",
            "送你彩霞，替你招徕鲜艳的百花。",
            "送你一朵玫瑰花，传情达意全靠它。",
            "送你一朵大桃花，时来运转有赖它。",
            "送你一碗豆腐花，要你一天到晚笑哈哈。",
            "把我的问候，拜托嫦娥挂在那金树儿上，在漆黑的夜里，让你看得到；",
            "把我的问候，轻轻地洒在风里，就算你在天涯海角，也能让你感受得到。",
            "打开的是吉祥，看到的是鸿运，愿所有期望和祝福涌向您;",
            "用我诚挚的祝福做你前行的帆，用你执着的信念做你前进的桨。",
            "仰首是春，俯首是秋，愿所有的幸福都陪伴着你；",
            "月圆是诗，月缺是画，愿所有的欢乐都追随着你。",
            "晚上笑一笑睡个美满觉，早晨笑一笑生活有情调;",
            "工作之余笑一笑欢喜又热闹，烦恼之时笑一笑忧愁全抛掉;",
            "在我心灵的百花园里，采集金色的鲜花，我把最鲜艳的一朵给你，作为我对你的问候。",
            "花落的声音风知道，思念的感觉心知道，寒冷的温度冬知道，我的祝福你知道;",
            "让风吹走你的忧愁；让雨洗掉你的烦恼；",
            "让阳光带给你温暖；让月亮带给你温馨；",
            "摘一千颗星星照亮你的前程 ",
            "种一千朵玫瑰陶醉你的心情;",
            "心中若无烦愁事，便是此生好时节!",
            "折一千只纸鹤放飞你的欢乐",
            "找一千种理由让你幸福安宁;",
            "喜欢一种声音，是微风吹落露珠",
            "欣赏一幅图画，是朗月点缀星空；",
            "清晨曙光初现，幸福在你身边",
            "中午艳阳高照，微笑在你心间;",
            "如果一滴水代表一个祝福，我送你的就是一片大海；",
            "如果一颗星代表一份幸福，我送你的就是整条银河;",
            "愿所有的幸福都陪伴着你，仰首是春，俯首是秋；",
            "愿所有的欢乐都追随着你，月圆是诗，月缺是画！",
            "如果一朵花代表一个祝福，我送给你整个春天！",
            "如果一朵白云代表一份幸运，我送给你整个天空！",
            "朋友是灯，帮你驱散寂寥，照亮期盼;",
            "朋友是茶，帮你过滤浮躁，储存宁静。",
            "朋友是水，帮你滋润一时，保鲜一世。",
            "让风吹走你的忧愁；",
            "让雨洗掉你的烦恼；",
            "让阳光带给你温暖；",
            "让月亮带给你温馨；",
            "让情意带给你幸福；",
            "祝幽香拂面，紫气兆祥",
            "祝生意如春浓，财源似水来",
            "你还好吗？",
            "寄予我深深的祝福",
            "愿一个问候带给你一个新的心情",
            "愿一个祝福带给你一个新的起点",
            "遥寄我一份浓浓的祝福",
            "采集金色的鲜花作为我对你的问候",
            "是否一切都还如意",
            "默默地为你祈祷一生幸福",
            "我们永远是朋友",
            "愿你笑对忙碌，寻找生命的快乐",
            "想问远方的好友，近况如何",
            "别来可无恙",
            "最近可安好",
            "祝你永平安",
            "祝福你永远永远",
            "莫让距离拉开想念的手",
            "莫让时间冲淡友情的酒",
            "祝福你一帆风顺",
            "祝福你幸福快乐，前程锦绣",
            "祝福你一切只在不言中",
            "愿信念的鸟在你心中筑巢",
            "愿幸福之花在你心中绽放",
            "愿你张开双翼，展翅高飞",
            "让青春的歌声长驻你我心间",
            "愿幸福乘风飞舞在你身边",
            "岁月悠悠，织出我们真诚的友谊",
            "愿我的友情能吹散你的迷朦",
            "让金色的太阳闪烁在你的瞳仁里。",
            "愿我们的友谊永恒",
            "天气多变珍重身体，朋友！",
            "记得常常仰望天空放松自己的心情",
            "让轻轻的风，带给你无限的祝福",
            "让暖暖的阳光，带给你丝丝温暖",
            "其实我要你开心每一天",
            "今天,你微笑了吗",
            "祝飞舞的幸福如绕梁音符常在你身边",
            "感觉还是没变，祝福你永远",
            "愿幸福常在你身边",
            "愿您在这只属于您的日子里能幸福地享受一下轻松",
            "思念一季的花香，是我无边的贺意",
            "愿你的青春，满花满朵满芬芳",
            "愿您像初升的太阳灿烂无比",
            "和你一起分享快乐每一天",
            "想给你捎个音讯，你还好吗？",
            "祝愿你过得充实浪漫",
            "祝愿快乐常驻你如诗的心怀。",
            "祝你一生美满、幸福",
            "祝全家幸福!",
            "推开幸福的门，我看见了你阳光般的微笑",
            "希望常听到你的笑声",
            "时常想起你微笑的眼神",
            "愿朋友幸福如意!",
            "健康快乐永远与你相伴！",
            "祝生活快乐事事如意",
            "祝心想事成",
            "祝开心快乐每一天！",
            "愿你的生活挂满甜蜜",
            "您是我最宝贵的财富",
            "送你三有，有吃有喝有朋友",
            "送你三情，亲情爱情和友情",
            "祝你永远没有烦恼，永远开心",
            "相信你的明天会更好！",
            "祝你一切随着心愿跑！",
            "愿你摒弃忧愁，幸福长！",
            "复制醉人风景粘贴美好心情给你",
            "让快乐与你轻轻的拥抱",
            "愿幸福对你格外的关照",
            "让我的问候与你一起永远微笑！",
            "祝你每天有个好心情",
            "弹一曲幸福健康的乐曲只愿你快乐从容！",
            "织一种吉祥如意的仙境祝福你幸福安康！",
            "祝福你幸福安康！",
            "绘一帧花好月圆的丹青任烦恼零落为泥",
            "祝你顺心，永远开心！",
            "请一定幸福快乐开心一点！",
            "愿你生活如翱翔的鸟儿高飞云端",
            "愿我的祝福如飞舞的柳絮，绕你身旁",
            "稍一份祝福，愿幸福天天把你缠绕！",
            "愿我的问候化作清风，让你时刻都轻松",
            "愿我的朋友幸福自在乐逍遥！",
            "愿你：天天快乐！",
            "工作与上班，出入皆平安",
            "生活很顺利，事业也平坦",
            "祝烦恼离你远快乐将你伴",
            "祝你天天快乐！",
            "拳拳盛意,感莫能言",
            "有一种情谊，真诚而又朴实",
            "飞来祝福令人陶醉，有来有往快乐相随",
            "祝家圆事圆济沧海,财源福源紧随同",
            "别来已久，近可安好"
        };

        /// <summary>
        /// 生成祝福
        /// </summary> 
        public static string GenBlessing()
        {
            // The phrase comes from BlessingArray through GetElement; nothing else in this class
            // reads that array.
            return BlessingArray.GetElement();
        }
    }
}

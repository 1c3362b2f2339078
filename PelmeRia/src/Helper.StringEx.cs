using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelmeRia.Util;

/// <summary>
/// DOT.NET 辅助类
/// </summary>
public static class ___Helper {
 
 
    #region java 兼容函数 ...

    /// <summary>
    /// 同string.Format
    /// </summary>
    /// <param name="format"></param>
    /// <param name="items"></param>
    /// <returns></returns>
    public static string fm(this string format, params object[] items)
    {
        return string.Format(format, items);
    }
   

    #endregion

    #region ToText 函数族
    /// <summary>
    /// 以非全称输出时间
    /// </summary>
    /// <param name="span"></param>
    /// <returns></returns>
    public static string ToText(this TimeSpan span) { return ToText(span, false); }

    /// <summary>
    /// 根据参数输出时间
    /// </summary>
    /// <param name="span"></param>
    /// <param name="fullText"></param>
    /// <returns></returns>
    public static string ToText(this TimeSpan span, bool fullText)
    {
        if (!fullText)//非全称输出时间
        {
            string showStr = string.Empty;

            // Seconds and minutes always show, hours and days only when nonzero: 65 seconds gives
            // "1分5秒".
            showStr = span.Seconds + "秒" + showStr;
            showStr = span.Minutes + "分" + showStr;
            if (span.Hours > 0) showStr = span.Hours + "时" + showStr;
            if (span.Days > 0) showStr = span.Days + "天" + showStr;
                

            return showStr;
        }
        else//全称输出时间
        {
            // Days pad to three digits and the rest to two, so 1 day 2 hours gives
            // "001天02时00分00秒".
            return fm("{0:D3}天{1:D2}时{2:D2}分{3:D2}秒", span.Days, span.Hours, span.Minutes, span.Seconds);
        }
    }


    #endregion


    #region String

    /// <summary>
    /// string.Split的替代方式
    /// </summary>
    /// <param name="target"></param>
    /// <param name="splitor"></param>
    /// <returns></returns>
    public static string[] Split(this string target, string splitor)
    {
        // An empty or null splitor returns the whole string as one item; this also stops the loop
        // from never advancing.
        if (splitor.IsEmpty()) return new string[] { target };
        List<string> list = new List<string>();
        int start = 0;
        while (true)
        {
            int index = target.IndexOf(splitor, start);
            if (index == -1)//没找到
            {
                // The tail is always added, so "a,b," split by "," gives three items, the last
                // empty.
                list.Add(target.Substring(start));//收录余串
                break;
            }
            //找到
            list.Add(target.Substring(start, index - start));//收录切分
            // Searching resumes past the separator, so matches do not overlap.
            start = index + splitor.Length;//继续向后找
        }

        return list.ToArray();

    }

    /// <summary>
    /// 截取两个字符串之间的部分
    /// </summary>
    /// <param name="target"></param>
    /// <param name="symbolStart"></param>
    /// <param name="symbolEnd"></param>
    /// <param name="containsSymbol">containsSymbol</param>
    /// <returns>null 表示没有找到</returns>
    public static string Substring(this string target, string symbolStart, string symbolEnd, bool containsSymbol = false)
    {
        return Substring(target, symbolStart, symbolEnd, 0, containsSymbol);
    }


    /// <summary>
    /// 截取两个字符串之间的部分
    /// </summary>
    /// <param name="target"></param>
    /// <param name="symbolStart"></param>
    /// <param name="symbolEnd"></param>
    /// <param name="containsSymbol"></param>
    /// <returns></returns>
    /// <param name="start">在这个索引处开始查找</param>
    public static string Substring(this string target, string symbolStart, string symbolEnd, int start, bool containsSymbol = false)
    {
        int index = target.IndexOf(symbolStart, start);
        // Null means either marker was missing, unlike the one-marker overloads, which return an
        // empty string.
        if (index == -1) return null;
        // The end marker is searched only after the start marker, so it cannot overlap it: "[x]"
        // with "[" and "]" gives "x".
        int index2 = target.IndexOf(symbolEnd, index + symbolStart.Length);
        if (index2 == -1) return null;
        if (containsSymbol)
        {
            return target.Substring(index, index2 - index + symbolEnd.Length);
        }
        else
        {
            return target.Substring(index + symbolStart.Length, index2 - index - symbolStart.Length);
        }
    }

    /// <summary>
    /// <para>截取一个字符串中 特定起始位置后的几个字符 </para>
    /// <para>当起始标记为string.empty时 返回string.empty</para>
    /// </summary>
    /// <param name="target"></param>
    /// <param name="beginSymbol"></param>
    /// <param name="containSymbol"></param>
    /// <returns></returns>
    public static string Substring(this string target, string beginSymbol, bool containSymbol = false)
    {
        return Substring(target, beginSymbol, int.MaxValue, containSymbol);
    }

    /// <summary>
    /// <para>截取一个字符串中 特定起始位置后的几个字符 </para>
    /// <para>当起始标记为string.empty时 返回string.empty</para>
    /// </summary>
    /// <param name="target"></param>
    /// <param name="beginSymbol"></param>
    /// <param name="len"></param>
    /// <param name="containSymbol"></param>
    /// <returns></returns>
    public static string Substring(this string target, string beginSymbol, int len, bool containSymbol = false)
    {
        if (IsEmpty(target) || IsEmpty(beginSymbol)) return string.Empty;
        int index = target.IndexOf(beginSymbol);
        if (index == -1) return string.Empty;
        // Remaining length after the marker caps len, so int.MaxValue means take everything to the
        // end.
        int len2 = target.Length - index - beginSymbol.Length;
        if (len > len2) len = len2;
        if (containSymbol)
        {
            return target.Substring(index, len + beginSymbol.Length);
        }
        else
        {
            return target.Substring(index + beginSymbol.Length, len);
        }
    }

    /// <summary>
    /// 从指定位置截取直至指定字符 (endSymbol 需要在源字符串中存在)
    /// </summary>
    /// <param name="target"></param>
    /// <param name="begin"></param>
    /// <param name="endSymbol"></param>
    /// <param name="containSymbol"></param>
    /// <returns></returns>
    public static string Substring(this string target, int begin, string endSymbol, bool containSymbol = false)
    {
        if (IsEmpty(target)) return string.Empty;
        if (IsEmpty(endSymbol)) return target.Substring(begin);//返回大于起始位置的所有内容
        int index = target.IndexOf(endSymbol, begin);
        if (index == -1) return target.Substring(begin);//返回大于起始位置的所有内容
        if (containSymbol) return target.Substring(begin, index - begin + endSymbol.Length);
        return target.Substring(begin, index - begin);
    }

    #endregion

    #region Count 计数功能
    /// <summary>
    /// 计算一个字符串中另一个字符串的个数 
    /// <para>参数为空返回0</para>
    /// </summary>
    /// <param name="target"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static int Count(this string target, string obj)
    {
        // With an empty obj the step would be zero and the loop would never end, so empty input
        // returns 0.
        if (IsEmpty(target) || IsEmpty(obj)) return 0; //空返回0

        int start = 0;
        int num = 0;
        int step = obj.Length;//步进长度
        while (start < target.Length)//检查
        {
            int index = target.IndexOf(obj, start);
            if (index == -1)
            {
                break;//没找到
            }
            else { num++; start = index + step; }
        }
        return num;
    }
    #endregion

    #region Substrings 功能函数族

    /// <summary>
    /// 截取一个字符串中的多个子字符串串 通过枚举器 返回枚举项
    /// MA规则: 选择短的那个字符串 判定是否为空字符串 以确保不会返回全体字符串
    /// </summary>
    /// <param name="target"></param>
    /// <param name="symbolStart"></param>
    /// <param name="symbolEnd"></param>
    /// <param name="containsSymbol">是否包含开始和结束符号</param>
    /// <param name="start">在指定索引处开始查找 </param>
    /// <returns></returns>
    public static IEnumerable<string> Substrings(this string target, string symbolStart, string symbolEnd, int start, bool containsSymbol = false)
    {
        // A null or empty target yields nothing; an empty symbolStart is not checked and returns
        // every position's slice.
        if (target.IsEmpty()) yield break;// MA

        int index = start, index2 = -2;
        while (index != -1)
        {
            index = target.IndexOf(symbolStart, index);
            if (index == -1)
                yield break;
            index2 = target.IndexOf(symbolEnd, index + symbolStart.Length);
            if (index2 == -1)
                yield break;
            if (containsSymbol)
            {
                yield return target.Substring(index, index2 - index + symbolEnd.Length);
            }
            else
            {
                yield return target.Substring(index + symbolStart.Length, index2 - index - symbolStart.Length);
            }
            // The next search starts after the end marker, so pairs do not nest or overlap.
            index = index2 + symbolEnd.Length;
        }
    }


    /// <summary>
    /// 截取一个字符串中的多个子字符串串 通过枚举器 返回枚举项
    /// MA规则: 选择短的那个字符串 判定是否为空字符串 以确保不会返回全体字符串
    /// </summary>
    /// <param name="target"></param>
    /// <param name="symbolStart"></param>
    /// <param name="symbolEnd"></param>
    /// <param name="containsSymbol">是否包含开始和结束符号</param>
    /// <returns></returns>
    public static IEnumerable<string> Substrings(this string target, string symbolStart, string symbolEnd, bool containsSymbol = false)
    {
        return Substrings(target, symbolStart, symbolEnd, 0, containsSymbol);
    }

    #endregion

    #region 时间戳

    /// <summary>
    /// 时间戳的基础起始参考点
    /// </summary>
    static DateTime timeStampbase = new DateTime(1970, 1, 1);

    /// <summary>
    /// 将时间的时分秒 裁剪为零
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static DateTime TrimHMS(this DateTime time)
    {
        return new DateTime(time.Year, time.Month, time.Day);
    }

    /// <summary>
    /// 获取时间戳
    /// </summary>
    /// <param name="time">时间</param>  
    /// <returns></returns>
    public static long GetTimestamp(this DateTime time)
    {
        // Milliseconds since 1970-01-01 in the time's own clock; no UTC conversion is done, so
        // local times give local-offset stamps.
        return (long)(time - timeStampbase).TotalMilliseconds;
    }
    /// <summary>
    /// 获取当前的时间戳
    /// </summary>
    /// <returns></returns>
    public static long GetTimestamp()
    {
        // Uses local time, so the result is offset from a UTC Unix timestamp by the time zone.
        return (long)(DateTime.Now - timeStampbase).TotalMilliseconds;
    }
    /// <summary>
    /// 将时间戳转换为时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static DateTime ToTimestampTime(this long time)
    {
        // Milliseconds times 10000 gives ticks, added to the ticks up to 1970-01-01, so 1000 gives
        // 1970-01-01 00:00:01. The base has unspecified kind, so no time zone shift applies.
        long m = time * 10000 + (timeStampbase - DateTime.MinValue).Ticks;
        return new DateTime(m);
    }

    /// <summary>
    /// 将时间戳转换为时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static DateTime ToTimestampTime(this int time)
    {
        // Milliseconds, as in the long overload.
        long m = time * 10000L + (timeStampbase - DateTime.MinValue).Ticks;
        return new DateTime(m);
    }

    #endregion

    #region XMALanguage 加密解密

    /// <summary>
    /// 加密解密函数
    /// </summary>
    /// <param name="buffer"></param>
    /// <param name="offset"></param>
    /// <param name="len">取-1为当前长度</param>
    /// <param name="key">密钥</param>
    /// <param name="M"></param>
    /// <param name="A"></param>
    /// <param name="C"></param>
    public static void EncryptTurn(this byte[] buffer, int offset = 0, int len = -1, uint key = 0x2334u, uint M = 0xFAFAFAFAu, uint A = 0xF7F7F7F7u, uint C = 0xF5F5F5F5u)
    {
        // A len of -1 means everything from offset to the end of the buffer.
        if (len == -1) len = buffer.Length - offset;
        int end = offset + len;//end point
        for (int i = offset; i < end; i++)
        {
            // Key state advances per byte with uint arithmetic that wraps on overflow; running the
            // same call again with the same key and range restores the buffer, because XOR is its
            // own inverse.
            key = A * (key % M) + C;
            // Only bits 20 to 27 of the state are used as the mask byte.
            buffer[i] = (byte)(buffer[i] ^ ((key >> 20) & 0xff));
        }
    }
    #endregion 
 
    #region 随机数支持

    /// <summary>
    /// 随机数
    /// Random
    /// </summary>
    public static Random random = new Random(Environment.TickCount);


    /// <summary>
    /// <para> 获取随机数 </para>
    /// <para> 起始是 min </para>
    /// <para> 结束是 max (未设置时为 num)</para>
    /// <para> min 大于 max 时两者互换</para>
    /// </summary>
    /// <param name="num"></param>
    /// <param name="min">下限</param>
    /// <param name="max">上限 int.MinValue 表示使用 num</param>
    /// <returns></returns>
    public static int Random(this int num, int min = 0, int max = int.MinValue)
    {
        // int.MinValue marks an unset max, so num becomes the exclusive upper bound: 10.Random()
        // yields 0 to 9.
        if (max == int.MinValue) max = num;
        // Swapping keeps Random.Next from throwing when the bounds arrive reversed.
        if (min > max) { int value = min; min = max; max = value; }
        // The shared Random instance is not synchronized, so calls from several threads can
        // corrupt its state.
        return random.Next(min, max);
    }

    /// <summary>
    /// 同 Random(int)
    /// </summary>
    /// <param name="num"></param>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int Next(this int num, int min = 0, int max = int.MinValue)
    {
        return Random(num, min, max);
    }

    /// <summary>
    /// 输出为 “ddd, dd MMM yyyy HH:mm:ss 'GMT'” 即 “Mon, 01 Nov 2013 04:05:33 GMT”
    /// <para>infoProvider:CultureInfo.CreateSpecificCulture("en-US")</para> 
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ToStringGMT(this DateTime time)
    {
        // A fixed en-US culture keeps day and month names in English whatever the machine culture
        // is; the time is not converted to UTC first.
        return time.ToString("ddd, dd MMM yyyy HH:mm:ss 'GMT'", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
    }

    /// <summary>
    /// 获取随机数 原型: Random(int num)
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static uint Next(this uint num, uint min = 0, uint max = 0)
    {
        // Casting to int turns values above int.MaxValue negative. A max of 0 means unset, so num
        // is the upper bound, as in Random(int).
        return (uint)Random((int)num, (int)min, max == 0 ? int.MinValue : (int)max);
    } 
    #endregion

    #region 字节数组 BC 工具

    /// <summary>
    /// 字节数组转BCD码
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string ToBcdString(this byte[] bytes, string split)
    {
        return BC.ToBCDString(bytes, split);
    }

    /// <summary>
    /// 字节数组转BCD码
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string ToBcdString(this byte[] bytes)
    {
        return BC.ToBCDString(bytes);
    }

    /// <summary>
    /// 字节数组转字符
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string ToCharString(this byte[] bytes)
    {
        return BC.ToCharString(bytes, 0, -1, false, true, '.');
    }

    /// <summary>
    /// 字节数组转字符
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="offset"></param>
    /// <param name="len"></param>
    /// <returns></returns>
    public static string ToCharString(this byte[] bytes, int offset, int len)
    {
        return BC.ToCharString(bytes, offset, len, false, true, '.');
    }

    /// <summary>
    /// 字节数组转BCD码
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="offset"></param>
    /// <param name="len"></param>
    /// <param name="split"></param>
    /// <returns></returns>
    public static string ToBcdString(this byte[] bytes, string split, int offset, int len)
    { 
        return BC.ToBCDString(bytes, offset, len, split);
    }

    #endregion
 

    #region 字符串支持

    /// <summary>
    /// 返回是否为空串
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// 返回是否为白字符
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsWhite(this string str)
    {
        return string.IsNullOrWhiteSpace(str);
    }
    #endregion

     
    #region Image 操作支持

    /// <summary>
    /// 保存图片到文件
    /// </summary>
    /// <param name="img"></param>
    /// <param name="fileName"></param>
    /// <param name="format">非法格式 则不保存</param>
    public static void WriteToFile(this System.Drawing.Image img, string fileName, ImageFormats format)
    {
        // Formats not listed fall through without saving, and no file is written.
        switch (format)
        {
            case ImageFormats.Bmp:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                break;
            case ImageFormats.Jpg:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                break;
            case ImageFormats.Png:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                break;
            case ImageFormats.Gif:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
                break;
            case ImageFormats.Tif:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                break;
        }
    }

    /// <summary>
    /// 保存图片到文件 按扩展名选择格式 未知扩展名保存为JPEG格式
    /// </summary>
    /// <param name="img"></param>
    /// <param name="fileName"></param>
    public static void WriteToFile(this System.Drawing.Image img, string fileName)
    {
        string ext = System.IO.Path.GetExtension(fileName);
        if (ext != null) ext = ext.ToLower();
        //目录不存在则创建
        string dir = System.IO.Path.GetDirectoryName(fileName);
        // GetDirectoryName returns empty for a bare file name, so the check skips creating a
        // directory in that case.
        if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
        //保存
        switch (ext)
        {
            case ".bmp":
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                break;
            case ".png":
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                break;
            case ".gif":
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
                break;
            case ".tif":
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                break;
            // Unknown or missing extensions, including ".jpg", ".jpeg" and ".tiff", save as JPEG.
            default:
                img.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                break;
        }
    }


    /// <summary>
    ///  获取一个能够作为进程输出访问的路径 并不对结果进行单独处理
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string RootPath(string path)
    {
        // A path whose second character is ':' counts as drive-absolute; anything else resolves
        // under the application base directory.
        if (path.Length < 2 || path[1] != ':')
            return GetPath(path);
        return path;
    }

    /// <summary>
    /// 获取一个路径 路径规则->程序目录/path
    /// </summary>
    /// <param name="path"></param>
    /// <param name="paths"></param>
    /// <returns></returns>
    public static string GetPath(string path, params string[] paths)
    {
        string fileFullName = path;
        //拼接剩余字符串
        if (paths != null && paths.Length > 0)
            foreach (var item in paths)
            {
                fileFullName = System.IO.Path.Combine(fileFullName, item);
            }
        //目录规则 env(AppFile)
        if (fileFullName == null)
            fileFullName = AppDomain.CurrentDomain.BaseDirectory;// 不是空的情况下相对当前环境目录
        else
        {
            if (fileFullName.Length < 2 || fileFullName[1] != ':')
                fileFullName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileFullName);//相对搜索模式
        }
        return fileFullName;
    }
    /// <summary>
    /// 保存字节数组到文件
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="fileName">文件名字 目录 不存在时会被自动创建</param>
    /// <param name="backup">备份文件是否保存在AppDataPalth下</param>
    public static void WriteToFile(this byte[] bytes, string fileName, int offset, int len, bool backup = false)
    {
        //截取要保存的部分
        byte[] data = bytes;
        // A copy is made only for a valid sub-range that differs from the whole array; an
        // out-of-range offset or len writes the full array silently.
        if (offset >= 0 && len >= 0 && offset + len <= bytes.Length && (offset != 0 || len != bytes.Length))
        {
            data = new byte[len];
            Array.Copy(bytes, offset, data, 0, len);
        }
        //获取保存文件相对于的全路径
        string fileFullName = fileName;
        if (!System.IO.Path.IsPathRooted(fileName))
            fileFullName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        //创建目录
        string directory = System.IO.Path.GetDirectoryName(fileFullName);//获取目录
        if (!System.IO.Directory.Exists(directory)) System.IO.Directory.CreateDirectory(directory);

        fileName = System.IO.Path.GetFileName(fileName);//获取文件名 备份区使用

        //以临时文件保存
        string tmpFileFullName = fileFullName + ".tmp";
        // Writing to ".tmp" then copying over means the target never holds a half-written file if
        // the write fails.
        System.IO.File.WriteAllBytes(tmpFileFullName, data);
        //copy替换 
        System.IO.File.Copy(tmpFileFullName, fileFullName, true);
        //删除临时文件
        System.IO.File.Delete(tmpFileFullName);

        //备份保存
        if (backup)
        {
            // Backup failures are swallowed, so the main save still counts as done.
            try
            {
                var assembly = System.Reflection.Assembly.GetEntryAssembly();
                // Without an entry assembly, as under some hosts, the calling assembly names the
                // backup folder.
                if (assembly == null) assembly = System.Reflection.Assembly.GetCallingAssembly();
                if (assembly != null)
                {
                    var appname = System.IO.Path.GetFileNameWithoutExtension(assembly.Location);
                    fileFullName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appname, fileName);
                }
                else fileFullName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fileName);
                //创建目录
                directory = System.IO.Path.GetDirectoryName(fileFullName);//获取目录
                if (!System.IO.Directory.Exists(directory)) System.IO.Directory.CreateDirectory(directory);

                //以临时文件保存
                tmpFileFullName = fileFullName + ".tmp";
                System.IO.File.WriteAllBytes(tmpFileFullName, data);
                //copy替换
                System.IO.File.Copy(tmpFileFullName, fileFullName, true);
                //删除临时文件
                System.IO.File.Delete(tmpFileFullName);
            }
            catch { }//处理异常

        }

    }


    /// <summary>
    /// 保存字节数组到文件
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="fileName"></param>
    public static void WriteToFile(this byte[] bytes, string fileName, bool backup = false)
    {
        WriteToFile(bytes, fileName, 0, bytes.Length, backup);
    }

    /// <summary>
    /// 保存字节按文件
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="fileName"></param>
    /// <param name="offset"></param>
    /// <param name="len"></param>
    /// <param name="backup"></param>
    public static void SaveToFile(this byte[] bytes, string fileName, int offset, int len, bool backup = false)
    {
        WriteToFile(bytes, fileName, offset, len, backup);
    }

    /// <summary>
    /// 保存字节按文件
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="fileName"></param>
    /// <param name="backup"></param>
    public static void SaveToFile(this byte[] bytes, string fileName, bool backup = false)
    {
        WriteToFile(bytes, fileName, 0, bytes.Length, backup);
    }



    /// <summary>
    /// 从文件读取字节数组
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static byte[] ReadBytes(string fileName)
    {
        string fileFullName = fileName;
        if (!System.IO.Path.IsPathRooted(fileName))
            fileFullName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);

        fileName = System.IO.Path.GetFileName(fileFullName);//获取文件名 备份区使用

        byte[] result = null;

        // A missing local file falls back to the backup under ApplicationData; null is returned if
        // neither exists.
        if (System.IO.File.Exists(fileFullName))
            result = System.IO.File.ReadAllBytes(fileFullName);
        else
        {
            var assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly == null) assembly = System.Reflection.Assembly.GetCallingAssembly();
            if (assembly != null)
            {
                var appname = System.IO.Path.GetFileNameWithoutExtension(assembly.Location);
                fileFullName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appname, fileName);
            }
            else fileFullName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fileName);

            if (System.IO.File.Exists(fileFullName))
                result = System.IO.File.ReadAllBytes(fileFullName);
        }

        return result;
    }

    /// <summary>
    /// 保存字符串到文件
    /// </summary>
    /// <param name="text"></param>
    /// <param name="fileName"></param>
    /// <param name="encoding"></param>
    public static void WriteToFile(this string text, string fileName, System.Text.Encoding encoding = null)
    {
        //整理参数
        if (encoding == null) encoding = Encs.UTF8;
        //获取保存文件相对于的全路径
        string fileFullName = fileName;
        if (!System.IO.Path.IsPathRooted(fileName))
            fileFullName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        //创建目录
        string directory = System.IO.Path.GetDirectoryName(fileFullName);//获取目录
        if (!System.IO.Directory.Exists(directory)) System.IO.Directory.CreateDirectory(directory);
        //保存文件
        System.IO.File.WriteAllText(fileFullName, text, encoding);
    }



    #endregion

 

    /// <summary>
    /// 使用语音播报该字符串
    /// </summary>
    /// <param name="str"></param>
    /// <param name="sync">如果为同步播放 播放完会等待本方返回结果</param>
    public static void Speak(this string str, bool sync = false)
    {
        // Doubling quotes escapes them inside the VBScript string literal, and newlines become
        // spaces because a literal cannot span lines.
        string safeText = (str ?? string.Empty).Replace("\"", "\"\"").Replace("\r", " ").Replace("\n", " ");
        string vbs = fm("CreateObject(\"SAPI.SpVoice\").Speak \"{0}\"", safeText);
        string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "____SPEAKVBS___" + ((uint)Environment.TickCount % 30u) + ".vbs");
        // The script is written as GB2312 so the script host reads Chinese text in that code page.
        System.Text.Encoding enc= (System.Text.Encoding.GetEncoding("GB2312"));
        System.IO.File.WriteAllBytes(path, enc.GetBytes(vbs));
        // Starting the .vbs relies on the shell file association to run it in the script host.
        var p= System.Diagnostics.Process.Start(path);
        if (sync) p.WaitForExit();
    }
 
}

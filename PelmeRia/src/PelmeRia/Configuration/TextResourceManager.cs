/*
 * Parses a line-based text resource format into a table that maps keys to a list of per-column
 * values, and writes that table back in the same format. Load expects a header line with Type and
 * Version, then a ColumnNames line, then "[group]" headers and key=value lines, storing each key
 * as "group.key" while a group is active. Save splits each key at its first dot to rebuild the
 * groups. Lookups by column name, column index or the default column all read datas: they return
 * null for an unknown key and the key itself when the column is out of range for that entry. Load
 * and Save both lock on datas, and Dispose leaves datas and Columns null.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using PelmeRia.Util;

namespace PelmeRia.Configuration
{
    /// <summary>
    /// 文本资源管理类，可以从文本文件中加载数据，也可以将对象保存到ini文件中
    /// 文本文件格式为
    /// &lt;TextResource Type=Localization Version=1&gt;
    /// &lt;ColumnNames=Chinese,English,Deutsch&gt;
    /// 
    /// error.validation.EmailNotValid=Email格式不正确,invalid email address,Email-Format falsch
    /// error.validation.EmailMatch=email地址不匹配,two email address not match,zwei e-dresses stimmen nicht
    /// </summary>
    /// <example>
    /// using(FileStream fs=FileSystemHelper.OpenFile(@"E:\TEMP\TEST.ini",FileAccess.Read,400))
    /// {
    ///    TextResourceManager manager = new TextResourceManager(fs);//c1,c2
    ///    Console.WriteLine(manager.Get("aaa.abc.jjkk","c2"));
    ///    Console.WriteLine(manager["aaa.abc.jjkk"]);
    ///    Console.WriteLine(manager["aaa.abc.jjkk",1]);
    ///    Console.WriteLine(manager.Get("aa.bb.cc"));
    ///    Console.WriteLine(manager.Get("aaa.abc.dff"));
    /// }
    /// </example>
    public class TextResourceManager : IDisposable
    {
        #region 变量声明
             /// <summary>
             /// Column names in the order given on the ColumnNames line; a value's position in an
             /// entry's list matches its index here. Load clears this list before refilling it.
             /// </summary>
             public List<string> Columns=new List<string>();
             /// <summary>
             /// Index into each entry's value list, used by Get(key) and the single-key indexer.
             /// SetDefault stores only indices within Columns, but the field itself is public.
             /// </summary>
             public int defaultColumn = 0;
             /// <summary>
             /// Holds the Type= word from the header, e.g. "Localization" from "&lt;TextResource
             /// Type=Localization Version=1&gt;"; Save writes it back unchanged.
             /// </summary>
             public string DeclareType;
             /// <summary>
             /// Keeps only the integer part of the header's Version: "Version=1.5" stores 1,
             /// because the extracting pattern stops at the first non-digit.
             /// </summary>
             public long Version;
             /// <summary>
             /// Group names in the order their headers appear. Save does not read this list; it
             /// rebuilds groups from key prefixes instead.
             /// </summary>
             public List<string> Groups=new List<string>();
             /// <summary>
             /// Maps each full key to its values in column order. The dictionary instance is also
             /// the lock object shared by Load and Save.
             /// </summary>
             internal Dictionary<string, List<string>> datas = new Dictionary<string, List<string>>();
        #endregion

        #region 构造函数
            /// <summary>
            /// Loading happens at construction, so a malformed stream makes the constructor throw,
            /// and a null stream leaves an empty manager.
            /// </summary>
            public TextResourceManager(Stream stream)
            {
                Load(stream);
            }
            /// <summary>
            /// The finalizer passes false, so the managed collections are left alone when the
            /// garbage collector runs it.
            /// </summary>
            ~TextResourceManager()
            {
                Dispose(false);
            }
        #endregion

        #region IDispose相关
            public void Dispose()
            {
                Dispose(true);
                // After Dispose(true) has released the collections, the finalizer has nothing left
                // to do, so it is suppressed.
                GC.SuppressFinalize(this);
            }

            [System.ComponentModel.Browsable(false)]
            public bool IsDisposed { get { return !(disposedFlag == 0);  } }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private int disposedFlag = 0;
            /// <summary>
            /// Interlocked.Increment lets only the first call do any work. A second call, from
            /// another thread or from the finalizer, sees a value above 1 and returns. Groups and
            /// Version are not reset.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (Interlocked.Increment(ref disposedFlag) != 1)
                    return;
                if (disposing)
                {
                    datas.Clear();
                    datas = null;
                    Columns.Clear();
                    Columns = null;
                    DeclareType = null;
                }
                
            }
        #endregion

        #region 文件读取，保存
            /// <summary>
            /// 从输入流中加载文本资源文件
            /// </summary>
            /// <param name="stream">输入的文本资源文件</param>
            public void Load(Stream stream)
            {
                // A null stream is ignored, and any previously loaded data stays in place.
                if (stream == null)
                    return;
                lock (datas)
                {
                    Columns.Clear();
                    datas.Clear();
                    // Counts every physical line, blanks and comments included, so error messages
                    // give the line's position in the file.
                    int lineNumber = 0;
                    // The reader is not disposed here, so the stream stays open and the caller
                    // still owns it.
                    StreamReader sr = new StreamReader(stream);
                    bool titleRead = false;
                    bool columnsRead = false;
                    string group=string.Empty;
                    while (!sr.EndOfStream)
                    {
                        lineNumber++;
                        string oneLine = sr.ReadLine().Trim();
                        // Blank lines and lines starting with "--", "//" or ";" are comments and
                        // are skipped anywhere in the file.
                        if (oneLine == string.Empty || oneLine.StartsWith("--") || oneLine.StartsWith("//") || oneLine.StartsWith(";"))
                            continue;
                        else
                        if (oneLine.StartsWith("<"))
                        {
                            // The first line starting with '<' must match the TextResource header
                            // pattern, or the load stops with ArgumentException.
                            if (!titleRead)
                            {
                                if (!Regex.IsMatch(oneLine, @"\<[t|T][e|E][x|X][t|T][r|R][e|E][s|S][o|O][u|U][r|R][c|C][e|E]\s[t|T][y|Y][p|P][e|E]\=[A-Z|a-z]+\s{1}[v|V][e|E][r|R][s|S][i|I][o|O][n|N]\=[0-9]+\.?[0-9]*\>"))
                                    throw new ArgumentException("不是一个有效的文本资源文件!");
                                titleRead = true;
                                Match match = Regex.Match(oneLine, @"[t|T][y|Y][p|P][e|E]\=[A-Z|a-z]+");
                                // Substring(5) drops "Type=" here, and Substring(8) below drops
                                // "Version=", leaving the bare word and the digits.
                                DeclareType = match.Value.Substring(5);
                                match = Regex.Match(oneLine, @"[v|V][e|E][r|R][s|S][i|I][o|O][n|N]\=[0-9]+");
                                Version = Convert.ToInt64(match.Value.Substring(8));
                                continue;
                            }
                            // The second '<' line must be the ColumnNames line. Any later '<'
                            // lines fall through and are parsed as entries below.
                            if (!columnsRead)
                            {
                                if (
                                    !Regex.IsMatch(oneLine, @"\<[c|C][o|O][l|L][u|U][m|M][n|N][n|N][a|A][m|M][e|E][s|S]\=([A-Z|a-z|\u4e00-\u9fa5|\@]+[\w|\-|\u4e00-\u9fa5|\@]*\,?)*\>")
                                    )
                                    throw new ArgumentException("资源文件格式不正确，未定义列名,或者列名不符合规则（列名只能包含英文字母，数字和破折号，下划线，@，且只能由字母或者@开头）");
                                // Substring(12) drops "ColumnNames=", so "Chinese,English,Deutsch"
                                // gives three columns at indices 0, 1 and 2. A trailing comma,
                                // which the pattern accepts, adds an empty last column name.
                                string columnsStr = Regex.Match(oneLine, @"[c|C][o|O][l|L][u|U][m|M][n|N][n|N][a|A][m|M][e|E][s|S]\=([A-Z|a-z|\u4e00-\u9fa5|\@]+[\w|\-|\u4e00-\u9fa5|\@]*\,?)*").Value.Substring(12);
                                string[] colNames = columnsStr.Split(',');
                                columnsRead = true;
                                Columns.AddRange(colNames);
                                continue;
                            }
                        }

                        // A line wrapped in square brackets starts a group. Every key after it is
                        // prefixed with that group's name until the next header.
                        if (oneLine[0] == '[' && oneLine[oneLine.Length - 1] == ']')
                        {
                            if (!Regex.IsMatch(oneLine, @"\[[A-Z|a-z|_|\u4e00-\u9fa5]+[\u4e00-\u9fa5|\w]*\]"))
                                throw new Exception("在文本资源文件的第" + lineNumber +"行包含了错误的组名，组名必须以下划线或者因为字母开头，并且只能由英文字母和数字以及下划线组成");
                            // Strips the brackets, so "[error]" becomes group "error".
                            group = oneLine.Substring(1, oneLine.Length - 2);
                            Groups.Add(group);
                        }
                        else
                        {
                            oneLine = oneLine.Replace(@"\,", "\n");
                            // A line without '=' gives -1 here, and the Substring below then
                            // throws ArgumentOutOfRangeException.
                            int assginIndex = oneLine.IndexOf('=');
                            // Only the key is trimmed at this point; each value is trimmed after
                            // the split. Under group "error", the line "EmailMatch = a\, b , c"
                            // yields key "error.EmailMatch" with the values "a, b" and "c".
                            string key = oneLine.Substring(0, assginIndex).Trim();
                            string valuesStr= oneLine.Substring(assginIndex + 1, oneLine.Length - assginIndex - 1);
                            // Each escaped "\," is a newline at this point. The split then keeps it
                            // inside one value, and the loop below turns it back into a comma.
                            string[] values=valuesStr.Split(',');
                            for (int i = 0; i < values.Length; i++)
                                values[i] = values[i].Replace("\n", ",").Trim();
                            if (group != string.Empty)
                                key = group + "." + key;
                            // A repeated full key throws IOException with its line number. The
                            // same short key under two different groups is accepted because the
                            // prefixes differ.
                            if (datas.ContainsKey(key))
                                throw new IOException("在语言包文件第" + lineNumber + "行重复定义了翻译项:" + key);
                            // The number of values is not compared with Columns, so an entry may
                            // hold fewer values than there are columns; lookups past its end
                            // return the key.
                            List<string> res = new List<string>();
                            for (int i = 0; i < values.Length; i++)
                            {
                                res.Add(values[i]);
                            }
                            datas.Add(key, res);
                        }
                    }
                }
            }

            /// <summary>
            /// 将声明检查资源管理器中声明好的列和数据保存到指定的流中
            /// </summary>
            /// <param name="stream">要保存到的流</param>
            public void Save(Stream stream)
            {
                lock (datas)
                {
                    // The header is rebuilt from DeclareType and Version, so a fractional version
                    // read by Load comes back as an integer.
                    string head = string.Format("<TextResource Type={0} Version={1}>\r\n", DeclareType, Version);
                    StreamHelper.Write(stream, System.Text.Encoding.UTF8.GetBytes(head), false);
                    // Joins the columns with commas, e.g. "Chinese,English,Deutsch", with no
                    // trailing comma.
                    string columns = string.Empty;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        if (i != 0)
                            columns += ",";
                        columns += Columns[i];
                    }
                    
                    columns = string.Format("<ColumnNames={0}>\r\n\r\n", columns);
                    StreamHelper.Write(stream, System.Text.Encoding.UTF8.GetBytes(columns), false);
                    // Every line is ended with CRLF, encoded as UTF-8 like the rest of the output.
                    byte[] returnbytes=System.Text.Encoding.UTF8.GetBytes("\r\n");
                    // Keys without a group are written first: no header leads back to the empty group.
                    Dictionary<string,List<string>> groups=new Dictionary<string,List<string>> { { string.Empty, new List<string>() } };
                    foreach (KeyValuePair<string, List<string>> kv in datas)
                    {
                        string text = kv.Key;
                        List<string> values = kv.Value;
                        string valueString = string.Empty;
                        for (int i = 0; i < values.Count; i++)
                        {
                            if (i != 0) valueString += ",";
                            // Commas inside a value are escaped, so Load's split keeps them in one
                            // value: the value "a,b" is written as "a\,b".
                            valueString += values[i].Replace(",", @"\,");
                        }
                        // Splits at the first dot: "error.validation.EmailMatch" goes under group
                        // "error" with the key "validation.EmailMatch". A dotted key that was
                        // loaded without a group is therefore written back under a group named
                        // after its first segment.
                        int dotIndex = text.IndexOf('.');
                        string keyGroup;
                        string key;
                        if (dotIndex == -1)
                        {
                            keyGroup = string.Empty;
                            key = text;
                        }
                        else
                        {
                            key = text.Substring(dotIndex + 1);
                            keyGroup = text.Substring(0, dotIndex);
                        }
                        List<string> list;
                        if (groups.ContainsKey(keyGroup))
                            list = groups[keyGroup];
                        else
                        {
                            list = new List<string>();
                            groups.Add(keyGroup, list);
                        }
                        string line = string.Format("{0}={1}", key, valueString);
                        list.Add(line);
                    }
                    foreach (KeyValuePair<string, List<string>> kv in groups)
                    {
                        // A blank line comes before each group. The ungrouped block gets a second
                        // blank line where a header would go.
                        StreamHelper.Write(stream, returnbytes, false);
                        string group = kv.Key;
                        List<string> values = kv.Value;
                        if(group==string.Empty)
                            StreamHelper.Write(stream, returnbytes, false);
                        else
                            StreamHelper.Write(stream, System.Text.Encoding.UTF8.GetBytes(string.Format("[{0}]\r\n", group)), false);
                        foreach (string value in values)
                        {
                            StreamHelper.Write(stream, System.Text.Encoding.UTF8.GetBytes(value), false);
                            StreamHelper.Write(stream, returnbytes, false);
                        }
                    }
                    groups.Clear();
                    groups = null;
                    // Flushes the written bytes. The stream is left open, positioned after the
                    // last written line.
                    stream.Flush();
                }
            }

             
          #endregion

        #region 查找资源管理器
             /// <summary>
             /// 查找字符串
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <param name="language">要查询的语言的名字</param>
             /// <returns></returns>
             public string Get(string key, string language)
             {
                 // IndexOf gives -1 for an unknown column name, and the index overload then
                 // returns the key itself.
                 return Get(key, Columns.IndexOf(language));
             }

             /// <summary>
             /// 查找字符串
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <param name="language">要查询的语言的索引</param>
             /// <returns></returns>
             public string Get(string key, int language)
             {
                 // An unknown key returns null, while a known key with no value at that column
                 // returns the key, so callers can tell the two cases apart.
                 if (!datas.ContainsKey(key))
                     return null;
                 List<string> translation = datas[key];
                 //-1 if not exists
                 if (language < 0 || language >= translation.Count)
                     return key;
                 return translation[language];
             }

             /// <summary>
             /// 查找字符串,与TextResourceManager[]相同
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <returns></returns>
             public string Get(string key)
             {
                 // Follows the same rules as the index overload, but reads defaultColumn.
                 if (!datas.ContainsKey(key))
                     return null;
                 List<string> translation = datas[key];
                 //-1 if not exists
                 if (defaultColumn < 0 || defaultColumn >= translation.Count)
                     return key;
                 return translation[defaultColumn];
             }

             /// <summary>
             /// 查找指定key的资源的所有翻译
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <returns></returns>
             public List<string> GetAll(string key)
             {
                 List<string> res;
                 if (!datas.ContainsKey(key))
                     return null;
                 // Returns the stored list itself, not a copy, so changes the caller makes alter
                 // the manager's data.
                 res = datas[key];
                 return res;
             }

             /// <summary>
             /// 查找字符串
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <param name="column">要查询的语言的索引</param>
             /// <returns></returns>
             public string this[string key, int column]
             {
                 get
                 {
                     return Get(key, column);
                 }
             }

             /// <summary>
             /// 使用默认的语言（0）查找的字符串，与TextResourceManager.Get()方法相同
             /// </summary>
             /// <param name="key">资源的Key</param>
             /// <returns></returns>
             public string this[string key]
             {
                 get
                 {
                     // Uses defaultColumn, which starts at 0 and follows SetDefault, so this gives
                     // the same result as Get(key).
                     return Get(key, (int)defaultColumn);
                 }
             }

             /// <summary>
             /// 设置默认的语言
             /// </summary>
             /// <param name="columnName">语言的名字</param>
             public void SetDefault(string columnName)
             {
                 // An unknown name leaves defaultColumn unchanged and does not throw.
                 if (Columns.IndexOf(columnName) > -1)
                     defaultColumn = Columns.IndexOf(columnName);
             }

             /// <summary>
             /// 设置默认的语言
             /// </summary>
             /// <param name="columnIndex">语言的索引</param>
             public void SetDefault(int columnIndex)
             {
                 // Out-of-range indices are ignored, and the previous default is kept.
                 if (columnIndex > -1 && columnIndex < Columns.Count)
                     defaultColumn = columnIndex;
             }
        #endregion
             /// <summary>
             /// Loads a file, rewinds it, and saves over the same stream, running Load and Save
             /// through one file. The stream is not disposed here.
             /// </summary>
             public static void Test()
             {
                 FileStream fs = FileSystemHelper.OpenFile(@"E:\TEMP\TEST.ini", FileAccess.ReadWrite, 4096);
                 TextResourceManager manager = new TextResourceManager(fs);
                 fs.Position = 0;
                 manager.Save(fs);
             }
    }
}

/*
 * Loads a text resource file into a table of translated strings and answers lookups by key and
 * column. Load reads lines in a fixed order: first a header tag carrying the type and version,
 * then a column-name tag, then any mix of group lines "[Name]" and member lines "key=v1,v2,...". A
 * member's values line up by position with Columns. The Get overloads and the indexers read the
 * table that Load fills. defaultColumn, set through SetDefault, picks the column used when no
 * column is given.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace PelmeRia
{
    /// <summary>
    /// 表示一个Text资源语言包文件,该文件必须是一个以.nlpt结尾的文件
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Filled from the column-name line; a column's index here is the position of its value in
        /// every member row.
        /// </summary>
        public List<string> Columns = new List<string>();
        /// <summary>
        /// Maps each member key, prefixed "Group." when declared under a group, to its row of
        /// values; Load also locks on this dictionary while it parses.
        /// </summary>
        internal Dictionary<string, List<string>> datas = new Dictionary<string, List<string>>();
        /// <summary>
        /// Starts at 0 and is changed only by SetDefault; Load does not reset it, so it keeps its
        /// index across reloads.
        /// </summary>
        public int defaultColumn;
        public string DeclareType;
        public long Version;

        public Language(Stream stream)
        {
            Load(stream);
        }

        /// <summary>
        /// 加载Text资源文件
        /// </summary>
        /// <param name="stream">资源文件数据流</param>
        public void Load(Stream stream)
        {
            lock (datas)
            {
                // Clearing first makes a reload replace the old content rather than merge with it;
                // an exception partway through leaves only the lines parsed so far.
                Columns.Clear();
                datas.Clear();
                int curLine = 0;
                StreamReader sr = new StreamReader(stream);
                bool startFlag = false;
                bool colFlag = false;
                string head = string.Empty;
                while(!sr.EndOfStream)
                {
                    // Counted before the skip test, so blank and comment lines still advance the
                    // number shown in error messages.
                    curLine++;
                    string str = sr.ReadLine().Trim();
                    if (str == string.Empty || str.StartsWith("--") || str.StartsWith("//") || str.StartsWith(";")) continue;
                   
                    //读第一行标记
                    if (!startFlag)
                    {
                        // The header must be the first meaningful line; anything else there aborts
                        // the load before any column or member is read.
                        if(!Regex.IsMatch(str,@"\<[t|T][e|E][x|X][t|T][r|R][e|E][s|S][o|O][u|U][r|R][c|C][e|E]\s[t|T][y|Y][p|P][e|E]\=[A-Z|a-z]+\s{1}[v|V][e|E][r|R][s|S][i|I][o|O][n|N]\=[0-9]+\.?[0-9]*\>"))throw new ArgumentException("不是一个有效的文本资源文件!");
                        startFlag = true;
                        var md = Regex.Match(str,@"[t|T][y|Y][p|P][e|E]\=[A-Z|a-z]+");
                        // Substring(5) drops the "type=" prefix, leaving only the letters.
                        DeclareType = md.Value.Substring(5);
                        md = Regex.Match(str, @"[v|V][e|E][r|R][s|S][i|I][o|O][n|N]\=[0-9]+");
                        // This pattern stops at the first non-digit, so "version=2.5" stores 2.
                        Version = Convert.ToInt64(md.Value.Substring(8));
                        continue;
                    }
                    else if (!colFlag)
                    {
                        if (!Regex.IsMatch(str, @"\<[c|C][o|O][l|L][u|U][m|M][n|N][n|N][a|A][m|M][e|E][s|S]\=([A-Z|a-z|\@]+[\w|\-|\@]*\,?)*\>")) throw new ArgumentException("资源文件格式不正确，未定义列名,或者列名不符合规则（列名只能包含英文字母，数字和破折号，下划线，@，且只能由字母或者@开头）");
                        else
                        {
                            var md = Regex.Match(str, @"[c|C][o|O][l|L][u|U][m|M][n|N][n|N][a|A][m|M][e|E][s|S]\=([A-Z|a-z|\@]+[\w|\-|\@]*\,?)*");
                            // Substring(12) drops "columnnames="; for "<columnnames=zh,en>" the
                            // match is "columnnames=zh,en" and the columns are ["zh","en"].
                            string[] cols = md.Value.Substring(12).Split(',');
                            colFlag = true;
                            Columns.AddRange(cols);
                            continue;
                        }
                    }
                    //添加组
                    if (str[0] == '[' && str[str.Length - 1] == ']')
                    {
                        if (!Regex.IsMatch(str, @"\[[A-Z|a-z|_]+\w*\]")) throw new Exception("在文本资源文件的第" + curLine + "行包含了错误的组名，组名必须以下划线或者因为字母开头，并且只能由英文字母和数字以及下划线组成");
                        else
                        {
                            // The group name stays in effect for every following member until the
                            // next group line.
                            head = str.Substring(1, str.Length - 2);
                        }
                    }
                    else//添加成员
                    {
                        if (!Regex.IsMatch(str, @"^[A-Z|a-z|_|\u4e00-\u9fa5]+[\u4e00-\u9fa5|\w]*\=.*$")) throw new Exception("在文本资源文件的第" + curLine + "行包含了错误的成员名，成员名必须以下划线、英文字母或者中文开头，并且只能由他们组成!注意空格符等都是被视为有效符号!");
                        //将转义的逗号临时替换为换行符
                        str = str.Replace(@"\,","\n");
                        // The member regex allows no '=' in the name, so the first '=' always
                        // separates the key from the values.
                        int index = str.IndexOf('=');
                        string key = str.Substring(0,index);
                        // This local array hides the field of the same name, which is why the
                        // dictionary is reached as this.datas below.
                        string[] datas = str.Substring(index+1,str.Length-index-1).Split(',');
                        for (int i = 0; i < datas.Length; i++) datas[i] = datas[i].Replace("\n", ",");
                        // Members that come before any group line keep their bare name as the key.
                        if (head != string.Empty) key = head + "." + key;
                        // The check uses the full prefixed key, so the same member name may appear
                        // under different groups.
                        if (this.datas.ContainsKey(key)) throw new IOException("在语言包文件第" + curLine + "行重复定义了翻译项:" + key);
                        List<string> lang = new List<string>();
                        for (int i = 0; i < datas.Length; i++)
                        {
                            lang.Add(datas[i]);
                        }
                        this.datas.Add(key,lang);
                    }
                }                
            }
        }

        /// <summary>
        /// 获取语言包里的指定字符
        /// </summary>
        /// <param name="key">语言包里的关键字</param>
        /// <param name="language">使用的语言包列名</param>
        /// <returns></returns>
        public string Get(string key, string language)
        {
            // A column name that is not in Columns gives index -1, which the overload below turns
            // into null.
            return Get(key, Columns.IndexOf(language));
           
        }

        /// <summary>
        /// 获取语言包里的指定字符
        /// </summary>
        /// <param name="key">语言包里的关键字</param>
        /// <returns></returns>
        public string Get(string key,int language)
        {
            if (!datas.ContainsKey(key)) return null;
            var list = datas[key];
            // A row can hold fewer values than there are columns, so an index past the row's end
            // gives null instead of an exception.
            if (language < 0 || language >= list.Count) return null;
            return list[language];
 
        }
        /// <summary>
        /// 获取语言包里的指定字符
        /// </summary>
        /// <param name="key">语言包里的关键字</param>
        /// <returns></returns>
        public string Get(string key)
        {
            if (!datas.ContainsKey(key)) return null;
            var list = datas[key];
            return list[defaultColumn];
        }

        /// <summary>
        /// 设置该语言包中被视为默认列的列
        /// </summary>
        /// <param name="columnName">列名</param>
        public void SetDefault(string columnName)
        {
            // An unknown column name leaves the current default unchanged.
            if(Columns.IndexOf(columnName)>-1)defaultColumn=Columns.IndexOf(columnName);
        }

        /// <summary>
        /// 设置该语言包中被视为默认列的列
        /// </summary>
        /// <param name="columnIndex">列索引</param>
        public void SetDefault(int columnIndex)
        {
            if (columnIndex > -1 && columnIndex < Columns.Count) defaultColumn = columnIndex;
        }

        public string this[string key, int column]
        {
            get
            {
                return Get(key, column);
            }
        }

        public string this[string key]
        {
            get
            {
                // Goes through the range-checked overload, so a key whose row is shorter than the
                // default column gives null.
                return Get(key, defaultColumn);
            }
        }

    }
}

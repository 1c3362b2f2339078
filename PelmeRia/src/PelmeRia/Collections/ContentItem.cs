using System;
using System.Windows.Forms;

namespace PelmeRia.Collections
{
    /// <summary>
    /// ContentList 的一行内容
    /// </summary>
    public class ContentItem
    {
        /// <summary>
        /// 在列表中的位置，0 为最早的一行
        /// </summary>
        public int Index;
        public object Key;
        /// <summary>
        /// 写入的顺序号（编号列）
        /// </summary>
        public ulong Order;
        /// <summary>
        /// 最后写入的时间（时间列）
        /// </summary>
        public DateTime Time;
        public object[] Content;
        /// <summary>
        /// 过滤时已算好的各内容列文本，没有过滤器时为null
        /// </summary>
        internal string[] texts;
        /// <summary>
        /// 所属列表的列数（自动列加内容列），一行显示这么多格
        /// </summary>
        public readonly int ColumnCount;

        public ContentItem(int columnCount)
        {
            ColumnCount = columnCount;
        }
    }

    /// <summary>
    /// ContentList 的一列
    /// </summary>
    public class ContentColumn
    {
        public string Name;
        public int Width;

        public ContentColumn()
        {
        }

        public ContentColumn(string name, int width)
        {
            Name = name;
            Width = width;
        }
    }

    /// <summary>
    /// 加在 ContentList 显示列表右键菜单（默认菜单之后）的菜单项
    /// </summary>
    public class CustomMenuItem : ToolStripMenuItem
    {
    }
}

/****************************
 *内容显示列表
 * 
 * 
 * 
 * **************************/
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using PelmeRia.Util;
using System.ComponentModel;
namespace PelmeRia.Collections
{
    /// <summary>
    /// Keeps a bounded, insertion-ordered list of ContentItem rows that can also be looked up and
    /// updated by key, and raises ContentChanged after each change so a bound view can refresh.
    /// </summary>
    public class ContentList : IDisposable
    {
        /// <summary>
        /// Guards queue, dictionary and orderSeed; every reader and writer of those three takes
        /// this lock.
        /// </summary>
        private object syncroot = new object();
        public delegate void ContentChangedEventHandler(ContentList list, ContentItem item);
        /// <summary>
        /// 指示此接口是否允许排序
        /// </summary>
        public readonly bool order;
        /// <summary>
        /// 指示此接口是否允许时间
        /// </summary>
        public readonly bool time;
        /// <summary>
        /// 指示此接口是否采用自动索引,如果此属性被设置为true，那么order的属性会被忽略
        /// </summary>
        public readonly bool autoIndex;
        public readonly List<ContentColumn> Columns = new List<ContentColumn>();
        /// <summary>
        /// Holds the items oldest first, each item's Index equal to its position; when full,
        /// enqueuing drops the oldest item and raises MemberDiscard.
        /// </summary>
        private AutoDiscardQueue<ContentItem> queue;
        /// <summary>
        /// Maps each key to its item so Write with a known key updates in place; an entry leaves
        /// together with its queue item.
        /// </summary>
        private Dictionary<object, ContentItem> dictionary;
        public readonly int MaxSize;
        /// <summary>
        /// 引用此类型的colunm的个数，因为会自动添加 时间、顺序列
        /// </summary>
        public readonly int ColumnCount;
        /// <summary>
        /// Only the caller's columns, possibly null, while Columns also holds the automatic index,
        /// order and time columns in front of them.
        /// </summary>
        public readonly ContentColumn[] ColumnsReal;
        public string Name;
        public bool FilterDirection = true;
        /// <summary>
        /// 过滤器集，如果此设置此属性，当有新的内容添加的时候，只有当指定的至少其中一个过滤器命中内容，内容才会被真正引用到此list
        /// 允许存在null项，当过滤条件为null时，表示忽略过滤
        /// </summary>
        public string[] filters;
        public bool HexBuffer;

        /// <summary>
        /// 指示此面板是否可用
        /// </summary>
        public bool Active = true;
        /// <summary>
        /// 最后被选择的内容项，此属性没有处理列表UI的选择并且不允许多选
        /// </summary>
        public ContentItem SelectedItem;
        /// <summary>
        /// 如果允许多选，选择的UI项,此属性没有处理列表UI的选择
        /// </summary>
        public ContentItem[] SelectedItems
        {
            get
            {
                return GetSelectedItems();
            }
        }
        /// <summary>
        /// 此值指示是否自动出现菜单选项
        /// </summary>
        public bool EnableDefaultMenu = true;
        /// <summary>
        /// 此值指示是否显示底部选择框
        /// </summary>
        public bool BottomPanelVisible = true;
        public readonly List<CustomMenuItem> MenuItems = new List<CustomMenuItem>();
        public ListView ListView;
        public int RefreshInterval = 1000;
        /// <summary>
        /// 是否倒序,永远是最新的在前面
        /// true的时候，最近的项目索引最小
        /// flase的时候，最近的项目索引最大
        /// </summary>
        public bool ReverseView = true;
        /// <summary>
        /// Next Order number; a Write without a key also uses it as the key.
        /// </summary>
        private ulong orderSeed = 1;

        /// <summary>
        /// 1 while alive, 0 once Dispose or the finalizer has run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int _isAlive = 1;
        //释放资源
        protected virtual void Dispose(bool disposing)
        {
            // Clear raises ContentChanged with a null item, so listeners see the list emptied on
            // disposal; the finalizer path does nothing.
            if (disposing)
            {
                Clear();
                MenuItems.Clear();
            }
        }

        //析构函数
        ~ContentList()
        {
            // Exchange to 0 lets only the first of Dispose and the finalizer go on.
            if (Interlocked.Exchange(ref _isAlive, 0) != 1)
                return;
            Dispose(false);
        }
        /// <summary>
        /// 关闭实例   
        /// </summary>
        public void Dispose()
        {
            //忽略重复调用，线程安全的。
            if (Interlocked.Exchange(ref _isAlive, 0) != 1)
                return;
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        [Browsable(false)]
        public bool IsDisposed
        {
            // CompareExchange with equal values reads the flag atomically without changing it.
            get { return Interlocked.CompareExchange(ref _isAlive, 1, 1) == 0; }
        }
        public string BottomText;
        public ContentList(string name, int capacity, bool order, bool time, bool autoIndex, params ContentColumn[] columns)
        {
            this.ColumnsReal = columns;
            this.order = order;
            this.time = time;
            this.autoIndex = autoIndex;
            // Out-of-range capacities fall back to 100000 and also turn ReverseView off; for
            // example capacity 0 gives MaxSize 100000 with the oldest item shown first.
            if (capacity <= 0 || capacity > 100000)
            {
                this.ReverseView = false;
                capacity = 100000;
            }
            this.MaxSize = capacity;
            queue = new AutoDiscardQueue<ContentItem>(capacity);
            // The handler keeps the stored indices and the key map in step with the queue when the
            // oldest item is dropped.
            queue.MemberDiscard += queue_MemberDiscard;
            dictionary = new Dictionary<object, ContentItem>(capacity + 10);
            Name = name;

            // Automatic columns come first, in the order index, order, time, then the caller's
            // columns or one default content column; ColumnCount sizes each new ContentItem. For
            // example order and time with two caller columns give four columns, two of them
            // automatic.
            this.ColumnCount = 0;
            if (autoIndex)
            {
                ColumnCount++;
                Columns.Add(new ContentColumn { Name = "序号", Width = 40 });
            }
            if (order)
            {
                ColumnCount++;
                Columns.Add(new ContentColumn { Name = "编号", Width = 40 });
            }
            if (time)
            {
                ColumnCount++;
                Columns.Add(new ContentColumn { Name = "时间", Width = 128 });
            }
            if (columns == null || columns.Length == 0)
            {
                ColumnCount++;
                Columns.Add(new ContentColumn { Name = "内容", Width = 400 });
            }
            else
            {
                ColumnCount += columns.Length;
                Columns.AddRange(columns);
            }
        }

        /// <summary>
        /// Runs when the queue drops its oldest item: every item still queued gets its position as
        /// Index again, and the dropped key leaves the dictionary, so writing that key later makes
        /// a new item.
        /// </summary>
        void queue_MemberDiscard(object sender, QueueMemberDiscardEventArg<ContentItem> e)
        {
            for (int i = 0; i < queue.Count; i++)
            {
                ContentItem item = queue[i];
                item.Index = i;
            }
            dictionary.Remove(e.OldValue.Key);
        }
        /// <summary>
        /// Turns order and time on or off together, without an automatic index column.
        /// </summary>
        public ContentList(string name, int size, bool orderAndTime, params ContentColumn[] columns) :
            this(name, size, orderAndTime, orderAndTime, false, columns)
        {

        }
        /// <summary>
        /// Same as the main constructor without the automatic index column.
        /// </summary>
        public ContentList(string name, int capacity, bool order, bool time, params ContentColumn[] columns) :
            this(name, capacity, order, time, false, columns)
        {

        }
        /// <summary>
        /// Adds a row, or updates the row already stored under key; returns the item, or null when
        /// the write is dropped.
        /// </summary>
        public ContentItem Write(object key, object[] content)
        {
            // An inactive list, null or empty content, or a filter miss drop the write.
            if (!this.Active || content == null || content.Length == 0)
                return null;
            string[] texts;
            if (!ContainsFilter(content, out texts))
                return null;
            // texts is only non-null when filters are set; the filter scan stops at its first
            // match, so the cells it did not reach are converted here and every cell's text is
            // cached on the item.
            if (texts != null)
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    if (texts[i] == null)
                        texts[i] = ToString(this, content[i], false);
                }
            }
            // Text conversion above runs outside the lock; the lookup, enqueue, numbering and the
            // event below run inside it, so ContentChanged handlers run while the lock is held.
            lock (syncroot)
            {
                ulong order = this.orderSeed;
                // A keyless write is keyed by the boxed ulong Order it is about to get, so each
                // keyless write makes a new item.
                if (key == null)
                    key = order;
                // Becomes true when enqueuing pushed out the oldest item; listeners then get a
                // null item, as for a removal, since positions shifted.
                bool discard = false;
                ContentItem item;
                if (dictionary.ContainsKey(key))
                    item = dictionary[key];
                else
                {
                    item = new ContentItem(ColumnCount);
                    // The new item goes at the end, so its Index is the current count; the discard
                    // handler rewrites indices when it runs.
                    item.Index = queue.Count;
                    item.Key = key;
                    dictionary[key] = item;
                    discard = queue.Enqueue(item);
                    // Order is only assigned to new items; rewriting an existing key keeps its
                    // Order and Index and refreshes Time, Content and texts.
                    item.Order = orderSeed++;
                }
                item.Time = DateTime.Now;
                item.Content = content;
                item.texts = texts;
                //如果基础数据被替换了OnContentChanged会导致item的状态刷新
                if (!discard)
                    OnContentChanged(item);
                else
                    OnContentChanged(null);
                return item;
            }

        }
        public ContentItem Write(params object[] content)
        {
            return Write(null, content);
        }
        /// <summary>
        /// Overwrites chosen cells of an existing item, pairing columnIndexs[i] with contents[i]
        /// and stopping at the shorter array; for example indexes {2,0} with {"x","y"} set cell 2
        /// to "x" and cell 0 to "y". Each index must lie within the item's Content, and Time is
        /// left as it was.
        /// </summary>
        public ContentItem Replace(object key, int[] columnIndexs, object[] contents)
        {
            lock (syncroot)
            {
                // Null arguments or an unknown key change nothing and return null.
                if (key == null || contents == null || columnIndexs == null || !dictionary.ContainsKey(key))
                    return null;
                ContentItem item = dictionary[key];
                for (int i = 0; i < columnIndexs.Length && i < contents.Length; i++)
                {
                    int index = columnIndexs[i];
                    item.Content[index] = contents[i];
                    // Cached texts exist only for items written while filters were set, and are
                    // kept in step with the new values.
                    if (item.texts != null)
                        item.texts[index] = ToString(this, contents[i], false);
                }
                OnContentChanged(item);
                return item;
            }
        }
        public ContentItem Replace(object key, int columnIndexs, object contents)
        {
            return Replace(key, new int[] { columnIndexs }, new object[] { contents });
        }
        public bool ContainsKey(object key)
        {
            lock (syncroot)
            {
                return dictionary.ContainsKey(key);
            }
        }
        public void Remove(object key)
        {
            lock (syncroot)
            {
                // Unknown keys are ignored.
                if (!dictionary.ContainsKey(key))
                    return;
                ContentItem item = dictionary[key];
                dictionary.Remove(key);
                int index = item.Index;
                // Shifts the stored Index of the removed item and each later one down by one
                // before removal; removing index 1 from A0 B1 C2 leaves A0 C1.
                for (int i = index; i < queue.Count; i++)
                {
                    queue[i].Index = i - 1;
                }
                queue.RemoveAt(index);
                // A null item tells listeners that positions changed.
                OnContentChanged(null);
            }
        }
        public void Clear()
        {
            lock (syncroot)
            {
                queue.Clear();
                dictionary.Clear();
                // Numbering restarts at 0, so the next new item gets Order 0 and, if keyless, the
                // key 0.
                orderSeed = 0;
                OnContentChanged(null);
            }
        }
        /// <summary>
        /// Maps the ListView's selected rows to items; returns null rather than an empty array when
        /// there is no ListView or no selection.
        /// </summary>
        private ContentItem[] GetSelectedItems()
        {
            if (this.ListView == null)
                return null;
            ListView.SelectedIndexCollection indexes = this.ListView.SelectedIndices;
            if (indexes == null || indexes.Count == 0)
                return null;
            List<ContentItem> items = new List<ContentItem>();
            for (int i = 0; i < indexes.Count; i++)
            {
                ContentItem item;
                // With ReverseView row r shows item Count - r - 1; with 10 items row 0 is item 9,
                // the newest.
                if (this.ReverseView)
                    item = this[Count - indexes[i] - 1];
                else
                    item = this[indexes[i]];
                if (item == null)
                    continue;
                items.Add(item);
            }
            return items.ToArray();
        }
        /// <summary>
        /// Position in queue order, 0 being the oldest kept item.
        /// </summary>
        public ContentItem this[int index]
        {
            get
            {
                lock (syncroot)
                {
                    return queue[index];
                }
            }
        }
        /// <summary>
        /// Taken under the lock, so no write interleaves with the read.
        /// </summary>
        public ContentItem[] ToArray()
        {
            lock (syncroot)
            {
                return queue.ToArray();
            }
        }
        public void SetBottomText(string text)
        {
            this.BottomText = text;
            // Raised with null EventArgs.
            this.OnBottomTextSetted(null);
        }
        /// <summary>
        /// 绑定到某个UI用于显示 ,只能绑定一次 如果已经有了绑定，抛出异常
        /// </summary>
        /// <param name="view"></param>
        public void SetView(ListView view)
        {
            // A list binds to one view only; a second call throws ArgumentException.
            if (this.view != null)
                throw new ArgumentException("已经为此列表设置了一个可见的UI");
            this.view = new ContentListView(this, view);
        }
        ContentListView view;
        /// <summary>
        /// 当前列表的数量
        /// </summary>
        public int Count
        {
            get
            {
                lock (syncroot)
                {
                    return queue.Count;
                }
            }
        }
        /// <summary>
        /// 指示是否包含过滤字符串，当filters属性为null的时候，返回true
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool ContainsFilter(object[] content, out string[] texts)
        {
            // texts stays null when there are no filters, which Write takes as no cached text.
            texts = null;
            if (filters == null)
                return true;
            bool contains = false;
            texts = new string[content.Length];
            // The first non-null filter found as a substring of any cell's text ends the scan;
            // with filters {"err"} and cells {"ok", "error 5"}, both cells are converted and the
            // match is on the second. string.Contains here is a case-sensitive ordinal comparison.
            foreach (string filter in filters)
            {
                if (filter == null)
                    continue;
                for (int i = 0; i < content.Length; i++)
                {
                    string text = texts[i];
                    if (text == null)
                    {
                        text = ToString(this, content[i], false);
                        texts[i] = text;
                    }
                    if (text.Contains(filter))
                    {
                        contains = true;
                        break;
                    }
                }
                if (contains)
                    break;
            }
            // With FilterDirection false the filters become an exclusion list: matching content is
            // dropped and the rest kept.
            if (FilterDirection)
                return contains;
            else
                return !contains;
        }

        /// <summary>
        ///  对结构化的数据生成字符串,
        ///  ArraySegment&lt;byte&gt; 按 HexBuffer 输出16进制或字符，其他数据使用 ToString
        ///  fullHex 如果true将输出全部内容，否则总是限制在100个字节以内
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ToString(ContentList list, object data, bool fullHex = false)
        {
            // null gives an empty string; list is only read for byte segments and must then be
            // non-null.
            if (data == null)
                return string.Empty;
            else if (data is ArraySegment<byte>)
            {
                ArraySegment<byte> arr = (ArraySegment<byte>)data;
                if (list.HexBuffer)
                {
                    // Segments of under 100 bytes are shown whole; longer ones are cut to their
                    // first 100 bytes unless fullHex is set, so a 250-byte segment shows bytes 0
                    // to 99.
                    if (fullHex || arr.Count < 100)
                        return BC.ToBCDString(arr.Array, arr.Offset, arr.Count, " ");
                    else
                        return BC.ToBCDString(arr.Array, arr.Offset, 100, " ");
                }
                else
                {
                    // Same 100-byte limit for the character form.
                    if (fullHex || arr.Count < 100)
                        return BC.ToCharString(arr.Array, arr.Offset, arr.Count, false, true, '.');
                    else
                        return BC.ToCharString(arr.Array, arr.Offset, 100, false, true, '.');
                }
            }
            else
            {
                return data.ToString();
            }
        }
        /// <summary>
        /// 创建一个单列宽度的内容显示列表
        /// </summary>
        /// <returns></returns>
        public static ContentList CreateMianLOG(string name = null)
        {
            if (string.IsNullOrEmpty(name))
                name = "监控日志";
            // Resolves to the orderAndTime constructor: 300 items, order and time columns, and one
            // caller column built from an empty string and 800, giving ColumnCount 3.
            return new ContentList(name, 300, true, new ContentColumn[] { new ContentColumn(string.Empty, 800) });
        }

        /// <summary>
        /// 当有ContentItem改变时引发,如果item为空，则说明有进行了移除操作
        /// 该事件是线程安全的，因为他在内部lock中引发，所以处理该事件应该尽可能快速
        /// </summary>
        [Description("当有ContentItem改变时引发,如果item为空，则说明有进行了移除操作,该事件是线程安全的，因为他在内部lock中引发，所以处理该事件应该尽可能快速")]
        public event ContentChangedEventHandler ContentChanged;
        /// <summary>
        /// Called inside the lock by Write, Replace, Remove and Clear.
        /// </summary>
        protected virtual void OnContentChanged(ContentItem item)
        {
            if (ContentChanged != null)
                ContentChanged(this, item);
        }
        [Description("设置底部文本框时引发")]
        public event EventHandler BottomTextSetted;
        protected virtual void OnBottomTextSetted(EventArgs e)
        {
            if (BottomTextSetted != null)
                BottomTextSetted(this, e);
        }
    }
}

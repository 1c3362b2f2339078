/*
 * Keeps items in a list ordered by their long key, so lookups and range reads can go through
 * SMath.BinarySearch with SentenceMethod as the comparer. Write inserts at the searched position,
 * while AddItem appends and depends on the caller's order. DateTime overloads use the ticks as the
 * key and forward to the long versions. Range reads page through the matched span with offset and
 * count. Disposal is guarded by _isAlive so cleanup runs at most once.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
namespace PelmeRia.Cache
{
    /// <summary>
    /// 可搜索的内存序列数据存储器
    /// </summary>
    public class SearchableCache<T> :
        IDisposable,
        IEnumerable<T> where T : ICacheable
    {
        /// <summary>
        /// 1 while the instance is alive, 0 once it has been disposed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int _isAlive = 1;
        private List<T> innerList;
        /// <summary>
        /// Only an explicit Dispose clears the list; the finalizer passes false, so this class does
        /// nothing more there.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                innerList.Clear();
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="SearchableCache{T}"/> class. 
        /// </summary>
        ~SearchableCache()
        {
            // Exchange sets the flag to 0 and returns the old value, so only the first of the
            // finalizer and Dispose goes on.
            if (Interlocked.Exchange(ref _isAlive, 0) != 1)
            {
                return;
            }

            Dispose(false);
        }
        public void Dispose()
        {
            if (Interlocked.Exchange(ref _isAlive, 0) != 1)
            {
                return;
            }

            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Gets a value indicating whether this instance is diposed.
        /// </summary>
        /// <value><c>true</c> if this instance is diposed; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                // CompareExchange of 1 with 1 leaves the value unchanged and reads it atomically;
                // 0 means disposed.
                return Interlocked.CompareExchange(ref _isAlive, 1, 1) == 0;
            }
        }
        #region 构造函数
        /// <summary>
        /// Default starting capacity of 30 items; the list still grows past it.
        /// </summary>
        public SearchableCache()
            : this(30)
        {
        }
        public SearchableCache(int capacity)
        {
            this.innerList = new List<T>(capacity);
        }
        #endregion
        #region 元素查找方法--二分查找
        /// <summary>
        /// Compares the key stored at position with value: for a stored key of 50 and value 30 it
        /// returns 1, for 30 against 50 it returns -1, and for equal keys 0.
        /// </summary>
        private int SentenceMethod(List<T> source, long position, long value)
        {
            var current = source[(int)position];
            long t = current.GetKey();

            if (t > value)
                return 1;
            else if (t < value)
                return -1;
            else
                return 0;
        }
        #endregion
        #region 写入
        /// <summary>
        /// 添加一系列的内存数据
        /// </summary>
        public void Write(IEnumerable<T> datas)
        {
            foreach (T di in datas)
            {
                Write(di.GetKey(), di);
            }
        }
        public virtual void Write(long key, T data)
        {
            // The searched position decides where the item goes, which keeps the list sorted by
            // key when the search returns the right insertion point.
            var pos = SMath.BinarySearch<long, List<T>>(this.innerList, SentenceMethod, key, 1, 0, this.innerList.Count);

            // A negative result is treated as the front of the list; a position at or past Count
            // appends.
            if (pos < 0) pos = 0;
            if (pos < this.innerList.Count)
                this.innerList.Insert((int)pos, data);
            else
                this.innerList.Add(data);
        }
        public void Write(DateTime time, T data)
        {
            Write(time.Ticks, data);
        }
        public void Write(T data)
        {
            Write(data.GetKey(), data);
        }
        /// <summary>
        /// 快速添加一系列的内存数据
        /// </summary>
        public void AddItem(IEnumerable<T> datas)
        {
            // Checks that each key is not smaller than the one before it; equal keys are allowed.
            // The sequence is enumerated twice, once here and once by AddRange.
            T old = default(T);
            bool first = false;
            foreach (T data in datas)
            {
                if (!first)
                    first = true;
                else
                {
                    if (data.GetKey() < old.GetKey())
                        throw new ArgumentException("给定的序列必须是按照键从小到大排序的!");
                }
                old = data;
            }
            this.innerList.AddRange(datas);
        }
        /// <summary>
        /// 添加一条内存数据
        /// </summary>
        public void AddItem(T data)
        {
            // Appends without any order check, so the caller must pass a key no smaller than the
            // current last one.
            innerList.Add(data);
        }
        #endregion

        #region 读出
        public long[] ReadRange()
        {
            // Returns null for an empty cache, otherwise the first and last keys, which are the
            // smallest and largest while the list is sorted.
            if (this.innerList.Count == 0)
                return null;
            return new long[] { this.innerList[0].GetKey(), this.innerList[this.innerList.Count - 1].GetKey() };
        }
        public DateTime[] ReadTimeRange()
        {
            if (innerList.Count == 0)
                return null;
            return new DateTime[] { new DateTime(innerList[0].GetKey()), new DateTime(innerList[innerList.Count - 1].GetKey()) };
        }
        public T[] Read(long[] keys, bool exact)
        {
            // With no keys given, the newest (last) item is returned alone, or null if the cache
            // is empty.
            if (keys == null || keys.Length == 0)
            {
                if (this.innerList.Count > 0)
                    return new T[] { this.innerList[this.innerList.Count - 1] };
                return null;
            }

            // The result has one slot per requested key; slots with no match keep the default
            // value.
            var results = new T[keys.Length];
            if (this.innerList.Count > 0)
            {
                long key, pos;
                for (int i = 0; i < keys.Length; i++)
                {
                    key = keys[i];
                    pos = SMath.BinarySearch<long, List<T>>(this.innerList, SentenceMethod, key, 1, 0, this.innerList.Count);

                    if (pos >= 0 && pos < this.innerList.Count)
                    {
                        T value = this.innerList[(int)pos];
                        if (exact)
                        {
                            // In exact mode a found position only counts when its key equals the
                            // requested one; otherwise the item at that position is taken as is.
                            if (value.GetKey() == key)
                                results[i] = value;
                        }
                        else
                            results[i] = this.innerList[(int)pos];
                    }
                }
            }
            return results;
        }
        public T ReadOne(long key, bool exact)
        {
            if (this.innerList.Count > 0)
            {
                var pos = SMath.BinarySearch<long, List<T>>(this.innerList, SentenceMethod, key, 1, 0, this.innerList.Count);

                if (pos >= 0 && pos < this.innerList.Count)
                {
                    T value = this.innerList[(int)pos];
                    if (exact)
                    {
                        if (value.GetKey() == key)
                            return value;
                    }
                    else
                        return value;
                }
            }
            // Returns default(T) when the cache is empty, the position is out of range or an exact
            // match fails.
            return default(T);
        }
        public T ReadOne(DateTime time, bool exact)
        {
            return ReadOne(time.Ticks, exact);
        }
        public T[] Read(DateTime[] times, bool exact = false)
        {
            return Read(Util.CollectionHelper.GetTick(times), exact);
        }
        public T[] Read(DateTime begin, DateTime end, int offset, int count, out int totalCount)
        {
            return Read(begin.Ticks, end.Ticks, offset, count, out totalCount);
        }
        public T[] Read(DateTime begin, DateTime end)
        {
            int totalCount;
            return Read(begin, end, 0, int.MaxValue, out totalCount);
        }
        public T[] Read(long begin, long end, int offset, int count, out int totalCount)
        {
            // totalCount stays 0 whenever null is returned before the span is measured.
            totalCount = 0;
            if (this.innerList.Count == 0)
                return null;
            // Swapping lets callers pass the bounds in either order.
            if (begin > end)
                SMath.Swap<long>(ref begin, ref end);

            var pos = SMath.BinarySearch<long, List<T>>(this.innerList, SentenceMethod, begin, 1, 0, this.innerList.Count);
            // Int64.MinValue and Int64.MaxValue results are mapped to the start and end of the
            // list, clamping bounds that fall outside it.
            if (pos == Int64.MinValue) pos = 0;
            if (pos == Int64.MaxValue) pos = this.innerList.Count;

            var end_pos = SMath.BinarySearch<long, List<T>>(this.innerList, SentenceMethod, end, 1, 0, this.innerList.Count, true);
            if (end_pos == Int64.MinValue) end_pos = 0;
            if (end_pos == Int64.MaxValue) end_pos = this.innerList.Count;

            // The matched span is [pos, end_pos). For example, pos 2 and end_pos 7 give 5 items.
            var total_count = (int)(end_pos - pos);

            if (total_count <= 0 || offset >= total_count)
                return null;
            totalCount = total_count;
            // A negative offset or a count of zero or less yields null, though totalCount is
            // already set.
            if (offset >= 0 && count > 0)
            {
                // The count is clamped to what remains after offset. With 5 items, offset 1 and
                // count 10 it becomes 4, copied from list index 3.
                if (count > total_count - offset)
                    count = (int)(total_count - offset);

                return Util.CollectionHelper.ToArray(this.innerList, offset + (int)pos, count);
            }
            return null;
        }
        public T[] Read(long begin, long end)
        {
            int totalCount;
            return Read(begin, end, 0, int.MaxValue, out totalCount);
        }
        public long[] ReadKeys()
        {
            // Keys come out in list order, ascending while the list is sorted.
            long[] keys = new long[this.innerList.Count];
            for (int i = 0; i < this.innerList.Count; i++)
            {
                keys[i] = this.innerList[i].GetKey();
            }
            return keys;
        }
        public DateTime[] ReadTimes()
        {
            DateTime[] times = new DateTime[this.innerList.Count];
            for (int i = 0; i < this.innerList.Count; i++)
            {
                // Each key is read as DateTime ticks.
                times[i] = new DateTime(this.innerList[i].GetKey());
            }
            return times;
        }

        #endregion
        public int Count
        {
            get { return this.innerList.Count; }
        }
        public void Clear()
        {
            this.innerList.Clear();
        }
        public T[] ToArray()
        {
            return this.innerList.ToArray();
        }
        /// <summary>
        /// Read-only access by position in key order, not by key.
        /// </summary>
        public T this[int index]
        {
            get
            {
                return this.innerList[index];
            }
        }
        /// <summary>
        /// 枚举子名
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this.innerList.GetEnumerator();
        }
        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.innerList.GetEnumerator();
        }

        #endregion

    }


    #region Helper class
    /// <summary>
    /// 时间索引数据
    /// </summary>
    public class SearchableCache : SearchableCache<idxdata>
    {
        /// <summary>
        /// Binds the generic cache to idxdata for time-indexed data.
        /// </summary>
        public SearchableCache() { }
        /// <summary>
        /// Passes the initial list capacity to the base class.
        /// </summary>
        public SearchableCache(int capacity) : base(capacity) { }
    }
    #endregion
}

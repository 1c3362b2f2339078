/*
 * Manages free ranges of a long address space, each a Range whose Size is End minus Start, for
 * allocation and reuse. The same Range objects are held in Frees_Position, sorted by Start, and in
 * Frees_Size, sorted by Size, and each add or removal made here updates both lists. UnsafeAddRange
 * merges a new range with touching or overlapping free neighbours, while taking space looks up a
 * range by size, hands out its leading part and re-adds the rest. AddRange and GetRange wrap their
 * unsafe counterparts in a lock on one private object, and the other public members take no lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 可复用的区域
    /// </summary>
    public class ReusableRange
    {

        /// <summary>
        /// 获取或设置修改标志,修改成员(非属性和字段)时将此属性设置为<c>True</c>
        /// </summary>
        public bool modifiredFlag = false;

        /// <summary>
        /// 区域起点
        /// </summary>
        public long Start;

        /// <summary>
        /// 区域终点
        /// </summary>
        public long End;

        #region 私有成员
        /// <summary>
        /// 同步锁
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object syncFlag = new object();
        /// <summary>
        /// 流最小的可使用容量,仅允许按照此容量添加「空闲区域」
        /// </summary>
        public int MinUsableSize = 0;
        /// <summary>
        /// 按起始位置排序
        /// </summary>
        public readonly List<Range> Frees_Position = new List<Range>();
        /// <summary>
        /// 按大小排序
        /// </summary>
        public readonly List<Range> Frees_Size = new List<Range>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 创建区域管理对象并设置预分配的空闲区域
        /// </summary>
        /// <param name="ranges">预分配的空闲区域</param>
        public ReusableRange(IEnumerable<Range> ranges)
        {
            // Both lists hold the same Range instances, one ordered by Start and one by Size;
            // every removal must hit both. Unlike SetRange, nothing is merged or filtered here,
            // and ranges is enumerated once.
            Frees_Size.AddRange(ranges);
            Frees_Size.SortBySize();
            Frees_Position.AddRange(Frees_Size);
            Frees_Position.SortByPosition();
        }
        /// <summary>
        /// 创建区域管理对象
        /// </summary>
        public ReusableRange() { }
        #endregion

        /// <summary>
        /// 设置所有空闲区域(会整理碎片)
        /// </summary>
        /// <param name="ranges">空闲区域</param>
        public void SetRange(IEnumerable<Range> ranges)
        {
            // Old contents are dropped, and the caller's own Range objects go into the lists, so
            // the merge below changes the Start of some of them.
            Frees_Size.Clear();
            Frees_Position.Clear();
            Frees_Position.AddRange(ranges);
            Frees_Position.SortByPosition();

            Range pos = null;
            // Walks from the highest Start down, with pos as the nearest kept range to the right;
            // only exact touching (pos.Start equal to item.End) merges, and overlaps stay
            // separate. For 0-5, 5-8 and 10-12: 10-12 is kept, 5-8 does not reach 10 and becomes
            // pos, then 0-5 ends at 5, so pos grows to 0-8 and 0-5 is removed.
            for (var i = Frees_Position.Count - 1; i >= 0; i--)
            {
                var item = Frees_Position[i];


                // Zero-size ranges are removed here, so they never reach Frees_Size either.
                if (item.Size == 0)
                {
                    Frees_Position.RemoveAt(i);
                    continue;
                }

                if (pos == null)
                    pos = item;
                else
                {
                    if (pos.Start == item.End)
                    {
                        pos.Start = item.Start;
                        Frees_Position.RemoveAt(i);
                    }
                    else
                        pos = item;
                }
            }
            // Frees_Size is built from the merged result and holds the same objects.
            Frees_Size.AddRange(Frees_Position);
            Frees_Size.SortBySize();
        }

        /// <summary>
        /// 线程不安全的添加空闲区域(整理碎片,性能优异)
        /// </summary>
        /// <param name="freeItem">空闲区域</param>
        public void UnsafeAddRange(Range freeItem)
        {
            // Empty or inverted ranges are ignored and raise no event.
            if (freeItem.Start >= freeItem.End)
                return;

            if (Frees_Position.Count > 0)
            {
                Range freeItem1 = null;
                bool merged;
                // Each pass finds one free range that touches, overlaps or lies next to freeItem;
                // after a merge, freeItem is the enlarged range, already removed from both lists,
                // and the search repeats until nothing more joins it.
                do
                {
                    merged = false;
                    // The comparator counts a range that touches the target at either end, or
                    // shares its Start, as a match, and otherwise orders by Start.
                    var pos_srcImg = SMath.BinarySearch<Range, List<Range>>(Frees_Position, (Source, Position, Target) =>
                    {
                        var m_Item = Source[(int)Position];
                        if (m_Item.End == Target.Start)
                            return 0;
                        else if (m_Item.Start == Target.End)
                            return 0;
                        else if (m_Item.Start > Target.Start)
                            return 1;
                        else if (m_Item.Start < Target.Start)
                            return -1;
                        else
                            return 0;
                    }, freeItem, 1, 0, Frees_Position.Count, false);
                    // A range before the first or after the last gets the same tests against that
                    // end range; after the last, a miss then appends it.
                    var front = pos_srcImg == Int64.MaxValue;
                    if (front) pos_srcImg = Frees_Position.Count - 1;
                    else if (pos_srcImg == Int64.MinValue) pos_srcImg = 0;
                    if (pos_srcImg >= 0 && pos_srcImg < Frees_Position.Count)
                    {
                        while (true)
                        {
                            freeItem1 = Frees_Position[(int)pos_srcImg];
                            if (freeItem1.Start <= freeItem.Start && freeItem1.End >= freeItem.End)
                                return;///覆盖，丢弃本次添加的项目
                            else if (freeItem1.Start >= freeItem.Start && freeItem1.End <= freeItem.End)
                            {///在插入碎片
                                // A free range lying inside the new one is removed from both
                                // lists; freeItem is unchanged and the next pass looks for further
                                // neighbours.
                                Frees_Size.Remove(freeItem1);
                                Frees_Position.Remove(freeItem1);
                                merged = true;
                                break;
                            }
                            else if (freeItem1.Start == freeItem.End || (freeItem1.Start > freeItem.Start && freeItem1.Start < freeItem.End && freeItem1.End > freeItem.End))
                            {///右连续，删除原先（由于段落保证着顺序的连续性，故未判断前段）项目增加叠加新项目
                                // The existing Range object is stretched leftward and reused as
                                // freeItem: free 10-15 plus new 5-10 gives 5-15.
                                freeItem1.Start = freeItem.Start;
                                Frees_Size.Remove(freeItem1);
                                Frees_Position.Remove(freeItem1);

                                freeItem = freeItem1;
                                merged = true;
                                break;
                            }
                            else if (freeItem1.End == freeItem.Start || (freeItem.Start > freeItem1.Start && freeItem.Start < freeItem1.End && freeItem.End > freeItem1.End))
                            {///左连续，删除原先（由于段落保证着顺序的连续性，故未判断后段）项目增加叠加新项目
                                // Mirror case: free 0-5 plus new 5-8 stretches the existing object
                                // to 0-8.
                                freeItem1.End = freeItem.End;
                                Frees_Size.Remove(freeItem1);
                                Frees_Position.Remove(freeItem1);

                                freeItem = freeItem1;
                                merged = true;
                                break;
                            }
                            else
                            {
                                // Nothing overlaps or touches here. The search result is tested
                                // and, on a miss, its left neighbour; a second miss, or a miss
                                // when the search fell past the end, moves the index one past the
                                // range last tested, and a miss at index 0 leaves 0, so the insert
                                // keeps Start order. For free 0-5 and 10-15 and new 7-8, a search
                                // landing on index 1 tests 10-15, then 0-5, and inserts at 1.
                                if (front)
                                {
                                    pos_srcImg++;
                                    break;
                                }

                                front = true;
                                if (pos_srcImg > 0)
                                    pos_srcImg--;
                                else
                                    break;
                            }
                        }
                        if (!merged)
                        {
                            // Only Frees_Position gets the range here; Frees_Size is updated once,
                            // after the loop, with the final range held in freeItem1.
                            Frees_Position.Insert((int)pos_srcImg, freeItem);
                            freeItem1 = freeItem;
                        }
                    }
                    else
                    {
                        // Reached only when the list has been emptied by a swallow.
                        if (pos_srcImg == Int64.MinValue)
                            Frees_Position.Insert(0, freeItem);
                        else
                            Frees_Position.Add(freeItem);
                        freeItem1 = freeItem;
                    }
                } while (merged);

                // Inserts the final range into Frees_Size before the found range if that one is
                // larger, and otherwise after it, keeping ascending Size.
                var pos = SMath.BinarySearch<Range, List<Range>>(Frees_Size,
                    (Source, Position, Target) =>
                    {
                        var m_Item = Source[(int)Position];
                        if (m_Item.Size > Target.Size)
                            return 1;
                        else if (m_Item.Size < Target.Size)
                            return -1;
                        else
                            return 0;
                    }
                ,freeItem1,1,0,Frees_Size.Count,false);
                if (pos >= 0 && pos < Frees_Size.Count)
                {
                    if (Frees_Size[(int)pos].Size > freeItem1.Size)
                        Frees_Size.Insert((int)pos, freeItem1);
                    else
                        Frees_Size.Insert((int)pos + 1, freeItem1);
                }
                else
                {
                    // Int64.MinValue is taken as before the first range, and any other
                    // out-of-range value as after the last.
                    if (pos == Int64.MinValue)
                        Frees_Size.Insert(0, freeItem1);
                    else
                        Frees_Size.Add(freeItem1);
                }
                // The event carries the final merged range, which need not be the object passed
                // in.
                OnRangeModifired(freeItem1);
            }
            else
            {
                // With no free ranges nothing can merge, so the range goes into both lists
                // directly.
                Frees_Position.Add(freeItem);
                Frees_Size.Add(freeItem);
                OnRangeModifired(freeItem);
            }
        }

        /// <summary>
        /// 当添加或移除空闲区域时.此事件<c>线程不安全</c>
        /// </summary>
        public event RangeAddedEventHandler RangeModifired;
        /// <summary>
        /// 引发<c>RangeModifired</c>事件
        /// </summary>
        /// <param name="item">添加或移除的空闲区域</param>
        protected virtual void OnRangeModifired(Range item)
        {
            // Also raised by UnsafeGetRange for a range removed whole, so handlers see both
            // additions and removals; under AddRange and GetRange they run while the lock is held.
            if (RangeModifired != null)
                RangeModifired.Invoke(this, item);
        }
        /// <summary>
        /// 添加空闲区域(整理碎片,性能优异)
        /// </summary>
        /// <param name="freeItem">空闲区域</param>
        public void AddRange(Range freeItem)
        {
            lock (syncFlag)
                UnsafeAddRange(freeItem);
        }
        /// <summary>
        /// 线程不安全的添加空闲区域(整理碎片,性能优异)<see cref="MinUsableSize"/>
        /// </summary>
        /// <param name="start">区域起始位置</param>
        /// <param name="end">区域结束位置</param>
        public void UnsafeAddRange(long start, long end)
        {
            // Only this overload applies MinUsableSize: a range whose length is at most
            // MinUsableSize, such as 8-16 with MinUsableSize 8, is dropped. AddRange(long, long)
            // and the Range overloads skip this check.
            if ((end - start) <= MinUsableSize)
                return;

            UnsafeAddRange(new Range { Start = start, End = end });
        }
        /// <summary>
        /// 添加空闲区域(整理碎片,性能优异)
        /// </summary>
        /// <param name="start">区域起始位置</param>
        /// <param name="end">区域结束位置</param>
        public void AddRange(long start, long end)
        {
            lock (syncFlag)
                UnsafeAddRange(new Range { Start = start, End = end });
        }
        /// <summary>
        /// 线程不安全的获取空闲区域,如果区域存在则区域从空闲区域移除(整理碎片,性能优异)
        /// </summary>
        /// <param name="size">空间大小</param>
        /// <returns></returns>
        public Range UnsafeGetRange(int size)
        {
            var pos = GetPos(size);
            if (pos < 0) pos = 0;
            // Takes the range at the searched position only when it holds at least size, and
            // otherwise returns null.
            if (pos < Frees_Size.Count && pos >= 0 && Frees_Size[(int)pos].Size >= size)
            {
                Range item = Frees_Size[(int)pos];
                // The range leaves both lists before any remainder is re-added, so the remainder
                // cannot merge back into it.
                Frees_Size.Remove(item);
                Frees_Position.Remove(item);
                // A larger range is split: for free 100-164 and size 16, the caller gets a new
                // Range 100-116, and 116-164 is re-added through UnsafeAddRange, which may merge
                // it and raises the event for it; the taken part raises none.
                if (item.Size > size)
                {///剩余空间还有存储价值则缓存
                    UnsafeAddRange(new Range { Start = item.Start + size, End = item.End });
                    return new Range { Start = item.Start, End = item.Start + size };
                }
                else
                {
                    // An exact fit hands back the stored Range object itself, after the event.
                    OnRangeModifired(item);
                    return item;
                }
            }
            else
                return null;
        }
        /// <summary>
        /// 线程不安全的获取空闲区域,如果区域存在则区域从空闲区域移除(整理碎片,性能优异)
        /// </summary>
        /// <param name="size">空间大小</param>
        /// <returns></returns>
        public Range UnsafeGetRange1(int size)
        {
            var pos = GetPos(size);
            // GetPos never returns a negative value, so an empty list always yields null here.
            if (pos >= Frees_Size.Count)
                return null;
            var item = Frees_Size[(int)pos];
            // An exact fit is removed and returned with no event.
            if (item.Size == size)
            {
                Frees_Size.Remove(item);
                Frees_Position.Remove(item);
                return item;
            }
            else
            {
                // Otherwise the largest free range, the last in Frees_Size, is split, whatever
                // range the search found: with sizes 4, 8 and 32 and a request of 6 that lands on
                // the 8, the 32-long range gives up its first 6 and the rest is re-added.
                item = Frees_Size[Frees_Size.Count - 1];
                Frees_Size.Remove(item);
                Frees_Position.Remove(item);
                UnsafeAddRange(new Range { Start = item.Start + size, End = item.End });
                return new Range { Start = item.Start, End = item.Start + size };
            }

        }
        /// <summary>
        /// 获取可以分配足够空闲空间的位置
        /// </summary>
        /// <param name="size">空间大小</param>
        /// <returns></returns>
        private long GetPos(int size)
        {
            // The comparator ignores its target and compares each Size with the captured size,
            // which is why null is passed as the target.
            var pos = SMath.BinarySearch<Range, List<Range>>(Frees_Size,
                  (Source, Position, Target) =>
                  {
                      var m_Item = Source[(int)Position];
                      if (m_Item.Size > size)
                          return 1;
                      else if (m_Item.Size < size)
                          return -1;
                      else
                          return 0;
                  }
              , null, 1, 0, Frees_Size.Count, false);
            // Negative results, including Int64.MinValue, become 0; Int64.MaxValue is returned
            // unchanged, and callers reject it by comparing with Frees_Size.Count.
            if (pos < 0) pos = 0;
            return pos;
        }
        /// <summary>
        /// 获取空闲区域,如果区域存在则区域从空闲区域移除(整理碎片,性能优异)
        /// </summary>
        /// <param name="size">空间大小</param>
        /// <returns></returns>
        public Range GetRange(int size)
        {
            lock (syncFlag)
                return UnsafeGetRange(size);
        }
        /// <summary>
        /// 移除所有空闲区域
        /// </summary>
        public void Clear()
        {
            // Clears both lists without taking the lock and without raising RangeModifired.
            Frees_Position.Clear();
            Frees_Size.Clear();
        }
        /// <summary>
        /// 获取<c>Frees_Position</c>容量
        /// </summary>
        public int Count { get { return Frees_Position.Count; } }
        /// <summary>
        /// 获取<c>Frees_Position</c>项目
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        public Range this[int index] { get { return Frees_Position[index]; } }

        /// <summary>
        /// 获取总占用空间(字节)
        /// </summary>
        public int Size
        {
            // Counts 16 bytes per range, for the two 8-byte long fields Start and End, so 10
            // ranges give 160; list and object overhead are not included.
            get { return Count * 8 * 2; }
        }

        /// <summary>
        /// 筛选大于或等于制定大小的项目
        /// </summary>
        /// <param name="size">指定大小</param>
        /// <returns></returns>
        public bool HasSize(int size)
        {
            // Unlike UnsafeGetRange, this does not compare the found range's Size with size; it is
            // true whenever the search lands inside a non-empty Frees_Size.
            var pos = GetPos(size);
            return pos >= 0 && pos < Frees_Size.Count ;
        }
    }

    /// <summary>
    /// 区域
    /// </summary>
    public class Range
    {
        /// <summary>
        /// 起点
        /// </summary>
        public long Start;
        /// <summary>
        /// 终点
        /// </summary>
        public long End;
        /// <summary>
        /// 获取始终位置差(大小)
        /// </summary>
        public long Size { get { return End - Start; } }

        /// <summary>
        /// 创建区域
        /// </summary>
        public Range() { }
        /// <summary>
        /// 创建区域
        /// </summary>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        public Range(long start, long end)
        {
            this.Start = start;
            this.End = end;
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For Start 10 and End 25 this gives 10-25[15].
            return Start + "-" + End + "[" + Size + "]";
        }
    }

    /// <summary>
    /// <see cref="Range"/>扩展
    /// </summary>
    public static class ReusableRangeExtension
    {
        /// <summary>
        /// 按大小排序
        /// </summary>
        /// <param name="list"></param>
        public static void SortBySize(this List<Range> list)
        {
            // Sorts by ascending Size; List<T>.Sort is unstable, so ranges of equal Size may end
            // up in any order.
            list.Sort(
            delegate(Range x, Range y)
            {
                if (x.Size > y.Size)
                    return 1;
                else if (x.Size < y.Size)
                    return -1;
                else
                    return 0;
            });
        }
        /// <summary>
        /// 按位置排序
        /// </summary>
        /// <param name="list"></param>
        public static void SortByPosition(this List<Range> list)
        {
            // Sorts by ascending Start; ranges with equal Start keep no defined order.
            list.Sort(
            delegate(Range x, Range y)
            {
                if (x.Start > y.Start)
                    return 1;
                else if (x.Start < y.Start)
                    return -1;
                else
                    return 0;
            });
        }
    }
}

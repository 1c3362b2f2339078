/*
 * Keeps at most capacity entries ordered by how often each has been added or read, plus one
 * overflow slot for the newest arrival once the list is full. lst stays sorted by ascending
 * UsableLevel, so lst[0] is the least-used entry, and dic maps each listed key to its entry, whose
 * Index must equal its list position. Add and Get both count as a use and call SortUasbleLevel,
 * which either raises the level in place or has InsertObj shift neighbours and move the entry
 * forward. The overflow entry newObj is not in dic; when its level passes lst[0]'s the two swap,
 * and a new key arriving while the slot is taken drops the old occupant and raises ItemUnusable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PelmeRia.Collections
{
    public class UsableCollection<TKey, TValue> : System.IDisposable,IEnumerable<TValue>
    {
        /// <summary>
        /// Receives the collection and the value of the overflow entry that is being dropped.
        /// </summary>
        public delegate void ItemUnusableEventHandler(UsableCollection<TKey, TValue> sender, TValue value);



        /// <summary>
        /// In this class the disposing path only empties the lists and dictionaries and clears both
        /// overflow slots; the finalizer path does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 释放所用的资源
                lst.Clear();
                newObj = null;
                dic.Clear();
                if (backlst != null) backlst.Clear();
                backnewObj = null;
                if (backdic != null) backdic.Clear();
            }
        }
        ~UsableCollection()
        {
            // The exchange sets _isAlive to 0 and only a caller that saw 1 goes on, so cleanup
            // runs once whichever of Dispose or the finalizer gets there first.
            if (System.Threading.Interlocked.Exchange(ref _isAlive, 0) != 1)
                return;
            Dispose(false);
        }
        /// <summary>
        /// 执行与释放或重置非托管资源相关的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            if (System.Threading.Interlocked.Exchange(ref _isAlive, 0) != 1)
                return;
            Dispose(true);
            // After Dispose the finalizer would only find _isAlive at 0 and return, so it is
            // skipped.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 获取是否已释放当前资源。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsDisposed
        {
            // Comparing 1 with 1 never changes the field but reads it atomically; 0 means Dispose
            // or the finalizer has run.
            get { return System.Threading.Interlocked.CompareExchange(ref _isAlive, 1, 1) == 0; }
        }
        /// <summary>
        /// 1 while live, 0 once disposed; read and written only through Interlocked.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected int _isAlive = 1;

        /// <summary>
        /// capacity bounds lst; the overflow slot holds one entry beyond it.
        /// </summary>
        public UsableCollection(int capacity)
        {
            lst = new List<UsableObjet>(capacity + 2);
            dic = new Dictionary<TKey, UsableObjet>(capacity + 2);
            this.capacity = capacity;
        }
        /// <summary>
        /// Adding a key that is already present counts as a use: with replace the value is
        /// overwritten and the level raised by one, without replace nothing changes at all.
        /// </summary>
        public void Add(TKey key, TValue value, bool replace = true)
        {
            // The overflow slot is checked first because its key is not in dic.
            if (newObj != null)
            {
                if (key.Equals(newObj.key))
                {
                    if (!replace) return;

                    newObj.value = value;
                    SortUasbleLevel(newObj, true);
                    return;
                }
            }
            UsableObjet obj;
            if (dic.ContainsKey(key))
            {
                if (!replace) return;
                obj = dic[key];
                obj.value = value;
                SortUasbleLevel(obj, false);
            }
            else
            {
                obj = new UsableObjet();
                obj.value = value;
                obj.key = key;
                // Levels start at 1 and only grow, so a new entry has the lowest level any entry
                // can have.
                obj.UsableLevel = 1;
                if (lst.Count < capacity)
                {

                    if (lst.Count == 0)
                    {
                        obj.Index = lst.Count;
                        lst.Add(obj);
                        dic.Add(key, obj);
                    }
                    else
                    {
                        // SentenceMethod never reports equality, and whatever position comes back
                        // is clamped into 0..lst.Count below before the insert.
                        long position = SMath.BinarySearch(lst, SentenceMethod, 1, 1, 0, lst.Count, false);

                        if (position < 0)
                            position = 0;

                        if (position >= lst.Count) position = lst.Count;

                        lst.Insert((int)position, obj);
                        dic.Add(key, obj);

                        obj.Index = (int)position;
                        // Inserting pushes every later entry up one slot, so Index is renumbered
                        // from the new slot to the end.
                        for (int i = obj.Index; i < lst.Count; i++)
                        {
                            lst[i].Index = i;
                        }
                    }
                }
                else
                {
                    // The list is full: the new entry is parked in the overflow slot without
                    // entering dic, and any previous occupant is reported and dropped. With
                    // capacity 2 holding A and B, adding C parks C; adding D then reports C and
                    // parks D.
                    if (newObj != null) OnItemUnUsable(newObj);
                    newObj = obj;
                }
            }
        }

        /// <summary>
        /// Returns default(TValue) for an unknown key, which looks the same as a stored default
        /// value; a hit raises the level by one, and reading the overflow entry may swap it into
        /// the list.
        /// </summary>
        public TValue Get(TKey key)
        {
            if (newObj != null)
            {
                if (key.Equals(newObj.key))
                {
                    TValue temp = newObj.value;
                    SortUasbleLevel(newObj, true);
                    return temp;
                }
            }

            if (!dic.ContainsKey(key)) return default(TValue);
            UsableObjet result = dic[key];
            SortUasbleLevel(result, false);

            return result.value;
        }

        /// <summary>
        /// Unlike Get, this is not counted as a use and leaves every level unchanged.
        /// </summary>
        public bool Contains(TKey key)
        {
            var bl = dic.ContainsKey(key);
            if (!bl && newObj != null) bl = newObj.key.Equals(key);
            return bl;
        }

        /// <summary>
        /// tObjUsableLevel is the level after this use. Order still holds if it does not exceed the
        /// next entry's level (lst[0]'s for the overflow entry), so only the number changes;
        /// otherwise InsertObj moves the entry. With levels [A1, B2, C2], Get(A) makes A level 2,
        /// not above B's 2, so A stays at index 0.
        /// </summary>
        private void SortUasbleLevel(UsableObjet obj, bool tryRemove)
        {
            var tObjUsableLevel = obj.UsableLevel + 1;

            if (tryRemove)
            {
                UsableObjet temp = lst[0];
                if (tObjUsableLevel <= temp.UsableLevel)
                {
                    obj.UsableLevel = tObjUsableLevel;
                }
                else
                    InsertObj(obj, tObjUsableLevel, 0, tryRemove);
            }
            else
            {
                int nowIndex = dic[obj.key].Index;
                // The last entry already has the highest level, so raising it cannot break the
                // order.
                if (nowIndex == lst.Count - 1)
                {
                    obj.UsableLevel = tObjUsableLevel;
                    return;
                }
                UsableObjet temp = lst[nowIndex + 1];
                if (tObjUsableLevel <= temp.UsableLevel)
                {
                    obj.UsableLevel = tObjUsableLevel;
                }
                else
                    InsertObj(obj, tObjUsableLevel, nowIndex, false);
            }
        }

        /// <summary>
        /// Moves obj to position - 1, where position comes from searching lst from startIndex for
        /// the new level, shifting the entries after startIndex down one slot over obj's old slot.
        /// For the overflow entry, lst[0] first leaves dic and is parked in newObj while obj takes
        /// its dic entry, so slot 0 is the one overwritten. With lst [A1, B3] and newObj C1, Get(C)
        /// gives level 2; if the search returns 1, A becomes newObj, the shift loop does nothing
        /// and C lands in slot 0.
        /// </summary>
        private void InsertObj(UsableObjet obj, int objUsableLevel, int startIndex, bool tryRemove)
        {
            long position = SMath.BinarySearch(lst, SentenceMethod, objUsableLevel, 1, startIndex, lst.Count, false);
            // A position at or before startIndex leaves obj where it is, so only its level
            // changes.
            if (position <= startIndex)
            {
                obj.UsableLevel = objUsableLevel;
                return;
            }
            UsableObjet item;
            if (tryRemove)
            {
                item = lst[0];
                dic.Remove(item.key);
                dic.Add(obj.key, obj);
                newObj = item;
            }
            // Past the end: every entry after startIndex shifts down one slot and obj takes the
            // last slot.
            if (position >= lst.Count)
            {

                position = lst.Count;
                for (int i = startIndex + 1; i < lst.Count; i++)
                {
                    item = lst[i];
                    lst[i - 1] = item;
                    item.Index = i - 1;
                }

                lst[(int)position - 1] = obj;
                obj.Index = (int)position - 1;
                obj.UsableLevel = objUsableLevel;
            }
            else
            {

                // Entries from startIndex + 1 to position - 1 shift down one slot, and obj fills
                // position - 1, just before the entry the search stopped at.
                for (int i = startIndex + 1; i < position; i++)
                {
                    item = lst[i];
                    lst[i - 1] = item;
                    item.Index = i - 1;
                }
                lst[(int)position - 1] = obj;
                obj.Index = (int)position - 1;

                obj.UsableLevel = objUsableLevel;
            }
        }

        /// <summary>
        /// Returns -1 when the entry at position has a lower level and 1 when it is higher or
        /// equal, never 0, so entries at the searched level rank as higher.
        /// </summary>
        private int SentenceMethod(List<UsableObjet> source, long position, int usableLevel)
        {
            UsableObjet temp = source[(int)position];
            if (temp.UsableLevel > usableLevel) return 1;
            else if (temp.UsableLevel < usableLevel) return -1;
            else return 1;
        }

        /// <summary>
        /// Conditional("TEST") drops calls to this method unless TEST is defined where it is
        /// called.
        /// </summary>
        [Conditional("TEST")]
        public void ValidateSort()
        {
            DialogResult dr;
            if (newObj != null)
            {
                // The overflow entry must not outrank lst[0]; when it does, the user is asked
                // whether to restore the last snapshot.
                if (newObj.UsableLevel > lst[0].UsableLevel)
                {
                    dr = MessageBox.Show("发生错误,是否还原错误前数据?", string.Empty, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        lst = backlst;
                        dic = backdic;
                        newObj = backnewObj;
                        return;
                    }
                }
            }
            for (int i = 1; i < lst.Count; i++)
            {
                if (lst[i].UsableLevel < lst[i - 1].UsableLevel)
                {
                    dr = MessageBox.Show("发生错误,是否还原错误前数据?", string.Empty, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        lst = backlst;
                        dic = backdic;
                        newObj = backnewObj;
                        return;
                    }
                }
            }

            // Reached when the checks pass or the user declines; the snapshot holds clones, so a
            // later restore brings back the levels and indexes of this moment, while keys and
            // values of reference type stay shared.
            backlst = new List<UsableObjet>(lst.Capacity);
            for (int i = 0; i < lst.Count; i++)
            {
                backlst.Add(lst[i].Clone());
            }
            if (newObj != null)
                backnewObj = newObj.Clone();
            backdic = new Dictionary<TKey, UsableObjet>(lst.Capacity);
            foreach (var v in backlst)
            {
                backdic.Add(v.key, v);
            }
        }

        /// <summary>
        /// Counts only listed entries; the overflow entry is not included.
        /// </summary>
        public int Count
        {
            get { return lst.Count; }
        }

        /// <summary>
        /// Index 0 is the least-used entry; reading here does not count as a use.
        /// </summary>
        public TValue this[int index]
        {
            get
            {
                return lst[index].value;
            }
        }

        private class UsableObjet
        {

            public TKey key;

            public TValue value;

            /// <summary>
            /// Starts at 1 and rises by one on each Get and each replacing Add of this key.
            /// </summary>
            public int UsableLevel;

            /// <summary>
            /// Kept equal to the position in lst after every insert and move; never updated while
            /// the entry sits in the overflow slot.
            /// </summary>
            public int Index;

            public override string ToString()
            {
                return string.Format("LEVEL{0} KEY:{1} VALUE:{2} INDEX:{3}", this.UsableLevel, key, value, Index);
            }

            internal UsableObjet Clone()
            {
                return new UsableObjet()
                {
                    key = key,
                    value = value,
                    Index = Index,
                    UsableLevel = UsableLevel
                };
            }
        }

        /// <summary>
        /// Raised only when a new key arrives while both the list and the overflow slot are full.
        /// </summary>
        public event ItemUnusableEventHandler ItemUnusable;

        private void OnItemUnUsable(UsableObjet newObj)
        {
            if (this.ItemUnusable != null)
                ItemUnusable(this, newObj.value);
        }

        private List<UsableObjet> lst;
        /// <summary>
        /// Overflow slot: the newest entry once lst is full, or a former lst[0] swapped out; its
        /// key is not in dic.
        /// </summary>
        private UsableObjet newObj;
        private Dictionary<TKey, UsableObjet> dic;
        private int capacity;

        /// <summary>
        /// Snapshot used only by ValidateSort; null until it first completes.
        /// </summary>
        private List<UsableObjet> backlst;
        private UsableObjet backnewObj;
        private Dictionary<TKey, UsableObjet> backdic;

        /// <summary>
        /// Yields listed values from least to most used; the overflow entry is skipped.
        /// </summary>
        public IEnumerator<TValue> GetEnumerator()
        {
            foreach (UsableObjet item in lst)
            {
                yield return item.value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

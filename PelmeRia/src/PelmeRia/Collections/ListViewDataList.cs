/*
 * Keeps a list of objects behind a WinForms ListView in virtual mode, so rows are built only when
 * the view asks for them. Objects live in three stores kept in step under syncroot: itemList in
 * display order, itemDic from each object to its row data, and indexedList for expression queries.
 * A subscriber to AfterRetireveVirtualItem writes each row's cells, and a row is refilled when it
 * is fetched within the visible range found from CacheVirtualItems and its last fill is over 0.2
 * seconds old. Changes schedule UpdateViewReal, which resizes or repaints the view on its own
 * thread, and BeginUpdate and EndUpdate hold this back during batches.
 */
using System;
using System.Collections.Generic;
using PelmeRia.Util;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using PelmeRia.Collections;
using System.Linq;
using System.Linq.Expressions;
namespace PelmeRia.Collections
{
    /// <summary>
    /// T is used as a Dictionary key, so its Equals and GetHashCode decide which objects Add and
    /// Insert treat as already present.
    /// </summary>
    public class ListViewDataList<T>
    {
        /// <summary>
        /// This is the handler signature for filling a row, and it gets the object, the reusable
        /// ListViewItem to write into, and the row's current index.
        /// </summary>
        public delegate void AfterRetireveVirtualItemEventHandler(T obj, ListViewItem item, int index);

        /// <summary>
        /// One blank item, shared by every list with the same T because statics belong to the
        /// closed generic type, is returned for rows outside the visible range. It has one text
        /// plus 50 blank subitems.
        /// </summary>
        static ListViewItem emptyItem;

        /// <summary>
        /// Index mirrors the row's position in itemList and is rewritten by ResetItemIndex after
        /// any move. Lvi is created on first need and then reused, and LastUpdate is when the row
        /// was last filled.
        /// </summary>
        class LvData
        {
            public T obj;
            public int Index;
            public ListViewItem Lvi;
            public DateTime LastUpdate;
        }

        /// <summary>
        /// This holds the display order, so row i of the view is itemList[i].
        /// </summary>
        List<LvData> itemList = new List<LvData>();
        IndexableCollection<T> indexedList = new IndexableCollection<T>();
        /// <summary>
        /// This finds an object's row data without a scan, and its keys match the objects in
        /// itemList one for one.
        /// </summary>
        Dictionary<T, LvData> itemDic = new Dictionary<T, LvData>();
        object syncroot = new object();
        /// <summary>
        /// The value stays -1 until the first Sort, whether by call or by column click.
        /// </summary>
        int sortColumn = -1;
        ListView view;
        bool reverseSort = false;
        AfterRetireveVirtualItemEventHandler _AfterRetireveVirtualItem;

        static ListViewDataList()
        {
            emptyItem = new ListViewItem();
            emptyItem = new ListViewItem();
            for (int i = 0; i < 50; i++)
            {
                emptyItem.SubItems.Add(string.Empty);
            }
        }

        /// <summary>
        /// Returns the first selected row's object, or default(T) when nothing is selected, and the
        /// view index maps straight into itemList.
        /// </summary>
        public T Selected
        {
            get
            {
                if (view.SelectedIndices.Count == 0) return default(T);
                return itemList[view.SelectedIndices[0]].obj;
            }
        }

        public T[] Selecteds
        {
            get
            {
                lock (syncroot)
                {
                    if (view.SelectedIndices.Count == 0) return new T[] { };
                    List<T> items = new List<T>();
                    foreach (int i in view.SelectedIndices)
                    {
                        items.Add(itemList[i].obj);
                    }
                    return items.ToArray();
                }
            }
        }

        public T Checked
        {
            get
            {
                if (view.CheckedIndices.Count == 0) return default(T);
                return itemList[view.CheckedIndices[0]].obj;
            }
        }

        public T[] Checkeds
        {
            get
            {
                lock (syncroot)
                {
                    if (view.CheckedIndices.Count == 0) return new T[] { };
                    List<T> items = new List<T>();
                    foreach (int i in view.CheckedIndices)
                    {
                        items.Add(itemList[i].obj);
                    }
                    return items.ToArray();
                }
            }
        }

        public ListViewDataList() { }
        public ListViewDataList(ListView view) { SetListView(view); }

        public void SetListView(ListView view)
        {
            // When the view is the same, nothing needs redoing, and subscribing again would double
            // every handler.
            if (this.view == view) return;

            // Items must be empty before virtual mode can be switched on, so a view that is not
            // virtual is cleared first.
            if (!view.VirtualMode) view.Items.Clear();
            // Detaching from the previous view also drops the row-fill subscribers, so they must
            // subscribe again for the new view.
            if (this.view != null)
            {
                this.view.RetrieveVirtualItem -= new RetrieveVirtualItemEventHandler(view_RetrieveVirtualItem);
                this.view.CacheVirtualItems -= new CacheVirtualItemsEventHandler(view_CacheVirtualItems);
                this.view.ColumnClick -= new ColumnClickEventHandler(view_ColumnClick);
                this.view.Disposed -= new EventHandler(view_Disposed);
                _AfterRetireveVirtualItem = null;
            }

            this.view = view;

            view.SetControlStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The size is reset to 0 before virtual mode is switched on and set to the real count
            // only after the handlers are attached.
            view.VirtualListSize = 0;
            view.VirtualMode = true;
            view.GridLines = true;
            view.View = View.Details;
            view.FullRowSelect = true;

            view.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(view_RetrieveVirtualItem);
            view.CacheVirtualItems += new CacheVirtualItemsEventHandler(view_CacheVirtualItems);
            view.ColumnClick += new ColumnClickEventHandler(view_ColumnClick);
            view.Disposed += new EventHandler(view_Disposed);

            view.VirtualListSize = itemList.Count;
        }

        /// <summary>
        /// Rows outside the visible window get the blank item. A repeated request for the same
        /// index reuses the last built item without rebuilding it, until rows are moved or removed.
        /// </summary>
        private void view_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // int.MinValue means no cache range has been reported yet, so every index is served.
            if (VisibleStart != int.MinValue)
            {
                if (e.ItemIndex < VisibleStart || e.ItemIndex > VisibleEnd)
                {
                    e.Item = emptyItem;
                    return;
                }
            }

            if (lastRetireIndex == e.ItemIndex)
            {
                e.Item = lastRetireItem;
            }
            else
            {
                lastRetireIndex = e.ItemIndex;
                RetrieveVirtualItemReal(e);
                lastRetireItem = e.Item;
            }
        }

        ListViewItem lastRetireItem = null;
        /// <summary>
        /// The visible row range is set by ResetCacheRange and stays int.MinValue until the first
        /// cache event.
        /// </summary>
        protected int VisibleStart = int.MinValue;
        protected int VisibleEnd;
        /// <summary>
        /// int.MinValue matches no row, so the next request after a reset always builds the item
        /// again.
        /// </summary>
        int lastRetireIndex = int.MinValue;

        /// <summary>
        /// The flag is set between BeginUpdate and EndUpdate, and it stops view scheduling and the
        /// filling of rows.
        /// </summary>
        bool isInUpdate = false;


        /// <summary>
        /// The first cache event's StartIndex to EndIndex is taken as it is. Later events ignore
        /// EndIndex and measure instead: they walk up from StartIndex while rows still start on
        /// screen and down while rows end within view.Height. With 20-pixel rows, a 100-pixel view
        /// and StartIndex's top at 0, start stops one row above (top -20) and end stops at
        /// StartIndex+5, whose bottom is 120. Both ends stay within 0 to VirtualListSize-1.
        /// </summary>
        private void ResetCacheRange(CacheVirtualItemsEventArgs e)
        {
            // A start beyond the current list leaves the previous range as it was and never calls
            // GetItemRect.
            if (e.StartIndex >= view.VirtualListSize) return;
            if (VisibleStart == int.MinValue)
            {
                VisibleStart = e.StartIndex;
                VisibleEnd = e.EndIndex;
            }
            else
            {
                Rectangle startRect, endRect;
                startRect = endRect = view.GetItemRect(e.StartIndex);
                int start = e.StartIndex;
                int end = e.StartIndex;
                while (startRect.Top >= 0 && start > 0)
                {
                    start--;
                    startRect = view.GetItemRect(start);
                }
                while (endRect.Bottom <= view.Height && end < view.VirtualListSize - 1)
                {
                    end++;
                    endRect = view.GetItemRect(end);
                }
                VisibleStart = start;
                VisibleEnd = end;
            }
        }

        private void view_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            ResetCacheRange(e);
        }

        /// <summary>
        /// A row in range whose last fill is older than 0.2 seconds is refilled before it is handed
        /// over. Passing validate false blanks its cells and skips invalidating, because the view
        /// is fetching that row right now. Any index outside the list or the range gets emptyItem.
        /// </summary>
        private void RetrieveVirtualItemReal(RetrieveVirtualItemEventArgs e)
        {
            if (e.ItemIndex >= 0 && e.ItemIndex < itemList.Count &&
                e.ItemIndex >= VisibleStart && e.ItemIndex <= VisibleEnd)
            {
                LvData lvData = itemList[e.ItemIndex % itemList.Count];
                if ((DateTime.Now - lvData.LastUpdate).TotalSeconds > 0.2)
                    UpdateViewItem(lvData, false);
                e.Item = lvData.Lvi;
            }
            else
                e.Item = emptyItem;
        }

        void view_Disposed(object sender, EventArgs e)
        {
            _AfterRetireveVirtualItem = null;
        }

        /// <summary>
        /// An object already present is not added again, and its row is refilled and repainted
        /// instead. A null object throws ArgumentNullException. A new row's ListViewItem is built
        /// only when the view first fetches it.
        /// </summary>
        public void Add(T obj)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            LvData lvData;
            lock (syncroot)
            {
                if (!itemDic.ContainsKey(obj))
                {
                    lvData = new LvData();
                    // Index is set to the count before the add, which is the last position.
                    lvData.Index = itemList.Count;
                    lvData.obj = obj;

                    itemDic[obj] = lvData;
                    itemList.Add(lvData);
                    indexedList.Add(obj);

                    UpdateView();
                }
                else
                {
                    lvData = itemDic[obj];
                    UpdateViewItem(lvData);
                }
            }
        }

        /// <summary>
        /// The loop runs as a batch, so the view is scheduled once by EndUpdate instead of once per
        /// item.
        /// </summary>
        public void Add(IEnumerable<T> items)
        {
            BeginUpdate();
            foreach (T item in items) Add(item);
            EndUpdate();
        }

        /// <summary>
        /// index may range from 0 to Count inclusive. An object already present is moved rather
        /// than duplicated (to the end when index is Count), and inserting at its current index
        /// returns without redrawing.
        /// </summary>
        public void Insert(int index, T obj)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            LvData lvData;
            lock (syncroot)
            {
                // An index equal to Count appends the object.
                if (index < 0 || index > itemList.Count) throw new IndexOutOfRangeException();

                if (itemDic.ContainsKey(obj))
                {
                    lvData = itemDic[obj];
                    if (lvData.Index == index) return;
                    itemList.Remove(lvData);
                    itemList.Insert(Math.Min(index, itemList.Count), lvData);
                    // Every row from the move point onward shifts, so all indices are renumbered
                    // before the moved row is refreshed.
                    ResetItemIndex();
                    UpdateViewItem(lvData);
                }
                else
                {
                    lvData = new LvData();
                    lvData.Index = index;
                    lvData.obj = obj;

                    itemDic[obj] = lvData;
                    itemList.Insert(index, lvData);
                    indexedList.Add(obj);
                    ResetItemIndex();
                    UpdateViewItem(lvData);
                }

                UpdateView();
            }
        }

        /// <summary>
        /// An object that is not in the list is ignored. Otherwise the object leaves all three
        /// stores, and the rows are renumbered so that every later row moves up by one.
        /// </summary>
        public void Remove(T obj)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            LvData lvData;
            lock (syncroot)
            {
                if (!itemDic.ContainsKey(obj)) return;
                lvData = itemDic[obj];
                itemList.Remove(lvData);
                itemDic.Remove(obj);
                indexedList.Remove(obj);

                ResetItemIndex();
                UpdateView();
            }
        }

        public void Remove(IEnumerable<T> items)
        {
            BeginUpdate();
            foreach (T item in items) Remove(item);
            EndUpdate();
        }

        /// <summary>
        /// The index is the display row, so it follows any Sort.
        /// </summary>
        public T this[int index]
        {
            get { return itemList[index].obj; }
        }

        /// <summary>
        /// This is a single flag, not a counter, so the first EndUpdate ends the batch even after
        /// nested BeginUpdate calls. Rows touched during the batch get items, but those items are
        /// not filled.
        /// </summary>
        public void BeginUpdate()
        {
            isInUpdate = true;
        }

        /// <summary>
        /// It always schedules one view update, whether or not anything changed during the batch.
        /// </summary>
        public void EndUpdate()
        {
            isInUpdate = false;
            UpdateView();
        }

        public void Clear()
        {
            lock (syncroot)
            {
                itemList.Clear();
                itemDic.Clear();
                indexedList.Clear();
                ResetItemIndex();
                UpdateView();
            }
        }

        public T[] ToArray()
        {
            T[] result;
            lock (syncroot)
            {
                result = itemList.Select(si => si.obj).ToArray();
            }
            return result;
        }

        public T[] ToArray(int offset, int count)
        {
            T[] result;
            lock (syncroot)
            {
                result = itemList.Select(si => si.obj).ToArray(offset, count);
            }
            return result;
        }

        /// <summary>
        /// It returns this, so index creation can be chained after construction.
        /// </summary>
        public ListViewDataList<T> CreateIndexFor<TParameter>(Expression<Func<T, TParameter>> propertyExpression)
        {
            indexedList.CreateIndexFor(propertyExpression);
            return this;
        }

        /// <summary>
        /// Sort never reorders indexedList, and these queries read only indexedList.
        /// </summary>
        public IEnumerable<T> Get(Expression<Func<T, bool>> expr)
        {
            return indexedList.Where(expr);
        }

        public T GetOne(Expression<Func<T, bool>> expr)
        {
            return indexedList.Where(expr).FirstOrDefault();
        }

        /// <summary>
        /// Rows are ordered by the text already in each row's cell for the column, and rows whose
        /// item was never built sort as empty strings. Afterwards the indices are renumbered and
        /// the whole view is repainted, because any row may have moved.
        /// </summary>
        public void Sort(int column, bool reverse = false)
        {
            lock (syncroot)
            {
                reverseSort = reverse;
                sortColumn = column;
                itemList.Sort(SortLvData);
                ResetItemIndex();
                view.Invalidate();
            }
        }

        /// <summary>
        /// Also forgets the last item handed to the view, since its index may now hold another row.
        /// </summary>
        void ResetItemIndex()
        {
            lastRetireIndex = int.MinValue;
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].Index = i;
            }
        }

        /// <summary>
        /// Outside a batch, it hands UpdateViewReal to ThreadHelper.InvokeOnce, and UpdateViewReal
        /// marshals itself to the view's thread. While isInUpdate is set nothing is scheduled, and
        /// EndUpdate makes the request instead.
        /// </summary>
        public void UpdateView()
        {
            if (!isInUpdate) ThreadHelper.InvokeOnce(new VoidMethodInvoker(UpdateViewReal), 1000, false, true);

        }

        /// <summary>
        /// Off the view's thread, it calls itself again through ControlHelper.Invoke. A change in
        /// count resizes the virtual list, and an unchanged count, as after a move or a refill,
        /// only invalidates the view so its rows are fetched again.
        /// </summary>
        private void UpdateViewReal()
        {
            if (view != null)
            {
                if (view.InvokeRequired) ControlHelper.Invoke(view, new VoidMethodInvoker(UpdateViewReal));
                else
                {
                    if (view.VirtualListSize != itemList.Count) view.VirtualListSize = itemList.Count;
                    else view.Invalidate();
                }
            }

        }

        /// <summary>
        /// On first use it builds the row item with a blank text plus one blank subitem per column.
        /// With validate false, an existing item's first Columns.Count cells are blanked before
        /// refilling. Outside a batch, it stamps LastUpdate and raises AfterRetireveVirtualItem so
        /// the subscriber writes the cells. With validate true, it also repaints just that row, if
        /// the row is within the list and on screen.
        /// </summary>
        private void UpdateViewItem(LvData lvData, bool validate = true)
        {
            if (view == null) return;
            ListViewItem lvi = lvData.Lvi;
            if (lvi == null)
            {
                lvi = new ListViewItem(string.Empty);
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    lvi.SubItems.Add(string.Empty);
                }
                lvData.Lvi = lvi;
            }
            else
            {
                if (!validate)
                {
                    for (int i = 0; i < view.Columns.Count; i++)
                    {
                        lvi.SubItems[i].Text = string.Empty;
                    }
                }
            }
            if (!isInUpdate)
            {
                lvData.LastUpdate = DateTime.Now;
                OnAfterRetireveVirtualItem(lvData.obj, lvi, lvData.Index);

                if (validate && lvData.Index < view.VirtualListSize)
                {
                    Rectangle rect = view.GetItemRect(lvData.Index);
                    if (view.ClientRectangle.IntersectsWith(rect))
                        view.Invalidate(rect);
                }
            }
        }

        /// <summary>
        /// Any row whose item or clicked cell is missing is built first, so that every row has text
        /// to sort by. Clicking the sorted column again flips the direction, and a new column
        /// starts with reverse false. Sort takes syncroot again, which a Monitor lock allows on the
        /// same thread.
        /// </summary>
        private void view_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lock (syncroot)
            {
                foreach (LvData lvData in itemList)
                {
                    ListViewItem lvi = lvData.Lvi;
                    if (lvi == null || lvi.SubItems.Count < e.Column || lvi.SubItems[e.Column] == null)
                        UpdateViewItem(lvData, false);
                }
                bool reverse = false;
                if (sortColumn == e.Column) reverse = !reverseSort;
                else reverse = false;
                Sort(e.Column, reverse);
            }
        }

        /// <summary>
        /// The cells' text is compared in three stages: as numbers when both pass IsNum, then as
        /// dates when both parse, and otherwise as strings. The number and date conversions use the
        /// current culture. Numbers and strings ascend when reverseSort is false, so 2 comes before
        /// 10 numerically, but dates are compared b to a, so with the same setting later dates come
        /// first.
        /// </summary>
        private int SortLvData(LvData a, LvData b)
        {
            string aValue = string.Empty; string bValue = string.Empty;
            if (a.Lvi != null) aValue = a.Lvi.SubItems[sortColumn].Text;
            if (b.Lvi != null) bValue = b.Lvi.SubItems[sortColumn].Text;
            if (aValue.IsNum() && bValue.IsNum())
            {
                double aNum = Convert.ToDouble(aValue);
                double bNum = Convert.ToDouble(bValue);
                if (!reverseSort) return aNum.CompareTo(bNum);
                else return bNum.CompareTo(aNum);
            }
            bool dataTimesucceed = false;
            DateTime aTime, bTime = DateTime.MaxValue;
            dataTimesucceed = DateTime.TryParse(aValue, out aTime);
            if (dataTimesucceed) dataTimesucceed = DateTime.TryParse(bValue, out bTime);

            if (dataTimesucceed)
            {
                if (!reverseSort) return bTime.CompareTo(aTime);
                else return aTime.CompareTo(bTime);
            }

            if (!reverseSort) return aValue.CompareTo(bValue);
            else return bValue.CompareTo(aValue);
        }


        public void SelectAll()
        {
            if (view == null) return;
            lock (syncroot)
            {
                view.SelectedIndices.Clear();
                for (int i = 0; i < itemList.Count; i++)
                {
                    view.SelectedIndices.Add(i);
                }
            }
        }

        /// <summary>
        /// It inverts the selection: each row that was not selected becomes selected, and the rows
        /// selected before are cleared. The dictionary looks up the old selection without scanning
        /// the array for every row.
        /// </summary>
        public void SelectBack()
        {
            if (view == null) return;
            lock (syncroot)
            {
                var selectedIndexes = view.SelectedIndices.ToArray<int>(0, -1);
                Dictionary<int, bool> selected = new Dictionary<int, bool>();
                foreach (int index in selectedIndexes)
                {
                    selected[index] = true;
                }

                view.SelectedIndices.Clear();
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (!selected.ContainsKey(i))
                        view.SelectedIndices.Add(i);
                }
            }
        }

        public void UnSelect()
        {
            if (view == null) return;
            lock (syncroot)
            {
                view.SelectedIndices.Clear();
            }
        }

        /// <summary>
        /// The custom add and remove change the delegate field without a lock. Each works from a
        /// snapshot and retries with Interlocked.CompareExchange until no other thread has changed
        /// the field in between.
        /// </summary>
        public event AfterRetireveVirtualItemEventHandler AfterRetireveVirtualItem
        {
            add
            {
                AfterRetireveVirtualItemEventHandler handler = _AfterRetireveVirtualItem;
                AfterRetireveVirtualItemEventHandler assumed;
                do
                {
                    assumed = handler;
                    AfterRetireveVirtualItemEventHandler combined = (AfterRetireveVirtualItemEventHandler)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange<AfterRetireveVirtualItemEventHandler>(
                        ref _AfterRetireveVirtualItem, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                AfterRetireveVirtualItemEventHandler handler = _AfterRetireveVirtualItem;
                AfterRetireveVirtualItemEventHandler assumed;
                do
                {
                    assumed = handler;
                    AfterRetireveVirtualItemEventHandler removed = (AfterRetireveVirtualItemEventHandler)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange<AfterRetireveVirtualItemEventHandler>(
                        ref _AfterRetireveVirtualItem, removed, assumed);
                } while (handler != assumed);
            }
        }

        protected virtual void OnAfterRetireveVirtualItem(T obj, System.Windows.Forms.ListViewItem item, int index)
        {
            if (_AfterRetireveVirtualItem != null) _AfterRetireveVirtualItem(obj, item, index);
        }

        public int Count
        {
            get { return itemList.Count; }
        }
    }
}

/*
 * Shows a ContentList in a WinForms ListView in virtual mode, so rows are built on demand from the
 * list instead of being stored in the control. ContentChanged can arrive on writer threads. It
 * only records the changed items, or a full-refresh flag, under changeRoot. The UI-thread timer
 * later takes that record and invalidates either those rows or the whole view. GetCells builds the
 * cell texts for display, for the bottom text box and for copying. When the ListView is disposed,
 * the timer stops and both list handlers are detached.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using PelmeRia.Util;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 在 ListView（虚拟模式）中显示一个 ContentList。ContentChanged 只记下变化，
    /// 每 RefreshInterval 毫秒由界面线程的定时器刷新一次；底部文本框、右键菜单按列表的设置出现。
    /// </summary>
    public class ContentListView
    {
        private readonly ContentList list;
        private readonly ListView view;
        /// <summary>
        /// A System.Windows.Forms timer, so Tick runs on the UI thread and may touch the view
        /// directly.
        /// </summary>
        private readonly Timer timer;
        private readonly object changeRoot = new object();
        /// <summary>
        /// Starts true so the first tick redraws everything; it is set again whenever a change
        /// means any row may differ.
        /// </summary>
        private bool refreshAll = true;
        /// <summary>
        /// Items changed since the last tick; read and written only while holding changeRoot.
        /// </summary>
        private readonly List<ContentItem> changed = new List<ContentItem>();
        private TextBox bottomBox;

        public ContentListView(ContentList list, ListView view)
        {
            this.list = list;
            this.view = view;
            list.ListView = view;

            view.View = View.Details;
            view.FullRowSelect = true;
            view.GridLines = true;
            view.HideSelection = false;
            view.Columns.Clear();
            foreach (ContentColumn column in list.Columns)
                view.Columns.Add(column.Name, column.Width);
            // A ListView holding plain items cannot switch to virtual mode.
            view.Items.Clear();
            // The virtual size starts at zero; the first tick sets it to the list's count.
            view.VirtualListSize = 0;
            view.VirtualMode = true;
            // In virtual mode the control asks for every row it paints through
            // RetrieveVirtualItem.
            view.RetrieveVirtualItem += view_RetrieveVirtualItem;
            view.SelectedIndexChanged += view_SelectedIndexChanged;
            view.Disposed += view_Disposed;

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Opening += menu_Opening;
            view.ContextMenuStrip = menu;

            if (list.BottomPanelVisible)
            {
                // With no parent there is nothing to add the box to yet, so creation waits for
                // ParentChanged.
                if (view.Parent != null)
                    CreateBottomBox();
                else
                    view.ParentChanged += view_ParentChanged;
            }

            list.ContentChanged += list_ContentChanged;
            list.BottomTextSetted += list_BottomTextSetted;

            timer = new Timer();
            // A RefreshInterval of zero or less falls back to 1000 ms; timer_Tick applies any
            // later positive value.
            timer.Interval = list.RefreshInterval > 0 ? list.RefreshInterval : 1000;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Raised inside the list's lock, on the writer's thread: only notes what changed.
        /// </summary>
        void list_ContentChanged(ContentList sender, ContentItem item)
        {
            lock (changeRoot)
            {
                // A null item means the whole list changed; once 100 rows are pending, the per-row
                // record is dropped and a full refresh is requested instead, which keeps the list
                // bounded.
                if (item == null || changed.Count >= 100)
                {
                    refreshAll = true;
                    changed.Clear();
                }
                else if (!refreshAll)
                    changed.Add(item);
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (list.RefreshInterval > 0 && timer.Interval != list.RefreshInterval)
                timer.Interval = list.RefreshInterval;
            bool all;
            ContentItem[] items;
            lock (changeRoot)
            {
                // The record is swapped out under the lock and the painting work is done outside
                // it, so writers are not held up by the view.
                all = refreshAll;
                refreshAll = false;
                items = changed.ToArray();
                changed.Clear();
            }
            int count = list.Count;
            // A new or dropped row moves every row after it, so the whole view is redrawn.
            if (view.VirtualListSize != count)
            {
                view.VirtualListSize = count;
                all = true;
            }
            if (all)
            {
                view.Invalidate();
                return;
            }
            foreach (ContentItem item in items)
            {
                // Example: with ReverseView and 10 rows, the item with Index 2 is drawn at row 7.
                int row = list.ReverseView ? count - 1 - item.Index : item.Index;
                // An index noted earlier may be out of range if rows were removed since, so it is
                // checked before GetItemRect.
                if (row >= 0 && row < count)
                    view.Invalidate(view.GetItemRect(row));
            }
        }

        /// <summary>
        /// With ReverseView, row 0 shows the newest item.
        /// </summary>
        private ContentItem GetItem(int row)
        {
            try
            {
                int count = list.Count;
                if (row < 0 || row >= count)
                    return null;
                return list.ReverseView ? list[count - 1 - row] : list[row];
            }
            catch (ArgumentOutOfRangeException)
            {
                // The list shrank between Count and the indexer (another thread wrote or removed).
                return null;
            }
        }

        void view_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ContentItem item = GetItem(e.ItemIndex);
            // A row that has vanished still needs an item, so it gets one with list.ColumnCount
            // unset cells.
            if (item == null)
                e.Item = new ListViewItem(new string[list.ColumnCount]);
            else
                e.Item = new ListViewItem(GetCells(item, false));
        }

        /// <summary>
        /// The automatic columns first (序号 = Index, 编号 = Order, 时间 = Time), then the content.
        /// The texts built while filtering are reused; fullHex shows byte segments whole.
        /// </summary>
        private string[] GetCells(ContentItem item, bool fullHex)
        {
            string[] cells = new string[item.ColumnCount];
            int c = 0;
            if (list.autoIndex)
                cells[c++] = item.Index.ToString();
            if (list.order)
                cells[c++] = item.Order.ToString();
            if (list.time)
                cells[c++] = item.Time.ToString("yyyy-MM-dd HH:mm:ss");
            object[] content = item.Content;
            string[] texts = item.texts;
            // The loop runs until every cell is filled. Missing content leaves the remaining cells
            // empty, and content beyond the cell count is not shown. Example: ColumnCount 5 with
            // autoIndex and time on gives 2 automatic cells, then 3 content cells.
            for (int i = 0; c < cells.Length; i++, c++)
            {
                if (content == null || i >= content.Length)
                    cells[c] = string.Empty;
                else if (!fullHex && texts != null && i < texts.Length && texts[i] != null)
                    cells[c] = texts[i];
                else
                    cells[c] = ContentList.ToString(list, content[i], fullHex);
            }
            return cells;
        }

        void view_SelectedIndexChanged(object sender, EventArgs e)
        {
            ContentItem[] items = list.SelectedItems;
            // The first entry of list.SelectedItems becomes SelectedItem, or null when nothing is
            // selected.
            list.SelectedItem = items == null || items.Length == 0 ? null : items[0];
            if (bottomBox != null && list.SelectedItem != null)
                bottomBox.Text = string.Join("\r\n", GetCells(list.SelectedItem, true));
        }

        void view_ParentChanged(object sender, EventArgs e)
        {
            if (view.Parent == null || bottomBox != null)
                return;
            // Unsubscribed once the box exists, so later parent changes do not create another box.
            view.ParentChanged -= view_ParentChanged;
            CreateBottomBox();
        }

        /// <summary>
        /// A read-only box docked under the list in the same parent: it shows BottomText, and
        /// the selected row in full.
        /// </summary>
        private void CreateBottomBox()
        {
            bottomBox = new TextBox();
            bottomBox.Multiline = true;
            bottomBox.ReadOnly = true;
            bottomBox.ScrollBars = ScrollBars.Vertical;
            bottomBox.Dock = DockStyle.Bottom;
            bottomBox.Height = 60;
            bottomBox.Text = list.BottomText;
            view.Parent.Controls.Add(bottomBox);
        }

        void list_BottomTextSetted(object sender, EventArgs e)
        {
            // Copied to a local so the delegate updates the same box that was checked here.
            TextBox box = bottomBox;
            if (box == null || box.IsDisposed)
                return;
            // The text is read now, so a queued update shows this value even if BottomText changes
            // again.
            string text = list.BottomText;
            // The event may come from any thread; BeginInvoke queues the update on the UI thread
            // without waiting for it.
            if (box.InvokeRequired)
                box.BeginInvoke(new MethodInvoker(delegate() { box.Text = text; }));
            else
                box.Text = text;
        }

        /// <summary>
        /// The menu is built on each opening: the default items when EnableDefaultMenu is set,
        /// then the list's MenuItems. With no item at all it does not open.
        /// </summary>
        void menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            // Rebuilt on each opening so current values of EnableDefaultMenu, Active and MenuItems
            // are shown.
            menu.Items.Clear();
            if (list.EnableDefaultMenu)
            {
                menu.Items.Add("复制", null, delegate(object s, EventArgs a) { CopySelected(); });
                menu.Items.Add("清空", null, delegate(object s, EventArgs a) { list.Clear(); });
                ToolStripMenuItem pause = new ToolStripMenuItem("暂停");
                // The check mark shows that the list is paused, meaning Active is false.
                pause.Checked = !list.Active;
                pause.Click += delegate(object s, EventArgs a) { list.Active = !list.Active; };
                menu.Items.Add(pause);
            }
            if (list.MenuItems.Count > 0)
            {
                if (menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                foreach (CustomMenuItem item in list.MenuItems)
                    menu.Items.Add(item);
            }
            // Cancelling stops a menu with no items from opening.
            e.Cancel = menu.Items.Count == 0;
        }

        /// <summary>
        /// Selected rows to the clipboard, one line each, cells joined by tabs.
        /// </summary>
        private void CopySelected()
        {
            ContentItem[] items = list.SelectedItems;
            if (items == null)
                return;
            StringBuilder sb = new StringBuilder();
            foreach (ContentItem item in items)
                sb.AppendLine(new ListViewItem(GetCells(item, true)).ToText());
            Clipboard.SetText(sb.ToString());
        }

        void view_Disposed(object sender, EventArgs e)
        {
            // The timer is stopped before the handlers are removed, so no tick runs against the
            // disposed view.
            timer.Stop();
            timer.Dispose();
            list.ContentChanged -= list_ContentChanged;
            list.BottomTextSetted -= list_BottomTextSetted;
            list.ListView = null;
        }
    }
}

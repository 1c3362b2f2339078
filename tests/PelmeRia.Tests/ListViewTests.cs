/*
 * Drives ListViewDataList and ContentList through real virtual-mode ListViews on a shown form.
 * Header clicks sort, selections map back to rows, and index lookups follow adds and removes.
 * Inserts move rows, and the view's size catches up after a deferred refresh. Ui.Wait polls for
 * that refresh, so checks on VirtualListSize wait instead of reading it at once.
 */
using System.Linq;
using System.Windows.Forms;
using PelmeRia.Collections;
using Xunit;

namespace PelmeRia.Tests
{
    public class ListViewTests
    {
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// A header click as the user makes it; a repaint's request for rows as Mono makes it.
        /// </summary>
        class HeaderListView : ListView
        {
            /// <summary>
            /// Raises the protected header-click event directly, without mouse input.
            /// </summary>
            public void ClickHeader(int column)
            {
                OnColumnClick(new ColumnClickEventArgs(column));
            }

            public void PaintRows(int first, int last)
            {
                // Passing a last index below the first is how the empty-view case at the end of
                // the second test is fed in.
                OnCacheVirtualItems(new CacheVirtualItemsEventArgs(first, last));
            }
        }

        [Fact]
        public void ListViewDataListSortsByColumnSelectsAndFindsThroughAnIndex()
        {
            using (var form = new Form())
            {
                var view = new HeaderListView();
                view.Columns.Add("Id");
                view.Columns.Add("Name");
                form.Controls.Add(view);
                form.Show();
                // The list moves here from another view, which then goes away.
                var old = new ListView();
                // The list is built on one view and moved to another before the first is disposed,
                // so it must not keep using the old view.
                var list = new ListViewDataList<Row>(old);
                list.SetListView(view);
                // Fills each item the view asks for: Id in the first column and Name in the
                // second.
                list.AfterRetireveVirtualItem += (row, item, index) =>
                {
                    item.Text = row.Id.ToString();
                    item.SubItems[1].Text = row.Name;
                };
                old.Dispose();
                // An index on Name backs the GetOne and Get lookups below and must drop removed
                // rows.
                list.CreateIndexFor(r => r.Name);
                Row ten = new Row { Id = 10, Name = "ten" }, nine = new Row { Id = 9, Name = "nine" }, hundred = new Row { Id = 100, Name = "hundred" };
                list.Add(new[] { ten, nine, hundred });

                // Numbers sort as numbers (as text "100" would come before "9"); a second click reverses.
                view.ClickHeader(0);
                Assert.Equal(new[] { 9, 10, 100 }, list.ToArray().Select(r => r.Id));
                view.ClickHeader(0);
                Assert.Equal(new[] { 100, 10, 9 }, list.ToArray().Select(r => r.Id));

                Assert.True(Ui.Wait(() => view.VirtualListSize == 3));
                Assert.Equal("100", view.Items[0].Text);
                // A sort puts another row at the index last shown, and the view shows that row.
                list.Sort(0);
                Assert.Equal("9", view.Items[0].Text);
                view.SelectedIndices.Add(0);
                // Selected returns the row at the view's selected index.
                Assert.Same(nine, list.Selected);

                Assert.Same(nine, list.GetOne(r => r.Name == "nine"));
                // Only hundred comes back, and only once, although both parts of the predicate
                // match it.
                Assert.Equal(new[] { hundred }, list.Get(r => r.Name == "hundred" || r.Id == 100));
                list.Remove(nine);
                Assert.Null(list.GetOne(r => r.Name == "nine"));
                Assert.True(Ui.Wait(() => view.VirtualListSize == 2));
            }
        }

        [Fact]
        public void ListViewDataListInsertsAtTheEndAndRepaintsAfterClear()
        {
            using (var form = new Form())
            {
                var view = new HeaderListView();
                form.Controls.Add(view);
                form.Show();
                var list = new ListViewDataList<Row>(view);
                var first = new Row();
                list.Add(first);
                // The view's size lags behind the list until the deferred refresh.
                list.Insert(list.Count, new Row());
                Assert.True(Ui.Wait(() => view.VirtualListSize == 2));
                // A row already listed moves to the end.
                list.Insert(list.Count, first);
                // Reinserting a listed row moves it rather than copying it: the count stays 2 and
                // first is now at index 1.
                Assert.Same(first, list[1]);
                view.PaintRows(0, 1);
                list.Clear();
                Assert.True(Ui.Wait(() => view.VirtualListSize == 0));
                // Mono repaints an empty view asking for rows 0 to -1.
                view.PaintRows(0, -1);
            }
        }

        [Fact]
        public void ContentListDropsTheOldestFiltersAndShowsTheRows()
        {
            // The 2 keeps at most two rows, dropping the oldest first, as k1 shows below.
            var list = new ContentList("log", 2, true, false, new ContentColumn("msg", 100));
            list.filters = new[] { "err" };
            list.RefreshInterval = 50;
            using (var form = new Form())
            {
                var view = new ListView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                list.SetView(view);
                form.Show();

                // A write matching a filter returns an item; "ok" matches none and returns null.
                Assert.NotNull(list.Write("k1", new object[] { "err 1" }));
                Assert.Null(list.Write("k2", new object[] { "ok" }));
                list.Write("k3", new object[] { "err 3" });
                list.Write("k4", new object[] { "err 4" });
                Assert.Equal(2, list.Count);
                Assert.False(list.ContainsKey("k1"));
                Assert.Equal(new object[] { "k3", "k4" }, list.ToArray().Select(i => i.Key));

                // Newest row first: 编号 then the content.
                Assert.True(Ui.Wait(() => view.VirtualListSize == 2));
                ListViewItem top = view.Items[0];
                Assert.Equal(new[] { "编号", "msg" }, view.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // k4 is the third write accepted, k2 having been filtered out, and its number is
                // 3.
                Assert.Equal("3", top.SubItems[0].Text);
                Assert.Equal("err 4", top.SubItems[1].Text);

                view.SelectedIndices.Add(1);
                // Index 1 is the second row of a newest-first view, so it maps to the older k3.
                Assert.Equal("k3", list.SelectedItem.Key);
            }
        }
    }
}

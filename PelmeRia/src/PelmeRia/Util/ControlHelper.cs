/*
 * Extension helpers for WinForms controls: tree traversal, design-time detection, running calls on
 * a control's UI thread, tooltips, hotkeys, and several features that keep per-control state in
 * static dictionaries. The searchable combo, description-text and remembered-value features each
 * store a record when a control is registered and then attach handlers that look that record up by
 * sender, so registration must come before any of those events fire. Remembered values are read
 * once from a binary file under the application's Data directory and written back through
 * ThreadHelper.InvokeOnce after each change. Global hotkeys go through user32 RegisterHotKey and
 * one lazily created message filter that dispatches WM_HOTKEY messages by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;
using PelmeRia.Util;
using System.Diagnostics;
using System.IO;

namespace PelmeRia.Util
{ 
    /// <summary>
    /// 针对控件的帮助类
    /// </summary>
    public static class ControlHelper
    {
        #region EnumControls

        /// <summary>
        /// 遍历此控件及以下的子控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="enumMethod"></param>
        public static void EnumControls(this Control control, EnumControlMethodHandler enumMethod)
        {
            // The callback runs on the control before its children, so the walk is depth-first
            // pre-order. A null callback still walks the whole tree without doing anything.
            if (enumMethod != null)
                enumMethod( control);
            // Children are read by index with Count checked on every pass. Children that the
            // callback added to this control before the loop starts are therefore visited too.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                EnumControls(control.Controls[i], enumMethod);
            }
        }

        #endregion

        #region IsDesignMode

        /// <summary>
        /// 检查当前是否处于VS设计器环境下，判断依据为当前运行的进程为Microsoft Visual Studio
        /// 如果无法判断，返回true
        /// </summary>
        /// <returns></returns>
        public static bool IsDesignMode()
        {
            // Passes null for the component. The result depends only on the current process, so
            // both overloads answer the same way.
            return IsDesignMode(null);
        }

        /// <summary>
        /// 检查当前是否处于VS设计器环境下，判断依据为当前运行的进程为Microsoft Visual Studio
        /// 如果无法判断，返回true
        /// </summary>
        /// <returns></returns>
        public static bool IsDesignMode(this System.ComponentModel.Component component)
        {
            // The answer comes from the path of the process's main module. When the process,
            // module or path cannot be read, the method reports design mode (true).
            Process currentDomain = Process.GetCurrentProcess();
            if (currentDomain == null || currentDomain.MainModule == null || currentDomain.MainModule.FileName == null)
                return true;
            // The path is upper-cased so that both tests below ignore case.
            string fileName = currentDomain.MainModule.FileName.ToUpper();
            // Both tests must pass. The path has to contain the phrase and also end in
            // IDE\DEVENV.EXE, so some other executable under a folder with that phrase is not
            // treated as the designer.
            bool isVisaulStudio =fileName.Contains(@"MICROSOFT VISUAL STUDIO") && fileName.EndsWith(@"IDE\DEVENV.EXE");
            return isVisaulStudio;
        }

        #endregion

        #region ListViewItem

        /// <summary>
        /// 获取ListViewItem的内容，返回一行字符串Item的内容用split（默认为tab）隔开（包含其中子item的内容）
        /// </summary>
        /// <param name="lvi"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public static string ToText(this ListViewItem lvi,char split='\t')
        {
            // SubItems starts with the item's own text, so the result begins with the first
            // column. A separator is added only once str is non-empty. For example, subitems "",
            // "a", "b" give "a\tb".
            string str = string.Empty;
            foreach (ListViewItem.ListViewSubItem lvisb in lvi.SubItems)
            {
                if (str != string.Empty)
                    str += split;
                str += lvisb.Text;
            }
            return str;
        }

        #endregion

        #region TextBox

        /// <summary>
        /// 此方法是线程安全的写TextBox，如果TextBox内容太多，则清空TextBox后在写
        /// </summary>
        public static void Write(this TextBox text, string message, bool newLine = true, bool time = true)
        {
            // Off the owning thread, the whole call is repeated through Invoke. Everything in the
            // else branch therefore runs on the thread that owns the TextBox.
            if (text.InvokeRequired)
                Invoke(text, delegate() { Write(text, message, newLine, time); });
            else
            {
                // Once the text reaches 9999 characters it is cleared before the new message is
                // added. This keeps the box near that size.
                if (text.TextLength >= 9999)
                    text.Text = string.Empty;
                if (newLine)
                {
                    // A line break goes only between entries, so the first entry starts on the top
                    // line with no blank line above it.
                    if (text.Text != string.Empty)
                        text.Text += "\r\n";
                    // The timestamp uses the pattern yyyy-MM-dd HH:mm:ss followed by a space, and
                    // comes before the message on the same line.
                    if (time)
                        text.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ");
                    text.Text += message;
                }
                else
                    text.Text += message;
                // The caret moves to the start of the last line and then ScrollToCaret is called,
                // which keeps the newest line in view. For example, with text "a\r\nbc" (length 5)
                // the last line is "bc", so SelectionStart becomes 3.
                if (text.Lines != null && text.Lines.Length > 0)
                {
                    string lastline = text.Lines[text.Lines.Length - 1];
                    text.SelectionStart = text.Text.Length - lastline.Length;
                    text.ScrollToCaret();
                }

                else
                {
                    // When Lines is empty, the caret goes to the end of the text instead.
                    text.SelectionStart = text.Text.Length;
                    text.ScrollToCaret();
                }
            }

        }

        #endregion

        #region SetControlStyle
        /// <summary>
        /// 设置控件样式，如双倍缓冲，否则无法发现
        /// </summary>
        /// <param name="control"></param>
        /// <param name="styles"></param>
        /// <param name="set"></param>
        public static void SetControlStyle(this Control control, ControlStyles styles, bool set)
        {
            // Control.SetStyle is protected, so it cannot be called from outside the control. It
            // is found by reflection through AssemblyHelper.GetMethod using its exact parameter
            // types (ControlStyles, bool).
            MethodInfo mi = AssemblyHelper.GetMethod(typeof(Control), "SetStyle", new Type[]{
					typeof(ControlStyles), typeof(bool)});

            // Calls SetStyle on the given instance, so the style change affects only that control.
            mi.Invoke(control, new object[] { styles, set });
        }
        #endregion

        #region Tooltip

        /// <summary>
        /// 显示一个指向此控件的tooptip，持续3秒中
        /// </summary>
        public static void ShowTootip(this Control control, string message)
        {
            // The duration defaults to 3000 ms. Calls from other threads are repeated on the
            // control's thread through Invoke.
            if (control.InvokeRequired)
                Invoke(control, delegate() { ShowTootip(control, message); });
            else
                ShowToopTipReal(control, message, 3 * 1000);
        }

        /// <summary>
        /// 显示一个指向此控件的tooptip 
        /// </summary>
        public static void ShowTootip(this Control control, string message, int duration)
        {
            // Same as the overload above, but with a duration chosen by the caller, in
            // milliseconds.
            if (control.InvokeRequired)
                Invoke(control, delegate() { ShowTootip(control, message, duration); });
            else
                ShowToopTipReal(control, message, duration);
        }
       
        /// <summary>
        /// 显示tootip的关健方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="message"></param>
        /// <param name="duration"></param>
        private static  void ShowToopTipReal(Control control, string message, int duration)
        {
            //label和tooltip控件是属于这个cotrol的父窗体的
            //获取父窗体

            TooltipArg arg;

            // Each control gets one cached TooltipArg. The first call creates a balloon ToolTip
            // and a hidden Label on the control's top-level form, and later calls reuse them until
            // HideTooptip removes the entry.
            if (allArgs.ContainsKey(control))
                arg = allArgs[control];
            else
            {
                arg = new TooltipArg();
                // GetOwnerForm returns null when the topmost ancestor is not a Form. In that case
                // form.Controls.Add below throws a NullReferenceException.
                Form form = GetOwnerForm(control);
                arg.Form = form;
                arg.ToolTip = new ToolTip();
                arg.ToolTip.IsBalloon = true;
                arg.Label = new Label();//显示tooltip的label
                arg.Label.Visible = false;
                arg.Control = control;


                // The label's location is never set, so it stays at the form's client origin. A
                // point in form client coordinates can therefore be passed to Show as a point
                // relative to the label.
                form.Controls.Add(arg.Label);

                //label最好不要再显示了,否则会出现多个交错的toottip
                //这个label会离控件有一个偏水平偏移
                arg.Label.Visible = false;
                allArgs[control] = arg;
            }

            //获取控件在屏幕上的位置
            Point controlLocation = control.PointToScreen(new Point(0, 0));

            //我们要使箭头指向控件的垂直中心线，所以还要偏移（tooptip箭头在最上面（右边2/3处），@.@）
            controlLocation.X += control.Width / 2;
            // Aims at the control's centre. For example, a control at screen position (100,200)
            // with size 80x20 gives the point (140,210), which PointToClient then turns into form
            // client coordinates.
            controlLocation.Y += control.Height / 2;

            //获取相对父窗体的位置,并应用偏移
            controlLocation = arg.Form.PointToClient(controlLocation);
            // ToolTip.Show places the balloon at this point relative to the label window and hides
            // it after duration milliseconds.
            arg.ToolTip.Show(message, arg.Label, controlLocation, duration);
            arg.ToolTip.Show(message, arg.Label, controlLocation, duration);
            arg.ToolTip.Show(message, arg.Label, controlLocation, duration);
            arg.ToolTip.Show(message, arg.Label, controlLocation, duration);
        }

        /// <summary>
        /// Cache of tooltip resources, keyed by the control that the tooltip points at.
        /// </summary>
        private static Dictionary<Control, TooltipArg> allArgs = new Dictionary<Control, TooltipArg>();

        /// <summary>
        /// The form, ToolTip and anchor label created for one control. Control holds the same
        /// control as the dictionary key.
        /// </summary>
        class TooltipArg
        {
            public Form Form;
            public ToolTip ToolTip;
            public Label Label;
            public Control Control;
        }

        /// <summary>
        /// 销毁此control 上的  tooptip
        /// </summary>
        /// <param name="control"></param>
        private static  void DisposeTooltip(this Control control)
        {
            // Checking, looking up and removing the entry all happen under the allArgs lock.
            lock (allArgs)
            {
                if (!allArgs.ContainsKey(control))
                    return;
                TooltipArg arg = allArgs[control];
                // arg.Control was set to the key when the entry was created, so this removes the
                // entry that was just looked up.
                allArgs.Remove(arg.Control);

                //必须线程安全
                if (arg.Form.InvokeRequired)
                    Invoke(arg.Form, delegate() { arg.ToolTip.Hide(arg.Label); });
                else
                    arg.ToolTip.Hide(arg.Label);
            }
        }
        /// <summary>
        ///  隐藏此提示
        /// </summary>
        /// <param name="control"></param>
        public static void HideTooptip(this Control control)
        {
            // Removes the control's cached entry and hides its balloon. The next ShowTootip builds
            // a new ToolTip and label.
            DisposeTooltip(control);
        }
        #endregion

        #region 获取父窗体
        /// <summary>
        /// 获取父窗体
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Form GetOwnerForm(this Control control)
        {
            // Delegates to GetParentForm, so both names give the same top-level ancestor.
            return GetParentForm(control);
        }

        /// <summary>
        /// 获取父窗体
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Form GetParentForm(this Control control)
        {
            // Climbs to the topmost ancestor. A control not yet added to a form, or one hosted
            // under a non-Form root, gives null.
            Control parent = control;

            while (parent.Parent != null)
                parent = parent.Parent;
            if (parent is Form)
                return (Form)parent;
            else
                return null;
        }

        #endregion

        #region SearchableCombo
        /// <summary>
        /// Search state for each registered ComboBox, keyed by the box. Each of the three handlers
        /// below reads its entry through the sender.
        /// </summary>
        private static Dictionary<ComboBox, ComboBoxItemsContainer> SearchableComboDic = new Dictionary<ComboBox, ComboBoxItemsContainer>();
        /// <summary>
        /// 注册一个联想下拉列表，可以在DropDown列表型下输入
        /// 添加的数据请使用 object
        /// 注意，这个方法有bug，当列表太长时光标会自动跳转到最开始
        /// 一个解决方案是修改combobox的SelectionStart和SelectionLength属性
        /// </summary>
        public static void RegistSearchableCombo(this ComboBox box, System.Collections.IEnumerable datas)
        {
            // With null data nothing is stored and no handlers are attached, so the box keeps its
            // normal behaviour.
            if (datas == null)
                return;
            // values keeps every entry for filtering. valuesDic maps the exact display text, in
            // its original case, to an item for GetSearchableComboValue. When two entries show the
            // same text, the later one wins in the dictionary but both stay in the list.
            List<ComboBoxItem> values = new List<ComboBoxItem>();
            Dictionary<string, ComboBoxItem> valuesDic = new Dictionary<string, ComboBoxItem>();
            foreach (object d in datas)
            {
                if (d == null)
                {
                    // A null entry is listed with an empty name, and the empty-text key maps to
                    // that item, whose Data is null.
                    values.Add(new ComboBoxItem() { NameLower = string.Empty, Data = d });
                    valuesDic[string.Empty] = values[values.Count - 1];
                    continue;
                }
                // NameLower is used for matching and sorting. RealName keeps the ToString text as
                // the lookup key.
                ComboBoxItem item = new ComboBoxItem() { NameLower = d.ToString().ToLower(), Data = d, RealName = d.ToString() };
                values.Add(item);
                valuesDic[item.RealName] = item;
            }
            // Sorted by the lower-cased name using string.CompareTo, which is culture-sensitive.
            // Both the full list and the filtered lists follow this order.
            values.Sort(delegate(ComboBoxItem a, ComboBoxItem b)
           {
               return a.NameLower.CompareTo(b.NameLower);
           });
            // Registering the same box again replaces its container. InChange starts false so that
            // the first filter pass below can run.
            SearchableComboDic[box] = new ComboBoxItemsContainer()
            {
                InChange = false,
                ComboBoxItems = values.ToArray(),
                ValuesDic = valuesDic
            };

            // The handlers find their container by sender. The container must therefore be stored
            // before these are attached, as it is above.
            box.TextChanged += new EventHandler(box_TextChanged);
            box.DropDown += new EventHandler(box_DropDown);
            box.KeyDown += new KeyEventHandler(box_KeyDown);
            // DropDown style makes the text editable, which the search needs. DropDownList would
            // not let the user type.
            box.DropDownStyle = ComboBoxStyle.DropDown;

            // Runs the filter once on the current text. An empty box therefore starts with every
            // item listed.
            box_TextChanged(box, EventArgs.Empty);
        }


        /// <summary>
        /// 获取此ComboBox中用户选择的内容所对应的值
        /// 只有调用RegistSearchableCombo注册之后才能使用
        /// </summary>
        public static T GetSearchableComboValue<T>(this ComboBox box)
        {
           
            // A box that was never registered gives default(T).
            if (!SearchableComboDic.ContainsKey(box))
                return default(T);

            ComboBoxItemsContainer container = SearchableComboDic[box];
            // The trimmed text must match a display text exactly, including case. The cast throws
            // when the stored Data is not a T. An empty text maps to a null entry if the data
            // contained one.
            string text = box.Text.Trim();
            if (container.ValuesDic.ContainsKey(text))
                return (T)container.ValuesDic[text].Data;
            else
                return default(T);

        }

        /// <summary>
        /// 获取此ComboBox中用户选择的内容所对应的值,如果无法找到值，则返回null
        /// 只有调用RegistSearchableCombo注册之后才能使用
        /// </summary>
        public static object GetSearchableComboValue(this ComboBox box)
        {
            // Same lookup as the generic version, returning the raw Data or null.
            if (!SearchableComboDic.ContainsKey(box))
                return null;

            ComboBoxItemsContainer container = SearchableComboDic[box];
            string text = box.Text.Trim();
            if (container.ValuesDic.ContainsKey(text))
                return container.ValuesDic[text].Data;
            else
                return null;

        }


        private static void box_DropDown(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            ComboBoxItemsContainer container = SearchableComboDic[box];
            // If the last filter left the list empty but data exists, clearing the text raises
            // TextChanged. That refills the list with every item before it opens.
            if (box.Items.Count == 0)
                if (container.ComboBoxItems.Length > 0)
                    box.Text = string.Empty;
        }
        private static void box_KeyDown(object sender, KeyEventArgs e)
        {

            ComboBox box = (ComboBox)sender;
            ComboBoxItemsContainer container = SearchableComboDic[box];
            // InChange is shared with box_TextChanged. While one handler is working, the other
            // returns early.
            if (container.InChange)
                return;
            container.InChange = true;
            bool backSpace = false;
            switch (e.KeyData)
            {
                // Backspace with the caret at the start clears the box. Otherwise the selection
                // grows one character to the left, so the key's normal delete also removes the
                // last typed character. For example, typed "ap" with "ple" selected (start 2,
                // length 3) becomes start 1, length 4, leaving "a".
                case Keys.Back:
                    container.InChange = true;//阻止自动触发事件
                    if (box.SelectionStart == 0)
                    {
                        // The text is cleared while InChange is true, so the TextChanged event
                        // skips it. The filter is then rerun by hand below.
                        box.Text = string.Empty;
                        backSpace = true;
                    }
                    else
                    {
                        box.SelectionStart -= 1;
                        box.SelectionLength += 1;
                    }
                    container.InChange = false;//解锁
                    break;
                // Return collapses the selection to the end, which accepts the completed text.
                case Keys.Return:
                    box.SelectionStart = box.Text.Length;
                    box.SelectionLength = 0;
                    break;
            }
            // Reset before the manual call, since box_TextChanged returns at once while the flag
            // is set.
            container.InChange = false;
            if (backSpace)
                box_TextChanged(box, EventArgs.Empty);

        }
        private static void box_TextChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            ComboBoxItemsContainer container = SearchableComboDic[box];
            // Clearing Items and setting SelectedItem or Text below raise TextChanged again. The
            // flag makes those nested calls return without filtering.
            if (container.InChange)
                return;
            container.InChange = true;
            // The filter text is trimmed and lower-cased so it can be compared with NameLower.
            string text = box.Text.Trim().ToLower();
            box.Items.Clear();
            if (string.IsNullOrEmpty(text))
            {
                // An empty filter lists every item in sorted order with nothing selected.
                foreach (ComboBoxItem item in container.ComboBoxItems)
                    box.Items.Add(item.Data);
                box.SelectedItem = null;
            }
            else
            {
                bool startWith = false;
                int startCount = 0;
                foreach (ComboBoxItem item in container.ComboBoxItems)
                {
                    string key = item.NameLower;
                    // Matches are compared on the lower-cased name, in the sorted order. Items
                    // that start with the typed text are placed first, followed by items that
                    // only contain it.
                    if (key.StartsWith(text))
                    {
                        // startCount moves forward after each prefix match, so prefix matches stay
                        // in sorted order ahead of the containing matches. For example, with
                        // "apple", "grape", "pear" and text "ap", the list is apple, grape.
                        box.Items.Insert(startCount++, item.Data);
                        startWith = true;
                    }
                    else
                    {
                        if (key.Contains(text))
                        {
                            box.Items.Insert(box.Items.Count, item.Data);
                        }
                    }
                }

                // The first prefix match becomes the selection, and its untyped rest is
                // highlighted so the next keystroke replaces it. For example, "ap" with "Apple"
                // shows "Apple" with start 2 and length 3.
                if (startWith)
                {
                    object startObj = box.Items[0];
                    string startText = startObj.ToString();
                    box.SelectedItem = startObj;
                    box.SelectionStart = text.Length;
                    box.SelectionLength = startText.Length - text.Length;
                }
                else
                {
                    // With no prefix match, the text is replaced by the trimmed, lower-cased
                    // filter text, so "RAP" becomes "rap", with the caret at the end and nothing
                    // selected.
                    box.Text = text;
                    box.SelectionStart = text.Length;
                    box.SelectionLength = 0;
                    box.SelectedItem = null;
                }
            }
            // Cleared last so that the next user edit runs the filter again.
            container.InChange = false;
        }

        /// <summary>
        /// Search state for one box: the sorted items, the exact-text lookup, and the re-entry flag
        /// shared by its handlers.
        /// </summary>
        class ComboBoxItemsContainer
        {
            /// <summary>
            /// Exact display text to item, used by GetSearchableComboValue.
            /// </summary>
            public Dictionary<string, ComboBoxItem> ValuesDic;
            /// <summary>
            /// All items sorted by lower-cased name, which box_TextChanged filters on each change.
            /// </summary>
            public ComboBoxItem[] ComboBoxItems;
            /// <summary>
            /// True while a handler is changing the box. Events raised in that time are ignored.
            /// </summary>
            public bool InChange;
        }

        /// <summary>
        /// One entry: the lower-cased name for matching, the original text for lookup, and the
        /// object placed in Items.
        /// </summary>
        class ComboBoxItem
        {
            public string NameLower;
            public string RealName;
            public object Data;
        }

        static Comparison<ComboBoxItem> kd;
        #endregion

        #region 描述文本框

        /// <summary>
        /// 使用说明文本框（当文本输入框中没有内容时显示说明文本）
        /// </summary>
        /// <param name="textbox"></param>
        /// <param name="description"></param>
        public static void RegistDescriptionText(this TextBox textbox, string description)
        {
            // Registration runs under the dictionary lock. A box that is already registered is
            // left alone, so handlers are never attached twice.
            lock (descriptionTextDic)
            {
                if (descriptionTextDic.ContainsKey(textbox))
                    return;
                DescriptionTextItem item = new DescriptionTextItem();
                item.TextBox = textbox;
                item.Description = description;
                descriptionTextDic[textbox] = item;
                // Removing the entry on Disposed keeps the dictionary from holding dead boxes.
                textbox.Disposed += new EventHandler(textbox_Disposed);
                // The description is set before the TextChanged handler is attached, so this
                // assignment does not clear IsDescription.
                if (textbox.Text == string.Empty)
                {
                    textbox.Text = description;
                    item.IsDescription = true;
                }
                textbox.Enter += new EventHandler(textbox_Enter);
                textbox.Leave += new EventHandler(textbox_Leave);
                textbox.TextChanged += new EventHandler(textbox_TextChanged);
            }
        }

        /// <summary>
        /// Any change, including the ones made by Enter and Leave, clears the flag. Code that sets
        /// the description must therefore set the flag after changing the text.
        /// </summary>
        static void textbox_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            DescriptionTextItem item = descriptionTextDic[box];
            if (item.IsDescription)
                item.IsDescription = false;
        }

        /// <summary>
        /// When focus leaves an empty box, the description is shown again.
        /// </summary>
        static void textbox_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            DescriptionTextItem item = descriptionTextDic[box];
            if (box.Text == string.Empty)
            {
                box.Text = item.Description;
                // Set after the text change, because that change already fired TextChanged and
                // cleared the flag.
                item.IsDescription = true;
            }
        }

        /// <summary>
        /// On entry the description is removed so the user starts with an empty box. Real text is
        /// selected instead, so typing replaces it.
        /// </summary>
        static void textbox_Enter(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            DescriptionTextItem item = descriptionTextDic[box];
            // Clearing the text fires TextChanged, which also resets IsDescription.
            if (item.IsDescription)
                box.Text = string.Empty;
            else
            {
                box.SelectAll();
            }
        }

        /// <summary>
        /// Removed under the same lock that registration uses.
        /// </summary>
        static void textbox_Disposed(object sender, EventArgs e)
        {
            lock (descriptionTextDic)
                descriptionTextDic.Remove((TextBox)sender);
        }

        /// <summary>
        /// Per-box record: the description text and whether it is the one currently shown.
        /// </summary>
        class DescriptionTextItem
        {
            public TextBox TextBox;
            public string Description;
            public bool IsDescription;
        }

        /// <summary>
        /// Description records keyed by TextBox. Added at registration, removed when the box is
        /// disposed.
        /// </summary>
        private static Dictionary<TextBox, DescriptionTextItem> descriptionTextDic = new Dictionary<TextBox, DescriptionTextItem>();

        #endregion

        #region 自动记录文本框的值

        /// <summary>
        /// 自动记录选中状态，文本框的值，用户选中的combobox, 
        /// 此对象的内容可以被修改
        /// </summary>
        [Serializable]
        public class AutoRememberText
        {
            /// <summary>
            /// 文本框数据（包括ComboBox）数据
            /// </summary>
            public string Text;
            /// <summary>
            /// 用户上一次在ComboBox列表选中的当前行
            /// </summary>
            public int SelectedIndex;

            /// <summary>
            /// 用户对于CheckBox的选择状态，类型RadioButton
            /// </summary>
            public CheckState CheckState;

            /// <summary>
            /// 上一次选中的时间 (DateTimePicker)
            /// </summary>
            public DateTime SelectedTime;

            /// <summary>
            /// 此记录的所有控件
            /// 不需要序列化
            /// </summary>
            [NonSerialized]
            public Dictionary<Control, bool> Controls = new Dictionary<Control, bool>();

        }

        /// <summary>
        /// 记录控件值时使用的同步对象
        /// </summary>
        private static object autoRememberTextSyncroot = new object();
        /// <summary>
        /// 自动记录表单的键值
        /// </summary>
        private static string autoRememberTextFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "autoRememberTextFile.dat");
        /// <summary>
        /// 记录所用控件的字典
        /// key是控件的Parent.Parent..name的哈希值
        /// </summary>
        private static Dictionary<int, AutoRememberText> autoRememberText;

       /// <summary>
        /// 记录此控件输入的文本，使下次会话时可以自动调用输入的内容，
        /// 支持文本框, DateTimePicker,  RadioButton, CheckBox,  ComboBox
        /// </summary>
        public static void RegistRememberText(this Control control)
        {
            // Null is ignored.
            if (control == null)
                return;

            // The key combines the calling assembly's full name with the control's named ancestor
            // path. It is computed before taking the lock.
            int hashCode = GetControlGuid(control, Assembly.GetCallingAssembly());
            lock (autoRememberTextSyncroot)
            {
                //第一次必须去读取记录文件
                InitAutoRememberTextDic();

                // The saved value is applied before the change handlers are attached. On a first
                // registration, restoring does not fire a save.
                SetRememberedValue(control, hashCode);

                // Works only because SetRememberedValue has just made sure the record for hashCode
                // exists.
                RegistValueChangeEvent(control, hashCode);
            }

        }

        /// <summary>
        /// 检查控件是否有文本记录
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool HasRegistedRememberText(this Control control)
        {
            lock (autoRememberTextSyncroot)
            {
                InitAutoRememberTextDic();
                // Uses the same key rules as RegistRememberText, so the caller's assembly must
                // match the one that registered.
                int hashCode = GetControlGuid(control, Assembly.GetCallingAssembly());
                // True once any control with the same key has been registered, or the loaded file
                // held a record for it.
                return autoRememberText.ContainsKey(hashCode);
            }
        }
        private static void RegistValueChangeEvent(Control control, int hashCode)
        {
            // The record exists because SetRememberedValue ran first under the same lock.
            AutoRememberText arc = autoRememberText[hashCode];
            // Controls tracks the instances already wired, so registering one control again does
            // not add a second set of handlers.
            if (!arc.Controls.ContainsKey(control))
            {
                arc.Controls[control] = true;

                //记录控件值发生变化的事件
                if (control is CheckBox)
                {
                    //复选框CheckState属性为三个值,选中,未选中和不确定
                    ((CheckBox)control).CheckedChanged += delegate(object sender, EventArgs e)
                    {
                        // Stores the full three-state CheckState, which SetRememberedValue gives
                        // back unchanged.
                        autoRememberText[hashCode].CheckState = ((CheckBox)control).CheckState;
                        // Each change updates the record and then hands the whole-dictionary save
                        // to ThreadHelper.InvokeOnce with a 1000 argument.
                        ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);
                    };
                }
                else if (control is RadioButton)
                {
                    RadioButton rbtn = (RadioButton)control;
                    rbtn.CheckedChanged += delegate(object sender, EventArgs e)
                    {
                        // A radio button is stored as Checked or Unchecked only.
                        autoRememberText[hashCode].CheckState = rbtn.Checked ? CheckState.Checked : CheckState.Unchecked;
                        ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);
                    };
                }
                else if (control is DateTimePicker)
                {
                    DateTimePicker rbtn = (DateTimePicker)control;
                    rbtn.ValueChanged += delegate(object sender, EventArgs e)
                    {
                        autoRememberText[hashCode].SelectedTime = rbtn.Value;
                        ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);
                    };
                }
                else if (control is ComboBox)
                {
                    EventHandler indexChanged = null;
                    ComboBox cbx = (ComboBox)control;
                    // A DropDownList combo is remembered by index. Editable combos are remembered
                    // by their text.
                    if (cbx.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        cbx.SelectedIndexChanged += indexChanged = delegate(object sender, EventArgs e)
                        {
                            autoRememberText[hashCode].SelectedIndex = cbx.SelectedIndex;
                            ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);
                        };
                    }
                    else
                    {
                        //编辑形ComboBox的文本
                        control.TextChanged += delegate(object sender, EventArgs e)
                        {
                            autoRememberText[hashCode].Text = control.Text;
                            ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);
                        };
                    }
                }
                else
                {
                    // Any other control, NumericUpDown included, is remembered through its Text.
                    // SetRememberedValue parses that text back for NumericUpDown.
                    control.TextChanged += delegate(object sender, EventArgs e)
                    {
                        //记录控件值
                        autoRememberText[hashCode].Text = control.Text;
                        ThreadHelper.InvokeOnce(delegate() { SaveAutoRememberTextFile(); }, 1000);

                    };
                }
                // Only the instance is dropped. The record and its value stay, so a later control
                // with the same path gets them back.
                control.Disposed += delegate(object sender, EventArgs e)
              {
                  autoRememberText[hashCode].Controls.Remove((Control)sender);
              };
            }
        }


        /// <summary>
        /// 用记录的值对控件赋值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="hashCode"></param>
        private static void SetRememberedValue(Control control, int hashCode)
        {
            AutoRememberText arh;
            // The type tests are in order, and the first match decides. NumericUpDown is checked
            // before the general Text case so its text can be parsed into Value.
            if (autoRememberText.ContainsKey(hashCode))
            {
                arh = autoRememberText[hashCode];
                if (control is CheckBox)
                {
                    ((CheckBox)control).CheckState = arh.CheckState;
                }
                else if (control is RadioButton)
                {
                    RadioButton rbtn = ((RadioButton)control);
                    rbtn.Checked = arh.CheckState == CheckState.Checked;
                }
                else if (control is NumericUpDown)
                {
                    NumericUpDown num = (NumericUpDown)control;
                    if (!string.IsNullOrEmpty(arh.Text))
                    {
                        try
                        {
                            // Unparsable text, or a value outside Minimum to Maximum, throws. The
                            // error is swallowed and the control keeps its current value.
                            num.Value = decimal.Parse(arh.Text);
                        }
                        catch
                        {
                        }
                    }


                }
                else if (control is DateTimePicker)
                {
                    DateTimePicker dtPicker = (DateTimePicker)control;
                    try
                    {
                        // A record that never saved a time holds DateTime.MinValue, which is below
                        // the picker's allowed range. That throw is swallowed, so the picker keeps
                        // its value.
                        dtPicker.Value = arh.SelectedTime;
                    }
                    catch
                    {
                    }
                }
                else if (control is ComboBox)
                {
                    ComboBox cbox = (ComboBox)control;
                    if (cbox.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        try
                        {
                            // An index outside the current item list throws and is ignored. -1
                            // clears the selection.
                            cbox.SelectedIndex = arh.SelectedIndex;
                        }
                        catch
                        {
                        }
                    }
                    else
                        control.Text = arh.Text;
                }
                else
                    control.Text = arh.Text;
            }
            else
            {
                //添加一个到字典中
                arh = new AutoRememberText();
                // A new, empty record is stored so the change handlers always have a target for
                // this key.
                autoRememberText[hashCode] = arh;
            }
        }

        /// <summary>
        /// 初始化字典
        /// </summary>
        private static void InitAutoRememberTextDic()
        {
            // The file is read only on first use. Later calls keep the in-memory dictionary.
            if (autoRememberText == null)
            {
                //第一次先读文件
                try
                {
                    // A null result gives an empty dictionary. Any exception, such as a missing
                    // file, bad data or the wrong type, also starts from an empty dictionary.
                    byte[] b = FileSystemHelper.ReadAllBytes(autoRememberTextFile);
                    if (b != null)
                        autoRememberText = (Dictionary<int, AutoRememberText>)SerializeHelper.DeSerialize(b);
                    else
                        autoRememberText = new Dictionary<int, AutoRememberText>();
                }
                catch
                {
                    autoRememberText = new Dictionary<int, AutoRememberText>();
                }
            }
        }

     

        /// <summary>
        /// 记录所有控件的输入内容,注册所有输入控件
        /// </summary>
        /// <param name="controls"></param>
        public static void RegistRememberText(params Control[] controls)
        {
            // A null array is ignored. Each control goes through the single-control overload.
            if (controls == null)
                return;
            foreach (Control c in controls)
                RegistRememberText(c);

        }

        private static void SaveAutoRememberTextFile()
        {
            //保存到文件去
            string dir = Path.GetDirectoryName(autoRememberTextFile);
            // The Data directory is created when missing, so the first save does not fail.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            byte[] b;
            // The dictionary is serialized under the lock used by registration, so a handler
            // cannot add a record partway through serializing.
            lock (autoRememberTextSyncroot)
            {
                // The file is written under the lock too, so two saves never meet on its .tmp name.
                b = SerializeHelper.Serialize(autoRememberText);
                FileSystemHelper.WriteAllBytes(autoRememberTextFile, b, false);
            }
        }

     /// <summary>
        /// 获取控件的guid，用于内部查找控件
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private static int GetControlGuid(Control control, Assembly ass)
        {
            // Starts at the control and walks Parent links to the root, prepending each name so
            // the outermost name ends up first.
            Control parent = control;
            string name = string.Empty;
            while (parent != null)
            {
                // Blank names are skipped, but the walk still continues through that parent.
                if (string.IsNullOrWhiteSpace(parent.Name))
                {
                    parent = parent.Parent;
                    continue;
                }
                // A dot goes only between names, so the path has no leading or trailing dot.
                if (name != string.Empty)
                    name = "." + name;
                name = parent.Name + name;
                parent = parent.Parent;
            }

            // A null assembly leaves the path without any assembly prefix.
            if (ass != null)
                name = ass.FullName + "." + name;
            // The key is the hash of a dotted path made of the named ancestors, outermost first,
            // prefixed by the assembly full name. Ancestors with blank names are skipped. For
            // example, form "MainForm", an unnamed panel and text box "txtUser" give
            // "<assembly>.MainForm.txtUser". Two controls with the same named path share one
            // record. The hash is taken from the path's MD5, so it is the same on every runtime.
            return Convert.ToInt32(EncryptHelper.MD5Encrypt(name).Substring(0, 8), 16);
        }

      

        #endregion

        #region  Invoke

        /// <summary>
        /// 异步调用
        /// </summary>
        /// <param name="control"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static IAsyncResult BeginInvoke(this Control control,VoidMethodInvoker function)
        {
            // Always queues the call asynchronously on the control's thread, even when the caller
            // is already on it.
            return control.BeginInvoke(function);
        }

        /// <summary>
        /// 线程安全的调用 BeginInvoke(new VoidMethodInvoker(function))并EndInovke
        /// </summary>
        /// <param name="control"></param>
        /// <param name="function"></param>
        /// <param name="iar"></param>
        /// <returns></returns>
        public static object EndInvoke(this Control control, VoidMethodInvoker function, IAsyncResult iar)
        {
            // Waits for the queued call to finish and returns what Control.EndInvoke returns,
            // which is null for a void delegate.
            return control.EndInvoke(iar);
        }

        /// <summary>
        /// 线程安全调用（Control.Invoke）
        /// </summary>
        /// <param name="control"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static object Invoke(this Control control, VoidMethodInvoker function)
        {
            // Off the owning thread, the delegate runs on that thread and the caller waits. On the
            // owning thread it runs directly and returns null.
            if (control.InvokeRequired)
                return control.Invoke((Delegate)function);
            else
            {
                function();
                return null;
            }
        }

        /// <summary>
        /// 返回值的Invoke
        /// </summary>
        /// <param name="control"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static object InvokeRet(this Control control, InvokeNonePararmHandle function)
        {
            // Same thread switch as Invoke, but passes back the delegate's return value.
            if (control.InvokeRequired)
                return control.Invoke(function);
            else
            {
                return function();
            }
        }
        #endregion

        #region InvokeAction

        /// <summary>
        /// 异步调用并会禁止控件Action执行期间禁止对此控件的操作
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        public static void InvokeAction(this Control control, VoidMethodInvoker action)
        {
            // Disables the control before the action and enables it afterwards. Both changes are
            // marshalled to the UI thread by the overload below.
            InvokeAction(control, action,
    delegate() { control.Enabled = false; },
    delegate() { control.Enabled = true; });
        }

        /// <summary>
        /// 异步调用，会调用before, action， after
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        /// <param name="before"></param>
        /// <param name="after"></param>
        public static void InvokeAction(this Control control, VoidMethodInvoker action, VoidMethodInvoker before = null, VoidMethodInvoker after = null)
        {
            // A null control throws ArgumentException before any work is queued.
            if (control == null)
                throw new ArgumentException("control");

            // The work runs through ThreadHelper.QueueUserWorkItem. before and after go through
            // Invoke on the UI thread, while action runs on the worker thread, so action must not
            // touch controls directly. If action throws, after does not run.
            ThreadHelper.QueueUserWorkItem(delegate()
            {
                if (before != null)
                    Invoke(control, before);
                if (action != null)
                    action();
                if (after != null)
                    Invoke(control, after);
            });
        }
        #endregion

        #region 判断键盘是否按下

        /// <summary>
        /// 获取按键是否被按下，在处理事件的过程中才会生效
        /// 应用于，设计键盘事件、取色器等
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool IsKeyDown(Keys key)
        {
            // ModifierKeys reports only Shift, Control and Alt, so only those flags give a useful
            // answer. For example, IsKeyDown(Keys.A) is always false because Keys.A shares no bits
            // with the modifier flags.
            return (Control.ModifierKeys & key) > 0;
        }

        #endregion

        #region Invoke 赋值

        /// <summary>
        /// 线程安全的控件赋值
        /// </summary>
        public static void SetText(this Control control, string text)
        {
            // Each of these setters runs synchronously through Invoke. A caller on another thread
            // waits until the property has been set.
            Invoke(control, delegate() { control.Text = text; });
        }
        /// <summary>
        /// 线程安全的控件赋值
        /// </summary>
        public static void SetEnabled(this Control control, bool enabled)
        {
            Invoke(control, delegate() { control.Enabled = enabled; });
        }
        /// <summary>
        /// 线程安全的控件赋值
        /// </summary>
        public static void SetDataSource(this ComboBox box, object source)
        {
            Invoke(box, delegate() { box.DataSource = source; });
        }
        /// <summary>
        /// 线程安全的控件赋值
        /// </summary>
        public static void SetSelectedItem(this ComboBox box, object item)
        {
            Invoke(box, delegate() { box.SelectedItem = item; });
        }
        /// <summary>
        /// 线程安全的控件赋值
        /// </summary>
        public static void SetVisible(this Control control, bool visible)
        {
            Invoke(control, delegate() { control.Visible = visible; });
        }



        #endregion

        #region 设置ProcessBar进度
        /// <summary>
        /// 设置进度条进度
        /// </summary>
        public static void SetProgress(this ProgressBar pb, int value, int max)
        {
            // Calls from other threads are repeated on the bar's thread. Minimum and Maximum are
            // set before Value, so the new range applies. A value below 0 or above max throws
            // ArgumentOutOfRangeException.
            if (pb.InvokeRequired)
                Invoke(pb, delegate() { SetProgress(pb, value, max); });
            else
            {
                pb.Minimum = 0;
                pb.Maximum = max;
                pb.Value = value;
            }
        }

        #endregion

        #region CheckedListBox设置
        /// <summary>
        /// 整个列表全部选中
        /// </summary>
        /// <param name="cbxList"></param>
        public static void CheckAll(this CheckedListBox cbxList)
        {
            // Checks every item, on the list's own thread.
            if (cbxList.InvokeRequired)
                Invoke(cbxList, delegate() { CheckAll(cbxList); });
            else
                for (int i = 0; i < cbxList.Items.Count; i++)
                {
                    cbxList.SetItemChecked(i, true);
                }
        }


        /// <summary>
        /// 反选列表的item
        /// </summary>
        /// <param name="cbxList"></param>
        public static void CheckBack(this CheckedListBox cbxList)
        {
            if (cbxList.InvokeRequired)
                Invoke(cbxList, delegate() { CheckBack(cbxList); });
            else
                for (int i = 0; i < cbxList.Items.Count; i++)
                {
                    // Flips each item's checked state. For example, checked, unchecked becomes
                    // unchecked, checked.
                    cbxList.SetItemChecked(i, !cbxList.GetItemChecked(i));
                }
        }
        
        #endregion

        #region 在一个窗体中显示此Control
        /// <summary>
        /// 在一个WindowForm中显示此控件，如果此控件已经在一个窗体中，则调用该窗体自身的Show方法
        /// 如果此控件没有任何Parent,则创建一个窗体显示此控件
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="dialog"></param>
        public static void ShowInForm(this Control ctl,bool dialog=true)
        {
            // Reuses the control's top-level form. A control without one is docked to fill a new
            // 1024x600 form.
            Form parentFrm = GetOwnerForm(ctl);
            if (parentFrm == null)
            {
                parentFrm = new Form();
                parentFrm.Width = 1024;
                parentFrm.Height = 600;
                ctl.Dock = DockStyle.Fill;
                parentFrm.Controls.Add(ctl);
            }
            // ShowDialog cannot be called on a form that is already visible, so a visible form is
            // only shown again.
            if (dialog && !parentFrm.Visible)
                parentFrm.ShowDialog();
            else
                parentFrm.Show();
        }
        #endregion

        #region Global HotKey

        /// <summary>
        /// user32 hotkey functions. UnregisterHotKeyReal takes a different C# name because
        /// UnregisterHotKey is the public wrapper below.
        /// </summary>
        [DllImport("user32", EntryPoint = "UnregisterHotKey")]
        private static extern bool UnregisterHotKeyReal(IntPtr hWnd, int id);
        [DllImport("user32", EntryPoint = "RegisterHotKey")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint control, Keys vk);

        /// <summary>
        /// Created on the first registration and added once with Application.AddMessageFilter,
        /// which attaches it to the calling thread's message loop.
        /// </summary>
        static HotKeyMessageFilter hotkeyFilter;

        /// <summary>
        /// Guards both the creation of hotkeyFilter and the id map.
        /// </summary>
        private static object hotkeyroot = new object();

        /// <summary>
        /// 注册全局热键，返回热键的id，注册失败返回0
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="modifiers"></param>
        /// <param name="vk"></param>
        /// <param name="function"></param>
        /// <returns></returns>
        public static Int32 RegistHotKey(IntPtr hWnd, HotKeyModifiers modifiers, Keys vk, VoidMethodInvoker function)
        {
            lock (hotkeyroot)
            {
                if (hotkeyFilter == null)
                {
                    hotkeyFilter = new HotKeyMessageFilter();
                    Application.AddMessageFilter(hotkeyFilter);
                }
                // The id is the lowest free positive number. Passing the same delegate again
                // returns the existing id without calling RegisterHotKey again, and 0 signals
                // that registration failed.
                foreach (KeyValuePair<Int32, VoidMethodInvoker> kv in hotkeyFilter.functions)
                    if (kv.Value.Equals(function))
                        return kv.Key;
                // Picks the lowest unused id. For example, with ids 1 and 3 in use the new id is
                // 2.
                int id = 1;
                while (hotkeyFilter.functions.ContainsKey(id))
                    id++;
                // The modifier flags are passed as the native fsModifiers value. If the system
                // refuses the registration, 0 is returned and nothing is stored.
                bool registFlag = RegisterHotKey(hWnd, id, (uint)modifiers, vk);
                if (!registFlag)
                    return 0;
                // The callback is stored only after native registration succeeds, so every key in
                // functions matches a live hotkey.
                hotkeyFilter.functions[id] = function;
                return id;
            }
        }

        /// <summary>
        /// 注销热键
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="id"></param>
        public static void UnregisterHotKey(IntPtr hwnd, int id) 
        {
            // The native hotkey is released first, whatever the result, and then the callback
            // mapping is removed.
            UnregisterHotKeyReal(hwnd, id);
            lock (hotkeyroot)
            {
                if (hotkeyFilter == null)
                    return;
                hotkeyFilter.functions.Remove(id);
            }
        }

        /// <summary>
        /// Message filter that turns WM_HOTKEY messages into calls to the registered callbacks.
        /// </summary>
        public class HotKeyMessageFilter : IMessageFilter
        {
            /// <summary>
            /// Maps hotkey id to callback. It is filled by RegistHotKey under hotkeyroot.
            /// </summary>
            public Dictionary<Int32, VoidMethodInvoker> functions = new Dictionary<Int32, VoidMethodInvoker>();

            /// <summary>
            /// Always returns false, so every message, WM_HOTKEY included, still goes on to normal
            /// dispatch.
            /// </summary>
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                switch (m.Msg)
                {
                    case 0x0312:   //WM_HOTKEY 处理信息 
                        // For WM_HOTKEY, wParam carries the id given to RegisterHotKey, which is
                        // the id used as the dictionary key.
                        Int32 eid = m.WParam.ToInt32(); //获取事件   
                        if (functions.ContainsKey(eid))
                        {
                            // The callback runs synchronously on the thread pumping the message
                            // loop. A slow callback holds up that loop.
                            functions[eid]();
                        }
                        break;
                }
                return false;
            }
        }

        #endregion
    }
}

/*
 * Builds the selection window in code and runs one calculation per click. Choosing a type reloads
 * the product list and both panels' refrigerant lists from the XML data file. Calculate reads
 * inputs from the combo boxes and the selected tab's panel, checks them, and creates by reflection
 * the model class named after the type. It writes each input into the matching member, calls
 * getAllOutIndexs with refpropDirectory, and copies J1–J9 and the messages back. Panel controls
 * and model members are looked up by name, so a renamed field fails only at run time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SyneMex.Common;
using SyneMex.Models;

namespace SyneMex
{
    /// <summary>
    /// 选型主窗口: 产品类型 → 产品 → 工质, 两个工况面板 (各占一页), 计算
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// 24 个机型; 计算类为 SyneMex.Models.机型_Model
        /// </summary>
        public static readonly string[] ProductTypes = {
            "C134Screw", "C134SExcrew", "C134SLcrew", "C134SLExcrew", "C134SRcrew", "C134SRExcrew", "C134SWcrew", "C134SWExcrew",
            "SRCScrew", "SRCSExcrew", "SRCSHcrew", "SRCSWExcrew", "SRCSZHcrew", "SRCSZLcrew", "SS5Crew", "SW3Hcrew", "SW3Lcrew",
            "SW5LCrew", "SPcrew", "SPMcrew", "SPC4Crew", "SBcrew", "SPScrew", "SPTScrew" };

        /// <summary>
        /// The XML data file path, also passed to each model's constructor.
        /// </summary>
        private readonly string dataFile;
        private readonly string refpropDirectory;
        /// <summary>
        /// Loaded once in the constructor; every menu lookup reads this document.
        /// </summary>
        private readonly xmlFileReader xmlReader = new xmlFileReader();

        public ComboBox cbType = new ComboBox();
        public ComboBox cbProduct = new ComboBox();
        public ComboBox cbUnit = new ComboBox();
        public Button btnCalculate = new Button();
        public TabControl tabPanels = new TabControl();
        public ucOSScrew osPanel = new ucOSScrew();
        public ucOTScrew otPanel = new ucOTScrew();
        public TextBox tbTips = new TextBox();

        public MainForm(string dataFile, string refpropDirectory)
        {
            this.dataFile = dataFile;
            this.refpropDirectory = refpropDirectory;
            xmlReader.xfInit(dataFile);
            Text = "SyneMex";
            ClientSize = new System.Drawing.Size(1040, 760);

            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Width = 160;
            cbType.Items.AddRange(ProductTypes);
            cbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProduct.Width = 160;
            cbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUnit.Width = 80;
            cbUnit.Items.AddRange(new string[] { "公制", "英制" });
            cbUnit.SelectedIndex = 0;
            btnCalculate.Text = "计算";
            top.Controls.Add(cbType);
            top.Controls.Add(cbProduct);
            top.Controls.Add(cbUnit);
            top.Controls.Add(btnCalculate);

            tabPanels.Dock = DockStyle.Fill;
            tabPanels.TabPages.Add("OSScrew", "OSScrew");
            tabPanels.TabPages.Add("OTScrew", "OTScrew");
            tabPanels.TabPages[0].Controls.Add(osPanel);
            tabPanels.TabPages[1].Controls.Add(otPanel);
            tabPanels.TabPages[0].AutoScroll = true;
            tabPanels.TabPages[1].AutoScroll = true;
            otPanel.OTScrewS2.SelectedIndex = 0;

            tbTips.Dock = DockStyle.Bottom;
            tbTips.Multiline = true;
            tbTips.ReadOnly = true;
            tbTips.Height = 80;
            tbTips.ScrollBars = ScrollBars.Vertical;

            // Controls added later dock first, so tbTips and top claim their edges and tabPanels
            // fills what remains.
            Controls.Add(tabPanels);
            Controls.Add(top);
            Controls.Add(tbTips);

            // The handler is attached before SelectedIndex = 0, so that assignment fills the
            // product and refrigerant lists at startup.
            cbType.SelectedIndexChanged += cbType_SelectedIndexChanged;
            btnCalculate.Click += btnCalculate_Click;
            cbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 换机型: 读菜单得产品列表和工质列表, 工质填入两个面板的 S13
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbProduct.Items.Clear();
            cbProduct.Items.AddRange(xmlReader.getMenuNameList("/root/Menus/Menu", cbType.Text, "source").ToArray());
            string[] refrigerants = xmlReader.getRefrigerantList("/root/Menus/Menu", cbType.Text, "refrigerants");
            foreach (ComboBox s13 in new ComboBox[] { osPanel.OSScrewS13, otPanel.OTScrewS13 })
            {
                s13.Items.Clear();
                s13.Items.AddRange(refrigerants);
                // SelectedIndex = 0 throws ArgumentOutOfRangeException if the menu yields no
                // refrigerants; the same holds for products below.
                s13.SelectedIndex = 0;
            }
            cbProduct.SelectedIndex = 0;
        }

        /// <summary>
        /// 当前页面板上名为 OSScrew/OTScrew + name 的控件
        /// </summary>
        private Control field(string name)
        {
            // Tab 0 means the OS panel and any other index the OT panel; field("S13") on tab 1
            // reads otPanel.OTScrewS13.
            UserControl panel = tabPanels.SelectedIndex == 0 ? (UserControl)osPanel : otPanel;
            string prefix = tabPanels.SelectedIndex == 0 ? "OSScrew" : "OTScrew";
            // Only public instance fields are found; an unknown name makes GetField return null
            // and this line throw NullReferenceException.
            return (Control)panel.GetType().GetField(prefix + name).GetValue(panel);
        }

        /// <summary>
        /// 计算: 每次新建一个机型对象 (kError 不会复位), 输入取自选择和当前面板, 其余取机型请求串所用的值
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> inputs = new Dictionary<string, string>();
            inputs["S1"] = cbProduct.Text;
            inputs["S13"] = field("S13").Text;
            foreach (int i in new int[] { 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 14, 15 })
                inputs["S" + i] = field("S" + i).Text.Trim();
            inputs["S7"] = ((CheckBox)field("S7Name")).Checked ? "Y" : "N";
            // S16–S20, J30 and J31 are fixed values the window does not let the user edit.
            inputs["S16"] = "80";
            inputs["S17"] = "A";
            inputs["S18"] = "50";
            inputs["S19"] = "400";
            inputs["S20"] = "0";
            inputs["J30"] = "2019.5";
            inputs["J31"] = "910";
            // The list was filled 公制 then 英制, so the index is 0 or 1.
            inputs["iUnitOption"] = cbUnit.SelectedIndex.ToString();
            // Outputs are cleared before validation, so a rejected input leaves them empty.
            for (int i = 1; i <= 9; i++)
                field("J" + i).Text = "";

            int s2, s3;
            // Every input, fixed ones included, must be non-empty; the first empty one in
            // dictionary enumeration order is reported.
            foreach (KeyValuePair<string, string> kv in inputs)
                if (kv.Value.Length == 0)
                {
                    tbTips.Text = kv.Key + ": 必须输入数值，不能为空。请重新输入！";
                    return;
                }
            // Inclusive integer ranges: "3600" passes, while "3600.5" fails TryParse and "1799"
            // fails the bound.
            if (!int.TryParse(inputs["S2"], out s2) || s2 < 1800 || s2 > 4800)
            {
                tbTips.Text = "S2: 输入框的值必须在1800－4800之间。请重新输入！";
                return;
            }
            if (!int.TryParse(inputs["S3"], out s3) || s3 < 10 || s3 > 100)
            {
                tbTips.Text = "S3: 输入框的值必须在10－100之间。请重新输入！";
                return;
            }

            // A namespace-qualified name without an assembly is resolved only in this assembly and
            // mscorlib; the model's constructor takes the data file path.
            object model = Activator.CreateInstance(Type.GetType("SyneMex.Models." + cbType.Text + "_Model"), dataFile);
            foreach (KeyValuePair<string, string> kv in inputs)
            {
                try
                {
                    set(model, kv.Key, kv.Value);
                }
                catch (FormatException)
                {
                    // Only FormatException is caught: "abc" for an int member stops here, and
                    // values already set stay on the discarded model.
                    tbTips.Text = kv.Key + ": " + kv.Value + " 不是数值。请重新输入！";
                    return;
                }
            }
            try
            {
                model.GetType().GetMethod("getAllOutIndexs").Invoke(model, new object[] { refpropDirectory });
            }
            catch (TargetInvocationException ex)
            {
                // The reflected call wraps the model's exception, so its inner message becomes the
                // tip.
                tbTips.Text = ex.InnerException.Message;
                return;
            }
            for (int i = 1; i <= 9; i++)
            {
                object j = get(model, "J" + i);
                // A J member the model lacks reads as null and shows as empty text.
                field("J" + i).Text = j == null ? "" : j.ToString();
            }
            // 机型按 iUnitOption 换算的结果 (J1, J7 不换算), 单位标签随之
            foreach (string[] unit in new string[][] { new[] { "J2", "0" }, new[] { "J3", "101" }, new[] { "J4", "101" },
                new[] { "J5", "2" }, new[] { "J6", "5" }, new[] { "J8", "0" }, new[] { "J9", "5" } })
                field(unit[0] + "Unit").Text = GlobalConst.getUnitOption(cbUnit.SelectedIndex, unit[1]);
            // Null values concatenate as empty text.
            tbTips.Text = "kError = " + get(model, "kError") + Environment.NewLine
                + get(model, "strTipsChinese") + Environment.NewLine + get(model, "strTipsEnglish");
        }

        /// <summary>
        /// 按机型自己的类型写入一项 (S3 在 SPTScrew 为 double, S20 为 char); 机型没有的项跳过
        /// </summary>
        private static void set(object model, string name, string text)
        {
            PropertyInfo p = model.GetType().GetProperty(name);
            FieldInfo f = model.GetType().GetField(name);
            // A property wins over a field of the same name; members the model lacks are skipped
            // without error.
            Type t = p != null ? p.PropertyType : f != null ? f.FieldType : null;
            if (t == null)
                return;
            object value;
            if (t == typeof(string))
                value = text;
            else if (t == typeof(char))
                value = text[0];
            else if (t == typeof(int))
                value = int.Parse(text);
            else
                value = GlobalConst.translateDouble(text);
            if (p != null)
                p.SetValue(model, value, null);
            else
                f.SetValue(model, value);
        }

        private static object get(object model, string name)
        {
            PropertyInfo p = model.GetType().GetProperty(name);
            FieldInfo f = model.GetType().GetField(name);
            return p != null ? p.GetValue(model, null) : f != null ? f.GetValue(model) : null;
        }
    }
}

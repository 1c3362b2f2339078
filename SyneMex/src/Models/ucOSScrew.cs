/*
 * A WinForms user control that lays labelled editable inputs and read-only output boxes over a
 * diagram image, and exposes every control as a public field. The constructor runs
 * InitializeComponent, which builds the controls and wires the event handlers. KeyPress handlers
 * on the editable boxes call isNumKey to drop non-numeric keys, and Leave handlers range-check two
 * of those boxes. The checkbox swaps the diagram image and shows or hides a group of extra inputs
 * and outputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyneMex.Models;
using SyneMex.Properties;


namespace SyneMex.Models
{

    public class ucOSScrew : UserControl
    {
        /// <summary>
        /// Controls follow a naming pattern: a ...Name label, the value box, then a ...Unit label.
        /// S boxes are white editable inputs, while InitializeComponent makes the J boxes ReadOnly
        /// with a yellow background.
        /// </summary>
        public TableLayoutPanel tbPanel101;
        public Label OSScrewS3Unit;
        public Label OSScrewS2Name;
        public Label OSScrewS2Unit;
        public Label OSScrewS3Name;
        public TextBox OSScrewS3;
        public TextBox OSScrewS2;
        public TableLayoutPanel tbPanel102;
        public Label OSScrewS4Name;
        public Label OSScrewS4Unit;
        public TextBox OSScrewS4;
        public TableLayoutPanel tbPanel103;
        public Label OSScrewS5Name;
        public TextBox OSScrewS5;
        public Label OSScrewS5Unit;
        public TableLayoutPanel tbPanel104;
        public Label OSScrewS6Name;
        public TextBox OSScrewS6;
        public Label OSScrewS6Unit;
        public TextBox OSScrewS8;
        public Label OSScrewS8Unit;
        public TextBox OSScrewS9;
        public Label OSScrewS9Unit;
        public TableLayoutPanel tbPanel105;
        public Label OSScrewS9Name;
        public Label OSScrewS8Name;
        public TableLayoutPanel tbPanel106;
        public Label OSScrewS10Name;
        public TextBox OSScrewS10;
        public Label OSScrewS10Unit;
        public TableLayoutPanel tbPanel107;
        public Label OSScrewS11Name;
        public TextBox OSScrewS11;
        public Label OSScrewS11Unit;
        public TableLayoutPanel tbPanel108;
        public Label OSScrewS12Name;
        public TextBox OSScrewS12;
        public Label OSScrewS12Unit;
        public TableLayoutPanel tbPanel109;
        public Label OSScrewS13Name;
        public ComboBox OSScrewS13;
        public Label OSScrewlblPart1;
        public Label OSScrewlblPart2;
        public Label OSScrewlblPart5;
        public Label OSScrewlblPart4;
        public Label OSScrewlblPart6;
        public Label OSScrewlblPart3;
        public TableLayoutPanel tbPanel110;
        public Label OSScrewS14Name;
        public TextBox OSScrewS14;
        public Label OSScrewS14Unit;
        public TableLayoutPanel tbPanel111;
        public Label OSScrewS15Name;
        public TextBox OSScrewS15;
        public Label OSScrewS15Unit;
        public Label OSScrewlblPart7;
        public Label OSScrewJ2Name;
        public Label OSScrewJ3Name;
        public Label OSScrewJ7Name;
        public Label OSScrewJ1Unit;
        public Label OSScrewJ4Name;
        public Label OSScrewJ6Unit;
        public Label OSScrewJ8Name;
        public Label OSScrewJ9Name;
        public Label OSScrewJ7Unit;
        public Label OSScrewJ4Unit;
        public Label OSScrewJ8Unit;
        public Label OSScrewJ9Unit;
        public Label OSScrewJ2Unit;
        public Label OSScrewJ5Unit;
        public Label OSScrewJ3Unit;
        public TextBox OSScrewJ1;
        public TextBox OSScrewJ6;
        public TextBox OSScrewJ7;
        public TextBox OSScrewJ4;
        public TextBox OSScrewJ8;
        public TextBox OSScrewJ9;
        public TextBox OSScrewJ5;
        public TextBox OSScrewJ2;
        public TextBox OSScrewJ3;
        public TableLayoutPanel tbPanel112;
        public Label OSScrewJ6Name;
        public TableLayoutPanel tableLayoutPanel3;
        public Label OSScrewJ1Name;
        public TableLayoutPanel tableLayoutPanel2;
        public Label OSScrewJ5Name;
        public GroupBox menuType1Groupbox01;
        private Panel panel1;
        public PictureBox pictureBox1;
        /// <summary>
        /// Despite its suffix this is the CheckBox whose CheckedChanged handler toggles the extra
        /// fields. It starts unchecked, which matches their initial hidden state.
        /// </summary>
        public CheckBox OSScrewS7Name;
        /// <summary>
        /// These two labels, with the disabled white tbInputFlag and yellow tbOutputFLag, form a
        /// colour key for input and output boxes.
        /// </summary>
        public Label lblOutputFlag1;
        public Label lblInputFlag1;
        public TextBox tbOutputFLag;
        public TextBox tbInputFlag;

        public PictureBox picBaseMap1;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only forwards to
        /// the base class.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Every control field is null until InitializeComponent creates it, so it must run before
        /// any handler can fire.
        /// </summary>
        public ucOSScrew()
        {
            InitializeComponent();
        }

        private void OSScrewS7Name_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches toggle the same 13 controls; any change to one list must be made to
            // the other. The unchecked branch restores base1_0301, the image the designer sets, so
            // unchecking returns the control to its starting look. tbPanel110 and tbPanel111 are
            // not toggled, so those panels stay visible while only their labels hide.
            if (OSScrewS7Name.Checked)
            {
                picBaseMap1.Image = Resources.base1_03;
                OSScrewS14.Visible = true;
                OSScrewS14Name.Visible = true;
                OSScrewS14Unit.Visible = true;
                OSScrewS15.Visible = true;
                OSScrewS15Name.Visible = true;
                OSScrewS15Unit.Visible = true;
                OSScrewlblPart7.Visible = true;
                OSScrewJ9.Visible = true;
                OSScrewJ9Name.Visible = true;
                OSScrewJ9Unit.Visible = true;
                OSScrewJ8.Visible = true;
                OSScrewJ8Name.Visible = true;
                OSScrewJ8Unit.Visible = true;
            }
            else
            {
                picBaseMap1.Image = Resources.base1_0301;
                OSScrewS14.Visible = false;
                OSScrewS14Name.Visible = false;
                OSScrewS14Unit.Visible = false;
                OSScrewS15.Visible = false;
                OSScrewS15Name.Visible = false;
                OSScrewS15Unit.Visible = false;
                OSScrewlblPart7.Visible = false;
                OSScrewJ9.Visible = false;
                OSScrewJ9Name.Visible = false;
                OSScrewJ9Unit.Visible = false;
                OSScrewJ8.Visible = false;
                OSScrewJ8Name.Visible = false;
                OSScrewJ8Unit.Visible = false;
            }
        }

        /// <summary>
        /// Each KeyPress handler only delegates to isNumKey, so one filter serves every editable
        /// box.
        /// </summary>
        private void OSScrewS2_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS3_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS4_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS5_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// Setting Handled stops the key from reaching the text box. A key gets through only if it
        /// is a char.IsNumber character, '.', '-', Enter ('\r') or Backspace (8). Keys are checked
        /// one at a time, so text such as "1.-2" can still be typed. char.IsNumber also accepts
        /// Unicode number characters beyond ASCII 0-9.
        /// </summary>
        private void isNumKey(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '\r' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void OSScrewS6_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS11_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS10_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS15_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS12_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS14_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS8_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OSScrewS9_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// Empty or whitespace-only text shows a message and lets focus leave. Other text must trim
        /// and parse as an int from 1800 to 4800 inclusive; if not, a message is shown and focus
        /// returns to the box. For example, the default "2950" passes and "1799" fails, while
        /// "2950.5" fails int.TryParse even though isNumKey allowed the '.'.
        /// </summary>
        private void OSScrewS2_Leave(object sender, EventArgs e)
        {
            int value;
            if (OSScrewS2.Text.Trim().Length == 0)
                MessageBox.Show("必须输入数值，不能为空。请重新输入！");
            else
            {
                if (int.TryParse(OSScrewS2.Text.Trim(), out value) && value >= 1800 && value <= 4800)
                {

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("输入框的值必须在1800－4800之间。请重新输入！");
                    OSScrewS2.Focus();
                }
            }
        }

        /// <summary>
        /// Same check as OSScrewS2_Leave but with the range 10 to 100 inclusive. The default "100"
        /// sits on the upper bound and passes, while "9" or "100.0" fails.
        /// </summary>
        private void OSScrewS3_Leave(object sender, EventArgs e)
        {
            int value;
            if (OSScrewS3.Text.Trim().Length == 0)
                MessageBox.Show("必须输入数值，不能为空。请重新输入！");
            else
            {
                if (int.TryParse(OSScrewS3.Text.Trim(), out value) && value >= 10 && value <= 100)
                {

                }
                else
                {
                    MessageBox.Show("输入框的值必须在10－100之间。请重新输入！");
                    OSScrewS3.Focus();
                }
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container first and resumed at the end, so positions are
        /// computed once. Controls added to menuType1Groupbox01 earlier sit in front of later ones,
        /// so picBaseMap1 goes in last and stays behind every field; adding it earlier would cover
        /// them. OSScrewS13 is a DropDownList and no items are added here.
        /// </summary>
        private void InitializeComponent()
        {
            tbPanel101 = new TableLayoutPanel();
            OSScrewS3Unit = new Label();
            OSScrewS2Name = new Label();
            OSScrewS2Unit = new Label();
            OSScrewS3Name = new Label();
            OSScrewS3 = new TextBox();
            OSScrewS2 = new TextBox();
            tbPanel102 = new TableLayoutPanel();
            OSScrewS4Name = new Label();
            OSScrewS4Unit = new Label();
            OSScrewS4 = new TextBox();
            tbPanel103 = new TableLayoutPanel();
            OSScrewS5Name = new Label();
            OSScrewS5 = new TextBox();
            OSScrewS5Unit = new Label();
            tbPanel104 = new TableLayoutPanel();
            OSScrewS6Name = new Label();
            OSScrewS6 = new TextBox();
            OSScrewS6Unit = new Label();
            OSScrewS8 = new TextBox();
            OSScrewS8Unit = new Label();
            OSScrewS9 = new TextBox();
            OSScrewS9Unit = new Label();
            tbPanel105 = new TableLayoutPanel();
            OSScrewS9Name = new Label();
            OSScrewS8Name = new Label();
            tbPanel106 = new TableLayoutPanel();
            OSScrewS10Name = new Label();
            OSScrewS10 = new TextBox();
            OSScrewS10Unit = new Label();
            tbPanel107 = new TableLayoutPanel();
            OSScrewS11Name = new Label();
            OSScrewS11 = new TextBox();
            OSScrewS11Unit = new Label();
            tbPanel108 = new TableLayoutPanel();
            OSScrewS12Name = new Label();
            OSScrewS12 = new TextBox();
            OSScrewS12Unit = new Label();
            tbPanel109 = new TableLayoutPanel();
            OSScrewS13Name = new Label();
            OSScrewS13 = new ComboBox();
            OSScrewlblPart1 = new Label();
            OSScrewlblPart2 = new Label();
            OSScrewlblPart5 = new Label();
            OSScrewlblPart4 = new Label();
            OSScrewlblPart6 = new Label();
            OSScrewlblPart3 = new Label();
            tbPanel110 = new TableLayoutPanel();
            OSScrewS14Name = new Label();
            OSScrewS14 = new TextBox();
            OSScrewS14Unit = new Label();
            tbPanel111 = new TableLayoutPanel();
            OSScrewS15Name = new Label();
            OSScrewS15 = new TextBox();
            OSScrewS15Unit = new Label();
            OSScrewlblPart7 = new Label();
            OSScrewJ2Name = new Label();
            OSScrewJ3Name = new Label();
            OSScrewJ7Name = new Label();
            OSScrewJ1Unit = new Label();
            OSScrewJ4Name = new Label();
            OSScrewJ6Unit = new Label();
            OSScrewJ8Name = new Label();
            OSScrewJ9Name = new Label();
            OSScrewJ7Unit = new Label();
            OSScrewJ4Unit = new Label();
            OSScrewJ8Unit = new Label();
            OSScrewJ9Unit = new Label();
            OSScrewJ2Unit = new Label();
            OSScrewJ5Unit = new Label();
            OSScrewJ3Unit = new Label();
            OSScrewJ1 = new TextBox();
            OSScrewJ6 = new TextBox();
            OSScrewJ7 = new TextBox();
            OSScrewJ4 = new TextBox();
            OSScrewJ8 = new TextBox();
            OSScrewJ9 = new TextBox();
            OSScrewJ5 = new TextBox();
            OSScrewJ2 = new TextBox();
            OSScrewJ3 = new TextBox();
            tbPanel112 = new TableLayoutPanel();
            OSScrewJ6Name = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            OSScrewJ1Name = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            OSScrewJ5Name = new Label();
            menuType1Groupbox01 = new GroupBox();
            picBaseMap1 = new PictureBox();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            OSScrewS7Name = new CheckBox();
            lblOutputFlag1 = new Label();
            lblInputFlag1 = new Label();
            tbOutputFLag = new TextBox();
            tbInputFlag = new TextBox();
            tbPanel101.SuspendLayout();
            tbPanel102.SuspendLayout();
            tbPanel103.SuspendLayout();
            tbPanel104.SuspendLayout();
            tbPanel105.SuspendLayout();
            tbPanel106.SuspendLayout();
            tbPanel107.SuspendLayout();
            tbPanel108.SuspendLayout();
            tbPanel109.SuspendLayout();
            tbPanel110.SuspendLayout();
            tbPanel111.SuspendLayout();
            tbPanel112.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            menuType1Groupbox01.SuspendLayout();
            ((ISupportInitialize)picBaseMap1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tbPanel101
            // 
            tbPanel101.ColumnCount = 3;
            tbPanel101.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tbPanel101.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            tbPanel101.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            tbPanel101.Controls.Add(OSScrewS3Unit, 2, 1);
            tbPanel101.Controls.Add(OSScrewS2Name, 0, 0);
            tbPanel101.Controls.Add(OSScrewS2Unit, 2, 0);
            tbPanel101.Controls.Add(OSScrewS3Name, 0, 1);
            tbPanel101.Controls.Add(OSScrewS3, 1, 1);
            tbPanel101.Controls.Add(OSScrewS2, 1, 0);
            tbPanel101.Location = new Point(236, 32);
            tbPanel101.Margin = new Padding(4);
            tbPanel101.Name = "tbPanel101";
            tbPanel101.RowCount = 2;
            tbPanel101.RowStyles.Add(new RowStyle(SizeType.Percent, 46.42857F));
            tbPanel101.RowStyles.Add(new RowStyle(SizeType.Percent, 53.57143F));
            tbPanel101.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbPanel101.Size = new Size(264, 70);
            tbPanel101.TabIndex = 9;
            // 
            // OSScrewS3Unit
            // 
            OSScrewS3Unit.AutoSize = true;
            OSScrewS3Unit.Dock = DockStyle.Left;
            OSScrewS3Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS3Unit.Location = new Point(199, 32);
            OSScrewS3Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS3Unit.Name = "OSScrewS3Unit";
            OSScrewS3Unit.Size = new Size(21, 38);
            OSScrewS3Unit.TabIndex = 20;
            OSScrewS3Unit.Text = "%";
            OSScrewS3Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS2Name
            // 
            OSScrewS2Name.AutoSize = true;
            OSScrewS2Name.Dock = DockStyle.Right;
            OSScrewS2Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS2Name.Location = new Point(50, 0);
            OSScrewS2Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS2Name.Name = "OSScrewS2Name";
            OSScrewS2Name.Size = new Size(65, 32);
            OSScrewS2Name.TabIndex = 15;
            OSScrewS2Name.Text = "电机转速";
            OSScrewS2Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS2Unit
            // 
            OSScrewS2Unit.AutoSize = true;
            OSScrewS2Unit.Dock = DockStyle.Left;
            OSScrewS2Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS2Unit.Location = new Point(199, 0);
            OSScrewS2Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS2Unit.Name = "OSScrewS2Unit";
            OSScrewS2Unit.Size = new Size(36, 32);
            OSScrewS2Unit.TabIndex = 19;
            OSScrewS2Unit.Text = "rpm";
            OSScrewS2Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS3Name
            // 
            OSScrewS3Name.AutoSize = true;
            OSScrewS3Name.Dock = DockStyle.Right;
            OSScrewS3Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS3Name.Location = new Point(36, 32);
            OSScrewS3Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS3Name.Name = "OSScrewS3Name";
            OSScrewS3Name.Size = new Size(79, 38);
            OSScrewS3Name.TabIndex = 16;
            OSScrewS3Name.Text = "负荷指示计";
            // 
            // OSScrewS3
            // 
            OSScrewS3.BackColor = Color.White;
            OSScrewS3.Dock = DockStyle.Left;
            OSScrewS3.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS3.Location = new Point(123, 36);
            OSScrewS3.Margin = new Padding(4);
            OSScrewS3.Name = "OSScrewS3";
            OSScrewS3.Size = new Size(65, 26);
            OSScrewS3.TabIndex = 18;
            OSScrewS3.Text = "100";
            OSScrewS3.KeyPress += OSScrewS3_KeyPress;
            OSScrewS3.Leave += OSScrewS3_Leave;
            // 
            // OSScrewS2
            // 
            OSScrewS2.BackColor = Color.White;
            OSScrewS2.Dock = DockStyle.Left;
            OSScrewS2.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS2.Location = new Point(123, 4);
            OSScrewS2.Margin = new Padding(4);
            OSScrewS2.Name = "OSScrewS2";
            OSScrewS2.Size = new Size(65, 26);
            OSScrewS2.TabIndex = 17;
            OSScrewS2.Text = "2950";
            OSScrewS2.KeyPress += OSScrewS2_KeyPress;
            OSScrewS2.Leave += OSScrewS2_Leave;
            // 
            // tbPanel102
            // 
            tbPanel102.ColumnCount = 3;
            tbPanel102.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tbPanel102.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            tbPanel102.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            tbPanel102.Controls.Add(OSScrewS4Name, 0, 0);
            tbPanel102.Controls.Add(OSScrewS4Unit, 2, 0);
            tbPanel102.Controls.Add(OSScrewS4, 1, 0);
            tbPanel102.Location = new Point(559, 55);
            tbPanel102.Margin = new Padding(4);
            tbPanel102.Name = "tbPanel102";
            tbPanel102.RowCount = 1;
            tbPanel102.RowStyles.Add(new RowStyle(SizeType.Percent, 52.17391F));
            tbPanel102.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tbPanel102.Size = new Size(249, 36);
            tbPanel102.TabIndex = 10;
            // 
            // OSScrewS4Name
            // 
            OSScrewS4Name.AutoSize = true;
            OSScrewS4Name.Dock = DockStyle.Right;
            OSScrewS4Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS4Name.Location = new Point(35, 0);
            OSScrewS4Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS4Name.Name = "OSScrewS4Name";
            OSScrewS4Name.Size = new Size(65, 36);
            OSScrewS4Name.TabIndex = 15;
            OSScrewS4Name.Text = "排气压降";
            OSScrewS4Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS4Unit
            // 
            OSScrewS4Unit.AutoSize = true;
            OSScrewS4Unit.Dock = DockStyle.Left;
            OSScrewS4Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS4Unit.Location = new Point(184, 0);
            OSScrewS4Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS4Unit.Name = "OSScrewS4Unit";
            OSScrewS4Unit.Size = new Size(31, 36);
            OSScrewS4Unit.TabIndex = 19;
            OSScrewS4Unit.Text = "bar";
            OSScrewS4Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS4
            // 
            OSScrewS4.BackColor = Color.White;
            OSScrewS4.Dock = DockStyle.Left;
            OSScrewS4.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS4.Location = new Point(108, 4);
            OSScrewS4.Margin = new Padding(4);
            OSScrewS4.Name = "OSScrewS4";
            OSScrewS4.Size = new Size(65, 26);
            OSScrewS4.TabIndex = 17;
            OSScrewS4.Text = "0.0";
            OSScrewS4.KeyPress += OSScrewS4_KeyPress;
            // 
            // tbPanel103
            // 
            tbPanel103.ColumnCount = 1;
            tbPanel103.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel103.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel103.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel103.Controls.Add(OSScrewS5Name, 0, 0);
            tbPanel103.Location = new Point(621, 101);
            tbPanel103.Margin = new Padding(4);
            tbPanel103.Name = "tbPanel103";
            tbPanel103.RowCount = 1;
            tbPanel103.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel103.Size = new Size(108, 36);
            tbPanel103.TabIndex = 11;
            // 
            // OSScrewS5Name
            // 
            OSScrewS5Name.AutoSize = true;
            OSScrewS5Name.Dock = DockStyle.Right;
            OSScrewS5Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS5Name.Location = new Point(39, 0);
            OSScrewS5Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS5Name.Name = "OSScrewS5Name";
            OSScrewS5Name.Size = new Size(65, 36);
            OSScrewS5Name.TabIndex = 15;
            OSScrewS5Name.Text = "冷凝温度";
            OSScrewS5Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS5
            // 
            OSScrewS5.BackColor = Color.White;
            OSScrewS5.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS5.Location = new Point(741, 105);
            OSScrewS5.Margin = new Padding(4);
            OSScrewS5.Name = "OSScrewS5";
            OSScrewS5.Size = new Size(65, 26);
            OSScrewS5.TabIndex = 17;
            OSScrewS5.Text = "35";
            OSScrewS5.KeyPress += OSScrewS5_KeyPress;
            // 
            // OSScrewS5Unit
            // 
            OSScrewS5Unit.AutoSize = true;
            OSScrewS5Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS5Unit.Location = new Point(816, 109);
            OSScrewS5Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS5Unit.Name = "OSScrewS5Unit";
            OSScrewS5Unit.Size = new Size(23, 20);
            OSScrewS5Unit.TabIndex = 19;
            OSScrewS5Unit.Text = "℃";
            OSScrewS5Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel104
            // 
            tbPanel104.ColumnCount = 1;
            tbPanel104.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel104.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel104.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel104.Controls.Add(OSScrewS6Name, 0, 0);
            tbPanel104.Location = new Point(604, 241);
            tbPanel104.Margin = new Padding(4);
            tbPanel104.Name = "tbPanel104";
            tbPanel104.RowCount = 1;
            tbPanel104.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel104.Size = new Size(129, 36);
            tbPanel104.TabIndex = 20;
            // 
            // OSScrewS6Name
            // 
            OSScrewS6Name.AutoSize = true;
            OSScrewS6Name.Dock = DockStyle.Right;
            OSScrewS6Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS6Name.Location = new Point(46, 0);
            OSScrewS6Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS6Name.Name = "OSScrewS6Name";
            OSScrewS6Name.Size = new Size(79, 36);
            OSScrewS6Name.TabIndex = 15;
            OSScrewS6Name.Text = "液体过冷度";
            OSScrewS6Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS6
            // 
            OSScrewS6.BackColor = Color.White;
            OSScrewS6.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS6.Location = new Point(741, 242);
            OSScrewS6.Margin = new Padding(4);
            OSScrewS6.Name = "OSScrewS6";
            OSScrewS6.Size = new Size(65, 26);
            OSScrewS6.TabIndex = 21;
            OSScrewS6.Text = "0.0";
            OSScrewS6.KeyPress += OSScrewS6_KeyPress;
            // 
            // OSScrewS6Unit
            // 
            OSScrewS6Unit.AutoSize = true;
            OSScrewS6Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS6Unit.Location = new Point(816, 246);
            OSScrewS6Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS6Unit.Name = "OSScrewS6Unit";
            OSScrewS6Unit.Size = new Size(18, 20);
            OSScrewS6Unit.TabIndex = 22;
            OSScrewS6Unit.Text = "K";
            OSScrewS6Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS8
            // 
            OSScrewS8.BackColor = Color.White;
            OSScrewS8.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS8.Location = new Point(397, 488);
            OSScrewS8.Margin = new Padding(4);
            OSScrewS8.Name = "OSScrewS8";
            OSScrewS8.Size = new Size(65, 26);
            OSScrewS8.TabIndex = 23;
            OSScrewS8.Text = "0.0";
            OSScrewS8.KeyPress += OSScrewS8_KeyPress;
            // 
            // OSScrewS8Unit
            // 
            OSScrewS8Unit.AutoSize = true;
            OSScrewS8Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS8Unit.Location = new Point(472, 491);
            OSScrewS8Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS8Unit.Name = "OSScrewS8Unit";
            OSScrewS8Unit.Size = new Size(18, 20);
            OSScrewS8Unit.TabIndex = 24;
            OSScrewS8Unit.Text = "K";
            OSScrewS8Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS9
            // 
            OSScrewS9.BackColor = Color.White;
            OSScrewS9.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS9.Location = new Point(508, 488);
            OSScrewS9.Margin = new Padding(4);
            OSScrewS9.Name = "OSScrewS9";
            OSScrewS9.Size = new Size(65, 26);
            OSScrewS9.TabIndex = 25;
            OSScrewS9.Text = "0.0";
            OSScrewS9.KeyPress += OSScrewS9_KeyPress;
            // 
            // OSScrewS9Unit
            // 
            OSScrewS9Unit.AutoSize = true;
            OSScrewS9Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS9Unit.Location = new Point(583, 491);
            OSScrewS9Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS9Unit.Name = "OSScrewS9Unit";
            OSScrewS9Unit.Size = new Size(18, 20);
            OSScrewS9Unit.TabIndex = 26;
            OSScrewS9Unit.Text = "K";
            OSScrewS9Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel105
            // 
            tbPanel105.ColumnCount = 2;
            tbPanel105.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel105.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            tbPanel105.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel105.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel105.Controls.Add(OSScrewS9Name, 0, 0);
            tbPanel105.Controls.Add(OSScrewS8Name, 0, 0);
            tbPanel105.Location = new Point(324, 451);
            tbPanel105.Margin = new Padding(4);
            tbPanel105.Name = "tbPanel105";
            tbPanel105.RowCount = 1;
            tbPanel105.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel105.Size = new Size(279, 36);
            tbPanel105.TabIndex = 27;
            // 
            // OSScrewS9Name
            // 
            OSScrewS9Name.AutoSize = true;
            OSScrewS9Name.Dock = DockStyle.Right;
            OSScrewS9Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS9Name.Location = new Point(196, 0);
            OSScrewS9Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS9Name.Name = "OSScrewS9Name";
            OSScrewS9Name.Size = new Size(79, 36);
            OSScrewS9Name.TabIndex = 16;
            OSScrewS9Name.Text = "无效过热度";
            OSScrewS9Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS8Name
            // 
            OSScrewS8Name.AutoSize = true;
            OSScrewS8Name.Dock = DockStyle.Right;
            OSScrewS8Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS8Name.Location = new Point(89, 0);
            OSScrewS8Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS8Name.Name = "OSScrewS8Name";
            OSScrewS8Name.Size = new Size(79, 36);
            OSScrewS8Name.TabIndex = 15;
            OSScrewS8Name.Text = "有用过热度";
            OSScrewS8Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel106
            // 
            tbPanel106.ColumnCount = 1;
            tbPanel106.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel106.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel106.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel106.Controls.Add(OSScrewS10Name, 0, 0);
            tbPanel106.Location = new Point(317, 510);
            tbPanel106.Margin = new Padding(4);
            tbPanel106.Name = "tbPanel106";
            tbPanel106.RowCount = 1;
            tbPanel106.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel106.Size = new Size(108, 36);
            tbPanel106.TabIndex = 28;
            // 
            // OSScrewS10Name
            // 
            OSScrewS10Name.AutoSize = true;
            OSScrewS10Name.Dock = DockStyle.Right;
            OSScrewS10Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS10Name.Location = new Point(39, 0);
            OSScrewS10Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS10Name.Name = "OSScrewS10Name";
            OSScrewS10Name.Size = new Size(65, 36);
            OSScrewS10Name.TabIndex = 15;
            OSScrewS10Name.Text = "蒸发温度";
            OSScrewS10Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS10
            // 
            OSScrewS10.BackColor = Color.White;
            OSScrewS10.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS10.Location = new Point(353, 554);
            OSScrewS10.Margin = new Padding(4);
            OSScrewS10.Name = "OSScrewS10";
            OSScrewS10.Size = new Size(52, 26);
            OSScrewS10.TabIndex = 29;
            OSScrewS10.Text = "-15.0";
            OSScrewS10.KeyPress += OSScrewS10_KeyPress;
            // 
            // OSScrewS10Unit
            // 
            OSScrewS10Unit.AutoSize = true;
            OSScrewS10Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS10Unit.Location = new Point(408, 558);
            OSScrewS10Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS10Unit.Name = "OSScrewS10Unit";
            OSScrewS10Unit.Size = new Size(23, 20);
            OSScrewS10Unit.TabIndex = 30;
            OSScrewS10Unit.Text = "℃";
            OSScrewS10Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel107
            // 
            tbPanel107.ColumnCount = 1;
            tbPanel107.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel107.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel107.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel107.Controls.Add(OSScrewS11Name, 0, 0);
            tbPanel107.Location = new Point(115, 342);
            tbPanel107.Margin = new Padding(4);
            tbPanel107.Name = "tbPanel107";
            tbPanel107.RowCount = 1;
            tbPanel107.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel107.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tbPanel107.Size = new Size(108, 36);
            tbPanel107.TabIndex = 31;
            // 
            // OSScrewS11Name
            // 
            OSScrewS11Name.AutoSize = true;
            OSScrewS11Name.Dock = DockStyle.Right;
            OSScrewS11Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS11Name.Location = new Point(39, 0);
            OSScrewS11Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS11Name.Name = "OSScrewS11Name";
            OSScrewS11Name.Size = new Size(65, 36);
            OSScrewS11Name.TabIndex = 15;
            OSScrewS11Name.Text = "吸气压降";
            OSScrewS11Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS11
            // 
            OSScrewS11.BackColor = Color.White;
            OSScrewS11.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS11.Location = new Point(225, 349);
            OSScrewS11.Margin = new Padding(4);
            OSScrewS11.Name = "OSScrewS11";
            OSScrewS11.Size = new Size(65, 26);
            OSScrewS11.TabIndex = 32;
            OSScrewS11.Text = "0.0";
            OSScrewS11.KeyPress += OSScrewS11_KeyPress;
            // 
            // OSScrewS11Unit
            // 
            OSScrewS11Unit.AutoSize = true;
            OSScrewS11Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS11Unit.Location = new Point(296, 352);
            OSScrewS11Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS11Unit.Name = "OSScrewS11Unit";
            OSScrewS11Unit.Size = new Size(31, 20);
            OSScrewS11Unit.TabIndex = 33;
            OSScrewS11Unit.Text = "bar";
            OSScrewS11Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel108
            // 
            tbPanel108.ColumnCount = 1;
            tbPanel108.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel108.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel108.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel108.Controls.Add(OSScrewS12Name, 0, 0);
            tbPanel108.Location = new Point(383, 235);
            tbPanel108.Margin = new Padding(4);
            tbPanel108.Name = "tbPanel108";
            tbPanel108.RowCount = 1;
            tbPanel108.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel108.Size = new Size(99, 36);
            tbPanel108.TabIndex = 34;
            // 
            // OSScrewS12Name
            // 
            OSScrewS12Name.AutoSize = true;
            OSScrewS12Name.Dock = DockStyle.Right;
            OSScrewS12Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS12Name.Location = new Point(30, 0);
            OSScrewS12Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS12Name.Name = "OSScrewS12Name";
            OSScrewS12Name.Size = new Size(65, 36);
            OSScrewS12Name.TabIndex = 15;
            OSScrewS12Name.Text = "供油油温";
            OSScrewS12Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS12
            // 
            OSScrewS12.BackColor = Color.White;
            OSScrewS12.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS12.Location = new Point(395, 275);
            OSScrewS12.Margin = new Padding(4);
            OSScrewS12.Name = "OSScrewS12";
            OSScrewS12.Size = new Size(52, 26);
            OSScrewS12.TabIndex = 35;
            OSScrewS12.Text = "45.0";
            OSScrewS12.KeyPress += OSScrewS12_KeyPress;
            // 
            // OSScrewS12Unit
            // 
            OSScrewS12Unit.AutoSize = true;
            OSScrewS12Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS12Unit.Location = new Point(449, 279);
            OSScrewS12Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS12Unit.Name = "OSScrewS12Unit";
            OSScrewS12Unit.Size = new Size(23, 20);
            OSScrewS12Unit.TabIndex = 36;
            OSScrewS12Unit.Text = "℃";
            OSScrewS12Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPanel109
            // 
            tbPanel109.ColumnCount = 1;
            tbPanel109.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel109.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel109.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel109.Controls.Add(OSScrewS13Name, 0, 0);
            tbPanel109.Location = new Point(100, 429);
            tbPanel109.Margin = new Padding(4);
            tbPanel109.Name = "tbPanel109";
            tbPanel109.RowCount = 1;
            tbPanel109.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel109.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tbPanel109.Size = new Size(108, 36);
            tbPanel109.TabIndex = 37;
            // 
            // OSScrewS13Name
            // 
            OSScrewS13Name.AutoSize = true;
            OSScrewS13Name.Dock = DockStyle.Right;
            OSScrewS13Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS13Name.Location = new Point(53, 0);
            OSScrewS13Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS13Name.Name = "OSScrewS13Name";
            OSScrewS13Name.Size = new Size(51, 36);
            OSScrewS13Name.TabIndex = 15;
            OSScrewS13Name.Text = "制冷剂";
            OSScrewS13Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewS13
            // 
            OSScrewS13.BackColor = SystemColors.GradientInactiveCaption;
            OSScrewS13.DropDownStyle = ComboBoxStyle.DropDownList;
            OSScrewS13.FormattingEnabled = true;
            OSScrewS13.ImeMode = ImeMode.Off;
            OSScrewS13.Location = new Point(216, 435);
            OSScrewS13.Margin = new Padding(4);
            OSScrewS13.Name = "OSScrewS13";
            OSScrewS13.Size = new Size(79, 23);
            OSScrewS13.TabIndex = 38;
            // 
            // OSScrewlblPart1
            // 
            OSScrewlblPart1.AutoSize = true;
            OSScrewlblPart1.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart1.Location = new Point(140, 146);
            OSScrewlblPart1.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart1.Name = "OSScrewlblPart1";
            OSScrewlblPart1.Size = new Size(51, 20);
            OSScrewlblPart1.TabIndex = 39;
            OSScrewlblPart1.Text = "发动机";
            // 
            // OSScrewlblPart2
            // 
            OSScrewlblPart2.AutoSize = true;
            OSScrewlblPart2.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart2.Location = new Point(320, 146);
            OSScrewlblPart2.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart2.Name = "OSScrewlblPart2";
            OSScrewlblPart2.Size = new Size(51, 20);
            OSScrewlblPart2.TabIndex = 40;
            OSScrewlblPart2.Text = "压缩机";
            // 
            // OSScrewlblPart5
            // 
            OSScrewlblPart5.AutoSize = true;
            OSScrewlblPart5.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart5.Location = new Point(492, 269);
            OSScrewlblPart5.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart5.Name = "OSScrewlblPart5";
            OSScrewlblPart5.Size = new Size(65, 20);
            OSScrewlblPart5.TabIndex = 41;
            OSScrewlblPart5.Text = "油分离器";
            // 
            // OSScrewlblPart4
            // 
            OSScrewlblPart4.AutoSize = true;
            OSScrewlblPart4.BackColor = Color.Transparent;
            OSScrewlblPart4.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart4.Location = new Point(483, 306);
            OSScrewlblPart4.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart4.Name = "OSScrewlblPart4";
            OSScrewlblPart4.Size = new Size(65, 20);
            OSScrewlblPart4.TabIndex = 42;
            OSScrewlblPart4.Text = "油冷却器";
            // 
            // OSScrewlblPart6
            // 
            OSScrewlblPart6.AutoSize = true;
            OSScrewlblPart6.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart6.Location = new Point(707, 192);
            OSScrewlblPart6.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart6.Name = "OSScrewlblPart6";
            OSScrewlblPart6.Size = new Size(51, 20);
            OSScrewlblPart6.TabIndex = 43;
            OSScrewlblPart6.Text = "冷凝器";
            // 
            // OSScrewlblPart3
            // 
            OSScrewlblPart3.AutoSize = true;
            OSScrewlblPart3.BackColor = Color.Transparent;
            OSScrewlblPart3.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart3.Location = new Point(505, 541);
            OSScrewlblPart3.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart3.Name = "OSScrewlblPart3";
            OSScrewlblPart3.Size = new Size(51, 20);
            OSScrewlblPart3.TabIndex = 45;
            OSScrewlblPart3.Text = "蒸发器";
            // 
            // tbPanel110
            // 
            tbPanel110.ColumnCount = 1;
            tbPanel110.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel110.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel110.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel110.Controls.Add(OSScrewS14Name, 0, 0);
            tbPanel110.Location = new Point(343, 366);
            tbPanel110.Margin = new Padding(4);
            tbPanel110.Name = "tbPanel110";
            tbPanel110.RowCount = 1;
            tbPanel110.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel110.Size = new Size(132, 31);
            tbPanel110.TabIndex = 46;
            // 
            // OSScrewS14Name
            // 
            OSScrewS14Name.AutoSize = true;
            OSScrewS14Name.Dock = DockStyle.Right;
            OSScrewS14Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS14Name.Location = new Point(35, 0);
            OSScrewS14Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS14Name.Name = "OSScrewS14Name";
            OSScrewS14Name.Size = new Size(93, 31);
            OSScrewS14Name.TabIndex = 15;
            OSScrewS14Name.Text = "经济器过热度";
            OSScrewS14Name.TextAlign = ContentAlignment.MiddleRight;
            OSScrewS14Name.Visible = false;
            // 
            // OSScrewS14
            // 
            OSScrewS14.BackColor = Color.White;
            OSScrewS14.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS14.Location = new Point(389, 405);
            OSScrewS14.Margin = new Padding(4);
            OSScrewS14.Name = "OSScrewS14";
            OSScrewS14.Size = new Size(65, 26);
            OSScrewS14.TabIndex = 47;
            OSScrewS14.Text = "0.0";
            OSScrewS14.Visible = false;
            OSScrewS14.KeyPress += OSScrewS14_KeyPress;
            // 
            // OSScrewS14Unit
            // 
            OSScrewS14Unit.AutoSize = true;
            OSScrewS14Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS14Unit.Location = new Point(464, 409);
            OSScrewS14Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS14Unit.Name = "OSScrewS14Unit";
            OSScrewS14Unit.Size = new Size(18, 20);
            OSScrewS14Unit.TabIndex = 48;
            OSScrewS14Unit.Text = "K";
            OSScrewS14Unit.TextAlign = ContentAlignment.MiddleRight;
            OSScrewS14Unit.Visible = false;
            // 
            // tbPanel111
            // 
            tbPanel111.ColumnCount = 1;
            tbPanel111.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel111.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel111.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel111.Controls.Add(OSScrewS15Name, 0, 0);
            tbPanel111.Location = new Point(623, 555);
            tbPanel111.Margin = new Padding(4);
            tbPanel111.Name = "tbPanel111";
            tbPanel111.RowCount = 1;
            tbPanel111.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel111.Size = new Size(151, 36);
            tbPanel111.TabIndex = 49;
            // 
            // OSScrewS15Name
            // 
            OSScrewS15Name.AutoSize = true;
            OSScrewS15Name.Dock = DockStyle.Right;
            OSScrewS15Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS15Name.Location = new Point(54, 0);
            OSScrewS15Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewS15Name.Name = "OSScrewS15Name";
            OSScrewS15Name.Size = new Size(93, 36);
            OSScrewS15Name.TabIndex = 15;
            OSScrewS15Name.Text = "液体接近温差";
            OSScrewS15Name.TextAlign = ContentAlignment.MiddleRight;
            OSScrewS15Name.Visible = false;
            // 
            // OSScrewS15
            // 
            OSScrewS15.BackColor = Color.White;
            OSScrewS15.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS15.Location = new Point(791, 562);
            OSScrewS15.Margin = new Padding(4);
            OSScrewS15.Name = "OSScrewS15";
            OSScrewS15.Size = new Size(65, 26);
            OSScrewS15.TabIndex = 50;
            OSScrewS15.Text = "0.0";
            OSScrewS15.Visible = false;
            OSScrewS15.KeyPress += OSScrewS15_KeyPress;
            // 
            // OSScrewS15Unit
            // 
            OSScrewS15Unit.AutoSize = true;
            OSScrewS15Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewS15Unit.Location = new Point(865, 566);
            OSScrewS15Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewS15Unit.Name = "OSScrewS15Unit";
            OSScrewS15Unit.Size = new Size(18, 20);
            OSScrewS15Unit.TabIndex = 51;
            OSScrewS15Unit.Text = "K";
            OSScrewS15Unit.TextAlign = ContentAlignment.MiddleRight;
            OSScrewS15Unit.Visible = false;
            // 
            // OSScrewlblPart7
            // 
            OSScrewlblPart7.AutoSize = true;
            OSScrewlblPart7.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewlblPart7.Location = new Point(693, 435);
            OSScrewlblPart7.Margin = new Padding(4, 0, 4, 0);
            OSScrewlblPart7.Name = "OSScrewlblPart7";
            OSScrewlblPart7.Size = new Size(51, 20);
            OSScrewlblPart7.TabIndex = 53;
            OSScrewlblPart7.Text = "经济器";
            OSScrewlblPart7.Visible = false;
            // 
            // OSScrewJ2Name
            // 
            OSScrewJ2Name.AutoSize = true;
            OSScrewJ2Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ2Name.Location = new Point(448, 146);
            OSScrewJ2Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ2Name.Name = "OSScrewJ2Name";
            OSScrewJ2Name.Size = new Size(65, 20);
            OSScrewJ2Name.TabIndex = 54;
            OSScrewJ2Name.Text = "排气温度";
            OSScrewJ2Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ3Name
            // 
            OSScrewJ3Name.AutoSize = true;
            OSScrewJ3Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ3Name.Location = new Point(659, 146);
            OSScrewJ3Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ3Name.Name = "OSScrewJ3Name";
            OSScrewJ3Name.Size = new Size(65, 20);
            OSScrewJ3Name.TabIndex = 54;
            OSScrewJ3Name.Text = "冷凝压力";
            OSScrewJ3Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ7Name
            // 
            OSScrewJ7Name.AutoSize = true;
            OSScrewJ7Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ7Name.Location = new Point(148, 586);
            OSScrewJ7Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ7Name.Name = "OSScrewJ7Name";
            OSScrewJ7Name.Size = new Size(38, 20);
            OSScrewJ7Name.TabIndex = 54;
            OSScrewJ7Name.Text = "COP";
            OSScrewJ7Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ1Unit
            // 
            OSScrewJ1Unit.AutoSize = true;
            OSScrewJ1Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ1Unit.Location = new Point(281, 246);
            OSScrewJ1Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ1Unit.Name = "OSScrewJ1Unit";
            OSScrewJ1Unit.Size = new Size(31, 20);
            OSScrewJ1Unit.TabIndex = 54;
            OSScrewJ1Unit.Text = "kW";
            OSScrewJ1Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ4Name
            // 
            OSScrewJ4Name.AutoSize = true;
            OSScrewJ4Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ4Name.Location = new Point(139, 621);
            OSScrewJ4Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ4Name.Name = "OSScrewJ4Name";
            OSScrewJ4Name.Size = new Size(65, 20);
            OSScrewJ4Name.TabIndex = 54;
            OSScrewJ4Name.Text = "吸气压力";
            OSScrewJ4Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ6Unit
            // 
            OSScrewJ6Unit.AutoSize = true;
            OSScrewJ6Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ6Unit.Location = new Point(284, 555);
            OSScrewJ6Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ6Unit.Name = "OSScrewJ6Unit";
            OSScrewJ6Unit.Size = new Size(41, 20);
            OSScrewJ6Unit.TabIndex = 54;
            OSScrewJ6Unit.Text = "kg/h";
            OSScrewJ6Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ8Name
            // 
            OSScrewJ8Name.AutoSize = true;
            OSScrewJ8Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ8Name.Location = new Point(521, 352);
            OSScrewJ8Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ8Name.Name = "OSScrewJ8Name";
            OSScrewJ8Name.Size = new Size(79, 20);
            OSScrewJ8Name.TabIndex = 54;
            OSScrewJ8Name.Text = "经济器温度";
            OSScrewJ8Name.TextAlign = ContentAlignment.MiddleRight;
            OSScrewJ8Name.Visible = false;
            // 
            // OSScrewJ9Name
            // 
            OSScrewJ9Name.AutoSize = true;
            OSScrewJ9Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ9Name.Location = new Point(493, 389);
            OSScrewJ9Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ9Name.Name = "OSScrewJ9Name";
            OSScrewJ9Name.Size = new Size(107, 20);
            OSScrewJ9Name.TabIndex = 54;
            OSScrewJ9Name.Text = "经济器质量流量";
            OSScrewJ9Name.TextAlign = ContentAlignment.MiddleRight;
            OSScrewJ9Name.Visible = false;
            // 
            // OSScrewJ7Unit
            // 
            OSScrewJ7Unit.AutoSize = true;
            OSScrewJ7Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ7Unit.Location = new Point(284, 586);
            OSScrewJ7Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ7Unit.Name = "OSScrewJ7Unit";
            OSScrewJ7Unit.Size = new Size(31, 20);
            OSScrewJ7Unit.TabIndex = 54;
            OSScrewJ7Unit.Text = "kW";
            OSScrewJ7Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ4Unit
            // 
            OSScrewJ4Unit.AutoSize = true;
            OSScrewJ4Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ4Unit.Location = new Point(284, 621);
            OSScrewJ4Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ4Unit.Name = "OSScrewJ4Unit";
            OSScrewJ4Unit.Size = new Size(41, 20);
            OSScrewJ4Unit.TabIndex = 54;
            OSScrewJ4Unit.Text = "barA";
            OSScrewJ4Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ8Unit
            // 
            OSScrewJ8Unit.AutoSize = true;
            OSScrewJ8Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ8Unit.Location = new Point(693, 352);
            OSScrewJ8Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ8Unit.Name = "OSScrewJ8Unit";
            OSScrewJ8Unit.Size = new Size(23, 20);
            OSScrewJ8Unit.TabIndex = 54;
            OSScrewJ8Unit.Text = "℃";
            OSScrewJ8Unit.TextAlign = ContentAlignment.MiddleRight;
            OSScrewJ8Unit.Visible = false;
            // 
            // OSScrewJ9Unit
            // 
            OSScrewJ9Unit.AutoSize = true;
            OSScrewJ9Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ9Unit.Location = new Point(692, 389);
            OSScrewJ9Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ9Unit.Name = "OSScrewJ9Unit";
            OSScrewJ9Unit.Size = new Size(41, 20);
            OSScrewJ9Unit.TabIndex = 54;
            OSScrewJ9Unit.Text = "kg/h";
            OSScrewJ9Unit.TextAlign = ContentAlignment.MiddleRight;
            OSScrewJ9Unit.Visible = false;
            // 
            // OSScrewJ2Unit
            // 
            OSScrewJ2Unit.AutoSize = true;
            OSScrewJ2Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ2Unit.Location = new Point(521, 175);
            OSScrewJ2Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ2Unit.Name = "OSScrewJ2Unit";
            OSScrewJ2Unit.Size = new Size(23, 20);
            OSScrewJ2Unit.TabIndex = 54;
            OSScrewJ2Unit.Text = "℃";
            OSScrewJ2Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ5Unit
            // 
            OSScrewJ5Unit.AutoSize = true;
            OSScrewJ5Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ5Unit.Location = new Point(577, 622);
            OSScrewJ5Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ5Unit.Name = "OSScrewJ5Unit";
            OSScrewJ5Unit.Size = new Size(31, 20);
            OSScrewJ5Unit.TabIndex = 54;
            OSScrewJ5Unit.Text = "kW";
            OSScrewJ5Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ3Unit
            // 
            OSScrewJ3Unit.AutoSize = true;
            OSScrewJ3Unit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ3Unit.Location = new Point(816, 146);
            OSScrewJ3Unit.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ3Unit.Name = "OSScrewJ3Unit";
            OSScrewJ3Unit.Size = new Size(41, 20);
            OSScrewJ3Unit.TabIndex = 54;
            OSScrewJ3Unit.Text = "barA";
            OSScrewJ3Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OSScrewJ1
            // 
            OSScrewJ1.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ1.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ1.Location = new Point(209, 241);
            OSScrewJ1.Margin = new Padding(4);
            OSScrewJ1.Name = "OSScrewJ1";
            OSScrewJ1.ReadOnly = true;
            OSScrewJ1.Size = new Size(65, 26);
            OSScrewJ1.TabIndex = 55;
            // 
            // OSScrewJ6
            // 
            OSScrewJ6.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ6.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ6.Location = new Point(212, 550);
            OSScrewJ6.Margin = new Padding(4);
            OSScrewJ6.Name = "OSScrewJ6";
            OSScrewJ6.ReadOnly = true;
            OSScrewJ6.Size = new Size(65, 26);
            OSScrewJ6.TabIndex = 55;
            // 
            // OSScrewJ7
            // 
            OSScrewJ7.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ7.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ7.Location = new Point(212, 581);
            OSScrewJ7.Margin = new Padding(4);
            OSScrewJ7.Name = "OSScrewJ7";
            OSScrewJ7.ReadOnly = true;
            OSScrewJ7.Size = new Size(65, 26);
            OSScrewJ7.TabIndex = 55;
            // 
            // OSScrewJ4
            // 
            OSScrewJ4.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ4.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ4.Location = new Point(212, 616);
            OSScrewJ4.Margin = new Padding(4);
            OSScrewJ4.Name = "OSScrewJ4";
            OSScrewJ4.ReadOnly = true;
            OSScrewJ4.Size = new Size(65, 26);
            OSScrewJ4.TabIndex = 55;
            // 
            // OSScrewJ8
            // 
            OSScrewJ8.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ8.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ8.Location = new Point(621, 348);
            OSScrewJ8.Margin = new Padding(4);
            OSScrewJ8.Name = "OSScrewJ8";
            OSScrewJ8.ReadOnly = true;
            OSScrewJ8.Size = new Size(65, 26);
            OSScrewJ8.TabIndex = 55;
            OSScrewJ8.Visible = false;
            // 
            // OSScrewJ9
            // 
            OSScrewJ9.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ9.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ9.Location = new Point(620, 384);
            OSScrewJ9.Margin = new Padding(4);
            OSScrewJ9.Name = "OSScrewJ9";
            OSScrewJ9.ReadOnly = true;
            OSScrewJ9.Size = new Size(65, 26);
            OSScrewJ9.TabIndex = 55;
            OSScrewJ9.Visible = false;
            // 
            // OSScrewJ5
            // 
            OSScrewJ5.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ5.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ5.Location = new Point(505, 618);
            OSScrewJ5.Margin = new Padding(4);
            OSScrewJ5.Name = "OSScrewJ5";
            OSScrewJ5.ReadOnly = true;
            OSScrewJ5.Size = new Size(65, 26);
            OSScrewJ5.TabIndex = 55;
            // 
            // OSScrewJ2
            // 
            OSScrewJ2.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ2.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ2.Location = new Point(447, 171);
            OSScrewJ2.Margin = new Padding(4);
            OSScrewJ2.Name = "OSScrewJ2";
            OSScrewJ2.ReadOnly = true;
            OSScrewJ2.Size = new Size(65, 26);
            OSScrewJ2.TabIndex = 55;
            // 
            // OSScrewJ3
            // 
            OSScrewJ3.BackColor = Color.FromArgb(255, 255, 128);
            OSScrewJ3.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ3.Location = new Point(741, 141);
            OSScrewJ3.Margin = new Padding(4);
            OSScrewJ3.Name = "OSScrewJ3";
            OSScrewJ3.ReadOnly = true;
            OSScrewJ3.Size = new Size(65, 26);
            OSScrewJ3.TabIndex = 55;
            // 
            // tbPanel112
            // 
            tbPanel112.ColumnCount = 1;
            tbPanel112.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tbPanel112.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel112.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tbPanel112.Controls.Add(OSScrewJ6Name, 0, 0);
            tbPanel112.Location = new Point(96, 546);
            tbPanel112.Margin = new Padding(4);
            tbPanel112.Name = "tbPanel112";
            tbPanel112.RowCount = 1;
            tbPanel112.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbPanel112.Size = new Size(108, 36);
            tbPanel112.TabIndex = 57;
            // 
            // OSScrewJ6Name
            // 
            OSScrewJ6Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ6Name.Location = new Point(4, 0);
            OSScrewJ6Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ6Name.Name = "OSScrewJ6Name";
            OSScrewJ6Name.Size = new Size(100, 36);
            OSScrewJ6Name.TabIndex = 55;
            OSScrewJ6Name.Text = "吸气端制冷剂质量流量";
            OSScrewJ6Name.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel3.Controls.Add(OSScrewJ1Name, 0, 0);
            tableLayoutPanel3.Location = new Point(100, 235);
            tableLayoutPanel3.Margin = new Padding(4);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel3.Size = new Size(108, 36);
            tableLayoutPanel3.TabIndex = 58;
            // 
            // OSScrewJ1Name
            // 
            OSScrewJ1Name.AutoSize = true;
            OSScrewJ1Name.Dock = DockStyle.Right;
            OSScrewJ1Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ1Name.Location = new Point(53, 0);
            OSScrewJ1Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ1Name.Name = "OSScrewJ1Name";
            OSScrewJ1Name.Size = new Size(51, 36);
            OSScrewJ1Name.TabIndex = 54;
            OSScrewJ1Name.Text = "轴功率";
            OSScrewJ1Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel2.Controls.Add(OSScrewJ5Name, 0, 0);
            tableLayoutPanel2.Location = new Point(389, 620);
            tableLayoutPanel2.Margin = new Padding(4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            tableLayoutPanel2.Size = new Size(108, 22);
            tableLayoutPanel2.TabIndex = 59;
            // 
            // OSScrewJ5Name
            // 
            OSScrewJ5Name.Dock = DockStyle.Right;
            OSScrewJ5Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            OSScrewJ5Name.Location = new Point(37, 0);
            OSScrewJ5Name.Margin = new Padding(4, 0, 4, 0);
            OSScrewJ5Name.Name = "OSScrewJ5Name";
            OSScrewJ5Name.Size = new Size(67, 22);
            OSScrewJ5Name.TabIndex = 54;
            OSScrewJ5Name.Text = "制冷量";
            OSScrewJ5Name.TextAlign = ContentAlignment.MiddleRight;
            // 
            // menuType1Groupbox01
            // 
            menuType1Groupbox01.BackColor = SystemColors.ControlLightLight;
            menuType1Groupbox01.Controls.Add(tableLayoutPanel2);
            menuType1Groupbox01.Controls.Add(tableLayoutPanel3);
            menuType1Groupbox01.Controls.Add(tbPanel112);
            menuType1Groupbox01.Controls.Add(OSScrewJ3);
            menuType1Groupbox01.Controls.Add(OSScrewJ2);
            menuType1Groupbox01.Controls.Add(OSScrewJ5);
            menuType1Groupbox01.Controls.Add(OSScrewJ9);
            menuType1Groupbox01.Controls.Add(OSScrewJ8);
            menuType1Groupbox01.Controls.Add(OSScrewJ4);
            menuType1Groupbox01.Controls.Add(OSScrewJ7);
            menuType1Groupbox01.Controls.Add(OSScrewJ6);
            menuType1Groupbox01.Controls.Add(OSScrewJ1);
            menuType1Groupbox01.Controls.Add(OSScrewJ3Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ5Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ2Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ9Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ8Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ4Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ7Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ9Name);
            menuType1Groupbox01.Controls.Add(OSScrewJ8Name);
            menuType1Groupbox01.Controls.Add(OSScrewJ6Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ4Name);
            menuType1Groupbox01.Controls.Add(OSScrewJ1Unit);
            menuType1Groupbox01.Controls.Add(OSScrewJ7Name);
            menuType1Groupbox01.Controls.Add(OSScrewJ3Name);
            menuType1Groupbox01.Controls.Add(OSScrewJ2Name);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart7);
            menuType1Groupbox01.Controls.Add(OSScrewS15Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS15);
            menuType1Groupbox01.Controls.Add(tbPanel111);
            menuType1Groupbox01.Controls.Add(OSScrewS14Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS14);
            menuType1Groupbox01.Controls.Add(tbPanel110);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart3);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart6);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart4);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart5);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart2);
            menuType1Groupbox01.Controls.Add(OSScrewlblPart1);
            menuType1Groupbox01.Controls.Add(OSScrewS13);
            menuType1Groupbox01.Controls.Add(tbPanel109);
            menuType1Groupbox01.Controls.Add(OSScrewS12Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS12);
            menuType1Groupbox01.Controls.Add(tbPanel108);
            menuType1Groupbox01.Controls.Add(OSScrewS11Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS11);
            menuType1Groupbox01.Controls.Add(tbPanel107);
            menuType1Groupbox01.Controls.Add(OSScrewS10Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS10);
            menuType1Groupbox01.Controls.Add(tbPanel106);
            menuType1Groupbox01.Controls.Add(tbPanel105);
            menuType1Groupbox01.Controls.Add(OSScrewS9Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS9);
            menuType1Groupbox01.Controls.Add(OSScrewS8Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS8);
            menuType1Groupbox01.Controls.Add(OSScrewS6Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS6);
            menuType1Groupbox01.Controls.Add(tbPanel104);
            menuType1Groupbox01.Controls.Add(OSScrewS5Unit);
            menuType1Groupbox01.Controls.Add(OSScrewS5);
            menuType1Groupbox01.Controls.Add(tbPanel103);
            menuType1Groupbox01.Controls.Add(tbPanel102);
            menuType1Groupbox01.Controls.Add(tbPanel101);
            menuType1Groupbox01.Controls.Add(picBaseMap1);
            menuType1Groupbox01.Location = new Point(-87, -26);
            menuType1Groupbox01.Margin = new Padding(4);
            menuType1Groupbox01.Name = "menuType1Groupbox01";
            menuType1Groupbox01.Padding = new Padding(4);
            menuType1Groupbox01.Size = new Size(929, 711);
            menuType1Groupbox01.TabIndex = 2;
            menuType1Groupbox01.TabStop = false;
            menuType1Groupbox01.Text = "操作条件";
            // 
            // picBaseMap1
            // 
            picBaseMap1.BackColor = SystemColors.ControlLightLight;
            picBaseMap1.Image = Resources.base1_0301;
            picBaseMap1.Location = new Point(84, 28);
            picBaseMap1.Margin = new Padding(4);
            picBaseMap1.Name = "picBaseMap1";
            picBaseMap1.Size = new Size(812, 589);
            picBaseMap1.SizeMode = PictureBoxSizeMode.Zoom;
            picBaseMap1.TabIndex = 4;
            picBaseMap1.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ButtonFace;
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(OSScrewS7Name);
            panel1.Controls.Add(lblOutputFlag1);
            panel1.Controls.Add(lblInputFlag1);
            panel1.Controls.Add(tbOutputFLag);
            panel1.Controls.Add(tbInputFlag);
            panel1.Location = new Point(811, 326);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(199, 292);
            panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.经济器;
            pictureBox1.Location = new Point(77, 192);
            pictureBox1.Margin = new Padding(4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(47, 30);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 62;
            pictureBox1.TabStop = false;
            // 
            // OSScrewS7Name
            // 
            OSScrewS7Name.AutoSize = true;
            OSScrewS7Name.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            OSScrewS7Name.ForeColor = Color.FromArgb(0, 0, 192);
            OSScrewS7Name.Location = new Point(77, 108);
            OSScrewS7Name.Margin = new Padding(4);
            OSScrewS7Name.Name = "OSScrewS7Name";
            OSScrewS7Name.Size = new Size(87, 23);
            OSScrewS7Name.TabIndex = 61;
            OSScrewS7Name.Text = "带经济器";
            OSScrewS7Name.UseVisualStyleBackColor = true;
            OSScrewS7Name.CheckedChanged += OSScrewS7Name_CheckedChanged;
            // 
            // lblOutputFlag1
            // 
            lblOutputFlag1.BackColor = Color.Transparent;
            lblOutputFlag1.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblOutputFlag1.ForeColor = Color.FromArgb(0, 0, 192);
            lblOutputFlag1.Location = new Point(117, 55);
            lblOutputFlag1.Margin = new Padding(4, 0, 4, 0);
            lblOutputFlag1.Name = "lblOutputFlag1";
            lblOutputFlag1.Size = new Size(55, 20);
            lblOutputFlag1.TabIndex = 12;
            lblOutputFlag1.Text = "计算值";
            // 
            // lblInputFlag1
            // 
            lblInputFlag1.BackColor = Color.Transparent;
            lblInputFlag1.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblInputFlag1.ForeColor = Color.FromArgb(0, 0, 192);
            lblInputFlag1.Location = new Point(117, 21);
            lblInputFlag1.Margin = new Padding(4, 0, 4, 0);
            lblInputFlag1.Name = "lblInputFlag1";
            lblInputFlag1.Size = new Size(55, 20);
            lblInputFlag1.TabIndex = 11;
            lblInputFlag1.Text = "输入值";
            // 
            // tbOutputFLag
            // 
            tbOutputFLag.BackColor = Color.FromArgb(255, 255, 128);
            tbOutputFLag.Enabled = false;
            tbOutputFLag.Location = new Point(23, 51);
            tbOutputFLag.Margin = new Padding(4);
            tbOutputFLag.Name = "tbOutputFLag";
            tbOutputFLag.Size = new Size(85, 25);
            tbOutputFLag.TabIndex = 10;
            // 
            // tbInputFlag
            // 
            tbInputFlag.BackColor = Color.White;
            tbInputFlag.Enabled = false;
            tbInputFlag.Location = new Point(23, 18);
            tbInputFlag.Margin = new Padding(4);
            tbInputFlag.Name = "tbInputFlag";
            tbInputFlag.Size = new Size(85, 25);
            tbInputFlag.TabIndex = 9;
            // 
            // ucOSScrew
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            Controls.Add(panel1);
            Controls.Add(menuType1Groupbox01);
            Margin = new Padding(4);
            Name = "ucOSScrew";
            Size = new Size(1009, 620);
            tbPanel101.ResumeLayout(false);
            tbPanel101.PerformLayout();
            tbPanel102.ResumeLayout(false);
            tbPanel102.PerformLayout();
            tbPanel103.ResumeLayout(false);
            tbPanel103.PerformLayout();
            tbPanel104.ResumeLayout(false);
            tbPanel104.PerformLayout();
            tbPanel105.ResumeLayout(false);
            tbPanel105.PerformLayout();
            tbPanel106.ResumeLayout(false);
            tbPanel106.PerformLayout();
            tbPanel107.ResumeLayout(false);
            tbPanel107.PerformLayout();
            tbPanel108.ResumeLayout(false);
            tbPanel108.PerformLayout();
            tbPanel109.ResumeLayout(false);
            tbPanel109.PerformLayout();
            tbPanel110.ResumeLayout(false);
            tbPanel110.PerformLayout();
            tbPanel111.ResumeLayout(false);
            tbPanel111.PerformLayout();
            tbPanel112.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            menuType1Groupbox01.ResumeLayout(false);
            menuType1Groupbox01.PerformLayout();
            ((ISupportInitialize)picBaseMap1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}

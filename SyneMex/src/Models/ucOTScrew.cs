/*
 * Builds a WinForms screen for screw compressor operating conditions, with input boxes, read-only
 * result boxes and part labels placed at fixed points over a cycle diagram. InitializeComponent
 * creates and positions every control. After that, the code here only reacts to events. The
 * economizer check box swaps the diagram image and shows or hides a fixed set of economizer
 * controls. The numeric boxes route key presses through one shared filter, and two range checks
 * show a message and can return focus to the field. The controls are public fields, so other code
 * reads inputs and writes results directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SyneMex.Models
{
    /// <summary>
    /// Operating-conditions input screen for a screw compressor. Most child controls are public
    /// fields, so code outside this class reads the inputs and writes the computed read-only values
    /// directly.
    /// </summary>
    public class ucOTScrew : UserControl
    {
        public ucOTScrew()
        {
            // Every control field stays null until this call returns, so nothing may touch a
            // control before it.
            InitializeComponent();
          
        }



        /// <summary>
        /// Economizer switch. The designer starts every economizer field hidden and shows two_no2,
        /// so the unchecked branch must stay the exact mirror of that start state. Add any new
        /// economizer control to both branches and set it hidden in the designer.
        /// </summary>
        private void OTScrewS7Name_CheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged fires for user clicks and also when code sets Checked, so setting the
            // box from outside updates the diagram too.
            if (OTScrewS7Name.Checked)
            {
                // This diagram includes the economizer. The fields shown below are positioned over
                // it.
                picBaseMap1.Image = global::SyneMex.Properties.Resources.two_yes2;
                // Thirteen controls are toggled: S14 and S15 with their labels and units, the part
                // label, and the outputs J8 and J9 with theirs. The table panels that hold S14Name
                // and S15Name stay visible; only the labels inside them change.
                OTScrewS14.Visible = true;
                OTScrewS14Name.Visible = true;
                OTScrewS14Unit.Visible = true;
                OTScrewS15.Visible = true;
                OTScrewS15Name.Visible = true;
                OTScrewS15Unit.Visible = true;
                OTScrewlblPart7.Visible = true;
                OTScrewJ9.Visible = true;
                OTScrewJ9Name.Visible = true;
                OTScrewJ9Unit.Visible = true;
                OTScrewJ8.Visible = true;
                OTScrewJ8Name.Visible = true;
                OTScrewJ8Unit.Visible = true;

            }
            else
            {
                // This restores the plain diagram used at start-up.
                picBaseMap1.Image = global::SyneMex.Properties.Resources.two_no2;
                // Hiding does not clear any text, so values left in S14 and S15 stay readable
                // through the public fields while hidden.
                OTScrewS14.Visible = false;
                OTScrewS14Name.Visible = false;
                OTScrewS14Unit.Visible = false;
                OTScrewS15.Visible = false;
                OTScrewS15Name.Visible = false;
                OTScrewS15Unit.Visible = false;
                OTScrewlblPart7.Visible = false;
                OTScrewJ9.Visible = false;
                OTScrewJ9Name.Visible = false;
                OTScrewJ9Unit.Visible = false;
                OTScrewJ8.Visible = false;
                OTScrewJ8Name.Visible = false;
                OTScrewJ8Unit.Visible = false;
            }
        }

        private void OTScrewS2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each per-field handler only forwards to isNumKey, so a change to the allowed keys is
            // made in one place.
            isNumKey(sender, e);
        }

        private void OTScrewS3_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS4_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS5_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// Shared key filter for the numeric text boxes. It allows digits, '.', '-', Enter and
        /// Backspace, and nothing else. Each key is judged on its own, so the order of characters
        /// in the field is not checked here. char.IsNumber also accepts other Unicode number
        /// characters, not only 0–9.
        /// </summary>
        private void isNumKey(object sender, KeyPressEventArgs e)
        {
            // '5' passes because char.IsNumber is true. 'a' fails all five tests and is dropped.
            // Because each key is judged alone, text such as '1-2.3.' can still be typed.
            if (!char.IsNumber(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != '-'
                && e.KeyChar != '\r'
                && e.KeyChar != 0x8)//'\r'是回车，0x8是退格符 
            {
                // Marking the key handled drops the character before it reaches the text box.
                e.Handled = true;
            }
        }

        private void OTScrewS6_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// The designer also attaches this handler to S3 and S31, so those boxes use the same
        /// filter.
        /// </summary>
        private void OTScrewS11_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS10_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// S15 starts hidden, but its filter is attached from the start and applies as soon as the
        /// box is shown.
        /// </summary>
        private void OTScrewS15_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS12_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS14_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS8_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        private void OTScrewS9_KeyPress(object sender, KeyPressEventArgs e)
        {
            isNumKey(sender, e);
        }

        /// <summary>
        /// Motor speed check, run when focus leaves the field. The value is read as a whole number
        /// and must lie in 1800–4800 inclusive. Both drop-down items, 2950 and 3550, fall inside
        /// that range.
        /// </summary>
        private void OTScrewS2_Leave(object sender, EventArgs e)
        {
            // An empty field only shows a message. Focus is not returned, so the user can still
            // move on.
            if (OTScrewS2.Text.Trim().Length == 0)
                MessageBox.Show("必须输入数值，不能为空。请重新输入！");
            else
            {
                // The text is parsed once for each bound. '2950' gives 2950, passes both tests and
                // lands in the empty branch, so nothing happens. int.Parse throws on text that is
                // not a whole number, such as '2950.0'.
                if (int.Parse(OTScrewS2.Text.Trim()) >= 1800 && int.Parse(OTScrewS2.Text.Trim()) <= 4800)
                {

                }
                else
                {
                    // '1799' or '4801' reaches this branch, while '1800' and '4800' pass.
                    MessageBox.Show("输入框的值必须在1800－4800之间。请重新输入！");
                    // Focus is sent back only when the value is out of range, so the user must
                    // correct it before leaving.
                    OTScrewS2.Focus();
                }
            }
        }

        /// <summary>
        /// Load check with the same pattern as motor speed: a whole number from 10 to 100
        /// inclusive. The field is read-only and starts at 100, so typing alone cannot take it out
        /// of range.
        /// </summary>
        private void OTScrewS3_Leave(object sender, EventArgs e)
        {
            // Because of Trim, a value made only of spaces counts as empty.
            if (OTScrewS3.Text.Trim().Length == 0)
                MessageBox.Show("必须输入数值，不能为空。请重新输入！");
            else
            {
                // The default '100' passes at the upper bound, and '9' reaches the message.
                if (int.Parse(OTScrewS3.Text.Trim()) >= 10 && int.Parse(OTScrewS3.Text.Trim()) <= 100)
                {

                }
                else
                {
                    MessageBox.Show("输入框的值必须在10－100之间。请重新输入！");
                    // The field is read-only, so after focus returns the value can only be changed
                    // by code that sets Text.
                    OTScrewS3.Focus();
                }
            }
        }

        /// <summary>
        /// This is attached to the economizer picture's Click event and has an empty body, so a
        /// click changes nothing.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void tbPanel101_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard disposal. The designer container is released only on an explicit Dispose, not
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, where other managed
            // objects may already be finalized, so they are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes the child controls, including the group box and
            // everything inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is placed at absolute coordinates over the diagram. Moving the diagram or
        /// the group box means moving all overlaid fields with it. The group box sits at (-65,
        /// -68), so the diagram at (67, 69) inside it appears at (2, 1) on this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuType1Groupbox01 = new System.Windows.Forms.GroupBox();
            this.OTScrewS31Unit = new System.Windows.Forms.Label();
            this.OTScrewS31Name = new System.Windows.Forms.Label();
            this.OTScrewS3Unit = new System.Windows.Forms.Label();
            this.OTScrewS3Name = new System.Windows.Forms.Label();
            this.OTScrewS2Unit = new System.Windows.Forms.Label();
            this.OTScrewS2Name = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewJ5Name = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewJ1Name = new System.Windows.Forms.Label();
            this.tbPanel112 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewJ6Name = new System.Windows.Forms.Label();
            this.OTScrewJ3 = new System.Windows.Forms.TextBox();
            this.OTScrewJ2 = new System.Windows.Forms.TextBox();
            this.OTScrewJ5 = new System.Windows.Forms.TextBox();
            this.OTScrewJ9 = new System.Windows.Forms.TextBox();
            this.OTScrewJ8 = new System.Windows.Forms.TextBox();
            this.OTScrewJ4 = new System.Windows.Forms.TextBox();
            this.OTScrewJ7 = new System.Windows.Forms.TextBox();
            this.OTScrewJ6 = new System.Windows.Forms.TextBox();
            this.OTScrewJ1 = new System.Windows.Forms.TextBox();
            this.OTScrewJ3Unit = new System.Windows.Forms.Label();
            this.OTScrewJ5Unit = new System.Windows.Forms.Label();
            this.OTScrewJ2Unit = new System.Windows.Forms.Label();
            this.OTScrewJ9Unit = new System.Windows.Forms.Label();
            this.OTScrewJ8Unit = new System.Windows.Forms.Label();
            this.OTScrewJ4Unit = new System.Windows.Forms.Label();
            this.OTScrewJ7Unit = new System.Windows.Forms.Label();
            this.OTScrewJ9Name = new System.Windows.Forms.Label();
            this.OTScrewJ8Name = new System.Windows.Forms.Label();
            this.OTScrewJ6Unit = new System.Windows.Forms.Label();
            this.OTScrewJ4Name = new System.Windows.Forms.Label();
            this.OTScrewJ1Unit = new System.Windows.Forms.Label();
            this.OTScrewJ7Name = new System.Windows.Forms.Label();
            this.OTScrewJ3Name = new System.Windows.Forms.Label();
            this.OTScrewJ2Name = new System.Windows.Forms.Label();
            this.OTScrewlblPart7 = new System.Windows.Forms.Label();
            this.OTScrewS15Unit = new System.Windows.Forms.Label();
            this.OTScrewS15 = new System.Windows.Forms.TextBox();
            this.tbPanel111 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS15Name = new System.Windows.Forms.Label();
            this.OTScrewS14Unit = new System.Windows.Forms.Label();
            this.OTScrewS14 = new System.Windows.Forms.TextBox();
            this.tbPanel110 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS14Name = new System.Windows.Forms.Label();
            this.OTScrewS7Name = new System.Windows.Forms.CheckBox();
            this.OTScrewlblPart3 = new System.Windows.Forms.Label();
            this.OTScrewlblPart6 = new System.Windows.Forms.Label();
            this.OTScrewlblPart4 = new System.Windows.Forms.Label();
            this.OTScrewlblPart5 = new System.Windows.Forms.Label();
            this.OTScrewlblPart2 = new System.Windows.Forms.Label();
            this.OTScrewlblPart1 = new System.Windows.Forms.Label();
            this.OTScrewS13 = new System.Windows.Forms.ComboBox();
            this.OTScrewS2 = new System.Windows.Forms.ComboBox();
            this.tbPanel109 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS13Name = new System.Windows.Forms.Label();
            this.OTScrewS12Unit = new System.Windows.Forms.Label();
            this.OTScrewS12 = new System.Windows.Forms.TextBox();
            this.tbPanel108 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS12Name = new System.Windows.Forms.Label();
            this.OTScrewS31 = new System.Windows.Forms.TextBox();
            this.OTScrewS11Unit = new System.Windows.Forms.Label();
            this.OTScrewS3 = new System.Windows.Forms.TextBox();
            this.OTScrewS11 = new System.Windows.Forms.TextBox();
            this.tbPanel107 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS11Name = new System.Windows.Forms.Label();
            this.OTScrewS10Unit = new System.Windows.Forms.Label();
            this.OTScrewS10 = new System.Windows.Forms.TextBox();
            this.tbPanel106 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS10Name = new System.Windows.Forms.Label();
            this.tbPanel105 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS9Name = new System.Windows.Forms.Label();
            this.OTScrewS8Name = new System.Windows.Forms.Label();
            this.OTScrewS9Unit = new System.Windows.Forms.Label();
            this.OTScrewS9 = new System.Windows.Forms.TextBox();
            this.OTScrewS8Unit = new System.Windows.Forms.Label();
            this.OTScrewS8 = new System.Windows.Forms.TextBox();
            this.OTScrewS6Unit = new System.Windows.Forms.Label();
            this.OTScrewS6 = new System.Windows.Forms.TextBox();
            this.tbPanel104 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS6Name = new System.Windows.Forms.Label();
            this.OTScrewS5Unit = new System.Windows.Forms.Label();
            this.OTScrewS5 = new System.Windows.Forms.TextBox();
            this.tbPanel103 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS5Name = new System.Windows.Forms.Label();
            this.tbPanel102 = new System.Windows.Forms.TableLayoutPanel();
            this.OTScrewS4Name = new System.Windows.Forms.Label();
            this.OTScrewS4Unit = new System.Windows.Forms.Label();
            this.OTScrewS4 = new System.Windows.Forms.TextBox();
            this.lblOutputFlag1 = new System.Windows.Forms.Label();
            this.lblInputFlag1 = new System.Windows.Forms.Label();
            this.tbOutputFLag = new System.Windows.Forms.TextBox();
            this.tbInputFlag = new System.Windows.Forms.TextBox();
            this.picBaseMap1 = new System.Windows.Forms.PictureBox();
            this.menuType1Groupbox01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tbPanel112.SuspendLayout();
            this.tbPanel111.SuspendLayout();
            this.tbPanel110.SuspendLayout();
            this.tbPanel109.SuspendLayout();
            this.tbPanel108.SuspendLayout();
            this.tbPanel107.SuspendLayout();
            this.tbPanel106.SuspendLayout();
            this.tbPanel105.SuspendLayout();
            this.tbPanel104.SuspendLayout();
            this.tbPanel103.SuspendLayout();
            this.tbPanel102.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBaseMap1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuType1Groupbox01
            // 
            this.menuType1Groupbox01.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS31Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS31Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS3Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS3Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS2Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS2Name);
            this.menuType1Groupbox01.Controls.Add(this.pictureBox1);
            this.menuType1Groupbox01.Controls.Add(this.tableLayoutPanel2);
            this.menuType1Groupbox01.Controls.Add(this.tableLayoutPanel3);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel112);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ3);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ2);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ5);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ9);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ8);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ4);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ7);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ6);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ1);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ3Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ5Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ2Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ9Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ8Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ4Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ7Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ9Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ8Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ6Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ4Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ1Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ7Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ3Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewJ2Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart7);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS15Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS15);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel111);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS14Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS14);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel110);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS7Name);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart3);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart6);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart4);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart5);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart2);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewlblPart1);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS13);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS2);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel109);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS12Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS12);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel108);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS31);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS11Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS3);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS11);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel107);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS10Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS10);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel106);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel105);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS9Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS9);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS8Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS8);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS6Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS6);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel104);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS5Unit);
            this.menuType1Groupbox01.Controls.Add(this.OTScrewS5);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel103);
            this.menuType1Groupbox01.Controls.Add(this.tbPanel102);
            this.menuType1Groupbox01.Controls.Add(this.lblOutputFlag1);
            this.menuType1Groupbox01.Controls.Add(this.lblInputFlag1);
            this.menuType1Groupbox01.Controls.Add(this.tbOutputFLag);
            this.menuType1Groupbox01.Controls.Add(this.tbInputFlag);
            this.menuType1Groupbox01.Controls.Add(this.picBaseMap1);
            this.menuType1Groupbox01.Location = new System.Drawing.Point(-65, -68);
            this.menuType1Groupbox01.Name = "menuType1Groupbox01";
            this.menuType1Groupbox01.Size = new System.Drawing.Size(682, 569);
            this.menuType1Groupbox01.TabIndex = 2;
            this.menuType1Groupbox01.TabStop = false;
            this.menuType1Groupbox01.Text = "操作条件";
            // 
            // OTScrewS31Unit
            // 
            this.OTScrewS31Unit.AutoSize = true;
            this.OTScrewS31Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS31Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS31Unit.Location = new System.Drawing.Point(384, 102);
            this.OTScrewS31Unit.Name = "OTScrewS31Unit";
            this.OTScrewS31Unit.Size = new System.Drawing.Size(18, 16);
            this.OTScrewS31Unit.TabIndex = 61;
            this.OTScrewS31Unit.Text = "%";
            this.OTScrewS31Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS31Name
            // 
            this.OTScrewS31Name.AutoSize = true;
            this.OTScrewS31Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS31Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS31Name.Location = new System.Drawing.Point(323, 102);
            this.OTScrewS31Name.Name = "OTScrewS31Name";
            this.OTScrewS31Name.Size = new System.Drawing.Size(14, 16);
            this.OTScrewS31Name.TabIndex = 61;
            this.OTScrewS31Name.Text = "2";
            this.OTScrewS31Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS3Unit
            // 
            this.OTScrewS3Unit.AutoSize = true;
            this.OTScrewS3Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS3Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS3Unit.Location = new System.Drawing.Point(309, 102);
            this.OTScrewS3Unit.Name = "OTScrewS3Unit";
            this.OTScrewS3Unit.Size = new System.Drawing.Size(18, 16);
            this.OTScrewS3Unit.TabIndex = 61;
            this.OTScrewS3Unit.Text = "%";
            this.OTScrewS3Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS3Name
            // 
            this.OTScrewS3Name.AutoSize = true;
            this.OTScrewS3Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS3Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS3Name.Location = new System.Drawing.Point(183, 102);
            this.OTScrewS3Name.Name = "OTScrewS3Name";
            this.OTScrewS3Name.Size = new System.Drawing.Size(72, 16);
            this.OTScrewS3Name.TabIndex = 61;
            this.OTScrewS3Name.Text = "负荷指示计.1";
            this.OTScrewS3Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS2Unit
            // 
            this.OTScrewS2Unit.AutoSize = true;
            this.OTScrewS2Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS2Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS2Unit.Location = new System.Drawing.Point(344, 80);
            this.OTScrewS2Unit.Name = "OTScrewS2Unit";
            this.OTScrewS2Unit.Size = new System.Drawing.Size(29, 16);
            this.OTScrewS2Unit.TabIndex = 61;
            this.OTScrewS2Unit.Text = "rpm";
            this.OTScrewS2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS2Name
            // 
            this.OTScrewS2Name.AutoSize = true;
            this.OTScrewS2Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS2Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS2Name.Location = new System.Drawing.Point(203, 81);
            this.OTScrewS2Name.Name = "OTScrewS2Name";
            this.OTScrewS2Name.Size = new System.Drawing.Size(52, 16);
            this.OTScrewS2Name.TabIndex = 61;
            this.OTScrewS2Name.Text = "电机转速";
            this.OTScrewS2Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SyneMex.Properties.Resources.经济器;
            this.pictureBox1.Location = new System.Drawing.Point(584, 470);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 60;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.OTScrewJ5Name, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(296, 517);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(81, 18);
            this.tableLayoutPanel2.TabIndex = 59;
            // 
            // OTScrewJ5Name
            // 
            this.OTScrewJ5Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewJ5Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ5Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ5Name.Location = new System.Drawing.Point(28, 0);
            this.OTScrewJ5Name.Name = "OTScrewJ5Name";
            this.OTScrewJ5Name.Size = new System.Drawing.Size(50, 18);
            this.OTScrewJ5Name.TabIndex = 54;
            this.OTScrewJ5Name.Text = "制冷量";
            this.OTScrewJ5Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.OTScrewJ1Name, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(110, 240);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(81, 29);
            this.tableLayoutPanel3.TabIndex = 58;
            // 
            // OTScrewJ1Name
            // 
            this.OTScrewJ1Name.AutoSize = true;
            this.OTScrewJ1Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewJ1Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ1Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ1Name.Location = new System.Drawing.Point(37, 0);
            this.OTScrewJ1Name.Name = "OTScrewJ1Name";
            this.OTScrewJ1Name.Size = new System.Drawing.Size(41, 29);
            this.OTScrewJ1Name.TabIndex = 54;
            this.OTScrewJ1Name.Text = "轴功率";
            this.OTScrewJ1Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPanel112
            // 
            this.tbPanel112.ColumnCount = 1;
            this.tbPanel112.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel112.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel112.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel112.Controls.Add(this.OTScrewJ6Name, 0, 0);
            this.tbPanel112.Location = new System.Drawing.Point(76, 484);
            this.tbPanel112.Name = "tbPanel112";
            this.tbPanel112.RowCount = 1;
            this.tbPanel112.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel112.Size = new System.Drawing.Size(81, 29);
            this.tbPanel112.TabIndex = 57;
            // 
            // OTScrewJ6Name
            // 
            this.OTScrewJ6Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ6Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ6Name.Location = new System.Drawing.Point(3, 0);
            this.OTScrewJ6Name.Name = "OTScrewJ6Name";
            this.OTScrewJ6Name.Size = new System.Drawing.Size(75, 29);
            this.OTScrewJ6Name.TabIndex = 55;
            this.OTScrewJ6Name.Text = "吸气端制冷剂质量流量";
            this.OTScrewJ6Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OTScrewJ3
            // 
            this.OTScrewJ3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ3.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ3.Location = new System.Drawing.Point(554, 165);
            this.OTScrewJ3.Name = "OTScrewJ3";
            this.OTScrewJ3.ReadOnly = true;
            this.OTScrewJ3.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ3.TabIndex = 55;
            // 
            // OTScrewJ2
            // 
            this.OTScrewJ2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ2.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ2.Location = new System.Drawing.Point(328, 175);
            this.OTScrewJ2.Name = "OTScrewJ2";
            this.OTScrewJ2.ReadOnly = true;
            this.OTScrewJ2.Size = new System.Drawing.Size(37, 22);
            this.OTScrewJ2.TabIndex = 55;
            // 
            // OTScrewJ5
            // 
            this.OTScrewJ5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ5.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ5.Location = new System.Drawing.Point(383, 515);
            this.OTScrewJ5.Name = "OTScrewJ5";
            this.OTScrewJ5.ReadOnly = true;
            this.OTScrewJ5.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ5.TabIndex = 55;
            // 
            // OTScrewJ9
            // 
            this.OTScrewJ9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ9.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ9.Location = new System.Drawing.Point(393, 373);
            this.OTScrewJ9.Name = "OTScrewJ9";
            this.OTScrewJ9.ReadOnly = true;
            this.OTScrewJ9.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ9.TabIndex = 55;
            this.OTScrewJ9.Visible = false;
            // 
            // OTScrewJ8
            // 
            this.OTScrewJ8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ8.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ8.Location = new System.Drawing.Point(424, 345);
            this.OTScrewJ8.Name = "OTScrewJ8";
            this.OTScrewJ8.ReadOnly = true;
            this.OTScrewJ8.Size = new System.Drawing.Size(38, 22);
            this.OTScrewJ8.TabIndex = 55;
            this.OTScrewJ8.Visible = false;
            // 
            // OTScrewJ4
            // 
            this.OTScrewJ4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ4.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ4.Location = new System.Drawing.Point(163, 542);
            this.OTScrewJ4.Name = "OTScrewJ4";
            this.OTScrewJ4.ReadOnly = true;
            this.OTScrewJ4.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ4.TabIndex = 55;
            // 
            // OTScrewJ7
            // 
            this.OTScrewJ7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ7.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ7.Location = new System.Drawing.Point(163, 512);
            this.OTScrewJ7.Name = "OTScrewJ7";
            this.OTScrewJ7.ReadOnly = true;
            this.OTScrewJ7.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ7.TabIndex = 55;
            // 
            // OTScrewJ6
            // 
            this.OTScrewJ6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ6.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ6.Location = new System.Drawing.Point(163, 487);
            this.OTScrewJ6.Name = "OTScrewJ6";
            this.OTScrewJ6.ReadOnly = true;
            this.OTScrewJ6.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ6.TabIndex = 55;
            // 
            // OTScrewJ1
            // 
            this.OTScrewJ1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.OTScrewJ1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ1.Location = new System.Drawing.Point(121, 275);
            this.OTScrewJ1.Name = "OTScrewJ1";
            this.OTScrewJ1.ReadOnly = true;
            this.OTScrewJ1.Size = new System.Drawing.Size(50, 22);
            this.OTScrewJ1.TabIndex = 55;
            // 
            // OTScrewJ3Unit
            // 
            this.OTScrewJ3Unit.AutoSize = true;
            this.OTScrewJ3Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ3Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ3Unit.Location = new System.Drawing.Point(609, 169);
            this.OTScrewJ3Unit.Name = "OTScrewJ3Unit";
            this.OTScrewJ3Unit.Size = new System.Drawing.Size(33, 16);
            this.OTScrewJ3Unit.TabIndex = 54;
            this.OTScrewJ3Unit.Text = "barA";
            this.OTScrewJ3Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ5Unit
            // 
            this.OTScrewJ5Unit.AutoSize = true;
            this.OTScrewJ5Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ5Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ5Unit.Location = new System.Drawing.Point(437, 519);
            this.OTScrewJ5Unit.Name = "OTScrewJ5Unit";
            this.OTScrewJ5Unit.Size = new System.Drawing.Size(25, 16);
            this.OTScrewJ5Unit.TabIndex = 54;
            this.OTScrewJ5Unit.Text = "kW";
            this.OTScrewJ5Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ2Unit
            // 
            this.OTScrewJ2Unit.AutoSize = true;
            this.OTScrewJ2Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ2Unit.Location = new System.Drawing.Point(371, 178);
            this.OTScrewJ2Unit.Name = "OTScrewJ2Unit";
            this.OTScrewJ2Unit.Size = new System.Drawing.Size(19, 16);
            this.OTScrewJ2Unit.TabIndex = 54;
            this.OTScrewJ2Unit.Text = "℃";
            this.OTScrewJ2Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ9Unit
            // 
            this.OTScrewJ9Unit.AutoSize = true;
            this.OTScrewJ9Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ9Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ9Unit.Location = new System.Drawing.Point(447, 377);
            this.OTScrewJ9Unit.Name = "OTScrewJ9Unit";
            this.OTScrewJ9Unit.Size = new System.Drawing.Size(33, 16);
            this.OTScrewJ9Unit.TabIndex = 54;
            this.OTScrewJ9Unit.Text = "kg/h";
            this.OTScrewJ9Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewJ9Unit.Visible = false;
            // 
            // OTScrewJ8Unit
            // 
            this.OTScrewJ8Unit.AutoSize = true;
            this.OTScrewJ8Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ8Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ8Unit.Location = new System.Drawing.Point(462, 351);
            this.OTScrewJ8Unit.Name = "OTScrewJ8Unit";
            this.OTScrewJ8Unit.Size = new System.Drawing.Size(19, 16);
            this.OTScrewJ8Unit.TabIndex = 54;
            this.OTScrewJ8Unit.Text = "℃";
            this.OTScrewJ8Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewJ8Unit.Visible = false;
            // 
            // OTScrewJ4Unit
            // 
            this.OTScrewJ4Unit.AutoSize = true;
            this.OTScrewJ4Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ4Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ4Unit.Location = new System.Drawing.Point(217, 546);
            this.OTScrewJ4Unit.Name = "OTScrewJ4Unit";
            this.OTScrewJ4Unit.Size = new System.Drawing.Size(33, 16);
            this.OTScrewJ4Unit.TabIndex = 54;
            this.OTScrewJ4Unit.Text = "barA";
            this.OTScrewJ4Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ7Unit
            // 
            this.OTScrewJ7Unit.AutoSize = true;
            this.OTScrewJ7Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ7Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ7Unit.Location = new System.Drawing.Point(217, 516);
            this.OTScrewJ7Unit.Name = "OTScrewJ7Unit";
            this.OTScrewJ7Unit.Size = new System.Drawing.Size(25, 16);
            this.OTScrewJ7Unit.TabIndex = 54;
            this.OTScrewJ7Unit.Text = "kW";
            this.OTScrewJ7Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ9Name
            // 
            this.OTScrewJ9Name.AutoSize = true;
            this.OTScrewJ9Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ9Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ9Name.Location = new System.Drawing.Point(298, 377);
            this.OTScrewJ9Name.Name = "OTScrewJ9Name";
            this.OTScrewJ9Name.Size = new System.Drawing.Size(85, 16);
            this.OTScrewJ9Name.TabIndex = 54;
            this.OTScrewJ9Name.Text = "经济器质量流量";
            this.OTScrewJ9Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewJ9Name.Visible = false;
            // 
            // OTScrewJ8Name
            // 
            this.OTScrewJ8Name.AutoSize = true;
            this.OTScrewJ8Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ8Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ8Name.Location = new System.Drawing.Point(358, 349);
            this.OTScrewJ8Name.Name = "OTScrewJ8Name";
            this.OTScrewJ8Name.Size = new System.Drawing.Size(63, 16);
            this.OTScrewJ8Name.TabIndex = 54;
            this.OTScrewJ8Name.Text = "经济器温度";
            this.OTScrewJ8Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewJ8Name.Visible = false;
            // 
            // OTScrewJ6Unit
            // 
            this.OTScrewJ6Unit.AutoSize = true;
            this.OTScrewJ6Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ6Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ6Unit.Location = new System.Drawing.Point(217, 491);
            this.OTScrewJ6Unit.Name = "OTScrewJ6Unit";
            this.OTScrewJ6Unit.Size = new System.Drawing.Size(33, 16);
            this.OTScrewJ6Unit.TabIndex = 54;
            this.OTScrewJ6Unit.Text = "kg/h";
            this.OTScrewJ6Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ4Name
            // 
            this.OTScrewJ4Name.AutoSize = true;
            this.OTScrewJ4Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ4Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ4Name.Location = new System.Drawing.Point(108, 546);
            this.OTScrewJ4Name.Name = "OTScrewJ4Name";
            this.OTScrewJ4Name.Size = new System.Drawing.Size(52, 16);
            this.OTScrewJ4Name.TabIndex = 54;
            this.OTScrewJ4Name.Text = "吸气压力";
            this.OTScrewJ4Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ1Unit
            // 
            this.OTScrewJ1Unit.AutoSize = true;
            this.OTScrewJ1Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ1Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ1Unit.Location = new System.Drawing.Point(177, 278);
            this.OTScrewJ1Unit.Name = "OTScrewJ1Unit";
            this.OTScrewJ1Unit.Size = new System.Drawing.Size(25, 16);
            this.OTScrewJ1Unit.TabIndex = 54;
            this.OTScrewJ1Unit.Text = "kW";
            this.OTScrewJ1Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ7Name
            // 
            this.OTScrewJ7Name.AutoSize = true;
            this.OTScrewJ7Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ7Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ7Name.Location = new System.Drawing.Point(115, 516);
            this.OTScrewJ7Name.Name = "OTScrewJ7Name";
            this.OTScrewJ7Name.Size = new System.Drawing.Size(31, 16);
            this.OTScrewJ7Name.TabIndex = 54;
            this.OTScrewJ7Name.Text = "COP";
            this.OTScrewJ7Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ3Name
            // 
            this.OTScrewJ3Name.AutoSize = true;
            this.OTScrewJ3Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ3Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ3Name.Location = new System.Drawing.Point(486, 166);
            this.OTScrewJ3Name.Name = "OTScrewJ3Name";
            this.OTScrewJ3Name.Size = new System.Drawing.Size(52, 16);
            this.OTScrewJ3Name.TabIndex = 54;
            this.OTScrewJ3Name.Text = "冷凝压力";
            this.OTScrewJ3Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewJ2Name
            // 
            this.OTScrewJ2Name.AutoSize = true;
            this.OTScrewJ2Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewJ2Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewJ2Name.Location = new System.Drawing.Point(331, 155);
            this.OTScrewJ2Name.Name = "OTScrewJ2Name";
            this.OTScrewJ2Name.Size = new System.Drawing.Size(52, 16);
            this.OTScrewJ2Name.TabIndex = 54;
            this.OTScrewJ2Name.Text = "排气温度";
            this.OTScrewJ2Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewlblPart7
            // 
            this.OTScrewlblPart7.AutoSize = true;
            this.OTScrewlblPart7.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart7.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart7.Location = new System.Drawing.Point(534, 362);
            this.OTScrewlblPart7.Name = "OTScrewlblPart7";
            this.OTScrewlblPart7.Size = new System.Drawing.Size(41, 16);
            this.OTScrewlblPart7.TabIndex = 53;
            this.OTScrewlblPart7.Text = "经济器";
            this.OTScrewlblPart7.Visible = false;
            // 
            // OTScrewS15Unit
            // 
            this.OTScrewS15Unit.AutoSize = true;
            this.OTScrewS15Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS15Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS15Unit.Location = new System.Drawing.Point(644, 436);
            this.OTScrewS15Unit.Name = "OTScrewS15Unit";
            this.OTScrewS15Unit.Size = new System.Drawing.Size(15, 16);
            this.OTScrewS15Unit.TabIndex = 51;
            this.OTScrewS15Unit.Text = "K";
            this.OTScrewS15Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewS15Unit.Visible = false;
            // 
            // OTScrewS15
            // 
            this.OTScrewS15.BackColor = System.Drawing.Color.White;
            this.OTScrewS15.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS15.Location = new System.Drawing.Point(588, 433);
            this.OTScrewS15.Name = "OTScrewS15";
            this.OTScrewS15.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS15.TabIndex = 50;
            this.OTScrewS15.Text = "0.0";
            this.OTScrewS15.Visible = false;
            this.OTScrewS15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS15_KeyPress);
            // 
            // tbPanel111
            // 
            this.tbPanel111.ColumnCount = 1;
            this.tbPanel111.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel111.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel111.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel111.Controls.Add(this.OTScrewS15Name, 0, 0);
            this.tbPanel111.Location = new System.Drawing.Point(553, 398);
            this.tbPanel111.Name = "tbPanel111";
            this.tbPanel111.RowCount = 1;
            this.tbPanel111.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel111.Size = new System.Drawing.Size(113, 29);
            this.tbPanel111.TabIndex = 49;
            // 
            // OTScrewS15Name
            // 
            this.OTScrewS15Name.AutoSize = true;
            this.OTScrewS15Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS15Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS15Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS15Name.Location = new System.Drawing.Point(36, 0);
            this.OTScrewS15Name.Name = "OTScrewS15Name";
            this.OTScrewS15Name.Size = new System.Drawing.Size(74, 29);
            this.OTScrewS15Name.TabIndex = 15;
            this.OTScrewS15Name.Text = "液体接近温差";
            this.OTScrewS15Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewS15Name.Visible = false;
            // 
            // OTScrewS14Unit
            // 
            this.OTScrewS14Unit.AutoSize = true;
            this.OTScrewS14Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS14Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS14Unit.Location = new System.Drawing.Point(328, 352);
            this.OTScrewS14Unit.Name = "OTScrewS14Unit";
            this.OTScrewS14Unit.Size = new System.Drawing.Size(15, 16);
            this.OTScrewS14Unit.TabIndex = 48;
            this.OTScrewS14Unit.Text = "K";
            this.OTScrewS14Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewS14Unit.Visible = false;
            // 
            // OTScrewS14
            // 
            this.OTScrewS14.BackColor = System.Drawing.Color.White;
            this.OTScrewS14.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS14.Location = new System.Drawing.Point(272, 349);
            this.OTScrewS14.Name = "OTScrewS14";
            this.OTScrewS14.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS14.TabIndex = 47;
            this.OTScrewS14.Text = "0.0";
            this.OTScrewS14.Visible = false;
            this.OTScrewS14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS14_KeyPress);
            // 
            // tbPanel110
            // 
            this.tbPanel110.ColumnCount = 1;
            this.tbPanel110.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel110.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel110.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel110.Controls.Add(this.OTScrewS14Name, 0, 0);
            this.tbPanel110.Location = new System.Drawing.Point(270, 330);
            this.tbPanel110.Name = "tbPanel110";
            this.tbPanel110.RowCount = 1;
            this.tbPanel110.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel110.Size = new System.Drawing.Size(99, 25);
            this.tbPanel110.TabIndex = 46;
            // 
            // OTScrewS14Name
            // 
            this.OTScrewS14Name.AutoSize = true;
            this.OTScrewS14Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS14Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS14Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS14Name.Location = new System.Drawing.Point(22, 0);
            this.OTScrewS14Name.Name = "OTScrewS14Name";
            this.OTScrewS14Name.Size = new System.Drawing.Size(74, 25);
            this.OTScrewS14Name.TabIndex = 15;
            this.OTScrewS14Name.Text = "经济器过热度";
            this.OTScrewS14Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OTScrewS14Name.Visible = false;
            // 
            // OTScrewS7Name
            // 
            this.OTScrewS7Name.AutoSize = true;
            this.OTScrewS7Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS7Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.OTScrewS7Name.Location = new System.Drawing.Point(576, 517);
            this.OTScrewS7Name.Name = "OTScrewS7Name";
            this.OTScrewS7Name.Size = new System.Drawing.Size(71, 20);
            this.OTScrewS7Name.TabIndex = 11;
            this.OTScrewS7Name.Text = "带经济器";
            this.OTScrewS7Name.UseVisualStyleBackColor = true;
            this.OTScrewS7Name.CheckedChanged += new System.EventHandler(this.OTScrewS7Name_CheckedChanged);
            // 
            // OTScrewlblPart3
            // 
            this.OTScrewlblPart3.AutoSize = true;
            this.OTScrewlblPart3.BackColor = System.Drawing.Color.Transparent;
            this.OTScrewlblPart3.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart3.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart3.Location = new System.Drawing.Point(358, 459);
            this.OTScrewlblPart3.Name = "OTScrewlblPart3";
            this.OTScrewlblPart3.Size = new System.Drawing.Size(41, 16);
            this.OTScrewlblPart3.TabIndex = 45;
            this.OTScrewlblPart3.Text = "蒸发器";
            // 
            // OTScrewlblPart6
            // 
            this.OTScrewlblPart6.AutoSize = true;
            this.OTScrewlblPart6.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart6.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart6.Location = new System.Drawing.Point(534, 201);
            this.OTScrewlblPart6.Name = "OTScrewlblPart6";
            this.OTScrewlblPart6.Size = new System.Drawing.Size(41, 16);
            this.OTScrewlblPart6.TabIndex = 43;
            this.OTScrewlblPart6.Text = "冷凝器";
            // 
            // OTScrewlblPart4
            // 
            this.OTScrewlblPart4.AutoSize = true;
            this.OTScrewlblPart4.BackColor = System.Drawing.Color.Transparent;
            this.OTScrewlblPart4.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart4.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart4.Location = new System.Drawing.Point(358, 307);
            this.OTScrewlblPart4.Name = "OTScrewlblPart4";
            this.OTScrewlblPart4.Size = new System.Drawing.Size(52, 16);
            this.OTScrewlblPart4.TabIndex = 42;
            this.OTScrewlblPart4.Text = "油冷却器";
            // 
            // OTScrewlblPart5
            // 
            this.OTScrewlblPart5.AutoSize = true;
            this.OTScrewlblPart5.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart5.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart5.Location = new System.Drawing.Point(429, 281);
            this.OTScrewlblPart5.Name = "OTScrewlblPart5";
            this.OTScrewlblPart5.Size = new System.Drawing.Size(52, 16);
            this.OTScrewlblPart5.TabIndex = 41;
            this.OTScrewlblPart5.Text = "油分离器";
            // 
            // OTScrewlblPart2
            // 
            this.OTScrewlblPart2.AutoSize = true;
            this.OTScrewlblPart2.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart2.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart2.Location = new System.Drawing.Point(245, 164);
            this.OTScrewlblPart2.Name = "OTScrewlblPart2";
            this.OTScrewlblPart2.Size = new System.Drawing.Size(41, 16);
            this.OTScrewlblPart2.TabIndex = 40;
            this.OTScrewlblPart2.Text = "压缩机";
            // 
            // OTScrewlblPart1
            // 
            this.OTScrewlblPart1.AutoSize = true;
            this.OTScrewlblPart1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewlblPart1.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewlblPart1.Location = new System.Drawing.Point(103, 177);
            this.OTScrewlblPart1.Name = "OTScrewlblPart1";
            this.OTScrewlblPart1.Size = new System.Drawing.Size(41, 16);
            this.OTScrewlblPart1.TabIndex = 39;
            this.OTScrewlblPart1.Text = "发动机";
            // 
            // OTScrewS13
            // 
            this.OTScrewS13.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.OTScrewS13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OTScrewS13.FormattingEnabled = true;
            this.OTScrewS13.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.OTScrewS13.Location = new System.Drawing.Point(122, 409);
            this.OTScrewS13.Name = "OTScrewS13";
            this.OTScrewS13.Size = new System.Drawing.Size(70, 20);
            this.OTScrewS13.TabIndex = 38;
            // 
            // OTScrewS2
            // 
            this.OTScrewS2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.OTScrewS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OTScrewS2.FormattingEnabled = true;
            this.OTScrewS2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.OTScrewS2.Items.AddRange(new object[] {
            "2950",
            "3550"});
            this.OTScrewS2.Location = new System.Drawing.Point(268, 77);
            this.OTScrewS2.Name = "OTScrewS2";
            this.OTScrewS2.Size = new System.Drawing.Size(70, 20);
            this.OTScrewS2.TabIndex = 38;
            // 
            // tbPanel109
            // 
            this.tbPanel109.ColumnCount = 1;
            this.tbPanel109.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel109.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel109.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel109.Controls.Add(this.OTScrewS13Name, 0, 0);
            this.tbPanel109.Location = new System.Drawing.Point(110, 377);
            this.tbPanel109.Name = "tbPanel109";
            this.tbPanel109.RowCount = 1;
            this.tbPanel109.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel109.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tbPanel109.Size = new System.Drawing.Size(81, 29);
            this.tbPanel109.TabIndex = 37;
            // 
            // OTScrewS13Name
            // 
            this.OTScrewS13Name.AutoSize = true;
            this.OTScrewS13Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS13Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS13Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS13Name.Location = new System.Drawing.Point(37, 0);
            this.OTScrewS13Name.Name = "OTScrewS13Name";
            this.OTScrewS13Name.Size = new System.Drawing.Size(41, 29);
            this.OTScrewS13Name.TabIndex = 15;
            this.OTScrewS13Name.Text = "制冷剂";
            this.OTScrewS13Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS12Unit
            // 
            this.OTScrewS12Unit.AutoSize = true;
            this.OTScrewS12Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS12Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS12Unit.Location = new System.Drawing.Point(355, 269);
            this.OTScrewS12Unit.Name = "OTScrewS12Unit";
            this.OTScrewS12Unit.Size = new System.Drawing.Size(19, 16);
            this.OTScrewS12Unit.TabIndex = 36;
            this.OTScrewS12Unit.Text = "℃";
            this.OTScrewS12Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS12
            // 
            this.OTScrewS12.BackColor = System.Drawing.Color.White;
            this.OTScrewS12.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS12.Location = new System.Drawing.Point(314, 266);
            this.OTScrewS12.Name = "OTScrewS12";
            this.OTScrewS12.Size = new System.Drawing.Size(40, 22);
            this.OTScrewS12.TabIndex = 35;
            this.OTScrewS12.Text = "45.0";
            this.OTScrewS12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS12_KeyPress);
            // 
            // tbPanel108
            // 
            this.tbPanel108.ColumnCount = 1;
            this.tbPanel108.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel108.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel108.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel108.Controls.Add(this.OTScrewS12Name, 0, 0);
            this.tbPanel108.Location = new System.Drawing.Point(305, 234);
            this.tbPanel108.Name = "tbPanel108";
            this.tbPanel108.RowCount = 1;
            this.tbPanel108.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel108.Size = new System.Drawing.Size(74, 29);
            this.tbPanel108.TabIndex = 34;
            // 
            // OTScrewS12Name
            // 
            this.OTScrewS12Name.AutoSize = true;
            this.OTScrewS12Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS12Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS12Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS12Name.Location = new System.Drawing.Point(19, 0);
            this.OTScrewS12Name.Name = "OTScrewS12Name";
            this.OTScrewS12Name.Size = new System.Drawing.Size(52, 29);
            this.OTScrewS12Name.TabIndex = 15;
            this.OTScrewS12Name.Text = "供油油温";
            this.OTScrewS12Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS31
            // 
            this.OTScrewS31.BackColor = System.Drawing.Color.White;
            this.OTScrewS31.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS31.Location = new System.Drawing.Point(338, 99);
            this.OTScrewS31.Name = "OTScrewS31";
            this.OTScrewS31.ReadOnly = true;
            this.OTScrewS31.Size = new System.Drawing.Size(40, 22);
            this.OTScrewS31.TabIndex = 32;
            this.OTScrewS31.Text = "100";
            this.OTScrewS31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS11_KeyPress);
            // 
            // OTScrewS11Unit
            // 
            this.OTScrewS11Unit.AutoSize = true;
            this.OTScrewS11Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS11Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS11Unit.Location = new System.Drawing.Point(177, 341);
            this.OTScrewS11Unit.Name = "OTScrewS11Unit";
            this.OTScrewS11Unit.Size = new System.Drawing.Size(25, 16);
            this.OTScrewS11Unit.TabIndex = 33;
            this.OTScrewS11Unit.Text = "bar";
            this.OTScrewS11Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS3
            // 
            this.OTScrewS3.BackColor = System.Drawing.Color.White;
            this.OTScrewS3.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS3.Location = new System.Drawing.Point(266, 99);
            this.OTScrewS3.Name = "OTScrewS3";
            this.OTScrewS3.ReadOnly = true;
            this.OTScrewS3.Size = new System.Drawing.Size(40, 22);
            this.OTScrewS3.TabIndex = 32;
            this.OTScrewS3.Text = "100";
            this.OTScrewS3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS11_KeyPress);
            // 
            // OTScrewS11
            // 
            this.OTScrewS11.BackColor = System.Drawing.Color.White;
            this.OTScrewS11.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS11.Location = new System.Drawing.Point(122, 339);
            this.OTScrewS11.Name = "OTScrewS11";
            this.OTScrewS11.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS11.TabIndex = 32;
            this.OTScrewS11.Text = "0.0";
            this.OTScrewS11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS11_KeyPress);
            // 
            // tbPanel107
            // 
            this.tbPanel107.ColumnCount = 1;
            this.tbPanel107.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel107.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel107.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel107.Controls.Add(this.OTScrewS11Name, 0, 0);
            this.tbPanel107.Location = new System.Drawing.Point(108, 307);
            this.tbPanel107.Name = "tbPanel107";
            this.tbPanel107.RowCount = 1;
            this.tbPanel107.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel107.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tbPanel107.Size = new System.Drawing.Size(81, 29);
            this.tbPanel107.TabIndex = 31;
            // 
            // OTScrewS11Name
            // 
            this.OTScrewS11Name.AutoSize = true;
            this.OTScrewS11Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS11Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS11Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS11Name.Location = new System.Drawing.Point(26, 0);
            this.OTScrewS11Name.Name = "OTScrewS11Name";
            this.OTScrewS11Name.Size = new System.Drawing.Size(52, 29);
            this.OTScrewS11Name.TabIndex = 15;
            this.OTScrewS11Name.Text = "吸气压降";
            this.OTScrewS11Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS10Unit
            // 
            this.OTScrewS10Unit.AutoSize = true;
            this.OTScrewS10Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS10Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS10Unit.Location = new System.Drawing.Point(265, 468);
            this.OTScrewS10Unit.Name = "OTScrewS10Unit";
            this.OTScrewS10Unit.Size = new System.Drawing.Size(19, 16);
            this.OTScrewS10Unit.TabIndex = 30;
            this.OTScrewS10Unit.Text = "℃";
            this.OTScrewS10Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS10
            // 
            this.OTScrewS10.BackColor = System.Drawing.Color.White;
            this.OTScrewS10.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS10.Location = new System.Drawing.Point(220, 466);
            this.OTScrewS10.Name = "OTScrewS10";
            this.OTScrewS10.Size = new System.Drawing.Size(40, 22);
            this.OTScrewS10.TabIndex = 29;
            this.OTScrewS10.Text = "-40.0";
            this.OTScrewS10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS10_KeyPress);
            // 
            // tbPanel106
            // 
            this.tbPanel106.ColumnCount = 1;
            this.tbPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel106.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel106.Controls.Add(this.OTScrewS10Name, 0, 0);
            this.tbPanel106.Location = new System.Drawing.Point(202, 433);
            this.tbPanel106.Name = "tbPanel106";
            this.tbPanel106.RowCount = 1;
            this.tbPanel106.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel106.Size = new System.Drawing.Size(81, 29);
            this.tbPanel106.TabIndex = 28;
            // 
            // OTScrewS10Name
            // 
            this.OTScrewS10Name.AutoSize = true;
            this.OTScrewS10Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS10Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS10Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS10Name.Location = new System.Drawing.Point(26, 0);
            this.OTScrewS10Name.Name = "OTScrewS10Name";
            this.OTScrewS10Name.Size = new System.Drawing.Size(52, 29);
            this.OTScrewS10Name.TabIndex = 15;
            this.OTScrewS10Name.Text = "蒸发温度";
            this.OTScrewS10Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPanel105
            // 
            this.tbPanel105.ColumnCount = 2;
            this.tbPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel105.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel105.Controls.Add(this.OTScrewS9Name, 0, 0);
            this.tbPanel105.Controls.Add(this.OTScrewS8Name, 0, 0);
            this.tbPanel105.Location = new System.Drawing.Point(230, 394);
            this.tbPanel105.Name = "tbPanel105";
            this.tbPanel105.RowCount = 1;
            this.tbPanel105.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel105.Size = new System.Drawing.Size(209, 29);
            this.tbPanel105.TabIndex = 27;
            // 
            // OTScrewS9Name
            // 
            this.OTScrewS9Name.AutoSize = true;
            this.OTScrewS9Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.OTScrewS9Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS9Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS9Name.Location = new System.Drawing.Point(132, 0);
            this.OTScrewS9Name.Name = "OTScrewS9Name";
            this.OTScrewS9Name.Size = new System.Drawing.Size(63, 29);
            this.OTScrewS9Name.TabIndex = 16;
            this.OTScrewS9Name.Text = "无效过热度";
            this.OTScrewS9Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OTScrewS8Name
            // 
            this.OTScrewS8Name.AutoSize = true;
            this.OTScrewS8Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS8Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS8Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS8Name.Location = new System.Drawing.Point(53, 0);
            this.OTScrewS8Name.Name = "OTScrewS8Name";
            this.OTScrewS8Name.Size = new System.Drawing.Size(73, 29);
            this.OTScrewS8Name.TabIndex = 15;
            this.OTScrewS8Name.Text = "有用过热度--";
            this.OTScrewS8Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS9Unit
            // 
            this.OTScrewS9Unit.AutoSize = true;
            this.OTScrewS9Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS9Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS9Unit.Location = new System.Drawing.Point(424, 426);
            this.OTScrewS9Unit.Name = "OTScrewS9Unit";
            this.OTScrewS9Unit.Size = new System.Drawing.Size(15, 16);
            this.OTScrewS9Unit.TabIndex = 26;
            this.OTScrewS9Unit.Text = "K";
            this.OTScrewS9Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS9
            // 
            this.OTScrewS9.BackColor = System.Drawing.Color.White;
            this.OTScrewS9.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS9.Location = new System.Drawing.Point(368, 423);
            this.OTScrewS9.Name = "OTScrewS9";
            this.OTScrewS9.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS9.TabIndex = 25;
            this.OTScrewS9.Text = "0.0";
            this.OTScrewS9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS9_KeyPress);
            // 
            // OTScrewS8Unit
            // 
            this.OTScrewS8Unit.AutoSize = true;
            this.OTScrewS8Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS8Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS8Unit.Location = new System.Drawing.Point(341, 426);
            this.OTScrewS8Unit.Name = "OTScrewS8Unit";
            this.OTScrewS8Unit.Size = new System.Drawing.Size(15, 16);
            this.OTScrewS8Unit.TabIndex = 24;
            this.OTScrewS8Unit.Text = "K";
            this.OTScrewS8Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS8
            // 
            this.OTScrewS8.BackColor = System.Drawing.Color.White;
            this.OTScrewS8.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS8.Location = new System.Drawing.Point(285, 423);
            this.OTScrewS8.Name = "OTScrewS8";
            this.OTScrewS8.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS8.TabIndex = 23;
            this.OTScrewS8.Text = "0.0";
            this.OTScrewS8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS8_KeyPress);
            // 
            // OTScrewS6Unit
            // 
            this.OTScrewS6Unit.AutoSize = true;
            this.OTScrewS6Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS6Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS6Unit.Location = new System.Drawing.Point(620, 262);
            this.OTScrewS6Unit.Name = "OTScrewS6Unit";
            this.OTScrewS6Unit.Size = new System.Drawing.Size(15, 16);
            this.OTScrewS6Unit.TabIndex = 22;
            this.OTScrewS6Unit.Text = "K";
            this.OTScrewS6Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS6
            // 
            this.OTScrewS6.BackColor = System.Drawing.Color.White;
            this.OTScrewS6.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS6.Location = new System.Drawing.Point(564, 259);
            this.OTScrewS6.Name = "OTScrewS6";
            this.OTScrewS6.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS6.TabIndex = 21;
            this.OTScrewS6.Text = "0.0";
            this.OTScrewS6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS6_KeyPress);
            // 
            // tbPanel104
            // 
            this.tbPanel104.ColumnCount = 1;
            this.tbPanel104.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel104.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel104.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel104.Controls.Add(this.OTScrewS6Name, 0, 0);
            this.tbPanel104.Location = new System.Drawing.Point(553, 227);
            this.tbPanel104.Name = "tbPanel104";
            this.tbPanel104.RowCount = 1;
            this.tbPanel104.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel104.Size = new System.Drawing.Size(97, 29);
            this.tbPanel104.TabIndex = 20;
            // 
            // OTScrewS6Name
            // 
            this.OTScrewS6Name.AutoSize = true;
            this.OTScrewS6Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS6Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS6Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS6Name.Location = new System.Drawing.Point(31, 0);
            this.OTScrewS6Name.Name = "OTScrewS6Name";
            this.OTScrewS6Name.Size = new System.Drawing.Size(63, 29);
            this.OTScrewS6Name.TabIndex = 15;
            this.OTScrewS6Name.Text = "液体过冷度";
            this.OTScrewS6Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS5Unit
            // 
            this.OTScrewS5Unit.AutoSize = true;
            this.OTScrewS5Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS5Unit.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS5Unit.Location = new System.Drawing.Point(611, 143);
            this.OTScrewS5Unit.Name = "OTScrewS5Unit";
            this.OTScrewS5Unit.Size = new System.Drawing.Size(19, 16);
            this.OTScrewS5Unit.TabIndex = 19;
            this.OTScrewS5Unit.Text = "℃";
            this.OTScrewS5Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS5
            // 
            this.OTScrewS5.BackColor = System.Drawing.Color.White;
            this.OTScrewS5.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS5.Location = new System.Drawing.Point(555, 140);
            this.OTScrewS5.Name = "OTScrewS5";
            this.OTScrewS5.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS5.TabIndex = 17;
            this.OTScrewS5.Text = "35";
            this.OTScrewS5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS5_KeyPress);
            // 
            // tbPanel103
            // 
            this.tbPanel103.ColumnCount = 1;
            this.tbPanel103.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel103.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel103.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPanel103.Controls.Add(this.OTScrewS5Name, 0, 0);
            this.tbPanel103.Location = new System.Drawing.Point(465, 137);
            this.tbPanel103.Name = "tbPanel103";
            this.tbPanel103.RowCount = 1;
            this.tbPanel103.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanel103.Size = new System.Drawing.Size(81, 29);
            this.tbPanel103.TabIndex = 11;
            // 
            // OTScrewS5Name
            // 
            this.OTScrewS5Name.AutoSize = true;
            this.OTScrewS5Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS5Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS5Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS5Name.Location = new System.Drawing.Point(26, 0);
            this.OTScrewS5Name.Name = "OTScrewS5Name";
            this.OTScrewS5Name.Size = new System.Drawing.Size(52, 29);
            this.OTScrewS5Name.TabIndex = 15;
            this.OTScrewS5Name.Text = "冷凝温度";
            this.OTScrewS5Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPanel102
            // 
            this.tbPanel102.ColumnCount = 3;
            this.tbPanel102.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPanel102.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tbPanel102.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tbPanel102.Controls.Add(this.OTScrewS4Name, 0, 0);
            this.tbPanel102.Controls.Add(this.OTScrewS4Unit, 2, 0);
            this.tbPanel102.Controls.Add(this.OTScrewS4, 1, 0);
            this.tbPanel102.Location = new System.Drawing.Point(423, 91);
            this.tbPanel102.Name = "tbPanel102";
            this.tbPanel102.RowCount = 1;
            this.tbPanel102.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.17391F));
            this.tbPanel102.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tbPanel102.Size = new System.Drawing.Size(187, 29);
            this.tbPanel102.TabIndex = 10;
            // 
            // OTScrewS4Name
            // 
            this.OTScrewS4Name.AutoSize = true;
            this.OTScrewS4Name.Dock = System.Windows.Forms.DockStyle.Right;
            this.OTScrewS4Name.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS4Name.ForeColor = System.Drawing.Color.Navy;
            this.OTScrewS4Name.Location = new System.Drawing.Point(23, 0);
            this.OTScrewS4Name.Name = "OTScrewS4Name";
            this.OTScrewS4Name.Size = new System.Drawing.Size(52, 29);
            this.OTScrewS4Name.TabIndex = 15;
            this.OTScrewS4Name.Text = "排气压降";
            this.OTScrewS4Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS4Unit
            // 
            this.OTScrewS4Unit.AutoSize = true;
            this.OTScrewS4Unit.Dock = System.Windows.Forms.DockStyle.Left;
            this.OTScrewS4Unit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS4Unit.Location = new System.Drawing.Point(138, 0);
            this.OTScrewS4Unit.Name = "OTScrewS4Unit";
            this.OTScrewS4Unit.Size = new System.Drawing.Size(25, 29);
            this.OTScrewS4Unit.TabIndex = 19;
            this.OTScrewS4Unit.Text = "bar";
            this.OTScrewS4Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OTScrewS4
            // 
            this.OTScrewS4.BackColor = System.Drawing.Color.White;
            this.OTScrewS4.Dock = System.Windows.Forms.DockStyle.Left;
            this.OTScrewS4.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTScrewS4.Location = new System.Drawing.Point(81, 3);
            this.OTScrewS4.Name = "OTScrewS4";
            this.OTScrewS4.Size = new System.Drawing.Size(50, 22);
            this.OTScrewS4.TabIndex = 17;
            this.OTScrewS4.Text = "0.0";
            this.OTScrewS4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OTScrewS4_KeyPress);
            // 
            // lblOutputFlag1
            // 
            this.lblOutputFlag1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOutputFlag1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputFlag1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblOutputFlag1.Location = new System.Drawing.Point(105, 111);
            this.lblOutputFlag1.Name = "lblOutputFlag1";
            this.lblOutputFlag1.Size = new System.Drawing.Size(41, 16);
            this.lblOutputFlag1.TabIndex = 8;
            this.lblOutputFlag1.Text = "计算值";
            // 
            // lblInputFlag1
            // 
            this.lblInputFlag1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblInputFlag1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInputFlag1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblInputFlag1.Location = new System.Drawing.Point(105, 84);
            this.lblInputFlag1.Name = "lblInputFlag1";
            this.lblInputFlag1.Size = new System.Drawing.Size(41, 16);
            this.lblInputFlag1.TabIndex = 7;
            this.lblInputFlag1.Text = "输入值";
            // 
            // tbOutputFLag
            // 
            this.tbOutputFLag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbOutputFLag.Enabled = false;
            this.tbOutputFLag.Location = new System.Drawing.Point(75, 108);
            this.tbOutputFLag.Name = "tbOutputFLag";
            this.tbOutputFLag.Size = new System.Drawing.Size(24, 21);
            this.tbOutputFLag.TabIndex = 6;
            // 
            // tbInputFlag
            // 
            this.tbInputFlag.BackColor = System.Drawing.Color.White;
            this.tbInputFlag.Enabled = false;
            this.tbInputFlag.Location = new System.Drawing.Point(75, 81);
            this.tbInputFlag.Name = "tbInputFlag";
            this.tbInputFlag.Size = new System.Drawing.Size(24, 21);
            this.tbInputFlag.TabIndex = 5;
            // 
            // picBaseMap1
            // 
            this.picBaseMap1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.picBaseMap1.Image = global::SyneMex.Properties.Resources.two_no2;
            this.picBaseMap1.Location = new System.Drawing.Point(67, 69);
            this.picBaseMap1.Name = "picBaseMap1";
            this.picBaseMap1.Size = new System.Drawing.Size(599, 472);
            this.picBaseMap1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBaseMap1.TabIndex = 4;
            this.picBaseMap1.TabStop = false;
            // 
            // ucOTScrew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.menuType1Groupbox01);
            this.Name = "ucOTScrew";
            this.Size = new System.Drawing.Size(615, 515);
            this.menuType1Groupbox01.ResumeLayout(false);
            this.menuType1Groupbox01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tbPanel112.ResumeLayout(false);
            this.tbPanel111.ResumeLayout(false);
            this.tbPanel111.PerformLayout();
            this.tbPanel110.ResumeLayout(false);
            this.tbPanel110.PerformLayout();
            this.tbPanel109.ResumeLayout(false);
            this.tbPanel109.PerformLayout();
            this.tbPanel108.ResumeLayout(false);
            this.tbPanel108.PerformLayout();
            this.tbPanel107.ResumeLayout(false);
            this.tbPanel107.PerformLayout();
            this.tbPanel106.ResumeLayout(false);
            this.tbPanel106.PerformLayout();
            this.tbPanel105.ResumeLayout(false);
            this.tbPanel105.PerformLayout();
            this.tbPanel104.ResumeLayout(false);
            this.tbPanel104.PerformLayout();
            this.tbPanel103.ResumeLayout(false);
            this.tbPanel103.PerformLayout();
            this.tbPanel102.ResumeLayout(false);
            this.tbPanel102.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBaseMap1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The group box holds every other control. Its negative offset pushes its caption and
        /// top-left border outside the visible area of this control.
        /// </summary>
        public System.Windows.Forms.GroupBox menuType1Groupbox01;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.Label OTScrewJ5Name;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public System.Windows.Forms.Label OTScrewJ1Name;
        public System.Windows.Forms.TableLayoutPanel tbPanel112;
        public System.Windows.Forms.Label OTScrewJ6Name;
        /// <summary>
        /// J1 to J9 are read-only and share the yellow background that tbOutputFLag shows as the
        /// legend for computed values. Nothing in this class writes to them.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewJ3;
        public System.Windows.Forms.TextBox OTScrewJ2;
        public System.Windows.Forms.TextBox OTScrewJ5;
        /// <summary>
        /// J9 and J8 start hidden and appear only while the economizer box is checked.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewJ9;
        public System.Windows.Forms.TextBox OTScrewJ8;
        public System.Windows.Forms.TextBox OTScrewJ4;
        public System.Windows.Forms.TextBox OTScrewJ7;
        public System.Windows.Forms.TextBox OTScrewJ6;
        public System.Windows.Forms.TextBox OTScrewJ1;
        public System.Windows.Forms.Label OTScrewJ3Unit;
        public System.Windows.Forms.Label OTScrewJ5Unit;
        public System.Windows.Forms.Label OTScrewJ2Unit;
        public System.Windows.Forms.Label OTScrewJ9Unit;
        public System.Windows.Forms.Label OTScrewJ8Unit;
        public System.Windows.Forms.Label OTScrewJ4Unit;
        public System.Windows.Forms.Label OTScrewJ7Unit;
        public System.Windows.Forms.Label OTScrewJ9Name;
        public System.Windows.Forms.Label OTScrewJ8Name;
        public System.Windows.Forms.Label OTScrewJ6Unit;
        public System.Windows.Forms.Label OTScrewJ4Name;
        public System.Windows.Forms.Label OTScrewJ1Unit;
        public System.Windows.Forms.Label OTScrewJ7Name;
        public System.Windows.Forms.Label OTScrewJ3Name;
        public System.Windows.Forms.Label OTScrewJ2Name;
        public System.Windows.Forms.Label OTScrewlblPart7;
        public System.Windows.Forms.Label OTScrewS15Unit;
        /// <summary>
        /// S15 starts with the text '0.0', so it is not empty even before it is shown.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewS15;
        public System.Windows.Forms.TableLayoutPanel tbPanel111;
        public System.Windows.Forms.Label OTScrewS15Name;
        public System.Windows.Forms.Label OTScrewS14Unit;
        public System.Windows.Forms.TextBox OTScrewS14;
        public System.Windows.Forms.TableLayoutPanel tbPanel110;
        public System.Windows.Forms.Label OTScrewS14Name;
        /// <summary>
        /// This is the economizer check box. This class keeps its state nowhere else, so other code
        /// reads Checked here to learn which diagram is shown.
        /// </summary>
        public System.Windows.Forms.CheckBox OTScrewS7Name;
        public System.Windows.Forms.Label OTScrewlblPart3;
        public System.Windows.Forms.Label OTScrewlblPart6;
        public System.Windows.Forms.Label OTScrewlblPart4;
        public System.Windows.Forms.Label OTScrewlblPart5;
        public System.Windows.Forms.Label OTScrewlblPart2;
        public System.Windows.Forms.Label OTScrewlblPart1;
        /// <summary>
        /// Its items are 2950 and 3550, and with DropDownList style its text is one of them or
        /// empty.
        /// </summary>
        public System.Windows.Forms.ComboBox OTScrewS2;
        public System.Windows.Forms.TableLayoutPanel tbPanel109;
        public System.Windows.Forms.Label OTScrewS13Name;
        public System.Windows.Forms.Label OTScrewS12Unit;
        public System.Windows.Forms.TextBox OTScrewS12;
        public System.Windows.Forms.TableLayoutPanel tbPanel108;
        public System.Windows.Forms.Label OTScrewS12Name;
        public System.Windows.Forms.Label OTScrewS11Unit;
        public System.Windows.Forms.TextBox OTScrewS11;
        public System.Windows.Forms.TableLayoutPanel tbPanel107;
        public System.Windows.Forms.Label OTScrewS11Name;
        public System.Windows.Forms.Label OTScrewS10Unit;
        /// <summary>
        /// S10 starts at '-40.0', a negative default, which is one reason the key filter lets '-'
        /// through.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewS10;
        public System.Windows.Forms.TableLayoutPanel tbPanel106;
        public System.Windows.Forms.Label OTScrewS10Name;
        public System.Windows.Forms.TableLayoutPanel tbPanel105;
        public System.Windows.Forms.Label OTScrewS9Name;
        public System.Windows.Forms.Label OTScrewS8Name;
        public System.Windows.Forms.Label OTScrewS9Unit;
        public System.Windows.Forms.TextBox OTScrewS9;
        public System.Windows.Forms.Label OTScrewS8Unit;
        public System.Windows.Forms.TextBox OTScrewS8;
        public System.Windows.Forms.Label OTScrewS6Unit;
        public System.Windows.Forms.TextBox OTScrewS6;
        public System.Windows.Forms.TableLayoutPanel tbPanel104;
        public System.Windows.Forms.Label OTScrewS6Name;
        public System.Windows.Forms.Label OTScrewS5Unit;
        /// <summary>
        /// S5 starts as '35' with no decimal part, unlike the '0.0' style of the other defaults.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewS5;
        public System.Windows.Forms.TableLayoutPanel tbPanel103;
        public System.Windows.Forms.Label OTScrewS5Name;
        public System.Windows.Forms.TableLayoutPanel tbPanel102;
        public System.Windows.Forms.Label OTScrewS4Name;
        public System.Windows.Forms.Label OTScrewS4Unit;
        public System.Windows.Forms.TextBox OTScrewS4;
        public System.Windows.Forms.Label lblOutputFlag1;
        public System.Windows.Forms.Label lblInputFlag1;
        /// <summary>
        /// This and tbInputFlag are disabled colour swatches that form a legend: white marks input
        /// fields and yellow marks computed ones.
        /// </summary>
        public System.Windows.Forms.TextBox tbOutputFLag;
        public System.Windows.Forms.TextBox tbInputFlag;
        /// <summary>
        /// The economizer handler replaces its Image. The designer sets two_no2, which matches the
        /// unchecked start.
        /// </summary>
        public System.Windows.Forms.PictureBox picBaseMap1;
        /// <summary>
        /// Unlike the toggled economizer fields, this picture is never hidden by the economizer
        /// handler.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// These labels are private. Only the code in this class can change them.
        /// </summary>
        private System.Windows.Forms.Label OTScrewS2Name;
        private System.Windows.Forms.Label OTScrewS3Name;
        private System.Windows.Forms.Label OTScrewS31Unit;
        private System.Windows.Forms.Label OTScrewS31Name;
        private System.Windows.Forms.Label OTScrewS3Unit;
        /// <summary>
        /// S31 and S3 are both read-only and start at '100'. Their key filter only matters if
        /// ReadOnly is cleared.
        /// </summary>
        public System.Windows.Forms.TextBox OTScrewS31;
        public System.Windows.Forms.TextBox OTScrewS3;
        /// <summary>
        /// No items are added to S13 in this class, so its list must be filled elsewhere before a
        /// value can be picked.
        /// </summary>
        public System.Windows.Forms.ComboBox OTScrewS13;
        private System.Windows.Forms.Label OTScrewS2Unit;
    }
}

/*
 * Modal WinForms dialog that shows a read-only description above a single text box, with an
 * optional check box. The static Show builds a dialog, shows it and returns the typed text, or
 * null if the dialog ends any other way than OK. The accept button has no DialogResult of its own,
 * so OK is set only by its click handler, after the text passes the optional regex Pattern.
 * Closing via the cancel button or Escape yields Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelmeRia.Util;

namespace PelmeRia.IO
{
    public  class InputBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnAccept;
        private Button btnCancel;
        private TextBox tbxDescription;
        private TextBox tbxData;
        private CheckBox CheckBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.tbxData = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.CheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbxDescription
            // 
            this.tbxDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxDescription.Location = new System.Drawing.Point(12, 9);
            this.tbxDescription.Multiline = true;
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.ReadOnly = true;
            this.tbxDescription.Size = new System.Drawing.Size(311, 53);
            this.tbxDescription.TabIndex = 3;
            // 
            // tbxData
            // 
            this.tbxData.Location = new System.Drawing.Point(12, 71);
            this.tbxData.Name = "tbxData";
            this.tbxData.Size = new System.Drawing.Size(311, 21);
            this.tbxData.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAccept.Location = new System.Drawing.Point(167, 98);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "确定(&C)";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // CheckBox
            // 
            this.CheckBox.AutoSize = true;
            this.CheckBox.Location = new System.Drawing.Point(12, 105);
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.Size = new System.Drawing.Size(72, 16);
            this.CheckBox.TabIndex = 4;
            this.CheckBox.Text = "不再提示";
            this.CheckBox.UseVisualStyleBackColor = true;
            // 
            // InputBox
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(335, 133);
            this.Controls.Add(this.CheckBox);
            this.Controls.Add(this.tbxData);
            this.Controls.Add(this.tbxDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入框";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setting null or empty text hides the check box, which is how Show keeps it out of sight.
        /// </summary>
        public string CheckBoxText
        {
            set {
                this.CheckBox.Text = value;
                this.CheckBox.Visible = !string.IsNullOrEmpty(value);
            }
            get {
                return this.CheckBox.Text;
            }
        }

        public bool Checked
        {
            set { this.CheckBox.Checked = value; }
            get { return this.CheckBox.Checked; }
        }

        public string Description
        {
            get { return tbxDescription.Text; }
            set
            {
                tbxDescription.Text = value;
            }
        }

        public string Data
        {
            set
            {
                tbxData.Text = value;
            }
            get { return tbxData.Text; }
        }

        public InputBox()
        {
            this.InitializeComponent();
            ControlHelper.RegistRememberText(this.tbxData);
        }

        public static string Show(string description, string defaultValue = null, string title = null, string pattern = null, IWin32Window owner = null)
        {
            using (var dialog = new InputBox())
            {
                dialog.Text = title;
                dialog.tbxDescription.Text = description;
                // A null default leaves whatever text the box already holds after construction.
                if (defaultValue != null) dialog.tbxData.Text = defaultValue;
                dialog.Pattern = pattern;
                dialog.CheckBoxText = string.Empty;

                // Stays null unless the dialog returns OK.
                string result = default(string);

                Native.SetForegroundWindow(dialog.Handle);
                // Without an owner, CenterParent has no parent to center on, so the dialog is
                // centered on the screen instead.
                if (owner == null) dialog.StartPosition = FormStartPosition.CenterScreen;

                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    result = dialog.tbxData.Text;
                }

                return result;
            }
        }
        /// <summary>
        /// Regex the entered text must match before OK is accepted; null disables the check.
        /// </summary>
        public string Pattern;
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Moves focus to the input box once the form is visible, so typing goes straight
            // there.
            this.tbxData.Focus();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // On a mismatch the handler returns early: the dialog stays open with DialogResult
            // unset, and the user can correct the input.
            if (Pattern != null && !RegexHelper.IsMatch(this.tbxData.Text, Pattern))
            {
                ValidateHelper.ShowValidateInfo("输入的数据不符合要求!", "验证数据错误", this.tbxData);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

}

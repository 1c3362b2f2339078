/*
 * Shows a warning balloon under a control that failed validation, and reuses one ToolTip per
 * control across calls. The shared dictionary is locked whenever it is read or written. When the
 * control is disposed, its entry is removed and its ToolTip is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelmeRia.Util
{
    /// <summary>
    /// 数据验证帮助类
    /// </summary>
    public static class ValidateHelper
    {
        private static Dictionary<Control, ToolTip> tips = new Dictionary<Control, ToolTip>();

        /// <summary>
        /// 在控件旁显示验证信息（标题为caption的气球提示，持续3秒），并把焦点放回该控件
        /// </summary>
        public static void ShowValidateInfo(string message, string caption, Control control)
        {
            ToolTip tip;
            lock (tips)
            {
                // One ToolTip per control, released with the control.
                if (!tips.TryGetValue(control, out tip))
                {
                    tip = new ToolTip();
                    tip.IsBalloon = true;
                    tip.ToolTipIcon = ToolTipIcon.Warning;
                    tips[control] = tip;
                    control.Disposed += delegate(object sender, EventArgs e)
                    {
                        lock (tips)
                            tips.Remove(control);
                        tip.Dispose();
                    };
                }
            }
            tip.ToolTipTitle = caption;
            // Focus and select-all let the user type straight over the rejected value.
            control.Focus();
            if (control is TextBoxBase)
                ((TextBoxBase)control).SelectAll();
            // The balloon sits at the control's bottom-left corner (x 0, y Height) and shows for
            // 3000 ms. The title set above stays on the reused ToolTip until the next call changes
            // it.
            tip.Show(message, control, 0, control.Height, 3000);
        }
    }
}

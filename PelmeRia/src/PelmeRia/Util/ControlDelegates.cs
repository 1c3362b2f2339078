using System;
using System.Windows.Forms;

namespace PelmeRia.Util
{
    /// <summary>
    /// ControlHelper.EnumControls 对每个控件调用的方法
    /// </summary>
    public delegate void EnumControlMethodHandler(Control control);

    /// <summary>
    /// 无参数、有返回值的方法（ControlHelper.InvokeRet）
    /// </summary>
    public delegate object InvokeNonePararmHandle();

    /// <summary>
    /// 全局热键的组合键，值即 RegisterHotKey 的 fsModifiers（Win32 MOD_*）
    /// </summary>
    [Flags]
    public enum HotKeyModifiers
    {
        Alt = 0x1,
        Control = 0x2,
        Shift = 0x4,
        Win = 0x8
    }
}

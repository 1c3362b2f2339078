/*
 * Declares the Win32 window-long index values, where the DWLP entries are non-negative dialog
 * offsets, and the eight edges or corners a window can be resized from.
 */
using System.Windows.Forms;

namespace SyneMex.Common
{
    public enum WindowLongFlags : int
    {
        GWL_EXSTYLE = -20,
        GWLP_HINSTANCE = -6,
        GWLP_HWNDPARENT = -8,
        GWL_ID = -12,
        GWL_STYLE = -16,
        GWL_USERDATA = -21,
        GWL_WNDPROC = -4,
        DWLP_USER = 0x8,
        DWLP_MSGRESULT = 0x0,
        DWLP_DLGPROC = 0x4
    }

    /// <summary>
    /// 调整窗体大小的方向
    /// </summary>
    public enum ResizeDirection
    {
        Left = 1, Right, Top, TopLeft, TopRight, Bottom, BottomLeft, BottomRight
    }      
}

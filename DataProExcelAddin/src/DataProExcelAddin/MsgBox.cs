/*
 * Shows a DevExpress message box owned by a raw window handle, such as Excel's hwnd, by wrapping
 * the int in a minimal IWin32Window.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace DataProExcelAddin
{
    /// <summary>
    /// 以 Excel 主窗口为父窗口的消息框。
    /// </summary>
    internal static class MsgBox
    {
        public static DialogResult Show(int hwnd, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(new ExcelWindow { Handle = new IntPtr(hwnd) }, text, caption, buttons, icon);
        }

        private class ExcelWindow : IWin32Window
        {
            public IntPtr Handle { get; set; }
        }
    }
}

/*
 * Wraps a raw window handle as an IWin32Window, so WinForms forms and DevExpress message boxes can
 * be shown owned by that window.
 */
using System;
using System.Windows.Forms;

namespace JaldeRix
{
    public class SmmWinWrap : IWin32Window
    {
        private IntPtr _hWnd;

        public SmmWinWrap(IntPtr handle)
        {
            _hWnd = handle;
        }

        /// <summary>
        /// The int handle is widened to IntPtr.
        /// </summary>
        public SmmWinWrap(int handle)
        {
            _hWnd = new IntPtr(handle);
        }

        public IntPtr Handle => _hWnd;

        public void Show(Form frm)
        {
            frm.Show(this);
        }

        /// <summary>
        /// Blocks until closed and returns the button pressed.
        /// </summary>
        public DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(this, text, caption, buttons, icon);
        }

    }
}

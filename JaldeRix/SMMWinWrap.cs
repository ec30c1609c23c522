/*
 * Wraps a native window handle as an IWin32Window so forms and DevExpress message boxes can be
 * owned by that window. The parameterless and Int32 constructors give the private look-and-feel
 * its skin; the IntPtr constructor does not chain to them, so that setup is skipped and only the
 * handle is stored.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace JaldeRix
{
    public class EVRIVOWinWrap : IWin32Window
    {
        private IntPtr _handle;
        private UserLookAndFeel _lookAndFeel = new UserLookAndFeel(null);

        public EVRIVOWinWrap()
        {
            _lookAndFeel.UseDefaultLookAndFeel = false;
            this._lookAndFeel.SetSkinStyle(GalmeDor.SMMSkinDll.SkinMaker.Skin());
        }

        public EVRIVOWinWrap(IntPtr handle)
        {
            _handle = handle;
        }

        public EVRIVOWinWrap(Int32 handle) : this()
        {
            _handle = new IntPtr(handle);
        }

        public IntPtr Handle
        {
            get { return _handle; }
        }

        public void Show(Form frm)
        {
            frm.Show(this);
        }

        /// <summary>
        /// Passes the caller's buttons and icon straight to XtraMessageBox.Show with this window as
        /// owner; the private look-and-feel is not applied here.
        /// </summary>
        public DialogResult ShowDialog(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = caption;
            args.Text = text;
            args.Buttons = new DialogResult[] { DialogResult.OK };
            args.ImageOptions.MessageBoxIcon = icon;

            return XtraMessageBox.Show(this, text, caption, buttons, icon);
        }

        /// <summary>
        /// Always offers a single OK button and applies the private look-and-feel, so the box uses
        /// the skin set in the constructor when one was set.
        /// </summary>
        public DialogResult ShowOKDialog(String text, String caption, MessageBoxIcon icon)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = caption;
            args.Text = text;
            args.Buttons = new DialogResult[] { DialogResult.OK };
            args.LookAndFeel = _lookAndFeel;
            args.Owner = this;
            args.ImageOptions.MessageBoxIcon = icon;

            return XtraMessageBox.Show(args);
        }
    }
}

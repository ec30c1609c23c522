/*
 * Helpers that react to a change of logged-in user by posting work to a form's UI thread with
 * BeginInvoke: disabling every SimpleButton in a form, enabling a form only while both a user name
 * and a token are set, opening the login dialog, and closing a form. BeginInvoke throws
 * InvalidOperationException if the form's handle has not been created. Also holds a grid-column
 * wrapper, an empty SearchLookUpEdit subclass and a 16x16 bitmap factory.
 */
using System;
using System.Windows.Forms;
using GalmeDor;
using JaldeRix.Views;

namespace LanvoVia
{
    /// <summary>
    /// 登录用户变化时数据窗体的处理：按钮置灰
    /// </summary>
    internal static class Ultimate
    {
        public static void CloseButtons(Form form) => form.BeginInvoke(new Action(() =>
        {
            foreach (var button in Controls<DevExpress.XtraEditors.SimpleButton>(form)) button.Enabled = false;
        }));

        /// <summary>
        /// Depth-first walk that yields each matching control before its descendants, so buttons
        /// inside nested containers are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> Controls<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var child in Controls<T>(c)) yield return child;
            }
        }
    }

    /// <summary>
    /// 登录用户变化时选项窗体的处理：未登录时窗体不可用
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// The form is enabled only when both values are non-empty; either one empty disables it.
        /// </summary>
        public static void SetFormEnabled(Form form) => form.BeginInvoke(new Action(() =>
            form.Enabled = !string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) && !string.IsNullOrEmpty(Basis.EVRIVOBaseToken)));
    }

    /// <summary>
    /// 登录用户变化时数据窗体的处理：打开登录窗体
    /// </summary>
    internal static class EVRIVOXtraUtils
    {
        /// <summary>
        /// The login dialog is shown modally with the given form as owner.
        /// </summary>
        public static void FormLogin(Form owner) => owner.BeginInvoke(new Action(() => new EVRIVOLogin(Basis.EVRIVOBaseLang).ShowDialog(owner)));
    }

    /// <summary>
    /// 表格列菜单项所属的列
    /// </summary>
    internal class MenuColumnInfo
    {
        public MenuColumnInfo(DevExpress.XtraGrid.Columns.GridColumn column)
        {
            Column = column;
        }

        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
    }

    /// <summary>
    /// 带搜索弹出框的指标选择控件
    /// </summary>
    public class SearchLookUpEditEx : DevExpress.XtraEditors.SearchLookUpEdit
    {
    }
}

namespace 꽊
{
    /// <summary>
    /// 登录用户变化时选项窗体的处理：关闭窗体
    /// </summary>
    internal static class 꽊
    {
        public static void bu(Form form) => form.BeginInvoke(new Action(form.Close));
    }

    /// <summary>
    /// 选项窗体的提示图标。图片文件不在仓库中：为空白占位图。
    /// </summary>
    internal static class 꽒
    {
        /// <summary>
        /// Each call returns a new bitmap, which the caller owns and disposes.
        /// </summary>
        public static System.Drawing.Bitmap 꽣() => new System.Drawing.Bitmap(16, 16);
    }
}

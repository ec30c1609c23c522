/*
 * Helpers for the indicator form that refresh its grid when data changes, show a loading overlay
 * over the grid, and save the latest selection on close. A reload of the tree from cache continues
 * into a grid refresh only after it completes successfully. A grid refresh can be moved onto the
 * UI thread with BeginInvoke. Errors during the close-time save are logged and do not interrupt
 * closing.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using Microsoft.CSharp.RuntimeBinder;

using GalmeDor;

using EvroRel;

using ElveMex;

using BrabeLia;

namespace LanvoVia;

public partial class EVRIVOIndicator : XtraForm
{
    public delegate void DataTransferDelegate(string strErr);

    public delegate void WaitFormSate(bool bShow);

    private static string 拉取表页数据 = "拉取表页数据";

    private static string 从远端拉取数据的提示内容 = "从远端拉取数据的提示内容";

    private static readonly Size 单位下拉按钮样式大小 = new Size(36, 36);

    /// <summary>
    /// The tasks argument is ignored. The disposed check comes first, because BeginInvoke on a
    /// disposed form throws.
    /// </summary>
    private void RefreshGridAfterTasks(Task[] tasks)
    {
        if (IsDisposed)
        {
            return;
        }

        // Marshals RefreshGridOnUiThread onto the UI thread, because the continuation may run on a pool thread.
        BeginInvoke(new Action(RefreshGridOnUiThread));
    }

    /// <summary>
    /// True only for a modal form that is not this form.
    /// </summary>
    private bool IsOtherModalForm(Form form)
    {
        return form.Modal && form != this;
    }

    /// <summary>
    /// Catches every exception so a failed save never blocks closing; only the message text is
    /// logged.
    /// </summary>
    private void SaveLatestSelectionOnClose()
    {
        try
        {
            PersistLatestSelection();
        }
        catch (Exception ex)
        {
            LogUtil.Error("error", "保存指标窗体发生错误" + ex.Message);
        }
    }

    /// <summary>
    /// Each guard skips the refresh: the ahz flag is set, the form lacks focus, or loading has not
    /// finished. The search panel is hidden before the grid refreshes.
    /// </summary>
    private void s_OnWhChanged()
    {
        if (ahz)
        {
            return;
        }

        if (!ContainsFocus)
        {
            return;
        }

        if (IsNotLoaded())
        {
            return;
        }

        HideSearchPanel();
        RefreshGridOnChange();
    }

    private void ShowGridLoadingOverlay()
    {
        // The overlay needs a live, visible target control. The handle is kept in overlayHandle.
        if (overlayTarget is null || overlayTarget.IsDisposed ||
            !overlayTarget.Visible || !ahy)
        {
            return;
        }

        overlayHandle = SplashScreenManager.ShowOverlayForm(overlayTarget, CreateOverlayOptions());
    }

    private async Task ReloadCacheAndRefreshGridAsync()
    {
        // With OnlyOnRanToCompletion, a faulted or canceled ReloadTreeFromCache() task skips the continuation, and
        // this await then throws TaskCanceledException.
        await ReloadTreeFromCache().ContinueWith(RefreshGridAfterTasks,
            TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    /// <summary>
    /// Chosen by ContinueWith above because it takes a single Task; unlike the array overload, it
    /// does not marshal to the UI thread itself.
    /// </summary>
    private void RefreshGridAfterTasks(Task ts)
    {
        RefreshGridAfterCacheUpdate();
    }

    /// <summary>
    /// A bare object replaces the previous data source so the tree no longer shows it.
    /// </summary>
    private void ResetSubjectTreeSource()
    {
        subjectTree.DataSource = new object();
    }

    private void ShowSavedMessage()
    {
        XtraMessageBox.Show(
            this,
            Text_("已保存指标要素"),
            Text_("提示"),
            MessageBoxButtons.OK,
            MessageBoxIcon.Exclamation);
    }

    private void ClearSubjectTreeSource()
    {
        subjectTree.DataSource = new object();
    }

    private void setByValExpand()
    {
        ExpandAllPaths();
    }
}

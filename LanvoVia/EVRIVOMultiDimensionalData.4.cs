/*
 * Provides background-loading glue and small helpers for the multidimensional data form. Two async
 * methods start a load task and attach a continuation that runs only if that task completes
 * without fault or cancellation, so a failed load skips the binding step. Two callbacks ignore the
 * task array they receive and end the wait state. Other helpers reset tree data sources, show a
 * localized warning and test whether a form is a modal dialog other than this one.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    public partial class EVRIVOMultiDimensionalData : DevExpress.XtraEditors.XtraForm
    {
        private static string LastFilter;
        private static string MulEntQuotaTreeFilter;

        public delegate void DataTransferDelegate(string strErr);

        public delegate void WaitFormSate(bool bShow);

        private void FillTreeViewData(Task[] obj)
        {
            HideWait();
            wj = false;
            WaitFormVisibility(false);
        }

        private void FillMulEntData(Task[] obj)
        {
            HideWait();
            wj = false;
            WaitFormVisibility(false);
        }

        /// <summary>
        /// If InitializeDbData faults or is canceled, GetRemoteData never runs and awaiting this
        /// method throws TaskCanceledException instead of the original error.
        /// </summary>
        private async Task DoViewOption()
        {
            //到报表管理器中获取视图选项
            await InitializeDbData().ContinueWith(
                GetRemoteData,
                TaskContinuationOptions.OnlyOnRanToCompletion
                );

        }

        private void GetRemoteData(Task t)
        {
            LoadRemoteData();
        }

        //后台执行 数据获取 绑定指标
        private async Task TreeViewDataBindingMethod()
        {
            // Same pattern: BindTreeViewData runs only after GetTreeViewData completes
            // successfully.
            await GetTreeViewData().ContinueWith(
                OnTreeViewDataLoaded,
                TaskContinuationOptions.OnlyOnRanToCompletion
                );

        }

        private void OnTreeViewDataLoaded(Task t)
        {
            BindTreeViewData();
        }

        //清空指标
        private void ClearTree()
        {
            // Replacing the source with a plain object drops the previous tree data; ReDrawTree
            // does exactly the same.
            acs.DataSource = new object();
        }

        private void ShowDoneException()
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(
                        this,
                        this.GetLangString("Prompt_doneException"),
                        this.GetLangString("Prompt_alarmTitle"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
        }

        //清空指标
        private void ClearMulEntTree()
        {
            act.DataSource = new object();
        }

        //重绘指标树
        private void ReDrawTree()
        {
            acs.DataSource = new object();
        }

        //树反选
        private void ReverseSelectedQuota()
        {
            treeViewBind();
        }

        private bool GetTreeViewNodes(Form sender)
        {
            // False for a non-modal sender and for this form itself.
            return (sender.Modal && sender != this);
        }
    }

}

/*
 * Wraps up and restarts the form's background work. Query and export completion run the same
 * steps: update the data view, set ajm to false, then hide the wait form. RefreshData loads the
 * indicators and then rebuilds the tree on the UI thread.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GalmeDor;
using ElveMex;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace LanvoVia
{
    public partial class EVRIVOStandardIndicators : DevExpress.XtraEditors.XtraForm
    {
        static string TypeCodeColumnName = "TypeCode";
        static string stFixedColumnName = "ColName";

        #region Event 事件 

        #region "一级事件"
        private static ProExportOptions proExportOptions = new ProExportOptions();

        #endregion

        private void OnQueryTasksCompleted(Task[] tasks)
        {
            this.UpdateDataView();
            ajm = false;
            ShowWaitForm(false);
        }

        private void OnExportTasksCompleted(Task[] tasks)
        {
            this.UpdateDataView();
            ajm = false;
            ShowWaitForm(false);
        }

        private async Task RefreshData()
        {
            // The continuation runs only after a successful load, on the captured UI context, so
            // the tree is touched on its own thread. A faulted load skips it, and the await then
            // throws a cancellation exception.
            await this.LoadIndicatorsAsync().ContinueWith(this.OnIndicatorsLoaded, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void OnIndicatorsLoaded(Task task)
        {
            RefreshDataTreeList();
        }


        private void 刷新栏目条数()
        {
            aoz.DataSource = new object();
        }

        private void ReloadData()
        {
            LoadData();
        }

        private bool IsOtherModalForm(Form form)
        {
            // A modal dialog counts only if it is not this form, so this form returns false even
            // while shown modally.
            return form.Modal && form != this;
        }


        public delegate void DataTransferDelegate(string strErr);

        public delegate void WaitFormSate(bool bShow);

        #endregion
    }
}

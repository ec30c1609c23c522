/*
 * Part of a DevExpress form that reloads quota data. PopDbInfoDataAsync awaits DataMethod and then
 * runs RespQuotaTypeInit, while the Task[] handlers rebind the data, reset auv and hide the sign.
 */
using DevExpress.XtraEditors;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    public partial class SMMSeasonalAnalysis : XtraForm
    {
        public delegate void DataTransferDelegate(string strErr);
        public delegate void WaitFormSate(bool bShow);

        static string mUnitQuaId = $"QUOTA00301";
        static string mYearTimeRespCode = $"Year";

        //委托
        private void DataTransferWaitFormClose(Task[] task)
        {
            DataBind();
            auv = false;
            SetSignVisible(false);
        }
        //委托
        private void OnDataTransferTasksCompleted(Task[] task)
        {
            DataBind();
            auv = false;
            SetSignVisible(false);
        }
        private async Task PopDbInfoDataAsync()
        {
            // The lambda passes a single Task, so the Task overload runs, not the Task[] one. If
            // DataMethod faults or is canceled, the continuation is canceled and this await throws
            // TaskCanceledException.
            await DataMethod()
                .ContinueWith(task => DataTransferWaitFormClose(task),
                TaskContinuationOptions.OnlyOnRanToCompletion);
        }
        //委托
        private void DataTransferWaitFormClose(Task task)
        {
            RespQuotaTypeInit();
        }

        private void ClearTreeDataSource()
        {
            // Assigns a new empty object rather than null.
            bae.DataSource = new object();
        }

        private void ReloadData()
        {
            RefreshQuotaData();
        }

        private bool IsOtherModalForm(Form form)
        {
            // This form itself returns false even while it is shown modally.
            return form.Modal && form != this;
        }
    }
}

using DevExpress.XtraEditors;
using System.Drawing;
using System.Threading.Tasks;

namespace LanvoVia
{
    public partial class EVRIVOAnnouncement : XtraForm
    {

        /// <summary>
        /// Static, so one brush is shared by every window instance.
        /// </summary>
        private static Brush panel_back_Brush = new SolidBrush(Color.FromArgb(96, 196, 71));

        /// <summary>
        /// The tasks argument is not read; this passes false to SetWaitAnimation.
        /// </summary>
        private void HideWaitAnimation(Task[] tasks)
        {
            SetWaitAnimation(false);
        }
        /// <summary>
        /// Awaiting the load lets callers continue only after the list has finished loading.
        /// </summary>
        private async Task refreshQuotaDataChange()
        {
            await loadQuotaDataChange();
        }
        private async Task refreshQuotaNewChange()
        {
            await loadQuotaNewChange();
        }

        private async Task refreshQuotaStopChange()
        {
            await loadQuotaStopChange();
        }

        private async Task refreshQuotaInfoChange()
        {
            await loadQuotaInfoChange();
        }

        private async Task refreshInnerNotice()
        {
            await loadInnerNotice();
        }

        private void hideDataChangePanes()
        {
            // Expects four panes named notice1_0 to notice1_3 directly in noticePaneHost's controls, each a
            // DataChangeNoticePane; a missing or differently typed one gives a null and throws.
            for (int i = 0; i < 4; i++)
            {
                (this.noticePaneHost.Controls[string.Format("notice1_{0}", i)] as DataChangeNoticePane).Visible = false;
            }
        }

        // 定义一个委托用于等待窗口的显示
        public delegate void WaitFormSate(bool bShow);
    }
}

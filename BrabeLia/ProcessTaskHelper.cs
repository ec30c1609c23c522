/*
 * Runs an IBackWork under the modal SmmProcShow progress form and returns once the form closes.
 */
using EvroRel;
using System;

namespace BrabeLia
{
    public class ProcessTaskHelper
    {
        /// <summary>
        /// 后台处理任务进度信息
        /// </summary>
        /// <param name="bg"></param>
        public static void RunMyWork(IBackWork bg)
        {
            // A null job shows nothing and returns at once.
            if (bg == null)
            {
                return;
            }
            var procShow = new SmmProcShow(bg);
            try
            {
                procShow.ShowDialog();
            }
            catch (Exception)
            {
                // An exception from the dialog closes the form instead of propagating.
                procShow?.Close();
            }
        }

        public static void RunMyWork(IBackWork bg, NetOffice.ExcelApi.Worksheet actsheet)
        {
            if (bg == null)
            {
                return;
            }
            var procShow = new SmmProcShow(bg);
            try
            {
                procShow.ShowDialog();
            }
            catch (Exception)
            {
                procShow?.Close();
            }
            // Brings the given worksheet back to the front after the dialog, including when the
            // dialog failed.
            actsheet.Activate();
        }
    }
}

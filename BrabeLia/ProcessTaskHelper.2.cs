/*
 * Runs an IBackWork inside the modal SmmProcShow progress dialog, blocking the caller until the
 * dialog closes; an exception escaping ShowDialog is swallowed after closing the form, and a null
 * work item does nothing.
 */
namespace BrabeLia
{
    using NetOffice.ExcelApi;
    using BrabeLia;
    using System;

    public class ProcessTaskHelper
    {
        public static void RunMyWork(IBackWork bg)
        {
            if (bg != null)
            {
                SmmProcShow show = new SmmProcShow(bg);
                try
                {
                    show.ShowDialog();
                }
                catch (Exception)
                {
                    if (show != null)
                    {
                        show.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same as above, then makes actsheet the active worksheet; that activation is skipped when
        /// bg is null.
        /// </summary>
        public static void RunMyWork(IBackWork bg, Worksheet actsheet)
        {
            if (bg != null)
            {
                SmmProcShow show = new SmmProcShow(bg);
                try
                {
                    show.ShowDialog();
                }
                catch (Exception)
                {
                    if (show != null)
                    {
                        show.Close();
                    }
                }
                actsheet.Activate();
            }
        }
    }
}

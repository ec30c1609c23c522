/*
 * Hooks workbook opening so that, on each sheet of a newly opened workbook, marked cells either
 * get a configured formula or lose their formula and take a configured value, depending on
 * AddinCfg.OptionAutoClean. A cell counts as marked when its comment text, after one configured
 * substring is replaced, starts with either of two configured prefixes. ApplyMarkedFormulas and
 * ClearMarkedFormulas share this lookup and differ only in what they write. OnWorkbookOpen
 * switches calculation off on all sheets, processes each sheet, then switches calculation back on.
 */
using System;

using GalmeDor;
using GalmeDor.Basis;

using Workbook = NetOffice.ExcelApi.Workbook;
using Worksheet = NetOffice.ExcelApi.Worksheet;
using Range = NetOffice.ExcelApi.Range;
using XlCellType = NetOffice.ExcelApi.Enums.XlCellType;

namespace LanvoVia
{
    public partial class AppBaseEvents
    {
        public static void Register()
        {
            // Each call adds one more handler, so calling Register twice would process every
            // opened workbook twice.
            ExcelApp.WorkbookOpenEvent += OnWorkbookOpen;
        }

        private static void OnWorkbookOpen(Workbook wb1)
        {
            // The option is read when each workbook opens, so changing it affects only workbooks
            // opened afterwards.
            if (AddinCfg.OptionAutoClean)
            {
                LogUtil.WriteLog(AppCfgFunc()[0], AppCfgFunc()[3]);

                // Calculation is switched off on every sheet before any sheet is changed, so no
                // recalculation runs while cells on any sheet are being rewritten.
                foreach (Worksheet wc in wb1.Sheets)
                {
                    wc.EnableCalculation = false;
                }

                foreach (Worksheet w1 in wb1.Sheets)
                {
                    ApplyMarkedFormulas(w1);
                }

                // Calculation comes back only after every sheet has been processed.
                foreach (Worksheet w2 in wb1.Sheets)
                {
                    w2.EnableCalculation = true;
                }
            }
            else
            {
                LogUtil.WriteLog(AppCfgFunc()[0], AppCfgFunc()[4]);

                var ws = wb1.Sheets;

                foreach (Worksheet sh in ws)
                {
                    sh.EnableCalculation = false;
                }

                foreach (Worksheet sh in ws)
                {
                    ClearMarkedFormulas(sh);
                }

                foreach (Worksheet sh in ws)
                {
                    sh.EnableCalculation = true;
                }
            }

        }

        /// <summary>
        /// Finds the sheet's marked cells. Each one with a non-empty Formula gets AppCfgFunc()[25]
        /// as its formula and a value picked from the first 13 characters of its comment:
        /// AppCfgFunc()[29] when they end with AppCfgFunc()[18] but not AppCfgFunc()[20], otherwise
        /// AppCfgFunc()[26].
        /// </summary>
        private static void ClearMarkedFormulas(Worksheet sheet)
        {
            int cCommentsCount = sheet.Comments.Count;
            string cFlagStr = AppCfgFunc()[19];
            string cFlagStr2 = AppCfgFunc()[21];
            string cFlagStr3 = AppCfgFunc()[17];

            // A sheet without comments is skipped before SpecialCells, which raises an error in
            // Excel when no cells match.
            if (cCommentsCount < 1)
                return;
            // SpecialCells is tried at most twice: success sets the counter to zero and each
            // failure decrements it, so two failures leave cr null and the sheet is skipped.
            int iTryCount = 2;
            Range cr = null;
            do
            {
                try
                {
                    cr = sheet.Cells.SpecialCells(XlCellType.xlCellTypeComments);
                    iTryCount = 0;
                }
                catch (Exception ex1)
                {
                    iTryCount--;
                }
            } while (iTryCount != 0);

            if (cr == null)
                return;

            try
            {
                foreach (Range rg in cr)
                {
                    string flagStr = rg.Comment?.Text();
                    if (!(string.IsNullOrEmpty(flagStr)))
                    {
                        // The configured substring is replaced by AppCfgFunc()[25] before the
                        // prefix test, and the shortened text is also what the 13-character suffix
                        // check sees.
                        flagStr = flagStr.Replace(cFlagStr3, AppCfgFunc()[25]);
                        if (flagStr.StartsWith(cFlagStr) | flagStr.StartsWith(cFlagStr2))
                        {
                            // Substring needs at least 13 characters; a shorter comment throws
                            // here, and the outer catch logs it and ends processing of this
                            // sheet's remaining cells.
                            string flagStrMore = flagStr.Substring(0, 13);
                            // Range.Formula also returns the text of a plain constant, so cells
                            // holding values are rewritten too and only empty cells are skipped.
                            if (!string.IsNullOrEmpty(rg.Formula.ToString()))
                            {
                                rg.Formula = AppCfgFunc()[25]; ;
                                if (flagStrMore.EndsWith(AppCfgFunc()[20]))
                                {
                                    rg.Value = AppCfgFunc()[26];
                                }
                                else if (flagStrMore.EndsWith(AppCfgFunc()[18]))
                                {
                                    rg.Value = AppCfgFunc()[29];
                                }
                                else
                                {
                                    rg.Value = AppCfgFunc()[26];
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops only this sheet's remaining cells; the caller still goes on to
                // the next sheet.
                LogUtil.WriteLog(AppCfgFunc()[22], ex.Message);
            }
        }

        /// <summary>
        /// Uses the same marked-cell lookup as ClearMarkedFormulas, and sets AppCfgFunc()[27] as
        /// the formula of each marked cell.
        /// </summary>
        private static void ApplyMarkedFormulas(Worksheet sheet) 
        {
            int cCommentsCount = sheet.Comments.Count;
            string cFlagStr = AppCfgFunc()[19];
            string cFlagStr2 = AppCfgFunc()[21];
            string cFlagStr3 = AppCfgFunc()[17];

            if (cCommentsCount < 1)
                return;
            int iTryCount = 2;
            Range cr = null;
            do
            {
                try
                {
                    cr = sheet.Cells.SpecialCells(XlCellType.xlCellTypeComments);
                    iTryCount = 0;
                }
                catch (Exception ex1)
                {
                    iTryCount--;
                }
            } while (iTryCount != 0);

            if (cr == null)
                return;

            try
            {
                foreach (Range rg in cr)
                {
                    string flagStr = rg.Comment?.Text();
                    if (!(string.IsNullOrEmpty(flagStr)))
                    {
                        flagStr = flagStr.Replace(cFlagStr3, AppCfgFunc()[25]);
                        if (flagStr.StartsWith(cFlagStr) | flagStr.StartsWith(cFlagStr2))
                        {
                            // Writing only when the formula differs leaves cells that already hold
                            // it untouched, so reopening a processed workbook makes no writes to
                            // them.
                            if (AppCfgFunc()[27] != rg.Formula.ToString())
                            {
                                rg.Formula = AppCfgFunc()[27];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(AppCfgFunc()[22], ex.Message);
            }

        }
    }

}

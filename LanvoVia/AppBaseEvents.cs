using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using GalmeDor;
using EvroRel;
using System;
using Application = NetOffice.ExcelApi.Application;

namespace LanvoVia
{
    public partial class AppBaseEvents
    {
        public static void Register()
        {
            // Subscribes on each call; calling Register twice would run the handler twice for
            // every opened workbook.
            Basis.ExcelApp.WorkbookOpenEvent += OnWorkbookChanged;
        }

        private static void OnWorkbookChanged(Workbook sheets)
        {
            // OptionAutoClean chooses between rewriting marked cells to the standard formula and
            // clearing their formulas into fixed values.
            if (Basis.LocalConf.OptionAutoClean)
            {
                LogUtil.Info(a.bs.껴(), a.bs.꽣());

                // Calculation is turned off on every sheet before any cell is touched and back on
                // only after all sheets are done, so edits do not trigger recalculation one cell
                // at a time.
                foreach (Worksheet sheet1 in sheets.Sheets)
                {
                    sheet1.EnableCalculation = false;
                }

                foreach (Worksheet sheet in sheets.Sheets)
                {
                    ApplySheetFormula(sheet);
                }

                foreach (Worksheet sheet1 in sheets.Sheets)
                {
                    sheet1.EnableCalculation = true;
                }
            }
            else
            {
                LogUtil.Info(a.bs.껴(), a.bs.껹());

                // If a sheet throws during the clearing loop, the loop that turns calculation back
                // on is never reached.
                Sheets ss = sheets.Sheets;

                foreach (Worksheet sheet1 in ss)
                {
                    sheet1.EnableCalculation = false;
                }

                foreach (Worksheet sheet in ss)
                {
                    ClearSheetFormulas(sheet);
                }

                foreach (Worksheet sheet1 in ss)
                {
                    sheet1.EnableCalculation = true;
                }
            }
        }
        private static void ClearSheetFormulas(Worksheet wb)
        {
            var cmnts = wb.Comments.Count;

            string pfKey = a.bs.껪();
            string pfKey_NoSM = a.bs.꼩();
            string replaceStrSM = a.bs.껭();


            // Returns early because SpecialCells throws when a sheet has no comments.
            if (cmnts < 1)
            {
                return;
            }

            // Tries SpecialCells at most twice; if both attempts throw, cells stays null and the
            // sheet is skipped.
            int retryCount = 2;
            Range cells = null;
            do
            {
                try
                {
                    cells = wb.Cells.SpecialCells(XlCellType.xlCellTypeComments);
                    retryCount = 0;
                }
                catch (Exception)
                {
                    retryCount -= 1;
                }
            } while (retryCount != 0);

            if (cells == null)
            {
                return;
            }

            try
            {
                foreach (Range cmny in cells)
                {
                    var cc = cmny.Comment?.Text();
                    if (string.IsNullOrEmpty(cc))
                    {
                        continue;
                    }

                    // The marker is stripped from the comment text before the prefix check, so
                    // either prefix may follow it.
                    cc = cc.Replace(replaceStrSM, a.bs.꽡());
                    if (!cc.StartsWith(pfKey) && !cc.StartsWith(pfKey_NoSM))
                    {
                        continue;
                    }

                    // Assumes a matched comment has at least 13 characters; a shorter one throws
                    // here, and the catch below stops the rest of the sheet's cells.
                    var spKey = cc.Substring(0, 13);

                    // Cells that already hold no formula are left as they are.
                    if (string.IsNullOrEmpty(cmny.Formula.ToString()))
                    {
                        continue;
                    }

                    // The formula is cleared before a value is written, so the cell keeps only the
                    // fixed value chosen from the key's ending.
                    cmny.Formula = a.bs.꽡();

                    if (spKey.EndsWith(a.bs.꼲()))
                    {
                        cmny.Value = a.bs.꼿();
                    }
                    else if (spKey.EndsWith(a.bs.껬()))
                    {
                        cmny.Value = a.bs.꼄();
                    }
                    else
                    {
                        cmny.Value = a.bs.꼿();
                    }
                }
            }
            catch (Exception exception)
            {
                LogUtil.Warn(a.bs.껴(), a.bs.꼦() + exception.Message);
            }
        }

        private static void ApplySheetFormula(Worksheet wb)
        {
            var cmnts = wb.Comments.Count;

            string pfKey = a.bs.껪();
            string pfKey_NoSM = a.bs.꼩();
            string replaceStrSM = a.bs.껭();

            if (cmnts < 1)
            {
                return;
            }

            int retryCount = 2;
            Range cells = null;
            do
            {
                try
                {
                    cells = wb.Cells.SpecialCells(XlCellType.xlCellTypeComments);
                    retryCount = 0;
                }
                catch (Exception)
                {
                    retryCount -= 1;
                }
            } while (retryCount != 0);

            if (cells == null)
            {
                return;
            }

            try
            {
                foreach (Range cmny in cells)
                {
                    var cc = cmny.Comment?.Text();
                    if (string.IsNullOrEmpty(cc))
                    {
                        continue;
                    }

                    cc = cc.Replace(replaceStrSM, a.bs.꽡());
                    if (!cc.StartsWith(pfKey) && !cc.StartsWith(pfKey_NoSM))
                    {
                        continue;
                    }

                    // Skips cells that already hold the standard formula, avoiding a needless
                    // write.
                    if (a.bs.꼀() == cmny.Formula.ToString())
                    {
                        continue;
                    }

                    cmny.Formula = a.bs.꼀();
                }
            }
            catch (Exception exception)
            {
                LogUtil.Warn(a.bs.껴(), a.bs.꼦() + exception.Message);
            }
        }
    }
}

/*
 * Rewrites cells that carry tagged comments on every worksheet of each workbook the Excel host
 * opens. Register hooks OnWorkbookOpen to the application's open event, and the handler picks a
 * pass from Basis.LocalConf.OptionAutoClean. When it is true, ApplySheetFormula writes one fixed
 * formula into each tagged cell; when it is false, ClearSheetFormulas replaces the formula with a
 * constant chosen from the comment's start. Both passes find cells the same way: they ask Excel
 * for commented cells and keep those whose comment begins with either of two prefixes. Calculation
 * is off on all sheets while a pass runs.
 */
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
            Basis.ExcelApp.WorkbookOpenEvent += OnWorkbookOpen;
        }

        private static void OnWorkbookOpen(Workbook workbook)
        {
            if (Basis.LocalConf.OptionAutoClean)
            {
                LogUtil.Info(a.bs.껴(), a.bs.꽣());

                // Every sheet is switched off before any is processed, so formulas written to one
                // sheet do not recalculate sheets still waiting their turn.
                foreach (Worksheet sheet1 in workbook.Sheets)
                {
                    sheet1.EnableCalculation = false;
                }

                foreach (Worksheet sheet in workbook.Sheets)
                {
                    ApplySheetFormula(sheet);
                }

                foreach (Worksheet sheet1 in workbook.Sheets)
                {
                    sheet1.EnableCalculation = true;
                }
            }
            else
            {
                LogUtil.Info(a.bs.껴(), a.bs.껹());

                Sheets sheets = workbook.Sheets;

                foreach (Worksheet sheet1 in sheets)
                {
                    sheet1.EnableCalculation = false;
                }

                foreach (Worksheet sheet in sheets)
                {
                    ClearSheetFormulas(sheet);
                }

                foreach (Worksheet sheet1 in sheets)
                {
                    sheet1.EnableCalculation = true;
                }
            }
        }
        /// <summary>
        /// For each tagged cell that holds a formula, clears the formula and writes a constant,
        /// chosen by how the first 13 characters of the comment end.
        /// </summary>
        private static void ClearSheetFormulas(Worksheet sheet)
        {
            var commentCount = sheet.Comments.Count;

            string commentPrefix = a.bs.껪();
            string commentPrefix2 = a.bs.꼩();
            string lineBreakMark = a.bs.껭();


            // Returns early for sheets without comments, because SpecialCells raises an error when
            // no cell matches.
            if (commentCount < 1)
            {
                return;
            }

            // Makes at most two attempts: a success sets retryCount to 0 and each failure
            // subtracts one, so two failures end the loop with cells still null.
            int retryCount = 2;
            Range cells = null;
            do
            {
                try
                {
                    cells = sheet.Cells.SpecialCells(XlCellType.xlCellTypeComments);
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
                // An exception from any cell stops the rest of this sheet's cells and is only
                // logged as a warning.
                foreach (Range cell in cells)
                {
                    var comment = cell.Comment?.Text();
                    if (string.IsNullOrEmpty(comment))
                    {
                        continue;
                    }

                    comment = comment.Replace(lineBreakMark, a.bs.꽡());
                    if (!comment.StartsWith(commentPrefix) && !comment.StartsWith(commentPrefix2))
                    {
                        continue;
                    }

                    // Only the ending of this 13-character key is used below to pick the value.
                    var commentKey = comment.Substring(0, 13);

                    if (string.IsNullOrEmpty(cell.Formula.ToString()))
                    {
                        continue;
                    }

                    cell.Formula = a.bs.꽡();

                    // Keys ending in neither suffix receive the same value as this first case.
                    if (commentKey.EndsWith(a.bs.꼲()))
                    {
                        cell.Value = a.bs.꼿();
                    }
                    else if (commentKey.EndsWith(a.bs.껬()))
                    {
                        cell.Value = a.bs.꼄();
                    }
                    else
                    {
                        cell.Value = a.bs.꼿();
                    }
                }
            }
            catch (Exception exception)
            {
                LogUtil.Warn(a.bs.껴(), a.bs.꼦() + exception.Message);
            }
        }

        /// <summary>
        /// Writes the formula from a.bs.꼀() into every cell tagged with either prefix, finding
        /// cells with the same lookup and retry as ClearSheetFormulas.
        /// </summary>
        private static void ApplySheetFormula(Worksheet sheet)
        {
            var commentCount = sheet.Comments.Count;

            string commentPrefix = a.bs.껪();
            string commentPrefix2 = a.bs.꼩();
            string lineBreakMark = a.bs.껭();

            if (commentCount < 1)
            {
                return;
            }

            int retryCount = 2;
            Range cells = null;
            do
            {
                try
                {
                    cells = sheet.Cells.SpecialCells(XlCellType.xlCellTypeComments);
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
                foreach (Range cell in cells)
                {
                    var comment = cell.Comment?.Text();
                    if (string.IsNullOrEmpty(comment))
                    {
                        continue;
                    }

                    comment = comment.Replace(lineBreakMark, a.bs.꽡());
                    if (!comment.StartsWith(commentPrefix) && !comment.StartsWith(commentPrefix2))
                    {
                        continue;
                    }

                    // Skips cells that already hold exactly this formula, so they are not
                    // rewritten.
                    if (a.bs.꼀() == cell.Formula.ToString())
                    {
                        continue;
                    }

                    cell.Formula = a.bs.꼀();
                }
            }
            catch (Exception exception)
            {
                LogUtil.Warn(a.bs.껴(), a.bs.꼦() + exception.Message);
            }
        }
    }
}

/*
 * Paints the selected-indicators grid by hand, builds its hover tooltips, sizes its columns, and
 * saves and restores the last selection. The row-cell draw handler sends path-column cells to the
 * type-path painter; in the common workspace it draws name cells with a count badge for paths
 * owned by other quotas. The tooltip handler lists those same paths, fills typeAllPathList in link
 * order, and HyperlinkClick takes the clicked link back to the tree. Column sizing reserves badge
 * room using the same text-size helper the painter uses. RefreshLatestContent reads the cached
 * state, sets workspaceMode, rebinds selectedIndicators, and in cloud-enterprise mode also
 * rebuilds the export titles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalmeDor;
using ElveMex;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

namespace LanvoVia {
    /// <summary>
    /// "Indicators" interface. //所有指标视图
    /// </summary>
    public partial class EVRIVOIndicator : XtraForm {
        /// <summary>
        /// Chooses which cells are painted by hand. Path-column cells go to the type-path painter
        /// in every workspace mode. Any other cell is custom drawn only if it is the name column in
        /// the common workspace and its row has at least one path owned by another quota; every
        /// other case falls back to DefaultDraw.
        /// </summary>
        private void OnProQuotaRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e) {
            if (e.Column?.FieldName == ICO_INDICATOR_CONTEXT.TEXT_QUOTE_PATH_NAME) {
                OnQuotaRowCellCustomDrawTypePath(e);
                return;
            }

            if (workspaceMode != WORKSPACE_MODE.WORKSPACE_COMMON) {
                e.DefaultDraw();
                return;
            }

            if (e.Column?.FieldName != ICO_INDICATOR_CONTEXT.TEXT_QUOTE_SHOW_NAME) {
                e.DefaultDraw();
                return;
            }

            var quotaInfo = selectedGridView.GetRow(e.RowHandle) as ProQuotaInfoShow;
            if (quotaInfo == null) {
                e.DefaultDraw();
                return;
            }

            if (quotaInfo.TypeAllPaths == null) {
                e.DefaultDraw();
                return;
            }

            // Counts only paths whose QuotaId differs from the row's own. For example, a row with
            // QuotaId A and paths A, B and C gives 2. The tooltip handler uses the same filter, so
            // the badge number matches the number of tooltip entries.
            var extraQuotaCount = 0;
            foreach (var typeAllPath in quotaInfo.TypeAllPaths) {
                if (quotaInfo.QuotaId != typeAllPath.QuotaId) {
                    extraQuotaCount++;
                }
            }

            // A row whose paths all belong to itself gets no badge and is drawn normally.
            if (extraQuotaCount <= 0) {
                e.DefaultDraw();
                return;
            }

            // With Handled set, the grid skips its own painting, so the background has to be
            // filled here before any text is drawn.
            e.Handled = true;

            var bounds = e.Bounds;
            e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), bounds);

            // Falls back to the raw cell value when the formatted display text is empty.
            var displayText = string.IsNullOrEmpty(e.DisplayText)
                ? e.CellValue?.ToString()
                : e.DisplayText;
            var countText = ICO_INDICATOR_CONTEXT.TEXT_REF_COUNT_PREFIX + extraQuotaCount;
            var countColor = Basis.COLOUR_BLUE;

            // The appearance is cloned so the alignment and trimming changes stay out of the
            // grid's shared appearance; the clone is disposed in the finally block.
            var textAppearance = (AppearanceObject)e.Appearance.Clone();
            try {
                textAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                textAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                textAppearance.Options.UseTextOptions = true;

                // The badge is measured with the same helper that CalculateReferColumnWidth uses
                // when it reserves column room.
                var countTextSize = CalculateExpandCountTextSize(e.Cache, countText, textAppearance.Font);
                var gapX = 4;
                var leftTextX = bounds.X + 2;
                var rightColumnReservedWidth = countTextSize.Width + gapX + 2;
                // Worked example: a cell 100 wide with a badge 30 wide reserves 30 + 4 + 2 = 36,
                // leaving 100 - 36 - 2 = 62 for the name. A name that measures 80 is then cut to
                // 62 with an ellipsis, and the badge starts at X + 2 + 62 + 4.
                var leftTextWidth = Math.Max(0, bounds.Width - rightColumnReservedWidth - 2);
                if (!string.IsNullOrEmpty(displayText)) {
                    var leftMaxWidth = (int)Math.Ceiling(e.Cache.CalcTextSize(displayText, textAppearance.Font).Width);
                    var leftTextDrawWidth = Math.Min(leftMaxWidth, leftTextWidth);
                    // Trimming is switched on only when the text overflows and there is room left.
                    // When the left width is 0, the text rectangle has zero width.
                    if (leftMaxWidth > leftTextWidth && leftTextWidth > 0) {
                        textAppearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                        leftTextDrawWidth = leftTextWidth;
                    }

                    var leftTextRect = new Rectangle(
                        leftTextX,
                        bounds.Y,
                        leftTextDrawWidth,
                        bounds.Height);
                    textAppearance.DrawString(e.Cache, displayText, leftTextRect);
                    leftTextX = leftTextRect.Right + gapX;
                }

                // The badge follows the text directly rather than being right-aligned. With no
                // display text it starts at bounds.X + 2.
                var countX = leftTextX;
                // Centres the badge vertically. For example, a 20-high cell with a 14-high badge
                // gets an offset of 3.
                var countY = bounds.Y + (bounds.Height - countTextSize.Height) / 2;
                var countRect = new Rectangle(countX, countY, countTextSize.Width, countTextSize.Height);

                // Draws a 1-pixel outline with corner radius 2 in the badge colour, then centres
                // the count text inside the same rectangle using a second disposable clone.
                e.Cache.DrawRoundedRectangle(countColor, 1, countRect, new DevExpress.Utils.Drawing.CornerRadius(2));
                var countAppearance = (AppearanceObject)e.Appearance.Clone();
                try {
                    countAppearance.ForeColor = countColor;
                    countAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    countAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    countAppearance.Options.UseTextOptions = true;
                    countAppearance.DrawString(e.Cache, countText, countRect);
                } finally {
                    countAppearance.Dispose();
                }
            } finally {
                textAppearance.Dispose();
            }
        }

        /// <summary>
        /// Picks the expand icon and its rectangle. When hasStatistic is true it uses the active
        /// icon at 28×10 and moves it 2 pixels further right; otherwise it uses a 14×14 icon. It
        /// returns false only when the chosen icon is null, and the caller then draws the cell
        /// normally. Example with X=10, Y=0, H=20: true gives (15,5,28,10), false gives
        /// (13,3,14,14). Math.Max keeps the icon at the top edge when the cell is shorter than the
        /// icon.
        /// </summary>
        private static bool TryBuildExpandEntryLayout(Rectangle bounds, bool hasStatistic, out SvgImage icon, out Rectangle iconRect) {
            icon = hasStatistic ? ICO_INDICATOR_CONTEXT.ico_text_expand_active : ICO_INDICATOR_CONTEXT.ico_text_expand;
            if (icon == null) {
                iconRect = Rectangle.Empty;
                return false;
            }

            var iconX = bounds.X + 3;
            if (hasStatistic) {
                iconX += 2;
                var iconY2 = bounds.Y + Math.Max(0, (bounds.Height - 10) / 2);
                iconRect = new Rectangle(
                    iconX,
                    iconY2,
                    28,
                    10);
                return true;
            }

            var iconY = bounds.Y + Math.Max(0, (bounds.Height - 14) / 2);
            iconRect = new Rectangle(iconX, iconY, 14, 14);
            return true;
        }

        /// <summary>
        /// Draws the path column by rule, in this priority order. Table-type rows are drawn
        /// normally. A ReferType other than NONE gets the statistic icon. HasAuth other than 1 gets
        /// the lock icon. A COUNTS_READY data state gets the expand icon. Anything else is drawn
        /// normally. The order decides ties: a row with a ReferType and no auth shows the statistic
        /// icon, not the lock.
        /// </summary>
        private void OnQuotaRowCellCustomDrawTypePath(RowCellCustomDrawEventArgs e) {
            var quotaInfo = selectedGridView.GetRow(e.RowHandle) as ProQuotaInfoShow;
            if (quotaInfo == null) {
                e.DefaultDraw();
                return;
            }

            if (quotaInfo.DataType == INDICATOR_TYPE.TABLE) {
                e.DefaultDraw();
                return;
            }

            if (quotaInfo.ReferType != DATA_CALC_TYPE.NONE) {
                var statisticIcon = ICO_INDICATOR_CONTEXT.ico_ind_statistic_active;
                // A missing icon drops back to default drawing before Handled is set, so the cell
                // is still painted.
                if (statisticIcon == null) {
                    e.DefaultDraw();
                    return;
                }

                e.Handled = true;

                var statisticBounds = e.Bounds;
                e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), statisticBounds);
                var statisticIconX = statisticBounds.X + 3;
                var statisticIconY = statisticBounds.Y + Math.Max(0, (statisticBounds.Height - 14) / 2);
                var statisticIconRect = new Rectangle(
                    statisticIconX,
                    statisticIconY,
                    14,
                    14);
                e.Cache.DrawSvgImage(statisticIcon, statisticIconRect, null);

                var statisticText = string.IsNullOrEmpty(e.DisplayText)
                    ? e.CellValue?.ToString()
                    : e.DisplayText;
                // With no text, the background and icon stay drawn and nothing else is added.
                if (string.IsNullOrEmpty(statisticText)) {
                    return;
                }

                // Text starts 3 pixels after the icon. Its width is clamped at 0 when the icon
                // already reaches the right edge.
                var statisticTextX = statisticIconRect.Right + 3;
                var statisticTextWidth = Math.Max(0, statisticBounds.Right - statisticTextX);
                var statisticTextRect = new Rectangle(
                    statisticTextX,
                    statisticBounds.Y,
                    statisticTextWidth,
                    statisticBounds.Height);
                var statisticTextAppearance = (AppearanceObject)e.Appearance.Clone();
                try {
                    statisticTextAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    statisticTextAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    statisticTextAppearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                    statisticTextAppearance.Options.UseTextOptions = true;
                    statisticTextAppearance.DrawString(e.Cache, statisticText, statisticTextRect);
                } finally {
                    statisticTextAppearance.Dispose();
                }

                return;
            }

            // Only the exact value 1 counts as authorised; 0 or any other value shows the lock.
            if (quotaInfo.HasAuth != 1) {
                var authLockIcon = ICO_INDICATOR_CONTEXT.Lock;
                if (authLockIcon == null) {
                    e.DefaultDraw();
                    return;
                }

                e.Handled = true;

                var authBounds = e.Bounds;
                e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), authBounds);

                var authIconX = authBounds.X + 3;
                var authIconY = authBounds.Y + Math.Max(0, (authBounds.Height - 14) / 2);
                var authIconRect = new Rectangle(
                    authIconX,
                    authIconY,
                    14,
                    14);
                e.Cache.DrawSvgImage(authLockIcon, authIconRect, null);

                var authText = string.IsNullOrEmpty(e.DisplayText)
                    ? e.CellValue?.ToString()
                    : e.DisplayText;
                if (string.IsNullOrEmpty(authText)) {
                    return;
                }

                var textX = authIconRect.Right + 3;
                var textWidth = Math.Max(0, authBounds.Right - textX);
                var textRect = new Rectangle(
                    textX,
                    authBounds.Y,
                    textWidth,
                    authBounds.Height);

                var textAppearance = (AppearanceObject)e.Appearance.Clone();
                try {
                    textAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    textAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    textAppearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                    textAppearance.Options.UseTextOptions = true;
                    textAppearance.DrawString(e.Cache, authText, textRect);
                } finally {
                    textAppearance.Dispose();
                }

                return;
            }

            // Compares the enum member's name as a string, ignoring case, so the stored DataState
            // may differ in letter case.
            if (string.Equals(quotaInfo.DataState,
                Evrivo.ProDataResult.TASK_STA_TYPE.COUNTS_READY.ToString(),
                StringComparison.OrdinalIgnoreCase)) {
                // True only when the current language ApiCode equals TEXT_API_CODE_ENGLISH. It
                // selects the active 28×10 icon layout instead of the 14×14 one.
                var forceRefreshActive = GalmeDor.Basis.EVRIVOBaseLang.ApiCode == ICO_INDICATOR_CONTEXT.TEXT_API_CODE_ENGLISH;
                if (!TryBuildExpandEntryLayout(e.Bounds, forceRefreshActive, out var expandIcon, out var iconRect)) {
                    e.DefaultDraw();
                    return;
                }

                e.Handled = true;

                var rect = e.Bounds;
                e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), rect);
                e.Cache.DrawSvgImage(expandIcon, iconRect, null);

                var text = string.IsNullOrEmpty(e.DisplayText)
                    ? e.CellValue?.ToString()
                    : e.DisplayText;
                if (string.IsNullOrEmpty(text)) {
                    return;
                }

                // The text position follows the chosen icon's width, so the wider active icon
                // pushes the text further right.
                var textX = iconRect.Right + 3;
                var textWidth = Math.Max(0, rect.Right - textX);
                var textRect = new Rectangle(textX, rect.Y, textWidth, rect.Height);
                var textAppearance = (AppearanceObject)e.Appearance.Clone();
                try {
                    textAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    textAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    textAppearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                    textAppearance.Options.UseTextOptions = true;
                    textAppearance.DrawString(e.Cache, text, textRect);
                } finally {
                    textAppearance.Dispose();
                }

                return;
            }

            // Rows in any other data state keep the grid's default look.
            e.DefaultDraw();
        }

        /// <summary>
        /// Builds an HTML super tooltip listing the other indicators that share this row's paths.
        /// Each listed path is recorded in typeAllPathList, in the same order as the numbered links.
        /// </summary>
        private void OnAllCellToolTipGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            // Tooltips are built only in the common workspace, the same mode in which the
            // name-cell badge is drawn.
            if (workspaceMode != WORKSPACE_MODE.WORKSPACE_COMMON) {
                return;
            }

            if (e.SelectedControl == selectedGrid) {
                var view = selectedGrid.FocusedView as GridView;
                var hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                // Only cells of the name column get the path tooltip.
                if (hitInfo.InRowCell && hitInfo.Column.FieldName == ICO_INDICATOR_CONTEXT.TEXT_QUOTE_SHOW_NAME) {
                    var rowData = selectedGridView.GetRow(hitInfo.RowHandle) as ProQuotaInfoShow;
                    if (rowData == null) return;

                    if (rowData.TypeAllPaths == null || rowData.TypeAllPaths.Count == 0) return;

                    var linkList = new List<string>();
                    var superTip = new SuperToolTip();

                    // typeAllPathList is cleared on every tooltip request, so it only ever holds the paths of
                    // the most recently shown tooltip.
                    typeAllPathList.Clear();

                    // Link numbers start at 1 and go up only for the paths that are kept, so they
                    // stay in step with the order of entries in typeAllPathList.
                    int itemIndex = 1;
                    foreach (var pathInfo in rowData.TypeAllPaths) {
                        if (rowData.QuotaId != pathInfo.QuotaId) {
                            var item = new ToolTipItem {
                                AllowHtmlText = DefaultBoolean.True,
                                Text = string.Format(Ind_Context_Cont.TEXT_PHYSICAL_REF_TIP, pathInfo.QuotaId, pathInfo.Name)
                            };
                            item.Appearance.Options.UseTextOptions = true;
                            item.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Default;
                            item.ImageOptions.SvgImage = ICO_INDICATOR_CONTEXT.ico_text_list_folder;
                            item.ImageOptions.SvgImageSize = new Size(16, 16);
                            superTip.Items.Add(item);

                            // Each link carries its 1-based index along with the path's QuotaId
                            // and Name. HyperlinkClick later receives this link text and hands it
                            // to LocateQuotaInTree.
                            linkList.Add(string.Format(ICO_INDICATOR_CONTEXT.TEXT_QUOTE_PATH_CLICK_A, itemIndex, pathInfo.QuotaId, pathInfo.Name));
                            typeAllPathList.Add(pathInfo);
                            itemIndex++;
                        }
                    }

                    // When every path belongs to the row itself, no tooltip is set. This matches
                    // the rows that get no badge.
                    if (linkList.Count == 0) return;

                    // The tooltip object key combines the row handle and the column, so the
                    // controller treats each cell as a separate object when the pointer moves
                    // between cells.
                    var argRow = hitInfo.RowHandle.ToString() + ICO_INDICATOR_CONTEXT.TEXT_TOOL_SYMBOL_X + hitInfo.Column.ToString();

                    e.Info = new ToolTipControlInfo(argRow, string.Empty) {
                        SuperTip = superTip,
                        ToolTipType = ToolTipType.SuperTip,
                        AllowHtmlText = DefaultBoolean.True,
                    };
                }
            }
        }

        /// <summary>
        /// Runs when a link in the super tooltip is clicked, and passes the link text on to locate
        /// the quota in the tree.
        /// </summary>
        private void HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e) {
            var link = e.Link;
            LocateQuotaInTree(link);
            // The view is refreshed only when the first tab is selected, and the call goes through
            // indicatorTree.Invoke so it runs on that control's thread.
            if (tabControl.SelectedTabPageIndex != 0) return;
            indicatorTree.Invoke(new Action(Fresh));
        }
        #region 自动列宽处理（排除“序号”列；保留默认最小宽度，且画布会占用的区域也会分配更多列宽）
        /// <summary>
        /// Sizes every column by rule. The serial-number column uses its button and header formula.
        /// The name column gets its best width plus badge room plus 6. Every other column is
        /// best-fitted and then widened by 6.
        /// </summary>
        private void AutoSizeGridColumns() {
            foreach (GridColumn col in selectedGridView.Columns) {
                if (col == serialNumberColumn) {
                    UpdateSerialNumberColumnWidth();
                }
                else if (col.FieldName == ICO_INDICATOR_CONTEXT.TEXT_QUOTE_SHOW_NAME) {
                    col.Width = CalculateReferColumnWidth(col) + 6;
                }
                else {
                    col.BestFit();
                    col.Width += 6; // 使文字之间的间距更舒适
                }
            }
        }

        /// <summary>
        /// Unlike AutoSizeGridColumns, this adds no 6-pixel padding and no badge allowance; the
        /// name column is best-fitted like any other.
        /// </summary>
        private void BestFitGridColumns() {
            foreach (GridColumn col in selectedGridView.Columns) {
                if (col == serialNumberColumn) {
                    UpdateSerialNumberColumnWidth();
                }
                else {
                    col.BestFit();
                }
            }
        }

        private void UpdateSerialNumberColumnWidth() {
            serialNumberColumn.Width = CalculateSerialNumberColumnWidth();
        }

        private int CalculateSerialNumberColumnWidth() {
            // Example at scale 1.5 with 2 buttons: 2 × 33 + 6 = 72. A button count of zero is
            // still treated as one. The header text width plus a scaled 8 is compared, and the
            // larger value wins.
            var buttonsWidth = Math.Max(serialNumberButtonEdit.Buttons.Count, 1) * ScaleByDpi(22) + ScaleByDpi(4);
            var headerWidth = serialNumberColumn.AppearanceHeader.CalcDefaultTextSize().Width + ScaleByDpi(8);
            return Math.Max(buttonsWidth, headerWidth);
        }

        private int ScaleByDpi(int value) {
            // Math.Round uses banker's rounding here, so 22 × 1.25 = 27.5 becomes 28.
            return (int)Math.Round(value * ScaleDPI.ScaleFactor.Width);
        }

        /// <summary>
        /// Adds to the column's best width the widest badge any row could need, plus 8. The count
        /// comes from the full TypeAllPaths, including the row's own path, not the filtered count
        /// the painter shows. Example: best width 120 with a widest badge of 26 gives 154, and
        /// AutoSizeGridColumns adds 6 more to make 160.
        /// </summary>
        private int CalculateReferColumnWidth(GridColumn column) {
            var bestWidth = selectedGridView.CalcColumnBestWidth(column);
            // With no rows loaded, no badge room is reserved.
            if (selectedIndicators == null || selectedIndicators.Count == 0) {
                return bestWidth;
            }

            var countReservedWidth = 0;
            var font = column.AppearanceCell.Font;
            foreach (var quotaInfo in selectedIndicators) {
                var pathCount = quotaInfo.TypeAllPaths?.Count ?? 0;
                if (pathCount > 0) {
                    var countSize = MeasureExpandCountTextSize(ICO_INDICATOR_CONTEXT.TEXT_REF_COUNT_PREFIX + pathCount, font);
                    countReservedWidth = Math.Max(countReservedWidth, countSize.Width + 4 + 4);
                }
            }
            return bestWidth + countReservedWidth;
        }

        /// <summary>
        /// Headers are centred with no wrapping and cell text is right-aligned. BestFit runs after
        /// the appearance settings are applied.
        /// </summary>
        private void ApplyGridColumnAppearance(GridColumnCollection columns) {
            foreach (GridColumn column in columns) {
                column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                column.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                column.BestFit();
            }
        }

        /// <summary>
        /// Measures badge text outside a paint event by drawing into a 1×1 bitmap's Graphics. The
        /// cache is disposed before the graphics object and bitmap are released.
        /// </summary>
        private static Size MeasureExpandCountTextSize(string text, Font font) {
            using (var bitmap = new Bitmap(1, 1)) {
                using (var graphics = Graphics.FromImage(bitmap)) {
                    var cache = new GraphicsCache(graphics);
                    try {
                        return CalculateExpandCountTextSize(cache, text, font);
                    } finally {
                        cache.Dispose();
                    }
                }
            }
        }

        private static Size CalculateExpandCountTextSize(GraphicsCache cache, string text, Font font) {
            var textSize = cache.CalcTextSize(text, font);
            // Pads the measured text and sets a floor of 12×10. Example: a 15.2×13.6 text size
            // becomes width max(12, 16 + 4) = 20 and height max(10, 14 + 2) = 16.
            var width = Math.Max(12, (int)Math.Ceiling(textSize.Width) + 4);
            var height = Math.Max(10, (int)Math.Ceiling(textSize.Height) + 2);

            return new Size(width, height);
        }

        private void SaveLatestSelection() {
            var nodeStr = Ind_Context_Cont.TEXT_EMPTY;
            var nodeName = Ind_Context_Cont.TEXT_EMPTY;
            // Group id and name are kept only in cloud-project mode with a current group; every
            // other case saves the empty text constant.
            if (workspaceMode == WORKSPACE_MODE.WORKSPACE_CLOUD_PROJ && currentGroup != null) {
                nodeStr = currentGroup.groupId;
                nodeName = currentGroup.groupName;
            }
            SaveProQuotaLatestState(workspaceMode, nodeStr, nodeName, selectedIndicators);
        }

        private void SaveProQuotaLatestState(WORKSPACE_MODE mode, string nodeStr, string nodeName,
            List<ProQuotaInfoShow> latestQuotaInfo) {
            var latestByName = new proQuotaLatest();
            latestByName.latestType = mode;
            // groupInfo is filled only for cloud-project entries. RefreshLatestContent reads
            // groupInfo only in that same case.
            if (mode == WORKSPACE_MODE.WORKSPACE_CLOUD_PROJ) {
                latestByName.groupInfo = new ProMyGroupBase() {
                    groupId = nodeStr,
                    groupName = nodeName
                };
            }
            latestByName.latestQuotaInfo = latestQuotaInfo;
            // When latestStateCache is null, nothing is saved and no error is raised.
            latestStateCache?.CachInfoWithThread<proQuotaLatest>(latestByName);
        }

        /// <summary>
        /// Returns null when there is no cache or nothing has been stored; the caller then leaves
        /// the view unchanged.
        /// </summary>
        private proQuotaLatest ReadProQuotaLatestState() {
            return latestStateCache?.QueryInfo<proQuotaLatest>();
        }

        private void RefreshLatestContent() {
            var latestInfo = ReadProQuotaLatestState();
            if (latestInfo == null) {
                return;
            }

            // workspaceMode has to be set before each reload, because the drawing, tooltip and export code
            // all branch on it.
            switch (latestInfo.latestType) {
                case WORKSPACE_MODE.WORKSPACE_CLOUD_PROJ:
                    workspaceMode = WORKSPACE_MODE.WORKSPACE_CLOUD_PROJ;//全局变量，记录当前是在哪条路线
                    // Depends on the saved cloud-project entry carrying groupInfo, which
                    // SaveProQuotaLatestState always sets for that mode.
                    RestoreCloudProjectGroup(latestInfo.groupInfo.groupId, latestInfo.groupInfo.groupName,
                        latestInfo.latestQuotaInfo);
                    break;
                case WORKSPACE_MODE.WORKSPACE_CLOUD_ENT:
                    workspaceMode = WORKSPACE_MODE.WORKSPACE_CLOUD_ENT;//全局变量，记录当前是在哪条路线
                    ShowSubjectTreeTab();
                    RefreshGridData(latestInfo.latestQuotaInfo);
                    break;
                default:
                    workspaceMode = WORKSPACE_MODE.WORKSPACE_COMMON;//全局变量，记录当前是在哪条路线
                    ShowIndicatorTreeTab();
                    RefreshGridData(latestInfo.latestQuotaInfo);
                    break;
            }
        }
        /// <summary>
        /// Restores a cloud-project view. It sets the caption, falling back to the main view
        /// caption when the name is empty, records the group, switches toolbar items, unchecks and
        /// shows the calendar-day item, and hides the first serial-number button. Only then does it
        /// bind the grid. Columns are sized last because CalculateReferColumnWidth reads
        /// selectedIndicators and best-fit widths need the bound rows.
        /// </summary>
        private void RestoreCloudProjectGroup(string nodeStr, string nodeName,
            List<ProQuotaInfoShow> allIndicators) {
            // 设置基础状态
            selectedIndicators = allIndicators;
            selectedGridView.OptionsView.ShowViewCaption = true;
            selectedGridView.ViewCaption = string.IsNullOrEmpty(nodeName)
                ? FixViewCaption(ICO_INDICATOR_CONTEXT.TEXT_EVRIVO_QUOTA_MAIN_VIEW)
                : nodeName;
            currentGroupId = nodeStr; //全局变量，记录此节点编号(uid)
            currentGroupName = nodeName;//全局变量，记录此节点名称(name)

            aoz.Visible = false;
            apa.Visible = true;
            aor.Visible = true;
            aoq.Visible = true;
            aou.Visible = true;
            aos.Visible = true;
            aot.Visible = false;
            aov.Visible = true;
            aoy.Visible = true;
            fillByCalendarDayItem.Checked = false;
            fillByCalendarDayItem.Visibility = BarItemVisibility.Always;
            serialNumberButtonEdit.Buttons[0].Visible = false;

            // 更新设置
            selectedGrid.DataSource = selectedIndicators;
            selectedGrid.RefreshDataSource();
            AutoSizeGridColumns();
        }

        /// <summary>
        /// Binds the list and resizes the columns in every mode. Export titles are rebuilt only in
        /// cloud-enterprise mode.
        /// </summary>
        private void RefreshGridData(List<ProQuotaInfoShow> allIndicators) {
            // 设置基础状态
            selectedIndicators = allIndicators;

            // 更新设置
            selectedGrid.DataSource = selectedIndicators;
            selectedGrid.RefreshDataSource();
            AutoSizeGridColumns();

            if (workspaceMode != WORKSPACE_MODE.WORKSPACE_CLOUD_ENT) {
                return;
            }

            List<TitleInfo> quotaEntityTitleInfoRaws = new List<TitleInfo>();
            List<quota_ent_tit> indQuotaPopExportResultRaws = new List<quota_ent_tit>();
            // Titles already stored locally take precedence. When any exist, they become
            // macroTitles and the remote request is skipped.
            var quotaEntityTitleRows = ProQuotaEntTitService.QuotaEntTit.GetAll();

            if (quotaEntityTitleRows.Count > 0) {
                foreach (var storedTitle in quotaEntityTitleRows) {
                    //如果协议状态的属性对应上，添加对应的标题栏表头
                    TitleInfo tmpTitle = new TitleInfo();
                    tmpTitle.checkState = true;
                    tmpTitle.titleId = storedTitle.col_id;
                    tmpTitle.titleName = storedTitle.col_name;
                    tmpTitle.showOrder = storedTitle.list_order;
                    quotaEntityTitleInfoRaws.Add(tmpTitle);
                }
                macroTitles = quotaEntityTitleInfoRaws;
                FilterExportTitle();
                return;
            }

            // Otherwise it needs a saved export request with non-empty quotaIds and exactly one
            // quotaMores entry before it fetches the column heads.
            proReqExportQuotaData exportObj = ReadProReqExportQuotaData();
            if (exportObj == null || string.IsNullOrEmpty(exportObj.quotaIds) || exportObj.quotaMores.Count != 1) {
                //如果均不满足条件，代表无有效的导出数据，那么不展示任何的可选项
                return;
            }
            // Both date arguments are DateTime.MaxValue formatted as a short date. Only the
            // returned Heads are used.
            var quotaResults = dataOperation.RefreshMtdData(exportObj.quotaIds, DateTime.MaxValue.ToShortDateString(), DateTime.MaxValue.ToShortDateString());
            var respQuota = quotaResults.Item1;
            if (respQuota?.Heads == null || respQuota.Heads.Count <= 0) {
                return;
            }
            quotaEntityTitleInfoRaws.Clear();

            // Each head produces a TitleInfo for macroTitles and a matching row for the local
            // table. Once that row is stored, the next refresh takes the stored-titles branch.
            foreach (var head in respQuota.Heads) {
                var tmpTitle = new TitleInfo();
                var quotaEntityTitleRow = new quota_ent_tit();
                tmpTitle.checkState = true;//默认全部协议可以可选
                tmpTitle.titleId = head.columnName;
                tmpTitle.titleName = head.columnShow;
                tmpTitle.showOrder = head.listOrder;
                quotaEntityTitleRow.col_id = head.columnName;
                quotaEntityTitleRow.col_name = head.columnShow;
                quotaEntityTitleRow.list_order = head.listOrder;
                quotaEntityTitleRow.value_type = head.valueType;
                quotaEntityTitleRow.unit = head.unit;
                quotaEntityTitleInfoRaws.Add(tmpTitle);
                indQuotaPopExportResultRaws.Add(quotaEntityTitleRow);
            }

            macroTitles = quotaEntityTitleInfoRaws;
            // Titles are stored before FilterExportTitle runs, so both branches end with
            // macroTitles set and FilterExportTitle called.
            ProQuotaEntTitService.QuotaEntTit.UpsertRange(indQuotaPopExportResultRaws);
            FilterExportTitle();
        }

        /// <summary>
        /// Applies the default export type, then starts Export_Excel_Indicator on a background task
        /// without waiting, so the click handler returns at once.
        /// </summary>
        private void FilterExportTitle_ItemClick(object sender, ItemClickEventArgs e) {
            DefaultExportType(true);
            Task.Factory.StartNew(new Action(Export_Excel_Indicator));
        }
        #endregion

    }
}

/*
 * Manages the indicator list of the model-indicator form. It loads indicators from the service,
 * appends them in order, deletes, checks, moves and sorts them, and saves the list as a named
 * group. The list ahj is bound to grid amn/amr, and OrderValue holds its stored order: moves, menu
 * sorting and grid sorting all renumber it and replace ahj with the reordered list before calling
 * SaveIndicatorCache. The flag agt marks group-edit mode. btnEditGroup_Click sets it, disables the
 * surrounding tabs and bar, and remembers the tab in agw; saving or clearing restores them, and
 * several paths skip the cache save while agt is set. Service calls that return either of two
 * specific codes throw UnAuthException instead of returning a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using System.Linq;
using System.Globalization;
using System.Reflection;
using GalmeDor;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrabeLia;
using ElveMex;
using SharpRaven.Data;
using EvroRel;

namespace LanvoVia
{
    /// <summary>
    /// 工程模型指标添加
    /// </summary>
    public partial class SMMIndicator : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Saves the current grid rows as a named group. Nothing is saved when the list is missing
        /// or empty, or when the name dialog is not confirmed with Yes.
        /// </summary>
        private void bigMyGroupSave_Click(object sender, EventArgs e)
        {
            // Any data source that is not a List<ProQuotaInfoShow> is treated as empty, so only
            // the warning is shown.
            var datas = amn.DataSource as List<ProQuotaInfoShow>;
            if (datas == null || datas.Count == 0)
            {
                XtraMessageBox.Show(this, LoadStr(LangItemIndicator.INF_EMPTY), LoadStr(LangItemWarning.WRN_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The name prompt must return DialogResult.Yes, not OK; any other result returns
            // before the try block, so group-edit mode is not left either.
            var input = new SMMSingleInput(
                                     LangItemWarning.WRN_TITLE,
                                     LangItemWarning.WRN_WRITE_GROUP,
                                     LangItemWarning.WRN_DEFAULT_NAME,
                                     ahg,
                                     null);
            input.StartPosition = FormStartPosition.CenterParent;
            // If ToProQuotaInfo throws before the entered name is read, placeName keeps this
            // initial value, and the finally block uses it as the caption.
            var placeName = BrabeLiaConst.X;
            if (input.ShowDialog() != DialogResult.Yes)
            {
                return;
            }
            try
            {
                var datas2 = amn.DataSource as List<ProQuotaInfoShow>;
                var props = this.ToProQuotaInfo(datas2);
                placeName = input.InputInfo;
                // AddMyGroup reports failure as a non-blank string, which is shown before the
                // group tree is refreshed. A blank result means success, and the group list is
                // then queried and redrawn.
                var ret = ahe.AddMyGroup(input.InputInfo, props);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    XtraMessageBox.Show(this, ret);
                    RefreshGroupTree(false);
                }
                else
                {
                    XtraMessageBox.Show(this, LoadStr(LangItemWarning.WRN_SUSSESS), LoadStr(LangItemWarning.WRN_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    QueryMyGroup();
                    DisplayGroups();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, twice, and not shown to the user; the finally block
                // still runs.
                LogUtil.Error(MethodBase.GetCurrentMethod().DeclaringType.FullName, "ERROR occur when saving my indicator set, " + ex.Message);
                LogUtil.WriteLog(string.Format("SMMAddin 指标集保存错误 \r\n{0} \r\n用户名：{1} \r\n异常信息：{2}", Environment.NewLine, Basis.SMMBaseUsername, ex.Message), ErrorLevel.Error);
            }
            finally
            {
                // Leaves group-edit mode whether the save succeeded, failed or threw. It
                // re-enables the two tab pages, aos and the bar, returns to the tab saved in agw,
                // and replaces the grid caption with the entered group name.
                if (agt)
                {
                    ann.PageEnabled = true;
                    anp.PageEnabled = true;
                    aos.Enabled = true;
                    amr.ViewCaption = placeName;
                    aje.GetBarControl().Enabled = true;
                    anm.SelectedTabPageIndex = agw;
                    agt = false;
                }
            }
        }

        /// <summary>
        /// Maps each row field by field into a ProQuotaInfo, casting ReferType to int for
        /// data_type, and keeps the input order. The result is typed List&lt;object&gt; for
        /// AddMyGroup.
        /// </summary>
        private List<object> ToProQuotaInfo(List<ProQuotaInfoShow> datas)
        {
            List<object> showDatas = new List<object>();
            foreach (var item in datas)
            {
                ProQuotaInfo info = new ProQuotaInfo()
                {
                    data_type = (int)item.ReferType,
                    quota_id = item.QuotaId,
                    real_id = item.RealId,
                    quota_name = item.QuotaName,
                    precision = item.Precision,
                    refer_info = item.ReferInfo,
                };
                showDatas.Add(info);
            }

            return showDatas;
        }

        private void btn清空Click(object sender, EventArgs e)
        {
            // Builds the confirmation text from the WRN_Multi_Value format, the record label and
            // agn; anything but Yes cancels.
            var warning = string.Format(LangItemWarning2.WRN_Multi_Value, LoadStr(LangItemIndicator.INF_RECORD2),
             agn);
            if (XtraMessageBox.Show(this, warning, LoadStr(LangItemWarning.WRN_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            // Same exit from group-edit mode as the save path, but aos is also hidden and the grid
            // caption is left unchanged.
            if (agt)
            {
                ann.PageEnabled = true;
                anp.PageEnabled = true;
                aos.Enabled = true;
                aos.Visible = false;
                aje.GetBarControl().Enabled = true;
                anm.SelectedTabPageIndex = agw;
                agt = false;
            }
            // Reloads the list in NORMAL workspace mode, which drops any unsaved group edits.
            this.RefreshDataSource(WORKSPACE_MODE.NORMAL);
        }

        /// <summary>
        /// 显示选择组
        /// </summary>
        private void myGroupView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Only the first selected row is used.
            int[] rows = amo.GetSelectedRows();
            if (rows == null)
            {
                return;
            }
            var selected = amo.GetRow(rows[0]) as MyGroupTree;
            if (selected == null)
            {
                return;
            }
            // The row is matched again by GroupId against aiq, so a row missing from aiq does
            // nothing.
            MyGroupTree group = aiq.Find(item => item.GroupId == selected.GroupId);
            if (group == null)
            {
                return;
            }
            // When ChangeWorkspace refuses the switch, the group is not displayed.
            if (!this.ChangeWorkspace(WORKSPACE_MODE.GROUP, group.GroupId, group.GroupName))
            {
                return;
            }
            DisplayGroup(group.GroupId, group.GroupName);
        }

        /// <summary>
        /// 进入指标组编辑
        /// </summary>
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            // The current tab is remembered first so that the save and clear paths can return to
            // it after re-enabling the pages.
            agw = anm.SelectedTabPageIndex;
            ann.PageEnabled = false;
            anp.PageEnabled = false;
            aos.Enabled = false;
            GridView view = amr;
            view.ViewCaption = view.ViewCaption + "" + LoadStr("") + "";
            aje.GetBarControl().Enabled = false;
            // While agt is true, RefreshIndicatorGrid and the delete handlers skip
            // SaveIndicatorCache.
            agt = true;
        }

        /// <summary>
        /// Returns a message for the user, or an empty string for success, for no ids, or for no
        /// rows. Rows are appended only when the service gives rows and no message.
        /// </summary>
        private string LoadQuotaInfo(string quotaIds)
        {
            if (string.IsNullOrWhiteSpace(quotaIds))
            {
                return string.Empty;
            }
            var (infos, message, code) = ahe.GetQuotaInfo(quotaIds, DATA_CALC_TYPE.NORMAL, false, null);
            // The code is checked before the message, so either code throws even when a message is
            // also present.
            if (code == 10066 || code == 10003)
            {
                throw new UnAuthException(code.ToString() + "" + message);
            }
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            if (infos == null || infos.Count == 0)
            {
                return string.Empty;
            }
            this.AppendIndicators(infos);
            return string.Empty;
        }

        /// <summary>
        /// Replaces TypeAllPaths with a new list holding the same elements, and turns null into an
        /// empty list. Callers can then AddRange it into ahk without a null check.
        /// </summary>
        private void CopyTypeAllPaths(ProQuotaInfoShow info)
        {
            List<TypeAllPath> paths = new List<TypeAllPath>();
            if (info.TypeAllPaths == null)
            {
                info.TypeAllPaths = paths;
                return;
            }
            foreach (TypeAllPath path in info.TypeAllPaths)
            {
                paths.Add(path);
            }
            info.TypeAllPaths = paths;
        }

        /// <summary>
        /// New rows get consecutive OrderValues after the current maximum; with an existing maximum
        /// of 4 and three items, they get 5, 6 and 7. An empty list starts at 1. Each row is marked
        /// TYPE, and its paths are added to ahk.
        /// </summary>
        private void AppendIndicators(IList<ProQuotaInfoShow> items)
        {
            int order = 1;
            if (ahj.Count > 0)
            {
                order = ahj.Max(item => item.OrderValue) + 1;
            }
            foreach (ProQuotaInfoShow item in items)
            {
                CopyTypeAllPaths(item);
                item.OrderValue = order;
                item.DataType = INDICATOR_TYPE.TYPE;
                order++;
                ahj.Add(item);
                ahk.AddRange(item.TypeAllPaths);
            }
        }

        /// <summary>
        /// Binds the grid to ahj only when it has rows and unbinds it otherwise; the cache is saved
        /// only outside group-edit mode.
        /// </summary>
        private void RefreshIndicatorGrid()
        {
            if (ahj.Count > 0)
            {
                amn.DataSource = ahj;
                amn.RefreshDataSource();
                AdjustGridColumns();
            }
            else
            {
                amn.DataSource = null;
            }
            if (!agt)
            {
                SaveIndicatorCache();
            }
        }

        /// <summary>
        /// With addKind 1, quotaId is added as a single quota; a duplicate returns the quota name
        /// with a notice instead of loading. Any other addKind treats quotaId as a type and loads
        /// its quota children.
        /// </summary>
        private string AddIndicator(string quotaId, string typeName, int addKind, string quotaName)
        {
            string result = BrabeLiaConst.X;
            if (addKind == 1)
            {
                if (ahj.Find(item => item.QuotaId == quotaId) != null)
                {
                    result = quotaName + LoadStr("");
                }
                else
                {
                    result = LoadQuotaInfo(quotaId);
                    if (!string.IsNullOrEmpty(result))
                    {
                        return result;
                    }
                }
            }
            else
            {
                ProRespQuotaType[] types = QueryQuotaTypes(quotaId);
                if (types.Length != 0)
                {
                    List<string> quotaIds = new List<string>();
                    foreach (ProRespQuotaType type in types)
                    {
                        // Only children with IsQuota == 1 that are not already in the list are
                        // collected, so repeated adds skip existing ones.
                        if (type.IsQuota == 1 && ahj.Find(item => item.QuotaId == type.TypeCode) == null)
                        {
                            quotaIds.Add(type.TypeCode);
                        }
                    }
                    // Ids are loaded 30 at a time; 65 ids give batches 0–29, 30–59 and 60–64. The
                    // first failing batch stops the loop, refreshes the grid with the batches
                    // already appended, and returns its error.
                    for (int i = 0; i < quotaIds.Count; i += 30)
                    {
                        string batch = string.Join("", quotaIds.Skip(i).Take(30));
                        string error = LoadQuotaInfo(batch);
                        if (!string.IsNullOrEmpty(error))
                        {
                            RefreshIndicatorGrid();
                            return error;
                        }
                    }
                }
            }
            // Also runs when the type has no children, so the grid and cache are refreshed on
            // every non-error path.
            RefreshIndicatorGrid();
            return result;
        }

        /// <summary>
        /// Single-quota add for the monitoring view. If the list holds any TYPE or GROUP rows it is
        /// emptied first, and the new row is marked QUOTA. Its data heads then replace the stored
        /// and displayed title columns.
        /// </summary>
        private string AddMonitorIndicator(string quotaId, int addKind, string quotaName)
        {
            string result = BrabeLiaConst.X;
            if (addKind == 1)
            {
                if (ahj.Find(item => item.QuotaId == quotaId) != null)
                {
                    result = quotaName + LoadStr("");
                }
                else
                {
                    if (ahj.Count(item => item.DataType == INDICATOR_TYPE.TYPE) > 0)
                    {
                        ahj.Clear();
                    }
                    else if (ahj.Count(item => item.DataType == INDICATOR_TYPE.GROUP) > 0)
                    {
                        ahj.Clear();
                    }
                    var (infos, message, code) = ahe.GetQuotaInfo(quotaId, DATA_CALC_TYPE.NORMAL, false, null);
                    // Only the first returned row is used; a null result leaves info null.
                    ProQuotaInfoShow info = infos?.FirstOrDefault();
                    if (code == 10066 || code == 10003)
                    {
                        throw new UnAuthException(code.ToString() + "" + message);
                    }
                    // A message becomes the result and drops the row, but the grid rebinding and
                    // cache save below still run.
                    if (!string.IsNullOrEmpty(message))
                    {
                        result = message;
                        info = null;
                    }
                    int order = 1;
                    if (ahj.Count > 0)
                    {
                        order = ahj.Max(item => item.OrderValue) + 1;
                    }
                    if (info != null)
                    {
                        info.OrderValue = order;
                        info.DataType = INDICATOR_TYPE.QUOTA;
                        order++;
                        CopyTypeAllPaths(info);
                        ahj.Add(info);
                        ahk.AddRange(info.TypeAllPaths);
                        // The stored titles are deleted before the request is checked. If no
                        // request qualifies or no heads come back, the table stays empty and ahm
                        // is unchanged.
                        ProQuotaEntTitService.QuotaEntTit.DeleteAll();
                        List<TitleInfo> titles = new List<TitleInfo>();
                        List<quota_ent_tit> entTitles = new List<quota_ent_tit>();
                        proReqExportQuotaData request = BuildExportQuotaRequest();
                        // Titles are fetched only when the request has ids and exactly one
                        // quotaMores entry.
                        if (request != null && !string.IsNullOrEmpty(request.quotaIds) && request.quotaMores.Count == 1)
                        {
                            DateTime maxDate = DateTime.MaxValue;
                            // DateTime.MaxValue, formatted with the invariant culture, is passed
                            // as both date bounds.
                            string dateText = maxDate.ToString("", DateTimeFormatInfo.InvariantInfo);
                            var (entData, entMessage, entCode) = ahe.RefreshMtdData(request.quotaIds, dateText, dateText);
                            if (entCode == 10066 || entCode == 10003)
                            {
                                throw new UnAuthException(entCode.ToString() + "" + entMessage);
                            }
                            if (entData?.Heads != null && entData.Heads.Count > 0)
                            {
                                titles.Clear();
                                // Each head gives a checked TitleInfo for the grid columns and a
                                // quota_ent_tit row for storage, sharing the same id, name and
                                // order.
                                foreach (ProEntQuotaDataHead head in entData.Heads)
                                {
                                    TitleInfo title = new TitleInfo();
                                    quota_ent_tit entTitle = new quota_ent_tit();
                                    title.checkState = true;
                                    title.titleId = head.columnName;
                                    title.titleName = head.columnShow;
                                    title.showOrder = head.listOrder;
                                    entTitle.col_id = head.columnName;
                                    entTitle.col_name = head.columnShow;
                                    entTitle.list_order = head.listOrder;
                                    entTitle.value_type = head.valueType;
                                    entTitle.unit = head.unit;
                                    titles.Add(title);
                                    entTitles.Add(entTitle);
                                }
                                ahm = titles;
                                ProQuotaEntTitService.QuotaEntTit.ReplaceAll(entTitles);
                                RefreshTitleColumns();
                            }
                        }
                    }
                }
            }
            // Unlike RefreshIndicatorGrid, this uses AdjustMonitorColumns and saves the cache even
            // in group-edit mode.
            if (ahj.Count > 0)
            {
                amn.DataSource = ahj;
                amn.RefreshDataSource();
                AdjustMonitorColumns();
            }
            else
            {
                amn.DataSource = null;
            }
            SaveIndicatorCache();
            return result;
        }

        private void DeleteSelectedIndicator()
        {
            // quotaId and name are taken from the row only when exactly one row is selected.
            string quotaId = BrabeLiaConst.X;
            int[] rows = amr.GetSelectedRows();
            if (rows == null || rows.Length == 0)
            {
                return;
            }
            string name = BrabeLiaConst.X;
            if (rows.Length == 1)
            {
                ProQuotaInfoShow info = ahj[rows[0]];
                if (info != null)
                {
                    name = info.QuotaName;
                    quotaId = info.QuotaId;
                }
                else
                {
                    name = rows[0].ToString() + LoadStr("");
                }
            }
            if (XtraMessageBox.Show(this, LoadStr("") + "" + name + "", LoadStr(LangItemWarning.WRN_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            // Removing from the highest index down keeps the lower indices valid: for rows 2 and
            // 5, index 5 is removed before index 2.
            foreach (int row in rows.OrderByDescending(r => r))
            {
                ahj.RemoveAt(row);
            }
            if (quotaId.StartsWith(""))
            {
                ProQuotaFullInfoService.QuotaFullInfo.Delete(quotaId);
            }
            amr.RefreshData();
        }

        /// <summary>
        /// Returns false when the user cancels, so callers skip the refresh and cache steps.
        /// checkedOnly removes rows whose IsChecked is set; otherwise every row is removed.
        /// </summary>
        private bool RemoveIndicators(bool checkedOnly)
        {
            string target = BrabeLiaConst.X;
            target = LoadStr(checkedOnly ? "" : "");
            if (XtraMessageBox.Show(this, LoadStr("") + "" + target + "", LoadStr(LangItemWarning.WRN_TITLE), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return false;
            }
            if (checkedOnly)
            {
                ahj.RemoveAll(item => item.IsChecked);
            }
            else
            {
                ahj.RemoveAll(item => true);
            }
            amr.RefreshData();
            return true;
        }

        /// <summary>
        /// Sets the check flag on every row, then repaints the view and the control.
        /// </summary>
        private void SetAllChecked(bool isChecked)
        {
            ahj.ForEach(item => item.IsChecked = isChecked);
            amr.RefreshData();
            amn.Refresh();
        }

        /// <summary>
        /// Swaps the OrderValue of the first selected row with the row offset away, then re-sorts
        /// ahj by OrderValue. For example, with row 3 selected and offset -1, rows 2 and 3 exchange
        /// orders and row 2 ends up selected. A move past either end does nothing.
        /// </summary>
        private void MoveIndicator(int offset)
        {
            int count = ahj.Count;
            if (count <= 0)
            {
                return;
            }
            int[] rows = amr.GetSelectedRows();
            int from = 0;
            int to = 0;
            if (rows.Length == 0)
            {
                return;
            }
            from = rows[0];
            to = from + offset;
            if (to < 0 || to >= count)
            {
                return;
            }
            int fromOrder = ahj[from].OrderValue;
            int toOrder = ahj[to].OrderValue;
            ahj[from].OrderValue = toOrder;
            ahj[to].OrderValue = fromOrder;
            ahj = ahj.OrderBy(item => item.OrderValue).ToList();
            // EndSorting is detached while ClearSorting runs, so gridView_EndSorting does not
            // renumber ahj from the grid's state mid-update. It is reattached after the save.
            amr.EndSorting -= gridView_EndSorting;
            amr.ClearSorting();
            amn.DataSource = ahj;
            amr.ClearSelection();
            amr.SelectRow(to);
            amr.RefreshData();
            amn.RefreshDataSource();
            SaveIndicatorCache();
            amr.EndSorting += gridView_EndSorting;
        }

        private DXMenuItem CreateSortMenuItem(string caption, GridColumn column, Image image)
        {
            // The ColumnMenuInfo tag is what sortMenuItem_Click checks to recognise its own items.
            return new DXMenuItem(caption, new EventHandler(sortMenuItem_Click), (Image)null) { Tag = new ColumnMenuInfo(column) };
        }

        private void barItemTest_Click(object sender, EventArgs e)
        {
            Console.WriteLine("");
        }

        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 opens the detail of the focused row, and negative handles are ignored.
            // Button 1 deletes the selected rows and saves the cache outside group-edit mode.
            if (e.Button.Index == 0)
            {
                int rowHandle = amr.FocusedRowHandle;
                if (rowHandle < 0)
                {
                    return;
                }
                ProQuotaInfoShow info = amr.GetRow(rowHandle) as ProQuotaInfoShow;
                if (info != null)
                {
                    this.ShowIndicatorDetail(info);
                }
                return;
            }
            if (e.Button.Index == 1)
            {
                DeleteSelectedIndicator();
                if (!agt)
                {
                    SaveIndicatorCache();
                }
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SetAllChecked(true);
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            SetAllChecked(false);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // After removing every row, the ahh cache is cleared instead of saved, and only
            // outside group-edit mode.
            if (RemoveIndicators(false))
            {
                RefreshIndicatorView();
                if (ahh != null && !agt)
                {
                    ahh.ClearCache();
                }
            }
        }

        private void btnDeleteChecked_Click(object sender, EventArgs e)
        {
            // A cancelled confirmation leaves the list, view and cache untouched.
            if (!RemoveIndicators(true))
            {
                return;
            }
            RefreshIndicatorView();
            if (!agt)
            {
                SaveIndicatorCache();
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            this.MoveIndicator(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveIndicator(1);
        }

        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only column header menus are changed. Their default items are removed, and one item
            // that applies the sort is added only when the clicked column is the first sort
            // column.
            if (e.MenuType != GridMenuType.Column)
            {
                return;
            }
            GridViewColumnMenu menu = e.Menu as GridViewColumnMenu;
            menu.Items.Clear();
            if (e.HitInfo.View.SortInfo[0]?.Column != menu.Column)
            {
                return;
            }
            if (e.HitInfo.View.SortInfo[0] == null)
            {
                return;
            }
            if (menu.Column == null)
            {
                return;
            }
            menu.Items.Add(this.CreateSortMenuItem(LoadStr(""), menu.Column, null));
        }

        private void sortMenuItem_Click(object sender, EventArgs e)
        {
            if (!((sender as DXMenuItem).Tag is ColumnMenuInfo))
            {
                return;
            }
            // The rows are read in their displayed order, and OrderValue is renumbered from 1 so
            // the sorted order becomes the stored order. Sorting is cleared afterwards.
            List<ProQuotaInfoShow> rows = GetDataRows(amr.Columns.View);
            int order = 1;
            foreach (ProQuotaInfoShow row in rows)
            {
                row.OrderValue = order;
                order++;
            }
            ahj = rows;
            amr.EndSorting -= gridView_EndSorting;
            amr.ClearSorting();
            amn.DataSource = ahj;
            amr.EndSorting += gridView_EndSorting;
            SaveIndicatorCache();
        }

        private void repositoryItemCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Commits the checkbox edit at once, so IsChecked is current before Select All or
            // Delete Checked reads it.
            amr.CloseEditor();
            amr.UpdateCurrentRow();
        }

        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            // The indicator width grows 8 pixels per extra digit in the row count: fewer than 10
            // rows gives 30, and 150 rows gives 46. Rows are numbered from 1; negative handles
            // keep their default text.
            int digits = ahj.Count.ToString().Length - 1;
            if (amr.IndicatorWidth != 30 + digits * 8)
            {
                amr.IndicatorWidth = 30 + digits * 8;
            }
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gridControl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a user sort, rows are renumbered in their displayed order and ahj is replaced, so
        /// the cached order follows the display. Unlike sortMenuItem_Click, the grid sort stays
        /// applied.
        /// </summary>
        private void gridView_EndSorting(object sender, EventArgs e)
        {
            List<ProQuotaInfoShow> rows = GetDataRows(amr.Columns.View);
            int order = 1;
            foreach (ProQuotaInfoShow row in rows)
            {
                row.OrderValue = order;
                order++;
            }
            ahj = rows;
            SaveIndicatorCache();
        }

        /// <summary>
        /// Returns null for a null view; otherwise it only uses the view to check for null and
        /// reads rows 0 to DataRowCount-1 from amr in displayed order. Rows that are not
        /// ProQuotaInfoShow are added as null entries.
        /// </summary>
        public List<ProQuotaInfoShow> GetDataRows(ColumnView view)
        {
            if (view == null)
            {
                return null;
            }
            List<ProQuotaInfoShow> rows = new List<ProQuotaInfoShow>();
            for (int i = 0; i < view.DataRowCount; i++)
            {
                rows.Add(amr.GetRow(i) as ProQuotaInfoShow);
            }
            return rows;
        }
    }
}

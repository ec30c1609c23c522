/*
 * Code-behind for a DevExpress indicator form that maintains the selected-indicator list ajz and
 * the date filter over the grid's data table. The toolbar handlers for frequency conversion,
 * computation and the SMMXOverX dialog each pick eligible entries from ajz, open a modal dialog,
 * append the returned entry, refresh the grid and save through BandingQuota. The tree's context
 * menu and the clear buttons remove entries through that same save path. The date-range popup
 * moves through a fixed chain: ResetTimeRange sets the mode in ajt, ResetTimeRangeStr writes the
 * bound strings aji and ajh, OnTimeTypeChanged builds the caption, and FilterQuotaTableByTimeRange
 * rebuilds anv's data source. Sorting and reformatting run on copies of the table, which are then
 * rebound.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GalmeDor;

namespace LanvoVia
{
    public partial class EVRIVOStandardIndicators : DevExpress.XtraEditors.XtraForm
    {
        #region 快捷菜单

        private DXMenuItem CreateSortMenuIyem(string menuTitle, GridColumn column, Image image)
        {
            // The image argument is not passed to the item; every item built here shares the one
            // OnItemClicked handler.
            DXMenuItem item = new DXMenuItem(menuTitle, new EventHandler(OnItemClicked), null);

            // The MenuColumnInfo tag is the marker OnItemClicked checks before it acts, so items
            // without it are ignored.
            item.Tag = new MenuColumnInfo(column);
            return item;
        }

        private void OnItemClicked(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            if (!(item.Tag is MenuColumnInfo)) return;

            // The rows are read in their sorted view order and OrderValue is renumbered from 1,
            // so the chosen sort is saved as the new selection order; the grid sort is cleared
            // afterwards.
            List<ProQuotaInfoShow> lst = GetDataRows(this.aoa.Columns.View);
            // Numbering starts at 1. Three sorted rows get 1, 2 and 3 in the order they currently
            // show.
            int nIndex = 1;
            foreach (ProQuotaInfoShow show in lst)
            {
                show.OrderValue = nIndex;
                nIndex++;
            }
            // The sort is cleared only after the new numbers are written, so GetDataRows reads
            // rows in the sorted order.
            aoa.ClearSorting();

            // ajz is replaced with the renumbered list before BandingQuota saves it.
            ajz = lst;

            //保存指标维表
            BandingQuota();
        }
        #endregion

        #region 增加频度切换指标

        private void pterm_convert_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In ECO mode the action is refused with a warning and nothing changes.
            if (ajs == DataTypeMode.ECO)
            {
                XtraMessageBox.Show(this, this._PublicRem6, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ajz.Count <= 0) return;

            //获取周期有效的指标
            List<ProQuotaInfoShow> lstShow = new List<ProQuotaInfoShow>();
            // Only entries with a non-empty PeriodList can be offered to the conversion dialog.
            lstShow.AddRange(ajz.Where(info => info.PeriodList != null && info.PeriodList.Count > 0));

            if (lstShow.Count < 1)
            {
                XtraMessageBox.Show(this, this._A30Miss, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // ajw and the filtered list are passed to the dialog, but the dialog's result is added
            // to the full list ajz.
            EVRIVOFreqConversion frm = new EVRIVOFreqConversion(ajw, lstShow);
            if (frm.ShowDialog() != DialogResult.OK) return;

            ProQuotaInfoShow info1 = frm.SelectQuotaInfo;

            // Nothing here checks for duplicates, so repeating the dialog can add the same
            // indicator more than once.
            ajz.Add(info1);

            anw.RefreshDataSource();

            //保存指标维表
            BandingQuota();
        }
        #endregion

        #region 指标测算
        /// <summary>
        /// Clearing the value raises this event again; the null check ends that second call, so the
        /// editor is simply emptied after each selection.
        /// </summary>
        private void rest_reset_EditValueChanged(object sender, EventArgs e)
        {
            if (apb.EditValue == null)
            {
                return;
            }
            apb.EditValue = null;
        }

        private void pterm_computation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ajs == DataTypeMode.ECO)
            {
                XtraMessageBox.Show(this, this._PublicRem6, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ajz.Count <= 0) return;

            //获取可测算的指标
            List<ProQuotaInfoShow> lstShow = new List<ProQuotaInfoShow>();
            // Only entries that carry a QuotaId can be computed.
            lstShow.AddRange(ajz.Where(info => !string.IsNullOrEmpty(info.QuotaId)));

            if (lstShow.Count < 1)
            {
                // This case shows _PublicRem6, the same text as the ECO-mode refusal.
                XtraMessageBox.Show(this, this._PublicRem6, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            EVRIVOQuotaComputation frm = new EVRIVOQuotaComputation(ajw, lstShow);
            if (frm.ShowDialog() != DialogResult.OK) return;

            ProQuotaInfoShow info1 = frm.SelectQuotaInfo;

            ajz.Add(info1);

            anw.RefreshDataSource();

            //保存指标维表
            BandingQuota();
        }

        /// <summary>
        /// 指标树右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlQuota_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // The hit test uses the menu's point, so a right-click on a cell also moves the focus
            // to that node before the menu is built.
            TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
            TreeListNode node = hitInfo.Node;
            if (node == null) return;
            if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                aoz.SetFocusedNode(hitInfo.Node);
            }

            string nodeId = (string)node.GetValue(_Col_Id);
            if (nodeId == null) return;

            // Level-1 nodes, and nodes with no matching entry in ake, get no menu at all.
            int level = (int)node.GetValue(_Col_Level);
            if (level == 1) return;
            if (ake == null) return;

            IEnumerable<ProRespQuotaType> quotas = ake.Where(m => m.TypeCode == nodeId);
            if (quotas == null || quotas.Count() <= 0) return;

            // The links are cleared first, so each menu shows only the single remove item built
            // for this click.
            amz.ClearLinks();
            if (aoz.FocusedNode != null)
            {
                BarButtonItem item = new BarButtonItem();
                item.Caption = this._RemoveQuota;
                item.ItemClick += new ItemClickEventHandler(tlQuota_RemoveItemClick);
                amz.AddItems(new BarItem[] { item });
            }
            // The popup opens at the current mouse position in screen coordinates, not at e.Point.
            amz.ShowPopup(aml, Control.MousePosition);
        }

        /// <summary>
        /// 移除选中节点对应的已选指标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlQuota_RemoveItemClick(object sender, ItemClickEventArgs e)
        {
            // The node focused by the popup handler is the one acted on here.
            TreeListNode node = aoz.FocusedNode;
            string nodeId = (string)node.GetValue(_Col_Id);
            if (nodeId == null) return;

            int level = (int)node.GetValue(_Col_Level);
            if (level != 1)
            {
                if (ake == null) return;

                IEnumerable<ProRespQuotaType> quotas = ake.Where(m => m.TypeCode == nodeId);
                if (quotas == null || quotas.Count() <= 0) return;

                foreach (ProRespQuotaType quota in quotas)
                {
                    // Walking backwards keeps the indexes valid while entries are removed, so two
                    // entries matching the same code next to each other are both removed.
                    for (int i = ajz.Count - 1; i >= 0; i--)
                    {
                        // Entries are matched by QuotaId against the type's TypeCode, which equals
                        // nodeId because of the filter above.
                        if (ajz[i].QuotaId == quota.TypeCode)
                        {
                            ajz.Remove(ajz[i]);
                        }
                    }
                }
            }
            // A level-1 node removes nothing but still refreshes the grid and saves.
            anw.RefreshDataSource();

            //保存指标维表
            BandingQuota();
        }

        private void pterm_clear_Click(object sender, EventArgs e)
        {
            // The two clear handlers both save an empty selection; after that this one calls
            // RefreshQuotaData(true), while the clear-all handler calls ResetQuotaTree instead.
            ajz.Clear();
            aoa.RefreshData();
            BandingQuota();
            RefreshQuotaData(true);
        }

        private void pterm_clearAll_Click(object sender, EventArgs e)
        {
            ajz.Clear();
            aoa.RefreshData();
            BandingQuota();
            ResetQuotaTree();
        }

        private void pterm_xoverx_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ajs == DataTypeMode.ECO)
            {
                XtraMessageBox.Show(this, this._PublicRem6, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (ajz.Count <= 0) return;

            //获取周期有效的指标
            List<ProQuotaInfoShow> lstShow = new List<ProQuotaInfoShow>();
            lstShow.AddRange(ajz.Where(info => info.PeriodList != null && info.PeriodList.Count > 0));

            if (lstShow.Count < 1)
            {
                XtraMessageBox.Show(this, this._PublicRem6, this._PublicRem5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The rules are the same as for conversion: entries need a non-empty PeriodList, and
            // the returned entry is appended and saved.
            SMMXOverX frm = new SMMXOverX(ajw, lstShow);
            if (frm.ShowDialog() != DialogResult.OK) return;

            ProQuotaInfoShow info1 = frm.SelectQuotaInfo;

            ajz.Add(info1);

            anw.RefreshDataSource();

            //保存指标维表
            BandingQuota();
        }

        private void pterm_syncByDay_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The check state is copied into ajt, so code that reads _SyncByDay sees the toggle.
            ajt._SyncByDay = apx.Checked;
        }

        /// <summary>
        /// 窗口关闭时需要销毁内部的弹出层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EVRIVOStandardIndicators_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ToList takes a snapshot first, because closing a form removes it from
            // Application.OpenForms while the loop runs. Dialogs are matched by form Name and
            // closed with Cancel, so their ShowDialog callers return early.
            foreach (var item in Application.OpenForms.Cast<Form>().Where(item => item.Name == "EVRIVOFreqConversion" || item.Name == "EVRIVOQuotaComputation" || item.Name == "SMMXOverX").ToList())
            {
                item.DialogResult = DialogResult.Cancel;
                item.Close();
            }
            // The handler is detached so the closed form no longer gets user-change notifications.
            Basis.UserChanged -= EVRIVOStandardIndicators_UserChanged;
        }

        private void pterm_empty_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 对已选指标数据表进行时间区间过滤
        /// </summary>
        private void FilterQuotaTableByTimeRange()
        {
            //当前表格控件原始数据源表
            DataTable originalData = ako;
            // The filter starts from ako when it is set, so each new filter works on the
            // unfiltered rows rather than on the last filtered view. The current grid source is
            // used only when ako is null.
            if(originalData == null) { originalData = (anv.DataSource as DataTable); }
            if (originalData == null) { return; }

            DataTable summary = GetTableIfTimeRangeAvailable(originalData);
            NormalizeQuotaDateColumn(summary);

            //更新表格控件数据源
            anv.DataSource = summary;
            any.RefreshData();
            anv.RefreshDataSource();

            // The result is sorted again in the direction held in ajt._sort, because the filtered
            // copy keeps the source row order.
            SortByTime(ajt._sort == SORT_TYPE.DESC);
        }

        /// <summary>
        /// 检查时间区间是否有效，并返回过滤后的已选指标表
        /// </summary>
        /// <param name="dataTable"></param>
        private DataTable GetTableIfTimeRangeAvailable(DataTable dataTable)
        {
            // The first column whose name or caption matches a date key is used; if there is none,
            // the rows are copied unfiltered.
            DataColumn dateCol = dataTable.Columns.Cast<DataColumn>().FirstOrDefault(IsQuotaDateColumn);
            if(dateCol == null || ajt._timeType == DateRangeType.无) { return dataTable.Copy(); }

            // If the start string is blank, it is rebuilt from the editors for the current mode.
            if(string.IsNullOrWhiteSpace(aji)) {  ResetTimeRangeStr(); }

            DateTime eStart;
            // If the start cannot be parsed, nothing is filtered.
            if(!DateTime.TryParse(aji, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out eStart))
            {
                return dataTable.Copy();
            }

            DateTime eEnd = eStart;
            // An end bound exists only in range mode with a parseable end; without one, range mode
            // keeps every row from the start onward.
            var hasValidEnd = ajt._timeType == DateRangeType.期间 && DateTime.TryParse(ajh, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out eEnd);

            // A reversed range is swapped, so an end parsed before the start still selects the
            // days between the two.
            if(hasValidEnd && eEnd < eStart)
            {
                DateTime swap = eStart;
                eStart = eEnd;
                eEnd = swap;
            }

            // Clone copies only the schema, so filtered starts empty and gets matching rows
            // through ImportRow.
            var filtered = dataTable.Clone();
            foreach (DataRow row in dataTable.Rows)
            {
                // Rows whose date cell is blank or cannot be parsed are dropped from the filtered
                // table.
                if (!TryGetDateValue(row[dateCol], out DateTime currentDate))
                {
                    continue;
                }

                // Only the date part is compared, so a time of day never moves a row out of the
                // start or end day, and both bounds are inclusive.
                DateTime compareDate = currentDate.Date;
                var isMatch = ajt._timeType == DateRangeType.单个日期
                    ? compareDate >= eStart.Date
                    : (compareDate >= eStart.Date && (!hasValidEnd || compareDate <= eEnd.Date));
                if (isMatch)
                {
                    filtered.ImportRow(row);
                }
            }

            return filtered;
        }

        /// <summary>
        /// 限制结束时间不早于开始时间
        /// </summary>
        private void LimitDateRange()
        {
            // The end editor's minimum is always one day after the start. With the start on day D,
            // the earliest end is D+1.
            aqu.Properties.MinValue = arl.DateTime.Date.AddDays(1);
            // In range mode, an end on or before the start is pushed to start plus one day, which
            // raises the value-changed event again.
            if (ajt._timeType == DateRangeType.期间 && aqu.DateTime.Date <= arl.DateTime.Date)
            {
                aqu.DateTime = arl.DateTime.Date.AddDays(1);
            }
        }

        #region 样式

        /// <summary>
        /// 日期控件格式设置
        /// </summary>
        /// <param name="edit"></param>
        /// <param name="_timeFmt"></param>
        private void TimeFormat(DateEdit edit, TimeFmtType _timeFmt)
        {
            if (edit == null) return;
            // Month mode uses _Formatmonth; every other mode uses _Formatday.
            var re = _timeFmt == TimeFmtType.Mouth ? _Formatmonth : _Formatday;
            //设置显示值
            edit.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            edit.Properties.DisplayFormat.FormatString = re;
            edit.Properties.EditFormat.FormatType = FormatType.DateTime;
            edit.Properties.EditFormat.FormatString = re;
            edit.Properties.Mask.EditMask = re;
            // The mask doubles as the display format, so typing and display follow the same
            // pattern.
            edit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        #endregion

        /// <summary>
        /// 当时间选择组件发生变化时
        /// </summary>
        private void OnTimeTypeChanged()
        {
            #region 过滤类型显示处理

            // The caption follows the month or day format, while the strings used for filtering
            // always use _Formatday.
            var timeFmt = ajt._timeFmt == TimeFmtType.Mouth ? _Formatmonth : _Formatday;
            switch (ajt._timeType)
            {
                case DateRangeType.无:
                    ajj = _PublicRem1;
                    break;
                case DateRangeType.单个日期:
                    ajj = _PublicRem2 + aqv.DateTime.ToString(timeFmt, DateTimeFormatInfo.InvariantInfo);
                    break;
                case DateRangeType.期间:
                    ajj = arl.DateTime.ToString(timeFmt, DateTimeFormatInfo.InvariantInfo) + _PublicRem3 + aqu.DateTime.ToString(timeFmt, DateTimeFormatInfo.InvariantInfo);
                    break;
            }
            // The caption goes to arg for display only; the filter reads aji and ajh.
            arg.EditValue = ajj;

            #endregion
        }

        /// <summary>
        /// 确定时间范围组件选择
        /// </summary>
        private void ResetTimeRange()
        {
            // The checkboxes are tested in a fixed order and the first checked one wins. If none
            // is checked, _timeType keeps its previous value.
            if (aqs.CheckState == CheckState.Checked)
            {
                ajt._timeType = DateRangeType.无;
                return;
            }
            if (aqr.CheckState == CheckState.Checked)
            {
                ajt._timeType = DateRangeType.单个日期;
                return;
            }
            if (ari.CheckState == CheckState.Checked)
            {
                ajt._timeType = DateRangeType.期间;
            }
        }

        /// <summary>
        /// 设置查询范围
        /// </summary>
        private void ResetTimeRangeStr()
        {
            switch (ajt._timeType)
            {
                case DateRangeType.无:
                    aji = string.Empty;
                    ajh = string.Empty;
                    break;
                case DateRangeType.单个日期:
                    // Single-date mode takes its start from aqv and leaves the end empty.
                    aji = aqv.DateTime.ToString(_Formatday, DateTimeFormatInfo.InvariantInfo);
                    ajh = string.Empty;
                    break;
                case DateRangeType.期间:
                    // Range mode takes the start from arl and the end from aqu.
                    aji = arl.DateTime.ToString(_Formatday, DateTimeFormatInfo.InvariantInfo);
                    ajh = aqu.DateTime.ToString(_Formatday, DateTimeFormatInfo.InvariantInfo);
                    break;
            }
        }

        private void SortByTime(bool ismaxfirst)
        {
            DataTable dataTable = anv.DataSource as DataTable;
            // An empty or unbound table is left as it is.
            if(dataTable == null || dataTable.Rows.Count <= 0) { return; }

            //获取表格中的日期列
            DataColumn dateColumn = dataTable.Columns.Cast<DataColumn>().FirstOrDefault(IsQuotaDateColumn);
            if (dateColumn == null) { return; }

            //根据不同的时间排序方式进行排序处理
            var rows = ismaxfirst
                ? dataTable.AsEnumerable().OrderByDescending(row => GetQuotaDateSortValue(row[dateColumn]))
                : dataTable.AsEnumerable().OrderBy(row => GetQuotaDateSortValue(row[dateColumn]));

            // The rows are copied into a clone in sorted order and the clone is rebound, because
            // the order of rows in a DataTable is their insertion order.
            DataTable dtNew = dataTable.Clone();
            foreach (DataRow row in rows){ dtNew.ImportRow(row); }
            NormalizeQuotaDateColumn(dtNew);
            anv.DataSource = dtNew;

            //刷新数据
            this.any.RefreshData();
            this.anv.RefreshDataSource();
        }
        #endregion

        #region 临时参数
        private void pterm_common_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these three handlers acts only when its own box becomes checked, and it sets
            // which date editors are enabled.
            if (aqs.CheckState != CheckState.Checked) return;
            aqv.Enabled = false;
            arl.Enabled = false;
            aqu.Enabled = false;
        }

        private void pterm_period_CheckedChanged(object sender, EventArgs e)
        {
            if (aqr.CheckState != CheckState.Checked) return;
            aqv.Enabled = true;
            arl.Enabled = false;
            aqu.Enabled = false;
        }

        private void pterm_single_CheckedChanged(object sender, EventArgs e)
        {
            if (ari.CheckState != CheckState.Checked) return;
            aqv.Enabled = false;
            arl.Enabled = true;
            aqu.Enabled = true;
            // The end editor's minimum is enforced as soon as the two range editors are enabled.
            LimitDateRange();
        }

        private void pterm_OkClick(object sender, EventArgs e)
        {
            // The mode must be set before the strings are rebuilt, and the strings before
            // filtering, because each step reads what the one before it wrote.
            ResetTimeRange();
            aqp.OwnerEdit.ClosePopup();
            ResetTimeRangeStr();
            OnTimeTypeChanged();
            FilterQuotaTableByTimeRange();
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pterm_CancelClick(object sender, EventArgs e)
        {
            // Cancel only closes the popup; the mode, strings and filter stay as they were.
            aqp.OwnerEdit.ClosePopup();
        }

        /// <summary>
        /// 日期变化时同步时间区间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pterm_date_EditValueChanged(object sender, EventArgs e)
        {
            // The end limit is enforced on every date change, but the grid is filtered again live
            // only in range mode.
            LimitDateRange();
            if (ajt._timeType == DateRangeType.期间)
            {
                ResetTimeRangeStr();
                OnTimeTypeChanged();
                FilterQuotaTableByTimeRange();
            }
        }

        private void cboTimeType_EditValueChanged(object sender, EventArgs e)
        {
            string timeFmt = Convert.ToString(arp.EditValue);
            if (string.IsNullOrWhiteSpace(timeFmt))
            {
                return;
            }
            // The format counts as monthly when the selected text contains _Month; any other
            // non-blank text means daily.
            bool isMouth = timeFmt.Contains(_Month);
            ajt._timeFmt = isMouth ? TimeFmtType.Mouth : TimeFmtType.Day;
            this.TimeFormat(aqv, ajt._timeFmt);
            this.TimeFormat(arl, ajt._timeFmt);
            this.TimeFormat(aqu, ajt._timeFmt);
            OnTimeTypeChanged();
            DataTable dt = anv.DataSource as DataTable;
            if (dt != null)
            {
                // This only reformats the date column of the current table and does not filter it
                // again.
                NormalizeQuotaDateColumn(dt);
                any.RefreshData();
                this.anv.RefreshDataSource();
            }
        }

        /// <summary>
        /// 判断当前是否为指标时间主键列
        /// </summary>
        /// <param name="column"></param>
        private bool IsQuotaDateColumn(DataColumn column)
        {
            if (column == null || string.IsNullOrWhiteSpace(column.ColumnName)) return false;
            // Names and captions are both checked against either key, ignoring case.
            return string.Equals(column.ColumnName, _Date_Time, StringComparison.OrdinalIgnoreCase)
                || string.Equals(column.ColumnName, _Global_Time, StringComparison.OrdinalIgnoreCase)
                || string.Equals(column.Caption, _Date_Time, StringComparison.OrdinalIgnoreCase)
                || string.Equals(column.Caption, _Global_Time, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 尝试从不同类型的值中解析时间
        /// </summary>
        private bool TryGetDateValue(object value, out DateTime result)
        {
            switch (value)
            {
                // DateTime values are returned as they are, without parsing.
                case DateTime directDate:
                    result = directDate;
                    return true;
            }

            // Convert.ToString turns null into an empty string, so a null cell takes the blank
            // path.
            string dateText = Convert.ToString(value);
            if (string.IsNullOrWhiteSpace(dateText))
            {
                // A blank value reports failure and returns the current time, which is the value
                // it sorts by.
                result = DateTime.Now;
                return false;
            }

            // Invariant parsing is tried first, then the current culture. If both fail, TryParse
            // leaves DateTime.MinValue, so such cells sort earliest.
            return DateTime.TryParse(dateText, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out result)
                   || DateTime.TryParse(dateText, out result);
        }

        /// <summary>
        /// 保留时间列原始数据，仅刷新显示格式
        /// </summary>
        /// <param name="dt"></param>
        private void NormalizeQuotaDateColumn(DataTable dt)
        {
            if (dt == null || dt.Rows.Count <= 0 || dt.Columns.Count <= 0) return;

            //只调整当前已选指标项中的时间列显示格式
            string displayFormat = ajt._timeFmt == TimeFmtType.Mouth ? _Formatmonth : _Formatday;
            foreach (DataColumn column in dt.Columns)
            {
                if (!IsQuotaDateColumn(column)) continue;

                foreach (DataRow row in dt.Rows)
                {
                    object value = row[column];
                    // Null and DBNull cells, and cells that cannot be parsed, are left unchanged.
                    if (value == null || value == DBNull.Value) continue;
                    if (!TryGetDateValue(value, out DateTime dateValue)) continue;
                    // The parsed date is written back as text in the current display format,
                    // replacing the cell's earlier value.
                    row[column] = dateValue.ToString(displayFormat, DateTimeFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// 统一提供排序时使用的时间
        /// </summary>
        /// <param name="value"></param>
        private DateTime GetQuotaDateSortValue(object value)
        {
            // The success flag is ignored; the fallback values from TryGetDateValue act as sort
            // keys.
            TryGetDateValue(value, out DateTime result);
            return result;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // akq is disposed only on an explicit dispose, before the base form releases its own
            // components.
            if (disposing && akq != null)
            {
                akq.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

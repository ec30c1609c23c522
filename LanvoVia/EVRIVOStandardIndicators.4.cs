/*
 * Drives the indicator-export form's grid, toolbar and trees. It switches the indicator grid (aoa,
 * bound through anw) between entity, my-data and self-group modes, with ajs recording the current
 * mode and ajz holding the bound list. CacheExportLatest writes a proQuotaLatest snapshot through
 * ajx, and ExportIndicatorLatest reads it back to replay that mode. exportData_Click checks the
 * chosen indicators and hands them to one of the InsertDataToSheet overloads, closing the form on
 * success. The rest builds the virtual indicator tree from akd, ake and akf, the type and group
 * lookups, and the group tree from aju.GetMyGroupList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FreeSql;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using BrabeLia;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace LanvoVia
{
    public partial class EVRIVOStandardIndicators : XtraForm
    {
        #region 公共方法

        //获取排序后的可见指标
        public IList GetSortedData(GridView view)
        {
            // Returns the rows in the grid's current order, with its active filter applied, so
            // hidden rows are left out.
            return view.DataController.GetAllFilteredAndSortedRows();
        }

        #endregion

        #region Button 点击

        /// <summary>
        /// The caption is LangText.NullString followed by leftTitle; the viewTitle argument does
        /// not take part in the caption.
        /// </summary>
        private void UpdateGridViewTitle(bool isShow, string leftTitle, string viewTitle)
        {
            var groupName = LangText.NullString;

            aoa.OptionsView.ShowViewCaption = isShow;
            aoa.ViewCaption = groupName + leftTitle;
        }

        /// <summary>
        /// Group id and name are taken from ajy only in SelfGroup mode with a group loaded; in
        /// every other case both stay LangText.NullString.
        /// </summary>
        private void CacheExportLatest()
        {
            var groupId = LangText.NullString;
            var groupName = LangText.NullString;

            if (ajs == DataTypeMode.SelfGroup && ajy != null)
            {
                groupId = ajy.groupId;
                groupName = ajy.groupName;
            }

            CacheExportLatest(ajs, groupId, groupName, ajz);
        }

        /// <summary>
        /// Group info is attached only for SelfGroup. A later ExportIndicatorLatest therefore finds
        /// groupInfo set for every SelfGroup snapshot written here. When ajx is null, nothing is
        /// cached.
        /// </summary>
        private void CacheExportLatest(DataTypeMode latestTpe, string groupId, string groupName,
            List<ProQuotaInfoShow> latestQuotaInfo)
        {
            var cacheInfo = new proQuotaLatest();

            cacheInfo.latestType = latestTpe;
            if (latestTpe == DataTypeMode.SelfGroup)
                cacheInfo.groupInfo = new proMyGroupBase
                {
                    groupId = groupId,
                    groupName = groupName
                };

            cacheInfo.latestQuotaInfo = latestQuotaInfo;

            ajx?.CachInfoWithThread(cacheInfo);
        }

        private proQuotaLatest CachedExportLatest()
        {
            return ajx?.QueryInfo<proQuotaLatest>();
        }

        /// <summary>
        /// Replays the cached mode: it sets ajs first, because the Mode methods below branch on it.
        /// With nothing cached, the form keeps its current state.
        /// </summary>
        private void ExportIndicatorLatest()
        {
            var cachedInfo = CachedExportLatest();
            if (cachedInfo == null) return;

            switch (cachedInfo.latestType)
            {
                case DataTypeMode.SelfGroup:
                    ajs = DataTypeMode.SelfGroup;
                    ModeSelfGroup(cachedInfo.groupInfo.groupId, cachedInfo.groupInfo.groupName,
                        cachedInfo.latestQuotaInfo);
                    break;
                case DataTypeMode.MyData:
                    ajs = DataTypeMode.MyData;
                    // The mode is set up first, and then the cached list is bound.
                    // ModeMyData(list) loads titles only because ajs is already MyData here.
                    ModeMyData();
                    ModeMyData(cachedInfo.latestQuotaInfo);
                    break;
                default:
                    ajs = DataTypeMode.Entity;
                    // ajs is Entity at this point, so ModeMyData(list) only binds the list and
                    // widens the columns, then returns before any title loading.
                    ModelEntity();
                    ModeMyData(cachedInfo.latestQuotaInfo);
                    break;
            }
        }

        /// <summary>
        /// Binds the group's indicator list and shows the group name as the grid caption, falling
        /// back to the localized focus text when the name is empty. The group id and name are kept
        /// in ajf and ajg, and the self-group toolbar items are shown. apx is reset to unchecked
        /// but stays visible.
        /// </summary>
        private void ModeSelfGroup(string groupId, string groupName, List<ProQuotaInfoShow> quotaInfoList)
        {
            ajz = quotaInfoList;
            aoa.OptionsView.ShowViewCaption = true;
            aoa.ViewCaption =
                string.IsNullOrEmpty(groupName)
                    ? GetLangString(LangText.CfgItemExportFocus)
                    : groupName;

            ajf = groupId;
            ajg = groupName;

            apm.Visible = true;
            apl.Visible = true;
            app.Visible = true;
            apn.Visible = true;
            apo.Visible = false;

            apq.Visible = true;
            apt.Visible = true;

            apx.Checked = false;
            apx.Visibility = BarItemVisibility.Always;

            anw.DataSource = ajz;
            anw.RefreshDataSource();
            foreach (GridColumn gc in aoa.Columns)
            {
                // BestFit sizes each column to its content, and the extra 6 pixels leave a margin
                // so the text is not clipped at the edge.
                gc.BestFit();
                gc.Width += 6;
            }
        }

        private void ModeMyData(List<ProQuotaInfoShow> quotaInfoList)
        {
            ajz = quotaInfoList;
            anw.DataSource = ajz;
            anw.RefreshDataSource();

            //更新各列宽度
            foreach (GridColumn gc in aoa.Columns)
            {
                gc.BestFit();
                gc.Width += 6;
            }

            // Title loading below applies only to MyData mode; the other modes stop after binding.
            if (ajs != DataTypeMode.MyData)
                return;

            var dataTitiles = new List<TitleInfo>();
            var dbTitles = new List<quota_ent_tit>();
            var sfsql = ProConfig.EVRIVOData;
            // Titles stored locally in quota_ent_tit take priority. Only when that table is empty
            // are they fetched from the server in the else branch.
            var getResult = sfsql.Select<quota_ent_tit>().ToList();
            if (getResult.Count > 0)
            {
                foreach (var item in getResult)
                {
                    var tmpTitle = new TitleInfo();
                    // Every loaded title starts checked, so all columns are selected until the
                    // user edits them in SelectTitle_Click.
                    tmpTitle.checkState = true;
                    tmpTitle.titleId = item.col_id;
                    tmpTitle.titleName = item.col_name;
                    tmpTitle.showOrder = item.list_order;

                    dataTitiles.Add(tmpTitle);
                }

                akb = dataTitiles;
                SetSecondSortData();
            }
            else
            {
                var unit = GetUnitOfMyData();

                // Server titles are requested only when exactly one indicator is selected. With
                // zero indicators or with two or more, akb is left as it was.
                if (unit == null || string.IsNullOrEmpty(unit.quotaIds) || unit.quotaMores.Count != 1)
                    return;

                var (proRespEntQuotaData, _, _) =
                    aju.RefreshMtdData(unit.quotaIds, DateTime.MaxValue.ToShortDateString(),
                        DateTime.MaxValue.ToShortDateString());

                if (proRespEntQuotaData?.Heads == null || proRespEntQuotaData.Heads.Count <= 0)
                    return;

                dataTitiles.Clear();
                foreach (var item in proRespEntQuotaData.Heads)
                {
                    var tmpTitle = new TitleInfo();
                    var tmpDbTitle = new quota_ent_tit();
                    tmpTitle.checkState = true;
                    tmpTitle.titleId = item.columnName;
                    tmpTitle.titleName = item.columnShow;
                    tmpTitle.showOrder = item.listOrder;

                    tmpDbTitle.col_id = item.columnName;
                    tmpDbTitle.col_name = item.columnShow;
                    tmpDbTitle.list_order = item.listOrder;
                    tmpDbTitle.value_type = item.valueType;
                    tmpDbTitle.unit = item.unit;

                    dataTitiles.Add(tmpTitle);
                    dbTitles.Add(tmpDbTitle);
                }

                akb = dataTitiles;

                // The fetched heads are saved into quota_ent_tit, so the next call reads them in
                // the first branch instead of asking the server again.
                sfsql.InsertOrUpdate<quota_ent_tit>().SetSource(dbTitles).ExecuteAffrows();
                SetSecondSortData();
            }
        }

        private void ModeMyData_Click(object sender, ItemClickEventArgs e)
        {
            // ajz is emptied in place rather than replaced, so the grid that is still bound to it
            // needs RefreshData to show the empty state.
            ajz.Clear();
            aoa.RefreshData();

            // The cache is written before the reload, so it records the mode and the list as they
            // stand right after the clear.
            CacheExportLatest();
            UpdateStdGridDataSource(true);
        }

        private void ModelSelfGroup_Click(object sender, ItemClickEventArgs e)
        {
            ajz.Clear();
            aoa.RefreshData();

            CacheExportLatest();
            UpdateIndexGroup();
        }

        /// <summary>
        /// Adds the focused indicator-tree node to the user's indicators. Outside Entity mode, a
        /// non-quota node (FieldIsQuota not equal to 1) is accepted only if some loaded indicator's
        /// RealId starts with its code. For example, type code "A01" passes when an indicator
        /// "A0102" exists.
        /// </summary>
        private void ModeMyData_Click(object sender, EventArgs e)
        {
            var tmpItem = aoz.FocusedNode;
            var indicatorCode = (string)tmpItem?.GetValue(EVRIVOText.FieldNodeId);
            if (indicatorCode == null)
                return;

            var groupType = (int)tmpItem.GetValue(EVRIVOText.FieldIsQuota);
            var respTypeFullId = (string)tmpItem.GetValue(EVRIVOText.FieldTypeName);
            if (ajs != DataTypeMode.Entity)
            {
                if (groupType != 1)
                {
                    if (ake == null)
                        return;

                    if (ake.Where(tmp => tmp.RealId.StartsWith(indicatorCode)).Count() <= 0)
                        return;
                }

                // Unless ajn is set, the form first has to switch to Entity mode; if
                // ModelMyIndicators reports failure, nothing is added.
                if (!ajn && !ModelMyIndicators(DataTypeMode.Entity, LangText.NullString, LangText.NullString))
                    return;
            }

            //-添加指标
            var toExportResult = LangText.NullString;
            try
            {
                toExportResult = ToExportMyIndicators(indicatorCode, groupType, respTypeFullId);
            }
            catch (UnAuthException exception)
            {
                //未登录：close
                Basis.EvrivoBaseToken = LangText.NullString;
                Basis.AuthCode = exception.Message;
                this.Close();
                return;
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(toExportResult))
                return;

            MsgHelper.ShowMessageWith3s(this, toExportResult);
        }

        private void barAddIndicator_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddSelectedIndicators();
        }

        /// <summary>
        /// aly (descending) and alw (ascending) act as a pair: unchecking one checks the other, so
        /// one sort direction is always applied.
        /// </summary>
        private void barSortDesc_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (aly.Checked)
            {
                SetSortType(SORT_TYPE.DESC);
                RefreshStdSort(true);
                return;
            }

            alw.Checked = true;
            SetSortType(SORT_TYPE.ASC);
            RefreshStdSort(false);
        }

        private void barSortAsc_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (alw.Checked)
            {
                SetSortType(SORT_TYPE.ASC);
                RefreshStdSort(false);
                return;
            }

            aly.Checked = true;
            SetSortType(SORT_TYPE.DESC);
            RefreshStdSort(true);
        }

        private void barToolRefreshStdWithAts_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateGridViewTitle(true);
            // RefreshStdIndicators runs in a separate task, so this handler returns without
            // waiting for the refresh to finish.
            Task.Factory.StartNew(RefreshStdIndicators);
        }

        private void barCheckShowInnerName_Click(object sender, EventArgs e)
        {
            AskForMyIndicators();
            CacheExportLatest();
        }

        /// <summary>
        /// alu (left) and alv (right) form a pair in the same way: unchecking one checks the other
        /// and applies its position.
        /// </summary>
        private void exportQuota_Click(object sender, ItemClickEventArgs e)
        {
            if (alu.Checked)
            {
                PositionInLeft(ExportPosition.Left);
                return;
            }

            alv.Checked = true;
            PositionInLeft(ExportPosition.Right);
        }

        private void exportQuotaTitle_Click(object sender, ItemClickEventArgs e)
        {
            if (alv.Checked)
            {
                PositionInLeft(ExportPosition.Right);
                return;
            }

            alu.Checked = true;
            PositionInLeft(ExportPosition.Left);
        }

        /// <summary>
        /// Picks which title list the dialog edits. When ajp is set, it edits aka, seeded from
        /// ajv.titles. In MyData mode it edits akb and reapplies the second sort. Otherwise it
        /// edits aka, loaded lazily from aju.GetTitles(), and passes true as the dialog's third
        /// argument. Cancelling the dialog leaves the list unchanged.
        /// </summary>
        private void SelectTitle_Click(object sender, ItemClickEventArgs e)
        {
            //**选择表头
            EVRIVOTitleSelect frm_title_select;
            if (ajp)
            {
                if (aka == null)
                    aka = ajv.titles;

                frm_title_select = new EVRIVOTitleSelect(aka, ajw, false);
                if (frm_title_select.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                aka = frm_title_select.SelectTitles;
                return;
            }

            if (ajs == DataTypeMode.MyData)
            {
                frm_title_select = new EVRIVOTitleSelect(akb, ajw, false);
                if (frm_title_select.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                akb = frm_title_select.SelectTitles;
                SetSecondSortData();
                return;
            }

            if (aka == null)
                aka = aju.GetTitles();

            frm_title_select = new EVRIVOTitleSelect(aka, ajw, true);
            if (frm_title_select.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            aka = frm_title_select.SelectTitles;
        }

        /// <summary>
        /// Exports the selected indicators. When a step returns a message, it is shown and the form
        /// stays open. When no message comes back, the form closes.
        /// </summary>
        private void exportData_Click(object sender, ItemClickEventArgs e)
        {
            bool isConfirm = alz.Checked;

            // The day-sync flag is copied from apx before any check, so it is already set even if
            // the export is abandoned later.
            ajt._SyncByDay = apx.Checked;

            // The confirmation dialog appears only when alz is checked and the add-in setting
            // ReminderOnlyData is also on.
            if (isConfirm && Basis.AddinCfg.ReminderOnlyData)
            {
                var confirmFrm = new EVRIVOMessage(ajw);
                if (confirmFrm.ShowDialog() != DialogResult.OK)
                    return;
            }

            try
            {
                if (aju == null)
                    return;
                UpdateGridViewTitle(true);

                var unit = GetUnitOfMyData();
                if (unit == null || string.IsNullOrEmpty(unit.quotaIds))
                {
                    XtraMessageBox.Show(this, GetLangString(LangText.TipNoIndicator),
                        GetLangString(LangText.TipAlertTitle),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UpdateGridViewTitle(false);

                    return;
                }

                // At most 100 indicators are exported at once: 100 passes, while 101 shows the
                // limit warning.
                if (unit.quotaMores.Count > 100)
                {
                    XtraMessageBox.Show(this, GetLangString(LangText.MsgOverLimitCount),
                        GetLangString(LangText.TipAlertTitle),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UpdateGridViewTitle(false);

                    return;
                }

                string messageDetail = LangText.NullString;
                if (ajp)
                {
                    messageDetail = InsertDataToSheet(unit, ajr, isConfirm);
                }
                else
                {
                    switch (unit.srcType)
                    {
                        case DataSrcType.EVRIVO:
                            // For EVRIVO sources the user picks titles and indicators in an option
                            // dialog. The chosen titles replace aka, and only the chosen
                            // indicators are inserted.
                            var tmpExportOption = new EVRIVOExportOption(unit);
                            if (tmpExportOption.ShowDialog() != DialogResult.OK)
                            {
                                UpdateGridViewTitle(false);
                                return;
                            }

                            var exportData = tmpExportOption.ExportOption;
                            aka = exportData.ExportTitles;
                            var xResult = exportData.ExportIndicators;

                            messageDetail = InsertDataToSheet(xResult, null, isConfirm);
                            break;
                        case DataSrcType.TRAM:
                            // A srcType other than EVRIVO or TRAM leaves messageDetail empty, so
                            // the form closes as if the export had succeeded.
                            messageDetail = InsertDataToSheet(unit, isConfirm);
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(messageDetail))
                {
                    XtraMessageBox.Show(this, messageDetail, GetLangString(LangText.TipTitle),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UpdateGridViewTitle(false);

                    return;
                }

                UpdateGridViewTitle(false);

                Close();
            }
            catch (UnAuthException exception)
            {
                //未登录：close
                var exMessage = exception.Message;
                // The exception text is split at the first EVRIVOText.SepAuthMsgStr: the part
                // before it is parsed as a 16-bit code. The text starts one character past the
                // separator's position.
                var exCode = Convert.ToInt16(exMessage.Substring(0, exMessage.IndexOf(EVRIVOText.SepAuthMsgStr)));
                var exMsg = exMessage.Substring(exMessage.IndexOf(EVRIVOText.SepAuthMsgStr) + 1);

                // Only codes 10003 and 10066 notify through aje, log, show the message and close.
                // For any other code the exception is absorbed and the form stays open.
                if (exCode == 10003 || exCode == 10066)
                {
                    aje(exMsg);

                    LogUtil.WriteLog(EVRIVOText.LogTagStdIndicators, exception);
                    XtraMessageBox.Show(this, exMsg, GetLangString(LangText.TipTitle),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    UpdateGridViewTitle(false);
                    Close();
                }
            }
            catch (ApplicationException exception)
            {
                XtraMessageBox.Show(this, exception.Message, GetLangString(LangText.TipTitle),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UpdateGridViewTitle(false);
                Close();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, GetLangString(LangText.TipErrorTitle),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                UpdateGridViewTitle(false);
                Close();
            }
        }

        private void labRate_Click(object sender, EventArgs e)
        {
            // Only writes EVRIVOText.FakeMsgString to the console; the form itself is not changed.
            Console.WriteLine(EVRIVOText.FakeMsgString);
        }

        private void ShowStdOptions_Click(object sender, EventArgs e)
        {
            ShowStdOptions(true);
        }

        private void HideStdOptions_Click(object sender, EventArgs e)
        {
            ShowStdOptions(false);
        }

        private void cbClearCache_Click(object sender, EventArgs e)
        {
            // ResetOptionGrid returning false means the reset did not go ahead, and then nothing
            // else happens.
            if (ResetOptionGrid(false))
            {
                ProcessUiOptionByThis();

                // The stored snapshot in ajx is cleared only when ajn is false; cbReset_Click
                // applies the same ajn gate to writing the cache.
                if (ajx != null && !ajn)
                    ajx.ClearCache();
            }
        }

        private void cbReset_Click(object sender, EventArgs e)
        {
            if (!ResetOptionGrid(true)) return;

            ProcessUiOptionByThis();

            if (!ajn)
                CacheExportLatest();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // -1 moves the selected indicator one place up, and 1 (below) moves it one place down.
            MoveIndicator(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveIndicator(1);
        }

        private void treeListMyGroup_DoubleClick(object sender, EventArgs e)
        {
            TreeListNode tmpNode = aoy.FocusedNode;
            if (tmpNode == null)
                return;

            // FieldTreeX is the field that UpdateIndexGroup sets as the tree's ParentFieldName. A
            // node with a blank value there is ignored.
            if (string.IsNullOrWhiteSpace((string)tmpNode.GetValue(MyGroupTree.FieldTreeX)))
                return;

            var groupId = (string)tmpNode.GetValue(MyGroupTree.FieldId);
            var groupName = (string)tmpNode.GetValue(MyGroupTree.FieldShowName);

            // The group's indicators are shown only if ModelMyIndicators succeeds in switching to
            // SelfGroup mode.
            if (ModelMyIndicators(DataTypeMode.SelfGroup, groupId, groupName))
                ModeSelfGroup(groupId, groupName);
        }

        #endregion

        #region 指标树

        /// <summary>
        /// Supplies children on demand. For the root (a null node), it returns the top-level types
        /// from akd. The type named as "mine" (checked by its Chinese or English name) returns akf.
        /// Any other type returns its subtypes when it has some, and otherwise the indicators in
        /// ake that belong to it. A type with both subtypes and indicators therefore shows only the
        /// subtypes.
        /// </summary>
        private void treeListAllIndicators_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            var parentType = e.Node as ProRespQuotaType;
            List<ProRespQuotaType> childTypes;
            if (parentType == null)
            {
                if (akd == null)
                    return;

                childTypes = akd.Where(IsTopLevelType).ToList();
                childTypes.Sort();
                e.Children = childTypes.ToArray();
                return;
            }

            if (parentType.TypeName == EVRIVOText.TypeNameMine || parentType.TypeNameEn == EVRIVOText.TypeNameMineEn)
            {
                if (akf == null)
                    return;

                // akf is sorted in place, so the shared list keeps this order after the call.
                akf.Sort();
                e.Children = akf.ToArray();
                return;
            }

            if (akd == null)
                return;

            var subTypes = akd.Where(tmp => IsSubType(parentType, tmp)).ToList();
            if (subTypes.Count > 0)
            {
                subTypes.Sort();
                e.Children = subTypes.ToArray();
                return;
            }

            if (ake == null)
                return;

            var quotaTypes = ake.Where(tmp => IsQuotaOfType(parentType, tmp)).ToList();
            quotaTypes.Sort();
            e.Children = quotaTypes.ToArray();
        }

        /// <summary>
        /// Maps each column to one field of the node. The name column follows the form language,
        /// English or Chinese. Nodes that are not ProRespQuotaType leave the cell empty.
        /// </summary>
        private void treeListAllIndicators_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            var quotaType = e.Node as ProRespQuotaType;
            if (quotaType == null)
                return;

            if (e.Column == aou)
            {
                e.CellData = ajw.GetLang() == LangString.En ? quotaType.TypeNameEn : quotaType.TypeName;
                return;
            }

            if (e.Column == aos)
            {
                e.CellData = quotaType.IsQuota;
                return;
            }

            if (e.Column == aot)
            {
                e.CellData = quotaType.TypeCode;
                return;
            }

            if (e.Column == apy)
            {
                e.CellData = quotaType.RealId;
            }
        }

        #endregion

        #region 代码块

        private void InitTypeLookUp()
        {
            // akg is replaced only when ake is loaded; otherwise the lookup keeps its earlier
            // data.
            if (ake != null)
                akg = ake;

            anz.Columns.Clear();

            GridColumn nameColumn;
            // The display field follows the language: the Chinese type name for Cn, and the
            // English name for any other language.
            if (ajw.GetLang() == LangString.Cn)
            {
                apb.Properties.DisplayMember = EVRIVOText.FieldTypeName;
                nameColumn = apb.Properties.View.Columns.AddField(EVRIVOText.FieldTypeName);
            }
            else
            {
                apb.Properties.DisplayMember = EVRIVOText.FieldTypeNameEn;
                nameColumn = apb.Properties.View.Columns.AddField(EVRIVOText.FieldTypeNameEn);
            }

            nameColumn.Caption = GetLangString(LangText.ColTypeName);
            nameColumn.VisibleIndex = 0;
            // The name column sorts ascending by its shown text, and the id column is kept narrow
            // at 30 pixels.
            nameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            nameColumn.SortOrder = ColumnSortOrder.Ascending;
            nameColumn.OptionsColumn.AllowEdit = false;
            nameColumn.OptionsFilter.AllowFilter = false;

            var idColumn = apb.Properties.View.Columns.AddField(EVRIVOText.FieldTypeId);
            idColumn.Caption = GetLangString(LangText.ColTypeId);
            idColumn.VisibleIndex = 1;
            idColumn.OptionsColumn.AllowEdit = false;
            idColumn.OptionsFilter.AllowFilter = false;
            idColumn.Width = 30;

            apb.Properties.ValueMember = EVRIVOText.FieldTypeId;
            apb.Properties.View.BestFitColumns();
            apb.Properties.ShowClearButton = false;
            apb.Properties.View.OptionsView.ShowColumnHeaders = true;
            apb.Properties.View.OptionsView.ShowAutoFilterRow = false;
            apb.Properties.DataSource = akg;
            apb.Properties.NullText = LangText.NullString;
        }

        private void InitGroupLookUp()
        {
            // Once the lookup has a data source, a later call only swaps in the list filtered by
            // IsLookUpGroup, inside BeginUpdate and EndUpdate, and returns.
            akl = akk.Where(IsLookUpGroup).ToList();
            if (anc.Properties.DataSource != null)
            {
                anc.Properties.BeginUpdate();
                anc.Properties.DataSource = akl;
                anc.Properties.EndUpdate();
                return;
            }

            // First call: the list is rebuilt with IsInitialLookUpGroup instead, and the editor is
            // configured. Because the data source is non-null afterwards, this setup and the
            // column added below happen only once.
            akl = akk.Where(IsInitialLookUpGroup).ToList();
            anc.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            anc.Properties.DisplayMember = MyGroupTree.FieldShowName;
            anc.Properties.ValueMember = MyGroupTree.FieldId;
            anc.Properties.AllowNullInput = DefaultBoolean.True;
            anc.Properties.View.BestFitColumns();
            anc.Properties.View.OptionsView.ShowColumnHeaders = false;
            anc.Properties.View.OptionsView.ShowAutoFilterRow = false;
            anc.Properties.ImmediatePopup = true;
            anc.Properties.TextEditStyle = TextEditStyles.Standard;
            anc.Properties.DataSource = akl;
            anc.Properties.NullText = LangText.NullString;

            var groupColumn = anc.Properties.View.Columns.AddField(MyGroupTree.FieldShowName);
            groupColumn.Caption = GetLangString(LangText.ColGroupName);
            groupColumn.VisibleIndex = 0;
            groupColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            groupColumn.SortOrder = ColumnSortOrder.Ascending;
        }

        private void UpdateIndexGroup()
        {
            bool isFirstLoad = true;
            // A bound tree is updated inside BeginUpdate and EndUpdate. An unbound tree is set up
            // inside BeginInit and EndInit, and the matching end call is chosen at the bottom.
            if (aoy.DataSource != null)
            {
                isFirstLoad = false;
                aoy.BeginUpdate();
            }
            else
            {
                aoy.BeginInit();
            }

            //获取知识库分组数据
            var fspGroupGuid = Guid.NewGuid();
            akk = new List<MyGroupTree>();
            MyGroupTree rootData = new MyGroupTree
            {
                GroupId = fspGroupGuid.ToString(),
                GroupName = GetLangString(LangText.CfgItemExportFocus),
                ParentId = LangText.NullString
            };

            akk.Add(rootData);

            var retObj = aju.GetMyGroupList();
            if (retObj != null && retObj.Count > 0)
            {
                TreeListColumn groupTree;

                foreach (proMyGroupList tmpObj in retObj)
                {
                    var treeItem = new MyGroupTree
                    {
                        GroupId = tmpObj.groupId,
                        GroupName = tmpObj.gName,
                        ParentId = fspGroupGuid.ToString()
                    };

                    akk.Add(treeItem);
                }

                groupTree = new TreeListColumn
                {
                    FieldName = MyGroupTree.FieldShowName,
                    VisibleIndex = 0,
                    Visible = true
                };
                groupTree.OptionsColumn.AllowSort = false;
                groupTree.OptionsColumn.ReadOnly = true;
                groupTree.OptionsColumn.AllowFocus = false;

                // The key and parent field names tie the flat akk list into a tree: each row's
                // FieldTreeX value links it to the row whose FieldId matches.
                aoy.KeyFieldName = MyGroupTree.FieldId;
                aoy.ParentFieldName = MyGroupTree.FieldTreeX;
                aoy.Columns.Clear();
                aoy.Columns.AddRange(new[]
                    {
                        groupTree
                    }
                );

                aoy.DataSource = akk;
            }
            else
            {
                // With no groups, the tree's data source is left unchanged. If it was still
                // unbound, the next call again takes the first-load path.
                LogUtil.WriteLog(EVRIVOText.LogTagGroupTree, EVRIVOText.MsgNoGroupData);
            }

            if (!isFirstLoad)
                aoy.EndUpdate();
            else
                aoy.EndInit();

            // Expanded fully so that every group under the root is visible without clicking.
            aoy.ExpandAll();
        }

        #endregion
    }
}

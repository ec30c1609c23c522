/*
 * Manages the quota list and quota tree of the seasonal analysis form, and the options that go
 * with it. Quota codes come in through the data layer's GetQuotaInfo and are appended to the
 * shared _quotaDataSource list with rising OrderValue numbers. The grid is then rebound and the
 * matching tree nodes are expanded. Sort mode, export position and time range each change form
 * state and a status caption, and are saved to the user config table unless _loadMode is set.
 * Removing rows works on data-source indices taken from the grid's selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FreeSql;
using FreeSql.Internal;
using GalmeDor;
using ElveMex;

namespace LanvoVia
{
    /// <summary>
    ///     Quota analysis
    /// </summary>
    public partial class EVRIVOSeasonalAnalysis : XtraForm
    {
        /// <summary>
        ///     activate debug expand.
        /// </summary>
        private void LocateDebugExpand()
        {
            // Without the quota type reference list no parent codes can be resolved, so nothing is
            // expanded.
            if (_quotaDataTypeRef == null) return;

            try
            {
                // For each loaded quota, the quota type that is its parent is found, and that
                // type's node is expanded, or the whole chain of its ancestors if the node is not
                // found directly.
                for (var iter = 0; iter < _quotaDataSource.Count; iter++)
                {
                    ProRespQuotaType quotaInfo = null;

                    var dataStructItem =
                        _quotaDataTypeRef.Find(key => key.TypeCode.Equals(_quotaDataSource[iter].QuotaId));
                    if (dataStructItem != null)
                    {
                        var parentCode = dataStructItem.ParentCode;

                        // Looks up the parent's own type entry, whose TypeCode is the field value
                        // the tree nodes are searched by.
                        quotaInfo = _quotaTypeSource.Find(key => key.TypeCode.Equals(parentCode));

                        // locate aim node.
                        var treeTarget =
                            _orgStructTree.FindNodeByFieldValue(ProConstraints.QUOTA_COLUMN_CODE,
                                quotaInfo.TypeCode);
                        if (treeTarget != null)
                        {
                            // Both checks end in the node being expanded; the root category case
                            // expands it without first looking at its Expanded state.
                            if (parentCode == ProConstraints.RootCodeCategory)
                                treeTarget.Expand();
                            if (!treeTarget.Expanded)
                                treeTarget.Expand();
                        }
                        else
                        {
                            // add child node-1-level.
                            var level1Node = new List<string> { quotaInfo.TypeCode };
                            // Climbs ParentCode links until an empty parent is reached, gathering
                            // codes from the nearest type up to the top one. The lambda reads
                            // quotaInfo before the new value is assigned, so each step looks up
                            // the current entry's parent.
                            while (!string.IsNullOrEmpty(quotaInfo.ParentCode))
                            {
                                quotaInfo = _quotaTypeSource.Find(key => key.TypeCode.Equals(quotaInfo.ParentCode));
                                level1Node.Add(quotaInfo.TypeCode);
                            }

                            // final operation.
                            level1Node.Reverse();
                            // BeginUpdate/EndUpdate group the expansions into a single tree
                            // redraw; codes with no matching node are skipped by the
                            // null-conditional call.
                            _orgStructTree.BeginUpdate();
                            foreach (var item in level1Node)
                                _orgStructTree.FindNodeByFieldValue(ProConstraints.QUOTA_COLUMN_CODE, item)
                                    ?.Expand();
                            _orgStructTree.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception eR)
            {
                // Any failure while walking the tree is only logged, so the form keeps running
                // with partly expanded nodes.
                LogUtil.WriteLog("执行错误", eR.ToString());
            }
        }

        /// <summary>
        ///     active current for mode1 -- component task.
        /// </summary>
        private void ActiveQuotaTabForSingleTask()
        {
            // When _fixFlag is set, the tab control is switched to the page at index 1.
            if (_fixFlag)
                _tabModeParent.SelectedTabPageIndex = 1;
        }

        /// <summary>
        ///     call data selector to load data.
        /// </summary>
        private string CallDataSelector_SetQuotaInfo(string attachCode, int dataMode, string sAccumulatedQuota)
        {
            // Stays blank unless the single code is already in the list, in which case the
            // caller's accumulated text plus a repeat warning is returned.
            var result = ProConstraints.STRING_BLANK;

            // Mode 1 adds the one quota named by attachCode; any other mode adds every quota child
            // of attachCode found in the type reference list.
            if (dataMode == 1)
            {
                if (_quotaDataSource.Find(key => key.QuotaId.Equals(attachCode)) != null)
                    result = sAccumulatedQuota + OpsLang(ProConstraints.REPEAT_WARNING_REMIND);
                else
                {
                    // The returned tuple carries the quota rows, an error message and a status
                    // code; the two codes checked below raise UnAuthException for the caller to
                    // handle.
                    var (quotaInfo, msg, msgCode) = _dataProcess.GetQuotaInfo(attachCode);
                    if (msgCode == 10066 ||
                        msgCode == 10003)
                        throw new UnAuthException(msgCode + ProConstraints.RESPONSE_INFO_BLOCK + msg);

                    // A non-empty message is returned at once, before the grid is rebound or
                    // column widths are refreshed.
                    if (!string.IsNullOrEmpty(msg))
                        return msg;
                    // New rows continue after the highest OrderValue already present. With
                    // existing orders 1, 2 and 5, two new rows get 6 and 7; an empty list starts
                    // at 1.
                    var addLoc = 1;
                    // big - order.
                    if (_quotaDataSource.Count > 0)
                        addLoc = _quotaDataSource.Max(key => key.OrderValue) + 1;

                    foreach (var item in quotaInfo)
                    {
                        item.OrderValue = addLoc;
                        item.DataType = DataSrcType.ProDataJson;
                        ++addLoc;
                        _quotaDataSource.Add(item);
                    }
                }
            }
            else if (_quotaDataTypeRef != null)
            {
                var uploadJsons = ProConstraints.STRING_BLANK;
                // Takes every type whose ParentCode equals attachCode; both quota and non-quota
                // entries are kept here and filtered per item below.
                var replace = _quotaDataTypeRef.Where(key => key.ParentCode.Equals(attachCode)).ToList();
                if (replace.Count() > 0)
                {
                    // Sorts with the element type's default comparison, so rows are requested and
                    // numbered in that order.
                    replace.Sort();
                    if (replace.Count() > 30)
                    {
                        // Number of pages of 30. For example, 65 children give Ceiling(65 / 30) =
                        // 3 pages of 30, 30 and 5 items.
                        var requestForCalCulate =
                            Math.Ceiling(replace.Count() / 30d);

                        var iter = 1;
                        for (var jump = 0; jump < requestForCalCulate; jump++)
                            foreach (var item in replace.Skip(jump * 30)
                                .Take(30))
                            {
                                // Quota entries already in the list are skipped, so re-adding a
                                // category does not duplicate rows.
                                if (item.IsQuota == 1 && _quotaDataSource.Find(key => key.QuotaId.Equals(item.TypeCode)) != null)
                                    continue;

                                // On this path sb holds at most one code, so each child quota is
                                // fetched with a request of its own.
                                var sb = ProConstraints.STRING_BLANK;
                                if (item.IsQuota == 1)
                                    sb += ProConstraints.QUOTA_COMBINE_WITH_DOT + item.TypeCode;

                                if (!string.IsNullOrEmpty(sb) && sb.Length > 1)
                                {
                                    // Substring(1) drops the first character of sb, the start of
                                    // the separator that was put in front of the code.
                                    var (reqQuotaInfo, msg, msgCode) =
                                        _dataProcess.GetQuotaInfo(sb.Substring(1));
                                    if (msgCode == 10066 ||
                                        msgCode == 10003)
                                        throw new UnAuthException(msgCode + ProConstraints.RESPONSE_INFO_BLOCK +
                                                                  msg);

                                    // The next order number is taken again before each batch, so
                                    // numbering carries on after rows added by earlier requests.
                                    if (_quotaDataSource.Count > 0)
                                        iter = _quotaDataSource.Max(key => key.OrderValue) + 1;

                                    foreach (var show in reqQuotaInfo)
                                    {
                                        show.OrderValue = iter;
                                        show.DataType = DataSrcType.ProDataJson;
                                        ++iter;
                                        _quotaDataSource.Add(show);
                                    }
                                }
                            }
                    }
                    else
                    {
                        // For 30 or fewer children, every quota child not yet in the list is
                        // joined into one separator-prefixed code string and fetched with a single
                        // request.
                        uploadJsons = (from item in replace
                                where item.IsQuota == 1
                                let exist = _quotaDataSource.Find(key => key.QuotaId.Equals(item.TypeCode))
                                where exist == null
                                select item)
                            .Aggregate(uploadJsons,
                                (f, s) => f + ProConstraints.QUOTA_COMBINE_WITH_DOT + s.TypeCode);
                        if (!string.IsNullOrEmpty(uploadJsons) && uploadJsons.Length > 1)
                        {
                            // Substring(1) removes the first character, the start of the separator
                            // that the Aggregate puts before the first code.
                            var (quotaInfo, msg, msgCode) = _dataProcess.GetQuotaInfo(uploadJsons.Substring(1));
                            if (msgCode == 10066 ||
                                msgCode == 10003)
                                throw new UnAuthException(msgCode + ProConstraints.RESPONSE_INFO_BLOCK + msg);
                            var addLoc = 1;
                            if (_quotaDataSource.Count > 0)
                                addLoc = _quotaDataSource.Max(key => key.OrderValue) + 1;

                            foreach (var item in quotaInfo)
                            {
                                item.OrderValue = addLoc;
                                item.DataType = DataSrcType.ProDataJson;
                                ++addLoc;
                                _quotaDataSource.Add(item);
                            }
                        }
                    }
                }
            }

            // An empty list unbinds the grid instead of binding an empty collection.
            if (_quotaDataSource.Count > 0)
            {
                _quotaDataGridComponent.DataSource = _quotaDataSource;
                _quotaDataGridComponent.RefreshDataSource();
            }
            else
            {
                _quotaDataGridComponent.DataSource = null;
            }

            // Tree location can be turned off through _skipLocateNode, for example while codes are
            // being added in bulk.
            if (!_skipLocateNode)
                LocateSelectedQuotaNode();

            foreach (GridColumn item in _quotaDataGrid.Columns)
            {
                // BestFit sizes each column to its content, and 6 more pixels are added as
                // padding.
                item.BestFit();
                item.Width = item.Width + 6;
            }

            return result;
        }

        private string AddASingleFileIndex_SetQuotaInfo(string attachCode, int dataMode, string sAccumulatedQuota)
        {
            // Blank unless the quota is already in the list; then it holds the accumulated text
            // plus the repeat warning.
            var resultMsg = ProConstraints.STRING_BLANK;
            var sqlProcess = ProConfig.EVRIVOData;

            // Only mode 1 adds anything here; other modes fall through to the grid refresh and
            // node location.
            if (dataMode == 1)
            {
                if (_quotaDataSource.Find(key => key.QuotaId.Equals(attachCode)) != null)
                {
                    resultMsg = sAccumulatedQuota + OpsLang(ProConstraints.REPEAT_WARNING_REMIND);
                }
                else
                {
                    // If the list holds a row whose id is either of the two constant ids checked
                    // here, the whole list is cleared before the new quota is added.
                    if (_quotaDataSource.Count(key => key.QuotaId.Equals(ProConstraints.STRING_ZERO)) > 0)
                        _quotaDataSource.Clear();
                    else if (_quotaDataSource.Count(key => key.QuotaId.Equals(ProConstraints.STRING_RANDOM)) > 0)
                        _quotaDataSource.Clear();

                    var (getQuotaInfo, msg, msgCode) = _dataProcess.GetQuotaInfo(attachCode);
                    // Only the first returned row is used for this single-quota path.
                    var quotaInfo = getQuotaInfo.FirstOrDefault();

                    if (msgCode == 10066 ||
                        msgCode == 10003)
                        throw new UnAuthException(msgCode + ProConstraints.RESPONSE_INFO_BLOCK + msg);
                    var addLoc = 1;
                    // big - order.
                    if (_quotaDataSource.Count > 0)
                        addLoc = _quotaDataSource.Max(key => key.OrderValue) + 1;

                    if (quotaInfo != null)
                    {
                        quotaInfo.OrderValue = addLoc;
                        // Rows added here are marked as file data, while
                        // CallDataSelector_SetQuotaInfo marks its rows as JSON data.
                        quotaInfo.DataType = DataSrcType.ProDataFile;
                        ++addLoc;
                        _quotaDataSource.Add(quotaInfo);

                        // cache title info.
                        sqlProcess.Delete<quota_ent_tit>().Where(key => true).ExecuteAffrows();
                        var titleInfos = new List<TitleInfo>();
                        var titleConfigs = new List<quota_ent_tit>();
                        var reqData = GetReqJsonSmallSeasonalData();

                        // Headers are fetched only when the request built from the current list
                        // has quota ids and exactly one entry in quotaMores.
                        if (reqData != null && !string.IsNullOrEmpty(reqData.quotaIds) &&
                            reqData.quotaMores.Count == 1)
                        {
                            // DateTime.MaxValue is formatted with the invariant culture and passed
                            // as both the start and the finish of the request.
                            var calFirst = DateTime.MaxValue.ToString(ProConstraints.MIN_TIME_FMT,
                                DateTimeFormatInfo.InvariantInfo);

                            var (rspData, msgGatherSmallSeasonalData, msgCodeGatherSmallSeasonalData) = _dataProcess
                                .RefreshMtdData(reqData.quotaIds, calFirst, calFirst);
                            if (msgCodeGatherSmallSeasonalData == 10066 ||
                                msgCodeGatherSmallSeasonalData == 10003)
                                throw new UnAuthException(msgCodeGatherSmallSeasonalData +
                                                          ProConstraints.RESPONSE_INFO_BLOCK +
                                                          msgGatherSmallSeasonalData);
                            // Each header column gives a checked TitleInfo for display and a
                            // quota_ent_tit row for the cache, both built from the same name,
                            // caption and order.
                            if (rspData != null && rspData.Heads != null && rspData.Heads.Count > 0)
                            {
                                titleInfos.Clear();
                                foreach (var item in rspData.Heads)
                                {
                                    var info = new TitleInfo();
                                    var cfg = new quota_ent_tit();
                                    info.checkState = true;
                                    info.titleId = item.columnName;
                                    info.titleName = item.columnShow;
                                    info.showOrder = item.listOrder;

                                    cfg.col_id = item.columnName;
                                    cfg.col_name = item.columnShow;
                                    cfg.list_order = item.listOrder;
                                    cfg.value_type = item.valueType;
                                    cfg.unit = item.unit;

                                    titleInfos.Add(info);
                                    titleConfigs.Add(cfg);
                                }

                                // The new titles replace the displayed title set before the cache
                                // is written and the first data load starts.
                                _aimDisTitles = titleInfos;
                                // InsertOrUpdate writes every collected header row back into the
                                // cache table that was emptied above.
                                sqlProcess.InsertOrUpdate<quota_ent_tit>().SetSource(titleConfigs).ExecuteAffrows();

                                // load data.
                                FirstGatherSmallSeasonalDataTask();
                            }
                        }
                    }
                }
            }

            // resolving...
            if (_quotaDataSource.Count > 0)
            {
                _quotaDataGridComponent.DataSource = _quotaDataSource;
                _quotaDataGridComponent.RefreshDataSource();
            }
            else
            {
                _quotaDataGridComponent.DataSource = null;
            }

            // Columns are fitted to content plus 6 pixels, as in CallDataSelector_SetQuotaInfo.
            foreach (GridColumn item in _quotaDataGrid.Columns)
            {
                item.BestFit();
                item.Width = item.Width + 6;
            }

            LocateSelectedQuotaNode();

            return resultMsg;
        }

        /// <summary>
        ///     sort function.
        /// </summary>
        private void OnSwitchSortMetaData(SORT_TYPE defSort)
        {
            // Choosing ItemGroup or Themes unchecks that mode's group-by-category item.
            _curType = defSort;
            switch (_curType)
            {
                // items group.
                case SORT_TYPE.ItemGroup:
                    _itemGroupByCategory.Checked = false;
                    break;

                case SORT_TYPE.Themes:
                    _themeGroupByCategory.Checked = false;
                    break;
            }

            // The enum's underlying integer is what gets stored in the config table, as a string.
            var sortItem = Convert.ToInt32(_curType);
            _updateSortMode.Caption = _curType.GetSortCation(_lang.GetLang());
            var sortName = _curType.GetSortName(_lang.GetLang());
            _statusBarSortMode.Text = sortName;
            // fast quit.
            if (_loadMode)
                return;

            // update _UserSimpleConfig
            try
            {
                // Updates the existing row keyed by LAST_SELECTED_SORT_TYPE; if no such row
                // exists, nothing is written.
                ProConfig.EVRIVOCstmConfig.Update<tb_quata_data_set>().Set(key => key.item_value, sortItem.ToString())
                    .Where(key => key.item_name == ProConstraints.LAST_SELECTED_SORT_TYPE).ExecuteAffrows();
            }
            catch (Exception eU)
            {
                // Write errors are only logged, with the message and the base directory, so the
                // new sort mode still applies in this session.
                LogUtil.WriteLog("写入用户配置信息出现错误", eU.Message + ProConstraints.STRING_LINE_BREAK + Basis.BaseDir);
            }
        }

        /// <summary>
        ///     on export mode switch.
        /// </summary>
        private void OnSwitchExportMode(ExportPosition typeEvrivo)
        {
            // Choosing either position unchecks one of the export menu items before the new
            // position is stored.
            switch (typeEvrivo)
            {
                case ExportPosition.QuotaPositon:
                    _excelFileExportMobile.Checked = false;
                    break;

                case ExportPosition.QuotaSysPositon:
                    _excelFileExportDeskTop.Checked = false;
                    break;
            }

            _curExportPosition = typeEvrivo;
            // The position is stored as the string of its underlying integer value.
            var positionItem = Convert.ToInt32(_curExportPosition);
            _barExportPosition.Caption = _curExportPosition.GetTargetCation(_lang.GetLang());
            var exportName = _curExportPosition.GetTargetName(_lang.GetLang());
            _statusBarExportPosition.Text = exportName;

            // fast quit.
            if (_loadMode)
                return;

            // update _UserSimpleConfig
            try
            {
                // Updates the LAST_SELECTED_EXPORT_POSITION row; a failure is only logged.
                ProConfig.EVRIVOCstmConfig.Update<tb_quata_data_set>().Set(key => key.item_value, positionItem.ToString())
                    .Where(key => key.item_name == ProConstraints.LAST_SELECTED_EXPORT_POSITION).ExecuteAffrows();
            }
            catch (Exception eU)
            {
                LogUtil.WriteLog("写入用户配置信息时出现错误", eU.Message + ProConstraints.STRING_LINE_BREAK + Basis.BaseDir);
            }
        }

        /// <summary>
        ///     on date range mode switch.
        /// </summary>
        private void OnSwitchDateRangeTime()
        {
            // While _loadMode is set, the dialog opens with the values held in memory; otherwise
            // they are first reloaded from the config table.
            if (_loadMode)
            {
                var secondDataSelectorWindow = new EVRIVOTimeScale(_curRangeType,
                    _curUiType,
                    _curTimeStart, _curTimeFinish, _lang, _quotaDataGridVm, false);
                // The four values are taken from the dialog only when it closes with OK.
                if (secondDataSelectorWindow.ShowDialog() == DialogResult.OK)
                {
                    _curTimeStart = secondDataSelectorWindow.timeStart;
                    _curTimeFinish = secondDataSelectorWindow.timeFinish;
                    _curRangeType = secondDataSelectorWindow._timeType;
                    _curUiType = secondDataSelectorWindow._timeFmt;
                }
            }
            else
            {
                try
                {
                    // ToDictionary throws on a duplicate item_name, and the indexer throws if a
                    // key is missing. Both are caught below and logged, and the values held in
                    // memory are kept.
                    _firstConfigItems = ProConfig.EVRIVOCstmConfig.Select<tb_quata_data_set>()
                        .ToDictionary(key => key.item_name, value => value.item_value);
                    _curTimeStart = _firstConfigItems[ProConstraints.LAST_SELECTED_START_TIME];
                    _curTimeFinish = _firstConfigItems[ProConstraints.LAST_SELECTED_FINISH_TIME];
                    _curRangeType = (DateRangeType) Convert.ToInt32(
                        _firstConfigItems[ProConstraints.LAST_SELECTED_TIME_RANGE]);
                    _curUiType = (TimeFmtType) Convert.ToInt32(
                        _firstConfigItems[ProConstraints.LAST_SELECTED_TIME_TYPE]);
                }
                catch (Exception eU)
                {
                    LogUtil.WriteLog("初始化配置错误", eU.Message + ProConstraints.STRING_LINE_BREAK + Basis.BaseDir);
                }

                var secondDataSelectorWindow = new EVRIVOTimeScale(_curRangeType,
                    _curUiType,
                    _curTimeStart, _curTimeFinish, _lang, _quotaDataGridVm, true);
                // Cancelling leaves the time settings unchanged.
                if (secondDataSelectorWindow.ShowDialog() != DialogResult.OK) return;
                _curTimeStart = secondDataSelectorWindow.timeStart;
                _curTimeFinish = secondDataSelectorWindow.timeFinish;
                _curRangeType = secondDataSelectorWindow._timeType;
                _curUiType = secondDataSelectorWindow._timeFmt;
            }
        }

        /// <summary>
        /// Stores the range, the start and finish times and the format in the form's fields, and
        /// sets the option time text shown through the view model.
        /// </summary>
        private void UpdateQuotaOptionDesc(DateRangeType dateRange, string timeStart, string timeFinish,
            TimeFmtType timeFmt, bool fixFlag = true)
        {
            var normalState = OpsLang("abort");
            _curRangeType = dateRange;
            _curTimeStart = timeStart;
            _curTimeFinish = timeFinish;
            _curUiType = timeFmt;

            switch (dateRange)
            {
                case DateRangeType.Previous12Months:
                    // For a 12-month range the text is the start time joined to the localized
                    // "last12Months" label.
                    normalState = _curTimeStart + ProConstraints.CONCAT_WITH + OpsLang("last12Months");
                    break;
                case DateRangeType.CustomizedTimeInterval:
                    // For a custom interval the text is the start time joined to the finish time.
                    normalState = _curTimeStart + ProConstraints.CONCAT_WITH + _curTimeFinish;
                    break;
                // The whole-year range and any other value show the localized "abort" text.
                case DateRangeType.TheEntireCourseOfTheYear:
                default:
                    normalState = OpsLang("abort");
                    break;
            }

            _quotaDataGridVm.ViewModel.OptionTimeText = normalState;
        }

        /// <summary>
        ///     unify exploded diagram settings.
        /// </summary>
        private void UnifyExplodedDiagramSettings(GridColumnCollection curColumns)
        {
            foreach (GridColumn iter in curColumns)
            {
                // Headers are centered both ways without wrapping, and cells are aligned to the
                // far side and centered vertically, before each column is fitted.
                iter.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                iter.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                iter.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                iter.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                iter.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
                iter.BestFit();
            }
        }

        /// <summary>
        ///     datasheet - feature.
        /// </summary>
        private void RemoveQuotaRow()
        {
            var undone = ProConstraints.STRING_BLANK;
            // get selected items.
            var indexPlace = _quotaDataGrid.GetSelectedRows()
                ?.Select(handle => _quotaDataGrid.GetDataSourceRowIndex(handle)).ToArray();
            if (indexPlace == null || indexPlace.Length == 0)
                return;
            var selectedNode = ProConstraints.STRING_BLANK;
            // Only a single selection names the row in the prompt and records its id; with several
            // rows selected the name stays blank.
            if (indexPlace.Length == 1)
            {
                var selectedItem = _quotaDataSource[indexPlace[0]];
                if (selectedItem != null)
                {
                    selectedNode = selectedItem.QuotaName;
                    undone = selectedItem.QuotaId;
                }
                else
                {
                    // When the list holds no item at that index, the prompt shows the index with
                    // the localized "elements" label.
                    selectedNode = indexPlace[0] + OpsLang("elements");
                }
            }

            if (XtraMessageBox.Show(this, OpsLang("delonerow") + ProConstraints.STRING_SPACE +
                                          ProConstraints.CONCAT_LANGUAGE_DOT + ProConstraints.STRING_SPACE +
                                          selectedNode
                                          + ProConstraints.CONCAT_LANGUAGE_DOT, OpsLang("operationconfirm"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) != DialogResult.Yes) return;

            // Removing from the highest index down keeps the lower indices valid. With indices 2
            // and 5, index 5 is removed first, then index 2.
            foreach (var item in indexPlace.OrderByDescending(key => key))
                _quotaDataSource.RemoveAt(item);

            // For a single removed row whose id starts with ITEM_CANCEL, its stored
            // quota_full_info rows are deleted as well.
            if (undone.StartsWith(ProConstraints.ITEM_CANCEL))
                ProConfig.EVRIVOData.Delete<quota_full_info>().Where(key => key.quota_id == undone).ExecuteAffrows();

            _quotaDataGrid.RefreshData();
        }
    }
}

/*
 * Drives an indicator picker form: loading builds the search panel and a type tree from a remote
 * list, then fills the selected-indicator grid from the block definition in edit mode, or from the
 * latest content otherwise. SetParaInfo creates dataOperation, through which every remote read
 * here goes, so it has to run before the load handler. _getQuotaTypeandChildrenType fills
 * _allQuotaTypes, and tree expansion, type lookup and the parent chain all search that flat list.
 * Server codes 10003 and 10066 become an UnAuthException, which the load handler turns into an
 * emptied token and a closed form. WriteMacroData writes multi-dimensional data into Excel at the
 * active cell, and nested context classes carry the form and a message or table for preview
 * results and errors.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GalmeDor;
using ElveMex;
using NetOffice.ExcelApi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    /// <summary>
    /// The members that the other partial files call and none of them holds, written from their callers.
    /// </summary>
    public partial class EVRIVOIndicator
    {
        private static Size LoadingImageSize => 单位下拉按钮样式大小;

        /// <summary>
        /// Order matters here. The search panel and state-image source are set up before the tree
        /// loads, and isLoaded is set last. IsNotLoaded therefore stays true throughout loading,
        /// and also after an authorization failure, where the handler closes the form and returns
        /// before any later step runs.
        /// </summary>
        private void EVRIVOIndicator_Load(object sender, EventArgs e)
        {
            _InitSearchPanel();
            _EnsurePathStateImageSource();
            try
            {
                _LoadTreeNodes();
            }
            catch (UnAuthException UAEx)
            {
                // The token is emptied and the exception text is kept in AuthCode before closing,
                // so the rejected token is not kept.
                GalmeDor.Basis.EVRIVOBaseToken = string.Empty;
                GalmeDor.Basis.AuthCode = UAEx.Message;
                Close();
                return;
            }
            PrepareOrRefreshGroupTree();
            UpdateGroupTypeData();
            UpdateTypeInfoShow(true);
            if (isEditMode)
            {
                // Edit mode starts from the indicators of the block's definition.
                List<ProQuotaInfoShow> defined = new List<ProQuotaInfoShow>();
                // A null blockDefine or a null quotaInfo yields an empty list, so edit mode then
                // shows an empty grid. Only Item1 of each lookup is used; its message and code are
                // not checked here.
                foreach (ProDefineDetail detail in blockDefine?.quotaInfo ?? new List<ProDefineDetail>())
                {
                    defined.AddRange(dataOperation.GetQuotaInfo(detail).Item1);
                }
                RefreshGridData(defined);
            }
            else
            {
                RefreshLatestContent();
            }
            isLoaded = true;
        }

        /// <summary>
        /// Any exception while reading the current data configuration is logged as a warning and
        /// replaced by ProLocalDataConfig.CreateDefault(), so a failed read does not stop the form.
        /// </summary>
        private void InitDataConf()
        {
            try
            {
                this.dataConfig = ProLocalConfigService.LocalConfig.CurrentDataConf;
            }
            catch (Exception exception)
            {
                LogUtil.Warn("EVRIVOIndicator.Ctor.InitDataConf", "Load option conf from current conf fail. Message = " + exception.Message);
                this.dataConfig = ProLocalDataConfig.CreateDefault();
            }
        }

        /// <summary>
        /// Edit mode takes every option from the block's definition; a new insert reads the saved data
        /// options when it builds the request (GetRequestData).
        /// </summary>
        private void SetParaInfo(bool isReview)
        {
            // These three are set in every mode, before the early return. Only the review path
            // then copies options from blockDefine, which must be non-null there or the first read
            // throws NullReferenceException.
            dataOperation = new ProDataOperation();
            latestStateCache = new ProCacheCommJs(Guid.Empty.ToString());
            workspaceMode = WORKSPACE_MODE.WORKSPACE_COMMON;
            if (!isReview)
            {
                return;
            }
            dataStartDate = blockDefine.startDate;
            dataEndDate = blockDefine.endDate;
            dateRangeType = blockDefine.DateRangeType;
            dateFormatType = blockDefine.DateFormatType;
            sortType = blockDefine.dataSort;
            direction = blockDefine.Direction;
            fillByCalendarDay = blockDefine.FillByCalendarDay;
            standardTitles = blockDefine.titles;
            // A negative show type means the definition carries no null-value setting.
            hasNullValueSetting = blockDefine.NullValueShowType >= 0;
            // The cast is made even for a negative value: a NullValueShowType of -1 gives
            // hasNullValueSetting false and a nullValueShowType of (NULL_VALUE_SHOW_TYPE)(-1).
            // nullValueShowType is therefore meaningful only when hasNullValueSetting is true.
            nullValueShowType = (NULL_VALUE_SHOW_TYPE)blockDefine.NullValueShowType;
            nullValueFillType = (NULL_VALUE_FILL_TYPE)blockDefine.FillType;
            customNullContent = blockDefine.custContent;
            // The menu item is set to match the copied flag, so the control shows the definition's
            // value.
            fillByCalendarDayItem.Checked = fillByCalendarDay;
        }

        /// <summary>
        /// Msg, GetLangText, Text_ and FixViewCaption all return langMan.TransText of their
        /// argument and differ only in name.
        /// </summary>
        private string Msg(string text) => langMan.TransText(text);

        private string GetLangText(string text) => langMan.TransText(text);

        private string Text_(string text) => langMan.TransText(text);

        private string FixViewCaption(string text) => langMan.TransText(text);

        /// <summary>The keys are hidden strings; with no decoder the key itself is returned.</summary>
        private string _requestSingleString(string key) => key;

        private void SetBusyState(bool busy) => SetWaitFormState(busy);

        #region 指标树
        /// <summary>
        /// 2 + 28 + 2 gives a constant 32 pixels, not scaled by ScaleDPI.
        /// </summary>
        private static int _GetPathStateImageWidth() => 2 + 28 + 2;

        private void tvPathList_GetStateImage(object sender, GetStateImageEventArgs e) => _OnPathStateImageRequired(e);

        /// <summary>
        /// Replaces _allQuotaTypes with the remote types and indicators in one flat list, then
        /// returns only the roots, meaning entries whose ParentCode is null or empty. A null tree
        /// gives an empty list and no roots. Codes 10003 and 10066 throw UnAuthException carrying
        /// the code, a separator and the server message.
        /// </summary>
        private List<ProRespQuotaType> _getQuotaTypeandChildrenType()
        {
            var (tree, message, code) = dataOperation.GetRemoteTypeTreeList();
            if (code == 10003 || code == 10066)
            {
                throw new UnAuthException(code + Strings.CodeSeparator() + message);
            }
            _allQuotaTypes = tree == null ? new List<ProRespQuotaType>() : tree.QuotaTypes.Concat(tree.QuotaInfos).ToList();
            return _allQuotaTypes.Where(type => string.IsNullOrEmpty(type.ParentCode)).ToList();
        }

        /// <summary>
        /// Scans the whole flat list; an indicator entry whose ParentCode is this type also counts
        /// as a child.
        /// </summary>
        private bool _HasChildPathType(ProRespQuotaType type) => _allQuotaTypes.Exists(child => child.ParentCode == type.TypeCode);

        /// <summary>Children are appended when their node is first expanded (see _AppendPathNode).</summary>
        private void tvPathList_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            // A node that already has children is skipped, so the first expansion appends the
            // children and later expansions add no duplicates. A node whose Tag is not a
            // ProRespQuotaType gets none.
            if (e.Node.Nodes.Count > 0 || !(e.Node.Tag is ProRespQuotaType parent))
            {
                return;
            }
            foreach (ProRespQuotaType child in _allQuotaTypes.Where(type => type.ParentCode == parent.TypeCode))
            {
                _AppendPathNode(child, e.Node);
            }
        }

        /// <summary>
        /// Returns null when no entry has this TypeCode.
        /// </summary>
        private ProRespQuotaType _GetQuotaTypeInfo(string quotaId) => _allQuotaTypes.Find(type => type.TypeCode == quotaId);

        /// <summary>The chain of type codes from the root down to the given type (by code or full path).</summary>
        private List<string> _getTypeListByTypeCode(string typeCode)
        {
            // Builds the chain upward from the leaf, inserting each code at the front. With root
            // A, B under A and C under B, a call for C gives [C], then [B, C], then [A, B, C], and
            // stops when A's parent is not found. The Contains check ends the loop if a code
            // repeats, and an unknown code gives an empty list.
            List<string> chain = new List<string>();
            // The starting entry must be a type rather than an indicator (IsQuota 1), and may be
            // named by TypeCode or by its full TypeAll path. The parent lookups below match
            // TypeCode only.
            ProRespQuotaType type = _allQuotaTypes.Find(t => t.IsQuota != 1 && (t.TypeCode == typeCode || t.TypeAll == typeCode));
            while (type != null && !chain.Contains(type.TypeCode))
            {
                chain.Insert(0, type.TypeCode);
                type = _allQuotaTypes.Find(t => t.TypeCode == type.ParentCode);
            }
            return chain;
        }

        private List<string> _GetFallbackParentTypeCodeList(string typeAllCode) => _getTypeListByTypeCode(typeAllCode);

        private void _ListToIndexQuotatype(string parentCode)
        {
            tvPathList.FocusedNode = tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, parentCode);
        }

        private void _ResetPathTreeState(TreeListNode keepNode)
        {
            tvPathList.CollapseAll();
            tvPathList.Selection.Clear();
        }

        /// <summary>
        /// UpdateShowType and UpdateShowTypeByCache do the same thing: they rebind tvSubjList to
        /// mtdDataItems.
        /// </summary>
        private void UpdateShowType() => tvSubjList.DataSource = mtdDataItems;

        private void UpdateShowTypeByCache() => tvSubjList.DataSource = mtdDataItems;

        private Task UpdateByCacheAsync() => UpdateCache();

        private void Fresh() => tvPathList.RefreshDataSource();

        private void LocateQuotaInTree(string quotaId) => _MatchTypeAll(quotaId);
        #endregion

        #region 选择的指标
        /// <summary>
        /// Always returns true. Only LOCAL mode replaces groupingItem, groupingName and
        /// currentGroup, so switching to another mode keeps the previous group values, and
        /// showButtonSaveList still sees the old groupingItem.
        /// </summary>
        private bool TrySwitchWorkspaceMode(WORKSPACE_MODE mode, string groupId, string groupName)
        {
            workspaceMode = mode;
            if (mode == WORKSPACE_MODE.LOCAL)
            {
                groupingItem = groupId;
                groupingName = groupName;
                currentGroup = new ProMyGroupBase() { groupId = groupId, groupName = groupName };
            }
            return true;
        }

        private bool _Navigate(WORKSPACE_MODE mode, string groupId, string groupName) => TrySwitchWorkspaceMode(mode, groupId, groupName);

        /// <summary>
        /// Adds the indicator to the list; returns a message to show, or an empty string.
        /// </summary>
        private string AddQuotaColAndRows(string quotaId, int isQuota, string quotaName)
        {
            // Nothing is requested for an entry that is not an indicator (isQuota other than 1) or
            // whose QuotaId is already selected, so adding the same indicator twice does nothing.
            if (isQuota != 1 || selectedIndicators.Exists(quota => quota.QuotaId == quotaId))
            {
                return string.Empty;
            }
            var (quotaInfos, message, code) = dataOperation.GetQuotaInfo(quotaId, DATA_CALC_TYPE.TYPE0);
            if (code == 10003 || code == 10066)
            {
                throw new UnAuthException(code + Strings.CodeSeparator() + message);
            }
            // A null or empty result returns the server message for the caller to show, and the
            // selection is left unchanged.
            if (quotaInfos == null || quotaInfos.Count == 0)
            {
                return message;
            }
            selectedIndicators.AddRange(quotaInfos);
            selectedGrid.DataSource = selectedIndicators;
            selectedGrid.RefreshDataSource();
            ResetTipControl();
            return string.Empty;
        }

        private string OpenPath(string quotaId, string realId, int addKind, string quotaName)
        {
            // The tree is moved to the indicator before the add. addKind is passed as isQuota, so
            // any value other than 1 adds nothing.
            _MatchSearchTypeAll(quotaId);
            return AddQuotaColAndRows(quotaId, addKind, quotaName);
        }

        private List<ProQuotaInfoShow> GetDataByKey(string groupId, string groupName)
        {
            // A null group answer counts as empty. Otherwise all member ids go in one request
            // joined by commas, e.g. ids a, b and c become "a,b,c".
            List<ProMyGroupInfo> items = dataOperation.GetMyGroupinfo(groupId) ?? new List<ProMyGroupInfo>();
            if (items.Count == 0)
            {
                return new List<ProQuotaInfoShow>();
            }
            return dataOperation.GetQuotaInfo(string.Join(",", items.Select(item => item.QuotaId)), DATA_CALC_TYPE.TYPE0).Item1;
        }

        private void showIndiListCaption()
        {
            selectedGridView.OptionsView.ShowViewCaption = true;
            selectedGridView.ViewCaption = groupingName;
        }

        /// <summary>
        /// The save button shows only while groupingItem is non-empty, which TrySwitchWorkspaceMode
        /// sets in LOCAL mode.
        /// </summary>
        private void showButtonSaveList() => toolStripButton2.Visible = !string.IsNullOrEmpty(groupingItem);

        private void ResetTipControl() => AutoSizeGridColumns();

        private void _RefreshResultGrid()
        {
            selectedGrid.RefreshDataSource();
            AutoSizeGridColumns();
        }

        private void _RefreshResultStatus() => ResetTipControl();

        private void ShowSubjectTreeTab() => tabControl.SelectedTabPageIndex = 2;

        private void ShowIndicatorTreeTab()
        {
            tabControl.SelectedTabPageIndex = 0;
            selectedGridView.OptionsView.ShowViewCaption = false;
        }

        /// <summary>
        /// Replaces macroTitles with only its checked titles, so a second call cannot bring the
        /// unchecked ones back. WriteMacroData puts the remaining titles into the written
        /// definition.
        /// </summary>
        private void FilterExportTitle() => macroTitles = macroTitles.Where(title => title.checkState).ToList();

        private proReqExportQuotaData ReadProReqExportQuotaData() => GetRequestData();

        private void DefaultExportType(bool currentSheet) => exportPosition = currentSheet ? EXPORT_POSITION.CurrentSheet : EXPORT_POSITION.NewSheet;

        /// <summary>
        /// Invoke runs the insert handler on the form's UI thread and waits for it; the handler
        /// receives the form as sender and null event arguments.
        /// </summary>
        private void Export_Excel_Indicator() => Invoke(new Action(() => InsertDataButton_ItemClick(this, null)));
        #endregion

        #region 搜索
        private void _PrepareEmptyLayoutFromImmediateCondition(int code, string hint)
        {
            // The rows are emptied and the hint is set before the layout sync, so the panel is
            // laid out for the empty state and then redrawn.
            _searchPanel.ClearRows();
            _searchPanel.EmptyHint = hint;
            _SyncSearchPanelLayout();
            _searchPanel.RefreshHits();
        }

        private void _HidePickerIfFocusLeft()
        {
            if (!_IsResultPanelInteractionActive())
            {
                _HideSearchResultPanel();
            }
        }

        private void _PreservePickerSelectionForDismiss() => _SyncSearchPanelLayout();
        #endregion

        #region 写入
        /// <summary>
        /// Multi-dimensional indicators: the same steps as WriteStandardData on RefreshMtdData.
        /// </summary>
        private string WriteMacroData(proReqExportQuotaData request, bool onlyData)
        {
            // Returns an empty string when the data was written, otherwise the message to show.
            NetOffice.ExcelApi.Application excelApp = Basis.ExcelApp;
            var (resp, message, code) = dataOperation.RefreshMtdData(request.quotaIds, request.startDt, request.endDt);
            // Code 100024001 returns the server message unchanged. Other codes are not checked
            // here and fall through to the response checks below.
            if (code == 100024001)
            {
                return message;
            }
            // A null response, no heads or null content returns the translated no-heads message
            // and writes nothing.
            if (resp == null || resp.Heads == null || resp.Heads.Count <= 0 || resp.Content == null)
            {
                return Msg(Strings.NoHeadsMessage());
            }
            if (request.dataExportTo == EXPORT_POSITION.PRO_EXPORT_NEWEXCEL)
            {
                // Sheets.Add makes the new sheet active, so ActiveSheet and ActiveCell below refer
                // to it; for other targets the current active cell is used.
                excelApp.ActiveWorkbook.Sheets.Add();
            }
            Worksheet sheet = excelApp.ActiveSheet as Worksheet;
            Range activeCell = excelApp.ActiveCell;
            // The definition records the request's dates, sort, language and formats, and gets a
            // new GUID as its unique name on each write.
            ProDefine data = new ProDefine
            {
                dataSort = request.dataSort,
                dataVersion = Strings.DataVersion(),
                startDate = request.startDt,
                endDate = request.endDt,
                lang = request.lang,
                DateFormatType = request.timeFmt,
                DateRangeType = request.timeType,
                requestParam = request.quotaMores,
                titles = macroTitles,
                IndicatorType = INDICATOR_TYPE.TYPE_MACRO_INDICATOR,
                uniqueName = Guid.NewGuid().ToString(Strings.GuidFormat())
            };
            // Only the anchor cell is cleared before the writer starts at its row and column.
            activeCell.ClearFormats();
            activeCell.ClearContents();
            new ProXlOperation(sheet, false).VWriteToXlMmd(data, resp, activeCell.Row, activeCell.Column, onlyData);
            sheet.Columns.AutoFit();
            return string.Empty;
        }

        // What the preview (RefreshDataFromServer) hands to the UI thread.
        private sealed class RefreshContext
        {
            /// <summary>
            /// Every method dereferences Owner, so it must be set before any of them runs. Message
            /// is used by the two error methods.
            /// </summary>
            public EVRIVOIndicator Owner;
            public string Message;
            private void Show(string text) => XtraMessageBox.Show(Owner, text, Owner.Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            public void ShowTooManyIndicators() => Show(Owner.Msg(Strings.TooManyIndicatorsMessage()));
            public void ShowStandardDataError() => Show(Message);
            public void ShowMacroDataError() => Show(Message);
            public void ShowNoAuth() => Show(Owner.Msg(Strings.NoAuthMessage()));
            /// <summary>
            /// Clears the owner form first, then binds the table and rebuilds the columns with
            /// PopulateColumns, so a table whose columns differ from the last one gets a matching
            /// set.
            /// </summary>
            public void Bind(DataTable table)
            {
                Owner.Clear();
                Owner.previewGrid.DataSource = table;
                Owner.previewGridView.PopulateColumns();
                Owner.previewGrid.RefreshDataSource();
            }
        }

        /// <summary>
        /// StandardDataContext and MacroDataContext are alike: each holds a finished table and
        /// hands it to the shared RefreshContext.Bind.
        /// </summary>
        private sealed class StandardDataContext
        {
            public RefreshContext Context;
            public DataTable Result;
            public void Bind() => Context.Bind(Result);
        }

        private sealed class MacroDataContext
        {
            public RefreshContext Context;
            public DataTable Result;
            public void Bind() => Context.Bind(Result);
        }

        private sealed class UnAuthContext
        {
            public RefreshContext Context;
            public string Message;
            /// <summary>
            /// The message box is modal, so the form closes only after the user dismisses the
            /// warning.
            /// </summary>
            public void Show()
            {
                XtraMessageBox.Show(Context.Owner, Message, Context.Owner.Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Context.Owner.Close();
            }
        }

        private sealed class ApplicationErrorContext
        {
            public RefreshContext Context;
            public Exception Error;
            public void Show() => XtraMessageBox.Show(Context.Owner, Error.Message, Context.Owner.Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Unlike ApplicationErrorContext, which uses the warning title and exclamation icon, this
        /// uses the error title and the Hand icon.
        /// </summary>
        private sealed class ErrorContext
        {
            public RefreshContext Context;
            public Exception Error;
            public void Show() => XtraMessageBox.Show(Context.Owner, Error.Message, Context.Owner.Msg(Strings.ErrorTitle()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion

        #region Helpers
        private void RefreshGridOnUiThread() => _RefreshResultGrid();

        private void PersistLatestSelection() => SaveLatestSelection();

        /// <summary>
        /// True until the load handler has finished every step.
        /// </summary>
        private bool IsNotLoaded() => !isLoaded;

        private void HideSearchPanel() => _HideSearchResultPanel();

        private void RefreshGridOnChange() => _RefreshResultGrid();

        private DevExpress.XtraSplashScreen.OverlayWindowOptions CreateOverlayOptions() => GetCacheLoadingOption();

        private Task ReloadTreeFromCache() => UpdateCache();

        private void RefreshGridAfterCacheUpdate() => _RefreshResultGrid();

        private void ExpandAllPaths() => tvPathList.ExpandAll();
        #endregion
    }
}

/*
 * Manages a list of quota entries (_proQuotaInfo) shown in gvMain: checking, unchecking, deleting
 * and reordering them. It also translates the form's captions through an optional language manager
 * and fills two search drop-downs from cached title lists. GetExecuteCondition turns the list into
 * a query request, either from cached fields or after re-reading stored settings into those same
 * fields. ExecCommandSearch sends that request and binds the result into a grid on the form's
 * thread, and always resets the buttons when it finishes. ExportData takes a request of the same
 * type, fetches standard data again and writes it into Excel at the active cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using EvnoTraFx.Utils;
using Helper = GalmeDor.Helper;

namespace LanvoVia
{
    public partial class EVRIVOSeasonalAnalysis : XtraForm
    {
        #region 方法定义

        /// <summary>
        /// Shows a Yes/No warning whose text names either the delete-selected action or the
        /// clear-all action. Any answer but Yes returns false and leaves the list untouched. On Yes
        /// the list is edited in place and true is returned.
        /// </summary>
        private bool CheckSelDel(bool isGridDel)
        {
            string formTitle = string.Empty;
            formTitle = ProTransText(isGridDel ? LangMan.MenuDelSelQuotaCtx : LangMan.MenuClearAllQuotaCtx);
            if (XtraMessageBox.Show(
                    this, ProTransText(LangMan.OperationWarning) + Environment.NewLine + formTitle + LangMan.ConfirmWhetherOperation, ProTransText(LangMan.TipTitle),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }

            // The two modes filter on opposite values of IsChecked: grid delete removes entries
            // equal to true, the other mode removes entries equal to false.
            if (isGridDel)
            {
                _proQuotaInfo.RemoveAll(item => item.IsChecked == true);
            }
            else
            {
                _proQuotaInfo.RemoveAll(item => item.IsChecked == false);
            }

            // RemoveAll edits the list directly, so the view must be refreshed before it shows the
            // removal.
            gvMain.RefreshData();
            return true;
        }

        /// <summary>
        /// 设置指标是否选中
        /// </summary>
        private void SetAllChecked(bool isChecked)
        {
            // Sets the same flag on every entry, then refreshes both the view and the control so
            // the check boxes repaint.
            _proQuotaInfo.ForEach(item => item.IsChecked = isChecked);

            gvMain.RefreshData();
            gridControl2.Refresh();
        }

        private void GetSearchTitle()
        {
            // Clearing first keeps repeated calls from piling up duplicate items; when the title
            // list is null, the button is left with no items.
            if (btnSearchCondition1.HasDropDownItems)
            {
                btnSearchCondition1.DropDownItems.Clear();
            }

            if (_stdTitleInfos == null)
            {
                return;
            }

            // Only titles flagged as entry, search condition or virtual become items, added by
            // name in list order.
            foreach (TitleInfo title in _stdTitleInfos.Where(item =>
                item.isEntry || item.isSearchCont || item.isVirtual))
            {
                btnSearchCondition1.DropDownItems.Add(title.titleName);
            }
        }

        private void GetSequenceTitle()
        {
            // Same steps as GetSearchTitle, but it reads _mtdTitleInfos and fills
            // btnSearchCondition.
            if (btnSearchCondition.HasDropDownItems)
            {
                btnSearchCondition.DropDownItems.Clear();
            }

            if (_mtdTitleInfos == null)
            {
                return;
            }

            foreach (TitleInfo title in _mtdTitleInfos.Where(item =>
                item.isEntry || item.isSearchCont || item.isVirtual))
            {
                btnSearchCondition.DropDownItems.Add(title.titleName);
            }
        }

        private string ProTransText(string strBaseText)
        {
            // Without a language manager, text passes through unchanged, so captions keep their
            // design-time values.
            if (_langMan == null)
            {
                return strBaseText;
            }

            return _langMan.TransText(strBaseText);
        }

        /// <summary>
        /// 转换语言翻译
        /// </summary>
        private void TransLang()
        {
            //替换本窗体翻译
            Text = ProTransText(Text);

            #region 菜单项

            // Each caption is used as its own lookup key and replaced by the translation.
            barMenuSearch.Caption = ProTransText(barMenuSearch.Caption);
            barMenuHandle.Caption = ProTransText(barMenuHandle.Caption);
            barBtnSearch.Caption = ProTransText(barBtnSearch.Caption);
            barBtnClearResult.Caption = ProTransText(barBtnClearResult.Caption);
            barBtnExit.Caption = ProTransText(barBtnExit.Caption);
            barChkFrozenTitle.Caption = ProTransText(barChkFrozenTitle.Caption);
            barBtnDelSelQuotaCtx.Caption = ProTransText(barBtnDelSelQuotaCtx.Caption);
            barChkSelAll.Caption = ProTransText(barChkSelAll.Caption);
            barChkSelOppsite.Caption = ProTransText(barChkSelOppsite.Caption);
            barChkUnSelAll.Caption = ProTransText(barChkUnSelAll.Caption);
            barBtnMoveItemUp.Caption = ProTransText(barBtnMoveItemUp.Caption);
            barBtnMoveItemDown.Caption = ProTransText(barBtnMoveItemDown.Caption);
            barBtnMoveItemTop.Caption = ProTransText(barBtnMoveItemTop.Caption);
            barBtnMoveItemBottom.Caption = ProTransText(barBtnMoveItemBottom.Caption);
            barChkClearCondition.Caption = ProTransText(barChkClearCondition.Caption);
            menuFlush.Caption = ProTransText(menuFlush.Caption);
            barBtnTransToDetail.Caption = ProTransText(barBtnTransToDetail.Caption);
            //工具栏
            btnManStandard.Text = ProTransText(btnManStandard.Text);
            btnManSeason.Text = ProTransText(btnManSeason.Text);
            btnSearch.Text = ProTransText(btnSearch.Text);
            btnExportTo.Text = ProTransText(btnExportTo.Text);
            XTPMyData.Text = ProTransText(XTPMyData.Text);
            btnDelSelQuotaCtx.Text = ProTransText(btnDelSelQuotaCtx.Text);
            btnClearAllQuotaCtx.Caption = ProTransText(btnClearAllQuotaCtx.Caption);
            //状态栏
            barStatusLabel1.Text = ProTransText(barStatusLabel1.Text);
            barStatusLabel1.Text = ProTransText(barStatusLabel1.Text);
            barStatusLabel2.Text = ProTransText(barStatusLabel2.Text);
            // When _nilSet is PermitBlank, this label keeps its current text instead of being
            // translated.
            barStatusLabel3.Text = _nilSet == NullType.PermitBlank ? barStatusLabel3.Text : ProTransText(barStatusLabel3.Text);
            barStatusLabel5.Text = ProTransText(barStatusLabel5.Text);
            barStatusLabel6.Text = ProTransText(barStatusLabel6.Text);
            barStatusLabel7.Text = ProTransText(barStatusLabel7.Text);
            barStatusLabel8.Text = ProTransText(barStatusLabel8.Text);

            #endregion

            #region 其他

            nullValueIcoNum.Properties.NullValuePrompt = ProTransText(nullValueIcoNum.Properties.NullValuePrompt);
            btnSearchCondition.Text = ProTransText(btnSearchCondition.Text);
            btnSearchCondition1.Text = ProTransText(btnSearchCondition1.Text);
            btnClearResult.Text = ProTransText(btnClearResult.Text);
            btnSearchCondition2.Text = ProTransText(btnSearchCondition2.Text);
            xtraTabPage3.Text = ProTransText(xtraTabPage3.Text);
            btnManStandard2.Text = ProTransText(btnManStandard2.Text);
            btnManSeason2.Text = ProTransText(btnManSeason2.Text);
            btnExportTo2.Text = ProTransText(btnExportTo2.Text);
            // Column captions and the grid null text are handled separately by TransGridView.
            TransGridView();
            contextMenuSaveQuota.Caption = ProTransText(contextMenuSaveQuota.Caption);

            #endregion
        }

        /// <summary>
        /// 指标数据换列名，是动态列变成静态列名称
        /// </summary>
        private void TransGridView()
        {
            GridColumnCollection gvColumns = gvMain.Columns;
            repositoryItemTextEdit1.NullText = ProTransText(LangMan.GridNull);
            // Entries are enumerated as object and pattern-matched, so only GridColumn instances
            // get a translated caption.
            foreach (object t in gvColumns)
            {
                if (t is GridColumn c)
                {
                    c.Caption = ProTransText(c.Caption);
                }
            }
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private proReqExportQuotaData GetExecuteCondition()
        {
            proReqExportQuotaData reqQueryData = new proReqExportQuotaData();
            // For a null or empty list, a fresh request is returned without quotaIds being
            // assigned here, which makes ExecCommandSearch stop early.
            if (_proQuotaInfo == null || _proQuotaInfo.Count() <= 0)
            {
                return reqQueryData;
            }

            string strQuotaIds = string.Empty;
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            List<proReqQuotaIdMore> quotaList = new List<proReqQuotaIdMore>();
            // Entries lacking QuotaId or ReferType are skipped; each kept entry adds its id to the
            // string and its fields to a proReqQuotaIdMore.
            foreach (ProQuotaInfoShow item in _proQuotaInfo.Where(s => s.QuotaId != null && s.ReferType != null))
            {
                strQuotaIds = strQuotaIds + ";" + item.QuotaId;
                quotaList.Add(new proReqQuotaIdMore
                {
                    quotaId = item.QuotaId, RealId = item.RealId, quotaName = item.QuotaName,
                    ReferType = item.ReferType, referInfo = item.ReferInfo, precision = item.Precision
                });
                if (DateTime.TryParse(item.DataStart, out DateTime tempStart))
                {
                    if (startTime > tempStart)
                    {
                        startTime = tempStart;
                    }
                }

                if (DateTime.TryParse(item.DataEnd, out DateTime tmepEnd))
                {
                    if (endTime < tmepEnd)
                    {
                        endTime = tmepEnd;
                    }
                }
            }

            // Every id was appended with a leading ';', so Substring(1) removes the first one: ids
            // A and B give ";A;B", which becomes "A;B". srcType comes from the first list entry,
            // whether or not that entry passed the filter.
            if (strQuotaIds.Length > 1)
            {
                reqQueryData.quotaIds = strQuotaIds.Substring(1);
                reqQueryData.srcType = _proQuotaInfo[0].DataType;
            }

            // Reload-only mode builds the request from the cached fields without reading the
            // stored settings.
            if (_isReloadOnly)
            {
                reqQueryData.dataSort = _dataSortType;
                reqQueryData.quotaMores = quotaList;
                reqQueryData.dataExportTo = _dataExportTo;
                reqQueryData.lang = _langMan.GetLang();
                reqQueryData.timeType = _dateRangeType;
                reqQueryData.startDt = _startDate;
                reqQueryData.endDt = _endDate;
                reqQueryData.timeFmt = _timeFmtType;
                reqQueryData.syncByDay = _bIsFrameByDay;
                // Supplement way, nil setting and custom content are sent only when
                // _isContentRelay is set; the two enums are sent as ints.
                if (!_isContentRelay)
                {
                    return reqQueryData;
                }

                reqQueryData.splmntWay = Convert.ToInt32(_splmntWay);
                reqQueryData.nilSet = Convert.ToInt32(_nilSet);
                reqQueryData.custContent = _customParam;

                return reqQueryData;
            }

            try
            {
                // Otherwise the settings table is read as key/value pairs through FreeSql, and
                // five values are parsed into the cached fields used below.
                IFreeSql sqlitedb = ProConfig.EVRIVOCstmConfig;

                //获取查询条件设置
                _searchCondition =
                    sqlitedb.Select<tb_quata_data_set>().
                        ToDictionary(item => item.set_key, item => item.set_value);
                _startDate = _searchCondition[ProConst.stdStartDt];
                _endDate = _searchCondition[ProConst.stdEndDt];
                _dateRangeType = (DateRangeType)Convert.ToInt32(_searchCondition[ProConst.stdDateRangeType]);
                _timeFmtType = (TimeFmtType)Convert.ToInt32(_searchCondition[ProConst.stdTimeFmtType]);
                _dataSortType = (SORT_TYPE)Convert.ToInt32(_searchCondition[ProConst.stdDataSortType]);
            }
            catch (Exception e)
            {
                // A missing key, a non-numeric value or a duplicate set_key throws here. The error
                // is only logged, the fields keep their earlier values, and the request is still
                // built.
                LogUtil.WriteLog(@"指标查询", e.Message);
            }

            // The freshly read fields are copied into the request, and they also stay cached for
            // later reload-only calls.
            reqQueryData.dataSort = _dataSortType;
            reqQueryData.quotaMores = quotaList;
            reqQueryData.dataExportTo = _dataExportTo;
            reqQueryData.lang = _langMan.GetLang();
            reqQueryData.timeType = _dateRangeType;
            reqQueryData.startDt = _startDate;
            reqQueryData.endDt = _endDate;
            reqQueryData.timeFmt = _timeFmtType;
            reqQueryData.syncByDay = _bIsFrameByDay;

            if (!_isContentRelay)
            {
                return reqQueryData;
            }

            reqQueryData.splmntWay = Convert.ToInt32(_splmntWay);
            reqQueryData.nilSet = Convert.ToInt32(_nilSet);
            reqQueryData.custContent = _customParam;

            return reqQueryData;
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void ExecCommandSearch()
        {
            // Captured by the local toast function so it can show the service message.
            string toastMsg = string.Empty;

            try
            {
                proReqExportQuotaData reqQueryData = GetExecuteCondition();
                // Without at least one quota id there is nothing to query.
                if (reqQueryData == null || string.IsNullOrEmpty(reqQueryData.quotaIds))
                {
                    return;
                }

                //指标不能超过100个
                if (reqQueryData.quotaMores.Count > 100)
                {
                    // Invoke runs the toast on the form's thread, as every UI update in this
                    // method does; 101 entries, for example, stop here with a toast.
                    Invoke((Action)delegate
                    {
                        Toast.Show(this, ProTransText(LangMan.MsgQuotaCount), 1.5);
                    });
                    return;
                }

                // Dispatch uses the first entry's source type; any other value binds nothing.
                DataSrcType dataSrcType = reqQueryData.srcType;
                switch (dataSrcType)
                {
                    //标准主档
                    case DataSrcType.StdMain:
                    {
                        (proRespQuotaData proRespQuotaData, string rltMsg, int rstCode) =
                            _proOperation.GetStdData(reqQueryData.quotaMores,
                                reqQueryData.startDt,
                                reqQueryData.endDt, 
                                reqQueryData.dataSort,
                                reqQueryData.lang);
                        toastMsg = rltMsg;
                        // Result code 100024001 shows the OpsQuotaMax toast and skips binding.
                        if (rstCode == 100024001)
                        {
                            Invoke((Action)delegate { Toast.Show(this, ProTransText(LangMan.OpsQuotaMax), 1.5); });
                            break;
                        }

                        void InvokeDeleteHandler()
                        {
                            Toast.Show(this, ProTransText(toastMsg), 3);
                        }

                        DataTable proResult;
                        // When Auth is set, the translated service message is toasted and no grid
                        // is bound.
                        if (proRespQuotaData.Auth)
                        {
                            Invoke((Action)InvokeDeleteHandler);
                            break;
                        }
                        else
                        {
                            proResult = _proOperation.TransStdDataTable(proRespQuotaData, _dataSortType, ORIENTATION_TYPE.HORIZONTAL, _bIsFrameByDay);
                        }

                        void InvokeBindGridview()
                        {
                            // Binding uses the response heads and rows directly.
                            StdQuotaExecute(proRespQuotaData.Heads, proRespQuotaData.Datas);
                        }

                        Invoke((Action)InvokeBindGridview);
                        break;
                    }
                    //签约主档
                    case DataSrcType.MTDMain:
                    {
                        (ProRespEntQuotaData proRespEntQuataData, string rltMsg, int rstCode) =
                            _proOperation.RefreshMtdData(reqQueryData.quotaIds,
                                reqQueryData.startDt,
                                reqQueryData.endDt);
                        // This path sends only the semicolon-joined id string and the dates.
                        toastMsg = rltMsg;
                        // The same result code is reported here with a message box instead of a
                        // toast.
                        if (rstCode == 100024001)
                        {
                            Invoke((Action)delegate { XtraMessageBox.Show(this, ProTransText(LangMan.OpsQuotaMax),ProTransText(LangMan.TipTitle)); });
                            break;
                        }

                        // Rows are converted using the cached _mtdTitleInfos before binding.
                        DataTable dataTable =
                            _proOperation.TransMtdDataTable(proRespEntQuataData, _mtdTitleInfos);

                        void InvokeBindGridview()
                        {
                            MtdQuotaExecute(dataTable);
                        }

                        Invoke((Action)InvokeBindGridview);
                        break;
                    }
                }
            }
            catch (UnAuthException ex)
            {
                string result = ex.Message;
                // The message is split at the first '@': "10066@abc" gives tipCode 10066 and the
                // text "abc".
                short tipCode = Convert.ToInt16(result.Substring(0, result.IndexOf("@", StringComparison.Ordinal)));
                string tradeMsgTxt = result.Substring(result.IndexOf("@", StringComparison.Ordinal) + 1);
                void InvokeHander()
                {
                    Toast.Show(this, tradeMsgTxt, 3);
                }
                // Only these two codes pass the text to _dataTransfer, log the exception and
                // toast; any other code ends with no message.
                if (tipCode == 10003 || tipCode == 10066)
                {
                    _dataTransfer(tradeMsgTxt);//激活登录认证
                    LogUtil.WriteLog(@"指标查询", ex);
                    Invoke((Action)InvokeHander);
                }
            }
            catch (ApplicationException eex)
            {
                // The message is translated, shown for 1.5 seconds, then logged.
                Invoke((Action)delegate { Toast.Show(this, ProTransText(eex.Message), 1.5); });
                LogUtil.WriteLog(@"指标查询", eex);
            }
            catch (Exception e)
            {
                Exception exx = e;
                Invoke((Action)delegate { Toast.Show(this, ProTransText(exx.Message), 1.5); });
                LogUtil.WriteLog(@"指标查询", exx);
            }
            finally
            {
                // Runs on every path, including the early returns and the caught exceptions.
                SetButtonState(false);
            }
        }


        /// <summary>
        /// 清除表头与数据
        /// </summary>
        private void ClearResult()
        {
            // Removes all columns and binds an empty table, then refreshes both the view and the
            // control so no old headers or rows remain.
            gvQuotaData.Columns.Clear();

            gridControl1.DataSource = new DataTable();
            gvQuotaData.RefreshData();
            gridControl1.RefreshDataSource();
        }

        private void MoveItem(int stepSet)
        {
            // stepSet is a signed row offset: with selected handle 2 and stepSet -1, the target is
            // 1. Only the first selected row is moved.
            int totalRowCnt = _proQuotaInfo.Count();
            if (totalRowCnt <= 0)
            {
                return;
            }

            int[] selectedRowHandles = gvMain.GetSelectedRows();
            int fromRwNum = 0, toRwNum = 0;
            if (selectedRowHandles.Length == 0)
            {
                return;
            }

            fromRwNum = selectedRowHandles[0];
            toRwNum = fromRwNum + stepSet;

            // Moves that would leave the range 0 to count-1 are ignored.
            if (toRwNum < 0 || toRwNum >= totalRowCnt)
            {
                return;
            }

            //改变Order的值
            {
                // Swapping the OrderValues and re-sorting by OrderValue swaps the two entries'
                // positions in the list.
                int orderTmp = _proQuotaInfo[fromRwNum].OrderValue;
                _proQuotaInfo[fromRwNum].OrderValue = _proQuotaInfo[toRwNum].OrderValue;
                _proQuotaInfo[toRwNum].OrderValue = orderTmp;
            }
            //重排序
            _proQuotaInfo =
                _proQuotaInfo.OrderBy(item => (item.OrderValue)).ToList();

            // The EndSorting handler is detached so that clearing the sort does not run it, and it
            // is reattached at the end. With the sort cleared, row handles line up with list
            // indices again, which SelectRow relies on.
            gvMain.EndSorting -= Gv_EndSorting;
            gvMain.ClearSorting();

            // OrderBy produced a new list, so it must be rebound before the grid shows the new
            // order.
            gridControl2.DataSource = _proQuotaInfo; //DataSource刷新行数;
            gvMain.ClearSelection();
            gvMain.SelectRow(toRwNum);
            gvMain.RefreshData();
            gridControl2.RefreshDataSource();
            // Called directly so that state tied to the focused row follows the moved entry.
            gvMain_FocusedRowChanged();
            gvMain.EndSorting += Gv_EndSorting;
        }

        /// <summary>
        /// 获得数据定义
        /// </summary>
        /// <param name="basisQuerData"></param>
        /// <param name="range"></param>
        /// <param name="exportOnlyShow"></param>
        private string ExportData(proReqExportQuotaData basisQuerData, Range range,
            bool exportOnlyShow = false)
        {
            // Fetches standard data on its own, separately from the grid. It returns a message
            // text on each failure and the empty exportType after writing.
            NetOffice.ExcelApi.Application xlApp = Basis.ExcelApp;
            string exportType = string.Empty;

            (proRespQuotaData proRespQuotaData, string stdMsg, int stdRstCode) =
                _proOperation.GetStdData(basisQuerData.quotaMores,
                    basisQuerData.startDt,
                    basisQuerData.endDt, 
                    basisQuerData.dataSort,
                    basisQuerData.lang);
            // The result code is checked first, and its message is returned untranslated.
            if (stdRstCode == 100024001)
            {
                return stdMsg;
            }

            // Missing heads are reported before the Auth flag is checked.
            if (null == proRespQuotaData || proRespQuotaData.Heads == null ||
                proRespQuotaData.Heads.Count <= 0)
            {
                return ProTransText(LangMan.SearchQuotaHead);
            }

            if (proRespQuotaData.Auth)
            {
                return ProTransText(LangMan.UnAuthMsg);
            }

            if (basisQuerData.dataExportTo == ExportPosition.Sheet)
            {
                // Excel makes a newly added sheet active, so ActiveSheet and ActiveCell below
                // refer to the new sheet.
                xlApp.ActiveWorkbook.Sheets.Add();
            }

            Worksheet sheet = xlApp.ActiveSheet as Worksheet;
            Range origin = xlApp.ActiveCell;

            if (_stdTitleInfos == null)
            {
                // Standard titles are loaded on first use and kept for later calls.
                _stdTitleInfos = _proOperation.GetTitles();
            }

            // uniqueName is a Guid in "N" format (32 hex digits, no hyphens); the source type is
            // fixed to StdMain.
            ProDefine proHeads = new ProDefine
            {
                custContent = basisQuerData.custContent, dataExportTo = basisQuerData.dataExportTo,
                dataSort = basisQuerData.dataSort, dataVersion = ProConst.stdHistoryCol,
                endDate = basisQuerData.endDt, lang = basisQuerData.lang, nilSet = basisQuerData.nilSet,
                requestParam = basisQuerData.quotaMores, splmntWay = basisQuerData.splmntWay,
                startDate = basisQuerData.startDt, timeFormat = basisQuerData.timeFmt,
                timeType = basisQuerData.timeType, titles = _stdTitleInfos, SrcType = DataSrcType.StdMain,
                uniqueName = Guid.NewGuid().ToString("N"), SyncByDay = basisQuerData.syncByDay
            };

            ProXlOperation proXL = new ProXlOperation(sheet);
            // The target cell and the optional range are cleared before writing, so old output
            // does not mix with the new data.
            origin.ClearFormats();
            origin.ClearContents();

            if (range != null)
            {
                range.Clear();
            }

            //导出标准主档数据
            proXL.WriteToXlStd(proHeads, proRespQuotaData,
                Basis.AddinCfg, origin.Row, origin.Column, exportOnlyShow);
            // Column widths are fitted after the write, and the original cell is selected again.
            sheet.Columns.AutoFit();
            if (origin != null)
            {
                origin.Select();
            }

            return exportType;
        }

        #endregion

    }
}

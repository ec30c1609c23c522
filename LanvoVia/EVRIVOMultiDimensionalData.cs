/*
 * Code-behind for a multi-dimensional quota data form. It keeps a selectable list of quotas in
 * bsQuotas, shown in quatoGridView, and lets the user reorder, remove or select them. It also
 * holds the time-range settings: timeStart, timeFinish, _timeType and _timeFmt. getExportQuotaData
 * turns the selected quotas and these settings into one request object. showSelectedQuotas and
 * exportExcel send that request through proOpt, then show the result in the grid or write it into
 * the active Excel sheet. When the form is not standalone, the settings are first reloaded from
 * the tb_quata_data_set table, so stored values replace in-memory ones before each request.
 */
using DevExpress.Utils.MVVM;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using FreeSql;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using BrabeLia;
using BrabeLia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using Range = NetOffice.ExcelApi.Range;
using DataTable = System.Data.DataTable;

namespace LanvoVia
{
    public partial class EVRIVOMultiDimensionalData : DevExpress.XtraEditors.XtraForm
    {
        private void queryTime()
        {
            // The standalone path edits only the in-memory time fields; the final false argument
            // is the only difference in how the dialog is built from the other path, which passes
            // true.
            if (isStandalone)
            {
                EVRIVOTimeScale objTime = new EVRIVOTimeScale(
                   _timeType,
                   _timeFmt,
                   timeStart,
                   timeFinish,
                   lang,
                   cntxt,
                   false
                   );
                // Fields are copied back only on OK, so cancelling keeps the previous range and
                // format untouched.
                if (objTime.ShowDialog() == DialogResult.OK)
                {
                    timeStart = objTime.timeStart;
                    timeFinish = objTime.timeFinish;
                    _timeType = objTime._timeType;
                    _timeFmt = objTime._timeFmt;
                }

            }
            else
            {
                try
                {
                    // Outside standalone mode, stored settings take priority: they are loaded into
                    // allSetData and overwrite the current fields before the dialog opens.
                    IFreeSql sql = ElveMex.ProConfig.EVRIVOCstmConfig;

                    allSetData = sql
                             .Select<tb_quata_data_set>()
                             .ToDictionary(a => a.user_item!, a => a.cfg_values);

                    // Each lookup throws if its key is missing; earlier assignments in this block
                    // stay, so a missing _timeType key still leaves timeStart and timeFinish
                    // updated.
                    timeStart = allSetData![nameof(timeStart)];
                    timeFinish = allSetData![nameof(timeFinish)];
                    _timeType = (DateRangeType)Convert.ToInt32(allSetData![nameof(_timeType)]);
                    _timeFmt = (TimeFmtType)Convert.ToInt32(allSetData![nameof(_timeFmt)]);

                }
                catch (Exception ex)
                {
                    // Failures are only logged; the dialog below still opens with whatever values
                    // the fields hold now.
                    LogUtil.WriteLog("查询注册表", ex.Message + ",default no setting," + Basis.BaseDir);
                }

                EVRIVOTimeScale objTime = new EVRIVOTimeScale(
                    _timeType, 
                    _timeFmt, 
                    timeStart, 
                    timeFinish, 
                    lang, cntxt, true);
                // Cancelling returns early; on OK the dialog's values become the new fields for
                // later exports.
                if (objTime.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                timeStart = objTime.timeStart;
                timeFinish = objTime.timeFinish;
                _timeType = objTime._timeType;
                _timeFmt = objTime._timeFmt;
            }

        }

        /// <summary>
        /// Stores the four time settings, then refreshes the option caption, the format samples and
        /// the date editors to match them; inMDA is not read here.
        /// </summary>
        private void setTimeOption(DateRangeType timeType, string? startDt, string? finishDt, TimeFmtType timeFmt, bool inMDA = true)
        {
            // This value is only a starting point; every branch of the switch below replaces it.
            string opTimeT = transOperator(_Ander.確認這一.設置時段萭());

            _timeType = timeType;
            timeStart = startDt;
            timeFinish = finishDt;
            _timeFmt = timeFmt;

            // Past shows the start followed by a follow-up text, Fixed shows start and finish
            // joined the same way, and any other range type falls back to the generic prompt text.
            switch (timeType)
            {
                case DateRangeType.Past:
                    opTimeT = timeStart + _._精確到 + transOperator(_Ander.時段隨動盉);
                    break;
                case DateRangeType.Fixed:
                    // Uses the parameter finishDt, which equals timeFinish after the assignments
                    // above.
                    opTimeT = timeStart + _._精確到 + finishDt;
                    break;
                default:
                    opTimeT = transOperator(_Ander.確認這一.設置時段萭());
                    break;


            }
            // Pushes the text to the view model, so the displayed time option follows the bound
            // property instead of a control.
            cntxt.ViewModel.OptionTimeText = opTimeT;

            // Two samples of the current time show the user what each format looks like: a custom
            // pattern, and the invariant "u" pattern, which adds a trailing Z without converting
            // to UTC.
            string cstDt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string stdDt = System.DateTime.Now.ToString("u", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            // Items.Add appends, so each call adds both samples again after any items already in
            // the list.
            cmbTimefmt.Items.Add(cstDt);
            cmbTimefmt.Items.Add(stdDt);

            // Only TimeFmtType.Standard selects the "u" sample; every other format shows the
            // custom one.
            bionicUpDownTimeFmt.EditValue = _timeFmt == TimeFmtType.Standard ? stdDt : cstDt;


            // The three date editors are reconfigured so their display matches the chosen format.
            setTimeEditPropty(deadLine, _timeFmt);
            setTimeEditPropty(asOfEnd, _timeFmt);
            setTimeEditPropty(reportDate, _timeFmt);

        }

        /// <summary>
        /// Sets header text to wrap and centre, and right-aligns cell values so numbers line up;
        /// BestFit then sizes each column to the result.
        /// </summary>
        private void ViewDetailData(GridColumnCollection gridCols)
        {
            foreach (GridColumn column in gridCols)
            {
                column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                column.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                // BestFit runs after the appearance changes so the width accounts for the wrapped,
                // centred header.
                column.BestFit();


            }
        }






        // 取消当前行
        private void cancelRow()
        {
            // Used in the confirmation text only when exactly one row is selected; for several
            // rows the generic default name is kept.
            string quotaId = _._;

            int[] selectRow = quatoGridView.GetSelectedRows();

            // Nothing selected means nothing to confirm or remove.
            if (selectRow == null || selectRow.Length == 0)
            {
                return;
            }

            string quatoName = _._;

            if (selectRow.Length == 1)
            {
                ProQuotaInfoShow? prov = bsQuotas[selectRow[0]];

                if (prov != null)
                {
                    quatoName = prov.QuotaName;
                    quotaId = prov.QuotaId;
                }
                else
                {
                    // With no item behind the selected row, the row index plus a suffix names it
                    // in the prompt.
                    quatoName = selectRow[0] + transOperator(_Ander.確認這一.这一项Null喍());
                }

            }


            if (XtraMessageBox.Show(this, transOperator(_Ander.比如要.确认这一在第Null项喍a) + quatoName + _Ander.確認這一.项Null喍(), transOperator(_Ander.操作請.请把指标添加进去罈), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            // Ids are collected before any removal, because removing rows shifts the indexes that
            // map to items.
            List<string?> selectedIds = [.. selectRow.Select(r => bsQuotas[r]?.QuotaId)];
            // Rows go from highest index to lowest. For selected rows 1 and 3, removing 1 first
            // would shift row 3 to index 2, so index 3 would then hit the wrong item.
            foreach (int row in selectRow.OrderByDescending(a => a))
            {
                bsQuotas.RemoveAt(row);
            }

            // Only company users have the removed quotas deleted from the database as well; others
            // change only the local list.
            if (Basis.IsCompanyUser)
            {
                IFreeSql sql = ElveMex.ProConfig.EVRIVOData;
                sql.Delete<quota_full_info>()
             .Where(a => selectedIds.Contains(a.quota_id)).ExecuteAffrows();
            }

            quatoGridView.RefreshData();

        }

        /// <summary>
        /// remove=true drops the selected quotas and remove=false drops the unselected ones; the
        /// result is false only when the user declines the prompt.
        /// </summary>
        private bool cancelAll(bool remove)
        {
            string quateName = _._;
            // The name put into the confirmation text depends on the mode, so the same prompt
            // wording serves both actions.
            if (remove)
            {
                quateName = transOperator(_Ander.確認這一.删除萭());
            }
            else
            {
                quateName = transOperator(Charu.Null._加喎Null孓孒Null孕孓孈孓孏嗋孖孄孑孒Null孋孓孌孚字Null存孓孖孕孓孎孓孔孓嗋孒孄孖孓孑孓孏字Null孕孓孒存孓存孔孒孖孓嗋孓孊字孒孓孔存孓孓孔孓嗋孓孑孓孏孓孇孇孓孈孏孓孎孊孒孋孔孙孙孙嗋孑孓孏字孚字孓字孓孛孖孓孔儜孓孙孜孒Null);
            }

            if (XtraMessageBox.Show(this, transOperator(_Ander.比如要.确认这一在第Null项喍a) + quateName + _Ander.確認這一.项Null喍(), transOperator(_Ander.操作請.请把指标添加进去罈), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }

            // Filters on the isSelected flag of each item, not on grid row selection, unlike
            // cancelRow.
            if (remove)
            {
                bsQuotas.RemoveAll(a => a.isSelected);
            }

            else
            {
                bsQuotas.RemoveAll(a => !a.isSelected);
            }


            quatoGridView.RefreshData();
            return true;
        }

        /// <summary>
        /// Sets or clears isSelected on every quota, then refreshes both the view and the control
        /// so the check state redraws.
        /// </summary>
        private void cancelSelect(bool select)
        {
            bsQuotas.ForEach(a => a.isSelected = select);
            quatoGridView.RefreshData();
            gridControlSrPosition.Refresh();

        }

        private void doAbout()
        {

        }

        private void doHelp()
        {

        }

        // 获取指定字符串的指定语言
        private string transOperator(string text)
        {
            // Without a language object the text is shown unchanged, so the form still works with
            // no translation loaded.
            if (lang == null)
                return text;


            return lang.TransText(text);
        }

        // 界面语言转化
        private void setLanguage()
        {
            // Each caption is read and used as its own lookup key, so this expects the designer
            // text as input and is meant to run on untranslated captions.
            Text = transOperator(Text);

            shaixuan方案设置.Caption = transOperator(shaixuan方案设置.Caption);
            shaixuan时段设置.Caption = transOperator(shaixuan时段设置.Caption);
            shaixuan维度选择.Caption = transOperator(shaixuan维度选择.Caption);
            shaixuan已选指标上移累积.Caption = transOperator(shaixuan已选指标上移累积.Caption);
            shaixuan已选指标下移累积.Caption = transOperator(shaixuan已选指标下移累积.Caption);
            ckSelectedItem.Caption = transOperator(ckSelectedItem.Caption);
            shaixuan保存至新表.Caption = transOperator(shaixuan保存至新表.Caption);
            shaixuan保存同当前表.Caption = transOperator(shaixuan保存同当前表.Caption);
            ckBSiColumn.Caption = transOperator(ckBSiColumn.Caption);
            shaixuan刷新已选表.Caption = transOperator(shaixuan刷新已选表.Caption);
            shaixuanRefreshBase.Caption = transOperator(shaixuanRefreshBase.Caption);
            shaixuan关于对话.Caption = transOperator(shaixuan关于对话.Caption);
            shaixuanCustomize.Caption = transOperator(shaixuanCustomize.Caption);
            allTarget.Caption = transOperator(allTarget.Caption);
            clearTarget.Caption = transOperator(clearTarget.Caption);
            addTarget.Caption = transOperator(addTarget.Caption);
            shaixuanMore.Caption = transOperator(shaixuanMore.Caption);
            tsbRefreshBaseInfo.Text = transOperator(tsbRefreshBaseInfo.Text);
            tsbSelectedOne.Text = transOperator(tsbSelectedOne.Text);
            tsbUnSelectedAll.Text = transOperator(tsbUnSelectedAll.Text);
            tsbUnSelectedOne.Text = transOperator(tsbUnSelectedOne.Text);
            tsbDelOneData.Text = transOperator(tsbDelOneData.Text);
            tsbDelSelData.Text = transOperator(tsbDelSelData.Text);
            shaixuan推断时间.Caption = transOperator(shaixuan推断时间.Caption);



            // Placeholder prompts of empty editors are translated too, not only the visible
            // captions.
            repoRepoOption.Properties.NullValuePrompt = transOperator(repoRepoOption.Properties.NullValuePrompt);
            repoRepoDemand.Properties.NullValuePrompt = transOperator(repoRepoDemand.Properties.NullValuePrompt);
            bionicUpDownTitleRow.Properties.NullValuePrompt = transOperator(bionicUpDownTitleRow.Properties.NullValuePrompt);
            tsbArrangeGridCols.Text = transOperator(tsbArrangeGridCols.Text);

            tabPageTree.Text = transOperator(tabPageTree.Text);
            tabPageGrid.Text = transOperator(tabPageGrid.Text);
            tabPagePanel.Text = transOperator(tabPagePanel.Text);

            tsbSelectedAll.Text = transOperator(tsbSelectedAll.Text);
            tsbClearAll.Text = transOperator(tsbClearAll.Text);
            tsbInvertSelect.Text = transOperator(tsbInvertSelect.Text);
            tsbClearUnSelect.Text = transOperator(tsbClearUnSelect.Text);

            shaixuan时间格式.Caption = transOperator(shaixuan时间格式.Caption);




            // Grid column captions are handled separately in setLangGrid.
            setLangGrid();
        }

        private void setLangGrid()
        {
            // Translates the column captions of the quota grid and the placeholder text of the
            // hyperlink editor.
            GridColumnCollection GVbasicInfo_Columns = quatoGridView.Columns;
            repositoryItemHyperLinkEditQuotaRefer.NullText = transOperator(_Ander.點擊這裏从設置看看時間日期怎么顯示呢喍a);
            foreach (object item in GVbasicInfo_Columns)
            {
                // The type check skips any entry that is not a GridColumn.
                if (item is GridColumn column)
                {
                    column.Caption = transOperator(column.Caption);
                }
            }

        }

        // 获取 Excel 导出参数
        private proReqExportQuotaData getExportQuotaData()
        {
            // Builds the export request from the quotas marked isSelected and the current time and
            // null-value settings; an empty list returns a request with no ids.
            proReqExportQuotaData dataExport = new proReqExportQuotaData();

            if (bsQuotas == null || bsQuotas.Count() <= 0)
            {
                return dataExport;
            }
            // Options and format are reloaded first so the request reflects the latest settings.
            loadOptions();
            queryFmt();

            string requestIds = _._;

            DateTime dtmin = System.DateTime.MinValue;
            DateTime dtmax = System.DateTime.MinValue;

            List<proReqQuotaIdMore> proQuotaMores = [];

            foreach (ProQuotaInfoShow? pro in bsQuotas.Where(a => a.isSelected))
            {
                // Each id is added with the separator in front of it; the separator before the
                // first id is cut off below.
                requestIds += _.Ҧ豎 + pro.QuotaId;

                proQuotaMores.Add(new proReqQuotaIdMore()
                {
                    quotaId = pro.QuotaId,
                    RealId = pro.RealId,
                    quotaName = pro.QuotaName,
                    ReferType = pro.ReferType,
                    referInfo = pro.ReferInfo,
                    precision = pro.Precision,
                });

                // Dates that do not parse are skipped rather than failing the export.
                if (DateTime.TryParse(pro.DataStart, out DateTime dts))
                {
                    if (dtmin > dts)
                        dtmin = dts;
                }

                if (DateTime.TryParse(pro.DataEnd, out DateTime dte))
                {
                    if (dtmax < dte)
                        dtmax = dte;
                }
            }


            // With no selected quotas, quotaIds stays unset; showSelectedQuotas treats an empty
            // quotaIds as nothing to show.
            if (requestIds.Length > 1)
            {
                dataExport.quotaIds = requestIds.Substring(1);
                // The source type comes from the first quota in the list, which need not be a
                // selected one.
                dataExport.srcType = bsQuotas[0].DataType;
            }



            // 这些参数 导出为 Excel 表格形式时需要
            if (isStandalone)
            {
                // Standalone mode takes every setting from the fields as they are and returns
                // before the database read below.
                dataExport.dataSort = sortType;
                dataExport.quotaMores = proQuotaMores;
                dataExport.dataExportTo = xlPos;
                dataExport.lang = lang!.GetLang();

                dataExport.timeType = _timeType;
                dataExport.startDt = timeStart;
                dataExport.endDt = timeFinish;
                dataExport.timeFmt = _timeFmt;
                dataExport.syncByDay = syncByDay;




                // The three null-handling values are sent only when setNullValue is on; otherwise
                // they keep their defaults in the request.
                if (!setNullValue)
                    return dataExport;

                dataExport.splmntWay = Convert.ToInt32(nullAs);
                dataExport.nilSet = Convert.ToInt32(nullType);
                dataExport.custContent = nullCustValue;
                return dataExport;
            }


            // In connected mode only sortType is refreshed from the stored settings; on failure it
            // is logged and the current sortType is kept.
            try
            {
                IFreeSql sql = ElveMex.ProConfig.EVRIVOCstmConfig;

                allSetData = sql
                         .Select<tb_quata_data_set>()
                         .ToDictionary(a => a.user_item!, a => a.cfg_values);

                sortType = (SORT_TYPE)Convert.ToInt32(allSetData![nameof(sortType)]);

            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("查询注册表", ex.Message);

            }


            // 这些参数 导出为 Excel 表格形式时需要
            dataExport.dataSort = sortType;
            dataExport.quotaMores = proQuotaMores;
            dataExport.dataExportTo = xlPos;
            dataExport.lang = lang!.GetLang();

            dataExport.timeType = _timeType;
            dataExport.startDt = timeStart;
            dataExport.endDt = timeFinish;
            dataExport.timeFmt = _timeFmt;
            dataExport.syncByDay = syncByDay;




            if (!setNullValue)
                return dataExport;

            dataExport.splmntWay = Convert.ToInt32(nullAs);
            dataExport.nilSet = Convert.ToInt32(nullType);
            dataExport.custContent = nullCustValue;
            return dataExport;
        }

        private void showSelectedQuotas()
        {
            // Loads data for the selected quotas and hands each outcome to quotaDataTask; UI work
            // goes through Invoke so it runs on the form's thread.
            quotaMutiDataTask quotaDataTask = new quotaMutiDataTask();

            quotaDataTask.tblSize = _._;
            quotaDataTask.cntxt = this;


            try
            {
                proReqExportQuotaData? dataExport = getExportQuotaData();

                // No ids means no quota was selected, so there is nothing to request.
                if (dataExport == null || string.IsNullOrEmpty(dataExport.quotaIds))
                {
                    return;
                }

                // More than 100 selected quotas stops the request and shows the aoptions1 outcome
                // instead.
                if (dataExport.quotaMores.Count > 100)
                {
                    Invoke(() => quotaDataTask.aoptions1());
                    return;
                }

                DataSrcType currType = dataExport.srcType;
                switch (currType)
                {
                    case DataSrcType.STANDARD:
                        (proRespQuotaData dtRespon, string title, int oppCode) = proOpt.GetStdData(dataExport.quotaMores, _._, _._, dataExport.dataSort, dataExport.lang);

                        quotaDataTask.tblSize = title;

                        // This result code sends control to a separate outcome and skips building
                        // the table.
                        if (oppCode == 100024001)
                        {
                            Invoke(() => quotaDataTask.aoptions2());
                            return;
                        }

                        if (dtRespon.Auth)
                        {
                            Invoke(() => quotaDataTask.aoptionsAuth());
                            return;
                        }

                        // The response is turned into a vertical table and also kept in dt; the
                        // grid is filled from that table afterwards.
                        DataTable dtAppend = proOpt.TransStdDataTable(dtRespon, sortType, ORIENTATION_TYPE.VERTICAL, syncByDay);
                        dt = dtAppend;
                        // 调整指标显示格式
                        showDataTable(dtAppend);


                        Invoke(() => quotaDataTask.appendGridTables());

                        return;
                    // Restricted sources use another request keyed by the joined id string and the
                    // time range, and their result is kept in dtMtd.
                    case DataSrcType.RESTRICT:


                        (ProRespEntQuotaData dtRespMdta, string oppTitle, int oppMdataCode) = proOpt.RefreshMtdData(dataExport.quotaIds, dataExport.startDt, dataExport.endDt);

                        quotaDataTask.tblSize = oppTitle;
                        if (oppMdataCode == 100024001)
                        {
                            Invoke(() => quotaDataTask.mdtaOptions2());
                            return;
                        }

                        dtMtd = proOpt.TransMtdDataTable(dtRespMdta, mtdTitles);

                        // 调整指标显示格式
                        showDataTable(dtMtd);


                        Invoke(() => quotaDataTask.mdtaAppendTables());

                        return;
                }

            }
            catch (UnAuthException ex)
            {
                string authMess = ex.Message;

                // The message is split at the first colon into a numeric code and the text to
                // show.
                short authCode = Convert.ToInt16(authMess.Substring(0, authMess.IndexOf(":")));
                string authMessAct = authMess.Substring(authMess.IndexOf(":") + 1);
                // Only these two codes trigger the transfer and the options3 outcome; other codes
                // end the call with no message.
                if (authCode == 10003 || authCode == 10066)
                {
                    dtranfer(authMessAct);
                    LogUtil.WriteLog("Sp码被删除以后重新销售或者快要到期之前会产生的错误，并收到提示", ex);

                    Invoke(() => quotaDataTask.options3());
                }

            }
            catch (ApplicationException ex)
            {
                Invoke(() => quotaDataTask.options4(ex));
                LogUtil.WriteLog("由程序Throw的错误，Catch以后一般显示出来就行", ex);
            }
            catch (Exception ex)
            {
                Invoke(() => quotaDataTask.options5(ex));
                LogUtil.WriteLog("正常会抛出的错误", ex);
            }
            finally
            {
                // Runs on every path, early returns included, so the wait indicator is always
                // closed.
                showWaitLoad(false);
            }

        }


        private void clearGridCols()
        {
            // Removes columns and binds an empty table, leaving the result grid blank with no old
            // layout.
            gridView.Columns.Clear();

            gridControl.DataSource = new DataTable();
            gridView.RefreshData();

            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Moves the first selected quota by moveUpDown rows by swapping OrderValue with its
        /// neighbour and re-sorting the list.
        /// </summary>
        private void changeRow(int moveUpDown)
        {
            int maxCount = bsQuotas.Count;
            if (maxCount <= 0)
            {
                return;
            }

            int[] selectRow = quatoGridView.GetSelectedRows();


            int rowIndex = 0;
            int cahngeRowIndex = 0;
            if (selectRow.Length == 0)
            {
                return;
            }

            rowIndex = selectRow[0];
            cahngeRowIndex = rowIndex + moveUpDown;
            // Moves past either end are ignored, so the top row cannot move up and the last row
            // cannot move down.
            if (cahngeRowIndex < 0 || cahngeRowIndex >= maxCount)
            {
                return;
            }


            // For OrderValues 1,2,3 with index 1 selected and moveUpDown -1, the values swap to
            // 2,1,3, and sorting puts the moved quota at index 0.
            int df = bsQuotas[rowIndex].OrderValue;
            int checkNo = bsQuotas[cahngeRowIndex].OrderValue;
            bsQuotas[rowIndex].OrderValue = checkNo;
            bsQuotas[cahngeRowIndex].OrderValue = df;


            // bsQuotas is replaced by a new sorted list, so the grid must be bound to it again
            // below.
            bsQuotas = [.. bsQuotas.OrderBy(a => a.OrderValue)];
            // The EndSorting handler is detached while sorting is cleared, so clearing does not
            // trigger it; it is attached again at the end.
            quatoGridView.EndSorting -= new EventHandler(QuatoGridView_EndSorting);
            quatoGridView.ClearSorting();

            gridControlSrPosition.DataSource = bsQuotas;

            quatoGridView.ClearSelection();
            // The moved quota is selected at its new index so repeated moves keep following it.
            quatoGridView.SelectRow(cahngeRowIndex);

            quatoGridView.RefreshData();

            gridControlSrPosition.RefreshDataSource();

            adjustQuotaGrid();

            quatoGridView.EndSorting += new EventHandler(QuatoGridView_EndSorting);

        }

        /// <summary>
        /// Writes the standard data for the request at the active cell of Excel. Any failure
        /// returns a message string; success returns sheeName.
        /// </summary>
        private string exportExcel(proReqExportQuotaData dataExport, Range outRange, bool autoTitle = false)
        {
            (proRespQuotaData respon, string sr, int oppCode) = proOpt.GetStdData(dataExport.quotaMores, dataExport.startDt, dataExport.endDt, dataExport.dataSort, dataExport.lang);

            // Result code 100024001 returns the text from the call itself as the message.
            if (oppCode == 100024001)
            {
                return sr;
            }

            // An empty or missing header set counts as no data.
            if (respon == null || respon.Heads == null || respon.Heads.Count <= 0)
                return transOperator(_.指標數據為空);

            // 出现了授权失败的错误
            if (respon.Auth)
                return transOperator(_.授權失敗);


            NetOffice.ExcelApi.Application xlApp = Basis.ExcelApp;
            string sheeName = _._;

            // 先插入新的表格，再插入，不然表格的列格式会错位
            if (dataExport.dataExportTo == ExportPosition.BOOK1)
            {
                // Adding a sheet makes it active, so the ActiveSheet and ActiveCell read next
                // refer to the new sheet.
                _ = xlApp.ActiveWorkbook.Sheets.Add();

            }


            Worksheet currSheet = xlApp.ActiveSheet as Worksheet;
            Range currRange = xlApp.ActiveCell;

            // Titles are fetched once and cached in appDtTitles for later exports.
            if (appDtTitles == null)
            {
                appDtTitles = proOpt.GetTitles();
            }


            // Describes the written block: request settings, time range, titles and a new unique
            // name from a fresh Guid.
            ProDefine writeProDefine = new ProDefine()
            {

                Direction = dataExport.Direction,
                custContent = dataExport.custContent,
                dataExportTo = dataExport.dataExportTo,
                dataSort = dataExport.dataSort,
                dataVersion = _.壹,
                endDate = dataExport.endDt,
                lang = dataExport.lang,
                nilSet = dataExport.nilSet,
                requestParam = dataExport.quotaMores,
                splmntWay = dataExport.splmntWay,
                startDate = dataExport.startDt,
                timeFormat = dataExport.timeFmt,
                timeType = dataExport.timeType,
                titles = appDtTitles,
                SrcType = DataSrcType.STANDARD,
                uniqueName = Guid.NewGuid().ToString(Private.旪旫旴旮旪旔旫旪旓旍旘旿.Ҧ硷陑),
                SyncByDay = dataExport.syncByDay,
                LastUpdate = dataExport.LastUpdate,

            };



            ProXlOperation xllOpt = new ProXlOperation(currSheet, false);
            // The start cell is cleared and outRange is cleared if given, so old content there
            // does not mix with the new data.
            currRange.ClearFormats();
            currRange.ClearContents();
            outRange?.Clear();
            // Data is written starting at the row and column of the active cell captured above.
            xllOpt.WriteToXlStd(writeProDefine, respon, GalmeDor.Basis.AddinCfg!, currRange.Row, currRange.Column, autoTitle, false);
            // Column widths are fitted after writing so they match the new content.
            currSheet.Columns.AutoFit();
            currRange?.Select();

            return sheeName;
        }
    }
}

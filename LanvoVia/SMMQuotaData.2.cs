/*
 * Drives a quota-export form: it keeps the form's settings fields and their menu and layout
 * captions in step, saves orientation and export target to a config table, and edits the in-memory
 * quota list behind the grid. GetExportInfo packs the checked quotas and current settings into one
 * request, reloading time settings from the config table first when win_blOff is false.
 * GetQuotaInfo sends that request to the standard or inner-database source by source type. It
 * routes every UI update through Invoke, so the fetch and conversion can run off the UI thread.
 * ChangeOrder reorders rows by swapping OrderValue and rebinding with grid sorting cleared.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FreeSql;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static GalmeDor.ProImgsInfo;

namespace LanvoVia
{
    public partial class SMMQuotaData : XtraForm
    {
        /// <summary>
        /// Stores the orientation, clears the check on one bar item for the two known values,
        /// refreshes the caption and layout label, and saves the enum's integer value under the
        /// ORIENTATION_TYPE row unless win_blOff is set. The update only changes an existing row
        /// and adds none. A database error is logged and leaves the in-memory setting applied.
        /// </summary>
        private void SetOrientation(ORIENTATION_TYPE orientation)
        {
            win_classOrientation = orientation;
            switch (win_classOrientation)
            {
                case ORIENTATION_TYPE.Column:
                    m_barItemHorizontal.Checked = false;
                    break;
                case ORIENTATION_TYPE.Row:
                    m_barItemVertical.Checked = false;
                    break;
                default:
                    break;
            }
            // The enum's numeric value is what gets stored as text in item_value. SetDateRange and
            // GetExportInfo read stored values back the same way, with Convert.ToInt32.
            int iO = Convert.ToInt32(win_classOrientation);
            m_barItemSetOrientation.Caption = ProUtils.GetOrientationCation(win_classOrientation, win_langInfo.GetLang());
            string sO = ProUtils.GetOrientationName(win_classOrientation, win_langInfo.GetLang());
            layoutControlItem6.Text = sO;
            if (!win_blOff)
            {
                try
                {
                    ProConfig.SMMCstmConfig.Update<tb_quata_data_set>()
                         .Set(p => p.item_value, iO.ToString())
                         .Where(p => p.item_name == "ORIENTATION_TYPE")
                         .ExecuteAffrows();
                }
                catch (Exception e)
                {
                    LogUtil.WriteLog("默认方向设置错误", e.Message + "\r\n" + Basis.BaseDir);
                }
            }
        }

        /// <summary>
        /// Mirrors SetOrientation for the export target, saved under the DataExportTo row. A value
        /// other than CurWorkbook or CurWorksheet leaves both check items as they are but is still
        /// stored and saved.
        /// </summary>
        private void SetTarget(ExportPosition exportPosition)
        {
            switch (exportPosition)
            {
                case ExportPosition.CurWorkbook:
                    m_barItemNewWbk.Checked = false;
                    break;
                case ExportPosition.CurWorksheet:
                    m_barItemNewWst.Checked = false;
                    break;
            }
            win_exportTo = exportPosition;
            int target = Convert.ToInt32(win_exportTo);
            m_barItemSetTarget.Caption = ProUtils.GetTargetCation(win_exportTo, win_langInfo.GetLang());
            string sTarget = ProUtils.GetTargetName(win_exportTo, win_langInfo.GetLang());
            layoutControlItem7.Text = sTarget;
            // When win_blOff is set, the choice lives only in win_exportTo for this session.
            if (win_blOff)
            {
                return;
            }
            try
            {
                ProConfig.SMMCstmConfig.Update<tb_quata_data_set>()
                          .Set(p => p.item_value, target.ToString())
                          .Where(p => p.item_name == "DataExportTo")
                          .ExecuteAffrows();
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("默认方向设置错误", e.Message + "\r\n" + Basis.BaseDir);
            }
        }

        /// <summary>
        /// Both branches open the time-scale dialog. The true branch starts it from the current
        /// fields. The other branch first reloads the fields from the config table and passes true
        /// as the last argument. If the dialog is cancelled, the fields keep their prior values,
        /// which in the reload branch are the values just read from config.
        /// </summary>
        private void SetDateRange()
        {
            if (win_blOff)
            {
                SMMTimeScale timeScale = new SMMTimeScale(win_dataRange, win_timeFmtEx, win_timeS, win_timeE, win_langInfo, layout_time, false);
                if (timeScale.ShowDialog() == DialogResult.OK)//设置时间范围
                {
                    win_timeS = timeScale.timeStart;
                    win_timeE = timeScale.timeFinish;
                    win_dataRange = timeScale._timeType;
                    win_timeFmtEx = timeScale._timeFmt;
                }
            }
            else//程序初始化-查询配置-设置时间范围
            {
                try
                {
                    // ToDictionary throws on a duplicate item_name, and the indexers throw on a
                    // missing key. Either error lands in the catch, and fields assigned before the
                    // failure keep their new values.
                    dicTimeRange = ProConfig.SMMCstmConfig.Select<tb_quata_data_set>().ToDictionary(p => p.item_name, o => o.item_value);
                    win_timeS = dicTimeRange["TimeStart"];
                    win_timeE = dicTimeRange["TimeEnd"];
                    win_dataRange = (DateRangeType)Convert.ToInt32(dicTimeRange["DayType"]);
                    win_timeFmtEx = (TimeFmtType)Convert.ToInt32(dicTimeRange["DataSort"]);
                }
                catch (Exception ex)
                {
                    LogUtil.WriteLog("默认时间范围获取错误", ex.Message + "\r\n" + Basis.BaseDir);
                }
                SMMTimeScale timeScale = new SMMTimeScale(win_dataRange, win_timeFmtEx, win_timeS, win_timeE, win_langInfo, layout_time, true);
                if (timeScale.ShowDialog() != DialogResult.OK)//全部使用默认即可跳过
                {
                    return;
                }
                win_timeS = timeScale.timeStart;
                win_timeE = timeScale.timeFinish;
                win_dataRange = timeScale._timeType;
                win_timeFmtEx = timeScale._timeFmt;
            }
        }

        /// <summary>
        /// Assigns the four time fields and builds the display text for the time editor. For
        /// example, history with start "2020-01-01" shows "2020-01-01 ~ " plus the translated
        /// history label. Specific with start S and end E shows "S ~ E". Realtime, and any unlisted
        /// value, shows the translated real-time label.
        /// </summary>
        private void SetTimeRange(DateRangeType dayType, string timeSEle, string timeEEle, TimeFmtType sortType, bool daterange = true)
        {
            // This initial value is always overwritten by the switch, whose default case covers
            // every remaining value.
            string strDayRange = GetTransText("实时数据");
            win_dataRange = dayType;
            win_timeS = timeSEle;
            win_timeE = timeEEle;
            win_timeFmtEx = sortType;
            switch (dayType)
            {
                case DateRangeType.history:
                    {
                        strDayRange = win_timeS + " ~ " + GetTransText("历史数据");
                        break;
                    }
                case DateRangeType.specific:
                    {
                        strDayRange = timeSEle + " ~ " + timeEEle;
                        break;
                    }
                case DateRangeType.realtime:
                default:
                    {
                        strDayRange = GetTransText("实时数据");
                        break;
                    }
            }
            layout_time.ViewModel.OptionTimeText = strDayRange;
        }

        //表头居中显示
        private void SetGridViewCellsStyle(GridColumnCollection columnCollection)
        {
            foreach (GridColumn item in columnCollection)
            {
                // Headers are centred and kept on one line, while cell text is right-aligned.
                // BestFit then sizes each column to its current content, so it only helps once
                // data is bound.
                item.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                item.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                item.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                item.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                item.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
                item.BestFit();
            }
        }

        //删除数据
        private void DeleteQuotaData()
        {
            string strQuotaId = "";
            int[] iRows = win_gridViewQuota.GetSelectedRows();
            if (iRows == null || iRows.Length == 0)
            {
                return;
            }
            string strCation = GetTransText("所选指标");
            if (iRows.Length == 1)
            {
                // Selected row handles are used directly as list indices, which assumes the grid's
                // row order matches list_quota.
                ProQuotaInfoShow proQuotaInfo = list_quota[iRows[0]];
                if (proQuotaInfo != null)
                {
                    strCation = proQuotaInfo.QuotaName;
                    // strQuotaId is set only for a single selection, so a multi-row removal never
                    // deletes from the database below.
                    strQuotaId = proQuotaInfo.QuotaId;
                }
                else
                {
                    strCation = iRows[0] + GetTransText("行");
                }
            }
            string strMessage = GetTransText("确定不显示") + "“" + strCation + "”" + GetTransText("吗?");
            if (XtraMessageBox.Show(this, strMessage, GetTransText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            // Removal goes from the highest index down so earlier removals don't shift later ones.
            // For example, with rows 1 and 3 selected, index 3 is removed first and then index 1.
            foreach (var item in iRows.OrderByDescending(p => p))
            {
                list_quota.RemoveAt(item);
            }
            // Only a single quota whose id starts with "jsh" also has its quota_full_info rows
            // deleted. Errors from that delete are discarded, and the row stays removed from the
            // grid.
            if (strQuotaId.StartsWith("jsh"))
            {
                try
                {
                    ProConfig.SMMData.Delete<quota_full_info>().Where(p => p.quota_id == strQuotaId).ExecuteAffrows();
                }
                catch
                {

                }
            }
            win_gridViewQuota.RefreshData();
        }

        //清空数据
        private bool ClearQuotaData(bool isStd)
        {
            string strType = "";
            strType = GetTransText(isStd ? "标准数据" : "库存数据");
            if (XtraMessageBox.Show(this, GetTransText("确定不显示所有") + "“" + strType + "”吗?", GetTransText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return false;
            }
            if (isStd)
            {
                list_quota.RemoveAll(p => p.ReferType == ProUtils.STD_TYPE);
            }
            else
            {
                list_quota.RemoveAll(p => p.ReferType != ProUtils.STD_TYPE);
            }
            win_gridViewQuota.RefreshData();
            return true;
        }

        /// <summary>
        /// Sets every quota to either STD_TYPE or MET_TYPE, then refreshes both the view and the
        /// control so the changed column repaints.
        /// </summary>
        private void SetDataType(bool isStd)
        {
            list_quota.ForEach(p =>
            {
                p.ReferType = isStd ? ProUtils.STD_TYPE : ProUtils.MET_TYPE;
            });
            win_gridViewQuota.RefreshData();
            gridControl1.Refresh();
        }

        /// <summary>
        /// Rebuilds the export-format dropdown from list_exportSrc. If the list is null, the
        /// dropdown is left empty.
        /// </summary>
        private void LoadExportFmt()
        {
            if (LMI_ExportFmt.HasDropDownItems)
            {
                LMI_ExportFmt.DropDownItems.Clear();
            }
            if (list_exportSrc == null)
            {
                return;
            }
            // An entry shows if isTag is 0 or its title doesn't end in "A" or "a". For example, a
            // tagged title "XA" is skipped, while an untagged "XA" is listed.
            IEnumerable<TitleInfo> enumerable = list_exportSrc.Where(p => p.isTag == 0 || (!p.titleName.EndsWith("A") && !p.titleName.EndsWith("a")));
            foreach (TitleInfo item in enumerable)
            {
                LMI_ExportFmt.DropDownItems.Add(item.titleName);
            }
        }

        /// <summary>
        /// Same filtering as LoadExportFmt, but it fills the data-source dropdown from
        /// list_exportType.
        /// </summary>
        private void LoadExportLib()
        {
            if (LMI_ExportLib.HasDropDownItems)
            {
                LMI_ExportLib.DropDownItems.Clear();
            }
            if (list_exportType == null)
            {
                return;
            }
            IEnumerable<TitleInfo> enumerable = list_exportType.Where(p => p.isTag == 0 || (!p.titleName.EndsWith("A") && !p.titleName.EndsWith("a")));
            foreach (TitleInfo item in enumerable)
            {
                LMI_ExportLib.DropDownItems.Add(item.titleName);
            }
        }

        #region 语言
        /// <summary>
        /// Without language info, the key text is returned unchanged, so controls keep their
        /// designer captions.
        /// </summary>
        private string GetTransText(string strText)
        {
            if (win_langInfo == null)
            {
                return strText;
            }
            return win_langInfo.TransText(strText);
        }

        /// <summary>
        /// Each caption is used as its own translation key, so this expects the untranslated
        /// designer text to still be on the controls.
        /// </summary>
        private void SetWinLang()
        {
            Text = GetTransText(Text);

            //菜单栏
            m_barItemNewWbk.Caption = GetTransText(m_barItemNewWbk.Caption);
            m_barItemNewWst.Caption = GetTransText(m_barItemNewWst.Caption);
            m_barItemGrid.Caption = GetTransText(m_barItemGrid.Caption);
            m_barItemAssemble.Caption = GetTransText(m_barItemAssemble.Caption);
            m_barItemMerge.Caption = GetTransText(m_barItemMerge.Caption);
            m_barItemClearStd.Caption = GetTransText(m_barItemClearStd.Caption);
            m_barItemClearMet.Caption = GetTransText(m_barItemClearMet.Caption);
            m_barItemSetStd.Caption = GetTransText(m_barItemSetStd.Caption);
            m_barItemSetMet.Caption = GetTransText(m_barItemSetMet.Caption);

            bbiSetDayRange.Caption = GetTransText(bbiSetDayRange.Caption);
            m_barItem_customTitle.Caption = GetTransText(m_barItem_customTitle.Caption);
            m_barItem_customContent.Caption = GetTransText(m_barItem_customContent.Caption);
            bbiExportEn.Caption = GetTransText(bbiExportEn.Caption);
            m_barItemRefresh.Caption = GetTransText(m_barItemRefresh.Caption);
            m_barItemPolymeric.Caption = GetTransText(m_barItemPolymeric.Caption);
            m_barItemAdapt.Caption = GetTransText(m_barItemAdapt.Caption);
            barItem3.Caption = GetTransText(barItem3.Caption);
            //Bar标签
            bBarItem_File.Text = GetTransText(bBarItem_File.Text);//文件
            bBarItem_Data.Text = GetTransText(bBarItem_Data.Text);//数据
            bBarItem_Function.Text = GetTransText(bBarItem_Function.Text);//功能
            //切换
            m_barItemOrientation.Text = GetTransText(m_barItemOrientation.Text);//方向切换
            barItem2.Caption = GetTransText(barItem2.Caption);
            m_barItemPosition.Text = GetTransText(m_barItemPosition.Text);//输出位置


            LMI_DataType.Text = GetTransText(LMI_DataType.Text);//数据类型

            layoutControlGroup1.Text = GetTransText(layoutControlGroup1.Text);//指标列表
            layoutControlGroup1.Text = GetTransText(layoutControlGroup1.Text);//指标列表
            layoutControlGroup3.Text = GetTransText(layoutControlGroup3.Text);//设置
            // With the Custom null setting, this group's title holds user-provided text and is
            // left untranslated.
            layoutControlGroup4.Text = win_NilSet == NullType.Custom ? layoutControlGroup4.Text : GetTransText(layoutControlGroup4.Text);//查看
            layoutControlItem1.Text = GetTransText(layoutControlItem1.Text);//指标列表
            layoutControlItem2.Text = GetTransText(layoutControlItem2.Text);//时间范围
            layoutControlItem3.Text = GetTransText(layoutControlItem3.Text);//时间格式
            layoutControlItem4.Text = GetTransText(layoutControlItem4.Text);//指标排序
            layoutControlItem5.Text = GetTransText(layoutControlItem5.Text);//时间同步
            layoutControlItem8.Text = GetTransText(layoutControlItem8.Text);//指定位置

            repositoryItemButtonEdit_time.NullValuePrompt = GetTransText(repositoryItemButtonEdit_time.NullValuePrompt);
            repositoryItemButtonEdit_queryQuota.NullValuePrompt = GetTransText(repositoryItemButtonEdit_queryQuota.NullValuePrompt);
            repositoryItemButtonEdit_QuotaIdMore.NullValuePrompt = GetTransText(repositoryItemButtonEdit_QuotaIdMore.NullValuePrompt);
            LMI_ExportFmt.Text = GetTransText(LMI_ExportFmt.Text);//导出格式
            LMI_ExportLib.Text = GetTransText(LMI_ExportLib.Text);//数据来源
            LMI_QuoteData.Text = GetTransText(LMI_QuoteData.Text);//导入数据

            btn_queryTime.Text = GetTransText(btn_queryTime.Text);
            btn_queryQuota.Text = GetTransText(btn_queryQuota.Text);
            btn_QuotaIdMore.Text = GetTransText(btn_QuotaIdMore.Text);
            btn_headers.Text = GetTransText(btn_headers.Text);
            btn_units.Text = GetTransText(btn_units.Text);
            btn_customCont.Text = GetTransText(btn_customCont.Text);

            m_barItemMoveUp.Caption = GetTransText(m_barItemMoveUp.Caption);
            SetGridLang();
        }

        #region Gridview
        /// <summary>
        /// Translates the grid's null-text prompt and every column caption, again using the current
        /// caption as the key.
        /// </summary>
        private void SetGridLang()
        {
            GridColumnCollection gridColumnCollection = win_gridViewQuota.Columns;
            RI_null.NullText = GetTransText("暂无数据");
            foreach (var item in gridColumnCollection)
            {
                if (item is GridColumn gridColumn)
                {
                    gridColumn.Caption = GetTransText(gridColumn.Caption);
                }
            }
        }
        #endregion

        #endregion

        #region 数据获取
        /// <summary>
        /// Returns an empty request when there are no quotas, and callers treat a null or empty
        /// quotaIds as nothing to query.
        /// </summary>
        private proReqExportQuotaData GetExportInfo()
        {
            proReqExportQuotaData quotaInfoMore = new proReqExportQuotaData();

            if (list_quota == null || list_quota.Count() <= 0)
            {
                return quotaInfoMore;
            }

            string quotaIds = "";
            DateTime dtMin = DateTime.MinValue;
            DateTime dtMax = DateTime.MinValue;
            List<proReqQuotaIdMore> proReqQuotaIdMores = new List<proReqQuotaIdMore>();

            // Only quotas in the checked state are sent. Their ids are joined with a leading "#"
            // each, so ids A and B give "#A#B".
            foreach (ProQuotaInfoShow item in list_quota.Where(p => p.QuotaState == ProUtils.QUOTASTATE.chked))
            {
                quotaIds += "#" + item.QuotaId;
                proReqQuotaIdMores.Add(new proReqQuotaIdMore
                {
                    quotaId = item.QuotaId,
                    RealId = item.RealId,
                    quotaName = item.QuotaName,
                    ReferType = item.ReferType,
                    referInfo = item.ReferInfo,
                    precision = item.Precision
                });

                if (DateTime.TryParse(item.DataStart, out DateTime start) && dtMin > start)
                {
                    dtMin = start;
                }
                if (DateTime.TryParse(item.DataEnd, out DateTime end) && dtMax < end)
                {
                    dtMax = end;
                }
            }
            // Substring(1) drops the leading separator, turning "#A#B" into "A#B". If no quota is
            // checked, quotaIds and srcType keep their defaults.
            if (quotaIds.Length > 1)
            {
                quotaInfoMore.quotaIds = quotaIds.Substring(1);
                // The source type comes from the first list entry, checked or not, so the list is
                // assumed to hold quotas of a single source.
                quotaInfoMore.srcType = list_quota[0].DataType;
            }
            // With win_blOff set, the request uses the in-memory fields. Otherwise the time range,
            // format and quota sort are first reloaded from the config table, overwriting those
            // fields before the same values are copied.
            if (win_blOff)
            {
                quotaInfoMore.dataSort = win_timeSort;
                quotaInfoMore.quotaMores = proReqQuotaIdMores;
                quotaInfoMore.dataExportTo = win_exportTo;
                quotaInfoMore.lang = win_langInfo.GetLang();
                quotaInfoMore.timeType = win_dataRange;
                quotaInfoMore.startDt = win_timeS;
                quotaInfoMore.endDt = win_timeE;
                quotaInfoMore.timeFmt = win_timeFmtEx;
                quotaInfoMore.syncByDay = win_bSyncByDay;
                quotaInfoMore.Direction = win_classOrientation;
                // Without substitution rules, splmntWay, nilSet and custContent keep the request's
                // defaults.
                if (!win_bSubsRules)
                {
                    return quotaInfoMore;
                }
                quotaInfoMore.splmntWay = Convert.ToInt32(win_SpltWay);
                quotaInfoMore.nilSet = Convert.ToInt32(win_NilSet);
                quotaInfoMore.custContent = win_custContent;
            }
            else//程序初始化-查询配置-设置时间范围
            {
                try
                {
                    dicTimeRange = ProConfig.SMMCstmConfig.Select<tb_quata_data_set>().ToDictionary(p => p.item_name, o => o.item_value);
                    win_timeS = dicTimeRange["TimeStart"];
                    win_timeE = dicTimeRange["TimeEnd"];
                    win_dataRange = (DateRangeType)Convert.ToInt32(dicTimeRange["DayType"]);
                    win_timeFmtEx = (TimeFmtType)Convert.ToInt32(dicTimeRange["DataSort"]);
                    win_timeSort = (SORT_TYPE)Convert.ToInt32(dicTimeRange["QuotaSort"]);
                }
                catch (Exception ex)
                {
                    LogUtil.WriteLog("时间范围获取错误", ex.Message);
                }
                quotaInfoMore.dataSort = win_timeSort;
                quotaInfoMore.quotaMores = proReqQuotaIdMores;
                quotaInfoMore.dataExportTo = win_exportTo;
                quotaInfoMore.lang = win_langInfo.GetLang();
                quotaInfoMore.timeType = win_dataRange;
                quotaInfoMore.startDt = win_timeS;
                quotaInfoMore.endDt = win_timeE;
                quotaInfoMore.timeFmt = win_timeFmtEx;
                quotaInfoMore.syncByDay = win_bSyncByDay;
                quotaInfoMore.Direction = win_classOrientation;
                if (!win_bSubsRules)
                {
                    return quotaInfoMore;
                }
                quotaInfoMore.splmntWay = Convert.ToInt32(win_SpltWay);
                quotaInfoMore.nilSet = Convert.ToInt32(win_NilSet);
                quotaInfoMore.custContent = win_custContent;
            }
            return quotaInfoMore;
        }
        #endregion

        #region 数据查询
        /// <summary>
        /// Builds the request and fetches and converts its data, then hands the resulting table to
        /// FillQuotaData on the UI thread. The finally block calls SetCheckState(false) on every
        /// exit, including the early returns and handled exceptions.
        /// </summary>
        private void GetQuotaInfo()
        {
            string alertContent = "";
            try
            {
                proReqExportQuotaData exportInfo = GetExportInfo();
                if (exportInfo == null || string.IsNullOrEmpty(exportInfo.quotaIds))
                {
                    return;
                }

                // More than 100 checked quotas triggers the limit alert and stops before any data
                // request is made.
                if (exportInfo.quotaMores.Count > 100)
                {
                    Invoke(new Action(AlertMaxQuota));
                    return;
                }
                DataSrcType srcType = exportInfo.srcType;//数据源类型 0-qos 1-innerdb
                switch (srcType)
                {
                    case DataSrcType.qos:
                        {
                            //导出来源
                            var stdRes = smmDataHandle.GetStdData(exportInfo.quotaMores, exportInfo.startDt, exportInfo.endDt, exportInfo.dataSort, exportInfo.lang);
                            proRespQuotaData quotaInfoMore = stdRes.QuotaData;
                            alertContent = stdRes.Msg;
                            // This status routes to the no-standard-data handler and skips
                            // conversion. Otherwise an Auth flag on the returned data routes to
                            // the unauthorised handler instead of filling the grid.
                            if (stdRes.Status == 100024001)
                            {
                                Invoke(new Action(funcNoStdData));
                                break;
                            }

                            if (quotaInfoMore.Auth)
                            {
                                Invoke(new Action(funcUnAuth));
                                break;
                            }
                            //写入数据
                            DataTable dtOut = smmDataHandle.TransStdDataTable(quotaInfoMore, win_timeSort, win_classOrientation, win_bSyncByDay);
                            Invoke(new Action(() => { FillQuotaData(dtOut); }));
                            break;
                        }
                    case DataSrcType.innerdb://使用innerdb数据源
                        {
                            // The inner-database path sends the "#"-joined id string rather than
                            // the per-quota details. Its table layout is driven by
                            // list_exportType.
                            var result = smmDataHandle.RefreshMtdData(exportInfo.quotaIds, exportInfo.startDt, exportInfo.endDt);
                            var quotaInfoMore = result.QuotaData;
                            alertContent = result.Msg;
                            if (result.Status == 100024001)
                            {
                                Invoke(new Action(funcNoMtdData));
                                break;
                            }
                            DataTable dtOut = smmDataHandle.TransMtdDataTable(quotaInfoMore, list_exportType);
                            Invoke(new Action(() => { FillQuotaData(dtOut); }));
                            break;
                        }
                }
                return;
            }
            catch (UnAuthException ex)
            {
                // The message is parsed as a numeric code before the first underscore and access
                // text after it. For example, "10003_abc" gives code 10003 and text "abc". Only
                // codes 10003 and 10066 produce the alert, the log entry and the unauthorised
                // handler, and any other code is ignored.
                string strMsg = ex.Message;
                short iCode = Convert.ToInt16(strMsg.Substring(0, strMsg.IndexOf("_")));

                string strAccess = strMsg.Substring(strMsg.IndexOf("_") + 1);
                if (iCode == 10003 || iCode == 10066)
                {
                    AlertAccessDenial(strAccess);
                    LogUtil.WriteLog("异常导出", ex);
                    Invoke(new Action(funcUnAuth));
                }
                return;
            }
            catch (ApplicationException ex)
            {
                // The message is shown through Invoke because this handler may run off the UI
                // thread.
                Invoke(new Action(() =>
                {
                    BarMessageShow(ex.Message);
                }));
                LogUtil.WriteLog("AP", ex);
                return;
            }
            catch (Exception ex)
            {
                Invoke(new Action(() =>
                {
                    BarMessageShow(ex.Message);
                }));
                LogUtil.WriteLog("E", ex);
                return;
            }
            finally
            {
                SetCheckState(false);
            }
        }

        /// <summary>
        /// Clears the result grid's columns before binding an empty table, so columns from a
        /// previous result don't linger.
        /// </summary>
        private void ResetResultGrid()
        {
            gridView2.Columns.Clear();
            gridControl2.DataSource = new DataTable();
            gridView2.RefreshData();
            gridControl2.RefreshDataSource();
        }
        #endregion

        #region MoveUP&Down
        /// <summary>
        /// Moves the first selected row by negOne positions, e.g. -1 for up and 1 for down, by
        /// swapping OrderValue with the target row. For example, with row 3 selected and -1, rows 3
        /// and 2 swap values and the list is re-sorted so row 3's quota lands at index 2. A move
        /// past either end does nothing.
        /// </summary>
        private void ChangeOrder(int negOne)
        {
            int totalRow = list_quota.Count;
            if (totalRow <= 0)
            {
                return;
            }
            int[] iRows = win_gridViewQuota.GetSelectedRows();
            int iR1 = 0;
            int iR2 = 0;
            if (iRows.Length == 0)
            {
                return;
            }
            iR1 = iRows[0];
            iR2 = iR1 + negOne;
            if (iR2 < 0 || iR2 >= totalRow)
            {
                return;
            }
            int itemVal = list_quota[iR1].OrderValue;
            int lilNewVal = list_quota[iR2].OrderValue;
            list_quota[iR1].OrderValue = lilNewVal;
            list_quota[iR2].OrderValue = itemVal;
            // OrderBy creates a new list, so the grid has to be rebound to it below.
            list_quota = list_quota.OrderBy(p => p.OrderValue).ToList();

            // The EndSorting handler is detached while sorting is cleared and the grid rebound,
            // then reattached at the end. Clearing the sort keeps grid row handles matching list
            // indices, so iR2 selects the moved row.
            win_gridViewQuota.EndSorting -= Gridview_EndSorting;
            win_gridViewQuota.ClearSorting();

            gridControl1.DataSource = list_quota;
            win_gridViewQuota.ClearSelection();
            win_gridViewQuota.SelectRow(iR2);
            win_gridViewQuota.RefreshData();
            gridControl1.RefreshDataSource();
            Gridview_ShowTimeText();
            win_gridViewQuota.EndSorting += Gridview_EndSorting;
        }
        #endregion
    }
}

/*
 * Builds and maintains the indicator list shown in the form's grid. Quota definitions are fetched
 * through GetQuotaInfo, each one gets a running OrderValue and a source type, and they are
 * appended to the shared list ajz, which is rebound to the grid after each add. Standard
 * indicators can be added one at a time or by type code, either one request per entry or as a
 * single comma-joined request. An enterprise indicator replaces earlier entries and rewrites the
 * stored column headers. Other methods remove entries by selection or source type, toggle header
 * display, and save the sort and export choices unless ajp is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EVRIVO_Addin;
using GalmeDor;
using ElveMex;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using EVRIVO_Task;

namespace LanvoVia
{
    public partial class EVRIVOStandardIndicators : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 获取标准指标
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="baseType">1：单个指标</param>
        /// <param name="title"></param>
        private string GetStandardIndex(string ids, int baseType, string title)
        {
            // The caller gets this starting value back unless a duplicate is found, which replaces
            // it with a warning, or GetQuotaInfo reports a message in the single-indicator path.
            string getText = ProDataPro.DATA_SPLIT;
            if (baseType == 1)
            {
                //相同的项目不能重复添加
                if (ajz.Find(w => w.QuotaId == ids) != null)
                {
                    getText = title + TransText("相同的项目不能重复添加");
                }
                else
                {
                    var readData = aju.GetQuotaInfo(ids, DATA_CALC_TYPE.ByENtQuota);
                    List<ProQuotaInfoShow> prostd = readData.Item1;
                    var message = readData.Item2;
                    var stats = readData.Item3;
                    // Status codes 10066 and 10003 abort the whole call with UnAuthException. No
                    // entries from that response are added.
                    if (stats == 10066 || stats == 10003)
                        throw new UnAuthException(stats + "未授权的操作" + message);
                    // Any other non-empty message is returned in place of getText before anything
                    // is appended. The grid refresh at the end of the method is skipped as well.
                    if (!string.IsNullOrEmpty(message)) return message;
                    int orderValue = 1;
                    // New entries continue numbering after the current maximum. For example, if
                    // the highest OrderValue is 4 and three quotas come back, they get 5, 6 and 7.
                    // An empty list starts at 1.
                    if (ajz.Count > 0)
                    {
                        orderValue = ajz.Max(w => w.OrderValue) + 1;
                    }
                    foreach (var item in prostd)
                    {
                        item.OrderValue = orderValue;
                        item.DataType = DataSrcType.StructDefine;
                        orderValue++;
                        ajz.Add(item);
                    }
                }
            }
            else if (ake != null)
            {
                string selectedis = null;

                // Type mode: every entry of ake whose TypeCode equals ids is collected and sorted.
                // The code then picks one of two ways to request them based on the count.
                var quotaData = ake.Where(w => w.TypeCode == ids);
                var selectedextQuotas = quotaData.ToList();
                if (selectedextQuotas.Count() > 0)
                {
                    selectedextQuotas.Sort();
                    // More than 30 matches are walked page by page. For 65 entries, pageCount =
                    // ceil(65/30) = 3, giving pages of 30, 30 and 5. Each entry is still requested
                    // with its own GetQuotaInfo call.
                    if (selectedextQuotas.Count() > 30)
                    {
                        double pageCount = Math.Ceiling(selectedextQuotas.Count() / 30d);
                        int orderValue = 1;
                        for (int page = 0; page < pageCount; page++)
                        {
                            foreach (var quotaType in selectedextQuotas.Skip(page * 30).Take(30))
                            {
                                string quotaid = ProDataPro.DATA_SPLIT;
                                // Only entries with IsQuota == 1 that are not already in ajz get
                                // the QUOTA_SRC_PARAM-prefixed code appended. Other entries keep
                                // only the starting value.
                                if (quotaType.IsQuota == 1)
                                {
                                    if (ajz.Find(a => a.QuotaId == quotaType.TypeCode) != null)
                                        continue;
                                    quotaid = quotaid + ProDataPro.QUOTA_SRC_PARAM + quotaType.TypeCode;
                                }
                                if (!string.IsNullOrEmpty(quotaid) && quotaid.Length > 1)
                                {
                                    // Substring(1) removes the first character of the built string
                                    // before it is sent.
                                    var readData = aju.GetQuotaInfo(quotaid.Substring(1), DATA_CALC_TYPE.ByENtQuota);
                                    List<ProQuotaInfoShow> prostd = readData.Item1;
                                    var message = readData.Item2;
                                    var stats = readData.Item3;
                                    if (stats == 10066 || stats == 10003)
                                        throw new UnAuthException(stats + "未授权的操作" + message);
                                    // OrderValue is recomputed from the list maximum before each
                                    // response is appended, so numbering stays contiguous across
                                    // the per-entry requests.
                                    if (ajz.Count > 0)
                                    {
                                        orderValue = ajz.Max(w => w.OrderValue) + 1;
                                    }
                                    foreach (var item in prostd)
                                    {
                                        item.OrderValue = orderValue;
                                        item.DataType = DataSrcType.StructDefine;
                                        orderValue++;
                                        ajz.Add(item);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With 30 or fewer matches, only root entries (ParentId "0" or "-1") are
                        // used. Their prefixed codes are joined into a single request string.
                        selectedis = selectedextQuotas.Where(w => w.ParentId == "0" || w.ParentId == "-1").Select(s =>
                               {
                                   string quotaid = null; if (s.IsQuota == 1)
                                   {
                                       // Setting s to null only changes the lambda's parameter.
                                       // What drops an already-listed quota is quotaid staying
                                       // null, which the following Where filters out.
                                       if (ajz.Find(a => a.QuotaId == s.TypeCode) != null) s = null; else quotaid = ProDataPro.QUOTA_SRC_PARAM + s.TypeCode;
                                   }
                                   return quotaid;
                               }).Where(w => w != null).Aggregate(selectedis, (c, d) => c += "," + d);
                        
                        // Aggregate is seeded with null, and null + ",X" gives ",X". So codes P1
                        // and P2 yield ",P1,P2", and Substring(1) sends "P1,P2". If no code
                        // survives, the seed null is returned and no request is made.
                        if (!string.IsNullOrEmpty(selectedis) && selectedis.Length>1)
                        {
                            var readData = aju.GetQuotaInfo(selectedis.Substring(1), DATA_CALC_TYPE.ByENtQuota);
                            List<ProQuotaInfoShow> prostd = readData.Item1;
                            var message = readData.Item2;
                            var stats = readData.Item3;
                            if (stats == 10066 || stats == 10003)
                                throw new UnAuthException(stats + "未授权的操作" + message);
                            int orderValue = 1;
                            if (ajz.Count > 0)
                            {
                                orderValue = ajz.Max(w => w.OrderValue) + 1;
                            }
                            foreach (var item in prostd)
                            {
                                item.OrderValue = orderValue;
                                item.DataType = DataSrcType.StructDefine;
                                orderValue++;
                                ajz.Add(item);
                            }
                        }
                    }
                }
            }
            // Every branch ends here. A non-empty list is rebound and its columns are fitted with
            // 6 extra pixels, while an empty list unbinds the grid.
            if (ajz.Count > 0)
            {
                anw.DataSource = ajz;
                anw.RefreshDataSource();
                foreach (GridColumn item in aoa.Columns)
                {
                    item.BestFit(); item.Width = item.Width + 6;
                }
            }
            else
            {
                anw.DataSource = null;
            }
            
            // GetStdConfigdbEVRIVO runs only while ajn is false.
            if (!ajn) GetStdConfigdbEVRIVO();
            return getText;
        }

        /// <summary>
        /// 获取企业指标
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="baseType">1：单个指标</param>
        /// <param name="title"></param>
        private string GetEntQuotaIndex(string ids, int baseType, string title)
        {
            // Only baseType 1 is handled here. For any other value the list is left as it is, but
            // the grid is still rebound and refitted below.
            string getText = ProDataPro.DATA_SPLIT;
            IFreeSql SMMdb = ProConfig.EVRIVOData;
            if (baseType == 1)
            {
                //相同的项目不能重复添加
                if (ajz.Find(w => w.QuotaId == ids) != null)
                {
                    getText = title + TransText("相同的项目不能重复添加");
                }
                else
                {
                    // If the list holds any StructDefine or EntQuotaResp entry, the whole list is
                    // cleared before the fetch. If the fetch then throws, the list stays empty.
                    if (ajz.Count((w) => w.DataType == DataSrcType.StructDefine) > 0) { ajz.Clear(); }
                    else if (ajz.Count((w) => w.DataType == DataSrcType.EntQuotaResp) > 0) { ajz.Clear(); }
                    var readData = aju.GetQuotaInfo(ids, DATA_CALC_TYPE.ByENtQuota);
                    List<ProQuotaInfoShow> prostd = readData.Item1;
                    var message = readData.Item2;
                    var stats = readData.Item3;
                    if (stats == 10066 || stats == 10003)
                        throw new UnAuthException(stats + "未授权的操作" + message);
                    // Only the first returned quota is kept, and it is tagged EntQuotaResp. The
                    // other returned items are ignored.
                    var quotaData = prostd.FirstOrDefault();
                    int orderValue = 1;
                    if (ajz.Count > 0)
                    {
                        orderValue = ajz.Max(w => w.OrderValue) + 1;
                    }
                    if (quotaData != null)
                    {
                        quotaData.OrderValue = orderValue;
                        quotaData.DataType = DataSrcType.EntQuotaResp;
                        orderValue++;
                        ajz.Add(quotaData);
                        // Stored quota_ent_tit rows are deleted before new headers are fetched. If
                        // the request below is not made or returns no heads, the table is left
                        // without them.
                        SMMdb.Delete<quota_ent_tit>().Where(a.fw.켶켧(), null).ExecuteAffrows();
                        List<TitleInfo> entTitHeads = new List<TitleInfo>();
                        List<quota_ent_tit> entTts = new List<quota_ent_tit>();
                        string curTime;
                        var proReq = GetQuotaOCOID();
                        // Headers are refreshed only when GetQuotaOCOID returns quota ids together
                        // with exactly one quotaMores entry.
                        if (proReq != null && !string.IsNullOrEmpty(proReq.quotaIds) && proReq.quotaMores.Count == 1)
                        {
                            // DateTime.MaxValue, formatted with the invariant culture, is passed
                            // as both the start and the end time of the RefreshMtdData request.
                            curTime = DateTime.MaxValue.ToString(ProReqDefine.yyyy_MM_ddTHH_mm_sszzz, DateTimeFormatInfo.InvariantInfo);

                            var readDatas = aju.RefreshMtdData(proReq.quotaIds, curTime, curTime);
                            ProRespEntQuotaData prosd = readDatas.Item1;
                            var message2 = readDatas.Item2;
                            var stats2 = readDatas.Item3;
                            if (stats2 == 10066 || stats2 == 10003)
                                throw new UnAuthException((stats2 + "未授权的操作" + message2));
                            if (prosd?.Heads != null && prosd.Heads.Count > 0)
                            {
                                entTitHeads.Clear();
                                // Each head produces a TitleInfo that starts checked and a
                                // quota_ent_tit row sharing the same id, name and order. The row
                                // also records valueType and unit.
                                foreach (var item in prosd.Heads)
                                {
                                    TitleInfo titleInfo = new TitleInfo();
                                    quota_ent_tit entTit = new quota_ent_tit();
                                    titleInfo.checkState = true;
                                    titleInfo.titleId = item.columnName;
                                    titleInfo.titleName = item.columnShow;
                                    titleInfo.showOrder = item.listOrder;

                                    entTit.col_id = titleInfo.titleId;
                                    entTit.col_name = titleInfo.titleName;
                                    entTit.list_order = titleInfo.showOrder;
                                    entTit.value_type = item.valueType;
                                    entTit.unit = item.unit;

                                    entTitHeads.Add(titleInfo);
                                    entTts.Add(entTit);
                                }
                                // akb is replaced with the new headers, and the rows are upserted
                                // into the table that was cleared above.
                                akb = entTitHeads;
                                SMMdb.InsertOrUpdate<quota_ent_tit>().SetSource(entTts).ExecuteAffrows();
                                RefreshTitleHead();
                            }
                        }
                    }
                }
            }
            if (ajz.Count > 0)
            {
                anw.DataSource = ajz;
                anw.RefreshDataSource();
            }
            else
            {
                anw.DataSource = null;
            }
            // Unlike GetStandardIndex, columns are refitted and GetStdConfigdbEVRIVO is called on
            // every path, including when the list is empty.
            foreach (GridColumn item in aoa.Columns)
            {
                item.BestFit(); item.Width = item.Width + 6;
            }
            GetStdConfigdbEVRIVO();
            return getText;
        }

        /// <summary>
        /// 排序显示
        /// </summary>
        private void SetSortType(SORT_TYPE sortType)
        {
            // Choosing Col unchecks aly and choosing Column unchecks alw. Other sort values leave
            // both menu items alone.
            ajt._sort = sortType; switch (ajt._sort) {
                case SORT_TYPE.Col: aly.Checked = false; break;
                case SORT_TYPE.Column: alw.Checked = false; break;
            } int dbint = Convert.ToInt32(ajt._sort);
            ams.Caption = ProUtils.GetSortCation(ajt._sort, ajw.GetLang(), false); string savesort = ProUtils.GetSortName(ajt._sort, ajw.GetLang());
            // While ajp is set, the caption is updated but nothing is written to the settings
            // table.
            if (ajp) return;
            try
            {
                ElveMex.ProConfig.EVRIVOCstmConfig.Update<tb_quata_data_set>()
                    .Set(w => w.item_value, dbint.ToString())
                   .Where(sw => sw.item_name == CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3043)).ExecuteAffrows();
            }  catch (Exception e)
            {
                // A failed save is only logged, with the exception message and Basis.BaseDir. The
                // in-memory sort setting stays changed.
                LogUtil.WriteLog(CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3855), e.Message + CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3876) + Basis.BaseDir);
            }
        }
        /// <summary>
        /// 导出位置
        /// </summary>
        private void SetDataSaveTarget(ExportPosition target)
        {
            // ExcelSheet unchecks alv and CurrentExcelTemplate unchecks alu before the target is
            // stored and its integer value is saved.
            switch (target)
            {
                case ExportPosition.ExcelSheet: alv.Checked = false; break;
                case ExportPosition.CurrentExcelTemplate: alu.Checked = false; break;
            } ajt._dataSaveTarget = target;
            int dbint = Convert.ToInt32(ajt._dataSaveTarget); amr.Caption = ProUtils.GetTargetCation(ajt._dataSaveTarget, ajw.GetLang());
            string savesort = ProUtils.GetTargetName(ajt._dataSaveTarget, ajw.GetLang());
            // As in SetSortType, ajp blocks only the database write.
            if (ajp) return;
            try
            {
                ElveMex.ProConfig.EVRIVOCstmConfig.Update<tb_quata_data_set>()
                    .Set(w => w.item_value, dbint.ToString())
                   .Where(sw => sw.item_name == CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3001)).ExecuteAffrows();
            }  catch (Exception e)
            {
                // Save errors are logged and not rethrown.
                LogUtil.WriteLog(CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3830), e.Message + CC0N6AX091Y45dds3.CC0N6AXYPELTNMTK.CC0N6AX091Y45dds3(3876) + Basis.BaseDir);
            }
        }

        private void CheckSaveAllowed()
        {
            _ = ajp;
        }

        /// <summary>
        /// 设置时间范围和时间日期格式
        /// 0：自选时间范围，1：自选动态时间，2：当前月至年初
        /// </summary>
        private void SetTimeRange(DateRangeType rangeType, string startTime, string endTime, TimeFmtType timeFmt, bool refresh = true)
        {
            // The start and end strings are stored unparsed in aji and ajh.
            string rangeText = TransText(a.fw.콋켸());
            ajt._timeType = rangeType;
            aji = startTime;
            ajh = endTime;
            ajt._timeFmt = timeFmt;
            switch (rangeType)
            {
                case DateRangeType.YearToMonth:
                    rangeText = aji + a.fw.켢() + TransText(a.fw.켶켗());
                    break;
                case DateRangeType.Dynamic:
                    rangeText = aji + a.fw.켢() + endTime;
                    break;
                case DateRangeType.Fixed:
                default:
                    rangeText = TransText(a.fw.콋켸());
                    break;
            }
            // The first sample uses the current culture, and the second uses a fixed format with
            // the invariant culture.
            string dateText = DateTime.Now.ToString(ProReqDefine.yyyy_MM_ddTHH_mm_sszzz);
            string dateTimeText = DateTime.Now.ToString(a.fw.콋켑(), DateTimeFormatInfo.InvariantInfo);
            // Both samples are added to arq's items on every call.
            arq.Items.Add(dateText);
            arq.Items.Add(dateTimeText);
            // The edit value shows the DateTime sample when the format is TimeFmtType.DateTime,
            // and the date sample otherwise.
            arp.EditValue = ajt._timeFmt == TimeFmtType.DateTime ? dateTimeText : dateText;
            // The same format is applied to all three date editors so they display consistently.
            SetDateEditFormat(aqv, ajt._timeFmt);
            SetDateEditFormat(arl, ajt._timeFmt);
            SetDateEditFormat(aqu, ajt._timeFmt);
        }

        /// <summary>
        /// 设置列的显示格式
        /// </summary>
        private void FormatColumns(GridColumnCollection columns)
        {
            foreach (GridColumn column in columns)
            {
                // Headers wrap and are centered. Cell text is aligned to the far side, which is
                // the right in a left-to-right layout.
                column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                column.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                column.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
                // BestFit runs after the appearance is set, so widths reflect the final text
                // options.
                column.BestFit();
            }
        }

        /// <summary>
        /// 删除选中的指标
        /// </summary>
        private void DeleteSelectedQuotas()
        {
            string quotaId = ProDataPro.DATA_SPLIT;
            // Selected row handles are used directly as indexes into ajz, the list bound to the
            // grid.
            int[] rows = aoa.GetSelectedRows();
            if (rows == null || rows.Length == 0) return;
            string quotaName = ProDataPro.DATA_SPLIT;
            // Only a single selection fills in quotaName and quotaId. With several rows both keep
            // the DATA_SPLIT value, so the prompt shows no name.
            if (rows.Length == 1)
            {
                ProQuotaInfoShow quota = ajz[rows[0]];
                if (quota != null)
                {
                    quotaName = quota.QuotaName;
                    quotaId = quota.QuotaId;
                }
                else
                {
                    quotaName = rows[0] + TransText(a.fw.켶켔());
                }
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, TransText("系统显示") + ProContext.HintSpaceString + quotaName + "吗", TransText("确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                != DialogResult.Yes)
            {
                return;
            }
            // Rows are removed from the highest index down so that earlier removals do not shift
            // later ones. For rows {1, 3}, index 3 is removed first, then 1.
            foreach (int row in rows.OrderByDescending(r => r))
            {
                ajz.RemoveAt(row);
            }
            // The quota_full_info record is also deleted from the database only when the id starts
            // with the prefix returned by a.fw.켶켆().
            if (quotaId.StartsWith(a.fw.켶켆()))
            {
                ElveMex.ProConfig.EVRIVOData.Delete<quota_full_info>()
                    .Where(q => q.quota_id == quotaId).ExecuteAffrows();
            }
            aoa.RefreshData();
        }

        /// <summary>
        /// 取消指标
        /// </summary>
        /// <param name="strs">true：取消自选指标，false：取消指标</param>
        private bool ChgSetData(bool strs)
        {
            string chgWord = ProDataPro.DATA_SPLIT;
            // true removes every StructDefine entry and false removes every EntQuotaResp entry.
            // The return value tells the caller whether the user confirmed.
            chgWord = TransText(strs ? "取消自选指标" : "取消指标");
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, TransText("系统显示") + ProContext.HintSpaceString + chgWord + "吗", TransText("确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                != DialogResult.Yes)
            {
                return false;
            }
            else
            {
                if (strs)
                    ajz.RemoveAll(w => w.DataType == DataSrcType.StructDefine);
                else
                {
                    ajz.RemoveAll(w => w.DataType == DataSrcType.EntQuotaResp);
                }
                aoa.RefreshData();
                return true;
            }
        }
        /// <summary>
        /// 设置全部指标是否显示标头
        /// </summary>
        /// <param name="baily">true：显示，false：不显示</param>
        private void SetAllHeadSelect(bool baily)
        {
            // ShowHead is set on every entry, then both the view and the grid control are redrawn
            // so the change is visible.
            ajz.ForEach(w => w.ShowHead = baily);
            aoa.RefreshData();
            anw.Refresh();
        }

        /// <summary>
        /// 刷新标题头
        /// </summary>
        private void RefreshTitleHead()
        {
        }

        /// <summary>
        /// 翻译文本
        /// </summary>
        private string TransText(string text)
        {
            // With no ajw instance, the text is returned untranslated.
            if (ajw == null) return text;
            return ajw.TransText(text);
        }
    }
}

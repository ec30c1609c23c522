/*
 * Exports quota data into the active Excel worksheet and manages the quota list shown in the
 * form's grid. The two export methods fetch data from btb and stop early on the 100024001 code or
 * an empty header set. Otherwise they may add a sheet, then hand a ProDefine describing the
 * request to ProXlOperation, which writes from the active cell. The grid list btg is bound to bxm,
 * and LoadGroupQuotas and the toolbar handlers pass it with the mode bsv to bte so
 * RestoreLatestQuota can rebuild the last view. Node export goes through ExportQuota, and an
 * UnAuthException closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetOffice.ExcelApi;
using Application = NetOffice.ExcelApi.Application;
using Range = NetOffice.ExcelApi.Range;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using GalmeDor;
using ElveMex;
using BrabeLia;
using DevExpress.LookAndFeel;
using FreeSql;
using SharpRaven;
using ProUtils = ElveMex.ProUtils;


namespace LanvoVia
{
    /// <summary>
    /// Smm统计数据界面
    /// </summary>
    public partial class EVRIVOQuotaData : XtraForm
    {
        /// <summary>
        /// Returns an empty string on success, or the message to show. Excel is only touched after
        /// every check on the fetched data has passed.
        /// </summary>
        private string ExportStdData(proReqExportQuotaData proInfo, 
            Range directExportRange, bool refreshData = false)
        {
            var excelApp = Basis.ExcelApp;
            string strResult = "";
            var stdData = btb.GetStdData(proInfo.quotaMores, proInfo.startDt,
                proInfo.endDt, proInfo.dataSort, proInfo.lang);
            var proResult = stdData.Item1;
            string strMessage = stdData.Item2;
            // The third tuple item equal to 100024001 returns the second item's message unchanged,
            // before any emptiness or permission check.
            if (stdData.Item3 == 100024001)
                return strMessage;

            // A null result or zero heads counts as no data; content itself is not checked here,
            // unlike in ExportMtdData.
            if (proResult == null || proResult.Heads == null
                                  || proResult.Heads.Count <= 0)
            {
                return ErrInfo(Res.MSG_DataNoData);
            }

            // A true Auth flag is treated as a refusal and nothing is written.
            if (proResult.Auth)
                return ErrInfo(Res.异常_暂时无权限查看该数据);

            // Excel's Sheets.Add activates the new sheet, so ActiveSheet and ActiveCell below
            // point into it. Other positions write at the cell the user already has active.
            if (proInfo.dataExportTo == ExportPosition.NEW_WB)
            {
                excelApp.ActiveWorkbook.Sheets.Add();
            }
            var currSheet = excelApp.ActiveSheet as Worksheet;
            var newRange = excelApp.ActiveCell;
             
            // Titles are fetched once and kept in bth for later exports.
            if (bth == null)
            {
                bth = btb.GetTitles();
            }

            // uniqueName is a fresh GUID on every call, so two exports of the same request get
            // different names.
            ProDefine proDefine = new ProDefine
            {
                custContent = proInfo.custContent,
                dataExportTo = proInfo.dataExportTo,
                dataSort = proInfo.dataSort,
                dataVersion = Res.版本号_统计,
                endDate = proInfo.endDt,
                lang = proInfo.lang,
                nilSet = proInfo.nilSet,
                requestParam = proInfo.quotaMores,
                splmntWay = proInfo.splmntWay,
                startDate = proInfo.startDt,
                timeFormat = proInfo.timeFmt,
                timeType = proInfo.timeType,
                titles = bth,
                SrcType = DataSrcType.统计,
                uniqueName = Guid.NewGuid().ToString(Res.Guid_d),
                SyncByDay = proInfo.syncByDay,
                LastUpdate = proInfo.LastUpdate,
                Direction = proInfo.Direction
            };

            var xlOp = new ProXlOperation(currSheet, false);
            // Only the active cell is cleared before writing. directExportRange is cleared whole
            // when given and skipped when null.
            newRange.ClearFormats();
            newRange.ClearContents();
            directExportRange?.Clear();
            // Output starts at the active cell's row and column; refreshData is passed through
            // unchanged.
            xlOp.WriteToXlStd(proDefine, proResult, Basis.AddinCfg,
                newRange.Row, newRange.Column, refreshData, false);
            currSheet.Columns.AutoFit();
            newRange?.Select();
            return strResult;
        }

        //刷新导出数据
        private string ExportMtdData(proReqExportQuotaData proInfo, bool refreshData = false)
        {
            // excelApp is dynamic, so the Excel calls in this method, and newRange, are resolved
            // at run time.
            dynamic excelApp = Basis.ExcelApp;
            string strResult = "";
            // Uses the quotaIds string rather than the quotaMores list used by ExportStdData.
            var stdData = btb.RefreshMtdData(proInfo.quotaIds, proInfo.startDt,
                proInfo.endDt);
            var proResult = stdData.Item1;
            strResult = stdData.Item2;
            // On the 100024001 code the returned message is the one from the tuple.
            if (stdData.Item3 == 100024001)
                return strResult;

            // A null Content also counts as no data here.
            if (proResult == null || proResult.Heads == null
                                  || proResult.Heads.Count <= 0 ||
                                  proResult.Content == null)
            {
                return ErrInfo(Res.MSG_DataNoData);
            }
            if (proInfo.dataExportTo == ExportPosition.NEW_WB)
            {
                excelApp.ActiveWorkbook.Sheets.Add();
            }

            var currSheet = excelApp.ActiveSheet as Worksheet;
            var newRange = excelApp.ActiveCell;
            //去掉统计周期自然形成的列
            var titleList = bti.FindAll(o => o.showOrder >= 0);
            ProDefine proDefine = new ProDefine();
            proDefine.timeType = proInfo.timeType;
            proDefine.timeFormat = proInfo.timeFmt;
            proDefine.startDate = proInfo.startDt;
            proDefine.endDate = proInfo.endDt;
            proDefine.lang = proInfo.lang;
            proDefine.dataSort = proInfo.dataSort;
            proDefine.dataExportTo = proInfo.dataExportTo;
            proDefine.titles = titleList;
            // Unlike ExportStdData, the name comes from ProUtils.GetProGroupName instead of a new
            // GUID.
            proDefine.uniqueName = ProUtils.GetProGroupName();
            proDefine.dataVersion = Res.版本号_统计;
            proDefine.SrcType = DataSrcType.指标大全;
            var xlOp = new ProXlOperation(currSheet, false);
            newRange.ClearFormats();
            newRange.ClearContents();
            xlOp.WriteToXlMtd(proDefine, proResult,
               newRange.Row, newRange.Column, refreshData);
            currSheet.Columns.AutoFit();
            newRange.Select();
            return "";
        }
        /// <summary>
        /// Replaces the grid list with the group's quotas, rebinds bxm to it, then caches it under
        /// the current mode.
        /// </summary>
        private void LoadGroupQuotas(string strGroupId, string strGroupName)
        {
            btg = QueryGroupQuotas(strGroupId, strGroupName);
            bxm.DataSource = btg;
            bxm.RefreshDataSource();
            CacheLatestQuota();
        }

        /// <summary>
        /// Controls whether the grid view shows its caption and sets that caption to groupName.
        /// </summary>
        private void SetGroupCaption(bool showCaption, string groupName, string description)
        {
            string strAddInfo = "";
            bxr.OptionsView.ShowViewCaption = showCaption;
            bxr.ViewCaption = strAddInfo + groupName;
        }
        /// <summary>
        /// Group id and name are only filled in group mode with btf set; otherwise empty strings
        /// are cached.
        /// </summary>
        private void CacheLatestQuota()
        {
            string strGroupId = "";
            string strGroupName = "";
            if (bsv == DataTypeMode.个人云指标群 && btf != null)
            {
                strGroupId = btf.groupId;
                strGroupName = btf.groupName;
            }
            SaveLatestQuota(bsv, strGroupId,strGroupName, btg);
        }
        /// <summary>
        /// groupInfo is set only for group mode, and RestoreLatestQuota reads it only in that mode.
        /// With bte null nothing is cached.
        /// </summary>
        private void SaveLatestQuota(DataTypeMode latestType, string strGroupId,
            string strGroupName, List<ProQuotaInfoShow> listQuotaInfo)
        {
            proQuotaLatest proQuotaLatest = new proQuotaLatest();
            proQuotaLatest.latestType = latestType;
            if (latestType == DataTypeMode.个人云指标群)
            {
                proQuotaLatest.groupInfo =  new proMyGroupBase
                {
                    groupId = strGroupId,
                    groupName = strGroupName
                };
            }

            proQuotaLatest.latestQuotaInfo = listQuotaInfo;
            bte?.CachInfoWithThread(proQuotaLatest);
        }

        /// <summary>
        /// Returns null when bte is null, which makes RestoreLatestQuota do nothing.
        /// </summary>
        private proQuotaLatest QueryLatestQuota()
        {
            var groupResult = bte?.QueryInfo<proQuotaLatest>();
            return groupResult;
        }

        private void RestoreLatestQuota()
        {
            var quotaInfo = QueryLatestQuota();
            if (quotaInfo == null)
                return;
            // bsv is set before each Show call because ShowQuotaList checks it to decide whether
            // to load enterprise titles.
            switch (quotaInfo.latestType)
            {
                case DataTypeMode.个人云指标群:
                    bsv = DataTypeMode.个人云指标群;
                    // Relies on groupInfo being present, as SaveLatestQuota stores it for this
                    // mode.
                    ShowGroupQuotas(quotaInfo.groupInfo.groupId, quotaInfo.groupInfo.groupName,
                        quotaInfo.latestQuotaInfo);
                    break;
                case DataTypeMode.指标大全:
                    bsv = DataTypeMode.指标大全;
                    InitQuotaCatalogView();
                    ShowQuotaList(quotaInfo.latestQuotaInfo);
                    break;
                // Any other cached type, including market mode itself, restores the market view.
                default:
                    bsv = DataTypeMode.市场周期速报;
                    InitMarketSynopsisView();
                    ShowQuotaList(quotaInfo.latestQuotaInfo);
                    break;
            }
        }
        /// <summary>
        /// Shows a cached or loaded group list without fetching. The group id and name are kept in
        /// bsj and bsk.
        /// </summary>
        private void ShowGroupQuotas(string strGroupId, string strGroupName, List<ProQuotaInfoShow> listQuotaInfo)
        {

            btg = listQuotaInfo;
            bxr.OptionsView.ShowViewCaption = true;
            // An empty or null group name falls back to the favorites caption.
            bxr.ViewCaption = string.IsNullOrEmpty(strGroupName)
                ? ErrInfo(Res.Caption_Favorites)
                : strGroupName;
            bsj = strGroupId;
            bsk = strGroupName;

            // Switches the toolbar to its group-mode layout.
            bzz.Visible = false;
            caa.Visible = true;
            this.bzr.Visible = true;
            this.bzq.Visible = true;
            this.bzu.Visible = true;
            this.bzs.Visible = true;
            this.bzt.Visible = false;
            bzv.Visible = true;
            this.bzy.Visible = true;
            this.cau.Checked = false;
            this.cau.Visibility = BarItemVisibility.Always;
            bxm.DataSource = btg;
            bxm.RefreshDataSource();
            // Each column is fitted to its content and then widened by 6 so text is not flush with
            // the border.
            foreach (GridColumn tmpCol in bxr.Columns)
            {
                tmpCol.BestFit();
                tmpCol.Width += 6;
            }
        }

        /// <summary>
        /// Binds the given list. Only in catalog mode does it go on to load the enterprise column
        /// titles into bti.
        /// </summary>
        private void ShowQuotaList(List<ProQuotaInfoShow> listQuotaInfo)
        {
            btg = listQuotaInfo;
            bxm.DataSource = btg;
            bxm.RefreshDataSource();
            foreach (GridColumn tmpCol in bxr.Columns)
            {
                tmpCol.BestFit();
                tmpCol.Width += 6;
            }

            if (bsv != DataTypeMode.指标大全)
                return;
            //获取企业表头
            var titleList = new List<TitleInfo>();
            var entTitle = new List<quota_ent_tit>();
            var freeSql = ProConfig.EVRIVOData;
            // Titles already in the local quota_ent_tit table are used as they are and no server
            // call is made.
            var repTitles = freeSql.Select<quota_ent_tit>().ToList();
            if (repTitles.Count > 0)
            {
                foreach (var tmpTitle in repTitles)
                {
                    TitleInfo title = new TitleInfo();
                    title.checkState = true;
                    title.titleId = tmpTitle.col_id;
                    title.titleName = tmpTitle.col_name;
                    title.showOrder = tmpTitle.list_order;
                    titleList.Add(title);
                }

                bti = titleList;
                ApplyEntTitles();
                return;
            }


            // Without cached titles, the headers are fetched using the current selection. This
            // needs non-empty quotaIds and exactly one quotaMores entry; otherwise bti stays
            // unchanged.
            var proInfo = GetExportQuotaInfo();
            if (proInfo == null || string.IsNullOrEmpty(
                                    proInfo.quotaIds) || proInfo.quotaMores.Count != 1)
                return;
            ProDataOperation operateData = btb;
            string strQuotas = proInfo.quotaIds;
            // DateTime.MaxValue is used as both start and end, since only the heads of the result
            // are read below.
            string strStartDt = DateTime.MaxValue.ToShortDateString();
            string strEndDt = DateTime.MaxValue.ToShortDateString();

            var proResult = operateData.RefreshMtdData(strQuotas,
                strStartDt, strEndDt);
            // No heads leaves bti and the local table unchanged.
            if (proResult.Item1?.Heads == null || proResult.Item1.Heads.Count <= 0)
                return;
            titleList.Clear();
            foreach (var tmpCfgTitle in proResult.Item1.Heads)
            {
                TitleInfo title = new TitleInfo();
                quota_ent_tit entTit = new quota_ent_tit();
                title.checkState = true;
                title.titleId = tmpCfgTitle.columnName;
                title.titleName = tmpCfgTitle.columnShow;
                title.showOrder = tmpCfgTitle.listOrder;
                entTit.col_id = tmpCfgTitle.columnName;
                entTit.col_name = tmpCfgTitle.columnShow;
                entTit.list_order = tmpCfgTitle.listOrder;
                entTit.value_type = tmpCfgTitle.valueType;
                entTit.unit = tmpCfgTitle.unit;
                titleList.Add(title);
                entTitle.Add(entTit);
            }
            bti = titleList;
            //顺便缓存一下
            freeSql.InsertOrUpdate<quota_ent_tit>()
                .SetSource(entTitle).ExecuteAffrows();
            ApplyEntTitles();
        }

        /// <summary>
        /// Empties the bound list and caches that empty state under the current mode before
        /// switching. The cache then records the mode being left, not the one being entered.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            btg.Clear();
            bxr.RefreshData();
            CacheLatestQuota();
            ShowMarketSynopsis(true);
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            btg.Clear();
            bxr.RefreshData();
            CacheLatestQuota();
            ShowMyGroups();
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            btg.Clear();
            bxr.RefreshData();
            CacheLatestQuota();
            ShowQuotaCatalog(true);
        }

        /// <summary>
        /// Exports the focused tree node. Having no focused node, or a node without an id, does
        /// nothing.
        /// </summary>
        private void barButtonItem10_ItemClick(object sender, EventArgs e)
        {
            TreeListNode nowNode = bza.FocusedNode;
            string quotaId = (string)nowNode?.GetValue(Res.id);
            if (quotaId == null)
            {
                return;
            }
            int intLevel = (int)nowNode.GetValue(Res.is_leaf);
            string name = (string)nowNode.GetValue(Res.name);
            // Outside market mode, a node whose is_leaf value is not 1 must have its id in btm. If
            // bsq is false the form must first switch to market mode, and the export is abandoned
            // if that switch fails.
            if (bsv != DataTypeMode.市场周期速报)
            {
                if (intLevel != 1)
                {
                    if (btm == null)
                        return;
                    if (btm.Where(x => x.id == quotaId).Count() <= 0)
                        return;
                }
                if (!bsq)
                {
                    if (!SwitchDataMode(DataTypeMode.市场周期速报, "", ""))
                        return;
                }
            }
            string result = "";
            try
            {
                result = ExportQuota(quotaId, intLevel,name);
            }
            catch (UnAuthException ex)
            {
                Basis.EvrivoBaseToken = "";
                Basis.AuthCode = ex.Message;
                Close();
                return;
            }
            catch (Exception ex)
            {
                // Any other failure becomes the message shown below.
                result = ex.Message;
            }


            if (!string.IsNullOrEmpty(result))
            {
                MsgHelper.ShowMessageWith3s(this, result);
            }
        }

        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowQuotaSearch();
        }

        /// <summary>
        /// Unchecking the row item checks cax and applies column orientation, so one of the two
        /// orientations stays selected.
        /// </summary>
        private void barRowOrientation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bvl.Checked)
            {
                Set_BindingOrientation(ORIENTATION_TYPE.OT_ROW);
            }
            else
            {
                cax.Checked = true;
                Set_BindingOrientation(ORIENTATION_TYPE.OT_COL);
            }
        }

        /// <summary>
        /// Mirror of the row handler: unchecking cax checks bvl and applies row orientation.
        /// </summary>
        private void barColOrientation_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (cax.Checked)
            {
                Set_BindingOrientation(ORIENTATION_TYPE.OT_COL);
            }
            else
            {
                bvl.Checked = true;
                Set_BindingOrientation(ORIENTATION_TYPE.OT_ROW);
            }
        }

        /// <summary>
        /// A checked bvm applies ascending order; otherwise bvk is checked and descending order is
        /// applied.
        /// </summary>
        private void barSortAsc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bvm.Checked)
            {
                Set_BindingDataSort(SORT_TYPE.ST_ASC);
            }
            else
            {
                bvk.Checked = true;
                Set_BindingDataSort(SORT_TYPE.ST_DESC);
            }
        }

        /// <summary>
        /// The loading indicator is shown first, then ExportSelectedData runs on the thread pool.
        /// The handler returns at once without awaiting the task.
        /// </summary>
        private void barExportData_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowLoading(true);
            Task.Factory.StartNew(ExportSelectedData);
        }
    }
}

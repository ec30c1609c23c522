/*
 * Loads quota, MTD and detail type data from local or remote sources through _dataOperation and
 * stores it in the form's fields. It then redraws the matching tree lists by running their init
 * methods on the UI thread with Invoke. The loaders fill shared lists such as _localQuotaTypes,
 * _respQuotaTypes, _mtdQuotaTypes and mtdQuotaTypes, which the refresh and update handlers later
 * read to expand tree paths and to add rows to datas, the list bound to MainDataGrid. The update
 * handlers number new rows after the current highest OrderValue, rebind the grid, widen its
 * columns and usually call RefreshMtdData. The sort and export-position setters adjust menu check
 * marks and captions and, outside clean mode, save the choice to the local settings table.
 */
using FreeSql;
using NetOffice.ExcelApi;
using NetOffice.OfficeApi.Enums;
using GalmeDor;
using ElveMex;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanvoVia.Extensions;

namespace LanvoVia
{
    public partial class SMMMultiDimensionalData : XtraForm
    {
        /// <summary>
        /// 缓存远程MTD数据
        /// </summary>
        private void CacheRemoteMtdData()
        {
            // Control updates below go through Invoke, so this can be called from a worker thread.
            // The wait panel is hidden at the end on both the loaded and the null-result path.
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogBegin);
            // background to load remote data.
            ProMtdDataType mtdDataResult = _dataOperation.GetRemoteEntInfoTreeList();
            if (mtdDataResult != null)
            {
                // 远程数据
                mtdQuotaTypes = mtdDataResult.MtdDataItems;
                // MtdDataItems goes to mtdQuotaTypes, which RefreshMtdOpen walks by parent code.
                // MtdDataInfos goes to _mtdQuotaTypes, which is matched against row quota codes.
                _mtdQuotaTypes = mtdDataResult.MtdDataInfos;

                LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogFinish);
                // 更新treeList
                treeListMtdType.Invoke(new MethodInvoker(InitMtdTypeTree));
                treeListMtd.Invoke(new MethodInvoker(InitMtdTree));
                // MTD values are loaded only when the form is in MtdData mode; in other modes only
                // the two trees are refreshed.
                if (dataTypeMode == DataTypeMode.MtdData)
                {
                    // 加载MTD数据
                    LoadMtdData();
                }
            }
            else
            {
                LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogErr);
                // A null result leaves the previously cached lists untouched and shows the RPC
                // error on the UI thread.
                Invoke(new Action(RefreshRpcError));
            }
            // SetWaitFormState checks InvokeRequired itself, so it can be called here from either
            // thread.
            SetWaitFormState(false);
        }

        /// <summary>
        /// 缓存远程指标数据.
        /// </summary>
        /// <returns>线程任务.</returns>
        private Task CacheRemoteQuotaData()
        {
            // Runs synchronously and returns an already completed task, so awaiting it adds no
            // asynchrony. Any exception is logged and not rethrown.
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogBegin);
            try
            {
                // start caching logic.
                var (remoteTypes, msg, code) = _dataOperation.GetLocalTypeTreeList();
                // The undefined-detail list is replaced before the status code is checked, so it
                // changes even when an error code is returned.
                _localUndefinedDetailTypes = _dataOperation.GetLocalUndefinedDetailTreeList();
                // Codes 10003 and 10066 are reported three ways: the code and message joined by
                // ErrorDiv go to _dataTransferDelegate, the message is logged, and the RPC error
                // view is shown. The cached type lists and the type tree stay as they were.
                if (code == 10003 || code == 10066)
                {
                    string errorShow = code + ProStrings.ErrorDiv + msg;
                    _dataTransferDelegate.Invoke(errorShow);
                    LogUtil.WriteLog(ProStrings.MultiDimensionQuotaName, msg);
                    Invoke(new Action(RefreshRpcError));
                }
                else if (remoteTypes != null)
                {
                    // QuotaTypes holds the category nodes that RefreshTypeOpen searches for
                    // parents. QuotaInfos holds entries whose ParentCode links them to those
                    // categories and whose TypeCode is matched against row quota codes.
                    _respQuotaTypes = remoteTypes.QuotaTypes;
                    _localQuotaTypes = remoteTypes.QuotaInfos;
                    // 更新treeList
                    treeListType.Invoke(new MethodInvoker(InitTypeTree));
                    LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogFinish);
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.Exception, ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 从指标服务器拉取详细数据信息.
        /// </summary>
        private void CacheRemoteDetailData()
        {
            try
            {
                LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogBegin);
                // A null or empty detail result keeps the existing _localQuotaTypes, so an empty
                // reply does not clear the detail tree.
                List<ProRespQuotaType> detailResult = _dataOperation.GetLocalDetailTreeList();
                if (detailResult != null && detailResult.Count > 0)
                {
                    // 远程数据
                    _localQuotaTypes = detailResult;
                }

                // The undefined list is reloaded and the detail tree redrawn whether or not the
                // detail list was replaced.
                _localUndefinedDetailTypes = _dataOperation.GetLocalUndefinedDetailTreeList();
                // Invoke Ui
                treeListDetailType.Invoke(new MethodInvoker(InitDetailTypeTree));
                LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogFinish);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.LogIoOp, ex);
            }
        }

        /// <summary>
        /// 缓存MTD数据
        /// </summary>
        /// <returns>线程任务</returns>
        private Task CacheLocalMtdData()
        {
            // Also completes synchronously. On a null local result it returns before logging the
            // finish or touching any tree.
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogBegin);
            ProMtdDataType mtdDataResult = _dataOperation.GetLocalMtdDataType();
            if (mtdDataResult == null)
            {
                return Task.CompletedTask;
            }
            mtdQuotaTypes = mtdDataResult.MtdDataItems;
            _mtdQuotaTypes = mtdDataResult.MtdDataInfos;


            // Unlike the remote path, only the type tree is redrawn, and with
            // InitLocalMtdTypeTree; treeListMtd is left as it was.
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogFinish);
            // 更新treeList
            treeListMtdType.Invoke(new MethodInvoker(InitLocalMtdTypeTree));
            return Task.CompletedTask;
        }

        /// <summary>
        /// 缓存金表数据
        /// </summary>
        private void CacheLocalEntData()
        {
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogIoOp);
            // Only a non-empty result replaces _mtdQuotaTypes, but treeListMtd is redrawn in every
            // case from whatever list is cached.
            List<ProMtdQuotaType> mtdResult = _dataOperation.GetLocalEntTreeList();
            if (mtdResult != null && mtdResult.Count > 0)
            {
                _mtdQuotaTypes = mtdResult;
            }
            // 更新treeList
            treeListMtd.Invoke(new MethodInvoker(InitMtdTree));
            LogUtil.WriteLog(CurrentMethod.Name, ProStrings.LogFinish);
        }

        /// <summary>
        /// WaitForm
        /// </summary>
        private void SetWaitFormState(bool v)
        {
            // From a worker thread the method calls itself again through the WaitFormSate delegate
            // on the panel's thread, so the else branch runs on the UI thread.
            if (progressPanel.InvokeRequired)
            {
                WaitFormSate fmtS = SetWaitFormState;
                progressPanel.Invoke(fmtS, new object[] { v });
            }
            else
            {
                // Showing the panel disables the whole form and hiding it enables the form again,
                // so each show needs a matching hide or the form stays disabled.
                if (v)
                {
                    // Disabled main form...
                    Enabled = false;
                    progressPanel.Show();
                }
                else
                {
                    progressPanel.Hide();
                    // enabled main form
                    Enabled = true;
                }
            }
        }

        /// <summary>
        /// refresh quota type selection.
        /// </summary>
        private void RefreshTypeOpen()
        {
            // Without cached quota infos no row can be matched, so no node is expanded.
            if (_localQuotaTypes == null)
            {
                return;
            }

            try
            {
                // For each row in datas, this finds its quota entry and parent category and then
                // expands the parent's node in treeListType. An exception anywhere in the walk
                // ends the loop and is logged by the catch below.
                for (int i = 0; i < datas.Count; i++)
                {
                    ProRespQuotaType quotaType = _localQuotaTypes.Find(p => p.TypeCode == datas[i].QuotaCode);
                    if (quotaType != null)
                    {
                        string parentId = quotaType.ParentCode;
                        // The parent is looked up in _respQuotaTypes, the category list, not in
                        // _localQuotaTypes.
                        var parentType = _respQuotaTypes.Find(p => p.TypeCode == quotaType.ParentCode);

                        TreeListNode findNode = treeListType.FindNodeByFieldValue(ProStrings.FieldValue, parentType.TypeCode);
                        // Set expand node.
                        if (findNode != null)
                        {
                            // A top-level parent is expanded unconditionally, and any other found
                            // node is expanded if still collapsed, so the node ends up open either
                            // way.
                            if (parentId == ProStrings.TopItemParent)
                            {
                                findNode.Expand();
                            }

                            if (!findNode.Expanded)
                            {
                                findNode.Expand();
                            }
                        }
                        else
                        {
                            // When the parent node is not found directly, the ancestor chain is
                            // collected by following ParentCode until it is null or empty.
                            // Example: parent C with C.ParentCode = B and B.ParentCode empty gives
                            // the path [C, B].
                            List<string> typePath = new List<string>();
                            typePath.Add(parentType.TypeCode);
                            while (!string.IsNullOrEmpty(parentType.ParentCode))
                            {
                                parentType = _respQuotaTypes.Find(p => p.TypeCode == parentType.ParentCode);
                                typePath.Add(parentType.TypeCode);
                            }

                            // Reversed to root-first, [B, C] in the example, so each ancestor is
                            // expanded before its child.
                            typePath.Reverse();

                            // BeginUpdate and EndUpdate batch the expansions into one redraw;
                            // codes with no matching node are skipped by the null-conditional
                            // call.
                            treeListType.BeginUpdate();
                            foreach (string s in typePath)
                            {
                                var pNode = treeListType.FindNodeByFieldValue(ProStrings.FieldValue, s);
                                pNode?.Expand();
                            }
                            treeListType.EndUpdate();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.LogOp, ex.ToString());
            }
        }

        /// <summary>
        /// refresh Mtd type selection.
        /// </summary>
        private void RefreshMtdTypeOpen()
        {
            // Selects the tab at index 1 only when mtdOpenFlag is set; nothing else is refreshed.
            if (mtdOpenFlag)
            {
                tabMain.SelectedTabPageIndex = 1;
            }
        }

        /// <summary>
        /// refresh Mtd value selection.
        /// </summary>
        private void RefreshMtdOpen()
        {
            // Tab index 2 is selected even if the cached MTD list is missing and the method
            // returns next.
            if (mtdOpenFlag)
            {
                tabMain.SelectedTabPageIndex = 2;
            }

            if (_mtdQuotaTypes == null)
            {
                return;
            }
            List<ProQuotaInfoShow> entQuotaDatas = new List<ProQuotaInfoShow>();
            // entQuotaDatas now refers to the same list object as datas, so the removals below
            // change datas directly; the list created just above is discarded.
            entQuotaDatas = datas;
            try
            {
                // Iterates a ToList snapshot because rows are removed from the underlying list
                // inside the loop, which would otherwise invalidate the enumerator.
                foreach (ProQuotaInfoShow quotaInfoShow in datas.ToList())
                {
                    var result = _mtdQuotaTypes.Find(p => p.TypeCode == quotaInfoShow.QuotaCode);
                    // Rows whose quota code is absent from _mtdQuotaTypes are dropped from the
                    // grid's list.
                    if (result == null)
                    {
                        entQuotaDatas.Remove(quotaInfoShow);
                        continue;
                    }
                    string parentId = result.ParentCode;

                    List<string> typePath = new List<string>();
                    // Parents are walked in mtdQuotaTypes, the MtdDataItems list, not in
                    // _mtdQuotaTypes, until an entry with an empty ParentCode is reached. The path
                    // is then reversed and expanded root-first in treeListMtdType, as in
                    // RefreshTypeOpen.
                    var tem1 = mtdQuotaTypes.Find(p => p.TypeCode == parentId);
                    typePath.Add(tem1.TypeCode);
                    while (!string.IsNullOrEmpty(tem1.ParentCode))
                    {
                        tem1 = mtdQuotaTypes.Find(p => p.TypeCode == tem1.ParentCode);
                        typePath.Add(tem1.TypeCode);
                    }

                    typePath.Reverse();

                    treeListMtdType.BeginUpdate();
                    foreach (string s in typePath)
                    {
                        var pNode = treeListMtdType.FindNodeByFieldValue(ProStrings.FieldValue, s);
                        pNode?.Expand();
                    }
                    treeListMtdType.EndUpdate();

                }

                datas = entQuotaDatas;
                // An empty result unbinds the grid instead of binding an empty list.
                if (entQuotaDatas.Count > 0)
                {
                    MainDataGrid.DataSource = entQuotaDatas;
                    MainDataGrid.RefreshDataSource();
                }
                else
                {
                    MainDataGrid.DataSource = null;
                }


                // best fit
                foreach (GridColumn gridColumn in viewMain.Columns)
                {
                    // BestFit sizes each column to its content, and 6 pixels are then added as
                    // padding; both update handlers widen columns the same way.
                    gridColumn.BestFit();
                    gridColumn.Width = gridColumn.Width + 6;
                }

                // RefreshMtdData runs after the grid is rebound, so it sees only the pruned rows.
                RefreshMtdData();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.ErrorQueryFailure, ex.ToString());
            }
        }

        /// <summary>
        /// update remote quota data.
        /// </summary>
        /// <param name="quotaName">quota code.</param>
        /// <param name="isByFilter">is find by filter condition.</param>
        /// <returns>info.</returns>
        private string UpdateQuotaValueHandler(string quotaName, int isByFilter, string initError)
        {
            // With isByFilter == 1 a single quota code is added; with any other value quotaName is
            // treated as a category and its child quotas from _localQuotaTypes are added. Codes
            // 10066 and 10003 throw UnAuthException to the caller.
            string msg = ProStrings.Zero;
            if (isByFilter == 1)
            {
                // A quota already in datas is not queried again. initError is put before the
                // repeat-quota message, and the grid is still refreshed.
                if (datas.Find(p => p.QuotaCode == quotaName) != null)
                {
                    msg = initError + GetErrorString(ProStrings.MUlErrRepeatQuota);
                }
                else
                {
                    var (queryData, res, code) = _dataOperation.GetQuotaInfo(quotaName);
                    if (code == 10066 || code == 10003)
                    {
                        throw new UnAuthException(code + ProStrings.ErrorDiv + res);
                    }

                    // A non-empty response message is returned at once, skipping the grid rebind
                    // and RefreshMtdData below.
                    if (!string.IsNullOrEmpty(res))
                    {
                        return res;
                    }

                    // New rows continue numbering after the highest OrderValue. Example: with
                    // existing values 1, 2 and 5 and two returned rows, the new rows get 6 and 7;
                    // an empty datas starts at 1.
                    int count = 1;
                    if (datas.Count > 0)
                    {
                        count = datas.Max(p => p.OrderValue) + 1;
                    }
                    //add data
                    foreach (ProQuotaInfoShow quotaInfoShow in queryData)
                    {
                        quotaInfoShow.OrderValue = count;
                        quotaInfoShow.DataType = DataSrcType.Quota;
                        count++;
                        datas.Add(quotaInfoShow);
                    }
                }
            }
            else if (_localQuotaTypes != null)
            {
                string quotaError = ProStrings.Zero;
                // Only direct children of quotaName are taken, and children whose IsQuota is not 1
                // are skipped in both branches below.
                List<ProRespQuotaType> selectQuotaTypes = _localQuotaTypes.Where(p => p.ParentCode == quotaName).ToList();
                if (selectQuotaTypes.Count() > 0)
                {
                    // List.Sort with no comparer uses the element type's default comparison, so
                    // ProRespQuotaType must be comparable or this throws.
                    selectQuotaTypes.Sort();
                    // peer query is 30,点击一个分类时,如果目录下个数小于30个则将下面指标查询结果添加到上面，大于30个则直接读取目录数据
                    if (selectQuotaTypes.Count() > 30)
                    {
                        // More than 30 children are walked in pages of 30: 65 children give
                        // Ceiling(65 / 30.0) = 3 pages of 30, 30 and 5. quotaName1 is reset for
                        // each child, so each missing quota is fetched with its own GetQuotaInfo
                        // call.
                        double times0 = Math.Ceiling(selectQuotaTypes.Count() / 30.0);
                        int count = 1;
                        for (int i1 = 0; i1 < times0; i1++)
                        {
                            foreach (var data in selectQuotaTypes.Skip(i1 * 30).Take(30))
                            {
                                string quotaName1 = ProStrings.Zero;
                                if (data.IsQuota == 1)
                                {
                                    IEnumerable<ProQuotaInfoShow> quotaInfoShows = datas.Where(p => p.QuotaCode == data.TypeCode);
                                    if (quotaInfoShows.Count() > 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        quotaName1 = quotaName1 + ProStrings.ShowDiv + data.TypeCode;
                                    }
                                }

                                if (!string.IsNullOrEmpty(quotaName1) && quotaName1.Length > 1)
                                {
                                    // On this path a non-empty message in res does not stop
                                    // processing; only the two listed codes do.
                                    var (queryData, res, code) = _dataOperation.GetQuotaInfo(quotaName1.Substring(1));
                                    if (code == 10066 || code == 10003)
                                    {
                                        throw new UnAuthException(code + ProStrings.ErrorDiv + res);
                                    }
                                    // count is recomputed from the current maximum before each
                                    // query, so numbering stays continuous across pages and calls.
                                    if (datas.Count > 0)
                                    {
                                        count = datas.Max(p => p.OrderValue) + 1;
                                    }
                                    //add data
                                    foreach (ProQuotaInfoShow quotaInfoShow in queryData)
                                    {
                                        quotaInfoShow.OrderValue = count;
                                        quotaInfoShow.DataType = DataSrcType.Quota;
                                        count++;
                                        datas.Add(quotaInfoShow);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With 30 or fewer children, the IsQuota == 1 children not yet in datas
                        // are joined into one string, each code preceded by ShowDiv, and fetched
                        // in a single GetQuotaInfo call.
                        quotaError = selectQuotaTypes.Where(p1 => p1.IsQuota == 1).Select(p => new
                        {
                            p,
                            quotaInfo = datas.Find(p2 => p2.QuotaCode == p.TypeCode)
                        }).Where(t => t.quotaInfo == null).Select(t => t.p).Aggregate(quotaError, (current, parentId) => current + ProStrings.ShowDiv + parentId.TypeCode);

                        //remove start ','
                        if (!string.IsNullOrEmpty(quotaError) && quotaError.Length > 1)
                        {

                            var (queryData, res, code) = _dataOperation.GetQuotaInfo(quotaError.Substring(1));
                            if (code == 10066 || code == 10003)
                            {
                                throw new UnAuthException(code + ProStrings.ErrorDiv + res);
                            }
                            int count = 1;
                            if (datas.Count > 0)
                            {
                                count = datas.Max(p => p.OrderValue) + 1;
                            }
                            //add data
                            foreach (ProQuotaInfoShow quotaInfoShow in queryData)
                            {
                                quotaInfoShow.OrderValue = count;
                                quotaInfoShow.DataType = DataSrcType.Quota;
                                count++;
                                datas.Add(quotaInfoShow);
                            }
                        }
                    }
                }
            }
            // Columns are best-fitted only when rows exist; an empty list unbinds the grid.
            if (datas.Count > 0)
            {
                MainDataGrid.DataSource = datas;
                MainDataGrid.RefreshDataSource();
                // best fit
                foreach (GridColumn gridColumn in viewMain.Columns)
                {
                    gridColumn.BestFit();
                    gridColumn.Width = gridColumn.Width + 6;
                }
            }
            else
            {
                MainDataGrid.DataSource = null;
            }

            // RefreshMtdData is skipped while fillSelfFlag is set.
            if (!fillSelfFlag)
            {
                RefreshMtdData();
            }
            return msg;
        }

        /// <summary>
        /// update remote mtd data.
        /// </summary>
        /// <param name="quotaName">quota code.</param>
        /// <param name="isByFilter">is find by filter condition.</param>
        /// <returns>info.</returns>
        private string UpdateMtdValueHandler(string quotaName, int isByFilter, string initError)
        {
            // With isByFilter == 1, one API-sourced quota is added and the quota_ent_tit title
            // table is rebuilt. With any other value, only the grid is rebound and refreshed.
            string msg = ProStrings.Zero;
            IFreeSql freeSql = ProConfig.SMMData;
            if (isByFilter == 1)
            {
                if (datas.Find(p => p.QuotaCode == quotaName) != null)
                {
                    msg = initError + GetErrorString(ProStrings.MUlErrRepeatQuota);
                }
                else
                {
                    // Only one XPath or API row can be in the grid at a time, so if one exists
                    // every row is cleared, ordinary quota rows included, before the new one is
                    // added.
                    if (datas.Count(p => p.DataType == DataSrcType.Xpath) > 0)
                    {
                        // just support one xpath in query.
                        datas.Clear();
                    }
                    else if (datas.Count(p => p.DataType == DataSrcType.Api) > 0)
                    {
                        datas.Clear();
                    }

                    var (queryData, res, code) = _dataOperation.GetQuotaInfo(quotaName);
                    if (code == 10066 || code == 10003)
                    {
                        throw new UnAuthException(code + ProStrings.ErrorDiv + res);
                    }

                    // Only the first returned row is used. An empty reply adds nothing and leaves
                    // the title table untouched.
                    var quotaInfoShow = queryData.FirstOrDefault();
                    int count = 1;
                    if (datas.Count > 0)
                    {
                        count = datas.Max(p => p.OrderValue) + 1;
                    }
                    if (quotaInfoShow != null)
                    {
                        //add data
                        quotaInfoShow.OrderValue = count;
                        quotaInfoShow.DataType = DataSrcType.Api;
                        count++;
                        datas.Add(quotaInfoShow);
                        // delete from quota_ent_tit
                        freeSql.Delete<quota_ent_tit>().Where(p1 => true).ExecuteAffrows();
                        // Every row of quota_ent_tit has just been deleted, since Where(p1 =>
                        // true) matches all rows, so the table is rebuilt from the new API's
                        // heads. If no heads arrive, it stays empty.
                        List<TitleInfo> lstTitle = new List<TitleInfo>();
                        var lstEntity = new List<quota_ent_tit>();

                        // update quota_ent_tit
                        proReqExportQuotaData res3API = GetShowApi();
                        // The title rebuild needs a non-empty quotaIds and exactly one entry in
                        // quotaMores; otherwise titleInfos keeps its old value.
                        if (res3API != null && !string.IsNullOrEmpty(res3API.quotaIds) && res3API.quotaMores.Count == 1)
                        {
                            string statDate = DateTime.MaxValue.ToString(InitConstants.FormatYmd, DateTimeFormatInfo.InvariantInfo);
                            // invoke sdk read date. mtd time = entTime
                            // 拉取详细数据时传入时间为最大日期statDate="9999-12-31", endDate="9999-12-31";
                            var (entData, reqMsg, reqCode) = _dataOperation.RefreshMtdData(res3API.quotaIds, statDate, statDate);
                            if (reqCode == 10066 || reqCode == 10003)
                            {
                                throw new UnAuthException(reqCode + ProStrings.ErrorDiv + reqMsg);
                            }

                            // Null or empty heads leave titleInfos unchanged and the emptied table
                            // without rows.
                            if (entData?.Heads!=null && entData.Heads.Count > 0)
                            {
                                lstTitle.Clear();
                                // Each head yields two parallel records: a checked TitleInfo
                                // ordered by listOrder for the form, and a quota_ent_tit row that
                                // also stores value type and unit.
                                foreach (ProEntQuotaDataHead entQuotaDDataHead in entData.Heads)
                                {
                                    TitleInfo titleInfo = new TitleInfo();
                                    var quotaEntTitle = new quota_ent_tit();
                                    titleInfo.checkState = true;
                                    titleInfo.titleId = entQuotaDDataHead.columnName;
                                    titleInfo.titleName = entQuotaDDataHead.columnShow;
                                    titleInfo.showOrder = entQuotaDDataHead.listOrder;

                                    quotaEntTitle.col_id = entQuotaDDataHead.columnName;
                                    quotaEntTitle.col_name = entQuotaDDataHead.columnShow;
                                    quotaEntTitle.list_order = entQuotaDDataHead.listOrder;
                                    quotaEntTitle.value_type = entQuotaDDataHead.valueType;
                                    quotaEntTitle.unit = entQuotaDDataHead.unit;

                                    lstTitle.Add(titleInfo);
                                    lstEntity.Add(quotaEntTitle);
                                }

                                // ReloadTitle runs only after both the in-memory title list and
                                // the table have been updated.
                                titleInfos = lstTitle;
                                var ret2 = freeSql.InsertOrUpdate<quota_ent_tit>().SetSource(lstEntity).ExecuteAffrows();

                                ReloadTitle();

                            }
                        }
                    }
                }
            }


            // Unlike UpdateQuotaValueHandler, columns are best-fitted and RefreshMtdData is called
            // in every case, with no fillSelfFlag check.
            if (datas.Count > 0)
            {
                MainDataGrid.DataSource = datas;
                MainDataGrid.RefreshDataSource();
            }
            else
            {
                MainDataGrid.DataSource = null;
            }

            // best fit
            foreach (GridColumn gridColumn in viewMain.Columns)
            {
                gridColumn.BestFit();
                gridColumn.Width = gridColumn.Width + 6;
            }

            RefreshMtdData();
            return msg;
        }

        /// <summary>
        /// 更新排序方式
        /// </summary>
        /// <param name="type">操作类型</param>
        private void RefreshSortType(SORT_TYPE type)
        {
            // The switch unchecks the other sort item: Default clears barNumber and SerialNumber
            // clears barBefore; other values change no check marks.
            sortType = type;
            switch (sortType)
            {
                case SORT_TYPE.Default:
                    barNumber.Checked = false;
                    break;
                case SORT_TYPE.SerialNumber:
                    barBefore.Checked = false;
                    break;
            }
            // The enum's integer value is what gets stored in the settings table.
            int sortValue = Convert.ToInt32(sortType);
            barSubItemSort.Caption = ProUtils.GetSortCation(sortType, _langMan.GetLang());
            //获取当前名称
            _ = ProUtils.GetSortName(sortType, _langMan.GetLang());

            // In clean mode the choice updates sortType and the menu only and is not saved.
            if (isCleanMode)
            {
                return;
            }

            // Writes the value into the tb_quata_data_set row whose item_name is PackageName.Sort.
            // A failure is logged with the base directory and does not undo the in-memory change.
            try
            {
                // Update local settings
                var ret = ProConfig.SMMCstmConfig.Update<tb_quata_data_set>()
                    .Set(p => p.item_value, sortValue.ToString())
                    .Where(p => p.item_name == PackageName.Sort).ExecuteAffrows();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.ErrorJudge, ex.Message + ProStrings.LogErrorPath + Basis.BaseDir);
            }
        }
        
        /// <summary>
        /// refresh value export position.
        /// </summary>
        private void RefreshExPosition(ExportPosition position)
        {
            // TopLine clears barBottom and BottomLine clears barTop, in the same way
            // RefreshSortType handles its items.
            switch (position)
            {
                case ExportPosition.TopLine:
                    barBottom.Checked = false;
                    break;
                case ExportPosition.BottomLine:
                    barTop.Checked = false;
                    break;
            }
            // exportPosition is assigned after the check marks change, and its integer value is
            // saved under PackageName.Export unless isCleanMode is set.
            exportPosition = position;
            int exValue = Convert.ToInt32(exportPosition);
            barSubItemExport.Caption = ProUtils.GetTargetCation(exportPosition, _langMan.GetLang());
            //获取当前名称
            _ = ProUtils.GetTargetName(exportPosition, _langMan.GetLang());

            if (isCleanMode)
            {
                return;
            }

            // A failed update is logged with the base directory; the menu and exportPosition keep
            // the new value.
            try
            {
                // Update local settings
                var ret = ProConfig.SMMCstmConfig.Update<tb_quata_data_set>()
                    .Set(p => p.item_value, exValue.ToString())
                    .Where(p => p.item_name == PackageName.Export).ExecuteAffrows();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ProStrings.Exception, ex.Message + ProStrings.LogErrorPath + Basis.BaseDir);
            }
        }
    }
}

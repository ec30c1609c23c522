/*
 * Part of the indicator data form: it loads indicator type trees and main-data trees through
 * dataOperation, from the remote service or the local store, caches them in the *Delay fields, and
 * runs the tree-list refresh methods through Invoke on the owning controls. showQuotaData and
 * showEntInfos append fetched rows to the shared datasource list, number them with OrderValue
 * continuing after the current maximum, and bind that list to gridControl1.
 * updateQuotaSelectedShow and mdPanel walk ParentCode chains to expand the tree nodes above the
 * rows already in the grid. The return codes RCODE_AUTH_OVERDUE and RCODE_AUTH_INVSIG either raise
 * UnAuthException or forward the message and open TopDialog. setWaitFormState pairs the wait
 * control with disabling the form, and switchDealOrder stores the chosen sort order in the config
 * database.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalmeDor;
using DevExpress.XtraEditors.Repository;
using ElveMex;
using System.Linq.Expressions;
using FreeSql;
using System.Text;
using SMM.DataStore.Methods;
using System.Reflection;
using System.Resources;
using ExcelAppN;
using System.Globalization;
using LanvoVia.Method.Config;
using FreeSql.DatabaseModel;
using System.Data.Common;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid.Handler;
using DevExpress.XtraGrid.Rows;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace LanvoVia
{
    /// <summary>
    /// 指标数据界面
    /// </summary>
    public partial class SMMQuotaData : DevExpress.XtraEditors.XtraForm
    {
        #region <<异步编程>>
        /// <summary>
        /// GetRemoteTypeTreeList returns a tuple of data, message and return code. A non-null
        /// result fills the type, info and undefined-info caches and redraws both quota trees. A
        /// null result shows the network error. The finally block always re-enables the form and
        /// then checks the return code for the authorisation cases.
        /// </summary>
        private void showQuotaTreeList()
        {
            LogUtil.WriteLog(GalmeDor.Message.SMMAddin, Message.RefreshQuotaTreeListBegin);

            proQuotaTypeAndInfo proTypeInfo = null;
            string outmsg = string.Empty;
            // ret starts at -1 and outmsg starts empty, so if GetRemoteTypeTreeList throws, the
            // auth check in finally does not fire and the UnAuthException branch finds no message.
            int ret = -1;
            try
            {

                var logmsg = dataOperation.GetRemoteTypeTreeList();
                proTypeInfo = logmsg.Item1;
                outmsg = logmsg.Item2;
                ret = logmsg.Item3;
                if (proTypeInfo != null)
                {
                    quotaTypeDelay = proTypeInfo.QuotaTypes;
                    quotaInfoDelay = proTypeInfo.QuotaInfos;
                    quotaUndefinedInfoDelay = proTypeInfo.QuotaUndefinedInfos;

                    LogUtil.WriteLog(GalmeDor.Message.SMMAddin, Message.RefreshQuotaTreeListFinished);
                    // Invoke blocks until the delegate has run, so showQuotaTreeListDone finishes
                    // before showMtdDetail starts, and both read the caches assigned just above.
                    tv_quota.Invoke(new MethodInvoker(showQuotaTreeListDone));
                    tv_quotainfo.Invoke(new MethodInvoker(showMtdDetail));

                    // The grid is refreshed only when indicator data is the mode on display;
                    // main-data mode is refreshed from showMainData.
                    if (dataShowMode == DataTypeMode.QuotaData)
                    {
                        showQuotaInfo();
                    }

                }
                else
                {
                    LogUtil.WriteLog(Message.SMMException, Message.RefreshQuotaTreeListFailed);
                    // 消息提示
                    Invoke(new Action(() =>
                    {
                        alertNetError();
                    }));
                }
            }
            catch (System.Exception ex)
            {
                LogUtil.WriteLog(Message.SMMException, Message.RefreshQuotaTreeListFailed);
                // The exception is handled inside Invoke so that the message box, the logout and
                // Close run on the form's thread.
                Invoke(new Action(() =>
                {
                    if (ex is UnAuthException)
                    {
                        // Sending the message, logging out and closing happen only when outmsg was
                        // filled before the exception; with an empty message this branch does
                        // nothing visible.
                        if (!string.IsNullOrEmpty(outmsg))
                        {
                            this.SendMessage2SMM(outmsg);

                            SMMQuotaOp.LogOut();
                            this.Close();
                        }
                    }
                    else
                    {
                        alertNetError(Message.NetIOFailedNoRefresh);
                    }
                }));
            }
            finally
            {
                setWaitFormState(false);
                // This check does not depend on proTypeInfo, so a result that carries both data
                // and an auth code first redraws the trees and then opens the settings dialog.
                if (ret == returnCode.RCODE_AUTH_OVERDUE || ret == returnCode.RCODE_AUTH_INVSIG)
                {
                    // The string passed on is the numeric code, then Message.Colon, then the
                    // service message.
                    string outmsgs = ret + Message.Colon + outmsg;
                    sendDataDlg(outmsgs);
                    Invoke(new Action((TopDialog.ShowSetDialog)));
                }
            }
        }
        /// <summary>
        /// Unlike showQuotaTreeList, this method has no try/catch, so an exception from
        /// GetRemoteEntInfoTreeList reaches the caller before setWaitFormState(false) is called.
        /// </summary>
        private void showMainData()
        {
            LogUtil.WriteLog(GalmeDor.Message.SMMAddin, Message.RefreshMDBegin);

            var proMtdDataTypeRemote = dataOperation.GetRemoteEntInfoTreeList();
            if (proMtdDataTypeRemote != null)
            {
                this.mtdItemsDelay = proMtdDataTypeRemote.MtdDataItems;
                this.mtdInfosDelay = proMtdDataTypeRemote.MtdDataInfos;

                LogUtil.WriteLog(GalmeDor.Message.SMMAddin, Message.RefreshMDFinish);
                // The top item tree and the bottom info tree are redrawn one after the other from
                // the two caches assigned above.
                tv_main_item.Invoke(new MethodInvoker(showEntDetailTreeListTop));
                tv_mianinfo.Invoke(new MethodInvoker(showEntInfoTreeListBottom));

                if (dataShowMode == DataTypeMode.MainData)
                {
                    showQuotaInfo();
                }
            }
            else
            {
                LogUtil.WriteLog(Message.SMMException, Message.RefreshMDFailed);

                // 消息提示
                Invoke(new Action(() =>
                {
                    // The wait control is hidden before the alert so the message is not hidden
                    // behind it; setWaitFormState(false) below hides it again and re-enables the
                    // form.
                    waitFormControl.Hide();
                    alertNetError();
                }));
            }
            setWaitFormState(false);
        }
        /// <summary>
        /// No await is used, so all the work runs synchronously on the calling thread, and the
        /// returned Task is already complete when the caller receives it.
        /// </summary>
        private Task asyncShowQuotaDefine()
        {
            LogUtil.WriteLog(Message.SMMAddin, Message.RefreshQuotaTreeListFromDBBegin);
            try
            {
                var logmsg = dataOperation.GetLocalTypeTreeList();
                proQuotaTypeAndInfo proTypeInfo = logmsg.Item1;
                string outmsg = logmsg.Item2;
                int ret = logmsg.Item3;

                // The undefined-info cache is replaced before the return code is checked, so it is
                // updated even when authorisation has failed.
                quotaUndefinedInfoDelay = dataOperation.GetLocalUndefinedDetailTreeList();

                // The auth codes are checked first: on these codes the type tree is not redrawn,
                // even if proTypeInfo is non-null.
                if (ret == returnCode.RCODE_AUTH_OVERDUE || ret == returnCode.RCODE_AUTH_INVSIG)
                {
                    string rv = ret + Message.Colon + outmsg;
                    sendDataDlg(rv);

                    LogUtil.WriteLog(GlobalStaticObj.ErrorLog, outmsg);
                    Invoke(new Action(() =>
                    {
                        TopDialog.ShowSetDialog();
                    }));
                }
                else
                if (proTypeInfo != null)
                {
                    quotaTypeDelay = proTypeInfo.QuotaTypes;
                    quotaInfoDelay = proTypeInfo.QuotaInfos;

                    LogUtil.WriteLog(Message.SMMAddin, Message.RefreshQuotaTreeListFromDBFinish);
                    // Only the type tree is redrawn here; the detail tree is refreshed separately
                    // by refreshQuotaDetailTreeList.
                    tv_quota.Invoke(new MethodInvoker(showQuotaTreeListDetail));
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed, and the method still returns a completed
                // task.
                LogUtil.WriteLog(GlobalStaticObj.ErrorLog, ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Re-reads the local detail list for tv_quotainfo. A null or empty result keeps the
        /// previous quotaInfoDelay, while the undefined list is always replaced, even by null.
        /// </summary>
        private void refreshQuotaDetailTreeList()
        {
            try
            {
                LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalQTBegin);

                var details = dataOperation.GetLocalDetailTreeList();

                if (details != null)
                {
                    if (details != null && details.Count > 0)
                    {
                        quotaInfoDelay = details;
                    }

                }

                quotaUndefinedInfoDelay = dataOperation.GetLocalUndefinedDetailTreeList();
                // showMtdDetail runs even when no new detail list was loaded, redrawing from
                // whatever the caches hold.
                tv_quotainfo.Invoke(new MethodInvoker(showMtdDetail));
                LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalQTFinish);
            }
            catch (System.Exception ex)
            {
                LogUtil.WriteLog(GlobalStaticObj.ErrorLog, ex);
            }
        }
        /// <summary>
        /// A null local result returns before the caches or the tree are touched. Exceptions are
        /// not caught, so they are thrown straight to the caller instead of being stored in the
        /// Task.
        /// </summary>
        private Task asyncShowEntInfoDefine()
        {
            LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalMDBegin);
            ProMtdDataType entTypeInfo = null;
            entTypeInfo = dataOperation.GetLocalMtdDataType();
            if (entTypeInfo == null)
            {
                return Task.CompletedTask;
            }


            this.mtdItemsDelay = entTypeInfo.MtdDataItems;
            this.mtdInfosDelay = entTypeInfo.MtdDataInfos;

            LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalMDFinish);
            tv_main_item.Invoke(new MethodInvoker(showEntDetailDefine));

            return Task.CompletedTask;
        }

        /// <summary>
        /// Works like refreshQuotaDetailTreeList for main data: an empty or null list keeps the
        /// cached mtdInfosDelay, yet the bottom tree is always redrawn.
        /// </summary>
        private void refreshMainInfoDefine()
        {
            LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalRMBegin);

            var details = dataOperation.GetLocalEntTreeList();

            if (details != null)
            {
                if (details != null && details.Count > 0)
                {
                    mtdInfosDelay = details;
                }

            }
            tv_mianinfo.Invoke(new MethodInvoker(showEntInfoTreeListBottom));
            LogUtil.WriteLog(Message.SMMAddin, Message.RefreshLocalRMFinsh);
        }
        #endregion
        #region <<等待窗口>>

        /// <summary>
        /// Delegate with the same signature as setWaitFormState, so the method can re-invoke itself
        /// on the wait control's thread.
        /// </summary>
        delegate void WaitFormSate(Boolean active);
        // 等待窗体两种状态的方法
        private void setWaitFormState(Boolean active)
        {
            // When called from another thread, the method calls itself again through Invoke on the
            // control's thread, and that second call takes the else branch.
            if (waitFormControl.InvokeRequired)
            {
                WaitFormSate wd = new WaitFormSate(setWaitFormState);
                waitFormControl.Invoke(wd, new object[] { active });
            }
            else
            {
                // Showing disables the whole form before the wait control appears; hiding reverses
                // the order so the form is usable only after the control is gone.
                if (active)
                {
                    Enabled = false;
                    waitFormControl.Show();

                }
                else
                {
                    waitFormControl.Hide();
                    Enabled = true;
                }
            }
        }


        #endregion

        /// <summary>
        /// For each grid row, the method finds the row's quota info by code and then that info's
        /// parent type. If the parent's tree node exists it is expanded; otherwise the ParentCode
        /// chain is climbed to the root and every node found on the path is expanded, starting at
        /// the root.
        /// </summary>
        private void updateQuotaSelectedShow()
        {
            // Without the detail cache no row can be matched, so the tree stays as it is.
            if (quotaInfoDelay == null)
            {
                return;
            }
            try
            {
                for (int i = 0; i < datasource.Count; i++)
                {
                    var treeNodeQuota = datasource[i];
                    var proRespQuotaType = quotaInfoDelay.Find((sc) =>
                    {
                        return sc.TypeCode == treeNodeQuota.quotaCode;
                    });

                    if (proRespQuotaType != null)
                    {
                        var parentCode = proRespQuotaType.ParentCode;
                        // If the parent code is missing from quotaTypeDelay, Find returns null and
                        // the next line throws. The catch at the end logs this, and the rows after
                        // it are not processed.
                        var quotaTypeInfo = quotaTypeDelay.Find((sc) =>
                        {
                            return sc.TypeCode == parentCode;
                        });


                        var nodeQuota = tv_quota.FindNodeByFieldValue(QuotaCode, quotaTypeInfo.TypeCode);

                        if (nodeQuota != null)
                        {
                            // Any found node ends up expanded: a parent at the root code is
                            // expanded unconditionally, and any other parent only when it is still
                            // collapsed.
                            if (parentCode == ProConst.PROOT_CODE)
                            {
                                nodeQuota.Expand();
                            }

                            if (!nodeQuota.Expanded)
                            {
                                nodeQuota.Expand();
                            }
                        }
                        else
                        {
                            List<string> pathNodes = new List<string>();
                            pathNodes.Add(quotaTypeInfo.TypeCode);
                            // The climb stops at the first type whose ParentCode is null or empty.
                            // For example, if T2 has parent T1 and T1 has none, the list becomes
                            // [T2, T1] and is reversed to [T1, T2].
                            while (!string.IsNullOrEmpty(quotaTypeInfo.ParentCode))
                            {
                                quotaTypeInfo = quotaTypeDelay.Find((sc) =>
                                {
                                    return sc.TypeCode == quotaTypeInfo.ParentCode;
                                });
                                pathNodes.Add(quotaTypeInfo.TypeCode);
                            }

                            pathNodes.Reverse();
                            // BeginUpdate and EndUpdate group the expansions into one repaint of
                            // the tree.
                            tv_quota.BeginUpdate();
                            foreach (string nodeCode in pathNodes)
                            {
                                var tempNode = tv_quota.FindNodeByFieldValue(QuotaCode, nodeCode);
                                tempNode?.Expand();
                            }
                            tv_quota.EndUpdate();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(Message.SMMException, ex.ToString());
            }
        }

        /// <summary>
        /// Switches to tab page 1 only when the tabPageQuota flag is set.
        /// </summary>
        private void qtPanel()
        {
            if (tabPageQuota)
            {
                xtraTabControl1.SelectedTabPageIndex = 1;
            }
        }
        /// <summary>
        /// Switches to tab page 2 when tabPageQuota is set. It then drops grid rows whose entCode
        /// has no match in mtdInfosDelay, expands the main-item tree above each remaining row,
        /// rebinds the grid and widens its columns.
        /// </summary>
        private void mdPanel()
        {
            if (tabPageQuota)
            {
                xtraTabControl1.SelectedTabPageIndex = 2;
            }
            if (mtdInfosDelay == null)
            {
                return;
            }
            // Rows are removed from this copy because removing them from datasource during the
            // foreach over it would throw; the copy replaces datasource after the loop.
            List<ProQuotaInfoShow> datasourceRemove = datasource?.ToList();

            try
            {
                foreach (var temp in datasource)
                {
                    var resQuotaEnt = mtdInfosDelay.Find((sc) =>
                    {
                        return sc.TypeCode == temp.entCode;
                    });
                    if (resQuotaEnt == null)
                    {
                        datasourceRemove.Remove(temp);
                        continue;
                    }
                    var parentCode = resQuotaEnt.ParentCode;
                    List<string> pathNodes = new List<string>();
                    // Same root-ward climb as in updateQuotaSelectedShow, but over mtdItemsDelay,
                    // with nodes looked up in tv_main_item.
                    var proTypeInfo = mtdItemsDelay.Find((sc) =>
                    {
                        return sc.TypeCode == parentCode;
                    });
                    pathNodes.Add(proTypeInfo.TypeCode);
                    while (!string.IsNullOrEmpty(proTypeInfo.ParentCode))
                    {
                        proTypeInfo = mtdItemsDelay.Find((sc) =>
                        {
                            return sc.TypeCode == proTypeInfo.ParentCode;
                        });
                        pathNodes.Add(proTypeInfo.TypeCode);
                    }

                    pathNodes.Reverse();
                    tv_main_item.BeginUpdate();
                    foreach (string nodeCode in pathNodes)
                    {
                        var tempNode = tv_main_item.FindNodeByFieldValue(QuotaCode, nodeCode);
                        tempNode?.Expand();
                    }
                    tv_main_item.EndUpdate();
                }

                datasource = datasourceRemove;

                // An empty list unbinds the grid instead of binding an empty collection.
                if (datasource.Count > 0)
                {
                    gridControl1.DataSource = datasource;
                    gridControl1.RefreshDataSource();
                }
                else { gridControl1.DataSource = null; }

                foreach (GridColumn col in gridView.Columns)
                {
                    // BestFit sizes each column to its content, and 6 is added on top of the
                    // fitted width.
                    col.BestFit();
                    col.Width = col.Width + 6;
                }

                expandNodeDetails();

            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(Message.SMMException, ex.ToString());
            }
        }

        /// <summary>
        /// With isDef 1, curCode is a single indicator: an indicator already in the grid returns
        /// preShow plus the qtYuan text; otherwise it is fetched and appended. With any other
        /// isDef, curCode is a parent: its child indicators that are not yet in the grid are
        /// fetched and appended. The grid is rebound in every case.
        /// </summary>
        private string showQuotaData(string curCode, int isDef, string preShow)
        {
            var strShow = qtYuan;
            if (isDef == 1)
            {
                var res = datasource.Find((sc) =>
                {
                    return sc.quotaCode == curCode;
                });
                if (res != null)
                {
                    strShow = preShow + showQuotaData(qtYuan);
                }
                else
                {
                    // An auth code throws UnAuthException to the caller. Any other non-empty
                    // message is returned at once, so the grid is neither changed nor rebound.
                    var nodeRes = dataOperation.GetQuotaInfo(curCode, 0, false);//网络请求数据

                    var resQuotaData = nodeRes.Item1;
                    var outmsg = nodeRes.Item2;
                    var retf = nodeRes.Item3;
                    if (retf == returnCode.RCODE_AUTH_OVERDUE
                        || retf == returnCode.RCODE_AUTH_INVSIG)
                    {
                        throw new UnAuthException(retf + Message.Colon + outmsg);
                    }
                    else
                    if (!string.IsNullOrEmpty(outmsg))
                    {
                        return outmsg;
                    }
                    int start = 1;
                    if (datasource.Count > 0)
                    {
                        // New rows continue numbering after the current highest OrderValue. For
                        // example, existing values 1 to 4 give start 5, and three fetched rows get
                        // 5, 6 and 7.
                        start = datasource.Max((arg) => { return arg.OrderValue; }) + 1;
                    }
                    foreach (var temp in resQuotaData)
                    {
                        temp.OrderValue = start;
                        temp.DataType = DataSrcType.Detail;
                        start++;
                        datasource.Add(temp);
                    }
                }
            }
            else
            if (quotaInfoDelay != null)
            {
                strShow = string.Empty;
                List<ProRespQuotaType> refers = quotaInfoDelay.Where(
                (arg) =>
                {
                    return arg.ParentCode == curCode && arg.IsQuota == 1;
                }).ToList();
                if (refers.Count() > 0)
                {
                    // The children are put in the order defined by ProRespQuotaType's own
                    // comparison before they are requested.
                    refers.Sort();

                    //超过30个指标，分批次请求数据
                    if (refers.Count() > ProConst.FULL_LEVEL_REQ_QUOTA_NUM)
                    {
                        // The page count rounds up. For example, 65 children with a limit of 30
                        // give Math.Ceiling(65 / 30.0) = 3 pages of 30, 30 and 5.
                        double pageNum = Math.Ceiling(refers.Count() / (double)ProConst.FULL_LEVEL_REQ_QUOTA_NUM);
                        int start = 1;
                        for (int pagei = 0; pagei < pageNum; pagei++)
                        {
                            var pageRefers = refers.Skip(pagei * ProConst.FULL_LEVEL_REQ_QUOTA_NUM).
                                Take(ProConst.FULL_LEVEL_REQ_QUOTA_NUM);

                            foreach (ProRespQuotaType info in pageRefers)
                            {
                                // The buffer is rebuilt for each child, so each new indicator is
                                // requested on its own; the pages only group the loop. In this
                                // branch strShow stays empty.
                                StringBuilder buff = new StringBuilder();
                                buff.Append(string.Empty);
                                if (info.IsQuota == 1)
                                {
                                    if (datasource.Find((sc) =>
                                    {
                                        return sc.quotaCode == info.TypeCode;
                                    }) != null)
                                    {
                                        continue;
                                    }

                                    buff.Append(IdSplitChars + info.TypeCode);
                                }

                                var typeIds = buff.ToString();

                                // Substring(1) removes the first character, which the Append above
                                // made the start of IdSplitChars, before the IDs are sent.
                                if (!string.IsNullOrEmpty(typeIds) && typeIds.Length > 1)
                                {
                                    var nodeRes = dataOperation.GetQuotaInfo(typeIds.Substring(1), 0, false);
                                    var resQuotaData = nodeRes.Item1;
                                    var moreInfos = resQuotaData;
                                    var outmsg = nodeRes.Item2;
                                    var retf = nodeRes.Item3;
                                    // Only the auth codes are checked here; a non-empty message
                                    // with any other code does not stop the rows from being
                                    // appended.
                                    if (retf == returnCode.RCODE_AUTH_OVERDUE
                                        || retf == returnCode.RCODE_AUTH_INVSIG)
                                    {
                                        throw new UnAuthException(retf + Message.Colon + outmsg);
                                    }
                                    // start is recomputed before each request so numbering
                                    // continues across requests.
                                    if (datasource.Count > 0)
                                    {
                                        start = datasource.Max((arg) => { return arg.OrderValue; }) + 1;
                                    }

                                    foreach (ProQuotaInfoShow cinfo in moreInfos)
                                    {
                                        cinfo.OrderValue = start;
                                        cinfo.DataType = DataSrcType.Detail;
                                        start++;
                                        datasource.Add(cinfo);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The children that are not yet in the grid are folded into one ID string,
                        // each one preceded by IdSplitChars. For example, children A, B and C with
                        // B already shown give IdSplitChars+A+IdSplitChars+C, which is also the
                        // value returned.
                        strShow = refers.Select((a) =>
                        {
                            return new { All = a, Info = datasource.Find((b) => { return b.quotaCode == a.TypeCode; }) };
                        }).Where((c) => { return c.Info == null; }).Select((a) => { return a.All; }).Aggregate<ProRespQuotaType, string>(strShow, (current, oneQuota) =>
                        {
                            StringBuilder buff = new StringBuilder();
                            buff.Append(current);
                            if (oneQuota.IsQuota == 1)
                            {
                                buff.Append(IdSplitChars + oneQuota.TypeCode);
                            }
                            return buff.ToString();
                        });

                        if (!string.IsNullOrEmpty(strShow) && strShow.Length > 1)
                        {
                            // A single request covers all the missing children, using the joined
                            // IDs without their leading separator.
                            var nodeRes = dataOperation.GetQuotaInfo(strShow.Substring(1), 0, false);
                            var resQuotaData = nodeRes.Item1;
                            var outmsg = nodeRes.Item2;
                            var retf = nodeRes.Item3;
                            if (retf == returnCode.RCODE_AUTH_OVERDUE
                                || retf == returnCode.RCODE_AUTH_INVSIG)
                            {
                                throw new UnAuthException(retf + Message.Colon + outmsg);
                            }
                            int start = 1;
                            if (datasource.Count > 0)
                            {
                                start = datasource.Max((arg) => { return arg.OrderValue; }) + 1;
                            }

                            foreach (var temp in resQuotaData)
                            {
                                temp.OrderValue = start;
                                temp.DataType = DataSrcType.Detail;
                                start++;
                                datasource.Add(temp);
                            }
                        }
                    }
                }

            }

            // The grid is rebound after every branch that reaches this point, using the same
            // column widening as mdPanel.
            if (datasource.Count > 0)
            {
                gridControl1.DataSource = datasource;
                gridControl1.RefreshDataSource();

                foreach (GridColumn col in gridView.Columns)
                {
                    col.BestFit();
                    col.Width = col.Width + 6;
                }
            }
            else { gridControl1.DataSource = null; }

            // While doubleSelected is set, the node details are not expanded after loading.
            if (!doubleSelected)
            {
                expandNodeDetails();
            }
            return strShow;
        }
        /// <summary>
        /// Main-data counterpart of showQuotaData. With isDef 1 and an entity not yet in the grid,
        /// it clears the grid, fetches the entity, adds only the first returned row as MDetails,
        /// and rewrites the quota_ent_tit column titles in the local database. It returns an empty
        /// string unless the entity was already shown.
        /// </summary>
        private string showEntInfos(string curCode, int isDef, string preShow)
        {
            var strShow = string.Empty;
            IFreeSql liteDB = ProConfig.SMMData;
            if (isDef == 1)
            {
                var res = datasource.Find((sc) =>
                {
                    return sc.quotaCode == curCode;
                });
                if (res != null)
                {
                    strShow = preShow + showQuotaData(qtYuan);
                }
                else
                {
                    // Any existing Detail or MDetails row clears the whole list, so earlier
                    // indicator rows and earlier entity rows are never mixed with the new entity.
                    if (datasource.Where(a => a.DataType == DataSrcType.Detail).Count() > 0)
                    {
                        datasource.Clear();
                    }
                    else
                    if (datasource.Where(a => a.DataType == DataSrcType.MDetails).Count() > 0)
                    {
                        datasource.Clear();
                    }

                    var nodeRes = dataOperation.GetQuotaInfo(curCode, 0, false);//网络请求
                    var resQuotaEnt = nodeRes.Item1;
                    var outmsg = nodeRes.Item2;
                    var retf = nodeRes.Item3;
                    if (retf == returnCode.RCODE_AUTH_OVERDUE
                        || retf == returnCode.RCODE_AUTH_INVSIG)
                    {
                        throw new UnAuthException(retf + Message.Colon + outmsg);
                    }
                    // Only the first returned entity is shown; an empty response adds nothing and
                    // leaves the title table untouched.
                    var first = resQuotaEnt.FirstOrDefault();

                    int start = 1;
                    if (datasource.Count > 0)
                    {
                        start = datasource.Max((rt) => { return rt.OrderValue; }) + 1;
                    }
                    if (first != null)
                    {
                        first.OrderValue = start;
                        first.DataType = DataSrcType.MDetails;
                        start++;
                        datasource.Add(first);
                        // The condition 1 == 1 matches every row, so all stored titles are deleted
                        // before the template check below, which may still add no new rows.
                        liteDB.Delete<quota_ent_tit>().Where(anyone => 1 == 1).ExecuteAffrows();
                        var colls = new List<TitleInfo>();
                        var insertcolls = new List<quota_ent_tit>();
                        var arg = getMtdTmpl();
                        // Titles are loaded only when the template has quota IDs and exactly one
                        // quotaMores entry.
                        if (arg != null && !string.IsNullOrEmpty(arg.quotaIds) && arg.quotaMores.Count == 1)//兼容单一主数据类型模型
                        {
                            // The same invariant-culture text of DateTime.MaxValue is passed as
                            // both range bounds of the main-data request.
                            string dt = DateTime.MaxValue.ToString("yyyy-MM-dd HH:mm:ss:ms", DateTimeFormatInfo.InvariantInfo);
                            var dataTemp = dataOperation.RefreshMtdData(arg.quotaIds, dt, dt);
                            var proMtdData = dataTemp.Item1;
                            var outmsgtemp = dataTemp.Item2;
                            var reft = dataTemp.Item3;
                            if (reft == returnCode.RCODE_AUTH_OVERDUE
                                || reft == returnCode.RCODE_AUTH_INVSIG)
                            {
                                throw new UnAuthException(reft + Message.Colon + outmsgtemp);
                            }

                            // Missing or empty headers leave usedTitleInfo unchanged and the title
                            // table empty.
                            if (proMtdData?.Heads != null && proMtdData.Heads.Count > 0)
                            {
                                colls.Clear();
                                foreach (var head in proMtdData.Heads)
                                {
                                    TitleInfo rcol = new TitleInfo();

                                    quota_ent_tit inscol = new quota_ent_tit();
                                    // Each header gives one checked TitleInfo for the view and one
                                    // quota_ent_tit row for storage, both with the same column id,
                                    // caption and order.
                                    rcol.checkState = true;
                                    rcol.titleId = head.columnName;
                                    rcol.titleName = head.columnShow;
                                    rcol.showOrder = head.listOrder;


                                    inscol.col_id = head.columnName;
                                    inscol.col_name = head.columnShow;
                                    inscol.list_order = head.listOrder;
                                    inscol.value_type = head.valueType;
                                    inscol.unit = head.unit;

                                    colls.Add(rcol);
                                    insertcolls.Add(inscol);
                                }
                                usedTitleInfo = colls;
                                // The new titles go into the view through usedTitleInfo and are
                                // saved to the local table before showDetailDefine redraws the
                                // layout.
                                liteDB.InsertOrUpdate<quota_ent_tit>().SetSource(insertcolls).ExecuteAffrows();
                                
                                showDetailDefine();
                            }
                        }

                    }
                }
            }

            if (datasource.Count > 0)
            {
                gridControl1.DataSource = datasource;
                gridControl1.RefreshDataSource();

                foreach (GridColumn col in gridView.Columns)
                {
                    col.BestFit();
                    col.Width = col.Width + 6;
                }
            }
            else { gridControl1.DataSource = null; }
            // Unlike showQuotaData, this method expands the node details regardless of
            // doubleSelected.
            expandNodeDetails();
            return strShow;
        }


        /// <summary>
        /// Applies a sort order: it records sortType, unchecks the bar item of the other mode,
        /// updates the caption and the text, and then saves the value unless testModel is set.
        /// </summary>
        private void switchDealOrder(SORT_TYPE checkedValue)
        {
            sortType = checkedValue;
            // MULTI unchecks barCheckItem2 and SINGLE unchecks barCheckItem1; any other value
            // leaves both check items as they are.
            switch (sortType)
            {
                case SORT_TYPE.MULTI:
                    barCheckItem2.Checked = false;
                    break;
                case SORT_TYPE.SINGLE:
                    barCheckItem1.Checked = false;
                    break;
            }

            // The enum is stored as the text of its integer value in item_value.
            int selectChangeValue = Convert.ToInt32(sortType);
            // The caption depends on the current language and on whether main-data mode is on
            // display.
            sortTypeCheckItmes.Caption = ProUtils.GetSortCation(sortType, lang.GetLang(), dataShowMode == DataTypeMode.MainData);
            string neatShow = ProUtils.GetSortName(sortType, lang.GetLang());
            barSortText.Text = neatShow;

            // In test mode the display is updated but nothing is written to the config database.
            if (testModel)
            {
                return;
            }
            try
            {

                // Only an existing row named NeatType is updated; if there is none, no row is
                // written and no error is raised.
                ProConfig.SMMCstmConfig.Update<tb_quata_data_set>()
                .Set(p => p.item_value, selectChangeValue.ToString())
                .Where(p => p.item_name == SMxConfigItems.NeatType).ExecuteAffrows();
            }
            catch (Exception ex)
            {
                // A failed save is logged together with Basis.BaseDir, and the new order stays
                // applied on screen.
                LogUtil.WriteLog(Message.SMMException, ex.Message + Message.Dian + Basis.BaseDir);
            }
        }
    }
}

/*
 * Refreshes the indicator blocks stored on a set of Excel worksheets from inside a
 * BackgroundWorker. run stores the worker and calls DataUpdateBackgroundWorker, which walks the
 * sheets while a login token exists. For each sheet, proSheetDataUpdate reads the definitions and
 * upgrades them. It sends metadata sources to UpdateMtdData and all others to UpdateCommonData;
 * both query ProDataOperation and write results back through ProXlOperation. The per-definition
 * and per-sheet methods return an empty string on success, a message to collect, or null to stop
 * the whole refresh. Network, over-limit and auth errors go up to run, which reports them and
 * rethrows only the last two. Its finally block re-enables calculation and screen updating.
 */
using NetOffice.ExcelApi;
using GalmeDor;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;
using Task = System.Threading.Tasks.Task;

namespace ElveMex
{
    /// <summary>
    /// 专业版Excel插件工作表操作
    /// </summary>
    public class ProSheetUpdate : IBackWork
    {
        /// <summary>
        /// 后台操作
        /// </summary>
        BackgroundWorker proworker;

        /// <summary>
        /// 通用指标内存
        /// </summary>
        ProDataOperation proDataOper;

        /// <summary>
        /// Built from the add-in's current definition data version and applied to each definition
        /// before that definition is refreshed.
        /// </summary>
        ProDefUpgrade mDefUpgrade;

        /// <summary>
        /// 需要刷新的Sheets
        /// </summary>
        Worksheet[] mShs;

        /// <summary>
        /// 基础属性并赋值
        /// </summary>
        /// <param name="updateSheets"></param>
        public ProSheetUpdate(Worksheet[] updateSheets)
        {
            mShs = updateSheets;
            proDataOper = new ProDataOperation();
            mDefUpgrade = new ProDefUpgrade(Basis.AddinPara.DefinitionDataVersion);
        }

        /// <summary>
        /// 通用指标工作表操作
        /// 刷新
        /// </summary>
        /// <param name="proDefine">专业版自定义指标数据</param>
        /// <returns>是否刷新成功</returns>
        private string UpdateCommonData(ProDefine proDefine, Worksheet sheet, List<ProUnAuthMessage> unauthList)
        {
            // An empty or missing definition returns a translated message. The caller collects it
            // and moves on to the next definition.
            if (proDefine == null || proDefine.quotaInfo == null || proDefine.quotaInfo.Count <= 0)
            {
                LogUtil.WriteLog("ProSheetUpdate", "指标定义json为空");
                return showMsg("SmmDef指标定义为空");
            }

            if (proDataOper == null)
            {
                LogUtil.WriteLog("ProSheetUpdate", "公共数据缓存类proDataOper为空");
                return showMsg("SmmDef指标定义为空");
            }

            //用于指标结果返回
            proRespQuotaData stoRQData;
            string rmsg = string.Empty;                                 //returnmsg
            int statcode = -1;                                          //statuscode
            try
            {
                //操作对象
                ProXlOperation excOper = new ProXlOperation(sheet, true);
                // This must run before the query so the cleared dates are the ones that get sent.
                checkTimeRange(proDefine);

                //开始刷新数据
                (proRespQuotaData datastdmsg, string returnmsg, int statcode) queryDatamsg = commonQuota(proDefine);
                stoRQData = queryDatamsg.datastdmsg;
                rmsg = queryDatamsg.returnmsg;
                statcode = queryDatamsg.statcode;

                //检测数据查询状态
                if (checkDimensions(statcode, rmsg) == null)
                {
                    // Null tells the callers to stop all further refreshing: it is passed up
                    // through proSheetDataUpdate and DataUpdateBackgroundWorker.
                    return null;
                }

                //是否有权限获取指标数据
                if (stoRQData.Auth == true)
                {
                    //进一步判断是否有无权限显示
                    fillUnAuthMessage(proDefine, unauthList);
                    // When Auth is true, the definition's indicators are recorded in unauthList,
                    // nothing is written to the sheet, and the query message is returned for
                    // collection.
                    return rmsg;
                }
                else
                {
                    //更新刷新指标数据(无权限写0，仅有权限修改数据)
                    updateXlStdData(excOper, proDefine, stoRQData);
                }
                // An empty string means success and adds nothing to the collected messages.
                return string.Empty;
            }
            catch (WebException)
            {
                //外抛异常，使用网络异常统一处理
                throw new WebException();
            }
            catch (OverLimitException ex)
            {
                //外抛异常，使用次数超限统一处理
                throw new OverLimitException(ex.Message);
            }
            catch (UnAuthException ex)
            {
                //外抛异常，使用UserToken不同匹配处理
                throw new UnAuthException(ex.Message);

            }
            catch (Exception ex)
            {
                // Any other error is logged and turned into a message, so one broken definition
                // does not stop the ones after it.
                LogUtil.WriteLog("ProSheetUpdate", ex);
                return showMsg("SmmDef指标定义为空");
            }
        }

        /// <summary>
        /// 用于标准报表数据修改
        /// 行列刷新
        /// RefreshDatamsg
        /// </summary>
        /// <param name="oper"></param>
        /// <param name="proDefine"></param>
        /// <param name="stoRQData"></param>
        private void updateXlStdData(ProXlOperation oper, ProDefine proDefine, proRespQuotaData stoRQData)
        {
            if (oper == null || stoRQData == null)
            {
                return;
            }
            LogUtil.WriteLog("ProSheetUpdate", "刷新开始:" + proDefine.uniqueName);
            // The write starts at the start row and column stored in the definition.
            oper.UpdateDataToXlStd(proDefine, stoRQData,
                proDefine.startPos.startRow,
                proDefine.startPos.startCol);
            LogUtil.WriteLog("ProSheetUpdate", "刷新完成：" + proDefine.uniqueName);
        }

        /// <summary>
        /// 获取指标数据
        /// </summary>
        /// <param name="proDefine">公共自定义指标</param>
        /// <returns></returns>
        private (proRespQuotaData datastdmsg, string returnmsg, int statcode) commonQuota(ProDefine proDefine)
        {
            //两种类型的自定义指标用多快调明细接口
            if (Basis.AddinCfg.OptionFullUpdate == false && !string.IsNullOrEmpty(proDefine.irowcol))
            {
                // The incremental query is used only when the full-update option is off and the
                // definition holds an irowcol value. Otherwise the full data set is fetched.
                return proDataOper.RefreshStdIncrementData(proDefine);
            }
            else
            {
                return proDataOper.RefreshStdData(proDefine);
            }
        }

        /// <summary>
        /// 时间参数修正
        /// </summary>
        /// <remarks>时间范围有自定义选项时清空时间参数</remarks>
        /// <param name="proDefine">公共自定义指标</param>
        private void checkTimeRange(ProDefine proDefine)
        {
            //时间范围自定义类型
            if (proDefine.timeType == TimeCondType.CUSTOM || proDefine.timeType == TimeCondType.CUST3M)
            {
                // Example: CUSTOM clears both startDate and endDate, while CUST3M clears only
                // endDate and keeps startDate.
                if (proDefine.timeType == TimeCondType.CUSTOM)
                {
                    proDefine.startDate = "";
                }
                proDefine.endDate = "";
            }
        }

        /// <summary>
        /// 检测指标参数异常状态
        /// </summary>
        /// <param name="statcode">数据查询状态</param>
        /// <param name="rmsg">返回描述</param>
        private string checkDimensions(int statcode, string rmsg)
        {
            // Codes 100404 and 100024001 become WebException and OverLimitException, which
            // UpdateCommonData rethrows towards run. Every other code, including unknown ones,
            // returns empty and the refresh goes on.
            switch (statcode)
            {
                //正常数据流程
                case (int)ErrorCode.APISuccess:
                case (int)ErrorCode.OKss:
                case (int)StatusApi.EmptyQuotaData:
                    // Success and empty data continue to the permission check and the sheet
                    // write.
                    return string.Empty;
                //网络异常
                case 100404:
                    throw new WebException();
                //检测使用次数是否超限
                case 100024001:
                    throw new OverLimitException(rmsg);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 收集无权限消息记录
        /// </summary>
        /// <param name="proDefine"></param>
        /// <param name="unauthList"></param>
        private void fillUnAuthMessage(ProDefine proDefine, List<ProUnAuthMessage> unauthList)
        {
            //没有记录列表或指标时不收集
            if (unauthList == null || proDefine.quotaInfo == null)
            {
                return;
            }

            // Ids already in the list go into a set first, so each quotaId is added at most once,
            // whether it came from earlier definitions or appears twice in this one.
            var unauthSet = new HashSet<string>(from x in unauthList where !string.IsNullOrEmpty(x.QuotaId) select x.QuotaId);
            foreach (var pro in proDefine.quotaInfo)
            {
                if (!string.IsNullOrEmpty(pro.quotaId) && !unauthSet.Contains(pro.quotaId))
                {
                    //更新为无权限类型
                    unauthList.Add(new ProUnAuthMessage()
                    {
                        QuotaId = pro.quotaId,
                        QuotaName = pro.quotaName ?? string.Empty
                    });
                    unauthSet.Add(pro.quotaId);
                }
            }
        }

        private string UpdateMtdData(ProDefine proDefine, Worksheet sheet, List<ProUnAuthMessage> unauthList)
        {
            if (proDefine == null || proDefine.quotaInfo == null || proDefine.quotaInfo.Count <= 0)
            {
                LogUtil.WriteLog("ProSheetUpdate.Mtd", "指标定义json为空");
                return showMsg("SmmDef指标定义为空");
            }

            if (proDataOper == null)
            {
                LogUtil.WriteLog("ProSheetUpdate.Mtd", "公共数据缓存类proDataOper为空");
                return showMsg("SmmDef指标定义为空");
            }

            //操作对象
            ProXlOperation excOper = new ProXlOperation(sheet, true);

            //获取按科目数据
            ProDefineDetail mproDetail = proDefine.quotaInfo.Where(x => !string.IsNullOrEmpty(x.quotaId)).FirstOrDefault();
            // Only the first indicator with a non-empty quotaId is queried. Any others in a
            // metadata definition are ignored.
            if (mproDetail == null)
            {
                LogUtil.WriteLog("ProSheetUpdate.Mtd", "按科目汇总没有科目指标");
                return showMsg(MsgErrEnum.Error5.ToString());
            }

            ProRespEntQuotaData proret_data = new ProRespEntQuotaData();
            string remsg = "";
            int statcode = -1;
            (proret_data, remsg, statcode) = proDataOper.RefreshMtdData(mproDetail.quotaId, proDefine.startDate, proDefine.endDate);
            switch (statcode)
            {
                //正常数据流程
                case (int)ErrorCode.APISuccess:
                case (int)ErrorCode.OKss:
                    // Success codes continue to the sheet write below.
                    goto default;
                // Unlike UpdateCommonData, empty data here returns null. That makes
                // proSheetDataUpdate and DataUpdateBackgroundWorker skip every later definition
                // and sheet.
                case (int)StatusApi.EmptyQuotaData:
                    //继续
                    return null;
                //网络异常
                case 100404:
                    throw new WebException();
                //检测使用次数是否超限
                case 100024001:
                    throw new OverLimitException(remsg);
                default:
                    {
                        LogUtil.WriteLog("ProSheetUpdate.Mtd", "刷新开始:" + proDefine.uniqueName);
                        if (excOper != null && proret_data != null)
                        {
                            excOper.UpdateDataToXlMmd(proDefine, proret_data, proDefine.startPos.startRow, proDefine.startPos.startCol);
                        }
                        LogUtil.WriteLog("ProSheetUpdate.Mtd", "刷新完成：" + proDefine.uniqueName);
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// 刷新所有工作表
        /// </summary>
        /// <param name="unauthList"></param>
        /// <returns></returns>
        public string DataUpdateBackgroundWorker(List<ProUnAuthMessage> unauthList)
        {
            // With no sheets, progress jumps to 100 with an error message, and the same message is
            // returned.
            if (mShs == null || !mShs.Any())
            {
                string msg = showMsg(MsgErrEnum.Error2.ToString());
                LogUtil.WriteLog("ProSheetUpdate", msg);
                ReportProgressBackWork(100, msg);
                return msg;
            }

            //遍历所有工作表
            StringBuilder retmsg = new StringBuilder();
            foreach (Worksheet updateSh in mShs)
            {
                //是否登录
                if (string.IsNullOrEmpty(Basis.SmmBaseToken))
                {
                    // An empty token ends the loop: later sheets are left untouched and messages
                    // already collected are kept.
                    break;
                }

                string ret = proSheetDataUpdate(updateSh, unauthList);
                if (ret == null)
                {
                    // Null from a sheet stops the remaining sheets, but the messages collected so
                    // far are still returned.
                    break;
                }
                else if (!string.IsNullOrEmpty(ret))
                {
                    retmsg.AppendLine(ret);
                }
            }

            //返回刷新结果
            return retmsg.ToString().TrimEnd();
        }

        /// <summary>
        /// 刷新时修改工作表
        /// </summary>
        /// <param name="workSheet">指标表</param>
        /// <param name="unuathList">无权限记录返回</param>
        /// <returns>刷新结果字符串</returns>
        private string proSheetDataUpdate(Worksheet workSheet, List<ProUnAuthMessage> unuathList)
        {
            string xlName = workSheet.Name;
            ReportProgressBackWork(10, showMsg(MsgErrEnum.Start.ToString()) + MsgErrEnum.ProDef.ToString() + xlName);
            //需要激活sheet ,解决修改xl stdline以上有数据的位置第二次找不到数据的bug
            workSheet.Activate();

            //获取主入口
            List<ProDefine> dictProDef2 = ProXlUtils.ReadProBaseInfo(workSheet);
            if (dictProDef2 == null || dictProDef2.Count == 0)
            {
                return string.Empty;
            }
            var retmsg = new StringBuilder();

            //获取定义项的处理进度刻度
            double idxcal = 90d / dictProDef2.Count;
            // Progress up to 10 marks the sheet start, and the definitions share the next 90
            // evenly. Example: 3 definitions give idxcal 30, so the reports come at 40, 70 and
            // 100.
            int rdidex = 0;
            //按照工作表中的定义个数循环刷新
            foreach (var proDef in dictProDef2)
            {
                // The counter also advances for definitions skipped below, so progress still moves
                // past them.
                rdidex++;

                if (proDef.quotaInfo == null || proDef.quotaInfo.Count == 0)
                {
                    continue;
                }
                var detNames = getQuotaNames(proDef.quotaInfo);
                var compute = string.Join(" ", detNames);
                // Example: a 45-character name list is cut to its first 20 characters plus " ...".
                // Lists of 30 characters or fewer are shown whole.
                if (compute.Length > 30)
                {
                    compute = compute.Substring(0, 20) + " ...";
                }

                var currIdx = 10 + (int)(idxcal * rdidex);
                ReportProgressBackWork(currIdx, showMsg(GlobalVariable.UI_ermsc197) + compute);

                // The upgrade runs before the refresh so the definition is queried in the current
                // data format. Its return value is not used.
                mDefUpgrade?.upgrade(proDef);

                string quold = commQuota(proDef, workSheet, unuathList);
                if (quold == null)
                {
                    // Null stops this sheet and, through the caller, all later sheets. The
                    // messages gathered for this sheet are dropped.
                    return null;
                }
                else if(!string.IsNullOrEmpty(quold))
                {
                    retmsg.AppendLine(quold);
                }
            }

            //返回刷新结果
            ReportProgressBackWork(100, showMsg(MsgErrEnum.End.ToString()) + MsgErrEnum.ProDef.ToString() + workSheet.Name);
            return retmsg.ToString().TrimEnd();
        }

        /// <summary>
        /// 取有效的指标名称
        /// </summary>
        /// <param name="quotas"></param>
        /// <returns></returns>
        private List<string> getQuotaNames(List<ProDefineDetail> quotas)
        {
            // Empty names and the two missing-value markers are left out of the progress text.
            return (from x in quotas where !string.IsNullOrEmpty(x.quotaName) && x.quotaName != "缺失值" && x.quotaName.ToLower() != "__missing" select x.quotaName).ToList();
        }

        /// <summary>
        /// 根据类型，刷新common和mtd类型指标
        /// </summary>
        /// <param name="proDef"></param>
        /// <param name="workSheet"></param>
        /// <param name="uathList"></param>
        /// <returns></returns>
        private string commQuota(ProDefine proDef, Worksheet workSheet, List<ProUnAuthMessage> uathList)
        {
            // Metadata-sourced definitions use the per-subject query, and all others use the
            // standard query.
            if (proDef.SrcType == DataSrcType.Metadata)
            {
                return UpdateMtdData(proDef, workSheet, uathList);
            }

            return UpdateCommonData(proDef, workSheet, uathList);
        }

        /// <summary>
        /// 本地化语言获取
        /// </summary>
        /// <param name="strm"></param>
        /// <returns></returns>
        private string showMsg(string strm)
        {
            return Basis.SmmBaseLang.TransText(strm);
        }

        /// <summary>
        /// 状态传递器
        /// </summary>
        /// <param name="stat"></param>
        private void ReportProgressBackWork(int stat, string txt)
        {
            // Without a worker, as when DataUpdateBackgroundWorker is called directly rather than
            // through run, progress is neither reported nor logged.
            if (proworker != null)
            {
                proworker.ReportProgress(stat, txt);
                LogUtil.WriteLog("ProSheetUpdate.Progress", txt);
            }
        }

        /// <summary>
        /// 在后台工作线程中执行刷新
        /// </summary>
        /// <param name="bgworker"></param>
        /// <param name="unauthList"></param>
        public void run(BackgroundWorker bgworker, List<ProUnAuthMessage> unauthList)
        {
            try
            {
                // The worker is stored before refreshing starts, because every progress report
                // goes through this field.
                proworker = bgworker;
                //后台刷新数据
                string msg = DataUpdateBackgroundWorker(unauthList);
                ReportProgressBackWork(100, msg);
            }
            catch (WebException)
            {
                // A network error ends the refresh with a message but is not rethrown, unlike the
                // two cases below.
                ReportProgressBackWork(100, showMsg(MsgErrEnum.NET.ToString()));
            }
            catch (OverLimitException ex)
            {
                ReportProgressBackWork(100, showMsg(ex.Message));
                //消息传播
                throw new OverLimitException(ex.Message);
            }
            catch (UnAuthException ex)
            {
                //消息传播
                throw new UnAuthException(ex.Message);
            }
            catch (Exception)
            {
                ReportProgressBackWork(100, showMsg(MsgErrEnum.Startfault.ToString()));
            }
            finally
            {
                if (mShs != null)
                {
                    foreach (var updateSh in mShs)
                    {
                        // This runs whatever the outcome, so every sheet's calculation and Excel's
                        // screen updating are switched back on even after an error or a rethrow.
                        updateSh.EnableCalculation = true;
                    }
                }
                Basis.ExcelApp.ScreenUpdating = true;
            }
        }
    }
}

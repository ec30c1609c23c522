/*
 * Refreshes Excel worksheets from a remote data service and reports progress through a
 * BackgroundWorker. run stores the worker and calls DataUpdateBackgroundWorker, which walks the
 * sheets in order. ProcessSingleWorksheet reads each sheet's definitions, migrates them with
 * ProDefUpgrade and sends each one to RefreshNumber or RefreshMtd. Those fetch data through
 * ProDataOperation and write it at the definition's start cell. Each refresh returns a message,
 * which is collected when non-empty, or null, which makes every caller up the chain stop at once.
 * Network, over-limit and authorization exceptions pass up to run, which also re-enables sheet
 * calculation and screen updating on exit.
 */
using NetOffice.ExcelApi;
using GalmeDor;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace ElveMex
{
    /// <summary>
    /// 数据刷新
    /// </summary>
    public class ProSheetUpdate : IBackWork
    {
        /// <summary>
        /// Null until run assigns it; until then, ReportProgressAndStateMessage drops every report.
        /// </summary>
        private BackgroundWorker worker = null;
        private ProDataOperation proDataOperation;
        private ProDefUpgrade proDefUpgrade;
        /// <summary>
        /// Processed in array order; run's finally block walks the same array to turn calculation
        /// back on.
        /// </summary>
        private Worksheet[] _updateSheets;

        /// <summary>
        /// 数据刷新
        /// </summary>
        /// <param name="updateSheets"></param>
        public ProSheetUpdate(Worksheet[] updateSheets)
        {
            this._updateSheets = updateSheets;
            proDataOperation = new ProDataOperation();
            // The data version is passed as the current version, and ProDefUpgrade compares it
            // against each definition's dataVersion.
            proDefUpgrade = new ProDefUpgrade(ProUtils.dataVersion);
        }

        /// <summary>
        /// 刷新指标
        /// </summary>
        private string RefreshNumber(ProDefine proDefine, Worksheet xlsheet, List<ProUnAuthMessage> unauthList)
        {
            // An empty or missing definition returns a translated error text rather than null, so
            // the batch moves on to the next definition.
            if (proDefine == null || proDefine.quotaInfo == null || proDefine.quotaInfo.Count <= 0)
            {
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("gaCq2C7dVGXHZAQEqIeLAA=="));
                return Translate(Rijndael.EvrivoDecrypt("SCqggzujtqmyml/xAfHc4A=="));
            }

            if (proDataOperation == null)
            {
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("zpZ7ExlCzTo4UPKzrQP91g=="));
                return Translate(Rijndael.EvrivoDecrypt("SCqggzujtqmyml/xAfHc4A=="));
            }


            try
            {
                LogUtil.Debug(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("QtzAoyRfJLlspwoo4BGbM70YW33JTi328GU3bz/bw5k="), DateTime.Now.ToLongTimeString()));
                ProXlOperation xlOperation = new ProXlOperation(xlsheet, true);
                // Must run before the fetch: it rewrites startDate and endDate on proDefine, which
                // the request then uses.
                requestTimePoolByDateRangeType(proDefine);
                var (proRespIndicatorDataOLE, returnMsg, returnCode) = getProRespIndicatorDataOLE(proDefine);
                // A null mapping (codes 10003, 10066, 20003) returns null, which ends the current
                // sheet and all remaining sheets.
                if (ExceptionMapping(returnCode, returnMsg) == null)
                {
                    return null;
                }
                // When Auth is set, the quotas are recorded as unauthorized, nothing is written to
                // the sheet, and the service message is returned.
                if (proRespIndicatorDataOLE.Auth)
                {
                    BuildUnAuthList(proDefine, unauthList);
                    return returnMsg;
                }
                LogUtil.Debug(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("p86LDuVJVbaOwAkJ8KwCIC+ZBe/lU9A4Vbakm38LbY3aGSAgwZ9Q7hLGOe9XLUIX"), DateTime.Now.ToLongTimeString()));
                DisplayRespIndicatorData(xlOperation, proDefine, proRespIndicatorDataOLE);
                return Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
            }
            catch (System.Net.WebException)
            {
                // These three are rethrown so they skip the generic catch below and reach run,
                // which handles each type separately.
                throw new System.Net.WebException();
            }
            catch (OverLimitException ex)
            {
                throw new OverLimitException(ex.Message);
            }
            catch (UnAuthException ex)
            {
                throw new UnAuthException(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is logged and turned into the generic translated error, so the
                // batch continues with the next definition.
                LogUtil.Error(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), ex);
                return Translate(Rijndael.EvrivoDecrypt("SCqggzujtqmyml/xAfHc4A=="));
            }
        }

        private void DisplayRespIndicatorData(ProXlOperation xlOperation, ProDefine proDefine, ProRespIndicatorDataOLE proRespIndicatorData)
        {
            if (xlOperation == null || proRespIndicatorData == null)
            {
                return;
            }
            LogUtil.Info(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("dzsgA10BhzhDUUERePev4DAg/Zz7XHLLYgmF9/oQckgWdMWKwi1hW3GHI8JM5Sl7"), proDefine.uniqueName));
            // Data is written starting at the definition's own start row and column.
            xlOperation.UpdateDataToXlStd(proDefine, proRespIndicatorData, proDefine.startPos.startRow, proDefine.startPos.startCol);
            LogUtil.Info(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("ofHjNOp4BI18CZadyz6JFhBo1N1FOkpnZ3TWKLenWXo="), proDefine.uniqueName));
        }

        private (ProRespIndicatorDataOLE, string, int) getProRespIndicatorDataOLE(ProDefine proDefine)
        {
            // The global full-update option selects a full refresh; otherwise an incremental
            // refresh is used. Both return the same (data, message, code) tuple.
            if (Basis.LocalConf.OptionFullUpdate)
            {
                return proDataOperation.RefreshStdDataOLE(proDefine);
            }
            else
            {
                return proDataOperation.RefreshStdIncrementDataOLE(proDefine);
            }
        }

        private void requestTimePoolByDateRangeType(ProDefine proDefine)
        {
            // CUSTOMER_RANGE overwrites both dates, OLD_AND_NEW_RANGE overwrites only endDate, and
            // every other range type keeps the dates read from the sheet.
            if (proDefine.DateRangeType == DATE_RANGE_TYPE.CUSTOMER_RANGE || proDefine.DateRangeType == DATE_RANGE_TYPE.OLD_AND_NEW_RANGE)
            {
                if (proDefine.DateRangeType == DATE_RANGE_TYPE.CUSTOMER_RANGE)
                {
                    proDefine.startDate = Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
                }
                proDefine.endDate = Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
            }
        }

        private string ExceptionMapping(int returnCode, string returnMsg)
        {
            // null means stop the batch, a throw goes up to run, and string.Empty means go on.
            // Only null is checked by RefreshNumber.
            switch (returnCode)
            {
                case 10003:
                case 10066:
                case 20003:
                    return null;
                case 100404:
                    throw new System.Net.WebException();
                case 100024001:
                    throw new OverLimitException(returnMsg);
                default:
                    return string.Empty;
            }
        }

        private void BuildUnAuthList(ProDefine proDefine, List<ProUnAuthMessage> unauthList)
        {
            // unauthList is shared by every sheet and definition in one run, so duplicates are
            // checked against everything added so far.
            if (unauthList == null || proDefine.quotaInfo == null) return;

            var existingIds = new HashSet<string>(
                unauthList
                    .Where(u => !string.IsNullOrEmpty(u.QuotaId))
                    .Select(u => u.QuotaId)
            );

            foreach (var detail in proDefine.quotaInfo)
            {
                // Example: if the list already holds "A" and the definition has ids A, B, B and
                // "", only B is added, and only once. Blank ids are skipped.
                if (!string.IsNullOrEmpty(detail.quotaId) && !existingIds.Contains(detail.quotaId))
                {
                    unauthList.Add(new ProUnAuthMessage
                    {
                        QuotaId = detail.quotaId,
                        QuotaName = detail.quotaName ?? string.Empty
                    });
                    // Adding the id here also stops a repeated id within the same definition from
                    // being added twice.
                    existingIds.Add(detail.quotaId);
                }
            }
        }

        /// <summary>
        /// 刷新Mtd指标
        /// </summary>
        private string RefreshMtd(ProDefine proDefine, Worksheet xlsheet, List<ProUnAuthMessage> unauthList)
        {
            // Same validation as RefreshNumber. Unlike RefreshNumber, this method has no catch, so
            // any exception thrown further down goes straight to run and ends the whole refresh.
            if (proDefine == null || proDefine.quotaInfo == null || proDefine.quotaInfo.Count <= 0)
            {
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("gaCq2C7dVGXHZAQEqIeLAA=="));
                return Translate(Rijndael.EvrivoDecrypt("SCqggzujtqmyml/xAfHc4A=="));
            }

            if (proDataOperation == null)
            {
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("zpZ7ExlCzTo4UPKzrQP91g=="));
                return Translate(Rijndael.EvrivoDecrypt("SCqggzujtqmyml/xAfHc4A=="));
            }

            ProXlOperation xlOperation = new ProXlOperation(xlsheet, true);
            // Only the first detail with a non-empty quotaId is fetched, and the other details in
            // the definition are ignored.
            ProDefineDetail proDefineDetail = proDefine.quotaInfo.Where(detail => !string.IsNullOrEmpty(detail.quotaId)).FirstOrDefault();
            if (proDefineDetail == null)
            {
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("nXyaLwi7opUnA61+P8/ykn7r5+xVrc3wxshVs4jS15o="));
                return Translate(Rijndael.EvrivoDecrypt("E7z2GdB5k2FKmCSSDTfexHOVYyAQKkMr8H/6ryZgS5qo1GiM/0F/WfC7NW7q1m0Q"));
            }

            // These starting values are all replaced by the tuple that RefreshMtdData returns.
            ProRespEntQuotaData entQuotaData = new ProRespEntQuotaData();
            string returnMsg = Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
            int returnCode = -1;
            (entQuotaData, returnMsg, returnCode) = proDataOperation.RefreshMtdData(proDefineDetail.quotaId, proDefine.startDate, proDefine.endDate);
            // Same code handling as ExceptionMapping. In the default case the returned data is
            // written starting at the definition's start cell, and a fixed result text is
            // returned.
            switch (returnCode)
            {
                case 10003:
                case 20003:
                    return null;
                case 10066:
                    return null;
                case 100404:
                    throw new System.Net.WebException();
                case 100024001:
                    throw new OverLimitException(returnMsg);
                default:
                    LogUtil.Info(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("BkdhrB4bgZa6E+Ypf+of/gG/e1sdC+rR3/LpOt5cQwilxsXh7qBHxFWIp4VNX79j"), proDefine.uniqueName));
                    if (xlOperation != null && entQuotaData != null)
                    {
                        xlOperation.UpdateDataToXlMmd(proDefine, entQuotaData, proDefine.startPos.startRow, proDefine.startPos.startCol);
                    }
                    LogUtil.Info(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("GEAtu5+jllaHLPr+ryVYLcd0GXZlUC4F/MR66gK1HtM="), proDefine.uniqueName));
                    return Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
            }
        }

        /// <summary>
        /// 批次刷新生产线产品
        /// </summary>
        /// <param name="unauthList"></param>
        public string DataUpdateBackgroundWorker(List<ProUnAuthMessage> unauthList)
        {
            // With no sheets, completion (100) is reported at once and the translated message is
            // returned as the result.
            if (_updateSheets == null || !_updateSheets.Any())
            {
                string noSheetMsg = Translate(Rijndael.EvrivoDecrypt("X05NyqdLyrFYh6KmfcUXW0fhogw+NzpmT7aoj3zrOcc="));
                LogUtil.Warn(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), Rijndael.EvrivoDecrypt("hnV99+mLeXr3n4FMf6pLe4uOYOnOXU9ZJYV0/UgeNfPf8eHTmUv6ZYnJbgQbff2H"));
                ReportProgressAndStateMessage(100, noSheetMsg);
                return noSheetMsg;
            }

            StringBuilder messages = new StringBuilder();
            foreach (var sheetItem in _updateSheets)
            {
                // An empty base token stops processing before the next sheet is started. Sheets
                // already refreshed keep their data.
                if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
                {
                    break;
                }
                string strWorkSheet = ProcessSingleWorksheet(sheetItem, unauthList);

                // null from a sheet stops the loop, and the messages gathered so far are still
                // returned.
                if (strWorkSheet == null)
                {
                    break;
                }

                if (!string.IsNullOrEmpty(strWorkSheet))
                {
                    messages.AppendLine(strWorkSheet);
                }


            }
            // TrimEnd removes the line break that AppendLine left after the last message.
            return messages.ToString().TrimEnd();
        }

        private string ProcessSingleWorksheet(Worksheet xlSheet, List<ProUnAuthMessage> unauthList)
        {
            ReportProgressAndStateMessage(10, Translate(Rijndael.EvrivoDecrypt("UL62Zqc5gBM5cAcFV2A5Oog0l7hWdx7OheaDyRgViuQ=")) + Rijndael.EvrivoDecrypt("G6LyjYH3y+nJGrTlo+nU7Q==") + xlSheet.Name);
            // The sheet is activated before its definitions are read and before any data is
            // written to it.
            xlSheet.Activate();
            List<ProDefine> proInfoLst = ProXlUtils.ReadProBaseInfo(xlSheet);
            if (proInfoLst == null || proInfoLst.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder strWorkSheet = new StringBuilder();
            // The range 10 to 100 is split evenly across the definitions. With 3 definitions,
            // scale is 30 and the reports are 40, 70 and 100.
            double scale = 90.0 / proInfoLst.Count;
            int i = 0;

            foreach (var proDefineItem in proInfoLst)
            {
                // The counter advances even for definitions without quotas, so the progress value
                // keeps tracking each definition's position in the list.
                i++;
                if (proDefineItem.quotaInfo != null && proDefineItem.quotaInfo.Count != 0)
                {
                    string progressNames = GetProProgress(proDefineItem.quotaInfo);
                    int progressvalue = 10 + (int)(scale * i);
                    ReportProgressAndStateMessage(progressvalue, Translate(Rijndael.EvrivoDecrypt("2wwEbVeWKSTcbUFdWgNyxw==")) + Rijndael.EvrivoDecrypt("ItDvsTOrihsyyeuLirTkhw==") + progressNames);
                    // The upgrade runs before the refresh, so any checkState flags it sets are
                    // already in place when the definition is refreshed.
                    proDefUpgrade?.upgrade(proDefineItem);
                    string execRefreshResult = GetExecRefreshResult(proDefineItem, xlSheet, unauthList);
                    if (execRefreshResult == null)
                    {
                        return null;
                    }
                    if (!string.IsNullOrEmpty(execRefreshResult))
                    {
                        strWorkSheet.AppendLine(execRefreshResult);
                    }
                }
            }

            // Each sheet ends at 100 and the next sheet starts again at 10, so progress restarts
            // for every sheet.
            ReportProgressAndStateMessage(100, Translate(Rijndael.EvrivoDecrypt("skVMHTHb88Ey8BZdXHJ5Dw82oTbk8ezLtPQvCjIBmzE=")) + Rijndael.EvrivoDecrypt("G6LyjYH3y+nJGrTlo+nU7Q==") + xlSheet.Name);
            return strWorkSheet.ToString().TrimEnd();
        }

        private string GetProProgress(List<ProDefineDetail> quotaInfo)
        {
            // Names with empty ids, empty names, the ellipsis marker, or a name matching the
            // decrypted constant (case-insensitively on the name side) are left out of the label.
            var quotaNames = quotaInfo.Where(detail => !string.IsNullOrEmpty(detail.quotaId))
                .Where(detail => !string.IsNullOrEmpty(detail.quotaName) && detail.quotaName != Basis.EVRIVOBaseEllipsis && detail.quotaName.ToLower() != Rijndael.EvrivoDecrypt("9PB6ds0tdkVhcR91ZpFzWA=="))
                .Select(detail => detail.quotaName).ToList();
            string retStr = string.Join(Basis.EVRIVOBaseSeparator, quotaNames);
            // Labels up to 30 characters are kept whole. A 35-character label is cut to its first
            // 20 characters and followed by the decrypted suffix.
            if (retStr.Length > 30)
            {
                retStr = retStr.Substring(0, 20) + Rijndael.EvrivoDecrypt("ncwGHPmohoSEFrAn7WtkPA==");
            }
            return retStr;
        }

        private string GetExecRefreshResult(ProDefine proDefine, Worksheet xlSheet, List<ProUnAuthMessage> unauthList)
        {
            // STATISTICS definitions go to RefreshMtd; every other indicator type goes to
            // RefreshNumber.
            if (proDefine.IndicatorType != INDICATOR_TYPE.STATISTICS)
            {
                return RefreshNumber(proDefine, xlSheet, unauthList);
            }
            else
            {
                return RefreshMtd(proDefine, xlSheet, unauthList);
            }
        }

        private string Translate(string text)
        {
            return Basis.EVRIVOBaseLang.TransText(text);
        }

        private void ReportProgressAndStateMessage(int progressvalue, string str)
        {
            // BackgroundWorker.ReportProgress throws InvalidOperationException unless
            // WorkerReportsProgress is enabled on the worker passed to run.
            if (worker != null)
            {
                worker.ReportProgress(progressvalue, str);
                LogUtil.Debug(Rijndael.EvrivoDecrypt("yGhb+XgKvU8MGdrpyyJpqmIJFSYsn+bHPXvyQmlfcJA="), string.Format(Rijndael.EvrivoDecrypt("XyR+JYB6Y0jFVIBgznDw+o969Z9qDojOiMDoGkKoHnY="), str));
            }
        }

        /// <summary>
        /// Progress can only be reported once worker is set, so it must be assigned before any refresh
        /// work.
        /// </summary>
        public void run(BackgroundWorker bgworker, List<ProUnAuthMessage> unauthList)
        {
            try
            {
                worker = bgworker;
                string resultText = DataUpdateBackgroundWorker(unauthList);
                // The combined text from all sheets is reported as the final state at 100.
                ReportProgressAndStateMessage(100, resultText);
            }
            catch (System.Net.WebException)
            {                
                // A WebException from any refresh, including one raised for service code 100404,
                // is reported as a timeout and is not rethrown.
                ReportProgressAndStateMessage(100, Translate(MessageCode.API_RETURN_CODE.ApiRepCode.ApiReqCode.ApiReqErrTimeoutCode));
            }
            catch (OverLimitException ex)
            {
                ReportProgressAndStateMessage(100, Translate(ex.Message));
                // Over-limit is reported first and then rethrown, so the caller receives it as
                // well.
                throw new OverLimitException(ex.Message);
            }
            catch (UnAuthException ex)
            {
                // Authorization failures are rethrown without any progress report.
                throw new UnAuthException(ex.Message);
            }
            catch (Exception)
            {
                ReportProgressAndStateMessage(100, Translate(Rijndael.EvrivoDecrypt("7+hYGboXk3dg/31clZTk6bh+kv1i0ZGbNK9Cs33q2/s=")));
            }
            finally
            {
                // The finally block runs on success and on every catch path, including the
                // rethrows, so each sheet's calculation and the application's screen updating are
                // switched back on.
                if (_updateSheets != null)
                {
                    foreach(var sheet in _updateSheets)
                    {
                        sheet.EnableCalculation = true;
                    }
                }
                Basis.ExcelApp.ScreenUpdating = true;
            }

        }
    }
}

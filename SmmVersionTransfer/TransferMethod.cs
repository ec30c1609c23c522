/*
 * Writes an Excel workbook in which each old standard data item gets a marker cell carrying a
 * comment built from remote quota data. ToDataPro walks the sheet entries and calls
 * GetRemoteQuotaData for each header item. That method sends the account string, base token and UI
 * language to the transfer API, then hands the reply to ConstructReqData. ConstructReqData matches
 * returned quotas to the item's columns by database column name and builds an export request whose
 * quota list becomes the comment text. Failures of the remote call are logged, not thrown, and
 * leave the match list empty.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using GalmeDor;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmmVersionTransfer
{
    public class TransferMethod
    {
        /// <summary>
        /// Output workbook file; ToDataPro opens it with FileMode.Create, so an existing file is
        /// overwritten.
        /// </summary>
        private string path;
        private int source = 1;
        private string sourceStr = TransferLanguage.Main_SDataPro;
        private int newNum;
        private ProDataOperation proOp;
        /// <summary>
        /// Supplies the UI language name sent as a request parameter, the language used to pick the
        /// API URL, and the lang value stored on the export request.
        /// </summary>
        private LangMan _lang;

        public TransferMethod(string path, LangMan lang)
        {
            _lang = lang;
            this.path = path;
            proOp = new ProDataOperation();
        }

        public void ToDataPro(Dictionary<string, List<HeaderInfo>> oldStdDataInfo)
        {
            using (var stream = new FileStream(this.path, FileMode.Create, FileAccess.Write))
            {
                ProXlOperation proXlOp = new ProXlOperation();
                IWorkbook wb = new XSSFWorkbook();

                foreach (var sheetEntry in oldStdDataInfo)
                {
                    // Entries with an empty list produce no sheet at all.
                    if (sheetEntry.Value.Count >= 1)
                    {
                        ISheet sheet = wb.CreateSheet(sheetEntry.Key);
                        foreach (var item in sheetEntry.Value)
                        {
                            // Only the first column whose IsDate equals the normal value is used;
                            // an item with no such column gets no cell and no remote request.
                            HeaderDetail col = item.cols.FirstOrDefault(r => r.IsDate == TransferLanguage.TM_NormalVal);
                            if (col == null) continue;
                            // iRow and iCol are treated as 1-based and shifted to NPOI's
                            // zero-based indexes: iRow 3 and iCol 2 become row index 2 and column
                            // index 1, which is cell B3.
                            ICell cell = sheet.CreateRow(item.iRow - 1).CreateCell(col.iCol - 1);
                            IDrawing patriarch = sheet.CreateDrawingPatriarch();
                            string commentStr = TransferLanguage.TM_EmptyStr;
                            // Each item triggers its own remote request, so a sheet with many
                            // items makes as many API calls.
                            var quotaMores = ProXlUtils.quotaIdToCalc(GetRemoteQuotaData(item).quotaMores);

                            commentStr = proXlOp.GenerateStdComment(quotaMores, item.iRow, col.iCol,false);
                            // The anchor has zero offsets and fixed corners at column 4, row 2 and
                            // column 6, row 5, so every comment box gets the same placement
                            // whatever cell it belongs to.
                            IComment comment = patriarch.CreateCellComment(new XSSFClientAnchor(0, 0, 0, 0, 4, 2, 6, 5));
                            comment.String = new XSSFRichTextString(commentStr);
                            cell.SetCellValue(TransferLanguage.TM_SDataProMark);
                            cell.CellComment = comment;
                        }
                    }
                }

                // With leaveOpen false, Write closes the stream itself; the Close call and the
                // using disposal then act on an already closed stream.
                wb.Write(stream, false);
                stream.Close();
            }
        }

        public proReqExportQuotaData GetRemoteQuotaData(HeaderInfo oldStdDataInfo)
        {
            Dictionary<string, object> reqParams = new Dictionary<string, object>();
            List<TransferQuotaInfo> transQuotaInfo = new List<TransferQuotaInfo>();
            string accStr = oldStdDataInfo.baseDef.typeAccStr;
            string logCate = TransferLanguage.TM_LogCate;
            int transfCode = -1;
            string transfMsg = TransferLanguage.TM_EmptyStr;
            try
            {
                LogUtil.WriteLog(logCate, TransferLanguage.TM_TransferLog);
                reqParams.Add(TransferLanguage.TM_Transfer_Param_Token, Basis.EVRIVOBaseToken);
                reqParams.Add(TransferLanguage.TM_Transfer_Param_Acc, accStr);
                reqParams.Add(TransferLanguage.TM_Transfer_Param_UILang, _lang.GetLangName());
                string api = new UrlInfo(_lang.GetLang()).GetApiTransferUrl();
                // Reply codes 0 and 200 both count as success. Only a success with non-null Data
                // replaces the empty quota list.
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<List<TransferQuotaInfo>>>(api, reqParams, reply =>
                {
                    int code = reply.Code;
                    if (code != 0 && code != 200)
                    {
                        LogUtil.WriteLog(logCate, TransferLanguage.TM_GetTransferQuotaError + reply.Msg);
                        transfMsg = reply.Msg;
                    }
                    else if (reply.Data != null)
                    {
                        transfCode = 200;
                        transQuotaInfo = reply.Data;
                    }
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the empty list still flows into
                // ConstructReqData.
                LogUtil.WriteLog(logCate, TransferLanguage.TM_TransferException + ex.Message);
            }
            return ConstructReqData(transQuotaInfo, oldStdDataInfo);
        }

        private proReqExportQuotaData ConstructReqData(List<TransferQuotaInfo> quotaData, HeaderInfo stdData)
        {
            // If dataSort does not parse, stdSort stays 0, so the cast yields the SORT_TYPE with
            // value 0.
            int.TryParse(stdData.dataSort, out int stdSort);
            SORT_TYPE sortType = (SORT_TYPE)stdSort;
            string startDt = stdData.baseDef.sdatetime;
            string endDt = stdData.baseDef.edatetime;
            proReqExportQuotaData reqData = new proReqExportQuotaData();
            Dictionary<string, string> oldSmmAndAlterSmm = new Dictionary<string, string>();
            List<TransferQuotaInfo> sameQuotaData = new List<TransferQuotaInfo>();
            foreach (var item in stdData.cols)
            {
                //老标准数据项“期初期末”单独处理，不作转换映射查询
                if (item.def.def_colName != TransferLanguage.TM_PeriodEndBeginStr)
                {
                    // Takes the first quota with a matching column name; two columns sharing a
                    // database name add the same quota twice.
                    var match = quotaData.Find(r => r.ColumnName == item.def.def_db_colName);
                    if (match != null) sameQuotaData.Add(match);
                }
            }

            // With no matches, the request is returned exactly as newly constructed, with none of
            // the fields below assigned.
            if (sameQuotaData.Count() > 0)
            {
                string joinedQuotaIds = TransferLanguage.TM_EmptyStr;
                DateTime dtMin = DateTime.MinValue;
                DateTime dtMax = DateTime.MinValue;
                List<proReqQuotaIdMore> quotaIdMores = new List<proReqQuotaIdMore>();
                foreach (var item in sameQuotaData)
                {
                    // The separator is prepended before every id, so ids 12 and 34 give
                    // separator+12+separator+34.
                    joinedQuotaIds += TransferLanguage.TM_JoinConcatStr + item.QuotaId;
                    quotaIdMores.Add(new proReqQuotaIdMore()
                    {
                        IndicatorId = item.QuotaId,
                        quotaName = TransferLanguage.TM_EmptyStr,
                        ReferType = DATA_CALC_TYPE.NORMAL,
                        ReferInfo = null,
                        precision = 0
                    });
                    if (DateTime.TryParse(startDt, out DateTime dtS))
                    {
                        if (dtMin > dtS) dtMin = dtS;
                    }
                    if (DateTime.TryParse(endDt, out DateTime dtE))
                    {
                        if (dtMax < dtE) dtMax = dtE;
                    }
                }
                if (joinedQuotaIds.Length > 1)
                {
                    // Substring(1) drops only the first character, which removes the leading
                    // separator when it is one character long.
                    reqData.quotaIds = joinedQuotaIds.Substring(1);
                    reqData.srcType = default(INDICATOR_TYPE);
                }
                reqData.dataSort = sortType;
                reqData.quotaMores = quotaIdMores;
                reqData.dataExportTo = default(EXPORT_POSITION);
                reqData.lang = _lang.Lang;
                // Every request uses the BETWEEN range with empty start and end strings, the full
                // year-month-day format, and -1 for both fill and null-display settings.
                reqData.timeType = DATE_RANGE_TYPE.BETWEEN;
                reqData.startDt = TransferLanguage.TM_EmptyStr;
                reqData.endDt = TransferLanguage.TM_EmptyStr;
                reqData.timeFmt = DATE_FORMAT_TYPE.FULL_YMD;
                reqData.FillType = -1;
                reqData.NullShowType = -1;
                reqData.custContent = TransferLanguage.TM_EmptyStr;
            }
            return reqData;
        }

    }
}

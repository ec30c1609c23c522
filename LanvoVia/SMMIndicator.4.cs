/*
 * Fetches quota data for the requested ids and date range and writes it into the active Excel
 * sheet, starting at the active cell. The request settings and the checked titles from _rootTits
 * are copied into a ProDefine that drives the write, and a status message is returned.
 */
using DevExpress.Utils;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using SMMVersionTransfer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace LanvoVia
{
    public partial class SMMIndicator : XtraForm
    {
        private ProDataOperation _dataOp;
        private IContainer components;
        private List<TitleInfo> _rootTits;
        private string Finish(proReqExportQuotaData req, bool silent = false)
        {
            dynamic pp = Basis.ExcelApp;
            string msg = "QuantityView successfully fetched";
            (ProRespEntQuotaData resp, string eMsg, int ec) = _dataOp.RefreshMtdData(req.quotaIds, req.startDt, req.endDt);
            // Only this error code returns the service message directly; any other code goes on to
            // the response checks below.
            if (ec == ErrorStatus.CODE_CORE_100024001)
                return eMsg;

            // A null response, an empty Heads list or null Content counts as failure and is
            // reported through the string overload of Finish.
            if ((resp == null) || (resp.Heads == null) || (resp.Heads.Count <= 0) || (resp.Content == null))
                return Finish("Fetching QuantityView failure, see log description in detail");

            // Adding the workbook first makes it active, so the ActiveSheet and ActiveCell read
            // next point into it.
            if (req.dataExportTo == EXPORT_POSITION.NEW_WORKBOOK)
                pp.Application.Workbooks.Add();
            NetOffice.ExcelApi.Worksheet xlSheet = pp.ActiveSheet as NetOffice.ExcelApi.Worksheet;
            dynamic xPos = pp.ActiveCell;
            // Only checked titles are passed to the writer.
            List<TitleInfo> xlTts = _rootTits.FindAll((t) => (t.IsCheck));
            ProDefine proDefine = new ProDefine();
            proDefine.DateRangeType = req.timeType;
            proDefine.DateFormatType = req.timeFmt;
            proDefine.startDate = req.startDt;
            proDefine.endDate = req.endDt;
            proDefine.lang = req.lang;
            proDefine.dataSort = req.dataSort;
            proDefine.titles = xlTts;
            proDefine.uniqueName = ProUtils.GetProGroupName();
            proDefine.dataVersion = "1.0";
            proDefine.IndicatorType = INDICATOR_TYPE.OVERALL;

            var cc = new ProXlOperation(xlSheet, false);
            // The content starts at the active cell's row and column.
            cc.VWriteToXlMmd(proDefine, resp, (int)xPos.Row, (int)xPos.Column, false);

            xlSheet.Columns.AutoFit();
            return msg;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

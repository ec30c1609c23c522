/*
 * Part of a form that lets the user pick indicators, fetch their data into an on-form grid or into
 * the active Excel sheet, and reorder the pick list. CreateParamExport turns the rows of
 * lProQuotaShow marked Send, plus the loaded configuration and time range, into one request object
 * that GetData and the two Excel writers use. Standard and enterprise sources take separate paths:
 * GetStdData with the standard table transforms and WriteToXlStd, or RefreshMtdData shaped against
 * headTable and WriteToEntStd. Shared state includes lProQuotaShow, _config, headTable, titlesList
 * and the grid tables, and GetData makes its control updates through Invoke. Caption text is
 * localised through L.
 */
#pragma warning disable CS1591
#pragma warning disable CS0649
#pragma warning disable CS0169

namespace LanvoVia
{
    using GalmeDor;
    using ElveMex;
    using System;
    using System.Data;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    using DevExpress.XtraBars;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraGrid.Columns;
    using System.Linq;
    using NetOffice.ExcelApi;
    using System.Timers;
    using System.Windows.Forms;
    using FreeSql.DataAnnotations;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout.Helpers;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraEditors.Controls;
    using SharpRaven;
    using DevExpress.Utils.Filtering;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using NetOffice;
    using System.Drawing.Printing;

    /// <summary>
    /// 标准数据API接口下载框
    /// </summary>
    public partial class EVRIVOStandardIndicators : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passes each designer-set caption, label, prompt and date editor text through L and
        /// writes the result back, so the current text is the lookup input; grid column captions
        /// are handled last by InitializeGridLang.
        /// </summary>
        private void InitializeLang()
        {
            this.Text = L(this.Text);
            barBtn_ToTop.Caption = L(barBtn_ToTop.Caption);
            barBtn_Up.Caption = L(barBtn_Up.Caption);
            barBtn_MoveDown.Caption = L(barBtn_MoveDown.Caption);
            barBtn_MoveUp.Caption = L(barBtn_MoveUp.Caption);
            barBtn_Down.Caption = L(barBtn_Down.Caption);
            barBtn_ToEnd.Caption = L(barBtn_ToEnd.Caption);
            barBtn_Clear.Caption = L(barBtn_Clear.Caption);
            barBtn_del.Caption = L(barBtn_del.Caption);
            barBtn_Reset.Caption = L(barBtn_Reset.Caption);
            colOrderValue.Caption = L(colOrderValue.Caption);
            colQuotaId.Caption = L(colQuotaId.Caption);
            colQuotaName.Caption = L(colQuotaName.Caption);
            colReferType.Caption = L(colReferType.Caption);
            colProUnit.Caption = L(colProUnit.Caption);
            colDataStart.Caption = L(colDataStart.Caption);
            colPrecision.Caption = L(colPrecision.Caption);
            layoutControlItem1.Text = L(layoutControlItem1.Text);
            layoutControlItem2.Text = L(layoutControlItem2.Text);
            layoutControlItem3.Text = L(layoutControlItem3.Text);
            layoutControlItem4.Text = L(layoutControlItem4.Text);
            layoutControlItem5.Text = L(layoutControlItem5.Text);
            layoutControlItem6.Text = L(layoutControlItem6.Text);
            this.barBtn_Refresh.Caption = L(this.barBtn_Refresh.Caption);
            this.rpTxtHint.Properties.NullValuePrompt = L(this.rpTxtHint.Properties.NullValuePrompt);
            this.txtQuotaName.Properties.NullValuePrompt = L(this.txtQuotaName.Properties.NullValuePrompt);
            lblDataTimeType.Text = L(lblDataTimeType.Text);
            dtEnd.Text = L(dtEnd.Text);
            dtStart.Text = L(dtStart.Text);
            lblStart.Text = L(lblStart.Text);
            lblEnd.Text = L(lblEnd.Text);
            lblfrom.Text = L(lblfrom.Text);
            lblpage.Text = L(lblpage.Text);
            barBtn_Search.Caption = L(barBtn_Search.Caption);
            InitializeGridLang();
        }
        private void InitializeGridLang()
        {
            GridColumnCollection _gridColumnCollection = this.grdvAllQuotas.Columns;
            // The empty-cell text of rpExcelNull comes from a resource entry rather than from its
            // own current value.
            this.rpExcelNull.NullText = L(EVRIVOStandardIndicatorsResource.COL0159);
            // The collection is walked as object and filtered by pattern, so only GridColumn
            // entries get their caption translated.
            foreach (object _col in _gridColumnCollection)
            {
                if (_col is GridColumn _oColumn)
                {
                    _oColumn.Caption = L(_oColumn.Caption);
                }
            }

        }
        /// <summary>
        /// Builds the request from the rows whose Send flag is set. With a null or empty list it
        /// returns a fresh object with no quotaIds, which GetData treats as nothing to do.
        /// </summary>
        private proReqExportQuotaData CreateParamExport()
        {
            proReqExportQuotaData _param = new proReqExportQuotaData();
            if (lProQuotaShow == null || lProQuotaShow.Count() <= 0)
            {
                return _param;
            }

            // These calls run before any _config field or realstartdt and realenddt is read below;
            // the request copies those values afterwards.
            CFG_Std();
            initTimeParam();

            string _quotaIds = EVRIVOStandardIndicatorsResource.COL0003;
            DateTime _dtMin = DateTime.MinValue;
            DateTime _dtMax = DateTime.MinValue;
            List<proReqQuotaIdMore> _quotaMores = new List<proReqQuotaIdMore>();

            // Each sent row adds its id to a comma-joined string and a full proReqQuotaIdMore
            // entry; rows with Send false are skipped entirely. For sent rows A and B, the string
            // grows by ",A" and then by ",B".
            foreach (ProQuotaInfoShow _item in lProQuotaShow.Where(m1 => m1.Send))
            {
                _quotaIds += "," + _item.QuotaId;
                _quotaMores.Add(new proReqQuotaIdMore
                {
                    quotaId = _item.QuotaId,
                    RealId = _item.RealId,
                    quotaName = _item.QuotaName,
                    ReferType = _item.ReferType,
                    referInfo = _item.ReferInfo,
                    precision = _item.Precision
                });

                // DataStart or DataEnd values that fail to parse are skipped without error.
                if (DateTime.TryParse(_item.DataStart, out DateTime _dts))
                {
                    if (_dtMin > _dts)
                    {
                        _dtMin = _dts;
                    }
                }

                if (DateTime.TryParse(_item.DataEnd, out DateTime _dte))
                {
                    if (_dtMax < _dte)
                    {
                        _dtMax = _dte;
                    }
                }
            }

            // The first character of the joined string is dropped before it is stored. The source
            // type comes from the first row of the whole list, not of the sent rows, so a mixed
            // list is requested under the first row's type.
            if (_quotaIds.Length > 1)
            {
                _param.quotaIds = _quotaIds.Substring(1);
                _param.srcType = lProQuotaShow[0].DataType;
            }

            // The two branches differ only in the start date: realstartdt when islimit1 is set,
            // otherwise _config._dtStart; the end date is realenddt in both.
            if (islimit1)
            {
                _param.dataSort = _config._sort;
                _param.quotaMores = _quotaMores;
                _param.dataExportTo = _config._dataSaveTarget;
                _param.lang = _basis.GetLang();
                _param.timeType = _config._timeType;
                _param.startDt = realstartdt;
                _param.endDt = realenddt;
                _param.timeFmt = _config._timeFmt;
            }
            else
            {
                _param.dataSort = _config._sort;
                _param.quotaMores = _quotaMores;
                _param.dataExportTo = _config._dataSaveTarget;
                _param.lang = _basis.GetLang();
                _param.timeType = _config._timeType;
                _param.startDt = _config._dtStart;
                _param.endDt = realenddt;
                _param.timeFmt = _config._timeFmt;
            }

            return _param;
        }
        /// <summary>
        /// Fetches data for the current selection and shows it in the form's result grid, reporting
        /// the outcome through operation hints. Control work is wrapped in Invoke so it executes on
        /// the form's thread, and the finally block turns the busy state off on every exit,
        /// including the early returns.
        /// </summary>
        private void GetData()
        {
            var _lang = EVRIVOStandardIndicatorsResource.COL0003;
            try
            {
                var _param = CreateParamExport();

                // No sent rows means no ids, so nothing is fetched and no hint is shown.
                if (_param == null || string.IsNullOrEmpty(_param.quotaIds))
                {
                    return;
                }
                // More than 100 sent indicators are rejected with a hint before any request is
                // made; exactly 100 passes.
                if (_param.quotaMores.Count > 100)
                {
                    Invoke(new System.Action(() =>
                    {
                        FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0169, IndicatorsGroupManage.GetIndicatorsGroup());
                    }));
                    return;
                }
                if (_param.srcType == DataSrcType.Standard)
                {//标准数据
                    var (_response, _lang1, _int) = this.proUtils1.GetStdData(_param.quotaMores, EVRIVOStandardIndicatorsResource.COL0003, EVRIVOStandardIndicatorsResource.COL0003, _param.dataSort, _param.lang);

                    _lang = _lang1;
                    // This result code stops the flow after a hint shown for 6000 ms; _lang keeps
                    // the text returned alongside it.
                    if (_int == 100024001)
                    {
                        Invoke(new System.Action(() =>
                        {
                            FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0003, IndicatorsGroupManage.GetIndicatorsGroup(), 6000);
                        }));
                        return;
                    }

                    // When the response reports Auth, a hint is shown and the grid is left
                    // unchanged.
                    if (_response.Auth)
                    {
                        Invoke(new System.Action(() =>
                        {
                            FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0152, IndicatorsGroupManage.GetIndicatorsGroup());
                        }));
                        return;
                    }

                    // Two tables come from the same response: gridData in raw form and gridTable
                    // shaped by the configured sort, direction and day-sync flag. Both are set
                    // before the grid is rebound.
                    gridData = proUtils1.TransStdRawDataTable(_response);

                    gridTable = proUtils1.TransStdDataTable(_response, _config._sort, _config._dir, _config._SyncByDay);
                    Invoke(new System.Action(() =>
                    {
                        InitGridDataSource();
                        // The sort indicator is set to descending only when the configured sort is
                        // DESCENDING.
                        SetSortDirection(_config._sort == GalmeDor.SORT_TYPE.DESCENDING);
                        FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0153, IndicatorsGroupManage.GetIndicatorsGroup(), 3000);
                    }));
                }
                else if (_param.srcType == DataSrcType.Enterprise)
                {//企业数据

                    var (_response, _lang2, _code) = this.proUtils1.RefreshMtdData(_param.quotaIds, _param.startDt, _param.endDt);
                    _lang = _lang2;
                    if (_code == 100024001)
                    {
                        Invoke(new System.Action(() =>
                        {
                            FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0003, IndicatorsGroupManage.GetIndicatorsGroup(), 6000);
                        }));
                        return;
                    }

                    // Company data is shaped against headTable, so that table must already be
                    // loaded. As in the standard branch, the grid binding happens inside Invoke.
                    ProUIGridTable _mtdTable = proUtils1.TransMtdDataTable(_response, headTable);
                    this.mtdGridTable = _mtdTable;
                    // The row count check runs on the calling thread, before the rebinding is
                    // marshalled to the form.
                    CheckDataCount(_mtdTable);
                    Invoke(new System.Action(() =>
                    {
                        InitGridDataSource();
                        FrameOperationHintManage.ShowOperationHint(this.Text, EVRIVOStandardIndicatorsResource.COL0153, IndicatorsGroupManage.GetIndicatorsGroup(), 3000);
                    }));
                }

                return;
            }
            catch (UnAuthException lex)
            {
                string _hints = lex.Message;
                // The exception message is split at the first position of the COL0155 separator.
                // The text before it is parsed as a 16-bit number. The message is taken from one
                // character past that position.
                var _code = Convert.ToInt16(_hints.Substring(0, _hints.IndexOf(EVRIVOStandardIndicatorsResource.COL0155)));
                var _msg = _hints.Substring(_hints.IndexOf(EVRIVOStandardIndicatorsResource.COL0155) + 1);

                // Only codes 10003 and 10066 act here: the message goes to taskStatus1, the error
                // is logged and the form is closed on its own thread. Any other code ends here
                // with no hint.
                if (_code == 10003 || _code == 10066)
                {
                    taskStatus1.Invoke(_msg);
                    LogUtil.WriteLog(EVRIVOStandardIndicatorsResource.COL0007, lex);
                    Invoke(new Action(FormClose));
                }
            }
            catch (ApplicationException lex)
            {
                // ApplicationException messages are shown to the user as a hint, while other
                // exceptions below get an error box with details. Both are logged.
                Invoke(new System.Action(() =>
                {
                    FrameOperationHintManage.ShowOperationHint(this.Text, lex.Message, IndicatorsGroupManage.GetIndicatorsGroup());
                }));
                LogUtil.WriteLog(EVRIVOStandardIndicatorsResource.COL0010, lex);
                return;
            }
            catch (Exception ex)
            {
                Invoke(new System.Action(() =>
                {
                    ProMessageBox.ShowError(EVRIVOStandardIndicatorsResource.COL0158, ex);
                }));
                LogUtil.WriteLog(EVRIVOStandardIndicatorsResource.COL0010, ex);
                return;
            }
            finally
            {
                LiquidSetState(false);
            }
        }
        /// <summary>
        /// Removes all columns and binds an empty DataTable so the result grid shows nothing, then
        /// refreshes both the view and the control.
        /// </summary>
        private void ClearGridDataSource()
        {
            this.grdView.Columns.Clear();
            this.grdControl.DataSource = new DataTable();
            this.grdView.RefreshData();
            this.grdControl.RefreshDataSource();
        }
        /// <summary>
        /// Moves the first selected row one step by swapping its OrderValue with the row at the
        /// direction offset, then re-sorts the list by OrderValue. Example: values 1,2,3 with row 1
        /// selected and direction -1 become 2,1,3, so after sorting the moved item sits at index 0,
        /// which is then selected.
        /// </summary>
        private void ChangeOrder(int direction)
        {
            //当前选中行
            int _iCount = lProQuotaShow.Count;
            if (_iCount <= 0)
                return;
            int[] _selectRows = grdvAllQuotas.GetSelectedRows();
            int _iRow = 0;
            int _iChangeRow = 0;
            if (_selectRows.Length == 0)
            {
                return;
            }
            _iRow = _selectRows[0];
            _iChangeRow = _iRow + direction;
            // Moving the top row up or the bottom row down leaves everything unchanged.
            if (_iChangeRow < 0 || _iChangeRow >= _iCount)
            {
                return;
            }
            int _iOrderValue = lProQuotaShow[_iRow].OrderValue;
            int _iNewOrderValue = lProQuotaShow[_iChangeRow].OrderValue;
            lProQuotaShow[_iRow].OrderValue = _iNewOrderValue;
            lProQuotaShow[_iChangeRow].OrderValue = _iOrderValue;
            lProQuotaShow = lProQuotaShow.OrderBy(m => m.OrderValue).ToList();

            // The EndSorting handler is detached while sorting is cleared and the list is rebound,
            // then reattached at the end, so this rebinding does not run that handler.
            grdvAllQuotas.EndSorting -= grdvAllQuotas_EndSorting;
            grdvAllQuotas.ClearSorting();
            gridListData.DataSource = lProQuotaShow;
            grdvAllQuotas.ClearSelection();
            grdvAllQuotas.SelectRow(_iChangeRow);
            grdvAllQuotas.RefreshData();
            gridListData.RefreshDataSource();
            SendQuotaNumber();//刷新已选中数量
            grdvAllQuotas.EndSorting += grdvAllQuotas_EndSorting;
        }
        /// <summary>
        /// Fetches standard data for the request and writes it to Excel at the active cell. It
        /// returns the text from a matched result code, a localised message for an empty or Auth
        /// response, or _lang when the write completes.
        /// </summary>
        private string WriteStdDataToExcel(proReqExportQuotaData _param, NetOffice.ExcelApi.Range _currentCell, bool b = false)
        {
            NetOffice.ExcelApi.Application _appXl = Basis.ExcelApp;
            string _lang = EVRIVOStandardIndicatorsResource.COL0003;
            //操作表
            var (_data, _lang1, _code) = proUtils1.GetStdData(_param.quotaMores, _param.startDt, _param.endDt, _param.dataSort, _param.lang);

            if (_code == 100024001)
            { return _lang1; }

            if (_data == null || _data.Heads == null || _data.Heads.Count <= 0)
            {
                return L(EVRIVOStandardIndicatorsResource.COL0156);
            }

            if (_data.Auth)
            {
                return L(EVRIVOStandardIndicatorsResource.COL0154);
            }

            // With NewSheet a sheet is added to the active workbook, and Excel makes it active, so
            // the ActiveSheet and ActiveCell read next belong to it.
            if (_param.dataExportTo == ExportPosition.NewSheet)
            {
                _appXl.ActiveWorkbook.Sheets.Add();
            }
            Worksheet _currentSheet = _appXl.ActiveSheet as Worksheet;
            Range _startCell = _appXl.ActiveCell;

            // titlesList is fetched once and reused on later calls.
            if (titlesList == null)
            {
                titlesList = proUtils1.GetTitles();
            }

            // The definition carries the request settings for WriteToXlStd. uniqueName is a new
            // Guid formatted with the COL0160 format string, so each write gets a distinct name.
            ProDefine _proDefine = new ProDefine
            {
                Direction = _param.Direction,
                custContent = _param.custContent,
                dataExportTo = _param.dataExportTo,
                dataSort = _param.dataSort,
                dataVersion = EVRIVOStandardIndicatorsResource.COL0003,
                endDate = _param.endDt,
                lang = _param.lang,
                nilSet = _param.nilSet,
                requestParam = _param.quotaMores,
                splmntWay = _param.splmntWay,
                startDate = _param.startDt,
                timeFormat = _param.timeFmt,
                timeType = _param.timeType,
                titles = titlesList,
                SrcType = DataSrcType.Standard,
                uniqueName = Guid.NewGuid().ToString(EVRIVOStandardIndicatorsResource.COL0160),
                SyncByDay = _param.syncByDay,
                LastUpdate = _param.LastUpdate,
            };

            ProXlOperation _proXl = new ProXlOperation(_currentSheet, false);
            // The start cell is cleared before writing, and _currentCell too when one is given; b
            // is passed through to WriteToXlStd unchanged.
            _startCell.ClearFormats();
            _startCell.ClearContents();

            _currentCell?.Clear();
            _proXl.WriteToXlStd(_proDefine, _data, Basis.AddinCfg, _startCell.Row, _startCell.Column, b, false);

            //自动列宽
            _currentSheet.Columns.AutoFit();

            // Re-selecting the start cell leaves the selection on the cell where writing began.
            _startCell?.Select();
            return _lang;
        }
        /// <summary>
        /// Enterprise counterpart of WriteStdDataToExcel, going through RefreshMtdData and
        /// WriteToEntStd. It also rejects a null Content, has no Auth check, and works with Excel
        /// through dynamic.
        /// </summary>
        private string WriteMTDDataToExcel(proReqExportQuotaData _param, bool b = false)
        {
            dynamic _appXl = Basis.ExcelApp;//全局变量
            string _lang = EVRIVOStandardIndicatorsResource.COL0003;
            var (_data, _lang1, _code) = proUtils1.RefreshMtdData(_param.quotaIds, _param.startDt, _param.endDt);
            if (_code == 100024001)
            {
                return _lang1;
            }

            if (_data == null || _data.Heads == null || _data.Heads.Count <= 0 || _data.Content == null)
            {
                return L(EVRIVOStandardIndicatorsResource.COL0156);
            }

            if (_param.dataExportTo == ExportPosition.NewSheet)
            {
                _appXl.ActiveWorkbook.Sheets.Add();
            }
            Worksheet _currentSheet = _appXl.ActiveSheet as Worksheet;
            dynamic _startCell = _appXl.ActiveCell;
            // Only headTable entries whose isCaption is false become titles, so headTable must be
            // loaded before this runs.
            List<TitleInfo> _title_list = headTable.FindAll(m => m.isCaption == false);
            ProDefine _proDefine = new ProDefine();
            _proDefine.timeType = _param.timeType;
            _proDefine.timeFormat = _param.timeFmt;
            _proDefine.startDate = _param.startDt;
            _proDefine.endDate = _param.endDt;
            _proDefine.lang = _param.lang;
            _proDefine.dataSort = _param.dataSort;
            _proDefine.dataExportTo = _param.dataExportTo;
            _proDefine.titles = _title_list;

            // Unlike the standard path, the unique name comes from ProUtils.GetProGroupName rather
            // than a new Guid.
            _proDefine.uniqueName = ProUtils.GetProGroupName();
            _proDefine.dataVersion = EVRIVOStandardIndicatorsResource.COL0003;
            _proDefine.SrcType = DataSrcType.Enterprise;

            ProXlOperation _proXl = new ProXlOperation(_currentSheet, false);

            _startCell.ClearFormats();//清空单元格的样式
            _startCell.ClearContents();
            _proXl.WriteToEntStd(_proDefine, _data, _startCell.Row, _startCell.Column, b);

            //自动列宽
            _currentSheet.Columns.AutoFit();

            _startCell.Select();

            return _lang;
        }
        /// <summary>
        /// Rebuilds lProQuotaShow from convert_shows using the given selection id and group,
        /// rebinds the list grid and refreshes the selected-count display.
        /// </summary>
        private void SyncChangeFlags(string selectID, string group)
        {
            lProQuotaShow = convert_shows(selectID, group);
            gridListData.DataSource = lProQuotaShow;
            gridListData.RefreshDataSource();
            SendQuotaNumber();
        }



    }
}

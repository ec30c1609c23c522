/*
 * Part of a form that lets the user pick quotas, view them in a grid and write their data into
 * Excel. Toolbar and tree handlers set the sort, export position and column titles, then
 * btnExport_ItemClick builds a request and sends it either to ExportData or to ExportSingle, which
 * fetches data through dataOperation and drives Excel through late-bound reflection calls. The
 * quotaInfos list is shared state: InitContent, ShowGroup and ShowQuotaList replace it,
 * btnClear_ItemClick empties it, and each binds it to gridControlQuota. CacheLatest stores that
 * list with the current mode so that RestoreLatest can rebuild the same view later. In QtaManage
 * mode, ShowQuotaList also loads column titles from a local table, or fills that table from a
 * fresh data request when it is empty.
 */
namespace LanvoVia
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using NetOffice.ExcelApi;
    using GalmeDor;
    using ElveMex;
    using BrabeLia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class EVRIVOSeasonalAnalysis : XtraForm
    {
        /// <summary>
        /// Reads a public instance property by name through reflection, so the caller needs no
        /// compile-time type for the target; an unknown name makes InvokeMember throw.
        /// </summary>
        private static object GetLateBoundMember(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, target, null);
        }

        /// <summary>
        /// Calls a public instance method by name through reflection; OptionalParamBinding lets
        /// args leave out trailing optional parameters.
        /// </summary>
        private static object InvokeLateBoundMember(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.OptionalParamBinding, null, target, args);
        }

        /// <summary>
        /// Exports preset quota data to Excel and returns a message. btnExport_ItemClick treats a
        /// null or empty result as success and closes the form, and shows any other text as a
        /// warning.
        /// </summary>
        private string ExportSingle(proReqExportQuotaData pqd, bool enableCache = false)
        {
            object excelApp = Basis.ExcelApp;
            string str = a.fw.켣();
            (ProRespEntQuotaData RespEntityData, string RtnMsg, int RtnCode) tuple = this.dataOperation.RefreshMtdData(pqd.quotaIds, pqd.startDt, pqd.endDt);
            ProRespEntQuotaData RespEntityData = tuple.RespEntityData;
            string RtnMsg = tuple.RtnMsg;
            int RtnCode = tuple.RtnCode;
            // Only this return code passes RtnMsg straight back; every other code falls through to
            // the content checks below.
            if (RtnCode == 100024001)
            {
                return RtnMsg;
            }
            // Missing data, missing heads, zero heads or missing content each yield a localized
            // message instead of an export, because the write below needs both column heads and
            // content.
            if (((RespEntityData == null) || (RespEntityData.Heads == null)) || ((RespEntityData.Heads.Count <= 0) || (RespEntityData.Content == null)))
            {
                return this.GetLangText(a.fw.켶컥());
            }
            // Only for the NewExcel target is a chain of members on the Excel application
            // followed, with the last one invoked, before the active sheet is read. The sheet
            // taken below is therefore whatever is active after that call.
            if (pqd.dataExportTo == ExportPosition.NewExcel)
            {
                InvokeLateBoundMember(GetLateBoundMember(GetLateBoundMember(excelApp, a.fw.켶컟()), a.fw.켶컦()), a.fw.켶콚());
            }
            Worksheet activeSheet = GetLateBoundMember(excelApp, a.fw.켶켳()) as Worksheet;
            object target = GetLateBoundMember(excelApp, a.fw.켶컷());
            // Only titles that are still checked are exported. FindAll builds a new list, so later
            // changes to which titles quotaTitles holds do not alter this request.
            List<TitleInfo> titles = this.quotaTitles.FindAll(v => v.checkState);
            // Bundles the request's time, language, sort and target settings with the checked
            // titles; SrcType is fixed to Preset because only preset requests reach this method.
            ProDefine definePara = new ProDefine {
                timeType = pqd.timeType,
                timeFormat = pqd.timeFmt,
                startDate = pqd.startDt,
                endDate = pqd.endDt,
                lang = pqd.lang,
                dataSort = pqd.dataSort,
                dataExportTo = pqd.dataExportTo,
                titles = titles,
                uniqueName = ProUtils.GetProGroupName(),
                dataVersion = a.fw.켶켠(),
                SrcType = DataSrcType.Preset
            };
            // The writer is built over the sheet captured above.
            ProXlOperation xlOp = new ProXlOperation(activeSheet, false);
            // target, read from the Excel application, gets two calls before the data is written
            // and one call after the columns are fitted, so the write and AutoFit run between
            // them.
            InvokeLateBoundMember(target, a.fw.켶컹());
            InvokeLateBoundMember(target, a.fw.켶콛());
            // The writer's member is reached by name with the definition, the response, two values
            // read from target at this moment, and the cache flag taken from the caller's
            // only-data option.
            InvokeLateBoundMember(xlOp, a.fw.켶컱(), definePara, RespEntityData, GetLateBoundMember(target, a.fw.켶켹()), GetLateBoundMember(target, a.fw.켶컡()), enableCache);
            // Widths are fitted after the data is written so that they match the new content.
            activeSheet.Columns.AutoFit();
            InvokeLateBoundMember(target, a.fw.켶컿());
            return str;
        }

        /// <summary>
        /// Reloads quota rows for a search text and group, rebinds the grid and records the result
        /// through CacheLatest so that it can be restored later.
        /// </summary>
        private void InitContent(string searchLike, string groupId)
        {
            this.quotaInfos = this.LoadQuotaInfos(searchLike, groupId);
            this.gridControlQuota.DataSource = this.quotaInfos;
            this.gridControlQuota.RefreshDataSource();
            this.CacheLatest();
        }

        /// <summary>
        /// Shows or hides the grid caption and sets it to the value from a.fw.켣() followed by
        /// _name.
        /// </summary>
        private void SetViewCaption(bool _show, string _name, string _extid)
        {
            string str = a.fw.켣();
            this.gridViewQuota.OptionsView.ShowViewCaption = _show;
            this.gridViewQuota.ViewCaption = str + _name;
        }

        /// <summary>
        /// Only in MyGroup mode with a current group are the real group id and name passed on;
        /// other modes pass the a.fw.켣() defaults, which RestoreLatest never reads for them.
        /// </summary>
        private void CacheLatest()
        {
            string _id = a.fw.켣();
            string _name = a.fw.켣();
            if ((this.dataTypeMode == DataTypeMode.MyGroup) && (this.currentGroup != null))
            {
                _id = this.currentGroup.groupId;
                _name = this.currentGroup.groupName;
            }
            this.SaveLatest(this.dataTypeMode, _id, _name, this.quotaInfos);
        }

        private void SaveLatest(DataTypeMode type, string extId, string extName, List<ProQuotaInfoShow> ltContent)
        {
            // Group info is attached only for MyGroup, which is the only case in which
            // RestoreLatest reads latest.groupInfo.
            proQuotaLatest obj = new proQuotaLatest {
                latestType = type
            };
            if (type == DataTypeMode.MyGroup)
            {
                obj.groupInfo = new proMyGroupBase {
                    groupId = extId,
                    groupName = extName
                };
            }
            obj.latestQuotaInfo = ltContent;
            // With no cache object the ?. makes saving do nothing; otherwise the save is handed to
            // CachInfoWithThread rather than done inline here.
            this.latestCache?.CachInfoWithThread(obj);
        }

        private proQuotaLatest QueryLatest()
        {
            // Yields null when there is no cache object, which RestoreLatest treats as nothing to
            // restore.
            return this.latestCache?.QueryInfo<proQuotaLatest>();
        }

        /// <summary>
        /// Rebuilds the last cached view. dataTypeMode is set before ShowQuotaList runs because
        /// that method checks it to decide whether to load quota titles.
        /// </summary>
        private void RestoreLatest()
        {
            proQuotaLatest latest = this.QueryLatest();
            if (latest != null)
            {
                switch (latest.latestType)
                {
                    case DataTypeMode.MyGroup:
                        this.dataTypeMode = DataTypeMode.MyGroup;
                        // Depends on groupInfo being present for MyGroup entries, which SaveLatest
                        // ensures when it saves them.
                        this.ShowGroup(latest.groupInfo.groupId, latest.groupInfo.groupName, latest.latestQuotaInfo);
                        break;

                    case DataTypeMode.QtaManage:
                        this.dataTypeMode = DataTypeMode.QtaManage;
                        this.PrepareQuotaManageView();
                        this.ShowQuotaList(latest.latestQuotaInfo);
                        break;

                    // Any other latest type, LastView included, restores as LastView.
                    default:
                        this.dataTypeMode = DataTypeMode.LastView;
                        this.PrepareLastView();
                        this.ShowQuotaList(latest.latestQuotaInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// Switches the form to a group view. Bar items 1 and 7 are hidden and items 2 to 6, 8 and
        /// 9 are shown; the option check is reset to unchecked but always visible. The caption
        /// falls back to localized text when the name is null or empty.
        /// </summary>
        private void ShowGroup(string _id, string _name, List<ProQuotaInfoShow> lt)
        {
            this.quotaInfos = lt;
            this.gridViewQuota.OptionsView.ShowViewCaption = true;
            this.gridViewQuota.ViewCaption = string.IsNullOrEmpty(_name) ? this.GetLangText(a.fw.켶콃()) : _name;
            this.groupId = _id;
            this.groupName = _name;
            this.groupBarItem1.Visible = false;
            this.groupBarItem2.Visible = true;
            this.groupBarItem3.Visible = true;
            this.groupBarItem4.Visible = true;
            this.groupBarItem5.Visible = true;
            this.groupBarItem6.Visible = true;
            this.groupBarItem7.Visible = false;
            this.groupBarItem8.Visible = true;
            this.groupBarItem9.Visible = true;
            this.checkItemOption.Checked = false;
            this.checkItemOption.Visibility = BarItemVisibility.Always;
            this.gridControlQuota.DataSource = this.quotaInfos;
            this.gridControlQuota.RefreshDataSource();
            // Each column is fitted to its content and then widened by 6; a column best-fitted to
            // 80 ends at 86.
            foreach (GridColumn col in this.gridViewQuota.Columns)
            {
                col.BestFit();
                col.Width += 6;
            }
        }

        /// <summary>
        /// Binds the list to the grid and sizes the columns; in QtaManage mode it also rebuilds
        /// quotaTitles before refreshing the quota columns.
        /// </summary>
        private void ShowQuotaList(List<ProQuotaInfoShow> lt)
        {
            this.quotaInfos = lt;
            this.gridControlQuota.DataSource = this.quotaInfos;
            this.gridControlQuota.RefreshDataSource();
            foreach (GridColumn col in this.gridViewQuota.Columns)
            {
                col.BestFit();
                col.Width += 6;
            }
            if (this.dataTypeMode == DataTypeMode.QtaManage)
            {
                List<TitleInfo> _lt = new List<TitleInfo>();
                List<quota_ent_tit> list2 = new List<quota_ent_tit>();
                IFreeSql mmFsql = ProConfig.EVRIVOData;
                List<quota_ent_tit> list = mmFsql.Select<quota_ent_tit>().ToList();
                // Stored title rows take precedence, and each one becomes a checked title with its
                // stored id, name and order.
                if (list.Count > 0)
                {
                    foreach (quota_ent_tit item in list)
                    {
                        TitleInfo info2 = new TitleInfo {
                            checkState = true,
                            titleId = item.col_id,
                            titleName = item.col_name,
                            showOrder = item.list_order
                        };
                        _lt.Add(info2);
                    }
                    this.quotaTitles = _lt;
                    this.RefreshQuotaColumns();
                }
                else
                {
                    // With no stored rows, titles come from a data request, but only when the
                    // current export request has quota ids and exactly one quota entry; otherwise
                    // quotaTitles is left unchanged.
                    proReqExportQuotaData h = this.BuildExportRequest();
                    if (((h != null) && !string.IsNullOrEmpty(h.quotaIds)) && (h.quotaMores.Count == 1))
                    {
                        ProDataOperation dataOperation = this.dataOperation;
                        string quotaIds = h.quotaIds;
                        // Start and end are both DateTime.MaxValue as short date strings; only the
                        // Heads of the response are used here, never its content.
                        DateTime time = DateTime.MaxValue;
                        string startDate = time.ToShortDateString();
                        time = DateTime.MaxValue;
                        (ProRespEntQuotaData RespEntityData, string RtnMsg, int RtnCode) tuple = dataOperation.RefreshMtdData(quotaIds, startDate, time.ToShortDateString());
                        ProRespEntQuotaData RespEntityData = tuple.RespEntityData;
                        if (((RespEntityData != null) && (RespEntityData.Heads != null)) && (RespEntityData.Heads.Count > 0))
                        {
                            _lt.Clear();
                            // Each head produces two records: a checked title for the grid and a
                            // row for the local title table that also carries the value type and
                            // unit.
                            foreach (ProEntQuotaDataHead head in RespEntityData.Heads)
                            {
                                TitleInfo info = new TitleInfo();
                                quota_ent_tit tit = new quota_ent_tit();
                                info.checkState = true;
                                info.titleId = head.columnName;
                                info.titleName = head.columnShow;
                                info.showOrder = head.listOrder;
                                tit.col_id = head.columnName;
                                tit.col_name = head.columnShow;
                                tit.list_order = head.listOrder;
                                tit.value_type = head.valueType;
                                tit.unit = head.unit;
                                _lt.Add(info);
                                list2.Add(tit);
                            }
                            this.quotaTitles = _lt;
                            // Saving the heads lets the next call take the stored-row branch
                            // instead of requesting data again.
                            mmFsql.InsertOrUpdate<quota_ent_tit>().SetSource(list2, null).ExecuteAffrows();
                            this.RefreshQuotaColumns();
                        }
                    }
                }
            }
        }

        private void btnClear_ItemClick(object pSender, ItemClickEventArgs e)
        {
            // Clears the shared list in place, so the grid bound to it shows no rows after
            // RefreshData and the empty list is what gets cached.
            this.quotaInfos.Clear();
            this.gridViewQuota.RefreshData();
            this.CacheLatest();
            this.UpdateToolbarState(true);
        }

        /// <summary>
        /// Adds the quota on the focused tree node; without a focused node or with a null id,
        /// nothing happens.
        /// </summary>
        private void treeListQuota_DoubleClick(object pSender, EventArgs e)
        {
            QuotaTypeFilter filter = new QuotaTypeFilter();
            TreeListNode focusedNode = this.treeListQuota.FocusedNode;
            filter.selQuotaId = (string) focusedNode?.GetValue(a.fw.켶콎());
            if (filter.selQuotaId != null)
            {
                // The casts expect the node to hold an int and a string here; values of another
                // type throw InvalidCastException.
                int num = (int) focusedNode.GetValue(a.fw.켶컫());
                string bgType = (string) focusedNode.GetValue(a.fw.켶켙());
                // Outside LastView mode, a node whose num is not 1 needs at least one quotaTypes
                // entry accepted by filter.IsMatch. After that, a user without permission must be
                // switched to LastView, and a failed switch cancels the add.
                if (this.dataTypeMode != DataTypeMode.LastView)
                {
                    if (num != 1)
                    {
                        if (this.quotaTypes == null)
                        {
                            return;
                        }
                        if (this.quotaTypes.Where<ProRespQuotaType>(new Func<ProRespQuotaType, bool>(filter.IsMatch)).Count<ProRespQuotaType>() <= 0)
                        {
                            return;
                        }
                    }
                    if (!this.hasPermission && !this.SwitchMode(DataTypeMode.LastView, a.fw.켣(), a.fw.켣()))
                    {
                        return;
                    }
                }
                string rptstr = a.fw.켣();
                try
                {
                    // AddQuota returns a message; a non-empty one is shown through MsgHelper
                    // below.
                    rptstr = this.AddQuota(filter.selQuotaId, num, bgType);
                }
                catch (UnAuthException ex)
                {
                    // On an authorization failure the shared token is reset to the a.fw.켣() value,
                    // the exception message is kept as Basis.AuthCode and the form closes. Other
                    // exceptions leave rptstr as it was before the call.
                    Basis.EvrivoBaseToken = a.fw.켣();
                    Basis.AuthCode = ex.Message;
                    base.Close();
                    return;
                }
                catch (Exception)
                {
                }
                if (!string.IsNullOrEmpty(rptstr))
                {
                    MsgHelper.ShowMessageWith3s(this, rptstr);
                }
            }
        }

        private void btnOptions_ItemClick(object pSender, ItemClickEventArgs e)
        {
            this.ShowOptions();
        }

        private void checkSortInd_ItemClick(object pSender, ItemClickEventArgs e)
        {
            // The two sort checks act as a pair: unchecking IND checks QUOTA and selects that
            // sort, so one sort type is always set.
            if (this.checkSortInd.Checked)
            {
                this.SetSortType(SORT_TYPE.IND);
            }
            else
            {
                this.checkSortQuota.Checked = true;
                this.SetSortType(SORT_TYPE.QUOTA);
            }
        }

        private void btnRefresh_ItemClick(object pSender, ItemClickEventArgs e)
        {
            // The loading indicator is shown on the UI thread before RefreshData starts on a
            // thread-pool task.
            this.ShowLoading(true);
            Task.Factory.StartNew(new Action(this.RefreshData));
        }

        private void btnExport_ItemClick(object pSender, ItemClickEventArgs e)
        {
            bool flag = this.checkOnlyData.Checked;
            this.optionChecked = this.checkItemOption.Checked;
            // When only-data export is chosen and the reminder is enabled, the reminder dialog
            // must return OK or the export stops before any loading indicator appears.
            if (flag && (Basis.AddinCfg.ReminderOnlyData && (new EVRIVOMessage(this.language).ShowDialog() != DialogResult.OK)))
            {
                return;
            }
            try
            {
                if (this.dataOperation != null)
                {
                    this.ShowLoading(true);
                    proReqExportQuotaData pqd = this.BuildExportRequest();
                    // A null request or missing quota ids shows a warning and keeps the form open;
                    // more than 100 quota entries are refused the same way, so 100 proceeds and
                    // 101 does not.
                    if ((pqd == null) || string.IsNullOrEmpty(pqd.quotaIds))
                    {
                        XtraMessageBox.Show(this, this.GetLangText(a.fw.켶켫()), this.GetLangText(a.fw.켶콖()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.ShowLoading(false);
                    }
                    else if (pqd.quotaMores.Count > 100)
                    {
                        XtraMessageBox.Show(this, this.GetLangText(a.fw.켶콙()), this.GetLangText(a.fw.켶콖()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.ShowLoading(false);
                    }
                    else
                    {
                        string rptstr = a.fw.켣();
                        // In edit mode the export always targets editRange, whatever the source
                        // type. Otherwise Custom goes to ExportData without a range, Preset goes
                        // to ExportSingle, and any other type leaves rptstr as initialized.
                        if (this.editMode)
                        {
                            rptstr = this.ExportData(pqd, this.editRange, flag);
                        }
                        else
                        {
                            switch (pqd.srcType)
                            {
                                case DataSrcType.Custom:
                                    rptstr = this.ExportData(pqd, null, flag);
                                    break;
                                case DataSrcType.Preset:
                                    rptstr = this.ExportSingle(pqd, flag);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // A non-empty message keeps the form open for another try; otherwise
                        // loading is hidden and the form closes.
                        if (!string.IsNullOrEmpty(rptstr))
                        {
                            XtraMessageBox.Show(this, rptstr, this.GetLangText(a.fw.콅콒()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.ShowLoading(false);
                        }
                        else
                        {
                            this.ShowLoading(false);
                            base.Close();
                        }
                    }
                }
            }
            catch (UnAuthException ex)
            {
                string str2 = ex.Message;
                // The message is split at the first separator from a.fw.켶콊(): text before it is
                // parsed as a 16-bit code and text from one character past it is shown. With the
                // separator at index 5, the code is characters 0 to 4 and the text starts at 6. A
                // missing separator makes Substring throw, and a code above 32767 makes ToInt16
                // throw.
                short num = Convert.ToInt16(str2.Substring(0, str2.IndexOf(a.fw.켶콊())));
                string str3 = str2.Substring(str2.IndexOf(a.fw.켶콊()) + 1);
                // Only these two codes close the window; other auth codes show their message and
                // leave it open.
                if ((num == 10003) || (num == 10066))
                {
                    // authFailed runs and the error is logged before the message box, so both
                    // happen even if the user dismisses the box at once.
                    this.authFailed(str3);
                    LogUtil.WriteLog(a.fw.켶켓(), ex);
                    XtraMessageBox.Show(this, str3, this.GetLangText(a.fw.콅콒()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.ShowLoading(false);
                    base.Close();
                }
                else
                {
                    XtraMessageBox.Show(this, str3, this.GetLangText(a.fw.콅콒()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.ShowLoading(false);
                }
            }
            catch (ApplicationException ex2)
            {
                // ApplicationException and any other exception both show the message and close the
                // form; the general case uses a different title text and the Hand icon.
                ApplicationException exception = ex2;
                XtraMessageBox.Show(this, exception.Message, this.GetLangText(a.fw.콅콒()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.ShowLoading(false);
                base.Close();
            }
            catch (Exception exception2)
            {
                XtraMessageBox.Show(this, exception2.Message, this.GetLangText(a.fw.켶켛()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ShowLoading(false);
                base.Close();
            }
        }

        private void OnTraceEvent(object pSender, EventArgs e)
        {
            Console.WriteLine(a.fw.켶컵());
        }

        private void checkCurrentSheet_ItemClick(object pSender, ItemClickEventArgs e)
        {
            // The two position checks act as a pair: unchecking one checks the other and selects
            // its position, so an export target is always set.
            if (this.checkCurrentSheet.Checked)
            {
                this.SetExportPosition(ExportPosition.CurrentSheet);
            }
            else
            {
                this.checkNewExcel.Checked = true;
                this.SetExportPosition(ExportPosition.NewExcel);
            }
        }

        private void checkNewExcel_ItemClick(object pSender, ItemClickEventArgs e)
        {
            if (this.checkNewExcel.Checked)
            {
                this.SetExportPosition(ExportPosition.NewExcel);
            }
            else
            {
                this.checkCurrentSheet.Checked = true;
                this.SetExportPosition(ExportPosition.CurrentSheet);
            }
        }

        private void OnSearchChanged(object pSender, EventArgs e)
        {
            // Each search change reapplies the filter and then records the current list as the
            // latest view.
            this.ApplyFilter();
            this.CacheLatest();
        }

        /// <summary>
        /// Edits one of three title lists. In edit mode it is exportTitles, first seeded from
        /// editDefine.titles; in QtaManage it is quotaTitles; otherwise it is exportTitles, seeded
        /// from dataOperation.GetTitles(), and only that case passes true to the dialog. Cancelling
        /// leaves every list unchanged.
        /// </summary>
        private void btnTitles_ItemClick(object pSender, ItemClickEventArgs e)
        {
            EVRIVOTitleSelect selct;
            if (this.editMode)
            {
                if (this.exportTitles == null)
                {
                    this.exportTitles = this.editDefine.titles;
                }
                selct = new EVRIVOTitleSelect(this.exportTitles, this.language, false);
                if (selct.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.exportTitles = selct.SelectTitles;
                this.RefreshTitleColumns();
                return;
            }
            else if (this.dataTypeMode == DataTypeMode.QtaManage)
            {
                selct = new EVRIVOTitleSelect(this.quotaTitles, this.language, false);
                if (selct.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.quotaTitles = selct.SelectTitles;
                this.RefreshQuotaColumns();
                return;
            }
            if (this.exportTitles == null)
            {
                // Seeded only while null, so earlier selections survive when the dialog is opened
                // again.
                this.exportTitles = this.dataOperation.GetTitles();
            }
            EVRIVOTitleSelect _select = new EVRIVOTitleSelect(this.exportTitles, this.language, true);
            if (_select.ShowDialog() == DialogResult.OK)
            {
                this.exportTitles = _select.SelectTitles;
                this.RefreshTitleColumns();
            }
        }
    }
}

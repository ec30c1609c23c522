/*
 * Fetches, pages and marks read the form's five notice lists: three indicator grids (new, stopped,
 * info changes), a set of data-change panes, and an internal-notice grid. Every fetch goes through
 * GetDateNoticeDataFillErrorMsg, which picks a fill method by list key. The fill asks
 * _proNoticeOperation for one page, rebuilds that list's display items, records the page in
 * _navigatePageInfo with SetPage, and then calls the list's binder, which stores the total page
 * count, rewrites the navigator text and rebinds the grid or panes. Navigator clicks, mark-read
 * buttons, searches and resets all end in that same fill, keyed by the sender's Tag, which must
 * hold one of the NavigatePageNoticeFlag values. The code reads and writes _navigatePageInfo[key]
 * but, apart from LoadQuotaInfoNoticeTask, never creates entries, so a list's entry must exist
 * before anything pages it. Fill methods catch their exceptions and report any failure as a
 * returned error string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ElveMex;
using GalmeDor;
using LanvoVia.UI;
using AntMessage = AntdUI.Message;

namespace LanvoVia
{
    /// <summary>
    /// The loaders and binders EVRIVOAnnouncement.cs calls, and its paging, search and mark-read, all on this
    /// form's fields.
    /// </summary>
    public partial class EVRIVOAnnouncement
    {
        /// <summary>The navigators' text: {0} the current page, {1} the pages.</summary>
        private const string PageTextFormat = "第 {0} 页，共 {1} 页";

        /// <summary>Notice types of the user-read request: 0 messages, 1 data changes, 2 indicator changes.</summary>
        private const string ReadTypeInner = "0", ReadTypeDataChange = "1", ReadTypeQuota = "2";

        /// <summary>
        /// Startup loaders for four of the lists, each forwarding to its page-task method; the
        /// indicator-info list is loaded by LoadQuotaInfoNoticeTask in this file instead.
        /// </summary>
        private Task LoadDataChangeNoticeTask() => LoadDataChangeNoticePageTask();
        private Task LoadQuotaNewNoticeTask() => LoadQuotaNewNoticePageTask();
        private Task LoadQuotaStopNoticeTask() => LoadQuotaStopNoticePageTask();
        private Task LoadInnerNoticeTask() => LoadInnerNoticePageTask();

        /// <summary>Runs when every init task has ended: hides the loading panel (EVRIVOAnnouncement.Refresh.cs).</summary>
        private void OnAllTaskFinish(Task[] tasks) => HideWaitAnimation(tasks);
        private void SetWaitAnimation(bool flag) => WaitAnimationShow(flag);

        // The reloads of EVRIVOAnnouncement.Refresh.cs: the current page of each list again.
        private Task loadQuotaDataChange() => ReloadPage(NavigatePageNoticeFlag.DataChange);
        private Task loadQuotaNewChange() => ReloadPage(NavigatePageNoticeFlag.QuotaNew);
        private Task loadQuotaStopChange() => ReloadPage(NavigatePageNoticeFlag.QuotaStop);
        private Task loadQuotaInfoChange() => ReloadPage(NavigatePageNoticeFlag.QuotaInfo);
        private Task loadInnerNotice() => ReloadPage(NavigatePageNoticeFlag.Inner);
        /// <summary>
        /// Refetches the list's current page at its stored page size through the common fill, so
        /// the key must already be in _navigatePageInfo. The fill's error string is dropped, and
        /// all the work runs synchronously on the calling thread, so the returned task is already
        /// complete.
        /// </summary>
        private Task ReloadPage(string type)
        {
            GetDateNoticeDataFillErrorMsg(_navigatePageInfo[type].CurrentPage, _navigatePageInfo[type].PageSize, type);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Host of the data-change panes: BindDataChangeNotice looks panes up by the names
        /// notice1_0, notice1_1 and so on, and MarkSelectedButton_Click walks every control in it.
        /// </summary>
        private XtraScrollableControl noticePaneHost => xtraScrollableControl1;

        /// <summary>
        /// Closes the form; LoadQuotaInfoNoticeTask calls it through Invoke when its first request
        /// reports an error.
        /// </summary>
        private void CloseBox() => Close();

        private void ShowDataChangeNoticeEmpty() => hideDataChangePanes();

        /// <summary>
        /// The raw change type from the service is passed through LangTrans, and the translated
        /// text becomes the pane's type label.
        /// </summary>
        private string GetChangeTypeText(string changeType) => LangTrans(changeType);

        /// <summary>
        /// 加载指标信息变更公告异步任务
        /// </summary>
        private Task LoadQuotaInfoNoticeTask()
        {
            // Loads page 1 of the indicator-info list, 20 per page, with no name filter. UI work
            // is marshalled with Invoke, so this can run off the UI thread, and all of it finishes
            // before the method returns a completed task. Any exception, including one thrown
            // through Invoke, is logged and swallowed.
            EvroRel.LogUtil.Info("初始化公告窗口", "加载[指标信息变更]公告");
            try
            {
                var quotaChangeNoticeList = this._proNoticeOperation.GetQuotaChangeNoticeList(1, 20,
                    PlanCommon.NoNameFilter, new string[0], INDICATOR_CHANGE_NOTICE_TYPE.INFO);
                var DataNoticeInfo = quotaChangeNoticeList.Item1;
                var errorMsg = quotaChangeNoticeList.Item2;
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    // A service error closes the whole form on the UI thread rather than leaving
                    // an empty list on screen.
                    this.Invoke(new Action(() => { this.CloseBox(); }));
                    return Task.CompletedTask;
                }

                // Creates this list's paging entry, which later reloads, page turns and SetPage
                // depend on. It exists only if the request succeeded, which includes the case
                // where the notice list is null.
                this._navigatePageInfo[NavigatePageNoticeFlag.QuotaInfo] = new ProNavigatePageInfo
                {
                    CurrentPage = 1,
                    TotalPage = DataNoticeInfo.PageInfo.total_page,
                    PageSize = DataNoticeInfo.PageInfo.page_size,
                };

                // With a null notice list the paging entry stays, but nothing is bound, so the
                // grid and navigator text keep whatever they held before.
                if (DataNoticeInfo.NoticeList == null)
                {
                    EvroRel.LogUtil.Info("初始化公告窗口", "加载[指标信息变更]公告为空");
                    return Task.CompletedTask;
                }

                // Items are appended with the same field mapping QuotaInfoNoticeDataFill uses, so
                // any change to the displayed fields has to be made in both places.
                foreach (var item in DataNoticeInfo.NoticeList)
                {
                    QuotaInfoNoticeShow QuotaInfo = new QuotaInfoNoticeShow();
                    QuotaInfo.QuotaName = item.QuotaName;
                    QuotaInfo.OperateType = item.OperateTypeShow;
                    // OperateDate is parsed with Convert.ToDateTime under the current culture and
                    // reformatted as date-only text; a value it cannot parse throws into the catch
                    // below.
                    QuotaInfo.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyy-MM-dd");
                    QuotaInfo.OperateReason = item.OperateReason;
                    QuotaInfo.Category = item.Category;
                    QuotaInfo.QuotaId = item.QuotaId;
                    QuotaInfo.ChangeAfter = item.ChangeAfter;
                    QuotaInfo.ChangeBefore = item.ChangeBefore;
                    // Each fetched row starts unchecked, and the service's integer HasRead becomes
                    // true only when it equals 1.
                    QuotaInfo.CheckState = false;
                    QuotaInfo.HasRead = item.HasRead == 1;
                    QuotaInfo.UniqueId = item.UniqueId;
                    _quotaInfoNoticeList.Add(QuotaInfo);
                }
                // The binder touches controls, so it is invoked on the UI thread; it also
                // overwrites TotalPage from the same page info.
                this.Invoke(new Action(() => { BindQuotaInfoNotice(DataNoticeInfo); }));
            }
            catch (Exception e)
            {
                EvroRel.LogUtil.Error("初始化公告窗口", "公告加载发生意外错误:", e);
            }
            return Task.CompletedTask;
        }

        #region binders: the page in hand into its grid or panes, the page text into its navigator

        /// <summary>
        /// Binder pattern shared by the three indicator grids and the internal grid: it stores the
        /// total page count, then rewrites the navigator text. That text reads CurrentPage, so
        /// SetPage must already have run for this page, as every fill does before calling its
        /// binder.
        /// </summary>
        private void BindQuotaNewNotice(QuotaChangeNotice DataNoticeInfo)
        {
            _navigatePageInfo[NavigatePageNoticeFlag.QuotaNew].TotalPage = DataNoticeInfo.PageInfo.total_page;
            this.dataNavigator_quotaNewAnnounce.TextStringFormat = PageText(NavigatePageNoticeFlag.QuotaNew);
            BindGrid(this.gridView1, this.gridControl1, _quotaNewNoticeList);
        }

        /// <summary>
        /// The same pattern for the stopped-indicator list, on gridView2 and gridControl2.
        /// </summary>
        private void BindQuotaStopNotice(QuotaChangeNotice DataNoticeInfo)
        {
            _navigatePageInfo[NavigatePageNoticeFlag.QuotaStop].TotalPage = DataNoticeInfo.PageInfo.total_page;
            this.dataNavigator_quotaStopAnnounce.TextStringFormat = PageText(NavigatePageNoticeFlag.QuotaStop);
            BindGrid(this.gridView2, this.gridControl2, _quotaStopNoticeList);
        }

        /// <summary>
        /// The same pattern for indicator-info changes, on gridView3 and gridControl3; both the
        /// startup loader and the page fill call it.
        /// </summary>
        private void BindQuotaInfoNotice(QuotaChangeNotice DataNoticeInfo)
        {
            _navigatePageInfo[NavigatePageNoticeFlag.QuotaInfo].TotalPage = DataNoticeInfo.PageInfo.total_page;
            this.dataNavigator_infoAnnounce.TextStringFormat = PageText(NavigatePageNoticeFlag.QuotaInfo);
            BindGrid(this.gridView3, this.gridControl3, _quotaInfoNoticeList);
        }

        /// <summary>
        /// The same pattern for internal notices, on gridView4 and gridControl4.
        /// </summary>
        private void BindInnerNotice(ProInnerNotice DataNoticeInfo)
        {
            _navigatePageInfo[NavigatePageNoticeFlag.Inner].TotalPage = DataNoticeInfo.PageInfo.total_page;
            this.dataNavigator_innerNotice.TextStringFormat = PageText(NavigatePageNoticeFlag.Inner);
            BindGrid(this.gridView4, this.gridControl4, _innerNoticeList);
        }

        /// <summary>
        /// Assigns the list as data source and calls RefreshDataSource, so the grid rereads a list
        /// instance that the fills clear and refill in place. Columns are sized only when there are
        /// rows: each one is best-fit to its content, then every column except CheckState gets 36
        /// more, so a column fitted to 80 ends at 116.
        /// </summary>
        private void BindGrid(GridView gridView, DevExpress.XtraGrid.GridControl gridControl, System.Collections.IList list)
        {
            gridControl.DataSource = list;
            gridControl.RefreshDataSource();
            if (list.Count > 0)
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    column.BestFit();
                    if (column.FieldName != "CheckState")
                    {
                        column.Width += 36;
                    }
                }
            }
        }

        /// <summary>
        /// Fills one pane per item of _dataChangeNoticeList in order, where pane i is the control
        /// named notice1_i in noticePaneHost. Each of those names must exist as a
        /// DataChangeNoticePane up to the page size, or the cast yields null and the property set
        /// throws. TotalPage is stored first, and the navigator text is set last.
        /// </summary>
        private void BindDataChangeNotice(ProDataChangeNotice DataNoticeInfo)
        {
            _navigatePageInfo[NavigatePageNoticeFlag.DataChange].TotalPage = DataNoticeInfo.PageInfo.total_page;
            int index = 0;
            foreach (DataChangeNoticeShow dataChangeNoticeShow in this._dataChangeNoticeList)
            {
                // The pane lookup is by control name, so the number of panes in the host limits
                // how many items one page can show.
                DataChangeNoticePane dataChangeNoticePane = this.noticePaneHost.Controls[string.Format("notice1_{0}", index)] as DataChangeNoticePane;
                dataChangeNoticePane.Visible = true;
                dataChangeNoticePane.TypeText = this.GetChangeTypeText(dataChangeNoticeShow.ChangeType);
                dataChangeNoticePane.DescriptionText = dataChangeNoticeShow.ChangeDescription;
                // The link is written as both the target and the visible text of the pane's href
                // markup.
                dataChangeNoticePane.LinkText = string.Format("<href={0}>{1}", dataChangeNoticeShow.Link, dataChangeNoticeShow.Link);
                dataChangeNoticePane.ReasonText = dataChangeNoticeShow.ChangeReason;
                dataChangeNoticePane.TimeText = dataChangeNoticeShow.EffectiveTime;
                dataChangeNoticePane.HasRead = dataChangeNoticeShow.HasRead;
                dataChangeNoticePane.Checked = dataChangeNoticeShow.CheckState;
                // The pane's Tag carries the notice's UniqueId, which MarkSelectedButton_Click
                // reads back from checked panes.
                dataChangeNoticePane.Tag = dataChangeNoticeShow.UniqueId;
                index++;
            }
            //需要隐藏掉剩余的dataChangeNoticePane
            for (int i = index; i < _navigatePageInfo[NavigatePageNoticeFlag.DataChange].PageSize; i++)
            {
                (this.noticePaneHost.Controls[string.Format("notice1_{0}", i)] as DataChangeNoticePane).Visible = false;
            }
            // Example: with PageSize 20 and seven items, panes notice1_0 to notice1_6 are filled
            // and shown, and notice1_7 to notice1_19 are hidden by the loop above.
            this.dataNavigator_dataChange.TextStringFormat = PageText(NavigatePageNoticeFlag.DataChange);
        }

        /// <summary>
        /// Translates the format with LangTrans, then fills in the current and total page from
        /// _navigatePageInfo; with the untranslated format, page 2 of 5 reads 第 2 页，共 5 页.
        /// </summary>
        private string PageText(string type) => string.Format(LangTrans(PageTextFormat), _navigatePageInfo[type].CurrentPage, _navigatePageInfo[type].TotalPage);

        #endregion

        #region page fills: fetch a page, refill its list, bind it; the error text or ""

        /// <summary>
        /// Common entry for every fetch: it dispatches by list key to the matching fill. An unknown
        /// key loads nothing and returns an empty string, which callers treat as success.
        /// </summary>
        private string GetDateNoticeDataFillErrorMsg(int current, int pageSize, string type)
        {
            if (type == NavigatePageNoticeFlag.DataChange)
                return DataChangeNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.Inner)
                return InnerNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.QuotaNew)
                return QuotaNewNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.QuotaStop)
                return QuotaStopNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.QuotaInfo)
                return QuotaInfoNoticeDataFill(current, pageSize);
            return string.Empty;
        }

        /// <summary>
        /// Records the page that was actually loaded. Each fill calls this only after a successful
        /// fetch and before binding, so a failed fetch leaves the old page numbers in place.
        /// </summary>
        private void SetPage(string type, int current, int pageSize)
        {
            this._navigatePageInfo[type].CurrentPage = current;
            this._navigatePageInfo[type].PageSize = pageSize;
        }

        /// <summary>
        /// Fetches one page of data-change notices and rebuilds _dataChangeNoticeList from it. A
        /// service error returns before the list is cleared, so the panes keep showing the previous
        /// page. Any exception is logged and its message is returned as the error.
        /// </summary>
        private string DataChangeNoticeDataFill(int current, int pageSize)
        {
            EvroRel.LogUtil.Info("EVRIVOAnnouncement", "执行 UpdateDataChangeNotice 加载数据更新通知内容");
            try
            {
                (ProDataChangeNotice data, string ErrorMsg, int code) value = this._proNoticeOperation.GetDataChangeNoticeList(current, pageSize);
                ProDataChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this._dataChangeNoticeList.Clear();
                // NoticeList is iterated without a null check; if it is null, the loop throws and
                // the catch below returns the exception's message.
                foreach (var item in DataNoticeInfo.NoticeList)
                {
                    DataChangeNoticeShow dataChangeNoticeShow = new DataChangeNoticeShow();
                    dataChangeNoticeShow.ChangeType = item.ChangeType;
                    dataChangeNoticeShow.ChangeDescription = item.ChangeDescription;
                    dataChangeNoticeShow.ChangeReason = item.ChangeReason;
                    dataChangeNoticeShow.EffectiveTime = item.EffectiveTime;
                    dataChangeNoticeShow.Link = item.Link;
                    //这里需要将Int转为bool类型
                    dataChangeNoticeShow.HasRead = item.HasRead == 1;
                    dataChangeNoticeShow.UniqueId = item.UniqueId;
                    this._dataChangeNoticeList.Add(dataChangeNoticeShow);
                }
                // SetPage must run before the binder, because BindDataChangeNotice reads PageSize
                // to decide how many panes to hide and PageText reads CurrentPage.
                SetPage(NavigatePageNoticeFlag.DataChange, current, pageSize);
                BindDataChangeNotice(DataNoticeInfo);
                return string.Empty;
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("EVRIVOAnnouncement", "执行 UpdateDataChangeNotice 加载数据更新通知内容 出错", ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Fetches one page of internal notices into _innerNoticeList, with the same order as the
        /// data-change fill: error check, clear, refill, SetPage, bind.
        /// </summary>
        private string InnerNoticeDataFill(int current, int pageSize)
        {
            EvroRel.LogUtil.Info("EVRIVOAnnouncement", "执行 加载内部通知公告内容");
            try
            {
                (ProInnerNotice data, string ErrorMsg, int code) value = this._proNoticeOperation.GetInnerNoticeList(current, pageSize);
                ProInnerNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this._innerNoticeList.Clear();
                foreach (var item in DataNoticeInfo.InnerNoticeList)
                {
                    // RenewDate is read as Unix seconds in UTC; FromUnixTimeSeconds throws for
                    // values outside its range, and the catch turns that into the returned error.
                    var start = DateTimeOffset.FromUnixTimeSeconds(item.RenewDate);
                    //转为当地时间
                    start = start.ToLocalTime();
                    // The date is shown date-only in the PlanCommon.振中格式 format. UniqueId takes
                    // the ID field, which MarkSelectedButton_Click turns into text with ToString,
                    // and has_read counts as read only when it is 1.
                    this._innerNoticeList.Add(new InnerNoticeShow
                    {
                        Title = item.Title,
                        RenewDate = start.DateTime.ToString(PlanCommon.振中格式),
                        HasRead = item.has_read == 1,
                        UniqueId = item.ID,
                        Link = item.URL
                    });
                }
                SetPage(NavigatePageNoticeFlag.Inner, current, pageSize);
                BindInnerNotice(DataNoticeInfo);
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("EVRIVOAnnouncement", "执行 UpdateInnerNotice 加载内部通知公告内容 出错", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Fetches one page of newly added indicators, filtered by _quotaNewSearchText, which holds
        /// the text last applied by search or reset. The list is cleared only after the error
        /// check.
        /// </summary>
        private string QuotaNewNoticeDataFill(int current, int pageSize)
        {
            EvroRel.LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标新增公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this._proNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this._quotaNewSearchText, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.FOCUS_NEW);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this._quotaNewNoticeList.Clear();
                // A null NoticeList is accepted here: the list stays empty, and SetPage and
                // binding still run, so the grid shows no rows and the navigator shows the new
                // page.
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaNewNoticeShow QuotaNew = new QuotaNewNoticeShow();
                        QuotaNew.QuotaName = item.QuotaName;
                        // The service's OperateDate becomes the launch date, parsed under the
                        // current culture as in the other indicator fills.
                        QuotaNew.LaunchDate = Convert.ToDateTime(item.OperateDate).ToString("yyy-MM-dd");
                        QuotaNew.Frequency = item.Frequency;
                        QuotaNew.Category = item.Category;
                        QuotaNew.TypeAllName = item.TypeAllName;
                        QuotaNew.CheckState = false;
                        QuotaNew.HasRead = item.HasRead == 1;
                        QuotaNew.UniqueId = item.UniqueId;
                        this._quotaNewNoticeList.Add(QuotaNew);
                    }
                }
                SetPage(NavigatePageNoticeFlag.QuotaNew, current, pageSize);
                BindQuotaNewNotice(DataNoticeInfo);
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标新增公告内容 出错", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same flow as the new-indicator fill, for stopped indicators: it is filtered by
        /// _quotaStopSearchText, and each row also carries the operation type, reason and
        /// replacement info.
        /// </summary>
        private string QuotaStopNoticeDataFill(int current, int pageSize)
        {
            EvroRel.LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标停用公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this._proNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this._quotaStopSearchText, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.FOCUS_STOP);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this._quotaStopNoticeList.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaStopNoticeShow QuotaStop = new QuotaStopNoticeShow();
                        QuotaStop.QuotaId = item.QuotaId;
                        QuotaStop.QuotaName = item.QuotaName;
                        QuotaStop.OperateType = item.OperateTypeShow;
                        QuotaStop.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyy-MM-dd");
                        QuotaStop.OperateReason = item.OperateReason;
                        QuotaStop.ReplaceInfo = item.ReplaceInfo;
                        QuotaStop.Frequency = item.Frequency;
                        QuotaStop.Category = item.Category;
                        QuotaStop.TypeAllName = item.TypeAllName;
                        QuotaStop.CheckState = false;
                        QuotaStop.HasRead = item.HasRead == 1;
                        QuotaStop.UniqueId = item.UniqueId;
                        this._quotaStopNoticeList.Add(QuotaStop);
                    }
                }
                SetPage(NavigatePageNoticeFlag.QuotaStop, current, pageSize);
                BindQuotaStopNotice(DataNoticeInfo);
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标停用公告内容 出错", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same flow for indicator-info changes, filtered by _quotaInfoSearchText; the item mapping
        /// matches LoadQuotaInfoNoticeTask, including before and after values.
        /// </summary>
        private string QuotaInfoNoticeDataFill(int current, int pageSize)
        {
            EvroRel.LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标信息变更公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this._proNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this._quotaInfoSearchText, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.INFO);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this._quotaInfoNoticeList.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaInfoNoticeShow QuotaInfo = new QuotaInfoNoticeShow();
                        QuotaInfo.QuotaName = item.QuotaName;
                        QuotaInfo.OperateType = item.OperateTypeShow;
                        QuotaInfo.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyy-MM-dd");
                        QuotaInfo.OperateReason = item.OperateReason;
                        QuotaInfo.Category = item.Category;
                        QuotaInfo.QuotaId = item.QuotaId;
                        QuotaInfo.ChangeAfter = item.ChangeAfter;
                        QuotaInfo.ChangeBefore = item.ChangeBefore;
                        QuotaInfo.CheckState = false;
                        QuotaInfo.HasRead = item.HasRead == 1;
                        QuotaInfo.UniqueId = item.UniqueId;
                        this._quotaInfoNoticeList.Add(QuotaInfo);
                    }
                }
                SetPage(NavigatePageNoticeFlag.QuotaInfo, current, pageSize);
                BindQuotaInfoNotice(DataNoticeInfo);
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标信息变更公告内容 出错", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        #endregion

        #region paging: each navigator's Tag names its list

        /// <summary>
        /// 点击左右按钮切换页面
        /// </summary>
        private void Navigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The navigator's Tag names its list. The page is turned first, then the text is
            // rewritten from _navigatePageInfo even when the turn failed, and any error is shown
            // as an AntdUI message with 3 passed as its last argument.
            DataNavigator navigator = sender as DataNavigator;
            string type = navigator.Tag.ToString();
            string ErrorMsg = this.TurnPage(e.Button, type).ErrorMsg;
            navigator.TextStringFormat = PageText(type);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }

        /// <summary>
        /// 返回 当前页、总页数 和 错误信息
        /// </summary>
        private (int CurrentPage, int TotalPage, string ErrorMsg) TurnPage(NavigatorButton buttonSource, string type)
        {
            // The button's enum name selects the move. Any button type not listed below leaves the
            // page number unchanged, and the current page is simply fetched again.
            string ButtonStr = buttonSource.ButtonType.ToString();
            int currentNum = this._navigatePageInfo[type].CurrentPage;
            int totalNum = this._navigatePageInfo[type].TotalPage;
            int pageSize = this._navigatePageInfo[type].PageSize;
            // Page number, total and size are read before the fetch, so the total returned in the
            // tuple is the one stored by the previous bind, not the one the fetch may set.
            var ErrorMsg = string.Empty;
            switch (ButtonStr)
            {
                case "NextPage":
                    // Next and previous stay within 1 and TotalPage: on page 3 of 3, NextPage
                    // stays at 3, and page 3 is fetched again.
                    currentNum += currentNum < totalNum ? 1 : 0;
                    break;
                case "PrevPage":
                    currentNum -= currentNum > 1 ? 1 : 0;
                    break;
                case "First":
                    currentNum = 1;
                    break;
                case "Last":
                    // Last jumps to the stored TotalPage, which the most recent bind took from the
                    // service's page info.
                    currentNum = totalNum;
                    break;
            }
            // The fetch runs even when the page number did not change, so a click that hits a
            // boundary still refreshes the list.
            ErrorMsg = this.GetDateNoticeDataFillErrorMsg(currentNum, pageSize, type);
            // CurrentPage is set to the target even if the fill failed and its own SetPage did not
            // run; the navigator text then names that page while the list still holds the previous
            // one.
            this._navigatePageInfo[type].CurrentPage = currentNum;

            return (currentNum, totalNum, ErrorMsg);
        }

        #endregion

        #region mark read, search, reset: each button's Tag names its list

        private void MarkSelectedButton_Click(object sender, EventArgs e)
        {
            // The button's Tag names the list. For the grid lists, the ids sent are those of every
            // unread notice in the list in hand, meaning the current page, whatever the rows'
            // CheckState; when all are read, no request is made.
            string text = ((SimpleButton)sender).Tag.ToString();
            if (text == NavigatePageNoticeFlag.QuotaNew)
            {
                List<string> unreadIds = (from x in _quotaNewNoticeList
                where !x.HasRead
                select x).Select((QuotaNewNoticeShow x) => x.UniqueId).ToList<string>();
                if (unreadIds.Count == 0)
                {
                    return;
                }
                // All three indicator lists share read type 2, while data changes use 1 and
                // internal notices use 0.
                MarkNoticesAsRead(ReadTypeQuota, NavigatePageNoticeFlag.QuotaNew, unreadIds);
            }
            else if (text == NavigatePageNoticeFlag.QuotaStop)
            {
                List<string> unreadIds = (from x in _quotaStopNoticeList
                where !x.HasRead
                select x).Select((QuotaStopNoticeShow x) => x.UniqueId).ToList<string>();
                if (unreadIds.Count == 0)
                {
                    return;
                }
                MarkNoticesAsRead(ReadTypeQuota, NavigatePageNoticeFlag.QuotaStop, unreadIds);
            }
            else if (text == NavigatePageNoticeFlag.QuotaInfo)
            {
                List<string> unreadIds = (from x in _quotaInfoNoticeList
                where !x.HasRead
                select x).Select((QuotaInfoNoticeShow x) => x.UniqueId).ToList<string>();
                if (unreadIds.Count == 0)
                {
                    return;
                }
                MarkNoticesAsRead(ReadTypeQuota, NavigatePageNoticeFlag.QuotaInfo, unreadIds);
            }
            else if (text == NavigatePageNoticeFlag.DataChange)
            {
                // Data-change panes are chosen by their Checked box instead. Every control in
                // noticePaneHost is cast to DataChangeNoticePane, so the host must hold nothing
                // else, and a hidden pane still counts if it is checked.
                List<string> checkedIds = new List<string>();
                foreach (DataChangeNoticePane dataChangeNoticePane in this.noticePaneHost.Controls)
                {
                    if (dataChangeNoticePane.Checked)
                    {
                        checkedIds.Add(dataChangeNoticePane.Tag.ToString());
                    }
                }
                if (checkedIds.Count == 0)
                {
                    return;
                }
                MarkNoticesAsRead(ReadTypeDataChange, NavigatePageNoticeFlag.DataChange, checkedIds);
            }
            else if (text == NavigatePageNoticeFlag.Inner)
            {
                // Internal notice ids are turned into text with ToString before being sent.
                List<string> unreadIds = (from x in _innerNoticeList
                where !x.HasRead
                select x).Select((InnerNoticeShow x) => x.UniqueId.ToString()).ToList<string>();
                if (unreadIds.Count == 0)
                {
                    return;
                }
                MarkNoticesAsRead(ReadTypeInner, NavigatePageNoticeFlag.Inner, unreadIds);
            }
        }

        private void MarkAllButton_Click(object sender, EventArgs e)
        {
            // Mark-all passes only the read type, so any of the three indicator grids sends the
            // same request; only the list whose button was clicked is reloaded afterwards.
            string text = ((SimpleButton)sender).Tag.ToString();
            if (text == NavigatePageNoticeFlag.QuotaNew || text == NavigatePageNoticeFlag.QuotaStop || text == NavigatePageNoticeFlag.QuotaInfo)
            {
                this.MarkAllNoticesAsRead(ReadTypeQuota, text);
            }
            else if (text == NavigatePageNoticeFlag.DataChange)
            {
                this.MarkAllNoticesAsRead(ReadTypeDataChange, text);
            }
            else if (text == NavigatePageNoticeFlag.Inner)
            {
                this.MarkAllNoticesAsRead(ReadTypeInner, text);
            }
        }

        /// <summary>
        /// Sends the chosen ids with the third argument false. On success it reloads the list's
        /// current page, so HasRead and the bold rows update, and it shows the success toast only
        /// if that reload also worked. Errors from either step appear translated in a message box,
        /// and exceptions are only logged.
        /// </summary>
        private void MarkNoticesAsRead(string noticeMark, string panelName, List<string> noticeGuidList)
        {
            try
            {
                (string errorMsg, int _) = _proNoticeOperation.MarkNoticeAsRead(noticeMark, noticeGuidList, false);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errorMsg), Basis.TransMsg("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The reload reuses the stored page and size, so the user stays on the same
                    // page after marking.
                    int currentPage = this._navigatePageInfo[panelName].CurrentPage;
                    int pageSize = this._navigatePageInfo[panelName].PageSize;
                    errorMsg = this.GetDateNoticeDataFillErrorMsg(currentPage, pageSize, panelName);
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        XtraMessageBox.Show(this, Basis.TransMsg(errorMsg), Basis.TransMsg("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        AntMessage.success(this, Basis.TransMsg("操作成功"), this.Font, new int?(3));
                    }
                }
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.WriteLog("标记已读", ex);
            }
        }

        /// <summary>
        /// Differs from MarkNoticesAsRead only in sending an empty id list with the third argument
        /// true; the reload and messages that follow are the same.
        /// </summary>
        private void MarkAllNoticesAsRead(string noticeMark, string panelName)
        {
            try
            {
                (string errorMsg, int _) = _proNoticeOperation.MarkNoticeAsRead(noticeMark, new List<string>(), true);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errorMsg), Basis.TransMsg("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    int currentPage = this._navigatePageInfo[panelName].CurrentPage;
                    int pageSize = this._navigatePageInfo[panelName].PageSize;
                    errorMsg = this.GetDateNoticeDataFillErrorMsg(currentPage, pageSize, panelName);
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        XtraMessageBox.Show(this, Basis.TransMsg(errorMsg), Basis.TransMsg("提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        AntMessage.success(this, Basis.TransMsg("操作成功"), this.Font, new int?(3));
                    }
                }
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.WriteLog("全部标记已读", ex);
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            // Stores the box text in the field its fill reads, then loads page 1 at 20 per page,
            // which replaces any page size set before. The returned error is ignored, so a failed
            // search leaves the grid and page state unchanged.
            string text = ((SimpleButton)sender).Tag.ToString();
            if (text == NavigatePageNoticeFlag.QuotaNew)
            {
                this._quotaNewSearchText = this.textEdit_quotaNewSearch.Text;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaNew);
            }
            else if (text == NavigatePageNoticeFlag.QuotaStop)
            {
                this._quotaStopSearchText = this.textEdit_quotaStopSearch.Text;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaStop);
            }
            else if (text == NavigatePageNoticeFlag.QuotaInfo)
            {
                // The indicator-info filter is taken from textEdit_dataChangeSearch.
                this._quotaInfoSearchText = this.textEdit_dataChangeSearch.Text;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaInfo);
            }
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            string text = ((SimpleButton)sender).Tag.ToString();
            // Reset puts both the box and the stored filter back to PlanCommon.NoNameFilter, then
            // reloads page 1 at 20 per page, again ignoring the returned error.
            if (text == NavigatePageNoticeFlag.QuotaNew)
            {
                this.textEdit_quotaNewSearch.Text = PlanCommon.NoNameFilter;
                this._quotaNewSearchText = PlanCommon.NoNameFilter;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaNew);
            }
            else if (text == NavigatePageNoticeFlag.QuotaStop)
            {
                this.textEdit_quotaStopSearch.Text = PlanCommon.NoNameFilter;
                this._quotaStopSearchText = PlanCommon.NoNameFilter;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaStop);
            }
            else if (text == NavigatePageNoticeFlag.QuotaInfo)
            {
                this.textEdit_dataChangeSearch.Text = PlanCommon.NoNameFilter;
                this._quotaInfoSearchText = PlanCommon.NoNameFilter;
                this.GetDateNoticeDataFillErrorMsg(1, 20, NavigatePageNoticeFlag.QuotaInfo);
            }
        }

        private void SearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a search box presses the button assigned to that box's list:
            // simpleButton11, simpleButton13 or simpleButton12. Other keys and other Tags do
            // nothing.
            if (e.KeyCode == Keys.Return)
            {
                string text = ((TextEdit)sender).Tag.ToString();
                if (text == NavigatePageNoticeFlag.QuotaNew)
                {
                    this.simpleButton11.PerformClick();
                }
                else if (text == NavigatePageNoticeFlag.QuotaStop)
                {
                    this.simpleButton13.PerformClick();
                }
                else if (text == NavigatePageNoticeFlag.QuotaInfo)
                {
                    this.simpleButton12.PerformClick();
                }
            }
        }

        /// <summary>Unread notices are drawn bold.</summary>
        private void GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // The row handle is used as the index into the list, which holds only while the grid's
            // row order matches the list's order. Negative handles and handles past the end of the
            // list are skipped, and a grid whose Tag names no grid list is left unstyled.
            GridView gridView = sender as GridView;
            int rowHandle = e.RowHandle;
            Font font = e.Appearance.GetFont();
            string text = gridView.Tag.ToString();
            if (text == NavigatePageNoticeFlag.QuotaNew)
            {
                if (rowHandle >= 0 && rowHandle < this._quotaNewNoticeList.Count && !this._quotaNewNoticeList[rowHandle].HasRead)
                {
                    // For each unread row, a new bold Font is built from that row's current font
                    // family and size.
                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else if (text == NavigatePageNoticeFlag.QuotaStop)
            {
                if (rowHandle >= 0 && rowHandle < this._quotaStopNoticeList.Count && !this._quotaStopNoticeList[rowHandle].HasRead)
                {
                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else if (text == NavigatePageNoticeFlag.QuotaInfo)
            {
                if (rowHandle >= 0 && rowHandle < this._quotaInfoNoticeList.Count && !this._quotaInfoNoticeList[rowHandle].HasRead)
                {
                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else if (text == NavigatePageNoticeFlag.Inner)
            {
                if (rowHandle >= 0 && rowHandle < this._innerNoticeList.Count && !this._innerNoticeList[rowHandle].HasRead)
                {
                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
        }

        private void EVRIVOAnnouncement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches this form's handler from Basis.UserChanged, so the event stops calling into
            // the closed form.
            Basis.UserChanged -= this.UserChanged;
        }

        #endregion
    }

    /// <summary>Keys of the notice lists: paging state, and the Tag of each list's grid, navigator and buttons.</summary>
    internal static class NavigatePageNoticeFlag
    {
        /// <summary>
        /// The Inner key's value is InnerNotice, so Tags and lookups must use these values rather
        /// than the field names.
        /// </summary>
        public const string QuotaNew = "QuotaNew", QuotaStop = "QuotaStop", QuotaInfo = "QuotaInfo", DataChange = "DataChange", Inner = "InnerNotice";
    }
}

namespace LanvoVia.UI
{
    /// <summary>
    /// Shared constants: the empty name filter the notice requests start from and are reset to, and
    /// the date format for internal notices.
    /// </summary>
    internal static class PlanCommon
    {
        /// <summary>The indicator-name filter of a notice list before any search: none.</summary>
        public const string NoNameFilter = "";
        /// <summary>Date format of internal notices.</summary>
        public const string 振中格式 = "yyyy-MM-dd";
    }
}

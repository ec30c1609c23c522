/*
 * Loads and pages the announcement form's five notice lists: data-change notices, inner notices,
 * and three kinds of quota notices (new, stopped and info-changed). Each fill method asks
 * ProNoticeOperation for one page and returns its error text if the request fails. Otherwise it
 * rebuilds the matching show-list, binds it to a grid (or to named panes for data changes) and
 * widens the columns. NoticeTriggerPageDict holds the current page, total pages and page size for
 * each notice type; the two-argument quota overloads write all three fields. The navigator click
 * handlers read that state, step the page in GetTriggerDNNavigaorProperty, refetch through
 * GetDateNoticeDataFillErrorMsg with text refresh turned off, then write the navigator text
 * themselves and show any returned error.
 */
using System;
using System.Collections.Generic;
using GalmeDor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using ElveMex;
using BrabeLia.Common;
using EVRIVOVersionTransfer;
using EVRIVOVersionTransfer.Models;
using EvroRel;
using static LanvoVia.ADDINCommon;
using EVRIVOAddinCommon;
using EVRIVOSystemSetting;
using SMMSQMcollect;
using SMMSQMcollect.Models;
using AntMessage = AntdUI.Message;

namespace LanvoVia
{
    public partial class EVRIVOAnnouncement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fetches the first page of info-change quota notices (page 1, 20 rows, all time ranges).
        /// It seeds the QuotaInfo entry of NoticeTriggerPageDict with a new ProNavigatePageInfo, so
        /// the QuotaInfo navigator and the two-argument reload have paging state to read and
        /// overwrite. Rows are appended to LstQuotaInfoShow and the columns of gvQuotaInfo are
        /// best-fitted, but the grid's DataSource is not assigned here. The work runs
        /// synchronously. The returned task is always already completed, whether the load
        /// succeeded, showed an error or logged an exception.
        /// </summary>
        private System.Threading.Tasks.Task 加载指标信息变更消息数据量()
        {
            LogUtil.Info("EVRIVOAnnouncement", "开始执行 加载指标信息变更消息数据量");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(1, 20, TimeSelect.全部, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.信息变更通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    // The error is raised through Invoke so the AntdUI message runs on the thread
                    // that owns the form. The method then returns before the page dictionary is
                    // touched, so a failed first load leaves no QuotaInfo entry behind.
                    this.Invoke((Action)(() => { AntMessage.error(this, ErrorMsg, this.Font, new int?(3)); }));
                    return System.Threading.Tasks.Task.CompletedTask;
                }

                // Assigning through the indexer creates or replaces the entry. A repeated call
                // therefore resets CurrentPage to 1 and takes total_page and page_size from the
                // server's answer rather than from the 20 that was requested.
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaInfo] = new ProNavigatePageInfo
                {
                    CurrentPage = 1,
                    TotalPage = DataNoticeInfo.PageInfo.total_page,
                    PageSize = DataNoticeInfo.PageInfo.page_size,
                };

                // A null list means there is nothing to show, but the paging entry above is still
                // kept. A non-null empty list falls through: it adds nothing and still runs the
                // column fit below.
                if (DataNoticeInfo.NoticeList == null)
                {
                    LogUtil.Info("EVRIVOAnnouncement", "执行 加载指标变更公告数量 结束");
                    return System.Threading.Tasks.Task.CompletedTask;
                }

                foreach (var item in DataNoticeInfo.NoticeList)
                {
                    QuotaInfoNoticeShow QuotaInfo = new QuotaInfoNoticeShow();
                    QuotaInfo.QuotaName = item.QuotaName;
                    QuotaInfo.OperateType = item.OperateTypeShow;
                    // OperateDate is parsed with Convert.ToDateTime and rewritten as year, month
                    // and day followed by Chinese unit characters, with no leading zeros on month
                    // or day. A value that cannot be parsed throws, which ends the whole load in
                    // the catch.
                    QuotaInfo.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                    QuotaInfo.OperateReason = item.OperateReason;
                    QuotaInfo.Category = item.Category;
                    QuotaInfo.QuotaId = item.QuotaId;
                    QuotaInfo.ChangeAfter = item.ChangeAfter;
                    QuotaInfo.ChangeBefore = item.ChangeBefore;
                    QuotaInfo.CheckState = false;
                    // Read state arrives as an integer. Only 1 counts as read; every other value,
                    // including 0 and negatives, becomes unread.
                    QuotaInfo.HasRead = item.HasRead == 1;
                    QuotaInfo.UniqueId = item.UniqueId;
                    LstQuotaInfoShow.Add(QuotaInfo);
                }
                // Column sizing touches grid controls, so it is marshalled onto the form's UI
                // thread with Invoke, like the error message above.
                this.Invoke((Action)(() =>
                {
                    if (this.LstQuotaInfoShow != null)
                    {
                        // Each column is first sized to its content. Every column except
                        // CheckState then gets 36 more pixels: a column fitted to 80 ends at 116,
                        // while the CheckState checkbox column keeps its fitted width.
                        foreach (GridColumn column in gvQuotaInfo.Columns)
                        {
                            column.BestFit();
                            if (column.FieldName != "CheckState")
                            {
                                column.Width += 36;
                            }
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Exceptions here, such as an unparsable date or a null PageInfo, are only logged.
                // The user sees no message, and the task still completes normally.
                LogUtil.Error("EVRIVOAnnouncement", "加载指标变更公告数量 出错 ", ex);
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }


        /// <summary>
        /// 获取数据公告数据列表
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="type"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string GetDateNoticeDataFillErrorMsg(int current, int pageSize, string type, bool TriggerScoure = true)
        {
            // Routes a navigator page request to the fill method for the given
            // NavigatePageNoticeFlag and passes TriggerScoure through. The three quota types go to
            // the three-argument overloads, which refresh at most the navigator text and leave
            // NoticeTriggerPageDict and the navigator DataSource alone.
            if (type == NavigatePageNoticeFlag.DataChange)
                return DataChangeNoticeDataFill(current, pageSize, TriggerScoure);
            else if (type == NavigatePageNoticeFlag.Inner)
                return InnerNoticeDataFill(current, pageSize, TriggerScoure);
            else if (type == NavigatePageNoticeFlag.QuotaNew)
                return QuotaNewNoticeDataFill(current, pageSize, TriggerScoure);
            else if (type == NavigatePageNoticeFlag.QuotaStop)
                return QuotaStopNoticeDataFill(current, pageSize, TriggerScoure);
            else if (type == NavigatePageNoticeFlag.QuotaInfo)
                return QuotaInfoNoticeDataFill(current, pageSize, TriggerScoure);
            // For a type that matches none of the five flags, nothing is fetched and TimeSelect.全部
            // is handed back as the result string.
            return TimeSelect.全部;
        }

        /// <summary>
        /// Chooses among the two-argument quota overloads. Unlike the navigator path, these also
        /// rebuild the navigator's page list and record the current page, page size and total pages
        /// in NoticeTriggerPageDict.
        /// </summary>
        private string QuotaNoticeDataFill(int current, int pageSize, string type, bool TriggerScoure = true)
        {
            if (type == NavigatePageNoticeFlag.QuotaNew)
                return QuotaNewNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.QuotaStop)
                return QuotaStopNoticeDataFill(current, pageSize);
            else if (type == NavigatePageNoticeFlag.QuotaInfo)
                return QuotaInfoNoticeDataFill(current, pageSize);
            // Types other than the three quota flags fetch nothing and get TimeSelect.全部 back.
            return TimeSelect.全部;
        }

        /// <summary>
        /// 获取数据公告数据列表
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string DataChangeNoticeDataFill(int current, int pageSize, bool TriggerScoure)
        {
            // Shows one page of data-change notices in fixed DataChangeNoticePane controls instead
            // of a grid. The panes must be named ucDataChangeNoticePane0 through
            // ucDataChangeNoticePane{pageSize-1} inside scrollableDataNotice. If a pane is
            // missing, the as-cast yields null, setting Visible throws, and the catch returns that
            // exception's message. This method neither reads nor writes NoticeTriggerPageDict.
            LogUtil.Info("EVRIVOAnnouncement", "执行 UpdateDataChangeNotice 加载数据更新通知内容");
            try
            {
                (ProDataChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetDataChangeNoticeList(current, pageSize);
                ProDataChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                // Clearing before refilling keeps lstDataChangeNotice equal to just the requested
                // page. The pane loop below relies on this, because its index pairs list position
                // with pane name.
                this.lstDataChangeNotice.Clear();

                // NoticeList is enumerated without a null check, so a null list ends in the catch
                // and its message is returned.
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
                    this.lstDataChangeNotice.Add(dataChangeNoticeShow);
                }



                // index pairs the n-th notice with pane n, and after the loop it equals the number
                // of notices shown. With pageSize 10 and 7 notices, panes 0 to 6 are filled and
                // made visible, and the loop below hides panes 7 to 9.
                int index = 0;
                foreach (DataChangeNoticeShow dataChangeNoticeShow in this.lstDataChangeNotice)
                {
                    string dataChangeNoticePaneName = string.Format("ucDataChangeNoticePane{0}", index);
                    DataChangeNoticePane dataChangeNoticePane = this.scrollableDataNotice.Controls[dataChangeNoticePaneName] as DataChangeNoticePane;
                    dataChangeNoticePane.Visible = true;
                    // The pane shows the text that GetChangeTypeText derives from ChangeType, not
                    // the raw value.
                    dataChangeNoticePane.TypeText = this.GetChangeTypeText(dataChangeNoticeShow.ChangeType);
                    dataChangeNoticePane.DescriptionText = dataChangeNoticeShow.ChangeDescription;
                    // The link is wrapped in an href-style tag, with the same value used as both
                    // the target and the visible text.
                    dataChangeNoticePane.LinkText = string.Format("<href={0}>{1}", dataChangeNoticeShow.Link, dataChangeNoticeShow.Link);
                    dataChangeNoticePane.ReasonText = dataChangeNoticeShow.ChangeReason;
                    dataChangeNoticePane.TimeText = dataChangeNoticeShow.EffectiveTime;
                    dataChangeNoticePane.HasRead = dataChangeNoticeShow.HasRead;
                    // CheckState is not assigned when the show objects are built above, so the
                    // pane takes whatever default DataChangeNoticeShow carries.
                    dataChangeNoticePane.Checked = dataChangeNoticeShow.CheckState;
                    // The pane's Tag carries the notice's UniqueId, so the notice's identity stays
                    // attached to the pane that shows it.
                    dataChangeNoticePane.Tag = dataChangeNoticeShow.UniqueId;
                    index++;
                }
                //需要隐藏掉剩余的dataChangeNoticePane
                for (int i = index; i < pageSize; i++)
                {
                    // On a page shorter than pageSize, hiding the leftover panes keeps notices
                    // from an earlier, fuller page off the screen.
                    string dataChangeNoticePaneName = string.Format("ucDataChangeNoticePane{0}", i);
                    DataChangeNoticePane dataChangeNoticePane = this.scrollableDataNotice.Controls[dataChangeNoticePaneName] as DataChangeNoticePane;
                    dataChangeNoticePane.Visible = false;
                }
                if (TriggerScoure)
                {
                    // When TriggerScoure is false, as on the navigator path, the caller writes
                    // this text itself. The resource format, shared with the quota-new navigator,
                    // gets the current page as argument 0 and the server's total_page as argument
                    // 1.
                    this.dn_DataChangeNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);
                }
                // Success is reported as CommonStr.SearchSuccess. The navigator handlers show any
                // non-empty returned string through AntMessage.error.
                return CommonStr.SearchSuccess;
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 UpdateDataChangeNotice 加载数据更新通知内容 出错", ex);
                // Any exception, whether from the fetch, a missing pane or the format call, is
                // logged, and its message is returned instead of being thrown.
                return ex.Message;
            }
        }
        /// <summary>
        /// 获取内部通知公告数据列表
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string InnerNoticeDataFill(int current, int pageSize, bool TriggerScoure)
        {
            // Fetches one page of inner notices into LstInnerShow and binds it to gcInner. Like
            // the data-change fill, it neither reads nor writes NoticeTriggerPageDict. An Inner
            // entry must already be there when the inner navigator is clicked, because
            // GetTriggerDNNavigaorProperty indexes it directly.
            LogUtil.Info("EVRIVOAnnouncement", "执行 加载内部通知公告内容");
            try
            {
                (ProInnerNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetInnerNoticeList(current, pageSize);
                ProInnerNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstInnerShow.Clear();
                foreach (var item in DataNoticeInfo.InnerNoticeList)
                {
                    // RenewDate is Unix time in seconds. FromUnixTimeSeconds produces a value at
                    // UTC offset zero, and a number outside the supported range throws
                    // ArgumentOutOfRangeException, which the catch below turns into the returned
                    // message.
                    var start = DateTimeOffset.FromUnixTimeSeconds(item.RenewDate);
                    //转为当地时间
                    start = start.ToLocalTime();
                    this.LstInnerShow.Add(new InnerNoticeShow
                    {
                        Title = item.Title,
                        RenewDate = start.DateTime.ToString("yyyy年M月d日"),
                        HasRead = item.has_read == 1,
                        UniqueId = item.ID,
                        Link = item.URL
                    });
                }
                if (TriggerScoure)
                {
                    this.dn_InnerNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);
                }
                // The same list instance is bound again, and RefreshDataSource makes the grid
                // re-read it, because the list was cleared and refilled in place.
                this.gcInner.DataSource = this.LstInnerShow;
                gcInner.RefreshDataSource();

                // Columns are only re-fitted when rows exist. With an empty page, the widths from
                // the previous fit stay as they were.
                if (this.LstInnerShow != null && this.LstInnerShow.Count > 0)
                {
                    foreach (GridColumn column in gvInner.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 UpdateInnerNotice 加载内部通知公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }
        /// <summary>
        /// 获取指标信息变更消息数据列表
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private string QuotaInfoNoticeDataFill(int current, int pageSize)
        {
            // Reloads one page of info-change quota notices using the QuotaInfoTimeRange filter.
            // Besides refilling LstQuotaInfoShow and gcQuotaInfo, it rebuilds the navigator's page
            // list and overwrites CurrentPage, PageSize and TotalPage on the existing QuotaInfo
            // entry. That entry must already exist in NoticeTriggerPageDict, as created by
            // 加载指标信息变更消息数据量; if it is missing, the indexer throws KeyNotFoundException and the
            // catch returns that message.
            LogUtil.Info("EVRIVOAnnouncement", "执行 加载指标信息变更消息数据列表");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaInfoTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.信息变更通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaInfoShow.Clear();
                // A null NoticeList is treated as an empty page: the list stays cleared and the
                // grid is rebound with no rows.
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaInfoNoticeShow QuotaInfo = new QuotaInfoNoticeShow();
                        QuotaInfo.QuotaName = item.QuotaName;
                        QuotaInfo.OperateType = item.OperateTypeShow;
                        QuotaInfo.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaInfo.OperateReason = item.OperateReason;
                        QuotaInfo.Category = item.Category;
                        QuotaInfo.QuotaId = item.QuotaId;
                        QuotaInfo.ChangeAfter = item.ChangeAfter;
                        QuotaInfo.ChangeBefore = item.ChangeBefore;
                        QuotaInfo.CheckState = false;
                        QuotaInfo.HasRead = item.HasRead == 1;
                        QuotaInfo.UniqueId = item.UniqueId;
                        this.LstQuotaInfoShow.Add(QuotaInfo);
                    }
                }

                // The navigator gets a placeholder source holding one int per page, so it has
                // records to step across. A total_page of 4 gives [0, 1, 2, 3], and a total_page
                // of 0 gives an empty list.
                List<int> pageRange = new List<int>();
                for (int i = 0; i < DataNoticeInfo.PageInfo.total_page; i++)
                {
                    pageRange.Add(i);
                }
                this.dn_QuotaInfoNotice.DataSource = pageRange;
                // The text is always refreshed here, because this overload has no TriggerScoure
                // switch.
                this.dn_QuotaInfoNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);

                // These writes change the stored ProNavigatePageInfo in place. Later clicks on the
                // QuotaInfo navigator read this page size and total from it.
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaInfo].CurrentPage = current;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaInfo].PageSize = pageSize;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaInfo].TotalPage = DataNoticeInfo.PageInfo.total_page;

                // Rebinding the same list and calling RefreshDataSource makes the grid pick up the
                // in-place refill.
                this.gcQuotaInfo.DataSource = LstQuotaInfoShow;
                this.gcQuotaInfo.RefreshDataSource();
                if (this.LstQuotaInfoShow != null && this.LstQuotaInfoShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaInfo.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this log call passes no "EVRIVOAnnouncement" source
                // argument.
                LogUtil.Error("执行 加载指标信息变更消息数据列表 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// Follows the same flow as the info-change reload, but for deleted quota notices filtered
        /// by QuotaStopTimeRange. Rows also carry ReplaceInfo, Frequency and TypeAllName, and the
        /// paging state goes to the QuotaStop entry, which must already exist in
        /// NoticeTriggerPageDict.
        /// </summary>
        private string QuotaStopNoticeDataFill(int current, int pageSize)
        {
            LogUtil.Info("EVRIVOAnnouncement", "执行 加载指标停用公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaStopTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.删除通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaStopShow.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaStopNoticeShow QuotaStop = new QuotaStopNoticeShow();
                        QuotaStop.QuotaId = item.QuotaId;
                        QuotaStop.QuotaName = item.QuotaName;
                        QuotaStop.OperateType = item.OperateTypeShow;
                        // The date is parsed and reformatted just as in the info-change fill. A
                        // parse failure ends the whole page load in the catch, and the grid keeps
                        // its cleared list unbound.
                        QuotaStop.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaStop.OperateReason = item.OperateReason;
                        QuotaStop.ReplaceInfo = item.ReplaceInfo;
                        QuotaStop.Frequency = item.Frequency;
                        QuotaStop.Category = item.Category;
                        QuotaStop.TypeAllName = item.TypeAllName;
                        QuotaStop.CheckState = false;
                        QuotaStop.HasRead = item.HasRead == 1;
                        QuotaStop.UniqueId = item.UniqueId;
                        this.LstQuotaStopShow.Add(QuotaStop);
                    }
                }

                // One placeholder entry per page: a total_page of 3 gives [0, 1, 2].
                List<int> pageRange = new List<int>();
                for (int i = 0; i < DataNoticeInfo.PageInfo.total_page; i++)
                {
                    pageRange.Add(i);
                }
                this.dn_QuotaStopNotice.DataSource = pageRange;
                this.dn_QuotaStopNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);

                // Records the page just loaded so the stop navigator's next click steps from this
                // page, using this page size and total.
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaStop].CurrentPage = current;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaStop].PageSize = pageSize;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaStop].TotalPage = DataNoticeInfo.PageInfo.total_page;

                this.gcQuotaStop.DataSource = LstQuotaStopShow;
                this.gcQuotaStop.RefreshDataSource();
                if (this.LstQuotaStopShow != null && this.LstQuotaStopShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaStop.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 加载指标停用公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// Follows the same flow for added quota notices filtered by QuotaNewTimeRange. OperateDate
        /// becomes LaunchDate, and no operate type or reason is carried into the rows. The paging
        /// state goes to the QuotaNew entry.
        /// </summary>
        private string QuotaNewNoticeDataFill(int current, int pageSize)
        {
            LogUtil.Info("EVRIVOAnnouncement", "执行 加载指标新增公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaNewTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.新增通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaNewShow.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaNewNoticeShow QuotaNew = new QuotaNewNoticeShow();
                        QuotaNew.QuotaName = item.QuotaName;
                        // The same year-month-day format as the other quota lists, stored under
                        // LaunchDate.
                        QuotaNew.LaunchDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaNew.Frequency = item.Frequency;
                        QuotaNew.Category = item.Category;
                        QuotaNew.TypeAllName = item.TypeAllName;
                        QuotaNew.CheckState = false;
                        QuotaNew.HasRead = item.HasRead == 1;
                        QuotaNew.UniqueId = item.UniqueId;
                        this.LstQuotaNewShow.Add(QuotaNew);
                    }
                }

                // One placeholder entry per page, as for the other quota navigators.
                List<int> pageRange = new List<int>();
                for (int i = 0; i < DataNoticeInfo.PageInfo.total_page; i++)
                {
                    pageRange.Add(i);
                }
                this.dn_QuotaNewNotice.DataSource = pageRange;
                this.dn_QuotaNewNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);

                // Overwrites the QuotaNew paging state, which the navigator handler reads on its
                // next click.
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaNew].CurrentPage = current;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaNew].PageSize = pageSize;
                this.NoticeTriggerPageDict[NavigatePageNoticeFlag.QuotaNew].TotalPage = DataNoticeInfo.PageInfo.total_page;

                this.gcQuotaNew.DataSource = LstQuotaNewShow;
                this.gcQuotaNew.RefreshDataSource();
                if (this.LstQuotaNewShow != null && this.LstQuotaNewShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaNew.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 加载指标新增公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// 按页刷新指标新增公告内容
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string QuotaNewNoticeDataFill(int current, int pageSize, bool TriggerScoure)
        {
            // This is the page-turn variant reached through GetDateNoticeDataFillErrorMsg. It
            // refetches and rebinds like the two-argument overload but leaves the navigator
            // DataSource and NoticeTriggerPageDict untouched, so GetTriggerDNNavigaorProperty
            // records the new current page itself.
            LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标新增公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaNewTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.新增通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaNewShow.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaNewNoticeShow QuotaNew = new QuotaNewNoticeShow();
                        QuotaNew.QuotaName = item.QuotaName;
                        QuotaNew.LaunchDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaNew.Frequency = item.Frequency;
                        QuotaNew.Category = item.Category;
                        QuotaNew.TypeAllName = item.TypeAllName;
                        QuotaNew.CheckState = false;
                        QuotaNew.HasRead = item.HasRead == 1;
                        QuotaNew.UniqueId = item.UniqueId;
                        this.LstQuotaNewShow.Add(QuotaNew);
                    }
                }

                // When TriggerScoure is false the navigator text is left to the caller, which
                // formats it from the page number it requested.
                if (TriggerScoure)
                {
                    this.dn_QuotaNewNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);
                }

                this.gcQuotaNew.DataSource = LstQuotaNewShow;
                this.gcQuotaNew.RefreshDataSource();
                // Clear() above would already have thrown on a null list, so only Count is checked
                // here.
                if (this.LstQuotaNewShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaNew.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标新增公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// 按页刷新指标停用公告内容
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string QuotaStopNoticeDataFill(int current, int pageSize, bool TriggerScoure)
        {
            // This is the page-turn variant for deleted quota notices. It rebinds gcQuotaStop, but
            // unlike the two-argument overload it does not store page state or rebuild the
            // navigator's page list.
            LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标停用公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaStopTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.删除通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaStopShow.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaStopNoticeShow QuotaStop = new QuotaStopNoticeShow();
                        QuotaStop.QuotaId = item.QuotaId;
                        QuotaStop.QuotaName = item.QuotaName;
                        QuotaStop.OperateType = item.OperateTypeShow;
                        QuotaStop.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaStop.OperateReason = item.OperateReason;
                        QuotaStop.ReplaceInfo = item.ReplaceInfo;
                        QuotaStop.Frequency = item.Frequency;
                        QuotaStop.Category = item.Category;
                        QuotaStop.TypeAllName = item.TypeAllName;
                        QuotaStop.CheckState = false;
                        QuotaStop.HasRead = item.HasRead == 1;
                        QuotaStop.UniqueId = item.UniqueId;
                        this.LstQuotaStopShow.Add(QuotaStop);
                    }
                }

                // The text is refreshed only on request, using the server's total_page from this
                // fetch.
                if (TriggerScoure)
                {
                    this.dn_QuotaStopNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);
                }

                this.gcQuotaStop.DataSource = LstQuotaStopShow;
                this.gcQuotaStop.RefreshDataSource();
                if (this.LstQuotaStopShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaStop.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标停用公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// 按页刷新指标信息变更公告内容
        /// </summary>
        /// <param name="current"></param>
        /// <param name="pageSize"></param>
        /// <param name="TriggerScoure">是否刷新分页导航文本</param>
        /// <returns></returns>
        private string QuotaInfoNoticeDataFill(int current, int pageSize, bool TriggerScoure)
        {
            // This is the page-turn variant for info-change quota notices. It rebinds gcQuotaInfo
            // and changes no paging state; the caller stores the current page.
            LogUtil.Info("EVRIVOAnnouncement", "执行 按页刷新指标信息变更公告内容");
            try
            {
                (QuotaChangeNotice data, string ErrorMsg, int code) value = this.ProNoticeOperation.GetQuotaChangeNoticeList(current, pageSize, this.QuotaInfoTimeRange, Array.Empty<string>(), INDICATOR_CHANGE_NOTICE_TYPE.信息变更通知);
                QuotaChangeNotice DataNoticeInfo = value.data;
                string ErrorMsg = value.ErrorMsg;
                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    return ErrorMsg;
                }

                this.LstQuotaInfoShow.Clear();
                if (DataNoticeInfo.NoticeList != null)
                {
                    foreach (var item in DataNoticeInfo.NoticeList)
                    {
                        QuotaInfoNoticeShow QuotaInfo = new QuotaInfoNoticeShow();
                        QuotaInfo.QuotaName = item.QuotaName;
                        QuotaInfo.OperateType = item.OperateTypeShow;
                        QuotaInfo.OperateDate = Convert.ToDateTime(item.OperateDate).ToString("yyyy年M月d日");
                        QuotaInfo.OperateReason = item.OperateReason;
                        QuotaInfo.Category = item.Category;
                        QuotaInfo.QuotaId = item.QuotaId;
                        QuotaInfo.ChangeAfter = item.ChangeAfter;
                        QuotaInfo.ChangeBefore = item.ChangeBefore;
                        QuotaInfo.CheckState = false;
                        QuotaInfo.HasRead = item.HasRead == 1;
                        QuotaInfo.UniqueId = item.UniqueId;
                        this.LstQuotaInfoShow.Add(QuotaInfo);
                    }
                }

                // The text is refreshed only on request. The navigator handlers pass false and
                // then write the text from the stored total.
                if (TriggerScoure)
                {
                    this.dn_QuotaInfoNotice.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), current, DataNoticeInfo.PageInfo.total_page);
                }

                this.gcQuotaInfo.DataSource = LstQuotaInfoShow;
                this.gcQuotaInfo.RefreshDataSource();
                if (this.LstQuotaInfoShow.Count > 0)
                {
                    foreach (GridColumn column in gvQuotaInfo.Columns)
                    {
                        column.BestFit();
                        if (column.FieldName != "CheckState")
                        {
                            column.Width += 36;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("EVRIVOAnnouncement", "执行 按页刷新指标信息变更公告内容 出错", ex);
                return ex.Message;
            }
            return CommonStr.SearchSuccess;
        }

        /// <summary>
        /// 点击左右按钮切换页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuotaList_dn_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Pages the DataChange entry of NoticeTriggerPageDict, so the refetch goes through
            // DataChangeNoticeDataFill.
            DataNavigator navigator = sender as DataNavigator;
            (int CurrentPage, int TotalPage, string ErrorMsg) = this.GetTriggerDNNavigaorProperty(GetResText("dn_QuotaNewNotice_TextStringFormat"), e.Button, NavigatePageNoticeFlag.DataChange);
            // The text is rebuilt here because the fill ran with TriggerScoure false. It is
            // written even when the fill failed, so it shows the requested page alongside the
            // error.
            navigator.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), CurrentPage, TotalPage);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }

        private void dnInner_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The same paging flow for the inner notice list, keyed by
            // NavigatePageNoticeFlag.Inner.
            DataNavigator navigator = sender as DataNavigator;
            (int CurrentPage, int TotalPage, string ErrorMsg) = this.GetTriggerDNNavigaorProperty(GetResText("dn_QuotaNewNotice_TextStringFormat"), e.Button, NavigatePageNoticeFlag.Inner);
            navigator.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), CurrentPage, TotalPage);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }

        private void dnQuotaInfo_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The same paging flow for the info-change quota list, using the QuotaInfo entry
            // seeded by the first load.
            DataNavigator navigator = sender as DataNavigator;
            (int CurrentPage, int TotalPage, string ErrorMsg) = this.GetTriggerDNNavigaorProperty(GetResText("dn_QuotaNewNotice_TextStringFormat"), e.Button, NavigatePageNoticeFlag.QuotaInfo);
            navigator.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), CurrentPage, TotalPage);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }

        private void dnQuotaStop_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The same paging flow for the deleted quota list, keyed by
            // NavigatePageNoticeFlag.QuotaStop.
            DataNavigator navigator = sender as DataNavigator;
            (int CurrentPage, int TotalPage, string ErrorMsg) = this.GetTriggerDNNavigaorProperty(GetResText("dn_QuotaNewNotice_TextStringFormat"), e.Button, NavigatePageNoticeFlag.QuotaStop);
            navigator.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), CurrentPage, TotalPage);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }

        private void dnQuotaNew_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The same paging flow for the added quota list, keyed by
            // NavigatePageNoticeFlag.QuotaNew.
            DataNavigator navigator = sender as DataNavigator;
            (int CurrentPage, int TotalPage, string ErrorMsg) = this.GetTriggerDNNavigaorProperty(GetResText("dn_QuotaNewNotice_TextStringFormat"), e.Button, NavigatePageNoticeFlag.QuotaNew);
            navigator.TextStringFormat = string.Format(this.GetResText("dn_QuotaNewNotice_TextStringFormat"), CurrentPage, TotalPage);
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                AntMessage.error(this, ErrorMsg, this.Font, new int?(3));
            }
        }
        /// <summary>
        /// 返回 当前页、总页数 和 错误信息
        /// </summary>
        /// <param name="resKey"></param>
        /// <param name="buttonSource"></param>
        /// <param name="type"></param>
        private (int CurrentPage, int TotalPage, string ErrorMsg) GetTriggerDNNavigaorProperty(string resKey, DevExpress.XtraEditors.NavigatorButtonBase buttonSource, string type)
        {
            // ButtonType is matched by its enum name, so only NextPage, PrevPage, First and Last
            // move the page. Any other navigator button keeps the current page but still triggers
            // a refetch of it.
            string ButtonStr = buttonSource.ButtonType.ToString();
            // The indexer throws KeyNotFoundException if this type has no entry yet, and nothing
            // in this method or in its callers catches it.
            int currentNum = this.NoticeTriggerPageDict[type].CurrentPage;
            int totalNum = this.NoticeTriggerPageDict[type].TotalPage;
            int pageSize = this.NoticeTriggerPageDict[type].PageSize;
            var ErrorMsg = CommonStr.SearchSuccess;
            switch (ButtonStr)
            {
                case "NextPage":
                    // Stepping is clamped to the stored range. At page 3 of 3, NextPage stays on
                    // 3; at page 1, PrevPage stays on 1.
                    currentNum += currentNum < totalNum ? 1 : 0;
                    break;
                case "PrevPage":
                    currentNum -= currentNum > 1 ? 1 : 0;
                    break;
                case "First":
                    currentNum = 1;
                    break;
                case "Last":
                    // Last jumps to the stored total. If totalNum is 0, page 0 is requested.
                    currentNum = totalNum;
                    break;
            }
            // The fill runs with TriggerScoure false so the handler writes the navigator text. For
            // quota types this reaches the three-argument overloads, which do not update the
            // stored TotalPage.
            ErrorMsg = this.GetDateNoticeDataFillErrorMsg(currentNum, pageSize, type, false);
            // The new page is stored even if the fill returned an error, so the next click steps
            // from the page that was requested.
            this.NoticeTriggerPageDict[type].CurrentPage = currentNum;

            // totalNum is the value read before the fetch, not the total the server returned for
            // this page.
            return (currentNum, totalNum, ErrorMsg);
        }

        private void gvQuotaInfo_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right-aligns the row indicator text and numbers data rows from 1: RowHandle 0 shows
            // 1 and RowHandle 4 shows 5. Rows with negative handles, which DevExpress uses for
            // group rows and the new-item row, keep their default text.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void gvQuotaInfo_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // For column header menus the items are cleared, so the grid's built-in column menu
            // shows no entries. Menus of other types are left unchanged.
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewColumnMenu menu = e.Menu as GridViewColumnMenu;
                menu.Items.Clear();
            }
        }

    }
}

/*
 * Loads paged notice lists for the announcement form and shows them: quota change records, newly
 * added quotas, stopped quotas, internal notices and data change notices. Each refresh method asks
 * proNoticeOperation for one page, rebuilds the matching backing list, binds it to a grid or fills
 * fixed panels, and may update the page text of the matching DataNavigator. RefreshData(pageIndex,
 * pageSize, type, isUpdate) routes a type key to the right loader. TurnPage reads the paging state
 * kept in proNavigatePageInfo, picks the target page from the clicked navigator button, reloads
 * through that router and writes the current page back. The navigator click handlers call TurnPage
 * and set the page text themselves, and two grid view handlers number the rows and empty the
 * column header menu.
 */
using AntdUI;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    /// <summary>
    /// 通知公告主窗口
    /// </summary>
    public partial class SmmAnnouncement : XtraForm
    {

        #region 消息通知相关
        /// <summary>
        /// 数据刷新
        /// </summary>
        private Task RefreshDataAsync()
        {
            // All work runs synchronously on the calling thread and every path returns an already
            // completed task, so awaiting it adds no asynchrony. The error popup and the grid
            // update go through Invoke, so the load itself can run on a thread other than the
            // form's.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                // Always asks for page 1 with Info.Twenty as page size and Info.EmptyStr as the
                // type argument, unlike RefreshAllInfoType, which passes bgjlTypeNum; the third
                // tuple element is discarded.
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(1, Info.Twenty, Info.EmptyStr, Array.Empty<string>(), QuotaChangeNoticeType.AllQuotaDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    // Invoke runs the log write and the AntdUI error popup on the thread that
                    // created the form, and the method then returns without touching the list, the
                    // grid or the paging state.
                    this.Invoke(new Action(() =>
                    {
                        LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), errMsg);
                        AntdUI.Message.error(this, errMsg, Font, 3);
                    }));
                    return Task.CompletedTask;
                }
                // Replaces the paging entry for the all-info key with a fresh object at page 1,
                // taking total pages and page size from the reply. TurnPage reads exactly these
                // three values, so this is what makes a first Next click on that grid ask for page
                // 2 with the server's page size.
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AllInfoType()] = new ProNavigatePageInfo() { CurrentPage = 1, TotalPage = resultInfo.PageInfo.total_page, PageSize = resultInfo.PageInfo.page_size };
                // bgjlList is cleared before this loop, so the list holds only rows from this
                // load. A null NoticeList throws here, and the catch only logs it.
                bgjlList.Clear();
                foreach (var item in resultInfo.NoticeList)
                {
                    bgjlList.Add(new QuotaInfoNoticeShow
                    {
                        QuotaName = item.QuotaName,
                        OperateType = Basis.TransMsg(item.OperateType),
                        OperateDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                        OperateReason = item.OperateReason,
                        Category = item.Category,
                        QuotaId = item.QuotaId,
                        ChangeAfter = item.ChangeAfter,
                        ChangeBefore = item.ChangeBefore,
                        CheckState = false,
                        HasRead = item.HasRead == Info.One,
                        UniqueId = item.UniqueId
                    });
                }
                // grid() is called only after bgjlList holds the new rows, and through Invoke so
                // it runs on the form's thread.
                this.Invoke(new Action(() =>
                {
                    grid();
                }));
            }
            catch (Exception e)
            {
                // Any failure here, including a FormatException from Convert.ToDateTime on an
                // OperateDate it cannot parse, is only logged; no message reaches the user and the
                // caller still gets a completed task.
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
            }
            return Task.CompletedTask;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="type"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshData(int pageIndex, int pageSize, string type, bool isUpdate = true)
        {
            // Compares the key against each known key in turn and passes isUpdate through; each
            // branch returns the loader's error text, or Info.EmptyStr when it succeeded. A key
            // that matches none of the five returns Info.EmptyStr without loading anything.
            if (type == StaticKeywordUtils.GetInstance().AllDefaultType())
                return RefreshData(pageIndex, pageSize, isUpdate);
            if (type == StaticKeywordUtils.GetInstance().InnerNoticeType())
                return RefreshInnerNotice(pageIndex, pageSize, isUpdate);
            if (type == StaticKeywordUtils.GetInstance().AddType())
                return RefreshAddType(pageIndex, pageSize, isUpdate);
            if (type == StaticKeywordUtils.GetInstance().StopUnReadType())
                return RefreshStopUnReadType(pageIndex, pageSize, isUpdate);
            if (type == StaticKeywordUtils.GetInstance().AllInfoType())
                return RefreshAllInfoType(pageIndex, pageSize, isUpdate);
            return Info.EmptyStr;
        }
        private string RefreshPageData(int pageIndex, int pageSize, string type, bool isUpdate = true)
        {
            // Handles only the three quota keys and calls the two-argument loaders, which besides
            // reloading the grid rebuild the navigator's page list and store current page, page
            // size and total pages in proNavigatePageInfo. Any other key, including the inner
            // notice and data change keys, returns Info.EmptyStr with nothing loaded.
            if (type == StaticKeywordUtils.GetInstance().AddType())
                return RefreshAddType(pageIndex, pageSize);
            if (type == StaticKeywordUtils.GetInstance().StopUnReadType())
                return RefreshStopUnReadType(pageIndex, pageSize);
            if (type == StaticKeywordUtils.GetInstance().AllInfoType())
                return RefreshAllInfoType(pageIndex, pageSize);
            return Info.EmptyStr;
        }  

        /// <summary>
        /// 数据变更
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshData(int pageIndex, int pageSize, bool isUpdate)
        {
            // Loads one page of data change notices and shows them in DataChangeNoticePane
            // controls inside xtraScrollableControl1 rather than in a grid; it returns the service
            // error, the exception message, or Info.EmptyStr on success.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetDataChangeNoticeList(pageIndex, pageSize);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                // sjhgList is cleared before filling so it holds only this page. NoticeList is
                // iterated without a null check, so a null list lands in the catch and its
                // exception message is returned.
                sjhgList.Clear();
                foreach (var item in resultInfo.NoticeList)
                {
                    sjhgList.Add(new DataChangeNoticeShow
                    {
                        ChangeType = item.ChangeType,
                        ChangeDescription = item.ChangeDescription,
                        ChangeReason = item.ChangeReason,
                        EffectiveTime = item.EffectiveTime,
                        Link = item.Link,
                        HasRead = item.HasRead == Info.One,
                        UniqueId = item.UniqueId
                    });
                }
                int itemIndex = Info.Zero;
                // Panels are looked up by name, built from the Panel10 format with a zero-based
                // index, so the first notice goes to index 0, the second to index 1 and so on. A
                // panel must exist under every index below pageSize, because the as cast gives
                // null for a missing name and the next property set then throws.
                foreach (var item in sjhgList)
                {
                    var panelName = string.Format(StaticKeywordUtils.GetInstance().Panel10(), itemIndex);
                    var dataPanel = xtraScrollableControl1.Controls[panelName] as DataChangeNoticePane;
                    dataPanel.Visible = true;
                    dataPanel.TypeText = TransTextTypeOfDataChange(item.ChangeType);
                    dataPanel.DescriptionText = item.ChangeDescription;
                    // The link is passed twice, so the same URL fills both placeholders of the
                    // HtmlHrefTag format.
                    dataPanel.LinkText = string.Format(StaticKeywordUtils.GetInstance().HtmlHrefTag(), item.Link, item.Link);
                    dataPanel.ReasonText = item.ChangeReason;
                    dataPanel.TimeText = item.EffectiveTime;
                    dataPanel.HasRead = item.HasRead;
                    // CheckState is not set when sjhgList is built, so the panel takes whatever
                    // default DataChangeNoticeShow gives it.
                    dataPanel.Checked = item.CheckState;
                    // Tag carries the notice's UniqueId, which ties each visible panel back to its
                    // notice.
                    dataPanel.Tag = item.UniqueId;
                    itemIndex++;
                }
                // Hides the panels from itemIndex up to pageSize minus one. With pageSize 10 and 7
                // notices, panels 0 to 6 are shown and 7 to 9 hidden, so entries left from a
                // fuller earlier page disappear.
                for (int i = itemIndex; i < pageSize; i++)
                {
                    var panelName = string.Format(StaticKeywordUtils.GetInstance().Panel10(), i);
                    var dataPanel = xtraScrollableControl1.Controls[panelName] as DataChangeNoticePane;
                    dataPanel.Visible = false;
                }
                // With isUpdate false the navigator text is left alone, because the click handler
                // sets it from TurnPage's result. The text takes the page index and total_page as
                // its two format arguments, for example 2 and 5 for page 2 of 5.
                if (isUpdate)
                    dataNavigator1.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                return Info.EmptyStr;
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// 刷新内部消息数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshInnerNotice(int pageIndex, int pageSize, bool isUpdate)
        {
            // Loads one page of internal notices into xtbbList and binds it to gridControl1;
            // unlike the quota loaders it never writes proNavigatePageInfo.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetInnerNoticeList(pageIndex, pageSize);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                xtbbList.Clear();
                // InnerNoticeList is iterated without a null check, so a null list lands in the
                // catch and its message is returned.
                foreach (var item in resultInfo.InnerNoticeList)
                {
                    // has_read counts as read only when it equals Info.One; any other value shows
                    // as unread. The notice's ID becomes UniqueId and its URL becomes Link.
                    xtbbList.Add(new InnerNoticeShow
                    {
                        Title = item.Title,
                        RenewDate = DateTimeOffset.FromUnixTimeSeconds(item.RenewDate).ToLocalTime().DateTime.ToString(StaticKeywordUtils.GetInstance().yyyymmdd()),
                        HasRead = item.has_read == Info.One,
                        UniqueId = item.ID,
                        Link = item.URL
                    });
                }
                if (isUpdate)
                    dataNavigator2.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                // The same list object is reused across loads; RefreshDataSource makes the grid
                // re-read its cleared and refilled contents.
                gridControl1.DataSource = xtbbList;
                gridControl1.RefreshDataSource();
                // Column sizing runs only when the page has rows, so an empty page keeps the
                // previous widths. Each column is best-fitted to its content, then every column
                // except the title field gets 36 extra pixels: a column fitted to 80 ends at 116
                // while the title column keeps its fitted width.
                if (xtbbList.Count > 0)
                    foreach (GridColumn item in gridView1.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }
        /// <summary>
        /// 刷新新增定额通知数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private string RefreshAddType(int pageIndex, int pageSize)
        {
            // Loads one page of new-quota notices into tcqtxList for gridControl3. Unlike the
            // three-argument overload, it also rebuilds dataNavigator3's page list, rewrites its
            // text and records the page, page size and total in proNavigatePageInfo.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, tcqtxTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.newQuatoDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                tcqtxList.Clear();
                // A null NoticeList is treated as an empty page: the list stays cleared while
                // paging and binding still run.
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        tcqtxList.Add(new QuotaNewNoticeShow
                        {
                            QuotaName = item.QuotaName,
                            LaunchDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            Frequency = item.Frequency,
                            Category = item.Category,
                            TypeAllName = item.TypeAllName,
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                // The navigator's data source is a list of placeholder ints, one per page, so its
                // record count equals the page count: total_page 3 gives 0, 1 and 2, and
                // total_page 0 gives an empty list.
                List<int> pages = new List<int>();
                for (int i = 0; i < resultInfo.PageInfo.total_page; i++)
                {
                    pages.Add(i);
                }
                dataNavigator3.DataSource = pages;
                dataNavigator3.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                // These three writes need an entry to exist already under AddType. They keep the
                // page, size and total that TurnPage reads in step with what was just loaded.
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AddType()].CurrentPage = pageIndex;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AddType()].PageSize = pageSize;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AddType()].TotalPage = resultInfo.PageInfo.total_page;
                gridControl3.DataSource = tcqtxList;
                gridControl3.RefreshDataSource();
                if (tcqtxList.Count > 0)
                    foreach (GridColumn item in gridView3.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }
        /// <summary>
        /// 刷新停用类型
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private string RefreshStopUnReadType(int pageIndex, int pageSize)
        {
            // Same flow as the two-argument RefreshAddType, but for stopped quotas: tglqTypeNum
            // with StopQuotaDefaultUnReadOne, rows in tglqList, grid gridControl4, navigator
            // dataNavigator5, and paging state under StopUnReadType.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, tglqTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.StopQuotaDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                tglqList.Clear();
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        tglqList.Add(new QuotaStopNoticeShow
                        {
                            QuotaId = item.QuotaId,
                            QuotaName = item.QuotaName,
                            OperateType = Basis.TransMsg(item.OperateType),
                            OperateDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            OperateReason = item.OperateReason,
                            ReplaceInfo = item.ReplaceInfo,
                            Frequency = item.Frequency,
                            Category = item.Category,
                            TypeAllName = item.TypeAllName, 
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                List<int> pages = new List<int>();
                for (int i = 0; i < resultInfo.PageInfo.total_page; i++)
                {
                    pages.Add(i);
                }
                dataNavigator5.DataSource = pages;
                dataNavigator5.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                // These writes keep TurnPage's stored state for the stop-quota navigator equal to
                // the page just loaded.
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().StopUnReadType()].CurrentPage = pageIndex;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().StopUnReadType()].PageSize = pageSize;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().StopUnReadType()].TotalPage = resultInfo.PageInfo.total_page;
                gridControl4.DataSource = tglqList;
                gridControl4.RefreshDataSource();
                if (tglqList.Count > 0)
                    foreach (GridColumn item in gridView4.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }
        /// <summary>
        /// 刷新数据类型
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private string RefreshAllInfoType(int pageIndex, int pageSize)
        {
            // Loads quota change records with bgjlTypeNum and AllQuotaDefaultUnReadOne into
            // bgjlList for gridControl2 and dataNavigator4. It fills the same list and asks for
            // the same notice kind as RefreshDataAsync, but with the caller's page and size, and
            // it treats a null NoticeList as an empty page.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, bgjlTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.AllQuotaDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                bgjlList.Clear();
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        bgjlList.Add(new QuotaInfoNoticeShow
                        {
                            QuotaName = item.QuotaName,
                            OperateType = Basis.TransMsg(item.OperateType),
                            OperateDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            OperateReason = item.OperateReason,
                            Category = item.Category,
                            QuotaId = item.QuotaId,
                            ChangeAfter = item.ChangeAfter,
                            ChangeBefore = item.ChangeBefore,
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                List<int> pages = new List<int>();
                for (int i = 0; i < resultInfo.PageInfo.total_page; i++)
                {
                    pages.Add(i);
                }
                dataNavigator4.DataSource = pages;
                dataNavigator4.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                // Writes into the entry under AllInfoType, which RefreshDataAsync assigns; these
                // writes move it to the page just loaded.
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AllInfoType()].CurrentPage = pageIndex;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AllInfoType()].PageSize = pageSize;
                proNavigatePageInfo[StaticKeywordUtils.GetInstance().AllInfoType()].TotalPage = resultInfo.PageInfo.total_page;
                gridControl2.DataSource = bgjlList;
                gridControl2.RefreshDataSource();
                if (bgjlList.Count > 0)
                    foreach (GridColumn item in gridView2.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
               LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }

        /// <summary>
        /// 刷新新增定额通知数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshAddType(int pageIndex, int pageSize, bool isUpdate)
        {
            // Reload path used by TurnPage through RefreshData: it refreshes tcqtxList and
            // gridControl3 but leaves dataNavigator3's page list and proNavigatePageInfo as they
            // are. TurnPage stores the current page itself and keeps the total it read before the
            // call.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, tcqtxTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.newQuatoDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                tcqtxList.Clear();
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        tcqtxList.Add(new QuotaNewNoticeShow
                        {
                            QuotaName = item.QuotaName,
                            LaunchDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            Frequency = item.Frequency,
                            Category = item.Category,
                            TypeAllName = item.TypeAllName,
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                // TurnPage passes isUpdate false, so on a page turn this text is set by the click
                // handler instead.
                if (isUpdate)
                    dataNavigator3.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                gridControl3.DataSource = tcqtxList;
                gridControl3.RefreshDataSource();
                if (tcqtxList.Count > 0)
                    foreach (GridColumn item in gridView3.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }
        /// <summary>
        /// 刷新停用类型
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshStopUnReadType(int pageIndex, int pageSize, bool isUpdate)
        {
            // Reload path for stopped quotas, mirroring the three-argument RefreshAddType:
            // tglqList and gridControl4 are refreshed, while dataNavigator5's page list and the
            // stored paging state stay untouched.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, tglqTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.StopQuotaDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                tglqList.Clear();
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        tglqList.Add(new QuotaStopNoticeShow
                        {
                            QuotaId = item.QuotaId,
                            QuotaName = item.QuotaName,
                            OperateType = Basis.TransMsg(item.OperateType),
                            OperateDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            OperateReason = item.OperateReason,
                            ReplaceInfo = item.ReplaceInfo,
                            Frequency = item.Frequency,
                            Category = item.Category,
                            TypeAllName = item.TypeAllName,
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                // When isUpdate is true the total comes from this reply. After a page turn the
                // handler shows the total stored in proNavigatePageInfo instead.
                if (isUpdate)
                    dataNavigator5.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                gridControl4.DataSource = tglqList;
                gridControl4.RefreshDataSource();
                if (tglqList.Count > 0)
                    foreach (GridColumn item in gridView4.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }
        /// <summary>
        /// 刷新数据类型
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        private string RefreshAllInfoType(int pageIndex, int pageSize, bool isUpdate)
        {
            // Reload path for quota change records, mirroring the other three-argument loaders,
            // with bgjlList bound to gridControl2 and dataNavigator4 for the text.
            LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), Info.Start);
            try
            {
                var (resultInfo, errMsg, _) = proNoticeOperation.GetQuotaChangeNoticeList(pageIndex, pageSize, bgjlTypeNum, Array.Empty<string>(), QuotaChangeNoticeType.AllQuotaDefaultUnReadOne);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }
                bgjlList.Clear();
                if (resultInfo.NoticeList != null)
                {
                    foreach (var item in resultInfo.NoticeList)
                    {
                        bgjlList.Add(new QuotaInfoNoticeShow
                        {
                            QuotaName = item.QuotaName,
                            OperateType = Basis.TransMsg(item.OperateType),
                            OperateDate = Convert.ToDateTime(item.OperateDate).ToString(StaticKeywordUtils.GetInstance().yyyymmddHHmmss()),
                            OperateReason = item.OperateReason,
                            Category = item.Category,
                            QuotaId = item.QuotaId,
                            ChangeAfter = item.ChangeAfter,
                            ChangeBefore = item.ChangeBefore,
                            CheckState = false,
                            HasRead = item.HasRead == Info.One,
                            UniqueId = item.UniqueId
                        });
                    }
                }
                // The total here comes from this reply. After a page turn the handler shows the
                // total read from proNavigatePageInfo, which was last set by the two-argument load
                // or by RefreshDataAsync.
                if (isUpdate)
                    dataNavigator4.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), pageIndex, resultInfo.PageInfo.total_page);
                gridControl2.DataSource = bgjlList;
                gridControl2.RefreshDataSource();
                if (bgjlList.Count > 0)
                    foreach (GridColumn item in gridView2.Columns)
                    {
                        item.BestFit();
                        if (item.FieldName != StaticKeywordUtils.GetInstance().TitleFiled())
                            item.Width += 36;
                    }
                return Info.EmptyStr;
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(StaticKeywordUtils.GetInstance().MethodInvocation(), e);
                return e.Message;
            }
        }

        /// <summary>
        /// 新增定额翻页
        /// </summary>
        private void dataNavigator3_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The page text is rewritten from TurnPage's result before the error check, so it
            // shows the requested page even when the reload failed. A popup appears only when
            // errMsg is not empty.
            var navigator = sender as DataNavigator;
            var (currentPage, totalPage, errMsg) = TurnPage(StaticKeywordUtils.GetInstance().PageTurn(), e.Button, StaticKeywordUtils.GetInstance().AddType());
            navigator.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), currentPage, totalPage);
            if (string.IsNullOrEmpty(errMsg))
                return;
            AntdUI.Message.error(this, errMsg, Font, 3);
        }
        /// <summary>
        /// 停用定额翻页
        /// </summary>
        private void dataNavigator5_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Same steps as the new-quota handler, keyed by StopUnReadType.
            var navigator = sender as DataNavigator;
            var (currentPage, totalPage, errMsg) = TurnPage(StaticKeywordUtils.GetInstance().PageTurn(), e.Button, StaticKeywordUtils.GetInstance().StopUnReadType());
            navigator.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), currentPage, totalPage);
            if (string.IsNullOrEmpty(errMsg))
                return;
            AntdUI.Message.error(this, errMsg, Font, 3);
        }
        /// <summary>
        /// 变更记录翻页
        /// </summary>
        private void dataNavigator4_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Same steps, keyed by AllInfoType, whose paging entry RefreshDataAsync and the
            // two-argument RefreshAllInfoType keep up to date.
            var navigator = sender as DataNavigator;
            var (currentPage, totalPage, errMsg) = TurnPage(StaticKeywordUtils.GetInstance().PageTurn(), e.Button, StaticKeywordUtils.GetInstance().AllInfoType());
            navigator.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), currentPage, totalPage);
            if (string.IsNullOrEmpty(errMsg))
                return;
            AntdUI.Message.error(this, errMsg, Font, 3);
        }
        /// <summary>
        /// 数据变更翻页
        /// </summary>
        private void dataNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // AllDefaultType routes to the panel-based data change loader. That loader stores no
            // total or page size, so TurnPage works from whatever the entry under this key already
            // holds.
            var navigator = sender as DataNavigator;
            var (currentPage, totalPage, errMsg) = TurnPage(StaticKeywordUtils.GetInstance().PageTurn(), e.Button, StaticKeywordUtils.GetInstance().AllDefaultType());
            navigator.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), currentPage, totalPage);
            if (string.IsNullOrEmpty(errMsg))
                return;
            AntdUI.Message.error(this, errMsg, Font, 3);
        }
        /// <summary>
        /// 内部消息翻页
        /// </summary>
        private void dataNavigator2_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // RefreshInnerNotice stores no total or page size either, so paging here also depends
            // on an entry already present under InnerNoticeType.
            var navigator = sender as DataNavigator;
            var (currentPage, totalPage, errMsg) = TurnPage(StaticKeywordUtils.GetInstance().PageTurn(), e.Button, StaticKeywordUtils.GetInstance().InnerNoticeType());
            navigator.TextStringFormat = string.Format(TransMsg(StaticKeywordUtils.GetInstance().NavigatorTextString()), currentPage, totalPage);
            if (string.IsNullOrEmpty(errMsg))
                return;
            AntdUI.Message.error(this, errMsg, Font, 3);
        }

        /// <summary>
        /// 根据按钮切换页码并刷新数据
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="button"></param>
        /// <param name="type"></param>
        /// <returns>当前页, 总页数, 错误信息</returns>
        private (int currentPage, int totalPage, string errMsg) TurnPage(string operation, NavigatorButtonBase button, string type)
        {
            // The enum name of the clicked button is compared with keyword strings. Current page,
            // total and page size all come from the stored entry for the type key, and the
            // returned total is that stored value, not the one the reload reports.
            string buttonType = button.ButtonType.ToString();
            int currentPage = proNavigatePageInfo[type].CurrentPage;
            int totalPage = proNavigatePageInfo[type].TotalPage;
            int pageSize = proNavigatePageInfo[type].PageSize;
            string errMsg = Info.EmptyStr;
            // Next and Prev are clamped to the range 1 to totalPage. On page 3 of 3, Next stays on
            // 3, and on page 1, Prev stays on 1; either way the page is still reloaded.
            if (buttonType == StaticKeywordUtils.GetInstance().NextButton())
            {
                if (currentPage < totalPage)
                    currentPage++;
            }
            else if (buttonType == StaticKeywordUtils.GetInstance().PrevButton())
            {
                if (currentPage > 1)
                    currentPage--;
            }
            else if (buttonType == StaticKeywordUtils.GetInstance().FirstButton())
            {
                // First and Last jump directly, and Last takes the stored total, so a total of 0
                // gives page 0. Any other button type leaves the page unchanged but still reloads
                // it.
                currentPage = 1;
            }
            else if (buttonType == StaticKeywordUtils.GetInstance().LastButton())
            {
                currentPage = totalPage;
            }
            // The reload runs with isUpdate false so the caller owns the navigator text. The page
            // is saved after the reload even when errMsg is not empty, so the stored page follows
            // the request rather than the last successful load.
            errMsg = RefreshData(currentPage, pageSize, type, false);
            proNavigatePageInfo[type].CurrentPage = currentPage;
            return (currentPage, totalPage, errMsg);
        }

        /// <summary>
        /// 显示行号
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Writes one-based row numbers, right-aligned, into the indicator column: handle 0
            // shows 1 and handle 4 shows 5. Negative handles, which the grid uses for rows that
            // are not data rows such as group rows, keep their default text.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// 屏蔽列头菜单
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the column header menu is emptied; menus for rows, footers, groups and other
            // areas pass through unchanged.
            if (e.MenuType != GridMenuType.Column)
                return;
            (e.Menu as GridViewColumnMenu).Items.Clear();
        }
        #endregion
    }
}

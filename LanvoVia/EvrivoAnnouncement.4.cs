/*
 * Fills a tabbed form with inner notices, data-change notices, quota stop notices, new-quota
 * notices and, only when the language is zh, a nearby page. On load the form disables itself
 * behind a wait panel, passes its captions through Basis.TransMsg, then starts one thread-pool
 * task per tab. Each task fetches the first page from the shared ProNoticeOperation, maps the rows
 * into display objects and records paging info in proNavigatePage under a lock. It then marshals
 * to the UI thread to bind its list, feed its navigator and run that navigator's next-page
 * handler. ContinueWhenAll joins every started task before End runs, so the task array must hold
 * exactly the tasks started. A Basis.UserChanged event hands the form to Utils.CloseFormCaption
 * unless a user name and token exist and both event flags are true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Utils.Filtering;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using GalmeDor;
using static GalmeDor.Basis;
using LanvoVia.Properties;
using ElveMex;
using BrabeLia;
using Task = System.Threading.Tasks.Task;

namespace LanvoVia
{
    public partial class EvrivoAnnouncement : XtraForm
    {
        /// <summary>
        /// One service object is shared by all the loader tasks, which call it concurrently from
        /// pool threads; its page-index fields are read only to build error messages.
        /// </summary>
        private readonly ProNoticeOperation proNoticeOperation;
        /// <summary>
        /// Paging state per tab, keyed by a tab-specific string such as "innerNotice" or
        /// "qscNoticeReceive". The loaders write it from different pool threads, so every write in
        /// this file takes a lock on the dictionary itself.
        /// </summary>
        private readonly Dictionary<string, ProNavigatePageInfo> proNavigatePage;

        private IContainer components;
        private DataChangeNoticePane innerNoticeControl;
        private DataChangeNoticePane quotaStopNoticeControl;
        private DataChangeNoticePane quotaChangeInfoControl;
        private DataChangeNoticePane dataChangeNoticeControl;
        private TabNavigationPage innerNotice;
        private TabNavigationPage tabQuotaInfoNotice;
        private TabNavigationPage tabQuotaStopControl;
        private TabNavigationPage nearByUpdate;
        private TabNavigationPage dataChangeNotices;
        private TabPane noticeTabPane;
        private TabPane dataTabPane;
        private DataNavigator proNearByNotice;
        private DataNavigator proInnerNotice;
        private DataNavigator proDataChangeNotice;
        private DataNavigator proQuotaInfoNotice;
        private DataNavigator proQuotaStopNotice;
        private RepositoryItemHyperLinkEdit innerNoticeRepository;
        private SimpleButton btnPrevNearByPage;
        private SimpleButton btnCloseNearBy;
        private SimpleButton btnPrevInnerPage;
        private SimpleButton btnCloseInnerNotice;
        private SimpleButton btnPrevQuotaInfoPage;
        private SimpleButton btnPrevDataChangePage;
        private SimpleButton btnCloseQuotaInfo;
        private SimpleButton btnCloseDataChange;
        private SimpleButton btnPrevQuotaStopPage;
        private SimpleButton btnCloseQuotaStop;
        private SimpleButton btnSearchAQI;
        private SimpleButton btnCancelSearch;
        private SimpleButton btnCancelSearchQST;
        private SimpleButton btnCancelSearchQI;
        private SimpleButton btnSearch;
        private SimpleButton btnSearchAQST;
        private TextEdit tbxSearchQIContent;
        private TextEdit tbxSearchQSTContent;
        private TextEdit tbxOPSeach;
        private XtraScrollableControl innerNoticeScrollable;
        private GridColumn frequencyColumn;
        private GridColumn stopTypeColumn;
        private GridColumn checkedColumn2;
        private GridColumn checkedColumn;
        private GridColumn nearByNameColumn;
        private GridColumn nearByLinkColumn;
        private GridColumn newsTitleColumn;
        private GridColumn publishTimeColumn;
        private GridColumn hasReadColumn;
        private GridColumn typeAllNameColumn;
        private GridColumn dateColumn;
        private GridColumn quotaNameColumn;
        private GridColumn typeAllNameColumn2;
        private GridColumn categoryColumn2;
        private GridColumn reasonColumn2;
        private GridColumn replaceInfoColumn2;
        private GridColumn dateColumn2;
        private GridColumn stopTypeColumn2;
        private GridColumn quotaNameColumn2;
        private GridColumn frequencyColumn2;
        private GridColumn quotaIdColumn2;
        private GridColumn categoryColumn;
        private GridColumn updateReason;
        private GridColumn updateTime;
        private GridColumn uniqueIdMsg;
        private GridColumn typeMsg;
        private GridColumn descriptionMsg;
        private GridColumn hasReadMsg;
        private GridControl nearByGrid;
        private GridControl dataChangeGrid;
        private GridControl quotaInfoGrid;
        private GridControl quotaStopGrid;
        private GridView nearByGridView;
        private GridView dataChangeGridView;
        private GridView quotaInfoGridView;
        private GridView quotaStopGridView;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem6;
        private EmptySpaceItem emptySpaceItem7;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem emptySpaceItem11;
        private EmptySpaceItem emptySpaceItem12;
        private EmptySpaceItem emptySpaceItem13;
        private EmptySpaceItem emptySpaceItem14;
        private EmptySpaceItem emptySpaceItem15;
        private EmptySpaceItem emptySpaceItem16;
        private EmptySpaceItem emptySpaceItem17;
        private EmptySpaceItem emptySpaceItem18;
        private EmptySpaceItem emptySpaceItem19;
        private LayoutControl layoutControl1;
        private LayoutControl layoutControl2;
        private LayoutControl layoutControl3;
        private LayoutControl layoutControl4;
        private LayoutControl layoutControl5;
        private LayoutControl layoutControl6;
        private LayoutControl layoutControl7;
        private LayoutControl layoutControl8;
        private LayoutControl layoutControl9;
        private LayoutControl layoutControl10;
        private LayoutControl layoutControl11;
        private LayoutControl layoutControl12;
        private LayoutControl layoutControl13;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlGroup layoutControlGroup9;
        private LayoutControlGroup layoutControlGroup10;
        private LayoutControlGroup layoutControlGroup11;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlGroup layoutControlGroup13;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem quotaStopLayout;
        private LayoutControlItem dataChangeNoticeLayout;
        private LayoutControlItem quotaInfoLayout;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private XtraTabControl noticeTabControl;
        private XtraTabPage notifyNavigatePage;
        private XtraTabPage dataSynchronousPage;
        private ProgressPanel waitPanel;
        private GridColumn linkMsg;
        private FilteringUIContext filteringUIContext;

        /// <summary>
        /// Holds the loader tasks that ContinueWhenAll waits on. The initializer makes five slots,
        /// and the constructor replaces the array with four when the nearby tab is not used. This
        /// way no slot is left null, because ContinueWhenAll throws ArgumentException on a null
        /// element.
        /// </summary>
        private readonly Task[]                                  task = new Task[5];


        /// <summary>
        /// Each list is filled by exactly one loader on a pool thread and then handed by reference
        /// to its binding source on the UI thread, so no two threads add to the same list.
        /// </summary>
        private List<QuotaNewNoticeShow> quotaNewNoticeShows     = new List<QuotaNewNoticeShow>();
        private List<QuotaStopNoticeShow> quotaStopNoticeShows   = new List<QuotaStopNoticeShow>();
        private List<QuotaInfoNoticeShow> quotaInfoNoticeShows   = new List<QuotaInfoNoticeShow>();
        private List<InnerNoticeShow>     innerNoticeShows       = new List<InnerNoticeShow>();
        private List<DataChangeNoticeShow> dataChangeNoticeShows = new List<DataChangeNoticeShow>();
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs the 0x02000000 bit into the extended window style each time the handle is
                // created, keeping every base style bit from base.CreateParams.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }


        private string aiMsgRequestUniqueId = XConst.EmptyString;
        private string fixMsgRequestUniqueId = XConst.EmptyString;
        private string messageRequestId = XConst.EmptyString;
        /// <summary>
        /// The language check here must agree with the ones in formLoad and loadTabData. With four
        /// slots, loadTabData must not write task[4], and with five it must write every slot.
        /// </summary>
        public EvrivoAnnouncement()
        {
            if (EvrivoBaseLang.GetLang() != LangString.zh)
            {
                //删掉附近更新
                task = new Task[4];
            }

            // Both readonly collaborators are created before InitializeComponent, so anything the
            // designer code wires up can already see them.
            this.proNavigatePage = new Dictionary<string, ProNavigatePageInfo>();
            this.proNoticeOperation = new ProNoticeOperation();
            this.InitializeComponent();
            // The handler subscribes to a static event on Basis, so it can be raised for this form
            // at any time after construction, including before load.
            Basis.UserChanged += okUserChanged;
        }

        /// <summary>
        /// Rule: the form stays only when Basis holds a non-empty user name and token and both
        /// bLogin and BStatup are true. Any other combination passes the form to
        /// Utils.CloseFormCaption.
        /// </summary>
        private void okUserChanged(bool bLogin, bool BStatup)
        {
            // The credential check comes first and returns, so with a missing token the flags are
            // never examined and CloseFormCaption is called once.
            if (string.IsNullOrEmpty(Basis.UserName) || string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                Utils.CloseFormCaption(this);
                return;
            }

            // Example: bLogin true and BStatup false reaches this line with credentials present,
            // and the form is still handed to CloseFormCaption.
            if (!bLogin || !BStatup)
            {
                Utils.CloseFormCaption(this);
            }
        }

        /// <summary>
        /// Order matters. The wait panel goes up before any loader starts, captions are converted
        /// before loaders can bind data, and ContinueWhenAll is registered only after loadTabData
        /// has filled every slot of the array.
        /// </summary>
        private void formLoad(object sender, EventArgs e)
        {
            if (EvrivoBaseLang.GetLang() != LangString.zh)
            {
                // Hiding the page matches the four-slot task array chosen in the constructor for
                // the same language test.
                this.nearByUpdate.PageVisible = false;
            }

            this.SetWaitFormState(true);
            translateText();
            loadTabData();
            // End runs on a pool thread once every loader's proxy task completes. The loaders
            // catch their own exceptions, so none of these tasks faults.
            Task.Factory.ContinueWhenAll(task, End);
        }

        private delegate void WaitFormSate(bool bShow);
        /// <summary>
        /// Called from the UI thread and from loader threads. Off-thread calls re-enter through
        /// waitPanel.Invoke, which blocks the caller until the UI thread has applied the change.
        /// </summary>
        private void SetWaitFormState(bool bShow)
        {
            if (this.waitPanel.InvokeRequired)
            {
                WaitFormSate sate = new WaitFormSate(this.SetWaitFormState);
                this.waitPanel.Invoke(sate, new object[] { bShow });
            }
            else
            {
                // When showing, the form is disabled before the panel appears. When hiding, the
                // panel goes first and the form is re-enabled afterwards, so the form is never
                // enabled while the panel is shown.
                if (bShow)
                {
                    this.Enabled = false;
                    this.waitPanel.Show();
                }
                else
                {
                    this.waitPanel.Hide();
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Thin wrapper so every caption below goes through Basis.TransMsg.
        /// </summary>
        private string AAText(string text)
        {
            return Basis.TransMsg(text);
        }

        /// <summary>
        /// Each assignment feeds the text currently on the control into Basis.TransMsg and writes
        /// the result back. A later call converts already-converted text again, so this runs once
        /// per load, on the UI thread, before any loader binds data.
        /// </summary>
        private void translateText()
        {
            this.Text = AAText(this.Text);

            this.notifyNavigatePage.Text = AAText(this.notifyNavigatePage.Text);
            this.dataSynchronousPage.Text = AAText(this.dataSynchronousPage.Text);

            innerNotice.Caption = AAText(innerNotice.Caption);
            nearByUpdate.Caption = AAText(nearByUpdate.Caption);
            proInnerNotice.TextStringFormat = AAText(proInnerNotice.TextStringFormat);
            btnPrevInnerPage.Text = AAText(btnPrevInnerPage.Text);
            btnCloseInnerNotice.Text = AAText(btnCloseInnerNotice.Text);

            dataChangeNoticeControl.DescriptionLabelText = AAText(dataChangeNoticeControl.DescriptionLabelText);
            dataChangeNoticeControl.LinkLabelText = AAText(dataChangeNoticeControl.LinkLabelText);
            dataChangeNoticeControl.ReasonLabelText = AAText(dataChangeNoticeControl.ReasonLabelText);
            dataChangeNoticeControl.TimeLabelText = AAText(dataChangeNoticeControl.TimeLabelText);
            dataChangeNoticeControl.TypeLabelText = AAText(dataChangeNoticeControl.TypeLabelText);

            quotaChangeInfoControl.DescriptionLabelText = AAText(quotaChangeInfoControl.DescriptionLabelText);
            quotaChangeInfoControl.LinkLabelText = AAText(quotaChangeInfoControl.LinkLabelText);
            quotaChangeInfoControl.ReasonLabelText = AAText(quotaChangeInfoControl.ReasonLabelText);
            quotaChangeInfoControl.TimeLabelText = AAText(quotaChangeInfoControl.TimeLabelText);
            quotaChangeInfoControl.TypeLabelText = AAText(quotaChangeInfoControl.TypeLabelText);

            quotaStopNoticeControl.DescriptionLabelText = AAText(quotaStopNoticeControl.DescriptionLabelText);
            quotaStopNoticeControl.LinkLabelText = AAText(quotaStopNoticeControl.LinkLabelText);
            quotaStopNoticeControl.ReasonLabelText = AAText(quotaStopNoticeControl.ReasonLabelText);
            quotaStopNoticeControl.TimeLabelText = AAText(quotaStopNoticeControl.TimeLabelText);
            quotaStopNoticeControl.TypeLabelText = AAText(quotaStopNoticeControl.TypeLabelText);

            innerNoticeControl.DescriptionLabelText = AAText(innerNoticeControl.DescriptionLabelText);
            innerNoticeControl.LinkLabelText = AAText(innerNoticeControl.LinkLabelText);
            innerNoticeControl.ReasonLabelText = AAText(innerNoticeControl.ReasonLabelText);
            innerNoticeControl.TimeLabelText = AAText(innerNoticeControl.TimeLabelText);
            innerNoticeControl.TypeLabelText = AAText(innerNoticeControl.TypeLabelText);

            btnPrevNearByPage.Text = AAText(btnPrevNearByPage.Text);
            proNearByNotice.TextStringFormat = AAText(proNearByNotice.TextStringFormat);
            btnCloseNearBy.Text = AAText(btnCloseNearBy.Text);
            nearByNameColumn.Caption = AAText(nearByNameColumn.Caption);
            publishTimeColumn.Caption = AAText(publishTimeColumn.Caption);
            newsTitleColumn.Caption = AAText(newsTitleColumn.Caption);
            innerNoticeRepository.NullText = AAText(innerNoticeRepository.NullText);
            typeMsg.Caption = AAText(typeMsg.Caption);
            updateTime.Caption = AAText(updateTime.Caption);
            updateReason.Caption = AAText(updateReason.Caption);
            descriptionMsg.Caption = AAText(descriptionMsg.Caption);
            linkMsg.Caption = AAText(linkMsg.Caption);
            hasReadMsg.Caption = AAText(hasReadMsg.Caption);
            uniqueIdMsg.Caption = AAText(uniqueIdMsg.Caption);

            btnPrevDataChangePage.Text = AAText(btnPrevDataChangePage.Text);
            proDataChangeNotice.TextStringFormat = AAText(proDataChangeNotice.TextStringFormat);
            btnCloseDataChange.Text = AAText(btnCloseDataChange.Text);
            btnCancelSearch.Text = AAText(btnCancelSearch.Text);
            btnSearch.Text = AAText(btnSearch.Text);
            tbxOPSeach.Properties.NullValuePrompt = AAText(tbxOPSeach.Properties.NullValuePrompt);

            dataChangeNoticeLayout.Text = AAText(dataChangeNoticeLayout.Text);

            dataChangeNotices.Caption = AAText(dataChangeNotices.Caption);

            checkedColumn2.Caption = AAText(checkedColumn2.Caption);
            quotaNameColumn2.Caption = AAText(quotaNameColumn2.Caption);
            stopTypeColumn2.Caption = AAText(stopTypeColumn2.Caption);
            dateColumn2.Caption = AAText(dateColumn2.Caption);
            reasonColumn2.Caption = AAText(reasonColumn2.Caption);
            replaceInfoColumn2.Caption = AAText(replaceInfoColumn2.Caption);
            frequencyColumn2.Caption = AAText(frequencyColumn2.Caption);
            categoryColumn2.Caption = AAText(categoryColumn2.Caption);
            typeAllNameColumn2.Caption = AAText(typeAllNameColumn2.Caption);
            quotaIdColumn2.Caption = AAText(quotaIdColumn2.Caption);

            btnPrevQuotaStopPage.Text = AAText(btnPrevQuotaStopPage.Text);
            proQuotaStopNotice.TextStringFormat = AAText(proQuotaStopNotice.TextStringFormat);
            btnCloseQuotaStop.Text = AAText(btnCloseQuotaStop.Text);
            btnCancelSearchQST.Text = AAText(btnCancelSearchQST.Text);
            btnSearchAQST.Text = AAText(btnSearchAQST.Text);

            this.tbxSearchQSTContent.Properties.NullValuePrompt = AAText(this.tbxSearchQSTContent.Properties.NullValuePrompt);

            tabQuotaStopControl.Caption = AAText(tabQuotaStopControl.Caption);

            checkedColumn.Caption = AAText(checkedColumn.Caption);
            quotaNameColumn.Caption = AAText(quotaNameColumn.Caption);
            categoryColumn.Caption = AAText(categoryColumn.Caption);
            dateColumn.Caption = AAText(dateColumn.Caption);
            stopTypeColumn.Caption = AAText(stopTypeColumn.Caption);
            frequencyColumn.Caption = AAText(frequencyColumn.Caption);
            typeAllNameColumn.Caption = AAText(typeAllNameColumn.Caption);
            hasReadColumn.Caption = AAText(hasReadColumn.Caption);

            btnSearchAQI.Text = AAText(btnSearchAQI.Text);
            btnCancelSearchQI.Text = AAText(btnCancelSearchQI.Text);
            tbxSearchQIContent.Properties.NullValuePrompt = AAText(tbxSearchQIContent.Properties.NullValuePrompt);
            btnPrevQuotaInfoPage.Text = AAText(btnPrevQuotaInfoPage.Text);
            proQuotaInfoNotice.TextStringFormat = AAText(proQuotaInfoNotice.TextStringFormat);
            btnCloseQuotaInfo.Text = AAText(btnCloseQuotaInfo.Text);

            tabQuotaInfoNotice.Caption = AAText(tabQuotaInfoNotice.Caption);

            dataChangeNoticeLayout.Text = AAText(dataChangeNoticeLayout.Text);
            quotaStopLayout.Text = AAText(quotaStopLayout.Text);
            quotaInfoLayout.Text = AAText(quotaInfoLayout.Text);

            proQuotaStopNotice.TextStringFormat = AAText(proQuotaStopNotice.TextStringFormat);
            proQuotaInfoNotice.TextStringFormat = AAText(proQuotaInfoNotice.TextStringFormat);
            proDataChangeNotice.TextStringFormat = AAText(proDataChangeNotice.TextStringFormat);
        }

        /// <summary>
        /// Each Task.Run receives a Func&lt;Task&gt;, so the returned task is the unwrapped proxy.
        /// Because every loader does its work synchronously and returns Task.CompletedTask, each
        /// proxy completes when its loader body finishes on a pool thread. The loaders run in
        /// parallel.
        /// </summary>
        private void loadTabData()
        {
            task[0] = Task.Run(loadInnerNoticeData);
            task[1] = Task.Run(loadDataChangeNoticeData);
            task[2] = Task.Run(loadQuotaStopNoticeData);
            task[3] = Task.Run(loadQuotaNewNoticeData);
            // task[4] is written only in the zh case, matching the five-slot array from the
            // constructor. Otherwise the array has just four slots.
            if (EvrivoBaseLang.GetLang() == LangString.zh)
            {
                task[4] = Task.Run(loadAboutNearbyData);
            }
        }

        /// <summary>
        /// Loads the first data-change page of 4 rows and fills dataChangeNoticeShows. It has two
        /// early exits, a service error and a null list, and each hides the wait panel and shows a
        /// message box on the UI thread. On success it binds the list and starts the navigator
        /// through its next-page handler. Any exception is logged and swallowed.
        /// </summary>
        private Task loadDataChangeNoticeData()
        {
            LogUtil.WriteLog(nameof(loadDataChangeNoticeData), XConst.LOG);
            try
            {
                // The local named task is the service result, not a Task. Inside this method and
                // its lambdas it hides the task field.
                var task = proNoticeOperation.GetDataChangeNoticeList(1, 4);
                if (!String.IsNullOrEmpty(task.error))
                {
                    // Invoke blocks this pool thread until the message box is dismissed. The text
                    // is the service error, then TableName.DataChangeNotice, then ",Page:" and the
                    // service's current page index, all passed through TransMsg.
                    this.Invoke(new Action(() =>
                    {
                        SetWaitFormState(false);
                        XtraMessageBox.Show(Basis.TransMsg(task.error + TableName.DataChangeNotice + ",Page:" + this.proNoticeOperation.m_DataChangePageIndex), GalmeDor.Resource.Message.TagEvrivoNotAddin, MessageBoxButtons.OK);
                    }));
                    return Task.CompletedTask;
                }
                // A result without an error but with a null list is reported with the generic
                // XConst.ExceptionsMsg instead, and nothing is bound.
                if (task.Notification.NoticeList == null)
                {
                    this.Invoke(new Action(() =>
                    {
                        SetWaitFormState(false);
                        XtraMessageBox.Show(Basis.TransMsg(XConst.ExceptionsMsg), GalmeDor.Resource.Message.TagEvrivoNotAddin, MessageBoxButtons.OK);
                    }));
                    return Task.CompletedTask;
                }

                foreach (var changeNotice in task.Notification.NoticeList)
                {
                    DataChangeNoticeShow dataChangeNoticeShow = new DataChangeNoticeShow();
                    dataChangeNoticeShow.ChangeType = changeNotice.ChangeType;
                    dataChangeNoticeShow.ChangeDescription = changeNotice.ChangeDescription;
                    dataChangeNoticeShow.ChangeReason = changeNotice.ChangeReason;
                    dataChangeNoticeShow.EffectiveTime = changeNotice.EffectiveTime;
                    dataChangeNoticeShow.Link = changeNotice.Link;
                    // Only an exact 1 counts as read. A HasRead of 0, 2 or any other value maps to
                    // false.
                    dataChangeNoticeShow.HasRead = changeNotice.HasRead == 1;
                    dataChangeNoticeShow.UniqueId = changeNotice.UniqueId;
                    dataChangeNoticeShows.Add(dataChangeNoticeShow);
                }

                // Paging info for the tab is recorded with CurrentPage 1 and the server's
                // total_page and page_size. The lock guards against the other loaders writing the
                // dictionary at the same moment.
                lock (proNavigatePage)
                {
                    proNavigatePage[nameof(dataChangeNotices)] = new ProNavigatePageInfo
                    {
                        CurrentPage = 1,
                        TotalPage   = task.Notification.PageInfo.total_page,
                        PageSize    = task.Notification.PageInfo.page_size
                    };
                }
                // All control work is marshalled here because this method runs on a pool thread.
                // The wait panel is hidden as soon as this loader reaches this point, whether or
                // not the other loaders have finished.
                this.Invoke(new Action(() =>
                {
                    SetWaitFormState(false);
                    // The list object itself becomes the data source, bracketed by BeginInit and
                    // EndInit so the binding source reinitializes once.
                    dataChangeNoticeBinding.BeginInit();
                    dataChangeNoticeBinding.DataSource = dataChangeNoticeShows;
                    dataChangeNoticeBinding.EndInit();
                    // The navigator receives page 1, the constant 4, the row count of the bound
                    // list, and the server's total_page and page_size.
                    proDataChangeNotice.RePorterTotalRecord(1, 4, dataChangeNoticeShows.Count, task.Notification.PageInfo.total_page,
                                                            task.Notification.PageInfo.page_size);
                    // The click handler is called directly with the navigator's next-page caption
                    // button as the sender. The tab therefore goes through the same handler a user
                    // click on that button would use.
                    proDataChangeNotices_ButtonClick(proDataChangeNotice.NavigatePageNext.CaptionButton,
                                                     new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(proDataChangeNotice.
                                                         NavigatePageNext.CaptionButton));
                }));
            }
            catch (Exception e)
            {
                // A thrown exception ends this loader after logging, so its returned task still
                // completes normally and ContinueWhenAll is not blocked.
                LogUtil.WriteLog(nameof(loadDataChangeNoticeData), e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Same flow as the data-change loader, but it requests 20 rows, stores paging info before
        /// mapping the rows, and has no separate null-list check. A null list or any other throw
        /// lands in the catch.
        /// </summary>
        private Task loadInnerNoticeData()
        {
            LogUtil.WriteLog(nameof(loadInnerNoticeData), XConst.LOG);
            try
            {
                // Arguments are page 1 and 20 rows. The local result named task hides the field of
                // the same name here as well.
                var task = proNoticeOperation.GetInnerNoticeList(1, 20);
                if (!String.IsNullOrEmpty(task.error))
                {
                    this.Invoke(new Action(() =>
                    {
                        SetWaitFormState(false);
                        XtraMessageBox.Show(Basis.TransMsg(task.error + TableName.InnerNotice + ",Page:" + proNoticeOperation.m_InnerNoticePageIndex), GalmeDor.Resource.Message.TagEvrivoNotAddin, MessageBoxButtons.OK);
                    }));
                    return Task.CompletedTask;
                }

                // Key is nameof(innerNotice), i.e. "innerNotice", so it tracks renaming of the
                // page field.
                lock (proNavigatePage)
                {
                    proNavigatePage[nameof(innerNotice)] = new ProNavigatePageInfo { CurrentPage = 1, TotalPage = task.InnerNotice.PageInfo.total_page, PageSize = task.InnerNotice.PageInfo.page_size };
                }

                foreach (var notice in task.InnerNotice.InnerNoticeList)
                {
                    InnerNoticeShow innerShow = new InnerNoticeShow();
                    innerShow.Title = notice.Title;
                    // RenewDate is taken as Unix seconds, converted to local time, then formatted
                    // with XConst.YMDHMS. Example: 86400 is 1970-01-02 00:00:00 UTC before the
                    // shift to the machine's zone.
                    innerShow.RenewDate = DateTimeOffset.FromUnixTimeSeconds((long)notice.RenewDate).ToLocalTime().DateTime.ToString(XConst.YMDHMS);
                    // has_read of exactly 1 gives true. Any other value gives false.
                    innerShow.HasRead = notice.has_read == 1;
                    innerShow.UniqueId = notice.ID;
                    innerShow.Link = notice.URL;
                    innerNoticeShows.Add(innerShow);
                }

                // The navigator is told 4 here even though 20 rows were requested. The remaining
                // values come from the list count and the server's paging info.
                this.Invoke(new Action(() =>
                {
                    SetWaitFormState(false);
                    innerNoticeBindingSource.BeginInit();
                    innerNoticeBindingSource.DataSource = innerNoticeShows;
                    innerNoticeBindingSource.EndInit();
                    proInnerNotice.RePorterTotalRecord(1, 4, innerNoticeShows.Count, task.InnerNotice.PageInfo.total_page, task.InnerNotice.PageInfo.page_size);
                    // The next-page handler runs synchronously inside this Invoke, so its work is
                    // finished before this pool thread continues.
                    proInnerNotice_ButtonClick(proInnerNotice.NavigatePageNext.CaptionButton, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(proInnerNotice.NavigatePageNext.CaptionButton));
                }));
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(nameof(loadInnerNoticeData), e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Loads new-quota notices: page 1 of 20 with an empty search string, no extra filters and
        /// QuotaChangeNoticeType.New. The rows feed the quota-info tab through
        /// qicNoticeBindingSource and proQuotaInfoNotice.
        /// </summary>
        private Task loadQuotaNewNoticeData()
        {
            LogUtil.WriteLog(nameof(loadQuotaNewNoticeData), XConst.LOG);
            try
            {
                // The same service method serves the stop loader. Only the final type argument
                // differs between the two calls.
                var task = proNoticeOperation.GetQuotaChangeNoticeList(1, 20, XConst.EmptyString, new string[0], QuotaChangeNoticeType.New);
                if (!String.IsNullOrEmpty(task.error))
                {
                    this.Invoke(new Action(() =>
                    {
                        SetWaitFormState(false);
                        XtraMessageBox.Show(Basis.TransMsg(task.error + TableName.QuotaNewNotice + ",Page:" + proNoticeOperation.mNewPageIndex), GalmeDor.Resource.Message.TagEvrivoNotAddin, MessageBoxButtons.OK);
                    }));
                    return Task.CompletedTask;
                }

                lock (proNavigatePage)
                {
                    // The quota-info tab stores its paging under the literal key
                    // "qiNoticeReceive", so any reader must use the same string.
                    proNavigatePage["qiNoticeReceive"] = new ProNavigatePageInfo { CurrentPage = 1, TotalPage = task.QuotaChange.PageInfo.total_page, PageSize = task.QuotaChange.PageInfo.page_size };
                }

                foreach (var notice in task.QuotaChange.NoticeList)
                {
                    QuotaNewNoticeShow quotaNewNoticeShow = new QuotaNewNoticeShow();
                    quotaNewNoticeShow.QuotaName = notice.QuotaName;
                    // Convert.ToDateTime parses OperateDate with the current culture. If it cannot
                    // be parsed, the exception reaches the catch, so nothing is bound for this
                    // tab.
                    quotaNewNoticeShow.LaunchDate = Convert.ToDateTime(notice.OperateDate).ToString(XConst.StandardShort);
                    quotaNewNoticeShow.Frequency = notice.Frequency;
                    quotaNewNoticeShow.Category = notice.Category;
                    quotaNewNoticeShow.TypeAllName = notice.TypeAllName;
                    // Rows start unchecked. CheckState is display state set only here, not copied
                    // from the service.
                    quotaNewNoticeShow.CheckState = false;
                    quotaNewNoticeShow.HasRead = notice.HasRead == 1;
                    quotaNewNoticeShow.UniqueId = notice.UniqueId;
                    quotaNewNoticeShows.Add(quotaNewNoticeShow);
                }

                // Binding and navigator setup mirror the other loaders, using the new-quota list
                // and the quota-info navigator.
                this.Invoke(new Action(() =>
                {
                    SetWaitFormState(false);
                    qicNoticeBindingSource.BeginInit();
                    qicNoticeBindingSource.DataSource = quotaNewNoticeShows;
                    qicNoticeBindingSource.EndInit();
                    proQuotaInfoNotice.RePorterTotalRecord(1, 4, quotaNewNoticeShows.Count, task.QuotaChange.PageInfo.total_page, task.QuotaChange.PageInfo.page_size);
                    proQuotaInfo_ButtonClick(proQuotaInfoNotice.NavigatePageNext.CaptionButton, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(proQuotaInfoNotice.
                        NavigatePageNext.CaptionButton));
                }));
            }
            catch (Exception e)
            {
                LogUtil.WriteLog(nameof(loadInnerNoticeData), e);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Loads quota stop notices the same way as new-quota notices, with
        /// QuotaChangeNoticeType.Stop. It additionally maps QuotaId, the reason and the replacement
        /// info, and converts OperateType through TransMsg.
        /// </summary>
        private Task loadQuotaStopNoticeData()
        {
            LogUtil.WriteLog(nameof(loadQuotaStopNoticeData), XConst.LOG);
            try
            {
                var task = proNoticeOperation.GetQuotaChangeNoticeList(1, 20, XConst.EmptyString, new string[0], QuotaChangeNoticeType.Stop);
                if (!String.IsNullOrEmpty(task.error))
                {
                    this.Invoke(new Action(() =>
                    {
                        SetWaitFormState(false);
                        // The error text names TableName.QuotaStopNotice and the service's stop
                        // page index, so the message shows which loader failed.
                        XtraMessageBox.Show(Basis.TransMsg(task.error + TableName.QuotaStopNotice + ",Page:" + proNoticeOperation.mStopPageIndex), GalmeDor.Resource.Message.TagEvrivoNotAddin, MessageBoxButtons.OK);
                    }));
                    return Task.CompletedTask;
                }

                lock (proNavigatePage)
                {
                    // Stop-tab paging is keyed "qscNoticeReceive", distinct from the new-quota
                    // key.
                    proNavigatePage["qscNoticeReceive"] = new ProNavigatePageInfo { CurrentPage = 1, TotalPage = task.QuotaChange.PageInfo.total_page, PageSize = task.QuotaChange.PageInfo.page_size };
                }

                foreach (var notice in task.QuotaChange.NoticeList)
                {
                    QuotaStopNoticeShow quotaStopNoticeShow = new QuotaStopNoticeShow();
                    quotaStopNoticeShow.QuotaId = notice.QuotaId;
                    quotaStopNoticeShow.QuotaName = notice.QuotaName;
                    // OperateType is converted through TransMsg per row, unlike the other text
                    // fields, which are copied as received.
                    quotaStopNoticeShow.OperateType = Basis.TransMsg(notice.OperateType);
                    // Same culture-dependent parse as the new-quota loader. A failing row stops
                    // the whole loop, and no stop rows are bound.
                    quotaStopNoticeShow.OperateDate = Convert.ToDateTime(notice.OperateDate).ToString(XConst.StandardShort);
                    quotaStopNoticeShow.OperateReason = notice.OperateReason;
                    quotaStopNoticeShow.ReplaceInfo = notice.ReplaceInfo;
                    quotaStopNoticeShow.Frequency = notice.Frequency;
                    quotaStopNoticeShow.Category = notice.Category;
                    quotaStopNoticeShow.TypeAllName = notice.TypeAllName;
                    quotaStopNoticeShow.CheckState = false;
                    quotaStopNoticeShow.HasRead = notice.HasRead == 1;
                    quotaStopNoticeShow.UniqueId = notice.UniqueId;
                    quotaStopNoticeShows.Add(quotaStopNoticeShow);
                }

                // Binds the stop list and then drives proQuotaStop_ButtonClick with the next-page
                // button as sender, matching the other tabs.
                this.Invoke(new Action(() =>
                {
                    SetWaitFormState(false);
                    qscNoticeBindingSource.BeginInit();
                    qscNoticeBindingSource.DataSource = quotaStopNoticeShows;
                    qscNoticeBindingSource.EndInit();
                    proQuotaStopNotice.RePorterTotalRecord(1, 4, quotaStopNoticeShows.Count, task.QuotaChange.PageInfo.total_page, task.QuotaChange.PageInfo.page_size);
                    proQuotaStop_ButtonClick(proQuotaStopNotice.NavigatePageNext.CaptionButton, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(proQuotaStopNotice.
                        NavigatePageNext.CaptionButton));
                }));
            }
            catch (Exception e)
            {
                // Logging and swallowing keep this task from faulting, so End still runs after
                // ContinueWhenAll.
                LogUtil.WriteLog(nameof(loadQuotaStopNoticeData), e);
            }

            return Task.CompletedTask;
        }
    }
}

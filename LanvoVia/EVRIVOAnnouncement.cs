/*
 * Shows an announcement window that loads several paged notice lists and presents them in tabs:
 * data changes, quota lanes started, quota lanes stopped, in-site notices, and an info list only
 * when the UI language is Chinese. The constructor sizes the task array by language and subscribes
 * to user changes. The Load handler disables the form behind a progress panel, translates captions
 * in place, and then Init starts one background loader per list. ContinueWhenAll calls
 * OnAllTaskFinish once every loader task has ended. Each page loader shown here fetches page one
 * from _proNoticeOperation, records its paging under its own key in the shared concurrent
 * dictionary, turns the rows into display items in its own list, and binds them on the UI thread
 * through Invoke; a non-empty error message from a fetch closes the window instead.
 */
using GalmeDor;
using LanvoVia.UI;
using ElveMex;
using DevExpress.XtraBars.Navigation;
using EvroRel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;

namespace LanvoVia;

public partial class EVRIVOAnnouncement : XtraForm
{
    #region fields

    /// <summary>
    /// Every loader fetches its notices through this one object, which returns a tuple: Item1 holds
    /// the page data and Item2 holds an error message that is empty on success.
    /// </summary>
    private ProNoticeOperation _proNoticeOperation;
    // The five loaders of Init store their paging at once.
    private ConcurrentDictionary<string, ProNavigatePageInfo> _navigatePageInfo;

    private IContainer components;
    /// <summary>
    /// The data-change loader asks for four rows per page, the same as the count of these panes.
    /// </summary>
    private DataChangeNoticePane dataChangeNoticePane1;
    private DataChangeNoticePane dataChangeNoticePane2;
    private DataChangeNoticePane dataChangeNoticePane3;
    private DataChangeNoticePane dataChangeNoticePane4;
    private TabNavigationPage tabNaviPage_innerAnnounce;
    private TabNavigationPage tabNaviPage_dataChangeAnnounce;
    private TabNavigationPage tabNaviPage_quotaNewAnnounce;
    private TabNavigationPage tabNaviPage_infoAnnounce;
    private TabNavigationPage tabNaviPage_quotaStopAnnounce;
    private TabPane tabPane_announce;
    private TabPane tabPane_newAnnounce;
    private DataNavigator dataNavigator_infoAnnounce;
    private DataNavigator dataNavigator_innerNotice;
    private DataNavigator dataNavigator_dataChange;
    private DataNavigator dataNavigator_quotaNewAnnounce;
    private DataNavigator dataNavigator_quotaStopAnnounce;
    private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit_link;
    private SimpleButton simpleButton1;
    private SimpleButton simpleButton2;
    private SimpleButton simpleButton3;
    private SimpleButton simpleButton4;
    private SimpleButton simpleButton5;
    private SimpleButton simpleButton6;
    private SimpleButton simpleButton7;
    private SimpleButton simpleButton8;
    private SimpleButton simpleButton9;
    private SimpleButton simpleButton10;
    private SimpleButton simpleButton11;
    private SimpleButton simpleButton12;
    private SimpleButton simpleButton13;
    private SimpleButton simpleButton14;
    private SimpleButton simpleButton15;
    private SimpleButton simpleButton16;
    private TextEdit textEdit_quotaNewSearch;
    private TextEdit textEdit_quotaStopSearch;
    private TextEdit textEdit_dataChangeSearch;
    private XtraScrollableControl xtraScrollableControl1;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    private GridColumn gridColumn11;
    private GridColumn gridColumn12;
    private GridColumn gridColumn13;
    private GridColumn gridColumn14;
    private GridColumn gridColumn15;
    private GridColumn gridColumn16;
    private GridColumn gridColumn17;
    private GridColumn gridColumn18;
    private GridColumn gridColumn19;
    private GridColumn gridColumn20;
    private GridColumn gridColumn21;
    private GridColumn gridColumn22;
    private GridColumn gridColumn23;
    private GridColumn gridColumn24;
    private GridColumn gridColumn25;
    private GridColumn gridColumn26;
    private GridColumn gridColumn27;
    private GridColumn gridColumn28;
    private GridControl gridControl1;
    private GridControl gridControl2;
    private GridControl gridControl3;
    private GridControl gridControl4;
    private GridView gridView1;
    private GridView gridView2;
    private GridView gridView3;
    private GridView gridView4;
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
    private LayoutControlItem layoutControlItem27;
    private LayoutControlItem layoutControlItem28;
    private LayoutControlItem layoutControlItem29;
    private XtraTabControl xtraTabControl_announce;
    private XtraTabPage xtraTabPage_newAnnounce;
    private XtraTabPage xtraTabPage_infoAnnounce;
    /// <summary>
    /// WaitAnimationShow shows this panel while the form is disabled and hides it again.
    /// </summary>
    private ProgressPanel progressPanel_initLoad;
    private GridColumn gridColumn29;
    private FilteringUIContext filteringUIContext1;

    /// <summary>
    /// Has one slot per loader started by Init. The constructor replaces it with four slots outside
    /// Chinese, so the array never holds a null when ContinueWhenAll reads it.
    /// </summary>
    private readonly Task[] _initTasks = new Task[5];

    //快捷泳道指标启用公告list
    private List<QuotaNewNoticeShow> _quotaNewNoticeList = new List<QuotaNewNoticeShow>();

    //快捷泳道指标停启用公告list
    private List<QuotaStopNoticeShow> _quotaStopNoticeList = new List<QuotaStopNoticeShow>();

    //公告信息list
    private List<QuotaInfoNoticeShow> _quotaInfoNoticeList = new List<QuotaInfoNoticeShow>();

    // 站内公告list
    private List<InnerNoticeShow> _innerNoticeList = new List<InnerNoticeShow>();

    // 数据上新公告list
    private List<DataChangeNoticeShow> _dataChangeNoticeList = new List<DataChangeNoticeShow>();

    /// <summary>
    /// These start at PlanCommon.NoNameFilter, the same value the quota loaders pass as their name
    /// filter for page one.
    /// </summary>
    private string _quotaNewSearchText = PlanCommon.NoNameFilter;
    private string _quotaStopSearchText = PlanCommon.NoNameFilter;
    private string _quotaInfoSearchText = PlanCommon.NoNameFilter;

    #endregion

    #region constructor

    /// <summary>
    /// Sets up the non-designer state before InitializeComponent builds the controls, then
    /// subscribes to user changes so a login switch made elsewhere reaches this open window.
    /// </summary>
    public EVRIVOAnnouncement()
    {
        // Outside Chinese the info loader is never started, so only four slots are kept.
        // Task.Factory.ContinueWhenAll throws ArgumentException if its array contains a null
        // element.
        if (!Basis.EVRIVOBaseLang.Lang.IsChinese())
        {
            _initTasks = new Task[4];
        }

        _navigatePageInfo = new ConcurrentDictionary<string, ProNavigatePageInfo>();
        _proNoticeOperation = new ProNoticeOperation();
        InitializeComponent();
        Basis.UserChanged += UserChanged;
    }

    #endregion

    #region 初始化

    /// <summary>
    /// Closes the window once the user has no name or token, or the user or token has changed.
    /// </summary>
    private void UserChanged(bool isSameUser, bool isSameToken)
    {
        // The empty name or token check comes first, so a logged-out state closes the window
        // whatever the flags say. The return keeps CloseBox from running a second time.
        if (string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) || string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
        {
            this.CloseBox();
            return;
        }

        // A change in either the user or the token alone is enough to close.
        if (!isSameUser || !isSameToken)
        {
            this.CloseBox();
        }
    }

    private void EVRIVONoticeAnnounce_Load(object sender, EventArgs e)
    {
        // Hiding the info tab matches Init, which starts no info loader in this case.
        if (!Basis.EVRIVOBaseLang.Lang.IsChinese())
        {
            tabNaviPage_infoAnnounce.PageVisible = false;
        }

        // The form is disabled before any loader starts, so the user cannot act on tabs that are
        // still filling.
        WaitAnimationShow(true);
        TransText();
        Init();
        // Init must run first because it fills the array. ContinueWhenAll returns at once, so Load
        // does not block, and its continuation runs after every task ends, whether it finished or
        // faulted.
        Task.Factory.ContinueWhenAll(_initTasks, OnAllTaskFinish);
    }

    /// <summary>
    /// 开启 WS_EX_COMPOSITED 以减少闪烁
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // The bit is ORed into the existing value so the base extended styles are kept.
            cp.ExStyle = cp.ExStyle | 0x02000000;
            return cp;
        }
    }

    /// <summary>
    /// 显示加载动画的委托
    /// </summary>
    /// <param name="flag"></param>
    private void WaitAnimationShow(bool flag)
    {
        // When called from a background thread, the method re-enters itself on the panel's UI
        // thread. Invoke blocks the caller until that call returns.
        if (progressPanel_initLoad.InvokeRequired)
        {
            WaitFormSate waitForm = new WaitFormSate(WaitAnimationShow);
            progressPanel_initLoad.Invoke(waitForm, flag);
            return;
        }

        if (flag == true)
        {
            // The form is disabled before the panel appears. On the hide path below, the panel
            // goes away before the form is re-enabled.
            this.Enabled = false;
            progressPanel_initLoad.Show();
        }
        else
        {
            progressPanel_initLoad.Hide();
            this.Enabled = true;
        }
    }

    /// <summary>
    /// 语言转换
    /// </summary>
    /// <param name="text">需要翻译的字符串</param>
    private string LangTrans(string text)
    {
        // Every caption in TransText passes through this one point to Basis.TransMsg.
        return Basis.TransMsg(text);
    }

    /// <summary>
    /// 语言转换
    /// </summary>
    private void TransText()
    {
        // Each line overwrites a control's text with its translation, so the source text is gone
        // afterwards; this runs once from the Load handler. A few controls appear twice below, and
        // the second pass takes the already translated text as its input.
        Text = LangTrans(Text);
        xtraTabPage_newAnnounce.Text = LangTrans(xtraTabPage_newAnnounce.Text);
        xtraTabPage_infoAnnounce.Text = LangTrans(xtraTabPage_infoAnnounce.Text);
        tabNaviPage_innerAnnounce.Caption = LangTrans(tabNaviPage_innerAnnounce.Caption);
        tabNaviPage_infoAnnounce.Caption = LangTrans(tabNaviPage_infoAnnounce.Caption);
        // A DataNavigator's TextStringFormat is a format string, so a translation must keep its
        // placeholders for the record counts to show.
        dataNavigator_innerNotice.TextStringFormat = LangTrans(dataNavigator_innerNotice.TextStringFormat);
        simpleButton3.Text = LangTrans(simpleButton3.Text);
        simpleButton4.Text = LangTrans(simpleButton4.Text);

        // 数据上新面板
        dataChangeNoticePane4.DescriptionLabelText = LangTrans(dataChangeNoticePane4.DescriptionLabelText);
        dataChangeNoticePane4.LinkLabelText = LangTrans(dataChangeNoticePane4.LinkLabelText);
        dataChangeNoticePane4.ReasonLabelText = LangTrans(dataChangeNoticePane4.ReasonLabelText);
        dataChangeNoticePane4.TimeLabelText = LangTrans(dataChangeNoticePane4.TimeLabelText);
        dataChangeNoticePane4.TypeLabelText = LangTrans(dataChangeNoticePane4.TypeLabelText);
        dataChangeNoticePane3.DescriptionLabelText = LangTrans(dataChangeNoticePane3.DescriptionLabelText);
        dataChangeNoticePane3.LinkLabelText = LangTrans(dataChangeNoticePane3.LinkLabelText);
        dataChangeNoticePane3.ReasonLabelText = LangTrans(dataChangeNoticePane3.ReasonLabelText);
        dataChangeNoticePane3.TimeLabelText = LangTrans(dataChangeNoticePane3.TimeLabelText);
        dataChangeNoticePane3.TypeLabelText = LangTrans(dataChangeNoticePane3.TypeLabelText);
        dataChangeNoticePane2.DescriptionLabelText = LangTrans(dataChangeNoticePane2.DescriptionLabelText);
        dataChangeNoticePane2.LinkLabelText = LangTrans(dataChangeNoticePane2.LinkLabelText);
        dataChangeNoticePane2.ReasonLabelText = LangTrans(dataChangeNoticePane2.ReasonLabelText);
        dataChangeNoticePane2.TimeLabelText = LangTrans(dataChangeNoticePane2.TimeLabelText);
        dataChangeNoticePane2.TypeLabelText = LangTrans(dataChangeNoticePane2.TypeLabelText);
        dataChangeNoticePane1.DescriptionLabelText = LangTrans(dataChangeNoticePane1.DescriptionLabelText);
        dataChangeNoticePane1.LinkLabelText = LangTrans(dataChangeNoticePane1.LinkLabelText);
        dataChangeNoticePane1.ReasonLabelText = LangTrans(dataChangeNoticePane1.ReasonLabelText);
        dataChangeNoticePane1.TimeLabelText = LangTrans(dataChangeNoticePane1.TimeLabelText);
        dataChangeNoticePane1.TypeLabelText = LangTrans(dataChangeNoticePane1.TypeLabelText);

        simpleButton1.Text = LangTrans(simpleButton1.Text);
        dataNavigator_infoAnnounce.TextStringFormat = LangTrans(dataNavigator_infoAnnounce.TextStringFormat);
        simpleButton2.Text = LangTrans(simpleButton2.Text);
        gridColumn5.Caption = LangTrans(gridColumn5.Caption);
        gridColumn8.Caption = LangTrans(gridColumn8.Caption);
        gridColumn7.Caption = LangTrans(gridColumn7.Caption);
        // NullText is what link cells show when they hold no value.
        repositoryItemHyperLinkEdit_link.NullText = LangTrans(repositoryItemHyperLinkEdit_link.NullText);
        gridColumn26.Caption = LangTrans(gridColumn26.Caption);
        gridColumn24.Caption = LangTrans(gridColumn24.Caption);
        gridColumn23.Caption = LangTrans(gridColumn23.Caption);
        gridColumn27.Caption = LangTrans(gridColumn27.Caption);
        gridColumn29.Caption = LangTrans(gridColumn29.Caption);
        gridColumn28.Caption = LangTrans(gridColumn28.Caption);
        gridColumn25.Caption = LangTrans(gridColumn25.Caption);
        simpleButton6.Text = LangTrans(simpleButton6.Text);
        dataNavigator_dataChange.TextStringFormat = LangTrans(dataNavigator_dataChange.TextStringFormat);
        simpleButton8.Text = LangTrans(simpleButton8.Text);
        simpleButton12.Text = LangTrans(simpleButton12.Text);
        simpleButton15.Text = LangTrans(simpleButton15.Text);
        // NullValuePrompt is the grey hint shown while the search box is empty.
        textEdit_dataChangeSearch.Properties.NullValuePrompt =
            LangTrans(textEdit_dataChangeSearch.Properties.NullValuePrompt);
        layoutControlItem11.Text = LangTrans(layoutControlItem11.Text);

        // 快捷泳道停用
        tabNaviPage_quotaStopAnnounce.Caption = LangTrans(tabNaviPage_quotaStopAnnounce.Caption);
        gridColumn3.Caption = LangTrans(gridColumn3.Caption);
        gridColumn19.Caption = LangTrans(gridColumn19.Caption);
        gridColumn18.Caption = LangTrans(gridColumn18.Caption);
        gridColumn17.Caption = LangTrans(gridColumn17.Caption);
        gridColumn15.Caption = LangTrans(gridColumn15.Caption);
        gridColumn16.Caption = LangTrans(gridColumn16.Caption);
        gridColumn20.Caption = LangTrans(gridColumn20.Caption);
        gridColumn14.Caption = LangTrans(gridColumn14.Caption);
        gridColumn13.Caption = LangTrans(gridColumn13.Caption);
        gridColumn21.Caption = LangTrans(gridColumn21.Caption);
        simpleButton9.Text = LangTrans(simpleButton9.Text);
        dataNavigator_quotaStopAnnounce.TextStringFormat =
            LangTrans(dataNavigator_quotaStopAnnounce.TextStringFormat);
        simpleButton10.Text = LangTrans(simpleButton10.Text);
        simpleButton13.Text = LangTrans(simpleButton13.Text);
        simpleButton16.Text = LangTrans(simpleButton16.Text);
        textEdit_quotaStopSearch.Properties.NullValuePrompt =
            LangTrans(textEdit_quotaStopSearch.Properties.NullValuePrompt);

        // 快捷泳道启用
        tabNaviPage_quotaNewAnnounce.Caption = LangTrans(tabNaviPage_quotaNewAnnounce.Caption);
        gridColumn4.Caption = LangTrans(gridColumn4.Caption);
        gridColumn12.Caption = LangTrans(gridColumn12.Caption);
        gridColumn22.Caption = LangTrans(gridColumn22.Caption);
        gridColumn11.Caption = LangTrans(gridColumn11.Caption);
        gridColumn2.Caption = LangTrans(gridColumn2.Caption);
        gridColumn1.Caption = LangTrans(gridColumn1.Caption);
        gridColumn10.Caption = LangTrans(gridColumn10.Caption);
        gridColumn9.Caption = LangTrans(gridColumn9.Caption);
        simpleButton11.Text = LangTrans(simpleButton11.Text);
        simpleButton14.Text = LangTrans(simpleButton14.Text);
        textEdit_quotaNewSearch.Properties.NullValuePrompt =
            LangTrans(textEdit_quotaNewSearch.Properties.NullValuePrompt);
        simpleButton5.Text = LangTrans(simpleButton5.Text);
        dataNavigator_quotaNewAnnounce.TextStringFormat =
            LangTrans(dataNavigator_quotaNewAnnounce.TextStringFormat);
        simpleButton7.Text = LangTrans(simpleButton7.Text);

        // 数据上新
        tabNaviPage_dataChangeAnnounce.Caption = LangTrans(tabNaviPage_dataChangeAnnounce.Caption);
        // This item was already translated in the data-change block above, so it is translated
        // again from its translated text.
        layoutControlItem11.Text = LangTrans(layoutControlItem11.Text);
        layoutControlItem10.Text = LangTrans(layoutControlItem10.Text);
        layoutControlItem12.Text = LangTrans(layoutControlItem12.Text);

        // 列表
        dataNavigator_quotaStopAnnounce.TextStringFormat =
            LangTrans(dataNavigator_quotaStopAnnounce.TextStringFormat);
        dataNavigator_quotaNewAnnounce.TextStringFormat =
            LangTrans(dataNavigator_quotaNewAnnounce.TextStringFormat);
        dataNavigator_dataChange.TextStringFormat = LangTrans(dataNavigator_dataChange.TextStringFormat);
    }

    /// <summary>
    /// 加载快捷泳道公告启用异步任务
    /// </summary>
    private Task LoadQuotaNewNoticePageTask()
    {
        // All the work runs synchronously on the calling thread, and every path returns
        // Task.CompletedTask, so the returned task carries no pending work.
        EvroRel.LogUtil.Info("初始化公告窗口", "加载[快捷泳道启用]公告");
        try
        {
            // Requests page 1 with 20 rows, no name filter and an empty string array. The stop
            // loader makes the same call, but with FOCUS_STOP.
            var quotaChangeNoticeList = this._proNoticeOperation.GetQuotaChangeNoticeList(1, 20,
                PlanCommon.NoNameFilter, new string[0], INDICATOR_CHANGE_NOTICE_TYPE.FOCUS_NEW);
            var quotaChangeNotice = quotaChangeNoticeList.Item1;
            var errorMsg = quotaChangeNoticeList.Item2;
            // On a fetch error nothing is stored. The window is closed through Invoke because this
            // code runs off the UI thread.
            if (!string.IsNullOrEmpty(errorMsg))
            {
                this.Invoke(new Action(() => { this.CloseBox(); }));
                return Task.CompletedTask;
            }

            // Paging is stored before the null check, so the tab has page counts even when no rows
            // came back. The indexer replaces any earlier entry under the key.
            _navigatePageInfo["QuotaNew"] = new ProNavigatePageInfo
            {
                CurrentPage = 1,
                TotalPage = quotaChangeNotice.PageInfo.total_page,
                PageSize = quotaChangeNotice.PageInfo.page_size
            };

            // A null list skips binding, and the grid keeps whatever it held before.
            if (quotaChangeNotice.NoticeList is null)
            {
                EvroRel.LogUtil.Info("初始化公告窗口", "加载[快捷泳道启用]公告为空");
                return Task.CompletedTask;
            }
            
            foreach (NoticeList quotaNoticeItem in quotaChangeNotice.NoticeList)
            {
                QuotaNewNoticeShow newShowItem = new QuotaNewNoticeShow();
                newShowItem.QuotaName = quotaNoticeItem.QuotaName;
                // The "yyy" format gives at least three year digits, so 2024-03-05 09:30 becomes
                // "2024-03-05", while a null date becomes DateTime.MinValue and shows as
                // "001-01-01". Text that does not parse throws FormatException, which the catch
                // below logs, and the rest of the page is abandoned.
                newShowItem.LaunchDate = Convert.ToDateTime(quotaNoticeItem.OperateDate).ToString("yyy-MM-dd");
                newShowItem.Frequency = quotaNoticeItem.Frequency;
                newShowItem.Category = quotaNoticeItem.Category;
                newShowItem.TypeAllName = quotaNoticeItem.TypeAllName;
                // Every row starts unchecked.
                newShowItem.CheckState = false;
                // Only the value 1 counts as read; 0 or any other value gives false.
                newShowItem.HasRead = quotaNoticeItem.HasRead == 1;
                newShowItem.UniqueId = quotaNoticeItem.UniqueId;
                // The list is not cleared here, so each run appends to what is already there.
                _quotaNewNoticeList.Add(newShowItem);
            }

            // Binding happens on the UI thread, and Invoke blocks until it finishes.
            this.Invoke(new Action(() => { BindQuotaNewNotice(quotaChangeNotice); }));
        }
        catch (Exception e)
        {
            // Exceptions are only logged and the window stays open. This includes a
            // NullReferenceException from a null result or PageInfo, and an exception thrown
            // inside the Invoke call. Rows added before the failure remain in the list unbound.
            EvroRel.LogUtil.Error("初始化公告窗口", "公告加载发生意外错误:", e);
        }

        return Task.CompletedTask;
    }


    /// <summary>
    /// 加载站内通知异步任务
    /// </summary>
    /// <returns></returns>
    private Task LoadInnerNoticePageTask()
    {
        EvroRel.LogUtil.Info("初始化公告窗口", "加载[站内通知]列表");
        try
        {
            // Requests page 1 with 20 rows; this call takes no filter or notice type.
            var innerNoticeRet = this._proNoticeOperation.GetInnerNoticeList(1, 20);
            var innerNotice = innerNoticeRet.Item1;
            var errorMsg = innerNoticeRet.Item2;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                this.Invoke(new Action(() => { this.CloseBox(); }));
                return Task.CompletedTask;
            }

            // Like the quota loaders, this stores paging before checking the list for null.
            _navigatePageInfo["InnerNotice"] = new ProNavigatePageInfo
            {
                CurrentPage = 1,
                TotalPage = innerNotice.PageInfo.total_page,
                PageSize = innerNotice.PageInfo.page_size
            };

            if (innerNotice.InnerNoticeList is null)
            {
                EvroRel.LogUtil.Info("初始化公告窗口", "加载[站内通知]列表为空");
                return Task.CompletedTask;
            }

            foreach (InnerNotice innerNoticeItem in innerNotice.InnerNoticeList)
            {
                InnerNoticeShow newItem = new InnerNoticeShow();
                newItem.Title = innerNoticeItem.Title;
                // RenewDate is read as Unix seconds and shown in local time. For example, 0 is
                // 1970-01-01 00:00 UTC and appears as the local equivalent, formatted with
                // PlanCommon.振中格式.
                newItem.RenewDate = DateTimeOffset.FromUnixTimeSeconds(innerNoticeItem.RenewDate).ToLocalTime()
                    .DateTime.ToString(PlanCommon.振中格式);
                // As in the quota loaders, only 1 marks a notice as read.
                newItem.HasRead = innerNoticeItem.has_read == 1;
                newItem.UniqueId = innerNoticeItem.ID;
                newItem.Link = innerNoticeItem.URL;
                _innerNoticeList.Add(newItem);
            }

            this.Invoke(new Action(() => { BindInnerNotice(innerNotice); }));
        }
        catch (Exception e)
        {
            EvroRel.LogUtil.Error("初始化公告窗口", "公告加载发生意外错误:", e);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// 加载上新公告异步任务
    /// </summary>
    /// <returns></returns>
    private Task LoadDataChangeNoticePageTask()
    {
        EvroRel.LogUtil.Info("初始化公告窗口", "加载[数据上新]列表");
        try
        {
            // Requests page 1 with 4 rows, which matches the four data-change panes.
            var dataChangeNoticeRet = this._proNoticeOperation.GetDataChangeNoticeList(1, 4);
            var dataChangeNotice = dataChangeNoticeRet.Item1;
            var errorMsg = dataChangeNoticeRet.Item2;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                this.Invoke(new Action(() => { this.CloseBox(); }));
                return Task.CompletedTask;
            }

            // Unlike the other loaders, a null list shows the empty state on the UI thread.
            // Because paging is stored only after the loop, the "DataChange" key stays unset in
            // this case.
            if (dataChangeNotice.NoticeList is null)
            {
                this.Invoke(new Action(ShowDataChangeNoticeEmpty));
                return Task.CompletedTask;
            }

            foreach (DataChangeNotice dataChangeNoticeItem in dataChangeNotice.NoticeList)
            {
                DataChangeNoticeShow newItem = new DataChangeNoticeShow();
                newItem.ChangeType = dataChangeNoticeItem.ChangeType;
                newItem.ChangeDescription = dataChangeNoticeItem.ChangeDescription;
                newItem.ChangeReason = dataChangeNoticeItem.ChangeReason;
                // The effective time is copied as delivered, with no date formatting.
                newItem.EffectiveTime = dataChangeNoticeItem.EffectiveTime;
                newItem.Link = dataChangeNoticeItem.Link;
                newItem.HasRead = dataChangeNoticeItem.HasRead == 1;
                newItem.UniqueId = dataChangeNoticeItem.UniqueId;
                _dataChangeNoticeList.Add(newItem);
            }

            // Storing the paging here means it exists only when rows were returned.
            _navigatePageInfo["DataChange"] = new ProNavigatePageInfo
            {
                CurrentPage = 1,
                TotalPage = dataChangeNotice.PageInfo.total_page,
                PageSize = dataChangeNotice.PageInfo.page_size
            };

            this.Invoke(new Action(() => { BindDataChangeNotice(dataChangeNotice); }));
        }
        catch (Exception e)
        {
            EvroRel.LogUtil.Error("初始化公告窗口", "公告加载发生意外错误:", e);
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// 加载快捷泳道公告停用异步任务
    /// </summary>
    /// <returns></returns>
    private Task LoadQuotaStopNoticePageTask()
    {
        EvroRel.LogUtil.Info("初始化公告窗口", "加载[快捷泳道停用]公告");
        try
        {
            // This is the same call as the start loader, with only the type changed to FOCUS_STOP.
            var quotaChangeNoticeList = this._proNoticeOperation.GetQuotaChangeNoticeList(1, 20,
                PlanCommon.NoNameFilter, new string[0], INDICATOR_CHANGE_NOTICE_TYPE.FOCUS_STOP);
            var quotaChangeNotice = quotaChangeNoticeList.Item1;
            var errorMsg = quotaChangeNoticeList.Item2;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                this.Invoke(new Action(() => { this.CloseBox(); }));
                return Task.CompletedTask;
            }

            // Stored before the null check, so the stop tab has paging even when it has no rows.
            _navigatePageInfo["QuotaStop"] = new ProNavigatePageInfo
            {
                CurrentPage = 1,
                TotalPage = quotaChangeNotice.PageInfo.total_page,
                PageSize = quotaChangeNotice.PageInfo.page_size
            };
            
            if (quotaChangeNotice.NoticeList is null)
            {
                EvroRel.LogUtil.Info("初始化公告窗口", "加载[快捷泳道停用]公告为空");
                return Task.CompletedTask;
            }

            foreach (NoticeList quotaNoticeItem in quotaChangeNotice.NoticeList)
            {
                QuotaStopNoticeShow newShowItem = new QuotaStopNoticeShow();
                // Stop items carry more fields than start items: the quota id, the operation type,
                // the reason and the replacement info.
                newShowItem.QuotaId = quotaNoticeItem.QuotaId;
                newShowItem.QuotaName = quotaNoticeItem.QuotaName;
                // The display form OperateTypeShow is what lands in OperateType.
                newShowItem.OperateType = quotaNoticeItem.OperateTypeShow;
                // Uses the same "yyy-MM-dd" formatting as the start loader, so a null date again
                // shows as "001-01-01".
                newShowItem.OperateDate = Convert.ToDateTime(quotaNoticeItem.OperateDate)
                    .ToString("yyy-MM-dd");
                newShowItem.OperateReason = quotaNoticeItem.OperateReason;
                newShowItem.ReplaceInfo = quotaNoticeItem.ReplaceInfo;
                newShowItem.Frequency = quotaNoticeItem.Frequency;
                newShowItem.Category = quotaNoticeItem.Category;
                newShowItem.TypeAllName = quotaNoticeItem.TypeAllName;
                newShowItem.CheckState = false;
                newShowItem.HasRead = quotaNoticeItem.HasRead == 1;
                newShowItem.UniqueId = quotaNoticeItem.UniqueId;
                // Like the start list, this list is appended to and never cleared here.
                _quotaStopNoticeList.Add(newShowItem);
            }

            this.Invoke(new Action(() => { BindQuotaStopNotice(quotaChangeNotice); }));
        }
        catch (Exception e)
        {
            EvroRel.LogUtil.Error("初始化公告窗口", "公告加载发生意外错误:", e);
        }

        return Task.CompletedTask;
    }
    #endregion

    /// <summary>
    /// 初始化方法
    /// </summary>
    private void Init()
    {
        // Task.Run queues each loader on the thread pool, so the loaders run at the same time.
        // This is why the paging dictionary is a ConcurrentDictionary.
        _initTasks[0] = Task.Run(LoadDataChangeNoticeTask);
        _initTasks[1] = Task.Run(LoadQuotaNewNoticeTask);
        _initTasks[2] = Task.Run(LoadQuotaStopNoticeTask);
        _initTasks[3] = Task.Run(LoadInnerNoticeTask);
        // The fifth slot is filled only in Chinese, matching the five-slot array kept by the
        // constructor; elsewhere the array has four slots and all of them are filled above.
        if (Basis.EVRIVOBaseLang.Lang.IsChinese())
        {
            _initTasks[4] = Task.Run(LoadQuotaInfoNoticeTask);
        }
    }
}

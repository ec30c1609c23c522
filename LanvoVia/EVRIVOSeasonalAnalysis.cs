/*
 * Defines a form that sets up and previews indicator data, either as a fresh setup from stored
 * default settings or as a background edit of an existing ProDefine. The constructor builds the
 * controls, loads the stored defaults and copies either those or the ProDefine's settings into the
 * view model and the form's fields. The Load handler then reads titles, starts the indicator-tree
 * load on a worker task and, once the tasks end, runs the quota calculation on the UI thread.
 * Remote and local tree loads store their results in static lists shared by all instances and
 * update controls through Invoke. On the two token error codes they report "code|message" through
 * DataTransferEvent and close the form. SetWindowState disables the form behind a progress panel
 * around the loads and can be called from any thread.
 */
namespace LanvoVia
{
    using AddinUi;
    using DevExpress.Mvvm.POCO;
    using DevExpress.Utils;
    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.Text;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.ViewInfo;
    using DevExpress.XtraWaitForm;
    using FreeSql;
    using NetOffice.ExcelApi;
    using NetOffice.ExcelApi.Enums;
    using GalmeDor;
    using ElveMex;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Forms;

    public partial class EVRIVOSeasonalAnalysis : XtraForm
    {
        /// <summary>
        /// Excel range passed to the constructor; fixed for the lifetime of the form.
        /// </summary>
        private readonly Range clearRange;
        /// <summary>
        /// Both dates start as the shared empty-date text and are overwritten in Initialize自定义指标配置,
        /// from either the ProDefine or the stored defaults.
        /// </summary>
        private string startDate = EVRIVOStrings.EVRIVODateEmptyText;
        private string endDate = EVRIVOStrings.EVRIVODateEmptyText;
        private DataTransferDelegate dataTransferDelegate;
        private const string TimeStampFileName = "pro_latest_info";

        /// <summary>
        /// Defaults to true. A background edit replaces it with ProDefine.SyncByDay, and
        /// LoadInfoTree copies it into barCheckItem3.Checked once the grid is filled.
        /// </summary>
        private bool doSyncWhenLoadFinished = true;

        public event DataTransferDelegate DataTransferEvent
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined list, and swap it
                // in only if the field still holds what was read. If another thread changed it in
                // between, CompareExchange returns the newer value and the loop retries with that,
                // so no concurrent subscription is lost.
                var comparand = this.dataTransferDelegate;
                while (true)
                {
                    var comparison = (DataTransferDelegate)Delegate.Combine(comparand, value);
                    var original = Interlocked.CompareExchange(ref this.dataTransferDelegate, comparison, comparand);
                    if (ReferenceEquals(original, comparand))
                        break;
                    comparand = original;
                }
            }

            remove
            {
                // Same retry loop as add, but with Delegate.Remove. Removing a handler that was
                // never added returns the list unchanged, so the swap still succeeds and the loop
                // ends.
                var comparand = this.dataTransferDelegate;
                while (true)
                {
                    var comparison = (DataTransferDelegate)Delegate.Remove(comparand, value);
                    var original = Interlocked.CompareExchange(ref this.dataTransferDelegate, comparison, comparand);
                    if (ReferenceEquals(original, comparand))
                        break;
                    comparand = original;
                }
            }
        }

        private string[] proCodes;
        private bool isEdit;
        private readonly bool isBkEdit;
        private int operatingState;
        /// <summary>
        /// Tasks the Load handler waits on with ContinueWhenAll before it runs
        /// CheckWindowStateStale. The constructor shrinks the array to one slot for a background
        /// edit, and ProgreeBarThreadBegin(false) fills slot 0.
        /// </summary>
        private readonly Task[] operator_task = new Task[2];

        /// <summary>
        /// 数据显示类型
        /// </summary>
        private DataTypeMode dataDisType = DataTypeMode.NetworkData;

        /// <summary>
        /// 一级指标从数据库获取
        /// </summary>
        private List<ProQuotaInfoShow> proInfoTreeList = new List<ProQuotaInfoShow>();

        /// <summary>
        /// 定义信息列表
        /// </summary>
        private List<TitleInfo> titles = new List<TitleInfo>();


        /// <summary>
        /// 定义信息列表
        /// </summary>
        private List<TitleInfo> dataDefTitles = new List<TitleInfo>();

        private ExportPosition exportPos;
        private SORT_TYPE dataSort;
        private DateRangeType dateRange;
        private TimeFmtType timeFormat;
        private readonly ProDefine proDef;
        private readonly LangMan langMan;
        private bool isRefreshTitles;
        private bool isOptionRefresh;
        private string nullText;
        private NullAs nullSpmntWay;
        private NullType nullContent;
        private ProDataOperation proDataOperation;
        private ProCacheCommJs proCacheJs;
        private proMyGroupBase proMyGroupBaseInfo;
        /// <summary>
        /// Maps setting names to stored string values. LoadNonEditSet fills it, and the non-edit
        /// branch of Initialize自定义指标配置 reads it.
        /// </summary>
        private Dictionary<string, string> nonEditSet;
        private MVVMContextFluentAPI<EVRIVOQuotaDataViewModel> fluent;

        
        /// <summary>
        /// 一级指标列表，从接口获取
        /// </summary>
        private List<ProRespQuotaType> proTypeTreeList;
        /// <summary>
        /// These lists are static, so the lists loaded by any instance are shared by all instances,
        /// and each later load replaces them for every open form.
        /// </summary>
        private static List<ProRespQuotaType> quotaInfos;
        private static List<ProRespQuotaType> quotaUndefinedInfos;
        private static List<ProRespQuotaType> localQuotaUndefinedInfos;
        /// <summary>
        /// 自有数据指标树，从数据库获取
        /// </summary>
        private List<ProMtdQuotaType> svProTypeTreeList;
        private List<ProMtdQuotaType> dataDefProTypeTreeList;
        private static List<ProMtdQuotaType> dataDefLocalQuotaInfos;
        /// <summary>
        /// 指标库月度数据统计指标树
        /// </summary>
        private List<MyGroupTree> mgDataTreeList;

        /// <summary> 指标库自定义分组
        /// 
        /// </summary>
        private List<MyGroupTree> mgCustomTreeList;

        /// <summary>
        /// Set only when a background edit's ProDefine carries its own null-value setting.
        /// </summary>
        private bool nullValueText;


        private IContainer components = null;

        private MVVMContext mvvmContext;

        private MVVMContext dataDefMvvmContext;

        private Bar bar1;

        private Bar bar2;

        private Bar bar3;

        private Bar bar4;

        private BarButtonItem barButtonItem1;

        private BarButtonItem barButtonItem15;

        private BarButtonItem barButtonItem16;

        private BarButtonItem barButtonItem17;

        private BarButtonItem barButtonItem2;

        private BarButtonItem barButtonItem20;

        private BarButtonItem barButtonItem22;

        private BarButtonItem barButtonItem23;

        private BarButtonItem barButtonItem28;

        private BarButtonItem barButtonItem31;

        private BarButtonItem barButtonItem32;

        private BarButtonItem barButtonItem34;

        private BarButtonItem barButtonItem35;

        private BarButtonItem barButtonItem36;

        private BarButtonItem barButtonItem40;

        private BarButtonItem barButtonItem41;

        private BarButtonItem barButtonItem42;

        private BarButtonItem barButtonItem43;

        private BarButtonItem barButtonItem44;

        private BarButtonItem barButtonItem45;

        private BarButtonItem barButtonItem46;

        private BarButtonItem barButtonItem47;

        private BarButtonItem barButtonItem48;

        private BarButtonItem barButtonItem49;

        private BarButtonItem barButtonItem50;

        private BarButtonItem barButtonItem53;

        private BarCheckItem barCheckItem10;

        private BarCheckItem barCheckItem11;

        private BarCheckItem barCheckItem5;

        private BarCheckItem barCheckItem6;

        private BarCheckItem barCheckItem8;

        private BarCheckItem barCheckItem9;

        private BarCheckItem barCheckItem1;

        private BarCheckItem barCheckItem2;

        private BarDockControl barDockControl1;

        private BarDockControl barDockControl2;

        private BarDockControl barDockControl3;

        private BarDockControl barDockControl4;

        private BarDockControl barDockControl5;

        private BarDockControl barDockControl6;

        private BarDockControl barDockControl7;

        private BarDockControl barDockControl8;

        private BarListItem barListItem1;

        private BarListItem barListItem2;

        private BarManager barManager1;

        private BarManager barManager2;

        private BarSubItem barSubItem1;

        private BarSubItem barSubItem2;

        private BarSubItem barSubItem3;

        private BarSubItem barSubItem5;

        private BarSubItem barSubItem9;

        private BarSubItem barSubItem18;

        private BarSubItem barSubItem19;

        private BarSubItem barSubItem29;

        private BarSubItem barSubItem31;

        private BarSubItem barSubItem32;

        private BarSubItem barSubItem37;

        private BarSubItem barSubItem38;

        private BarToolbarsListItem toolbarsListItem1;

        private BarToolbarsListItem toolbarsListItem2;

        private PopupMenu popupMenu1;

        private PopupMenu popupMenu2;

        private SkinBarSubItem skinBarSubItem1;

        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

        private SimpleButton simpleButton1;

        private SimpleButton simpleButton2;

        private SplitContainerControl splitContainerControl1;

        private GridColumn gridColumn1;

        private GridColumn gridColumn10;

        private GridColumn gridColumn11;

        private GridColumn gridColumn12;

        private GridColumn gridColumn13;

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

        private GridView gridView1;

        private GridView gridView2;

        private GridView gridView7;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private LayoutControlItem layoutControlItem1;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem3;

        private SimpleSeparator simpleSeparator2;

        private XtraTabControl xtraTabControl1;

        private XtraTabPage xtraTabPage2;

        private TreeListColumn treeListColumn1;

        private TreeListColumn treeListColumn2;

        private TreeListColumn treeListColumn3;

        private TreeList treeList1;

        private ProgressPanel progressPanel1;

        private QuotaContextMenu contextMenus;

        private BindingSource dataDefBindingSource;

        private BindingSource dataDefDataScrBindingSource;

        private SplitContainer splitContainer1;

        private StatusStrip statusStrip1;

        private ToolStrip proToolStrip;

        private ToolStrip toolStrip1;

        private ToolStripButton logInToolStripButton;

        private ToolStripButton logOutToolStripButton;

        private ToolStripButton resetUserToolStripButton;

        private ToolStripButton toAddProToolStripButton;

        private ToolStripButton toRemoveProToolStripButton;

        private ToolStripButton toMoveUpProToolStripButton;

        private ToolStripButton toMoveDownProToolStripButton;

        private ToolStripButton privacyToolStripButton;

        private ToolStripButton termsOfUseStripButton;

        private ToolStripButton feedbackOfUseStripButton;

        private ToolStripButton aboutToolStripButton;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripSplitButton toolStripSplitButton1;

        private ToolStripSplitButton toolStripSplitButton3;

        private ToolStripStatusLabel statusStrip1label1;

        private ToolStripStatusLabel statusStrip1label2;

        private ToolStripStatusLabel toolStripStatusLabel1;

        private ToolStripStatusLabel toolStripStatusLabel10;

        private ToolStripStatusLabel toolStripStatusLabel11;

        private ToolStripStatusLabel toolStripStatusLabel12;

        private ToolStripStatusLabel toolStripStatusLabel13;

        private ToolStripStatusLabel toolStripStatusLabel14;

        private ToolStripStatusLabel toolStripStatusLabel15;

        private ToolStripStatusLabel toolStripStatusLabel16;

        private ToolStripStatusLabel toolStripStatusLabel17;

        private ToolStripStatusLabel toolStripStatusLabel18;

        private ToolStripStatusLabel toolStripStatusLabel19;

        private ToolStripStatusLabel toolStripStatusLabel20;

        private ToolStripStatusLabel toolStripStatusLabel21;

        private ToolTip toolTip1;
        private BarButtonItem barButtonItem3;
        private GridColumn gridColumn9;
        private BarCheckItem barCheckItem3;
        private TreeListColumn treeListColumn4;
        private GridColumn gridColumn14;

        public EVRIVOSeasonalAnalysis(LangMan lang, ProDefine proDef, Range clearRange, bool isBkEdit = false)
        {
            this.isBkEdit = isBkEdit;
            if (this.isBkEdit)
            {
                // A background edit starts only one task before waiting, so the wait array gets a
                // single slot. The readonly field can still be reassigned because this is the
                // constructor.
                this.operator_task = new Task[1];
            }

            this.proDef = proDef;
            this.langMan = lang;
            this.clearRange = clearRange;
            // Order matters here. InitializeComponent creates dataDefMvvmContext and the bar items
            // that Initialize自定义指标配置 uses, and LoadNonEditSet must fill nonEditSet before the
            // non-edit branch of that method reads it.
            this.InitializeComponent();
            this.LoadNonEditSet();
            this.toolTip1.SetToolTip(this.simpleButton1, this.GetText(StringKeys.TT_bt保存));
            this.Initialize自定义指标配置(isBkEdit);
            // Subscribing to the static Basis.UserChanged event keeps this form reachable from
            // that event for as long as the subscription exists.
            Basis.UserChanged += this.SKMSingleCorrelationAnalysis_UserChanged;
        }
        private void SKMSingleCorrelationAnalysis_UserChanged(bool isLogin, bool isValid)
        {
            // With no user name or no token the form is tinted whatever the flags say. Otherwise
            // it is tinted only when the change reports a logout or an invalid session.
            if (string.IsNullOrEmpty(Basis.UserName) || string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                EffectExtends.TintForm(this);
                return;
            }

            if (!isLogin || !isValid)
            {
                EffectExtends.TintForm(this);
            }
        }
        private void LoadNonEditSet()
        {
            try
            {
                var db = ElveMex.ProConfig.EVRIVOCstmConfig;
                // Loads every row of tb_quata_data_set into a name-to-value map. ToDictionary
                // throws on a repeated setname, which lands in the catch like any database failure
                // and switches to the built-in defaults below.
                this.nonEditSet = db.Select<tb_quata_data_set>().ToDictionary(t => t.setname, t => t.setvalue);
            }
            catch (Exception ex)
            {
                // Only the message is logged. The form keeps working with the fallback map, which
                // holds every key the non-edit setup reads.
                LogUtil.WriteLog(StringKeys.SN_NonEdit数据, ex.Message);
                // 默认
                this.nonEditSet = new Dictionary<string, string>
                {
                    { StringKeys.RK_Splmnt类型, ""+(int)NullType.BLANK},
                    { StringKeys.RK_Entry排序, string.Empty},
                    { StringKeys.RK_Target新工作表,""+(int)NullAs.TEXT},
                    { StringKeys.RK_Splmnt默认, EVRIVOStrings.EVRIVOBlankAddinNil},
                    { StringKeys.RK_title指定输出内容, ""+(int)SORT_TYPE.DateAsc},
                    { StringKeys.RK_Date指定开始,string.Empty},
                    { StringKeys.RK_Date指定结束, string.Empty },
                    { StringKeys.RK_Date全部,""+ (int)ProRange.STR_Pro数据Pos },
                    { StringKeys.RK_Entry类型, ""+(int)DateRangeType.Custom},
                    { StringKeys.RK_Date格式, StringKeys.OtherDataSplit日期格式},
                    { StringKeys.RK_Date指定, EVRIVOStrings.EVRIVODateLongStartZh},
                    { StringKeys.RK_TitleWithQuotaId, ""+(int)NullType.BLANK}
                };
            }
        }
        /// <summary>
        /// Fills the data-definition view model and the option fields, either from the ProDefine
        /// being edited (isBkEdit) or from the stored defaults in nonEditSet. The fields set here
        /// drive Read本地数据 and the date preprocessing during Load.
        /// </summary>
        private void Initialize自定义指标配置(bool isBkEdit)
        {
            this.fluent = this.dataDefMvvmContext.OfType<EVRIVOQuotaDataViewModel>();
            var viewModel = this.fluent.ViewModel;
            if (isBkEdit)
            {
                viewModel.OptionSortCheck = Convert.ToString((int)this.proDef.dataSort);
                viewModel.OptionTarget = StringKeys.RK_Target新工作表;
                // A negative nilSet means the ProDefine has no null-value setting of its own, so
                // the add-in-wide null type, text and fill mode are used.
                if (this.proDef.nilSet < 0)
                {
                    this.nullContent = Basis.AddinCfg.OptionNullType;
                    this.nullText = Basis.AddinCfg.OptionNullText;
                    this.nullSpmntWay = Basis.AddinCfg.OptionNullAs;
                    viewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;
                }
                else
                {
                    this.nullValueText = true;
                    this.nullContent = (NullType)Convert.ToInt32(this.proDef.nilSet);
                    this.nullSpmntWay = (NullAs)Convert.ToInt32(this.proDef.splmntWay);
                    // With CUST the ProDefine's own text is shown. Any other type is converted by
                    // EnumToStr and looked up through GetText.
                    this.nullText = this.nullContent == NullType.CUST ? this.proDef.custContent : this.GetText(this.nullContent.EnumToStr());
                    viewModel.OptionNullValueText = this.nullText;
                }

                this.startDate = this.proDef.startDate;
                this.endDate = this.proDef.endDate;
                this.dateRange = this.proDef.timeType;
                this.timeFormat = this.proDef.timeFormat;
                this.dataSort = this.proDef.dataSort;
                this.exportPos = ExportPosition.CURRENT_CELL;

                // 输出时间字段设置
                switch (this.timeFormat)
                {
                    case TimeFmtType.YYYYmmdd:
                        viewModel.OptionFormatText = DateTime.Now.ToString(StringKeys.RK_DateFmtYMD, DateTimeFormatInfo.InvariantInfo);
                        break;
                    default:
                        viewModel.OptionFormatText = DateTime.Now.ToString(StringKeys.OtherDataSplit日期格式, DateTimeFormatInfo.InvariantInfo);
                        break;
                }
                // While editing, these bar items are disabled and the two buttons are also hidden,
                // so they can't be used from the edit view.
                this.barCheckItem6.Enabled = false;
                this.barButtonItem45.Enabled = false;
                this.barButtonItem44.Enabled = false;
                this.barButtonItem45.Visibility = BarItemVisibility.Never;
                this.barButtonItem44.Visibility = BarItemVisibility.Never;

                this.isRefreshTitles = Basis.AddinCfg.OptionTitleRefresh;
                this.doSyncWhenLoadFinished = this.proDef.SyncByDay;
            }
            else
            {
                // Each lookup uses the indexer, which throws KeyNotFoundException when a key is
                // absent, so the stored table must contain every key read in this branch.
                viewModel.OptionSortCheck = this.nonEditSet[StringKeys.RK_Entry排序];
                viewModel.OptionTarget = this.nonEditSet[StringKeys.RK_Target新工作表];
                var dateFormat = this.nonEditSet[StringKeys.RK_Date格式];
                viewModel.OptionFormatText = DateTime.Now.ToString(dateFormat, DateTimeFormatInfo.InvariantInfo);
                viewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;

                viewModel.OptionTitleText = this.nonEditSet[StringKeys.RK_title指定输出内容];
                // The title setting is a comma-separated code list: "A,B" gives ["A","B"], and an
                // empty setting gives one empty code. Read本地数据 passes these codes to GetTitles.
                this.proCodes = this.nonEditSet[StringKeys.RK_title指定输出内容].Split(',');

                this.startDate = this.nonEditSet[StringKeys.RK_Date指定开始];
                this.endDate = this.nonEditSet[StringKeys.RK_Date指定结束];
                // Stored values are numeric strings cast straight to the enum types. Enum casts
                // don't validate, so a number with no matching member is kept as that raw value.
                this.dateRange = (DateRangeType)Convert.ToInt32(this.nonEditSet[StringKeys.RK_Date全部]);
                this.timeFormat = (TimeFmtType)Convert.ToInt32(this.nonEditSet[StringKeys.RK_Splmnt类型]);
                this.exportPos = (ExportPosition)Convert.ToInt32(this.nonEditSet[StringKeys.RK_Target新工作表]);
                this.nullContent = Basis.AddinCfg.OptionNullType;
                this.nullText = Basis.AddinCfg.OptionNullText;
                this.nullSpmntWay = Basis.AddinCfg.OptionNullAs;
                this.isRefreshTitles = Basis.AddinCfg.OptionTitleRefresh;
            }
        }
        /// <summary>
        /// Both branches run the same start-up order. Only a background edit also loads the saved
        /// indicators with LoadInfoTree before waiting.
        /// </summary>
        private void EVRIVOSeasonalAnalysis_Load(object sender, EventArgs e)
        {
            // The check handlers are attached on Load, so state changes made in the constructor
            // don't fire them.
            this.barCheckItem1.CheckedChanged += this.barCheckItem1_CheckedChanged;
            this.barCheckItem8.CheckedChanged += this.barCheckItem8_CheckedChanged;
            this.barCheckItem6.CheckedChanged += this.barCheckItem6_CheckedChanged;
            this.barCheckItem5.CheckedChanged += this.barCheckItem5_CheckedChanged;

            if (this.langMan.GetLang() == LangString.TraditionalChinese)
            {
                this.barButtonItem3.Enabled = false;
                this.barButtonItem3.Visibility = BarItemVisibility.Never;
            }

            if (this.isBkEdit)
            {
                // Disables the form and shows the progress panel before any loading starts.
                this.SetWindowState(true);
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据指标配置Success);
                // Read本地数据 must run first: it creates proDataOperation and a fresh
                // proInfoTreeList, which the task started below and LoadInfoTree both use.
                this.Read本地数据();
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据指标DataGridView);
                this.InitLocalData();
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit其他设置);
                this.ProgreeBarThreadBegin(false);
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据请求);
                this.IntDataTransferFormat();
                // Runs on the UI thread while the tree task from ProgreeBarThreadBegin may still
                // be running, and fills the grid with the saved indicators.
                this.LoadInfoTree(this.proDef);
                // The continuation runs on a pool thread once every task in operator_task has
                // ended, whether it completed or faulted. CheckWindowStateStale marshals its own
                // UI work through Invoke.
                Task.Factory.ContinueWhenAll(this.operator_task, t => { this.CheckWindowStateStale(); });
            }
            else
            {
                this.SetWindowState(true);
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据指标配置Success);
                this.Read本地数据();
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据指标DataGridView);
                this.InitLocalData();
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit其他设置);
                this.ProgreeBarThreadBegin(false);
                LogUtil.WriteLog(StringKeys.SN_ProEdit, StringKeys.SN_ProEdit数据请求);
                this.IntDataTransferFormat();
                Task.Factory.ContinueWhenAll(this.operator_task, t => { this.CheckWindowStateStale(); });
            }
        }

        /// <summary>
        /// Called from the wait continuation and from LoadTreeList, both off the UI thread, so
        /// CalcQuotaData runs through Invoke, which blocks until it finishes. Nothing happens when
        /// proInfoTreeList is null or the display mode is not network data.
        /// </summary>
        private void CheckWindowStateStale()
        {
            if (this.proInfoTreeList == null)
            {
                return;
            }

            // 从EXCEL数据请求数据加载成功后执行计算指标
            if (this.dataDisType==DataTypeMode.NetworkData)
            {
                this.Invoke(new MethodInvoker(this.CalcQuotaData));
            }
            
        }

        /// <summary>
        ///     从数据库中读取数据
        /// </summary>
        /// <returns></returns>
        private string LoadInfoTree(ProDefine proDefine)
        {
            foreach (var thisPro in proDefine.quotaInfo)
            {
                var data = this.proDataOperation.GetQuotaInfo(thisPro.quotaId, true, thisPro);
                var proInfo和错误码 = data.devInfo;
                var errInfoText = data.errInfo;
                var code = data.code;
                // These two codes are handled as an expired login: the token is cleared,
                // "code|message" goes into Basis.AuthCode and the form closes. break stops further
                // requests, but the grid binding below still runs on what was loaded so far.
                if (code == 10066 || code == 10003)
                {
                    // 需要重新登录
                    Basis.EvrivoBaseToken = string.Empty;
                    Basis.AuthCode = $"{code}|{errInfoText}";
                    this.Close();
                    break;
                }

                // Order values continue after the largest value already in the list, so a batch
                // never reuses one. With existing values 1, 2 and 5, two new items get 6 and 7.
                var rowOrderIndex = 1;
                if (this.proInfoTreeList.Count > 0)
                {
                    rowOrderIndex = this.proInfoTreeList.Max(t => t.OrderValue) + 1;
                }

                foreach (var toAddItem in proInfo和错误码)
                {
                    toAddItem.OrderValue = rowOrderIndex;
                    toAddItem.DataType = DataSrcType.NetworkData;
                    rowOrderIndex++;
                    this.proInfoTreeList.Add(toAddItem);
                }
            }

            var strErr = string.Empty;

            // 更新数据源
            if (this.proInfoTreeList.Count > 0)
            {
                this.gridControl2.DataSource = this.proInfoTreeList;
                this.gridControl2.RefreshDataSource();
            }
            else
            {
                this.gridControl2.DataSource = null;
            }

            // BestFit sizes each column to its content, then the column is widened by 6 pixels.
            foreach (GridColumn item in this.gridView7.Columns)
            {
                item.BestFit();
                item.Width += 6;
            }
            this.barCheckItem3.Checked = this.doSyncWhenLoadFinished;
            return strErr;
        }

        /// <summary>
        /// Every call resets proInfoTreeList and creates a new ProDataOperation, so anything loaded
        /// before is dropped. A background edit takes its titles from the ProDefine. Otherwise
        /// titles come from GetTitles for the codes parsed in the constructor, and a ProCacheCommJs
        /// is created over StringKeys.CacheFileName.
        /// </summary>
        private void Read本地数据()
        {
            if (this.isBkEdit)
            {
                // 后台调用
                this.proInfoTreeList = new List<ProQuotaInfoShow>();
                this.proDataOperation = new ProDataOperation();
                this.titles = this.proDef.titles;
                this.toMoveDownProToolStripButton.Visible = false;
                this.privacyToolStripButton.Visible = false;
                this.aboutToolStripButton.Visible = false;
                this.termsOfUseStripButton.Visible = false;
                this.feedbackOfUseStripButton.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.toolStripSeparator6.Visible = false;
                this.barManager1.AllowCustomization = false;
                this.dataDisType = DataTypeMode.NetworkData;
            }
            else
            {
                this.proInfoTreeList = new List<ProQuotaInfoShow>();
                this.proDataOperation = new ProDataOperation();
                this.titles = this.proDataOperation.GetTitles(this.proCodes);
                this.toMoveDownProToolStripButton.Visible = false;
                this.privacyToolStripButton.Visible = false;
                this.aboutToolStripButton.Visible = false;
                this.termsOfUseStripButton.Visible = false;
                this.feedbackOfUseStripButton.Visible = true;
                this.toolStripSeparator2.Visible = false;
                this.toolStripSeparator6.Visible = false;
                this.barManager1.AllowCustomization = false;
                this.dataDisType = DataTypeMode.NetworkData;
                this.proCacheJs = new ProCacheCommJs(StringKeys.CacheFileName);
            }

            // Uses the date range, dates and format set by Initialize自定义指标配置, which is why that
            // method must run in the constructor before Load.
            this.Preprocess定义信息(this.dateRange, this.startDate, this.endDate, this.timeFormat, false);
            this.InitTitleList();
        }

        /// <summary>
        /// With isNew the tree loads on a dedicated thread running LoadTreeList, whose finally
        /// block hides the panel. Otherwise LoadTreeListTask runs on the thread pool and its task
        /// goes into slot 0 of operator_task, which the Load handler's ContinueWhenAll waits on.
        /// </summary>
        private void ProgreeBarThreadBegin(bool isNew)
        {
            if (isNew)
            {
                this.SetWindowState(true);
                var th = new Thread(this.LoadTreeList);
                th.Start();
            }
            else
            {
                this.operator_task[0] = Task.Run(() => this.LoadTreeListTask());
            }
        }

        /// <summary>
        /// 从远程加载树列表
        /// 默认当前处于线程中不需要异步
        /// </summary>
        private void LoadTreeList()
        {
            LogUtil.WriteLog(StringKeys.SN_ProRemote, StringKeys.SN_ProRemote加载远程产品库);
            // Starts at -1, so if GetRemoteTypeTreeList throws, the finally block sees no token
            // code and doesn't close the form.
            var code = -1;
            var errText = string.Empty;
            try
            {
                var data = this.proDataOperation.GetRemoteTypeTreeList();
                var result = data.Item1;
                errText = data.errInfo;
                code = data.code;
                if (result != null)
                {
                    this.proTypeTreeList = result.QuotaTypes;
                    // Stored in static fields, so every open instance sees the new remote lists.
                    EVRIVOSeasonalAnalysis.quotaInfos = result.QuotaInfos;
                    EVRIVOSeasonalAnalysis.quotaUndefinedInfos = result.QuotaUndefinedInfos;
                    // treeList1 and contextMenus belong to the UI thread, so both updates go
                    // through Invoke, which waits for each one before the next step.
                    LogUtil.WriteLog(StringKeys.SN_ProRemote, StringKeys.SN_ProRemote加载远程产品库Success);
                    ((Control)this.treeList1).Invoke((MethodInvoker)delegate ()
                    {
                        this.treeListDataUpdate();
                    });
                    // 产品属性
                    ((Control)this.contextMenus).Invoke((MethodInvoker)this.requestBarPopUp);

                    // Runs the calculation as soon as the tree arrives. CheckWindowStateStale
                    // tests the mode itself as well, so this check only skips the call earlier.
                    if (this.dataDisType == DataTypeMode.NetworkData)
                    {
                        this.CheckWindowStateStale();
                    }
                }
                else
                {
                    // A null result is logged as a missing login token and reported through
                    // Err没有取到指标 on the UI thread. Any exception takes the same path.
                    LogUtil.WriteLog(StringKeys.SN_NoData, StringKeys.SN_缺登录token);
                    ((Control)this).Invoke((MethodInvoker)this.Err没有取到指标);
                }
            }
            catch (Exception)
            {
                LogUtil.WriteLog(StringKeys.SN_NoData, StringKeys.SN_ProRemote加载远程产品库);
                ((Control)this).Invoke((MethodInvoker)this.Err没有取到指标);
            }
            finally
            {
                // Runs on every exit path, so the panel is hidden and the form re-enabled even
                // after an error.
                this.SetWindowState(false);
                if (code == 10003 || code == 10066)
                {
                    // Subscribers receive the code and message joined by '|'. Code 10003 with
                    // message "m" gives "10003|m", the same shape LoadInfoTree writes to
                    // Basis.AuthCode.
                    var strErr1 = $"{code}|{errText}";
                    this.dataTransferDelegate(strErr1);
                    
                    ((Control)this).Invoke((MethodInvoker)this.CloseCustomIndex);
                }
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task, so awaiting it adds no
        /// concurrency. The undefined-indicator list is refreshed from local storage before the
        /// result code is checked.
        /// </summary>
        private Task LoadLocalTreeList()
        {
            LogUtil.WriteLog(StringKeys.SN_ProLocal, StringKeys.SN_ProLocal加载本地产品库);

            try
            {
                var data = this.proDataOperation.GetLocalTypeTreeList();
                var result = data.Item1;
                var errInfoText = data.errInfo;
                var code = data.code;
                EVRIVOSeasonalAnalysis.quotaUndefinedInfos = this.proDataOperation.GetLocalUndefinedDetailTreeList();
                // Token errors take priority: subscribers get "code|message", the form closes, and
                // no tree is loaded even if result is non-null.
                if (code == 10003 || code == 10066)
                {
                    var tokenErr = $"{code}|{errInfoText}";
                    this.dataTransferDelegate(tokenErr);
                    LogUtil.WriteLog(StringKeys.SN_NoData, errInfoText);
                    ((Control)this).Invoke(new MethodInvoker(this.CloseCustomIndex));
                }
                else if (result != null)
                {
                    this.proTypeTreeList = result.QuotaTypes;
                    EVRIVOSeasonalAnalysis.quotaInfos = result.QuotaInfos;
                    LogUtil.WriteLog(StringKeys.SN_ProLocal, StringKeys.SN_ProLocal加本地产品库Success);
                    ((Control)this.treeList1).Invoke((MethodInvoker)this.treeListDataUpdate);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the tree control is left as it was.
                LogUtil.WriteLog(StringKeys.SN_ProLocal加本地产品库失败, ex);
            }

            return Task.CompletedTask;
        }

        private void CacheLists()
        {
            // quotaInfos is replaced only by a non-empty local list, so an empty or missing cache
            // keeps the list already loaded, while quotaUndefinedInfos is always replaced. The
            // context-menu rebuild goes through Invoke, so this can run on a worker thread.
            try
            {
                LogUtil.WriteLog(StringKeys.SN_ProCacheLocal, StringKeys.SN_ProLocal加载本地产品库);
                var localInfos = this.proDataOperation.GetLocalDetailTreeList();
                if (localInfos != null && localInfos.Count > 0)
                {
                    EVRIVOSeasonalAnalysis.quotaInfos = localInfos;
                }

                EVRIVOSeasonalAnalysis.quotaUndefinedInfos = this.proDataOperation.GetLocalUndefinedDetailTreeList();
                ((Control)this.contextMenus).Invoke((MethodInvoker)this.requestBarPopUp);
                LogUtil.WriteLog(StringKeys.SN_ProCacheLocal, StringKeys.SN_ProCacheLocal加载缓存产品库Success);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(StringKeys.SN_ProCacheLocal加载缓存产品库Err, ex);
            }
        }

        /// <summary>
        ///     处理联网超时10s问题，使之界面上不一直等待，异步加载保证效果
        /// </summary>
        /// <param name="isShow">ture为显示，false为关闭</param>
        private void SetWindowState(bool isShow)
        {
            // Off the UI thread, the method re-invokes itself on progressPanel1's thread with the
            // same flag and waits. On the UI thread, showing disables the whole form so no input
            // reaches it while the panel is up, and hiding enables it again.
            if (this.progressPanel1.InvokeRequired)
            {
                WaitFormSate setWindowState = this.SetWindowState;
                this.progressPanel1.Invoke(setWindowState, isShow);
            }
            else
            {
                if (isShow)
                {
                    this.Enabled = false;
                    this.progressPanel1.Show();
                }
                else
                {
                    this.progressPanel1.Hide();
                    this.Enabled = true;
                }
            }
        }
    }
}

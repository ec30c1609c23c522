/*
 * Runs a DevExpress dialog for choosing indicators and output options for an Excel range, in one
 * of two modes fixed at construction. The constructor loads the saved data configuration, builds
 * the controls and then copies settings into fields and the view model: in review mode from the
 * passed ProDefine, otherwise from the local configuration. OnLoad wires the option handlers,
 * builds the data operation and the query conditions, fills the indicator lists, and attaches a
 * continuation to the loadTasks array. ChangeQuotaName appends each indicator resolved from the
 * define to quotaInfoShows and binds that list to the selected-indicator grid. Closing cancels
 * related dialogs, removes the user-change subscription and disposes the countdown timer.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GalmeDor;
using EvroRel;
using ElveMex;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Range = NetOffice.ExcelApi.Range;
using Task = System.Threading.Tasks.Task;

namespace LanvoVia
{
    public partial class SMMIndicator : DevExpress.XtraEditors.XtraForm
    {
        #region Field
        /// <summary>
        /// Excel range passed to the constructor; it is kept for the life of the form and never
        /// reassigned.
        /// </summary>
        private readonly Range        targetRange;
        private readonly ProDefine    proDefine;
        private readonly LangMan      langMan;

        /// <summary>
        /// Date bounds stay empty until SetParaInfo copies them from the define (review mode) or
        /// from the data configuration.
        /// </summary>
        private string startDate        = "";
        private string endDate          = "";
        private bool   firstLoad        = true;
        private bool   pendingRefresh   = false;
        /// <summary>
        /// Set to true only when the define carries its own null-value show type, that is when
        /// NullValueShowType is zero or more.
        /// </summary>
        private bool   nullValueFromDefine = false;
        /// <summary>
        /// Fixed in the constructor; it picks the settings source, the size of loadTasks, and which
        /// toolbar buttons and tabs stay visible.
        /// </summary>
        private readonly bool isReviewMode;
        private int    countdownSeconds;
        private const string LatestInfoKey = "pro_latest_info";
        private string searchText       = "";
        /// <summary>
        /// Filled by splitting the configured title text on commas; it stays null in review mode,
        /// where titles come straight from the define.
        /// </summary>
        private string[] titleNames     = null;
        /// <summary>
        /// Indicators shown in the selected grid; InitializeConfDefine replaces it, and
        /// ChangeQuotaName appends to it with rising OrderValue numbers.
        /// </summary>
        private List<ProQuotaInfoShow> quotaInfoShows = new List<ProQuotaInfoShow>();
        /// <summary>
        /// Gets every TypeAllPaths list of each indicator that ChangeQuotaName adds.
        /// </summary>
        private List<TypeAllPath> typeAllPaths        = new List<TypeAllPath>();
        private List<TitleInfo>   titles              = new List<TitleInfo>();
        private List<TitleInfo>   selectedTitles      = new List<TitleInfo>();

        private List<ProRespQuotaType> respQuotaList  = new List<ProRespQuotaType>();
        /// <summary>
        /// Keys are compared ordinally, so keys that differ only in case or culture count as
        /// separate entries.
        /// </summary>
        private readonly Dictionary<string, ProRespQuotaType[]> quotaCache = new Dictionary<string, ProRespQuotaType[]>(StringComparer.Ordinal);
        private readonly object cacheLock = new object();
        private bool autoQuery = true;
        private readonly HashSet<string> loadedKeys = new HashSet<string>(StringComparer.Ordinal);
        /// <summary>
        /// Sized for two tasks, or for one in review mode. The constructor may replace the array,
        /// which readonly allows inside a constructor. StartAfterLoadTasks waits on all of its
        /// entries.
        /// </summary>
        private readonly Task[]         loadTasks = new Task[2];
        private ProCacheCommJs          cacheComm;
        private WORKSPACE_MODE          workspaceMode;
        private EXPORT_POSITION         exportPosition;
        private SORT_TYPE               sortType;
        private ORIENTATION_TYPE        orientationType;
        private DATE_RANGE_TYPE         dateRangeType;
        private DATE_FORMAT_TYPE        dateFormatType;
        private ProMyGroupBase          currentGroup;
        private ProDataOperation        dataOperation;
        private const int               PageSize = 20;
        private const int               DelayMilliseconds = 350;
        private ProLocalDataConfig      dataConfig;
        private MVVMContextFluentAPI<SMMQuotaDataViewModel> viewModelApi;
        private List<ProRespQuotaType>  respQuotas;
        private ImageCollection         imageCollection;
        private SMMQuotaSearchResultsPanel searchResultsPanel;
        private DataTransferDelegate   dataTransfer;
        private System.Windows.Forms.Timer countdownTimer;
        private CancellationTokenSource cancellationSource;
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle overlayHandle;
        private const int              MaxParallelTasks = 4;
        private int                    progressCurrent;
        private int                    progressTotal;
        private int                    pageIndex;
        private int                    pageCount;
        private const int              CellPadding = 4;
        private const int              CellMargin = 4;
        private const int              BorderWidth = 2;
        private const int              IconPadding = 4;
        private List<ProMtdQuotaType>        methodQuotas;
        private List<ProMtdQuotaType>        selectedMethodQuotas;
        /// <summary>
        /// Static, so one list is shared by every instance of this form in the process.
        /// </summary>
        private static List<ProMtdQuotaType> cachedMethodQuotas;
        private Task                   loadTask;
        private Task                   queryTask;
        private bool                   isQuerying = false;
        private bool                   isLoaded = false;
        private const int              IndentBase = 0;
        private const int              IndentStep = 14;
        private const int              IndentDouble = 28;
        private const int              TextOffset = 10;
        private const int              LineGap = 2;
        private const int              SplitGap = 3;
        private const int              MinIndex = 0;
        private const int              StepIndex = 1;
        private const int              RowHeight = 22;
        private const int              ColumnGap = 4;
        private List<MyGroupTree> myGroupTrees;
        private List<MyGroupTree> filteredGroupTrees;

        private bool titleRefresh;
        private bool fillByCalendarDay;
        private bool withAuth;
        private string nullValueText;
        private NULL_VALUE_FILL_TYPE  nullFillType;
        private NULL_VALUE_SHOW_TYPE  nullShowType;
        private EventHandler skinMenuHandler;
        private const string SkinStyleName = "DevExpress Style";

        private static int DefaultCountdownSeconds
        {
            // Always 30, read fresh on each access.
            get { return 30; }
        }

        /// <summary>
        /// 指标数据-委托
        /// </summary>
        public event DataTransferDelegate DataTransferEvent
        {
            // Lock-free subscription: combine the handler with the delegate last read, then
            // publish it only if the field still holds that same delegate. If another thread
            // changed the field in between, CompareExchange returns the newer value and the loop
            // retries with it, so no concurrent add is lost.
            add
            {
                DataTransferDelegate onChange = dataTransfer;
                DataTransferDelegate newChange;
                do
                {
                    newChange = onChange;
                    DataTransferDelegate delegateToUse = (DataTransferDelegate) Delegate.Combine(newChange, value);
                    onChange = System.Threading.Interlocked.CompareExchange<DataTransferDelegate>(ref dataTransfer,
                        delegateToUse, newChange);
                } while ((object) onChange != newChange);
            }
            // Same compare-and-swap retry as add, but uses Delegate.Remove. Removing a handler
            // that was never added leaves the delegate unchanged.
            remove
            {
                DataTransferDelegate onChange = dataTransfer;
                DataTransferDelegate newChange;
                do
                {
                    newChange = onChange;
                    DataTransferDelegate delegateToUse = (DataTransferDelegate)Delegate.Remove(newChange, value);
                    onChange = System.Threading.Interlocked.CompareExchange(ref dataTransfer, delegateToUse, newChange);
                } while ((object) onChange != newChange);
            }
        }
        #endregion

        #region 界面设计器
        /// <summary>
        /// The control fields below are created by InitializeComponent, which the constructor calls
        /// before any of them is touched.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MVVMContext mvvmContext1;
        private MVVMContext quotaViewModelContext;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem16;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private BarButtonItem barButtonItem25;
        private BarButtonItem barButtonItem26;
        private BarCheckItem barCheckItem1;
        private BarCheckItem barCheckItem2;
        private BarCheckItem dataSortCheck;
        private BarCheckItem dataTargetCheck;
        private BarCheckItem percentageShowCheck;
        private BarCheckItem fillDirectionCheck;
        private BarCheckItem thousandSepCheck;
        private BarCheckItem barCheckItem3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarListItem barListItem1;
        private BarListItem barListItem2;
        private BarManager barManager1;
        private BarManager barManager2;
        private BarSubItem barSubItem1;
        private BarSubItem barSubItem2;
        private BarSubItem barSubItem3;
        private BarSubItem barSubItem4;
        private BarSubItem barSubItem5;
        private BarSubItem barSubItem6;
        private BarSubItem barSubItem7;
        private BarSubItem barSubItem8;
        private BarSubItem barSubItem9;
        private BarSubItem barSubItem10;
        private BarSubItem barSubItem11;
        private BarSubItem barSubItem12;
        private BarToolbarsListItem barToolbarsListItem1;
        private BarToolbarsListItem barToolbarsListItem2;
        private PopupMenu popupMenu1;
        private PopupMenu popupMenu2;
        private SkinBarSubItem skinBarSubItem1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private SearchLookUpEdit searchLookUpEdit1;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private SimpleButton refreshButton;
        private SimpleButton simpleButton1;
        private SplitContainerControl splitContainerControl1;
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
        private GridControl gridControl1;
        private GridControl selectedQuotaGrid;
        private GridView gridView1;
        private GridView gridView2;
        private GridView gridView3;
        private GridView gridView4;
        private LayoutControl layoutControl1;
        private LayoutControl layoutControl2;
        private LayoutControl layoutControl3;
        private LayoutControl layoutControl4;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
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
        private SimpleSeparator simpleSeparator1;
        private XtraTabControl tabControl;
        private XtraTabPage tabPage1;
        private XtraTabPage tabPage2;
        private XtraTabPage tabPage3;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeList treeList1;
        private TreeList treeList2;
        private TreeList treeList3;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private SearchLookUpEdit searchLookUpEdit2;
        private ButtonEdit buttonEdit1;
        private BindingSource bindingSource1;
        private BindingSource bindingSource2;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripSplitButton toolStripSplitButton2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel toolStripStatusLabel10;
        private ToolStripStatusLabel toolStripStatusLabel11;
        private ToolStripStatusLabel toolStripStatusLabel12;
        private ToolStripStatusLabel toolStripStatusLabel13;
        private ToolStripStatusLabel toolStripStatusLabel14;
        private ToolStripStatusLabel toolStripStatusLabel15;
        private ToolStripStatusLabel toolStripStatusLabel16;
        private System.Windows.Forms.ToolTip toolTip;
        private BarButtonItem barButtonItem27;
        private GridColumn gridColumn14;
        private BarCheckItem fillByCalendarDayCheck;
        private TreeListColumn treeListColumn10;
        private GridColumn gridColumn15;
        private BarCheckItem defineConfigCheck;
        private ToolStripLabel toolStripLabel1;
        private ToolStripStatusLabel toolStripStatusLabel17;
        private ToolStripStatusLabel toolStripStatusLabel18;
        private GridColumn gridColumn16;
        private ToolTipController toolTipController1;
        private CheckEdit withAuthCheck;
        private LayoutControlItem layoutControlItem11;
        #endregion

        #region Ctor
        /// <summary>
        /// 通过选区打开指标界面
        /// </summary>
        /// <param name="clearRange"></param>
        public SMMIndicator(LangMan lang, ProDefine proDef, Range clearRange, bool isReview = false)
        {
            // Set before anything else, because SetParaInfo and OnLoad later branch on it.
            isReviewMode = isReview;
            if (isReviewMode)
            {
                // Review mode tracks one load task instead of two, so the continuation in
                // StartAfterLoadTasks waits on only one.
                loadTasks = new Task[1];
            }
            proDefine = proDef;
            langMan = lang;
            targetRange = clearRange;
            // Must run before SetParaInfo, which reads dataConfig when not in review mode.
            InitDataConf();
            // Must come before the tooltip calls and SetParaInfo, which use toolTip,
            // quotaViewModelContext and withAuthCheck.
            InitializeComponent();
            // langMan is already assigned, so GetTransText can translate the tooltip keys here.
            toolTip.SetToolTip(refreshButton, GetTransText(Const_User.CONST_PROMOTE_CAPTION_REFRESH));
            toolTip.SetToolTip(okButton, GetTransText(Const_User.CONST_PROMOTE_CAPTION_OK));
            toolTip.SetToolTip(cancelButton, GetTransText(Const_User.CONST_PROMOTE_CAPTION_CANCEL));
            // Makes sure Basis.LocalConf exists before SetParaInfo reads the null-value and
            // title-refresh options from it.
            if (Basis.LocalConf == null)
                Basis.LocalConf = ProLocalConfigService.LocalConfig.Current;

            SetParaInfo(isReviewMode);
            // Paired with the unsubscribe in INDCATOR_FormClosing, so the handler does not keep
            // running after the form closes.
            Basis.UserChanged += Basis_UserChanged;
        }
        #endregion

        private void InitDataConf()
        {
            try
            {
                // If reading the current configuration throws, the catch logs a warning and uses a
                // default configuration, so dataConfig is never left unassigned.
                this.dataConfig = ProLocalConfigService.LocalConfig.CurrentDataConf;
            }
            catch (Exception exception)
            {
                LogUtil.Warn("SMMIndicator.Ctor.InitDataConf.TryLoadOptionFromLocalConfDb",
                    "Load option conf from current conf fail. Message = " + exception.Message);
                this.dataConfig = ProLocalDataConfig.CreateDefault();
            }
        }

        private void SetParaInfo(bool isReview)
        {
            // Gets the typed view-model accessor that both settings branches write into.
            viewModelApi = quotaViewModelContext.OfType<SMMQuotaDataViewModel>();
            if (isReview)
            {
                GuiBefore_GuiRevAbout();
                return;
            }
            Sync_ConfigFromDB_ToTab();
        }

        private void GuiBefore_GuiRevAbout()
        {
            // Stores the sort enum as its integer text; for example, an enum value of 1 becomes
            // "1".
            viewModelApi.ViewModel.OptionSortCheck    = Convert.ToString((int) proDefine.dataSort);
            viewModelApi.ViewModel.OptionTarget       = Const_User.CONST_TXT_SEL;
            SetTabOptionNullGroupInfo();
            startDate       = proDefine.startDate;
            endDate         = proDefine.endDate;
            dateRangeType   = proDefine.DateRangeType;
            dateFormatType  = proDefine.DateFormatType;
            sortType        = proDefine.dataSort;
            orientationType = proDefine.Direction;
            // Review mode does not take an export position from the define; it uses the enum's
            // zero value.
            exportPosition  = default(EXPORT_POSITION);
            this.SetTabOptionDateFormatInfo(dateFormatType);
            // In review mode the target-switch option and two toolbar buttons are disabled and
            // hidden.
            SetTabOfSelMode();
            titleRefresh      = Basis.LocalConf.OptionTitleRefresh;
            fillByCalendarDay = proDefine.FillByCalendarDay;
            // Review mode always turns the authorization filter off, so the ProDataOperation built
            // in InitializeConfDefine gets OnlyMyQuota = false.
            withAuth          = false;
            withAuthCheck.Checked = false;
        }

        private void Sync_ConfigFromDB_ToTab()
        {
            viewModelApi.ViewModel.OptionSortCheck    = dataConfig.OptionSort;
            viewModelApi.ViewModel.OptionTarget       = dataConfig.OptionTarget;
            // Shows today's date formatted with the configured pattern under the invariant
            // culture, as a preview of that format.
            viewModelApi.ViewModel.OptionFormatText   = DateTime.Now.ToString(dataConfig.OptionDateFormatText, DateTimeFormatInfo.InvariantInfo);
            viewModelApi.ViewModel.OptionNullValueText = Basis.LocalConf.OptionNullText;
            viewModelApi.ViewModel.OptionTitleText    = dataConfig.OptionTitle;
            // For example, a title option of "a,b" gives the two title names "a" and "b".
            titleNames     = dataConfig.OptionTitle.Split(',');
            startDate      = dataConfig.OptionStartDate;
            endDate        = dataConfig.OptionEndDate;
            // The option values are read as integer text and cast to enums. Text that is not a
            // whole number makes Convert.ToInt32 throw.
            dateRangeType  = (DATE_RANGE_TYPE) Convert.ToInt32(dataConfig.OptionDateRange);
            dateFormatType = (DATE_FORMAT_TYPE) Convert.ToInt32(dataConfig.OptionDateFormatType);
            exportPosition = (EXPORT_POSITION) Convert.ToInt32(dataConfig.OptionTarget);
            sortType       = (SORT_TYPE) Convert.ToInt32(dataConfig.OptionSort);
            SetOptionNullFromBasis();
            titleRefresh = Basis.LocalConf.OptionTitleRefresh;
            // Authorization filtering is on only when the stored option equals CONST_TXT_KEY
            // exactly.
            withAuth = dataConfig.OptionWithAuth == Const_User.CONST_TXT_KEY;
            withAuthCheck.Checked = withAuth;
        }

        private void SetTabOptionNullGroupInfo()
        {
            // A negative show type means the define has no null-value setting of its own, so the
            // global settings in Basis.LocalConf apply.
            if (proDefine.NullValueShowType < 0)
            {
                SetOptionNullFromBasis();
                viewModelApi.ViewModel.OptionNullValueText = nullValueText;
            }
            else
            {
                nullValueFromDefine = true;
                nullShowType  = (NULL_VALUE_SHOW_TYPE) proDefine.NullValueShowType;
                nullFillType  = (NULL_VALUE_FILL_TYPE) proDefine.FillType;
                // Custom content comes from the define as it is; any other show type is turned
                // into its enum text and then translated.
                nullValueText = nullShowType == NULL_VALUE_SHOW_TYPE.CUST_CONTENT
                    ? proDefine.custContent
                    : GetTransText(EnumExt.EnumToStr(nullShowType));

                viewModelApi.ViewModel.OptionNullValueText = nullValueText;
            }
        }

        private void SetOptionNullFromBasis()
        {
            nullShowType  = Basis.LocalConf.OptionNullType;
            nullValueText = Basis.LocalConf.OptionNullText;
            nullFillType  = Basis.LocalConf.OptionNullAs;
        }

        private void SetTabOfSelMode()
        {
            // Used only in review mode: the output target cannot be changed there, and buttons 19
            // and 20 are disabled and hidden.
            dataTargetCheck.Enabled    = false;
            barButtonItem20.Enabled    = false;
            barButtonItem19.Enabled    = false;
            barButtonItem20.Visibility = BarItemVisibility.Never;
            barButtonItem19.Visibility = BarItemVisibility.Never;
        }

        private void InitEvent()
        {
            // Each handler is removed before it is added, so calling InitEvent more than once
            // still leaves exactly one subscription per control.
            thousandSepCheck.CheckedChanged -= ThousandSepCheck_CheckedChanged;
            thousandSepCheck.CheckedChanged += ThousandSepCheck_CheckedChanged;
            percentageShowCheck.CheckedChanged -= PercentageShowCheck_CheckedChanged;
            percentageShowCheck.CheckedChanged += PercentageShowCheck_CheckedChanged;
            dataSortCheck.CheckedChanged -= DataSortCheck_CheckedChanged;
            dataSortCheck.CheckedChanged += DataSortCheck_CheckedChanged;
            dataTargetCheck.CheckedChanged -= DataTargetCheck_CheckedChanged;
            dataTargetCheck.CheckedChanged += DataTargetCheck_CheckedChanged;
            fillDirectionCheck.CheckedChanged -= OptionFillDirection_CheckedChanged;
            fillDirectionCheck.CheckedChanged += OptionFillDirection_CheckedChanged;
            defineConfigCheck.CheckedChanged -= OptionDefineConfig_CheckedChanged;
            defineConfigCheck.CheckedChanged += OptionDefineConfig_CheckedChanged;
            withAuthCheck.CheckedChanged -= WithAuthCheck_CheckedChanged;
            withAuthCheck.CheckedChanged += WithAuthCheck_CheckedChanged;
        }

        private void IsLangEn_InitTabWork()
        {
            // barButtonItem27 is hidden only when the interface language is English; otherwise
            // nothing changes.
            if (!LangExtensions.IsEnglish(langMan.Lang))
            {
                return;
            }

            barButtonItem27.Enabled    = false;
            barButtonItem27.Visibility = BarItemVisibility.Never;
        }

        private void ChangeGuiSel()
        {
            // Review path. After reloading and refreshing, ChangeQuotaName turns the define's
            // stored indicators into rows of the selected grid.
            ReloadQuotaData(false);
            LogUtil.Info("SMMIndicator", "采集指标");
            RefreshSelectedQuotas();
            ChangeQuotaName(proDefine);
        }

        private void MenuFormShow_Click()
        {
            // Normal path. It runs the same reload and refresh as review mode, but first runs the
            // range and tab setup steps.
            DefineRange();
            LogUtil.Info("SMMIndicator", "【配置指标界面】检查填报区");
            Gui_ToWorkWhere(false);
            LogUtil.Info("SMMIndicator", "【配置指标界面】指标配置");
            Gui_Bind_TabSel();
            LogUtil.Info("SMMIndicator", "【配置指标界面】更新指标");
            ReloadQuotaData(false);
            LogUtil.Info("SMMIndicator", "采集指标");
            RefreshSelectedQuotas();
        }

        private void StartAfterLoadTasks()
        {
            // The continuation is scheduled on the task scheduler, not run on the UI thread, and
            // fires once every task in loadTasks has completed.
            Task.Factory.ContinueWhenAll(loadTasks, OnLoadTasksCompleted);
        }

        private void RefreshWorkspace()
        {
            // After the view update, the first-load flag is cleared and the loading state is
            // turned off.
            InvokeWorkspaceView();
            firstLoad = false;
            SetLoadingState(false);
        }

        private void InvokeWorkspaceView()
        {
            if (quotaInfoShows == null)
            {
                return;
            }

            switch (workspaceMode)
            {
                case WORKSPACE_MODE.TOOL_MODE:
                    // Invoke runs the update on the UI thread and blocks the caller until it
                    // finishes, so worker-thread callers can use this path.
                    Invoke(new MethodInvoker(UpdateToolModeView));
                    return;
                // Modes other than TOOL_MODE and EDIT_MODE, such as the SEL_MODE set in
                // InitializeConfDefine, fall through and update nothing.
                case WORKSPACE_MODE.EDIT_MODE:
                    Invoke(new MethodInvoker(UpdateEditModeView));
                    return;
            }
        }

        /// <summary>
        /// Each indicator entry in the define is resolved through dataOperation, so
        /// InitializeConfDefine must have created it first. Resolved rows are appended to
        /// quotaInfoShows and their paths to typeAllPaths.
        /// </summary>
        private string ChangeQuotaName(ProDefine proDef)
        {
            var retStr = Const_User.CONST_TXT_NULL;
            foreach (var hiddenGroupInfo in proDef.quotaInfo)
            {
                (List<ProQuotaInfoShow> QuotaInfoShow, string Err, int ReCode) = dataOperation.GetQuotaInfo(hiddenGroupInfo);
                var code = ReCode;
                //旧版授权兼容（10066）、授权失效（10003）
                if (code == 10066 || code == 10003)
                {
                    // The token is cleared and AuthCode is built as the numeric code followed by
                    // the time constant and the error text. The form then closes and the loop
                    // stops, though the grid binding after the loop still runs.
                    Basis.SMMBaseToken    = Const_User.CONST_TXT_NULL;
                    Basis.AuthCode        = code + Const_User.CONST_AUTH_TIME + Err;
                    Close();
                    break;
                }

                // Numbering continues after the highest existing OrderValue. For example, if the
                // highest is 5, two new rows get 6 and 7; with an empty list numbering starts at
                // 1.
                int    orderBegin = 1;
                if (quotaInfoShows.Count > 0)
                {
                    orderBegin = quotaInfoShows.Max(x => x.OrderValue) + 1;
                }
                if (QuotaInfoShow?.Count > 0)
                {
                    foreach (var quotaInfoShow in QuotaInfoShow)
                    {
                        quotaInfoShow.OrderValue = orderBegin;
                        quotaInfoShow.DataType   = INDICATOR_TYPE.Q;
                        // The define entry's quotaName is passed as the alternative to OrIsEmpty
                        // for the row's own name.
                        quotaInfoShow.QuotaName  = quotaInfoShow.QuotaName.OrIsEmpty(hiddenGroupInfo.quotaName);
                        orderBegin++;
                        quotaInfoShows.Add(quotaInfoShow);
                        // A null path list is replaced by an empty one so AddRange does not get
                        // null.
                        typeAllPaths.AddRange(quotaInfoShow.TypeAllPaths ?? new List<TypeAllPath>());
                    }
                }
            }
            if (quotaInfoShows.Count > 0)
            {
                // The grid is bound only when there are rows; with none, the data source is
                // cleared.
                selectedQuotaGrid.DataSource = quotaInfoShows;
                selectedQuotaGrid.RefreshDataSource();
                FocusFirstQuota();
            }
            else
            {
                selectedQuotaGrid.DataSource = null;
            }
            fillByCalendarDayCheck.Checked = fillByCalendarDay;
            // The fill-direction box is checked only for the ORI_HOR_SEL_NAME orientation.
            fillDirectionCheck.Checked = orientationType == ORIENTATION_TYPE.ORI_HOR_SEL_NAME;
            return retStr;
        }

        private void InitializeConfDefine()
        {
            // Both branches start with a new selected list and a ProDataOperation whose
            // OnlyMyQuota comes from withAuth, already set by SetParaInfo. Review mode takes
            // titles from the define and hides tab pages 1 and 3.
            if (isReviewMode)
            {
                quotaInfoShows = new List<ProQuotaInfoShow>();
                dataOperation = new ProDataOperation() { OnlyMyQuota = withAuth };
                titles        = proDefine.titles;
                toolStripButton7.Visible = false;
                toolStripButton8.Visible = false;
                toolStripButton11.Visible = false;
                toolStripButton9.Visible = false;
                toolStripButton10.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator4.Visible = false;
                barManager1.AllowCustomization = false;
                tabPage3.PageVisible = false;
                tabPage3.PageEnabled = false;
                tabPage1.PageVisible = false;
                tabPage1.PageEnabled = false;
                workspaceMode = WORKSPACE_MODE.SEL_MODE;
            }
            else
            {
                // The normal branch resolves titles from the configured names, keeps
                // toolStripButton10 visible and creates cacheComm, which stays null in review
                // mode.
                quotaInfoShows = new List<ProQuotaInfoShow>();

                dataOperation = new ProDataOperation() { OnlyMyQuota = withAuth };
                titles = dataOperation.GetTitles(titleNames);
                toolStripButton7.Visible = false;
                toolStripButton8.Visible = false;
                toolStripButton11.Visible = false;
                toolStripButton9.Visible = false;
                toolStripButton10.Visible = true;
                toolStripSeparator1.Visible = false;
                toolStripSeparator4.Visible = false;
                barManager1.AllowCustomization = false;
                workspaceMode = WORKSPACE_MODE.SEL_MODE;
                cacheComm = new ProCacheCommJs(Const_User.CONST_CACHE_FIELD);
            }

            // These steps run in both modes after the branch-specific setup, ending with the date
            // query conditions built from the dates and types chosen in SetParaInfo.
            InitMyGroup();
            InitQuotaType();
            ChangeAggregateType();
            SetQueryConditionAboutDate(dateRangeType, startDate, endDate, dateFormatType, false);
            ChangeDateRangeType();
        }

        private void SetMyGroupInfo(bool isFirst, bool toAuth)
        {
            // With no user name or token, the privilege change always runs. With both present, it
            // runs unless this is the first call and toAuth is true.
            if (string.IsNullOrEmpty(Basis.SMMBaseUsername) || string.IsNullOrEmpty(Basis.SMMBaseToken))
            {
                PrivilegeHelper.ChangeLicensePrivilege(this);
                return;
            }
            //权限匹配
            if (!isFirst || !toAuth)
            {
                PrivilegeHelper.ChangeLicensePrivilege(this);
            }
        }

        #region 页面基础事件

        private void OnLoad(object sender, EventArgs e)
        {
            // Order matters: handlers are wired and the loading state is shown before
            // configuration is built, the grid is set up before it is filled, and the load
            // continuation is attached last.
            InitEvent();
            IsLangEn_InitTabWork();
            SetLoadingState(true);
            LogUtil.Info("SMMIndicator", "【指标界面】初始化事件");
            InitializeConfDefine();
            LogUtil.Info("SMMIndicator", "【指标界面】初始化配置");
            InitQuotaGrid();
            LogUtil.Info("SMMIndicator", "【指标界面】初始化表格");
            if (isReviewMode)
            {
                // Review mode fills the selected grid from the define; otherwise the full range
                // and tab setup runs.
                ChangeGuiSel();
            }
            else
            {
                MenuFormShow_Click();
            }
            StartAfterLoadTasks();
        }

        private void INDCATOR_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ToList takes a snapshot first, because closing a form changes Application.OpenForms,
            // and changing it while enumerating it would throw.
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(IsRelatedDialog).ToList())
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }

            // Removes the subscription made in the constructor, so Basis no longer refers to this
            // closed form.
            Basis.UserChanged -= this.Basis_UserChanged;
            // The timer may never have been created. When it exists, it is stopped, its Tick
            // handler detached, the timer disposed and the field cleared.
            if (countdownTimer != null)
            {
                countdownTimer.Stop();
                countdownTimer.Tick -= TimerCountdown_Tick;
                countdownTimer.Dispose();
                countdownTimer = null;
            }

            ReleaseResources();
        }

        #endregion

        private string GetTransText(string text)
        {
            // Without a language manager, the key is returned unchanged and shown as it is.
            if (langMan == null)
            {
                return text;
            }
            return langMan.TransText(text);
        }
    }
}

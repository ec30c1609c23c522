/*
 * Builds a quota-data query window whose options come either from a passed ProDefine (edit mode)
 * or from saved defaults. The constructor loads the defaults into CFG_PreData, falling back to a
 * fixed set if loading fails, builds the controls, and copies the chosen source into the view
 * model and the private option fields. The Load handler wires the check-item handlers and builds
 * trees and grids on the UI thread. It also starts background tasks and stores them in
 * waitCollect. Once every stored task has completed, a continuation applies the report options or
 * refreshes the data on the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinCommon;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;

namespace LanvoVia
{
    /// <summary>
    /// 数据查询窗口
    /// </summary>
    public partial class EVRIVOQuotaData : DevExpress.XtraEditors.XtraForm
    {
        #region 重要参数

        /// <summary>
        /// 传递数据事件
        /// </summary>
        public event DataTransferDelegate DataTransferEvent;

        /// <summary>
        /// 结束日期
        /// </summary>
        private string endDate = VB.MinimumStr();

        /// <summary>
        /// 开始日期
        /// </summary>
        private string startDate = VB.MinimumStr();

        private const string CFG_TABLE_NAME = "pro_latest_info";
        private bool CFG_DATA_EDIT = true;
        /// <summary>
        /// Rows shown in gridControl2. InitializeComponentDataLoad() replaces it with a new empty
        /// list, and InitializeComponent(ProDefine) appends rows with OrderValue numbers that keep
        /// rising.
        /// </summary>
        private List<ProQuotaInfoShow> quotaPreData = new List<ProQuotaInfoShow>();
        /// <summary>
        /// In edit mode this comes from reportOption.titles; otherwise it comes from
        /// reportOperation.GetTitles(titleNameArray).
        /// </summary>
        private List<TitleInfo> titleInfoList = new List<TitleInfo>();
        private List<TitleInfo> titleInfoTemp = new List<TitleInfo>();

        /// <summary>
        /// 等待完成的加载任务
        /// </summary>
        private readonly Task[] waitCollect = new Task[2];

        /// <summary>
        /// 当前标题名数组
        /// </summary>
        private string[] titleNameArray;

        /// <summary>
        /// 操作对象，用来操作以下集合所有数据
        /// </summary>
        private ProDataOperation reportOperation;

        /// <summary>
        /// 默认选项设置
        /// </summary>
        private Dictionary<string, string> CFG_PreData;

        /// <summary>
        /// MVVM WinForm
        /// </summary>
        MVVMContextFluentAPI<EVRIVOQuotaDataViewModel> db;

        private List<ProRespQuotaType> respQuotaInfo;

        private static List<ProRespQuotaType> respQuotaInfo1;

        private static List<ProRespQuotaType> respQuotaInfo2;

        private static List<ProRespQuotaType> respQuotaInfo3;

        private List<ProMtdQuotaType> quotaTypeData;
        private List<ProMtdQuotaType> quotaTypeTemp;

        private static List<ProMtdQuotaType> mtdQuotaKyePro;

        List<MyGroupTree> myGroupTrees;

        List<MyGroupTree> myGroupTreesTemp;

        private proMyGroupBase myGroupBase;

        private bool isFirstLoaded;

        private int selectIndex;

        /// <summary>
        /// 是否为编辑模式
        /// </summary>
        private readonly bool isBackEdit;

        /// <summary>
        /// 数据表选填数据是否修改
        /// </summary>
        private bool quotaNilChg;

        /// <summary>
        /// 标題是否刷新
        /// </summary>
        private bool headerRefresh;

        /// <summary>
        /// 选填文本
        /// </summary>
        private string custContent;

        /// <summary>
        /// 数据表内容设置
        /// </summary>
        private NullType fillTypeSet;

        /// <summary>
        /// 数据表处理方案
        /// </summary>
        private GalmeDor.NullAs splmntWay;

        /// <summary>
        /// Language语言
        /// </summary>
        private readonly LangMan lang;

        /// <summary>
        /// 数据查询公共设置
        /// </summary>
        private readonly ProDefine reportOption;

        /// <summary>
        /// 清空范围
        /// </summary>
        private readonly Range rang;

        /// <summary>
        /// 数据表数据输出方式
        /// </summary>
        private GalmeDor.ExportPosition dataOutMode;

        /// <summary>
        /// 数据排序方式
        /// </summary>
        private GalmeDor.SORT_TYPE sortType;

        /// <summary>
        /// 数据方向
        /// </summary>
        private ORIENTATION_TYPE reportDir;

        /// <summary>
        /// 取值年月类型
        /// </summary>
        private DateRangeType dateType;

        /// <summary>
        /// 选填时间格式类型
        /// </summary>
        private TimeFmtType timeType;

        /// <summary>
        /// 数据表主要类型
        /// </summary>
        private GalmeDor.DataTypeMode dataTypeMode;

        /// <summary>
        /// 数据缓存
        /// </summary>
        private ProCacheCommJs proLocalCache;

        /// <summary>
        /// 按日同步
        /// </summary>
        private bool SyncByDay = false;
        #endregion 重要参数

        #region 界面控件

        /// <summary>
        /// Designer-declared controls. The code below uses some of them by number: simpleButton1–3
        /// get tooltips, toolStripButton7–11 and two separators are shown or hidden by mode, and
        /// xtraTabPage1 and xtraTabPage3 are hidden in edit mode.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MVVMContext mvvmContext1;
        private MVVMContext mvvmContext2;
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
        /// <summary>
        /// this_Load attaches CheckedChanged handlers to barCheckItem3–7 and 10. Edit mode disables
        /// barCheckItem4. barCheckItem6 mirrors a vertical reportDir, and barCheckItem9 mirrors
        /// SyncByDay.
        /// </summary>
        private BarCheckItem barCheckItem1;
        private BarCheckItem barCheckItem2;
        private BarCheckItem barCheckItem3;
        private BarCheckItem barCheckItem4;
        private BarCheckItem barCheckItem5;
        private BarCheckItem barCheckItem6;
        private BarCheckItem barCheckItem7;
        private BarCheckItem barCheckItem8;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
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
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// InitializeComponent(ProDefine) binds quotaPreData to gridControl2 and best-fits the
        /// columns of gridView5, widening each by 6.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.TreeList treeList2;
        private DevExpress.XtraTreeList.TreeList treeList3;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private TableAdapterManager tableAdapterManager1;
        private TableAdapterManager tableAdapterManager2;
        private BindingSource bindingSource1;
        private BindingSource bindingSource2;
        private SplitContainer splitContainer1;
        private StatusStrip statusStrip1;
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
        private ToolTip toolTip1;
        private BarButtonItem barButtonItem27;
        private GridColumn gridColumn14;
        private BarCheckItem barCheckItem9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private GridColumn gridColumn15;
        private BarCheckItem barCheckItem10;
        private ToolStripLabel toolStripLabel1;
        private ToolStripStatusLabel toolStripStatusLabel17;
        private ToolStripStatusLabel toolStripStatusLabel18;
        #endregion 界面控件

        #region 初始加载

        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="lang">语言</param>
        /// <param name="proDef">报表</param>
        /// <param name="clearRange">清空范围</param>
        /// <param name="isBkEdit">打开模式</param>
        public EVRIVOQuotaData(LangMan lang, ProDefine proDef, Range clearRange, bool isBkEdit = false)
        {
            // Set first because the waitCollect size and the whole InitializeComponent_Sync branch
            // depend on it.
            isBackEdit = isBkEdit;
            // Edit mode starts only the title formatting task (slot 0), so the array must have
            // exactly one slot. Task.Factory.ContinueWhenAll throws ArgumentException if any
            // element is null, so an unused second slot would break the Load handler.
            if (isBackEdit)
            {
                waitCollect = new Task[1];
            }
            this.reportOption = proDef;
            this.lang = lang;
            this.rang = clearRange;
            // Must run before InitializeComponent_Sync. The non-edit path reads CFG_PreData by
            // key, and the Dictionary indexer throws KeyNotFoundException for a missing key.
            CFG_PreData_Reload();
            // Creates toolTip1, mvvmContext2 and the bar items. Every statement after this line
            // depends on them, so nothing that touches controls can move above it.
            InitializeComponent();
            // 设置按钮说明
            toolTip1.SetToolTip(simpleButton3, GetStrName(VB.ToolTipKey1()));
            toolTip1.SetToolTip(simpleButton1, GetStrName(VB.ToolTipKey2()));
            toolTip1.SetToolTip(simpleButton2, GetStrName(VB.ToolTipKey3()));
            // Runs after the tooltips are set, and needs both CFG_PreData and the controls to
            // exist already.
            InitializeComponent_Sync(isBackEdit);
            // Subscribes to the static Basis.UserChanged event, so a login change anywhere in the
            // add-in can close this window.
            Basis.UserChanged += OnUserChanged;
        } // EVRIVOQuotaData.EVRIVOQuotaData()


        /// <summary>
        /// 用户账户变更后重载
        /// </summary>
        /// <param name="isNull">是否无人登录</param>
        /// <param name="validated">是否已登录</param>
        private void OnUserChanged(bool isNull, bool validated)
        {
            // A missing user name or token closes the form at once. The return skips the second
            // check.
            if (string.IsNullOrEmpty(Basis.UserName) || string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                ControlExtention.SafeClose(this);
                return;
            }

            // With a user and token present, the form stays open only when isNull and validated
            // are both true. For example, (false, true) closes it and (true, true) keeps it.
            if (!isNull || !validated)
            {
                ControlExtention.SafeClose(this);
            }
        } // EVRIVOQuotaData.OnUserChanged()

        /// <summary>
        /// 加载默认值
        /// </summary>
        private void CFG_PreData_Reload()
        {
            try
            {
                var EVRIVOCstmConfig = ProConfig.EVRIVOCstmConfig;
                // Builds a type → id map. ToDictionary throws ArgumentException on two rows with
                // the same type, so a duplicate discards the whole saved set, and the catch below
                // replaces it with the fallback defaults.
                this.CFG_PreData = EVRIVOCstmConfig.Select<GalmeDor.tb_quata_data_set>().ToDictionary(_ => _.type, _ => _.id);
            }
            catch (Exception E)
            {
                // Only the message is logged; the exception itself is not rethrown, so the window
                // still opens with the fallback defaults.
                LogUtil.WriteLog(VB.CfgLoadLogTitle(), E.Message);
                // The fallback has twelve entries. These include every key that the non-edit path
                // of InitializeComponent_Sync reads (sort, target, format, title, start/end date,
                // date type, time format), so those lookups cannot miss after a failed load. A
                // successfully loaded set has no such check and must contain those keys itself.
                this.CFG_PreData = new Dictionary<string, string>
                {
                    { VB.KeyTimeFormat(), VB.DefaultIndex() },
                    { VB.KeySort(), VB.DefaultSortValue() },
                    { VB.KeyTarget(), VB.DefaultIndex() },
                    { VB.KeyOption4(), VB.DefaultOption4Value() },
                    { VB.KeyTitle(), VB.DefaultTitles() },
                    { VB.KeyStartDate(), VB.MinimumStr() },
                    { VB.KeyEndDate(), VB.MinimumStr() },
                    { VB.KeyDateType(), VB.DefaultIndex() },
                    { VB.KeyOption9(), VB.DefaultOption9Value() },
                    { VB.KeyFormat(), VB.DefaultDateFormat() },
                    { VB.KeyOption11(), VB.DefaultIndex() },
                    { VB.KeyOption12(), VB.DefaultIndex() }
                };
            }
        } // EVRIVOQuotaData.CFG_PreData_Reload()

        /// <summary>
        /// ConfigurationSave 加载保存的选项
        /// </summary>
        /// <param name="isBkEdit">是否跳转到编辑功能</param>
        private void InitializeComponent_Sync(bool isBkEdit)
        {
            // Typed fluent access to the view model held by mvvmContext2; the ViewModel properties
            // set below feed the option controls.
            db = mvvmContext2.OfType<EVRIVOQuotaDataViewModel>();
            if (isBkEdit)
            {
                // Converts the enum to its number and then to text, so it matches the
                // numeric-string form that the non-edit path takes from CFG_PreData. For example,
                // a sort enum with value 1 becomes "1".
                db.ViewModel.OptionSortCheck = Convert.ToString(Convert.ToInt32(reportOption.dataSort));
                db.ViewModel.OptionTarget = VB.DefaultIndex();
                // A negative nilSet means the report has no null-value settings of its own, so the
                // add-in's global null-value options are used instead.
                if (reportOption.nilSet < 0)
                {
                    fillTypeSet = Basis.AddinCfg.OptionNullType;
                    custContent = Basis.AddinCfg.OptionNullText;
                    splmntWay = Basis.AddinCfg.OptionNullAs;
                    db.ViewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;
                }
                else
                {
                    // Records that the report carries its own null-value settings, as opposed to
                    // the global ones used in the other branch.
                    quotaNilChg = true;
                    fillTypeSet = (NullType)Convert.ToInt32(reportOption.nilSet);
                    splmntWay = (GalmeDor.NullAs)Convert.ToInt32(reportOption.splmntWay);
                    // Only the Custom fill type uses the report's stored text; every other type
                    // shows the localized name of the enum value.
                    custContent = fillTypeSet == NullType.Custom ? reportOption.custContent : GetStrName(EnumExt.EnumToStr(fillTypeSet));
                    db.ViewModel.OptionNullValueText = custContent;
                }
                startDate = reportOption.startDate;
                endDate = reportOption.endDate;
                dateType = reportOption.timeType;
                timeType = reportOption.timeFormat;
                sortType = reportOption.dataSort;
                reportDir = reportOption.Direction;
                // Edit mode always uses the default export position rather than the saved target.
                dataOutMode = ExportPosition.Default;
                // Shows a preview of today's date in the report's format, formatted with the
                // invariant culture so the preview does not depend on the user's locale. Alternate
                // uses VB.AltDateFormat(); every other value falls to the default pattern.
                switch (timeType)
                {
                    default:
                        db.ViewModel.OptionFormatText = DateTime.Now.ToString(VB.DefaultDateFormat(), DateTimeFormatInfo.InvariantInfo);
                        break;

                    case TimeFmtType.Alternate:
                        db.ViewModel.OptionFormatText = DateTime.Now.ToString(VB.AltDateFormat(), DateTimeFormatInfo.InvariantInfo);
                        break;
                }
                // In edit mode these items are both disabled and hidden, so the user cannot reach
                // them from the bar.
                barCheckItem4.Enabled = false;
                barButtonItem20.Enabled = false;
                barButtonItem19.Enabled = false;
                barButtonItem20.Visibility = BarItemVisibility.Never;
                barButtonItem19.Visibility = BarItemVisibility.Never;
                headerRefresh = Basis.AddinCfg.OptionTitleRefresh;
                SyncByDay = reportOption.SyncByDay;
            }
            else
            {
                // OptionSortCheck and OptionTarget take the raw strings; sortType and dataOutMode
                // below parse the same strings to enums.
                db.ViewModel.OptionSortCheck = CFG_PreData[VB.KeySort()];
                db.ViewModel.OptionTarget = CFG_PreData[VB.KeyTarget()];
                string pattern = CFG_PreData[VB.KeyFormat()];
                // The saved pattern is applied directly. A malformed custom pattern can make
                // DateTime.ToString throw FormatException here, inside the constructor.
                db.ViewModel.OptionFormatText = DateTime.Now.ToString(pattern, DateTimeFormatInfo.InvariantInfo);
                db.ViewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;
                db.ViewModel.OptionTitleText = CFG_PreData[VB.KeyTitle()];
                // Split keeps empty entries. For example, "A,B,C" gives three names, and "A,,B"
                // also gives three, with an empty middle one. This array is set only on this path,
                // and InitializeComponentDataLoad() reads it only in non-edit mode.
                titleNameArray = CFG_PreData[VB.KeyTitle()].Split(new char[] { ',' });
                startDate = CFG_PreData[VB.KeyStartDate()];
                endDate = CFG_PreData[VB.KeyEndDate()];
                // Convert.ToInt32 throws FormatException on non-numeric text. The enum cast does
                // not check range, so an out-of-range number becomes an undefined enum value.
                dateType = (DateRangeType)Convert.ToInt32(CFG_PreData[VB.KeyDateType()]);
                timeType = (TimeFmtType)Convert.ToInt32(CFG_PreData[VB.KeyTimeFormat()]);
                // Reads the same key as OptionTarget above, so the view model and the export mode
                // agree.
                dataOutMode = (ExportPosition)Convert.ToInt32(CFG_PreData[VB.KeyTarget()]);
                sortType = (GalmeDor.SORT_TYPE)Convert.ToInt32(CFG_PreData[VB.KeySort()]);
                fillTypeSet = Basis.AddinCfg.OptionNullType;
                custContent = Basis.AddinCfg.OptionNullText;
                splmntWay = Basis.AddinCfg.OptionNullAs;
                headerRefresh = Basis.AddinCfg.OptionTitleRefresh;
            }
        } // EVRIVOQuotaData.InitializeComponent_Sync()

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void this_Load(object sender, EventArgs e)
        {
            // The handlers are attached in Load, after the constructor, so checked-state changes
            // made while the form is built do not raise them. Later assignments in this method
            // still do, for example barCheckItem6 inside InitializeComponent(reportOption) when
            // its value changes.
            barCheckItem7.CheckedChanged += barCheckItem7_CheckedChanged;
            barCheckItem5.CheckedChanged += barCheckItem5_CheckedChanged;
            barCheckItem3.CheckedChanged += barCheckItem3_CheckedChanged;
            barCheckItem4.CheckedChanged += barCheckItem4_CheckedChanged;
            barCheckItem6.CheckedChanged += barCheckItem6_CheckedChanged;
            barCheckItem10.CheckedChanged += barCheckItem10_CheckedChanged;

            // English mode both disables and hides barButtonItem27.
            if (lang.GetLang() == LangString.English)
            {
                barButtonItem27.Enabled = false;
                barButtonItem27.Visibility = BarItemVisibility.Never;
            }

            if (isBackEdit)
            {
                InitializeTitleTree(true);
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep1());
                InitializeComponentDataLoad();
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep2());
                InitializeTree();
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep3());
                // Puts TaskTextFormat in waitCollect[0], the only slot in edit mode.
                InitializeComponentTitleLoad(false);
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep4());
                InitializeComponentGroup();
                // Runs on the UI thread, one GetQuotaInfo call per quota in the report. New rows
                // continue after the current highest OrderValue: with a maximum of 4 and three
                // returned rows, they get 5, 6 and 7. Result codes 10066 or 10003 clear the token,
                // store the code in Basis.AuthCode, close the form and stop the loop.
                InitializeComponent(reportOption);
                // Must come after every slot is filled. ContinueWhenAll fires once all tasks
                // finish, including faulted ones, and runs InitializeComponentLoadingOption off
                // the UI thread.
                Task.Factory.ContinueWhenAll(waitCollect, InitializeComponentLoadingOption);
            }
            else
            {
                InitializeTitleTree(true);
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep1());
                InitializeComponentDataLoad();
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep2());
                InitializeTree();
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep3());
                // The non-edit path also builds the quota-type and group trees, which edit mode
                // skips.
                InitializeQuotaTypeTree();
                LogUtil.WriteLog(VB.LogTitle2(), VB.LogStep5());
                // Puts TaskDataFormat in waitCollect[1].
                InitializeComponentDataLoad(false);
                LogUtil.WriteLog(VB.LogTitle3(), VB.LogStep6());
                InitializeGroupTree();
                LogUtil.WriteLog(VB.LogTitle2(), VB.LogStep7());
                // Puts TaskTextFormat in waitCollect[0]; with this call both slots are set before
                // ContinueWhenAll is called.
                InitializeComponentTitleLoad(false);
                LogUtil.WriteLog(VB.LogTitle1(), VB.LogStep4());
                InitializeComponentGroup();
                // The continuation ignores the tasks and calls InitializeQuotaTree on a pool
                // thread, even if a task faulted.
                Task.Factory.ContinueWhenAll(waitCollect, _ => InitializeQuotaTree());
            }
        } // EVRIVOQuotaData.this_Load()

        /// <summary>
        /// 数据查询及刷新
        /// </summary>
        private void InitializeQuotaTree()
        {
            // Returns without any refresh when quotaPreData is null.
            if (quotaPreData == null)
            {
                return;
            }
            // Invoke is required because this runs on the continuation's pool thread. Invoke
            // blocks until the refresh finishes on the UI thread. A dataTypeMode other than these
            // three triggers no refresh. Both branches of InitializeComponentDataLoad() set Base.
            switch (dataTypeMode)
            {
                case DataTypeMode.Base:
                    Invoke(new MethodInvoker(RefreshDataBase));
                    break;

                case DataTypeMode.Ext1:
                    Invoke(new MethodInvoker(RefreshDataExt));
                    break;

                case DataTypeMode.Bim:
                    Invoke(new MethodInvoker(RefreshDataWebcode));
                    break;
            }
        } // EVRIVOQuotaData.InitializeQuotaTree()


        /// <summary>
        /// 数据刷新与输入以及排序项目
        /// </summary>
        private string InitializeComponent(ProDefine proDef)
        {
            string result;

            foreach (var proc in proDef.quotaInfo)
            {
                (var list, string exp, int num) = reportOperation.GetQuotaInfo(proc.quotaId, true, proc);
                if (num == 10066 || num == 10003)
                {
                    Basis.EvrivoBaseToken = VB.MinimumStr();
                    Basis.AuthCode = num + VB.AuthCodeSeparator() + exp;
                    Close();
                    break;
                }

                int orderL = 1;
                if (quotaPreData.Count > 0)
                {
                    orderL = (quotaPreData.Max(x => x.OrderValue) + 1);
                }
                foreach (ProQuotaInfoShow runCore in list)
                {
                    runCore.OrderValue = orderL;
                    runCore.DataType = DataSrcType.Indicate;
                    orderL++;
                    quotaPreData.Add(runCore);
                }
            }

            result = VB.MinimumStr();
            if (quotaPreData.Count > 0)
            {
                gridControl2.DataSource = quotaPreData;
                gridControl2.RefreshDataSource();
                foreach (GridColumn runCore2 in gridView5.Columns)
                {
                    runCore2.BestFit();
                    runCore2.Width += 6;
                }
            }
            else
            {
                gridControl2.DataSource = null;
            }
            barCheckItem9.Checked = SyncByDay;
            barCheckItem6.Checked = reportDir == ORIENTATION_TYPE.Vertical;
            return result;
        } // EVRIVOQuotaData.InitializeComponent()

        /// <summary>
        /// 初始化数据与界面
        /// </summary>
        private void InitializeComponentDataLoad()
        {
            // Both branches start from a new, empty quotaPreData and a new ProDataOperation, so
            // rows from an earlier load are dropped.
            if (isBackEdit)
            {
                quotaPreData = new List<ProQuotaInfoShow>();
                reportOperation = new ProDataOperation();
                // Edit mode takes the report's saved titles instead of looking them up by name.
                titleInfoList = reportOption.titles;
                toolStripButton7.Visible = false;
                toolStripButton8.Visible = false;
                toolStripButton11.Visible = false;
                toolStripButton9.Visible = false;
                toolStripButton10.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator4.Visible = false;
                barManager1.AllowCustomization = false;

                // Edit mode hides and disables tab pages 1 and 3, leaving only page 2.
                xtraTabPage3.PageVisible = false;
                xtraTabPage3.PageEnabled = false;
                xtraTabPage1.PageVisible = false;
                xtraTabPage1.PageEnabled = false;

                dataTypeMode = DataTypeMode.Base;
            }
            else
            {
                quotaPreData = new List<ProQuotaInfoShow>();
                reportOperation = new ProDataOperation();
                // Depends on titleNameArray having been filled by InitializeComponent_Sync, which
                // happens only in non-edit mode.
                titleInfoList = reportOperation.GetTitles(titleNameArray);
                toolStripButton7.Visible = false;
                toolStripButton8.Visible = false;
                toolStripButton11.Visible = false;
                toolStripButton9.Visible = false;
                // toolStripButton10 is the only button in this group shown outside edit mode.
                toolStripButton10.Visible = true;
                toolStripSeparator1.Visible = false;
                toolStripSeparator4.Visible = false;
                barManager1.AllowCustomization = false;

                dataTypeMode = DataTypeMode.Base;
                // The local cache is created only in non-edit mode.
                proLocalCache = new ProCacheCommJs(VB.CacheName());
            }
            // Applies the date range and format chosen in InitializeComponent_Sync, from the
            // report or from the saved defaults.
            SetDateRange(dateType, startDate, endDate, timeType, false);
            RefreshStatusText();
        } // EVRIVOQuotaData.InitializeComponentDataLoad()

        /// <summary>
        /// 树的加载
        /// </summary>
        private void InitializeComponentTitleLoad(bool isLoadTitle)
        {
            // The true path runs InitializeTitleTree on a raw Thread that is not stored in
            // waitCollect, so the Load continuations would not wait for it. this_Load calls this
            // method with false.
            if (isLoadTitle)
            {
                InitializeTitleTree(true);
                Thread thread = new Thread(InitializeTitleTree);
                thread.Start();
            }
            else
            {
                // Storing the task in slot 0 is what lets ContinueWhenAll in this_Load wait for
                // it.
                waitCollect[0] = Task.Run(TaskTextFormat);
            }
        } // EVRIVOQuotaData.InitializeComponentTitleLoad()

        /// <summary>
        /// 数据的加载
        /// </summary>
        /// <param name="isLoadData">是否在异步线程中加载</param>
        private void InitializeComponentDataLoad(bool isLoadData)
        {
            // As with the title load, the thread started on the true path is not tracked in
            // waitCollect. The false path is the one this_Load uses.
            if (isLoadData)
            {
                InitializeTitleTree(true);
                Thread thread = new Thread(LoadQuotaData);
                thread.Start();
            }
            else
            {
                // Slot 1 exists only outside edit mode; writing it in edit mode would throw
                // IndexOutOfRangeException on the one-slot array.
                waitCollect[1] = Task.Run(TaskDataFormat);
            }
        } // EVRIVOQuotaData.InitializeComponentDataLoad()
        #endregion 初始加载
    }
}

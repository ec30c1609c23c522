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
using DevExpress.XtraWaitForm;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    public partial class SMMMultiDimensionalData : XtraForm
    {
        private const string ProLatestInfoKey = "pro_latest_info";

        private string[] titleKeys;

        private bool isFirstShow = true;

        private bool isLoading;

        private bool useDefineNullSettings;

        private readonly bool isBkEdit;

        private int updateTimeSpan;

        private readonly NetOffice.ExcelApi.Range clearRange;

        private DataTypeMode dataTypeMode;

        private ExportPosition exportPosition;

        private SORT_TYPE sortType;

        private ORIENTATION_TYPE orientationType;

        private DateRangeType dateRangeType;

        private TimeFmtType timeFormatType;

        private ProDataOperation dataOperation;

        private readonly ProDefine proDefine;

        private readonly LangMan langMan;

        private ProCacheCommJs cacheComm;

        private proMyGroupBase myGroupBase;

        private Dictionary<string, string> options;

        private string endDate = a.fw.켣();

        private string startDate = a.fw.켣();

        private string dateRangeText = a.fw.켶켄();

        private MVVMContextFluentAPI<SMMQuotaDataViewModel> fluent;

        private List<ProRespQuotaType> quotaTypes;

        private static List<ProRespQuotaType> quotaInfos;

        private static List<ProRespQuotaType> quotaUndefinedInfos;

        private static List<ProRespQuotaType> cachedQuotaTypes;

        private List<ProMtdQuotaType> mtdQuotaTypes;

        private List<ProMtdQuotaType> mtdQuotaInfos;

        private static List<ProMtdQuotaType> cachedMtdQuotaTypes;

        private List<MyGroupTree> myGroupTrees;

        private List<MyGroupTree> myGroupItems;

        private List<ProQuotaInfoShow> quotaInfoShows = new List<ProQuotaInfoShow>();

        private List<TitleInfo> titles = new List<TitleInfo>();

        private List<TitleInfo> selectedTitles = new List<TitleInfo>();

        private bool titleRefresh;

        private bool syncByDay;

        private string nullText;

        private NullAs nullAs;

        private NullType nullType;

        private readonly Task[] loadTasks = new Task[2];

        private DataTable quotaTable;

        private DataTable titleTable;

        private IContainer components;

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

        private BarToolbarsListItem barToolbarsListItem1;

        private BarToolbarsListItem barToolbarsListItem2;

        private PopupMenu popupMenu1;

        private PopupMenu popupMenu2;

        private SkinBarSubItem skinBarSubItem1;

        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

        private SearchLookUpEdit searchLookUpEdit1;

        private SimpleButton simpleButton1;

        private SimpleButton simpleButton2;

        private SimpleButton simpleButton3;

        private SimpleButton simpleButton4;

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

        private GridControl gridControl2;

        private GridView gridView1;

        private GridView gridView2;

        private GridView gridView3;

        private GridView gridView4;

        private GridView gridView5;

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

        private XtraTabControl xtraTabControl1;

        private XtraTabPage xtraTabPage1;

        private XtraTabPage xtraTabPage2;

        private XtraTabPage xtraTabPage3;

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

        private ProgressPanel progressPanel1;

        private QuotaListPanel quotaListPanel1;

        private QuotaListPanel quotaListPanel2;

        private BindingSource bindingSource1;

        private BindingSource bindingSource2;

        private SplitContainer splitContainer1;

        private StatusStrip statusStrip1;

        private ToolStrip toolStrip1;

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

        private System.Windows.Forms.ToolTip toolTip1;

        private BarButtonItem barButtonItem26;

        private GridColumn gridColumn14;

        private BarCheckItem barCheckItem9;

        private TreeListColumn treeListColumn10;

        private GridColumn gridColumn15;

        private RepositoryItemDateEdit repositoryItemDateEdit1;

        private BarStaticItem barStaticItem1;

        private StandaloneBarDockControl standaloneBarDockControl1;

        private BarDockControl barDockControl9;

        private BarManager barManager3;

        private Bar bar4;

        private BarDockControl barDockControl10;

        private BarDockControl barDockControl11;

        private BarDockControl barDockControl12;

        private RepositoryItemDateEdit repositoryItemDateEdit2;

        private RepositoryItemDateEdit repositoryItemDateEdit3;

        private RepositoryItemTextEdit repositoryItemTextEdit1;

        private BarButtonItem barButtonItem27;

        private RepositoryItemDateEdit repositoryItemDateEdit4;

        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;

        private PopupContainerControl popupContainerControl1;

        private LayoutControl layoutControl5;

        private CheckEdit checkEdit1;

        private CheckEdit checkEdit2;

        private SimpleButton simpleButton5;

        private DateEdit dateEdit1;

        private DateEdit dateEdit2;

        private LayoutControlGroup layoutControlGroup5;

        private LayoutControlItem layoutControlItem11;

        private LayoutControlItem layoutControlItem12;

        private LayoutControlItem layoutControlItem13;

        private LayoutControlItem layoutControlItem14;

        private LayoutControlItem layoutControlItem15;

        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;

        private SimpleButton simpleButton6;

        private LayoutControlItem layoutControlItem16;

        private EmptySpaceItem emptySpaceItem1;

        private BarEditItem barEditItem1;

        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;

        private CheckEdit checkEdit3;

        private LayoutControlItem layoutControlItem17;

        private LabelControl labelControl1;

        private DateEdit dateEdit3;

        private LayoutControlItem layoutControlItem18;

        private LayoutControlItem layoutControlItem19;

        private EmptySpaceItem emptySpaceItem2;

        private BarEditItem barEditItem2;

        private RepositoryItemComboBox repositoryItemComboBox1;

        private StandaloneBarDockControl standaloneBarDockControl2;

        private BarStaticItem barStaticItem2;

        private BarStaticItem barStaticItem3;

        public event SMMMultiDimensionalData.DataTransferDelegate DataTransferEvent;

        public SMMMultiDimensionalData(LangMan lang, ProDefine proDef, NetOffice.ExcelApi.Range clearRange, bool isBkEdit = false)
        {
            this.isBkEdit = isBkEdit;
            if (this.isBkEdit)
            {
                this.loadTasks = new Task[1];
            }
            this.proDefine = proDef;
            this.langMan = lang;
            this.clearRange = clearRange;
            InitializeComponent();
            this.toolTip1.SetToolTip(this.simpleButton3, this.Translate(a.fw.켶켞()));
            this.toolTip1.SetToolTip(this.simpleButton1, this.Translate(a.fw.켶컣()));
            this.toolTip1.SetToolTip(this.simpleButton2, this.Translate(a.fw.켶켐()));
            InitOptions(this.isBkEdit);
            Basis.UserChanged += new UserChangedEventHandler(OnUserChanged);
            this.barEditItem1.EditValue = dateRangeText;
        }

        private void OnUserChanged(bool isBool, bool nByValue)
        {
            if (string.IsNullOrEmpty(Basis.UserName) || string.IsNullOrEmpty(Basis.SmmBaseToken))
            {
                FormHelper.CloseForm(this);
            }
            else if (!isBool || !nByValue)
            {
                FormHelper.CloseForm(this);
            }
        }

        private void InitOptions(bool isBool)
        {
            this.fluent = this.mvvmContext2.OfType<SMMQuotaDataViewModel>();
            if (isBool)
            {
                this.fluent.ViewModel.OptionSortCheck = Convert.ToString(Convert.ToInt32(proDefine.dataSort));
                this.fluent.ViewModel.OptionTarget = a.fw.켱();
                if (proDefine.nilSet < 0)
                {
                    this.nullType = Basis.AddinCfg.OptionNullType;
                    this.nullText = Basis.AddinCfg.OptionNullText;
                    this.nullAs = Basis.AddinCfg.OptionNullAs;
                    this.fluent.ViewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;
                }
                else
                {
                    this.useDefineNullSettings = true;
                    this.nullType = (NullType)Convert.ToInt32(proDefine.nilSet);
                    this.nullAs = (NullAs)Convert.ToInt32(proDefine.splmntWay);
                    this.nullText = ((this.nullType != NullType.Custom) ? this.Translate(EnumExt.EnumToStr(this.nullType)) : proDefine.custContent);
                    this.fluent.ViewModel.OptionNullValueText = this.nullText;
                }
                this.startDate = proDefine.startDate;
                this.endDate = proDefine.endDate;
                this.dateRangeType = proDefine.timeType;
                this.timeFormatType = proDefine.timeFormat;
                this.sortType = proDefine.dataSort;
                this.exportPosition = ExportPosition.Specified;
                TimeFmtType timeFmtType = this.timeFormatType;
                if (timeFmtType != TimeFmtType.Original && timeFmtType == TimeFmtType.YearMonthDay)
                {
                    this.fluent.ViewModel.OptionFormatText = DateTime.Now.ToString(a.fw.콋켑(), DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    this.fluent.ViewModel.OptionFormatText = DateTime.Now.ToString(a.fw.콅켄(), DateTimeFormatInfo.InvariantInfo);
                }
                this.barCheckItem4.Enabled = false;
                this.barButtonItem19.Enabled = false;
                this.barButtonItem18.Enabled = false;
                this.barButtonItem19.Visibility = BarItemVisibility.Never;
                this.barButtonItem18.Visibility = BarItemVisibility.Never;
                this.titleRefresh = Basis.AddinCfg.OptionTitleRefresh;
                this.syncByDay = proDefine.SyncByDay;
                return;
            }
            this.fluent.ViewModel.OptionSortCheck = this.options[a.fw.켶켷()];
            this.fluent.ViewModel.OptionTarget = this.options[a.fw.켶켉()];
            string format = this.options[a.fw.켶컾()];
            this.fluent.ViewModel.OptionFormatText = DateTime.Now.ToString(format, DateTimeFormatInfo.InvariantInfo);
            this.fluent.ViewModel.OptionNullValueText = Basis.AddinCfg.OptionNullText;
            this.fluent.ViewModel.OptionTitleText = this.options[a.fw.켶컠()];
            this.titleKeys = this.options[a.fw.켶컠()].Split(new char[]
            {
                ','
            });
            this.startDate = a.fw.켣();
            this.endDate = a.fw.켣();
            this.dateRangeType = DateRangeType.Today;
            this.timeFormatType = TimeFmtType.Original;
            this.exportPosition = ExportPosition.Specified;
            this.nullType = Basis.AddinCfg.OptionNullType;
            this.nullText = Basis.AddinCfg.OptionNullText;
            this.nullAs = Basis.AddinCfg.OptionNullAs;
            this.titleRefresh = Basis.AddinCfg.OptionTitleRefresh;
        }

        private void SMMMultiDimensionalData_Load(object sender, EventArgs e)
        {
            this.barCheckItem7.CheckedChanged += new ItemClickEventHandler(this.barCheckItem7_CheckedChanged);
            this.barCheckItem5.CheckedChanged += new ItemClickEventHandler(this.barCheckItem5_CheckedChanged);
            this.barCheckItem3.CheckedChanged += new ItemClickEventHandler(this.barCheckItem3_CheckedChanged);
            this.barCheckItem4.CheckedChanged += new ItemClickEventHandler(this.barCheckItem4_CheckedChanged);
            this.dateEdit2.EditValue = DateTime.Today.AddYears(-1);
            this.dateEdit3.EditValue = DateTime.Today.AddYears(-1);
            this.dateEdit1.EditValue = DateTime.Today;
            this.dateEdit3.EditValueChanged += new EventHandler(this.dateEdit3_EditValueChanged);
            this.InitUi();
            if (this.langMan.GetLang() == LangString.en_US)
            {
                this.barButtonItem26.Enabled = false;
                this.barButtonItem26.Visibility = BarItemVisibility.Never;
            }
            if (this.isBkEdit)
            {
                this.ShowProgress(true);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콆());
                this.InitData();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶컞());
                this.InitViews();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶켬());
                this.LoadQuotaTypes(false);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콜());
                this.BindViewModel();
                this.LoadQuotaInfos(this.proDefine);
                Task.Factory.ContinueWhenAll(this.loadTasks, new Action<Task[]>(this.OnEditTasksCompleted));
                return;
            }
            this.ShowProgress(true);
            LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콆());
            this.InitData();
            LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶컞());
            this.InitViews();
            LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶켬());
            this.InitMyGroup();
            LogUtil.WriteLog(a.fw.켶켕(), a.fw.켶켾());
            this.LoadMtdQuotaTypes(false);
            LogUtil.WriteLog(a.fw.켶콀(), a.fw.켶컬());
            this.InitMtdData();
            LogUtil.WriteLog(a.fw.켶켕(), a.fw.켶켽());
            this.LoadQuotaTypes(false);
            LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콜());
            this.BindViewModel();
            Task.Factory.ContinueWhenAll(this.loadTasks, new Action<Task[]>(this.OnTasksCompleted));
        }

        private void RefreshDataView()
        {
            if (this.quotaInfoShows == null)
            {
                return;
            }
            DataTypeMode dataTypeMode = this.dataTypeMode;
            if (dataTypeMode == DataTypeMode.Raw)
            {
                this.Invoke(new MethodInvoker(this.ShowRawData));
                return;
            }
            if (dataTypeMode == DataTypeMode.Formatted)
            {
                this.Invoke(new MethodInvoker(this.ShowFormattedData));
                return;
            }
            if (dataTypeMode != DataTypeMode.UserGroup)
            {
                return;
            }
            this.Invoke(new MethodInvoker(this.ShowUserGroupData));
        }

        private string LoadQuotaInfos(ProDefine proDefine)
        {
            string result;
            foreach (ProDefineDetail proDefineDetail in proDefine.quotaInfo)
            {
                (List<ProQuotaInfoShow> list, string message, int num) = this.dataOperation.GetQuotaInfo(proDefineDetail.quotaId, true, proDefineDetail);
                if (num == 10066 || num == 10003)
                {
                    Basis.SmmBaseToken = a.fw.켣();
                    Basis.AuthCode = string.Concat(num, a.fw.켶콊(), message);
                    this.Close();
                    break;
                }
                int order = 1;
                if (this.quotaInfoShows.Count > 0)
                {
                    order = (from x in this.quotaInfoShows
                        select x.OrderValue).Max() + 1;
                }
                foreach (ProQuotaInfoShow proQuotaInfoShow in list)
                {
                    proQuotaInfoShow.OrderValue = order;
                    proQuotaInfoShow.DataType = DataSrcType.Normal;
                    order++;
                    this.quotaInfoShows.Add(proQuotaInfoShow);
                }
            }
            result = a.fw.켣();
            if (this.quotaInfoShows.Count > 0)
            {
                this.gridControl2.DataSource = this.quotaInfoShows;
                this.gridControl2.RefreshDataSource();
                foreach (GridColumn column in this.gridView5.Columns)
                {
                    column.BestFit();
                    column.Width = column.Width + 6;
                }
            }
            else
            {
                this.gridControl2.DataSource = null;
            }
            this.barCheckItem9.Checked = this.syncByDay;
            return result;
        }

        private void InitData()
        {
            if (this.isBkEdit)
            {
                this.quotaInfoShows = new List<ProQuotaInfoShow>();
                this.dataOperation = new ProDataOperation();
                this.titles = this.proDefine.titles;
                this.toolStripButton7.Visible = false;
                this.toolStripButton8.Visible = false;
                this.toolStripButton11.Visible = false;
                this.toolStripButton9.Visible = false;
                this.toolStripButton10.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.toolStripSeparator4.Visible = false;
                this.barManager1.AllowCustomization = false;
                this.xtraTabPage3.PageVisible = false;
                this.xtraTabPage3.PageEnabled = false;
                this.xtraTabPage1.PageVisible = false;
                this.xtraTabPage1.PageEnabled = false;
                this.dataTypeMode = DataTypeMode.Raw;
            }
            else
            {
                this.quotaInfoShows = new List<ProQuotaInfoShow>();
                this.dataOperation = new ProDataOperation();
                this.titles = this.dataOperation.GetTitles(this.titleKeys);
                this.toolStripButton7.Visible = false;
                this.toolStripButton8.Visible = false;
                this.toolStripButton11.Visible = false;
                this.toolStripButton9.Visible = false;
                this.toolStripButton10.Visible = true;
                this.toolStripSeparator1.Visible = false;
                this.toolStripSeparator4.Visible = false;
                this.barManager1.AllowCustomization = false;
                this.dataTypeMode = DataTypeMode.Raw;
                this.cacheComm = new ProCacheCommJs(a.fw.컽());
            }
            this.SetDateRange(this.dateRangeType, this.startDate, this.endDate, this.timeFormatType, false);
            this.BindTitles();
        }

        private void LoadQuotaTypes(bool showProgress)
        {
            if (showProgress)
            {
                this.ShowProgress(true);
                Thread thread = new Thread(new ThreadStart(this.LoadRemoteTypeTree));
                thread.Start();
                return;
            }
            this.loadTasks[0] = Task.Run(new Func<Task>(this.LoadRemoteTypeTreeAsync));
        }

        private void LoadMtdQuotaTypes(bool showProgress)
        {
            if (showProgress)
            {
                this.ShowProgress(true);
                Thread thread = new Thread(new ThreadStart(this.LoadMtdTypeTree));
                thread.Start();
                return;
            }
            this.loadTasks[1] = Task.Run(new Func<Task>(this.LoadMtdTypeTreeAsync));
        }

        private void LoadRemoteTypeTree()
        {
            TypeTreeLoadState state = new TypeTreeLoadState();
            state.Owner = this;
            state.Message = a.fw.켣();
            proQuotaTypeAndInfo proQuotaTypeAndInfo;
            int num = -1;
            try
            {
                LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶컶());
                (proQuotaTypeAndInfo typeAndInfo, string message, int code) = this.dataOperation.GetRemoteTypeTreeList();
                proQuotaTypeAndInfo = typeAndInfo;
                state.Message = message;
                num = code;
                if (proQuotaTypeAndInfo != null)
                {
                    this.quotaTypes = proQuotaTypeAndInfo.QuotaTypes;
                    quotaInfos = proQuotaTypeAndInfo.QuotaInfos;
                    quotaUndefinedInfos = proQuotaTypeAndInfo.QuotaUndefinedInfos;
                    LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶컩());
                    this.treeList3.Invoke(new MethodInvoker(state.BindTypeTree));
                    this.quotaListPanel2.Invoke(new MethodInvoker(this.BindQuotaListPanel));
                    if (this.dataTypeMode == DataTypeMode.Raw)
                    {
                        this.RefreshDataView();
                    }
                }
                else
                {
                    LogUtil.WriteLog(a.fw.켶켚(), a.fw.켶켡());
                    base.Invoke(new Action(state.ShowLoadFailed));
                }
            }
            catch (Exception ex)
            {
                TypeTreeErrorState errorState = new TypeTreeErrorState();
                errorState.Parent = state;
                errorState.Error = ex;
                LogUtil.WriteLog(a.fw.켶켚(), a.fw.켶컸());
                base.Invoke(new Action(errorState.ShowError));
            }
            finally
            {
                this.ShowProgress(false);
                if (num == 10003 || num == 10066)
                {
                    string dataIn = string.Concat(num, a.fw.켶콊(), state.Message);
                    this.DataTransferEvent.Invoke(dataIn);
                    base.Invoke(new Action(state.CloseOnAuthFailed));
                }
            }
        }
    }
}

/*
 * Lets the user choose indicators, or reload the indicators of an existing ProDefine when
 * re-editing, and shows the chosen ones in the gridC_EDB grid. The constructor only stores its
 * dependencies and presets the shared ajt settings; the real loading starts when Basis.UserChanged
 * fires User_Changed. That handler runs EditInit, then the selection and group setup, then
 * EditonLineMode, which puts a task into initCommonIndiTasks, and it ends with a continuation that
 * waits for that task. LoadRemoteTypeTree runs on its own thread, fills static type lists, and
 * marshals tree binding and node expansion onto the UI thread. The error codes 10003 and 10066
 * lead to the form closing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrabeLia;

namespace LanvoVia
{
    /// <summary>
    /// 常用指标窗体
    /// </summary>
    public partial class EVRIVOStandardIndicators : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 返回登录信息委托
        /// </summary>
        /// <param name="Info"></param>
        public delegate void DataTransferDelegate(string Info);
        /// <summary>
        /// Raised by LoadRemoteTypeTree and LocalExcludeLocal when they get error 10003 or 10066.
        /// The argument is the error number, then a fixed text, then the message.
        /// </summary>
        public event DataTransferDelegate DataTransferEvent;

        #region Variables

        /// <summary>
        /// 指标价格类型--最新
        /// </summary>
        private const string PRO_LATEST_QUOTATIONTYPE = "pro_latest_info";
        /// <summary>
        /// 自定义、历史统计方式
        /// </summary>
        private string[] CustomStats;
        /// <summary>
        /// 状态：用户常用指标从服务器重新加载
        /// </summary>
        private bool ServRef = false;
        /// <summary>
        /// 模板接口状态
        /// </summary>
        private bool plugStatus = false;
        /// <summary>
        /// 再编辑状态
        /// </summary>
        private readonly bool reEditState = false;
        /// <summary>
        /// 当前选中的树节点
        /// </summary>
        private int IndexItem = 0;
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private readonly Range clearRange = null;
        /// <summary>
        /// Passed with sort to SetBarItemEnable in EditInit.
        /// </summary>
        private string paintlink = a.fw.켣();
        private string sort = a.fw.켣();
        /// <summary>
        /// Copied into edit_CalcuType by the constructor after InitializeComponent has created that
        /// editor.
        /// </summary>
        private string calcuType = a.fw.켶켄();
        /// <summary>
        /// Chooses the UI-thread action in PaintCommIndicatorName: Online expands tree nodes and
        /// EDB switches tabs. Both branches of EditInit set it to Online.
        /// </summary>
        private DataTypeMode curMode = DataTypeMode.Online;
        /// <summary>
        /// Created in EditInit. paint, LoadRemoteTypeTree, LocalExcludeLocal and RemvAlls all
        /// dereference it, so EditInit must run before any of them.
        /// </summary>
        private ProDataOperation proDataOp = null;
        /// <summary>
        /// A single slot, filled by EditonLineMode(false). User_Changed passes this array to
        /// Task.Factory.ContinueWhenAll, so slot 0 must already hold a task at that point.
        /// </summary>
        private readonly Task[] initCommonIndiTasks = new Task[1];
        /// <summary>
        /// Gate for ShowEdbPage: the tab is switched only while this is true.
        /// </summary>
        private bool syncByUpd = true;
        private readonly ProDefine proDefine = null;
        private readonly LangMan proLang = null;
        /// <summary>
        /// Created only in the non-re-edit branch of EditInit.
        /// </summary>
        private ProCacheCommJs pro_comm_cache = null;
        private proMyGroupBase myGroupBase = null;
        /// <summary>
        /// Indicators shown in gridC_EDB. paint appends to it with increasing OrderValue, and
        /// PaintName uses each QuotaId to find the matching tree node. EditInit replaces it with an
        /// empty list.
        /// </summary>
        private List<ProQuotaInfoShow> changeftDatalst = new List<ProQuotaInfoShow>();
        /// <summary>
        /// Comes from proDefine.titles when re-editing, otherwise from
        /// proDataOp.GetTitles(CustomStats).
        /// </summary>
        private List<TitleInfo> titleData = new List<TitleInfo>();
        private List<TitleInfo> titleDatalist = new List<TitleInfo>();
        private Dictionary<string, string> loadingState = null;
        /// <summary>
        /// Type nodes of the base tree. PaintName walks their ParentCode links to reach the root.
        /// </summary>
        private List<ProRespQuotaType> proQuotaTypeList = null;
        /// <summary>
        /// Static, so every instance of this form shares it. LoadRemoteTypeTree and
        /// LocalExcludeLocal overwrite it, and so does RemvAlls when its result is not empty.
        /// </summary>
        private static List<ProRespQuotaType> proRespQuotaTypeInfoList = null;
        /// <summary>
        /// Static and shared. Replaced by the remote load and by both local loaders.
        /// </summary>
        private static List<ProRespQuotaType> ProRespQuotaTypeUndefinedList = null;
        private static List<ProRespQuotaType> ProRespQuotaTypeAddCustomList = null;
        private List<ProMtdQuotaType> proMtdQuotaTypeList = null;
        private List<ProMtdQuotaType> proMtdQuotaTypeLocalList = null;
        private static List<ProMtdQuotaType> ProMtdQuotaTypeInfo = null;
        private List<MyGroupTree> myGroupTreeList = null;
        private List<MyGroupTree> myLocalTreeList = null;
        /// <summary>
        /// 常标信息数据表的所有数据
        /// </summary>
        private DataTable myGroupDataList = null;

        /// <summary>
        /// 指标数据源
        /// </summary>
        private DataTable indiTable_SRC = null;
        /// <summary>
        /// 网格数据源
        /// </summary>
        private DataTable indiTable_SRC_BK = null;
        #endregion

        #region Controls

        private IContainer components;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private BarButtonItem barButtonItem1;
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
        private BarButtonItem btn_CreateCustom;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private BarCheckItem barCheckItem2;
        private BarCheckItem barCheckItem3;
        private BarCheckItem aryType;
        private BarCheckItem picBtn_CreateCustomIndi;
        private BarCheckItem aryRemove;
        private BarCheckItem barCheckItem4;
        private BarCheckItem barButtonItem2;
        private BarCheckItem barCheckItem5;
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
        private BarManager barManager3;
        private BarManager barManager1;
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
        private SimpleButton btn_CancSelectAll;
        private SimpleButton btn_selAll1;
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
        private GridControl gridC_EDB;
        private GridView gridView1;
        private GridView gridView3;
        private GridView gridView4;
        private GridView gridView2;
        private LayoutControl layoutControl1;
        private LayoutControl layoutControl2;
        private LayoutControl layoutControl3;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private SimpleSeparator simpleSeparator1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage page_recommendIndicator;
        private XtraTabPage xtraTabPage2;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private TreeList treeList1;
        private TreeList tree_Base;
        private ProgressPanel working;
        private IndicatorTreeList tree_indicators;
        private SplitContainer splitContainer1;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton btn_Up;
        private ToolStripButton btn_Down;
        private ToolStripButton btn_out;
        private ToolStripButton btn_TableStyle;
        private ToolStripButton btn_in;
        private ToolStripSeparator barSeparator16;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator barSeparator1;
        private ToolTip toolTip1;
        private BarButtonItem btn_SaveAsLocal;
        private GridColumn gridColumn14;
        private BarCheckItem barCheckItem1;
        private TreeListColumn treeListColumn7;
        private GridColumn gridColumn15;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private BarStaticItem barStaticItem1;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private BarDockControl barDockControl5;
        private BarManager barManager2;
        private Bar bar4;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private RepositoryItemDateEdit repositoryItemDateEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem barButtonItem25;
        private RepositoryItemDateEdit repositoryItemDateEdit4;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private LayoutControl layoutControl4;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private SimpleButton simpleButton2;
        private DateEdit endTime;
        private DateEdit beginTime;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem1;
        private BarEditItem edit_CalcuType;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private CheckEdit checkEdit3;
        private LayoutControlItem layoutControlItem14;
        private LabelControl labelControl1;
        private DateEdit edit_AddDater;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem2;
        private BarEditItem barEditItem1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private StandaloneBarDockControl standaloneBarDockControl2;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;

        #endregion

        /// <summary>
        /// 加载案例数据信息
        /// </summary>
        /// <param name="clearRange"></param>
        /// <param name="isBkEdit">再编辑标志</param>     
        public EVRIVOStandardIndicators(LangMan lang, ProDefine proDef, Range clearRange, bool isBkEdit = false)
        {
            // These fields are assigned before LoginSucOrNot(reEditState) runs, because in re-edit
            // mode it reads proDefine.
            reEditState = isBkEdit;
            proDefine = proDef;
            proLang = lang;
            this.clearRange = clearRange;
            // Creates the controls, so it must come before the tooltip, button and editor calls
            // below.
            InitializeComponent();
            toolTip1.SetToolTip(btn_selAll1, IndicatorOrDates(a.fw.켶켞()));
            toolTip1.SetToolTip(btn_CancSelectAll, IndicatorOrDates(a.fw.켶컣())); 
            // Presets the shared ajt export settings, either copied from proDefine when re-editing
            // or set to defaults otherwise.
            LoginSucOrNot(reEditState);
            // Nothing is loaded until this event fires. User_Changed then does the whole
            // initialization.
            Basis.UserChanged += User_Changed;
            edit_CalcuType.EditValue = calcuType;
        }

        /// <summary>
        /// Calls StaticInfos.ChangeEdits(this) unless a user name and a token are both present and
        /// both flags are true.
        /// </summary>
        private void LoginSucOrNot(bool isEdit, bool isLogined)
        {
            if (string.IsNullOrEmpty(Basis.UserName) || string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                StaticInfos.ChangeEdits(this);
            }
            else
            {
                // With credentials present, only the case of editing while logged in skips
                // ChangeEdits.
                if (!isEdit || !isLogined)
                {
                    StaticInfos.ChangeEdits(this);
                }
            }
        }

        /// <summary>
        /// Writes to the ajt fields, which are shared, not to this instance, so every reader of ajt
        /// sees these values.
        /// </summary>
        private void LoginSucOrNot(bool isEdit)
        {
            if (isEdit)
            {
                ajt._dtStart = proDefine.startDate;
                ajt._dtEnd = proDefine.endDate;
                ajt._timeType = proDefine.timeType;
                ajt._timeFmt = proDefine.timeFormat;
                ajt._sort = proDefine.dataSort;
                // In re-edit mode the export target is reset to Null, while the range, format,
                // sort and direction come from the saved definition.
                ajt._dataSaveTarget = ExportPosition.Null;
                ajt._dir = proDefine.Direction;
                // A definition that is being re-edited cannot get new custom indicators, so both
                // entry points are disabled and the bar button is also hidden.
                this.picBtn_CreateCustomIndi.Enabled = false;
                this.btn_CreateCustom.Enabled = false;
                this.btn_CreateCustom.Visibility = BarItemVisibility.Never;
            }
            else
            {
                ajt._dtStart = a.fw.켣();
                ajt._dtEnd = a.fw.켣();
                // New selections default to the latest range, descending time order and one row
                // per field with indicators in columns.
                ajt._timeType = DateRangeType.latest;
                ajt._timeFmt = TimeFmtType.Xz0Db0;
                ajt._sort = SORT_TYPE.时间倒序;
                ajt._dir = ORIENTATION_TYPE.ByRows_Field_By_Column_Indi;
            }
        }


        /// <summary>
        /// 用户相关信息发生改变  
        /// </summary>
        private void User_Changed(object sender, EventArgs e)
        {
            // These handlers are attached here and not in the constructor, so the check items
            // react only after a user change has occurred.
            barButtonItem2.CheckedChanged += CustomIndic_CheckedChanged;
            aryRemove.CheckedChanged += AryRemove_CheckedChanged;
            aryType.CheckedChanged += AryType_CheckedChanged;
            picBtn_CreateCustomIndi.CheckedChanged += PicBtn_CreateCustomIndi_CheckedChanged;
            // The date range defaults to one year back through today. For example, a today of the
            // 10th gives the 10th of the same month a year earlier as both beginTime and
            // edit_AddDater.
            this.beginTime.EditValue = DateTime.Today.AddYears(-1);
            this.edit_AddDater.EditValue = DateTime.Today.AddYears(-1);
            this.endTime.EditValue = DateTime.Today;
            SetToolTip();
            // With the English language setting, the save-as-local button is disabled and hidden.
            if (proLang.GetLang() == LangString.En)
            {
                btn_SaveAsLocal.Enabled = false;
                btn_SaveAsLocal.Visibility = BarItemVisibility.Never;
            }
            // Re-edit path: the group lists are skipped, and paint fills the grid from proDefine
            // at once on this thread before the local task finishes.
            if (reEditState)
            {
                // Locks the form and shows the progress panel while the setup runs.
                IsBovering(true);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콆());
                // Must come before paint, because it creates proDataOp and a fresh
                // changeftDatalst.
                EditInit();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶컞());

                initSelectInter();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶켬());

                // false starts the local load into initCommonIndiTasks[0]. Without it, the
                // ContinueWhenAll below would have no task to wait for.
                EditonLineMode(false);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콜());
                InitPage();
                paint(proDefine);
                // GetPlugIndicatorInfo runs on a pool thread once the local load task has
                // completed.
                Task.Factory.ContinueWhenAll(initCommonIndiTasks, GetPlugIndicatorInfo);
            }
            else
            {
                IsBovering(true);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콆());
                EditInit();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶컞());

                initSelectInter();
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶켬());

                // Only new selections load the group lists.
                inintGroupList();
                LogUtil.WriteLog(a.fw.켶켕(), a.fw.켶켾());

                LogUtil.WriteLog(a.fw.켶콀(), a.fw.켶컬());

                myGroupList();
                LogUtil.WriteLog(a.fw.켶켕(), a.fw.켶켽());

                EditonLineMode(false);
                LogUtil.WriteLog(a.fw.켶켑(), a.fw.켶콜());

                InitPage();
                // Same wait as in the re-edit path, but LoadCommonIndicatorsCompleted is the
                // continuation.
                Task.Factory.ContinueWhenAll(initCommonIndiTasks, LoadCommonIndicatorsCompleted);
            }
        }

        /// <summary>
        /// Called from LoadRemoteTypeTree on a worker thread. Invoke runs the chosen action on the
        /// UI thread and blocks until it finishes.
        /// </summary>
        private void PaintCommIndicatorName()
        {
            // With no indicator list there is nothing to show.
            if (changeftDatalst == null)
                return;
            switch (curMode)
            {
                case DataTypeMode.Online:
                    Invoke(new MethodInvoker(PaintName));
                    break;
                case DataTypeMode.EDB:
                    Invoke(new MethodInvoker(ShowEdbPage));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fetches the detail rows of each quota in the definition, numbers them after what the
        /// list already holds, and binds the result to gridC_EDB. The returned message is always
        /// the value set after the loop.
        /// </summary>
        private string paint(ProDefine proDefine)
        {
            string errorMsg;
            foreach (ProDefineDetail quotaDef in proDefine.quotaInfo)
            {
                (List<ProQuotaInfoShow> quotaInfoShowList, string msg, int nErrNo) = proDataOp.GetQuotaInfo(quotaDef.quotaId, true, quotaDef);
                // Errors 10066 and 10003 clear the token, keep the code with the message in
                // Basis.AuthCode and close the form. break only leaves the loop, so the grid
                // binding below still runs on what was collected.
                if (nErrNo == 10066 || nErrNo == 10003)
                {
                    Basis.EvrivoBaseToken = a.fw.켣();
                    Basis.AuthCode = nErrNo + a.fw.켶콊() + msg;
                    Close();
                    break;
                }

                // Numbering continues after the current maximum. For example, if the list holds
                // OrderValue 1 to 3 and this quota returns two rows, they get 4 and 5; an empty
                // list starts at 1.
                int orderValue = 1;

                if (changeftDatalst.Count > 0)
                {
                    orderValue = changeftDatalst.Max(current => current.OrderValue) + 1;
                }

                foreach (var info in quotaInfoShowList)
                {
                    // OrderValue is increased per row, so rows that come from one quota keep
                    // consecutive numbers.
                    info.OrderValue = orderValue;
                    info.DataType = DataSrcType.EVRIVO;
                    orderValue++;

                    changeftDatalst.Add(info);
                }
            }
            errorMsg = a.fw.켣();
            if (changeftDatalst.Count > 0)
            {
                gridC_EDB.DataSource = changeftDatalst;
                // RefreshDataSource is needed because a List<T> gives the grid no change
                // notifications.
                gridC_EDB.RefreshDataSource();
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView2.Columns)
                {
                    column.BestFit();
                    // Each column is best-fitted, then widened by 6 pixels.
                    column.Width = column.Width + 6;
                }
            }
            else
            {
                // If nothing was collected, the grid is unbound rather than left showing an empty
                // list.
                gridC_EDB.DataSource = null;
            }
            // Mirrors the shared ajt._SyncByDay setting on the check item.
            barCheckItem1.Checked = ajt._SyncByDay;
            return errorMsg;
        }
        /// <summary>
        /// 初始化编辑选项卡
        /// </summary>
        private void EditInit()
        {
            // Both branches create a new proDataOp and an empty changeftDatalst, so calling this
            // again throws away any collected indicators.
            if (reEditState)
            {
                // 公共指标选项卡 初始化
                changeftDatalst = new List<ProQuotaInfoShow>();
                proDataOp = new ProDataOperation();
                titleData = proDefine.titles;
                btn_Up.Visible = false;
                btn_Down.Visible = false;
                btn_in.Visible = false;
                btn_out.Visible = false;
                btn_TableStyle.Visible = false;
                barSeparator16.Visible = false;
                barSeparator1.Visible = false;
                barManager3.AllowCustomization = false;
                // In re-edit mode the recommended-indicator tab is hidden and disabled, so only
                // the editing view stays.
                page_recommendIndicator.PageVisible = false;
                page_recommendIndicator.PageEnabled = false;
                curMode = DataTypeMode.Online;
            }
            else
            {
                changeftDatalst = new List<ProQuotaInfoShow>();
                proDataOp = new ProDataOperation();
                // Titles are built from the custom statistics types instead of coming from a saved
                // definition.
                titleData = proDataOp.GetTitles(CustomStats);
                ////界面初始化
                btn_Up.Visible = false;
                btn_Down.Visible = false;
                btn_in.Visible = false;
                btn_out.Visible = false;
                btn_TableStyle.Visible = true;
                barSeparator16.Visible = false;
                barSeparator1.Visible = false;
                barManager3.AllowCustomization = false;
                curMode = DataTypeMode.Online;
                // The common-indicator cache is created only for new selections.
                pro_comm_cache = new ProCacheCommJs(a.fw.컽());

            }
            // Reads ajt._timeType and ajt._timeFmt, which the constructor has already set through
            // LoginSucOrNot.
            this.SetBarItemEnable(ajt._timeType, sort, paintlink, ajt._timeFmt, false);
        }

        private void EditonLineMode(bool isOnline)
        {
            // The online path locks the UI and loads the remote tree on its own thread. It returns
            // without filling initCommonIndiTasks.
            if (isOnline)
            {
                IsBovering(true);
                Thread loadThread = new Thread(LoadRemoteTypeTree);
                loadThread.Start();
                return;
            }
            // Task.Run with a Func<Task> unwraps the inner task, so slot 0 completes only when
            // LoadLocalCommonIndicators has finished its asynchronous work.
            initCommonIndiTasks[0] = Task.Run(new Func<Task>(LoadLocalCommonIndicators));
        }

        /// <summary>
        /// 从服务器加载时间序列数据树形图节点
        /// </summary>
        private void LoadRemoteTypeTree()
        {
            // Runs on a worker thread. Every control access below goes through Invoke.
            string msg = a.fw.켣();
            proQuotaTypeAndInfo remote_quota_cache;
            // Starts at -1, so an exception thrown before the call returns cannot trigger the
            // login-failure branch in finally.
            int nErrNo = -1;
            try
            {
                LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶컶());
                (remote_quota_cache, msg, nErrNo) = proDataOp.GetRemoteTypeTreeList();
                if (remote_quota_cache != null)
                {
                    // These lists are stored before the UI is touched, because the bindings and
                    // PaintName read them.
                    proQuotaTypeList = remote_quota_cache.QuotaTypes;
                    proRespQuotaTypeInfoList = remote_quota_cache.QuotaInfos;
                    ProRespQuotaTypeUndefinedList = remote_quota_cache.QuotaUndefinedInfos;
                    LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶컩());
                    // Invoke blocks until the tree is bound, so GetLoacalIndicatorInfo and
                    // PaintCommIndicatorName run against a populated tree.
                    tree_Base.Invoke(new MethodInvoker(() => BindRemoteTypeTree(msg)));
                    tree_indicators.Invoke(new MethodInvoker(GetLoacalIndicatorInfo));
                    if (curMode == DataTypeMode.Online)
                    {
                        PaintCommIndicatorName();
                    }
                }
                else
                {
                    // A null cache counts as a failed load, and the message returned by the server
                    // is shown.
                    LogUtil.WriteLog(a.fw.켶켚(), a.fw.켶켡());
                    Invoke(new Action(() => ShowLoadFailed(msg)));
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(a.fw.켶켚(), a.fw.켶컸());
                Invoke(new Action(() => ShowLoadFailed(msg, ex)));
            }
            finally
            {
                // The form is unlocked on every path. IsBovering marshals itself onto the UI
                // thread.
                IsBovering(false);
                // After unlocking, the login-failure codes notify the subscriber and then close
                // the form with the message.
                if (nErrNo == 10003 || nErrNo == 10066)
                {
                    string actionLoginFailureInfo = nErrNo + a.fw.켶콊() + msg;
                    DataTransferEvent(actionLoginFailureInfo);
                    Invoke(new Action(() => WillClose(msg)));
                }
            }
        }

        /// <summary>
        /// 从本地加载时间序列数据树形图节点
        /// </summary>
        private Task LocalExcludeLocal()
        {
            // Runs synchronously despite its Task return type. It always returns a completed task,
            // and exceptions are logged, not passed to the caller.
            LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶콏());
            try
            {
                (proQuotaTypeAndInfo local_quota_cache, string localTimeStamp, int localReturnedInError) = proDataOp.GetLocalTypeTreeList();
                // The undefined list is replaced even when the call below reports an error.
                ProRespQuotaTypeUndefinedList = proDataOp.GetLocalUndefinedDetailTreeList();
                // The login-failure codes take precedence: the subscriber is notified, the form
                // closes, and nothing is bound.
                if (localReturnedInError == 10003 || localReturnedInError == 10066)
                {
                    string actionLoginFailureInfo = localReturnedInError + a.fw.켶콊() + localTimeStamp;
                    DataTransferEvent(actionLoginFailureInfo);
                    LogUtil.WriteLog(a.fw.콅(), localTimeStamp);
                    Invoke(new Action(() => WillClose(localTimeStamp)));
                }
                else if (local_quota_cache != null)
                {
                    proQuotaTypeList = local_quota_cache.QuotaTypes;
                    proRespQuotaTypeInfoList = local_quota_cache.QuotaInfos;
                    LogUtil.WriteLog(a.fw.켶켎(), a.fw.켶켺());
                    // Binding is marshalled onto the tree's UI thread and waited for.
                    tree_Base.Invoke(new MethodInvoker(BindLocalTypeTree));
                }
            }
            catch (Exception exception)
            {
                LogUtil.WriteLog(a.fw.콅켾(), exception);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 从本地加载指标明细
        /// </summary>
        private void RemvAlls()
        {
            // Reloads indicator details from local storage and rebinds the indicator tree, logging
            // any exception.
            try
            {
                LogUtil.WriteLog(a.fw.켶콑(), a.fw.켶콏());
                List<ProRespQuotaType> localDetailList = proDataOp.GetLocalDetailTreeList();
                // A null or empty local result keeps the detail list that was loaded before.
                if (localDetailList != null && localDetailList.Count > 0)
                {
                    proRespQuotaTypeInfoList = localDetailList;
                }

                // The undefined list, by contrast, is replaced unconditionally.
                ProRespQuotaTypeUndefinedList = proDataOp.GetLocalUndefinedDetailTreeList();
                tree_indicators.Invoke(new MethodInvoker(GetLoacalIndicatorInfo));
                LogUtil.WriteLog(a.fw.켶콑(), a.fw.켶컯());
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(a.fw.켶켈(), ex);
            }
        }
        /// <summary>
        /// 是否锁定页面
        /// </summary>
        /// <param name="flag">true锁定 false不锁定</param>
        private void IsBovering(bool flag)
        {
            // From a worker thread, the method calls itself again through the WaitFormSate
            // delegate on the panel's thread, because controls may only be changed on their own
            // thread.
            if (this.working.InvokeRequired)
            {
                WaitFormSate d = new WaitFormSate(IsBovering);
                working.Invoke(d, flag);
            }
            else
            {
                if (flag)
                {
                    // When locking, the form is disabled before the panel appears. When unlocking,
                    // the panel is hidden before the form is enabled again.
                    this.Enabled = false;
                    working.Show();
                }
                else
                {
                    working.Hide();
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Expands the base tree so that the parent type node of every listed indicator becomes
        /// visible.
        /// </summary>
        private void PaintName()
        {
            if (proRespQuotaTypeInfoList == null)
                return;
            try
            {
                // For each indicator, its detail record is the one whose TypeCode equals the
                // QuotaId, and the record's ParentCode names its type node.
                for (int aa = 0; aa < changeftDatalst.Count; aa++)
                {
                    ProRespQuotaType dat = proRespQuotaTypeInfoList.Find(current => current.TypeCode.Equals(changeftDatalst[aa].QuotaId));
                    // Indicators that have no detail record are skipped.
                    if (dat == null)
                        continue;
                    {
                        string value = dat.ParentCode;
                        ProRespQuotaType node = proQuotaTypeList.Find(current => current.TypeCode.Equals(value));
                        // Looks the node up by the TypeCode field value.
                        TreeListNode tree = tree_Base.FindNodeByFieldValue(a.fw.켶콎(), node.TypeCode);
                        if (tree != null)
                        {
                            if (value == a.fw.켶콂())
                            {
                                tree.Expand();
                            }
                            if (!tree.Expanded)
                            {
                                tree.Expand();
                            }
                        }
                        else
                        {
                            // When the node is not in the tree yet, the ParentCode links are
                            // followed up to the root. For example, the chain C→B→A is collected
                            // as [C,B,A].
                            List<string> typeCodeList = new List<string>();
                            typeCodeList.Add(node.TypeCode);
                            while (!string.IsNullOrEmpty(node.ParentCode))
                            {
                                node = proQuotaTypeList.Find(current => current.TypeCode.Equals(node.ParentCode));
                                typeCodeList.Add(node.TypeCode);
                            }
                            // Reversing to [A,B,C] expands from the root downward, so each parent
                            // exists and is open before its child is looked up.
                            typeCodeList.Reverse();
                            // BeginUpdate and EndUpdate batch the expansions into one repaint.
                            tree_Base.BeginUpdate();
                            foreach (string code in typeCodeList)
                            {
                                tree_Base.FindNodeByFieldValue(a.fw.켶콎(), code)?.Expand();
                            }
                            tree_Base.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception ends the loop, so the remaining indicators are not expanded, and
                // the error is only logged.
                LogUtil.WriteLog(a.fw.켶켿(), exception.ToString());
            }
        }

        private void ShowEdbPage()
        {
            if (syncByUpd)
            {
                // Index 1 selects the second tab page.
                xtraTabControl1.SelectedTabPageIndex = 1;
            }
        }

    }

}

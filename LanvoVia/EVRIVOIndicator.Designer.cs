using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Range = NetOffice.ExcelApi.Range;
using Task = System.Threading.Tasks.Task;

namespace LanvoVia
{
    /// <summary>
    /// Constructor, event, fields, designer and Dispose of the indicator picker. EVRIVOIndicator.cs, TreesAndGroups
    /// and the other partial files name the same controls and state in three schemes; the names of the first two
    /// are kept as aliases of the others, so each control and each piece of state exists once.
    /// </summary>
    public partial class EVRIVOIndicator
    {
        #region Field
        private readonly Range rangeToClear;
        private readonly ProDefine blockDefine;
        private readonly LangMan langMan;
        private readonly bool isEditMode;
        private DataTransferDelegate dataTransfer;
        private ProDataOperation dataOperation;
        private ProCacheCommJs latestStateCache;
        private ProLocalDataConfig dataConfig;
        private WORKSPACE_MODE workspaceMode;
        private List<ProQuotaInfoShow> selectedIndicators = new List<ProQuotaInfoShow>();
        private List<TypeAllPath> typeAllPathList = new List<TypeAllPath>();
        private List<TitleInfo> standardTitles;
        private List<TitleInfo> macroTitles = new List<TitleInfo>();
        private ProMyGroupBase currentGroup;
        private string currentGroupId;
        private string currentGroupName;
        private SORT_TYPE sortType;
        private ORIENTATION_TYPE direction;
        private DATE_RANGE_TYPE dateRangeType;
        private DATE_FORMAT_TYPE dateFormatType;
        private string dataStartDate = "";
        private string dataEndDate = "";
        private EXPORT_POSITION exportPosition;
        private bool fillByCalendarDay;
        private bool hasNullValueSetting;
        private NULL_VALUE_FILL_TYPE nullValueFillType;
        private NULL_VALUE_SHOW_TYPE nullValueShowType;
        private string customNullContent;
        private bool ahy;
        private bool ahz;
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle overlayHandle;
        private Task[] _myGroupTask = new Task[2];
        private List<ProMtdQuotaType> mtdDataItems;
        private List<ProMtdQuotaType> mtdDataItems2;
        private List<ProMtdQuotaType> selectIndiDataItems;
        private List<MyGroupTree> groupDataSource = new List<MyGroupTree>();
        private List<MyGroupTree> datasourceRemote;
        private ProCacheCommJs _cacheInstance;
        private ProMyGroupBase _cachedGroupInfo;
        private bool isRecognitionChange;
        private int gSelectPage;
        private bool isLoaded;
        private bool _hasStartupNavigationTarget;
        private List<ProRespQuotaType> _allQuotaTypes = new List<ProRespQuotaType>();
        private ImageCollection _pathStateImageCollection;
        private EVRIVOQuotaSearchResultsPanel _searchPanel;
        private System.Windows.Forms.Timer _searchDebounceTimer;
        private CancellationTokenSource _searchCancellationSource;
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle _searchSplashHandle;
        private string currentSearchKeyWord = "";
        private bool _searchSuppressTextChanged;
        private bool _searchLoadingInProgress;
        private int _searchGeneration;
        private int _searchServerPageIndex;
        private int _searchServerRequestCount;
        private int _searchServerLoadedCount;

        // The names that EVRIVOIndicator.cs and TreesAndGroups use for the same state.
        private ProDataOperation _dataoper => dataOperation;
        private ProDataOperation DataOperationInstance => dataOperation;
        private LangMan LangMan => langMan;
        private WORKSPACE_MODE currMode { get => workspaceMode; set => workspaceMode = value; }
        private WORKSPACE_MODE workspace_mode { get => workspaceMode; set => workspaceMode = value; }
        private List<ProQuotaInfoShow> currentQuotaList { get => selectedIndicators; set => selectedIndicators = value; }
        private List<ProQuotaInfoShow> fProQuotaInfoShows { get => selectedIndicators; set => selectedIndicators = value; }
        private List<TypeAllPath> typeAllPath => typeAllPathList;
        private List<ProMtdQuotaType> _allMtdList => mtdDataItems2;
        private List<ProMtdQuotaType> _targetMtdList => mtdDataItems;
        private string groupingItem { get => currentGroupId; set => currentGroupId = value; }
        private string groupingName { get => currentGroupName; set => currentGroupName = value; }

        /// <summary>
        /// 指标数据-委托
        /// </summary>
        public event DataTransferDelegate DataTransferEvent
        {
            // Lock-free add: if another thread replaced dataTransfer between the read and
            // CompareExchange, the loop retries with the newer value, so no subscriber is lost.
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
            // Lock-free remove, mirroring add: it retries until the list it removed from is still
            // the one stored in dataTransfer.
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
        private IContainer components;
        private BarManager barManager1;
        private Bar tileBar1;
        private BarDockControl barDockControlTop;
        private BarButtonItem insertItem;
        private BarButtonItem previewItem;
        private BarButtonItem freqItem;
        private BarButtonItem computationItem;
        private BarButtonItem xOverXItem;
        private BarButtonItem exportTitleItem;
        private BarCheckItem onlyDataItem;
        private BarCheckItem fillByCalendarDayItem;
        private PopupMenu _groupJoinMenuPop;
        private SplitContainerControl tlMain;
        private ButtonEdit txbKeyWord;
        private XtraTabControl tabControl;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private TreeList treeList1;
        private TreeList treeList2;
        private TreeList tvSubjList;
        private TreeListColumn treeListColumn1;
        private TreeListColumn col_isQuota;
        private TreeListColumn col_Code;
        private SearchLookUpEdit _selectIndiSearchLookUpEdit;
        private GridView gridView2;
        private SearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton aoq;
        private ToolStripButton aor;
        private ToolStripButton aos;
        private ToolStripButton aot;
        private ToolStripButton aou;
        private ToolStripButton aov;
        private ToolStripButton aoy;
        private ToolStripButton aoz;
        private ToolStripButton apa;
        private GridControl selectedGrid;
        private GridView selectedGridView;
        private GridColumn serialNumberColumn;
        private RepositoryItemButtonEdit serialNumberButtonEdit;
        private GridControl previewGrid;
        private GridView previewGridView;
        private ToolTipController toolTipController1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

        // The names that the partial files use for the same controls.
        private TreeList tvPathList => treeList1;
        private TreeList indicatorTree => treeList1;
        private TreeList subjectTree => tvSubjList;
        private XtraTabControl _currentTabControl => tabControl;
        private XtraTabControl xtraTabControl1 => tabControl;
        private GridControl _currentResultGrid => selectedGrid;
        private GridControl _prjquotaTempList => selectedGrid;
        private GridView _gridConfirmEditInput => selectedGridView;
        private Control overlayTarget => selectedGrid;

        private void InitializeComponent()
        {
            components = new Container();
            barManager1 = new BarManager(components);
            tileBar1 = new Bar(barManager1, "tileBar1");
            barDockControlTop = new BarDockControl();
            insertItem = new BarButtonItem();
            previewItem = new BarButtonItem();
            freqItem = new BarButtonItem();
            computationItem = new BarButtonItem();
            xOverXItem = new BarButtonItem();
            exportTitleItem = new BarButtonItem();
            onlyDataItem = new BarCheckItem();
            fillByCalendarDayItem = new BarCheckItem();
            _groupJoinMenuPop = new PopupMenu(barManager1);
            tlMain = new SplitContainerControl();
            txbKeyWord = new ButtonEdit();
            tabControl = new XtraTabControl();
            xtraTabPage1 = new XtraTabPage();
            xtraTabPage2 = new XtraTabPage();
            xtraTabPage3 = new XtraTabPage();
            treeList1 = new TreeList();
            treeList2 = new TreeList();
            tvSubjList = new TreeList();
            treeListColumn1 = new TreeListColumn();
            col_isQuota = new TreeListColumn();
            col_Code = new TreeListColumn();
            _selectIndiSearchLookUpEdit = new SearchLookUpEdit();
            gridView2 = new GridView();
            repositoryItemSearchLookUpEdit1 = new SearchLookUpEdit();
            toolStrip1 = new ToolStrip();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            toolStripButton5 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            aoq = new ToolStripButton();
            aor = new ToolStripButton();
            aos = new ToolStripButton();
            aot = new ToolStripButton();
            aou = new ToolStripButton();
            aov = new ToolStripButton();
            aoy = new ToolStripButton();
            aoz = new ToolStripButton();
            apa = new ToolStripButton();
            selectedGrid = new GridControl();
            selectedGridView = new GridView();
            serialNumberColumn = new GridColumn();
            serialNumberButtonEdit = new RepositoryItemButtonEdit();
            previewGrid = new GridControl();
            previewGridView = new GridView();
            toolTipController1 = new ToolTipController();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            barManager1.BeginInit();
            SuspendLayout();
            // bar items: insert, preview, derived indicators, export titles, options
            insertItem.Caption = "插入数据";
            insertItem.ItemClick += InsertDataButton_ItemClick;
            previewItem.Caption = "预览";
            previewItem.ItemClick += (s, e) => Task.Run(new Action(RefreshDataFromServer));
            freqItem.Caption = "频率转换";
            freqItem.ItemClick += FreqConversionButton_ItemClick;
            computationItem.Caption = "指标计算";
            computationItem.ItemClick += IndicatorComputationButton_ItemClick;
            xOverXItem.Caption = "同比环比";
            xOverXItem.ItemClick += XOverXButton_ItemClick;
            exportTitleItem.Caption = "导出标题";
            exportTitleItem.ItemClick += FilterExportTitle_ItemClick;
            onlyDataItem.Caption = "仅数据";
            fillByCalendarDayItem.Caption = "按日历日填充";
            barManager1.Items.AddRange(new BarItem[] { insertItem, previewItem, freqItem, computationItem, xOverXItem, exportTitleItem, onlyDataItem, fillByCalendarDayItem });
            tileBar1.AddItems(new BarItem[] { insertItem, previewItem, freqItem, computationItem, xOverXItem, exportTitleItem, onlyDataItem, fillByCalendarDayItem });
            barDockControlTop.Dock = DockStyle.Top;
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            // search box above the trees
            txbKeyWord.Dock = DockStyle.Top;
            txbKeyWord.Properties.NullValuePrompt = "搜索指标";
            // indicator tree (page 0): TypeName, IsQuota, TypeCode, RealId as _AppendPathNode gives them
            treeListColumn1.FieldName = "TypeName";
            treeListColumn1.Visible = true;
            col_isQuota.FieldName = "isQuota";
            col_Code.FieldName = EVRIVOAddinParameters.TREE_PID;
            treeList1.Columns.AddRange(new TreeListColumn[] { treeListColumn1, col_isQuota, col_Code, new TreeListColumn { FieldName = "RealId" } });
            treeList1.Dock = DockStyle.Fill;
            treeList1.DoubleClick += treeList1_DoubleClick;
            treeList1.BeforeExpand += tvPathList_BeforeExpand;
            xtraTabPage1.Text = "指标";
            xtraTabPage1.Controls.Add(treeList1);
            // my groups (page 1)
            treeList2.Dock = DockStyle.Fill;
            treeList2.Click += treeList2_Click;
            treeList2.MouseUp += treeList2_MouseUp;
            xtraTabPage2.Text = "我的分组";
            xtraTabPage2.Controls.Add(treeList2);
            // subject tree (page 2): the point-in-time indicators, read through the virtual-tree events
            tvSubjList.Columns.AddRange(new TreeListColumn[] { new TreeListColumn { FieldName = "TypeName", Visible = true }, new TreeListColumn { FieldName = "isQuota" }, new TreeListColumn { FieldName = EVRIVOAddinParameters.TREE_PID } });
            tvSubjList.Dock = DockStyle.Fill;
            tvSubjList.VirtualTreeGetChildNodes += treeList1_VirtualTreeGetChildNodes;
            tvSubjList.VirtualTreeGetCellValue += treeList1_VirtualTreeGetCellValue;
            _selectIndiSearchLookUpEdit.Dock = DockStyle.Top;
            _selectIndiSearchLookUpEdit.Properties.View = gridView2;
            gridView2.RowCellClick += gridView2_RowClick;
            xtraTabPage3.Text = "时点指标";
            xtraTabPage3.Controls.Add(tvSubjList);
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2, xtraTabPage3 });
            tlMain.Dock = DockStyle.Fill;
            tlMain.Size = new System.Drawing.Size(1000, 580);
            tlMain.SplitterPosition = 300;
            tlMain.Panel1.Controls.Add(tabControl);
            tlMain.Panel1.Controls.Add(txbKeyWord);
            // above the tabs, so it has a window when the tree thread invokes on it
            tlMain.Panel1.Controls.Add(_selectIndiSearchLookUpEdit);
            // selected indicators: tool strip of the group list, the list and the preview
            toolStripButton2.Text = "保存到分组";
            toolStripButton2.Click += updateButton_Click;
            toolStripButton3.Text = "识别";
            toolStripButton4.Text = "上移";
            toolStripButton5.Text = "下移";
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton2, toolStripSeparator1, toolStripButton3, toolStripSeparator2, toolStripButton4, toolStripButton5, aoq, aor, aos, aot, aou, aov, aoy, aoz, apa });
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                item.Visible = false;
            }
            serialNumberColumn.Caption = "序号";
            serialNumberButtonEdit.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            serialNumberButtonEdit.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            serialNumberColumn.ColumnEdit = serialNumberButtonEdit;
            serialNumberColumn.Visible = true;
            selectedGridView.Columns.Add(serialNumberColumn);
            selectedGridView.Columns.AddVisible(ICO_INDICATOR_CONTEXT.TEXT_QUOTE_SHOW_NAME, "指标名称");
            selectedGridView.Columns.AddVisible("QuotaId", "指标编号");
            selectedGridView.Columns.AddVisible("Frequency", "频率");
            selectedGridView.Columns.AddVisible("Unit", "单位");
            selectedGridView.Columns.AddVisible("DataStart", "开始日期");
            selectedGridView.Columns.AddVisible("DataEnd", "结束日期");
            selectedGridView.Columns.AddVisible(ICO_INDICATOR_CONTEXT.TEXT_QUOTE_PATH_NAME, "所属分类");
            selectedGridView.OptionsView.ShowGroupPanel = false;
            selectedGridView.CustomDrawCell += OnProQuotaRowCellCustomDraw;
            selectedGrid.MainView = selectedGridView;
            selectedGrid.Dock = DockStyle.Fill;
            selectedGrid.ToolTipController = toolTipController1;
            toolTipController1.GetActiveObjectInfo += OnAllCellToolTipGetActiveObjectInfo;
            toolTipController1.HyperlinkClick += HyperlinkClick;
            previewGridView.OptionsView.ShowGroupPanel = false;
            previewGrid.MainView = previewGridView;
            previewGrid.Dock = DockStyle.Bottom;
            previewGrid.Height = 200;
            toolStrip1.Dock = DockStyle.Top;
            tlMain.Panel2.Controls.Add(selectedGrid);
            tlMain.Panel2.Controls.Add(previewGrid);
            tlMain.Panel2.Controls.Add(toolStrip1);
            progressPanel1.Visible = false;
            progressPanel1.Dock = DockStyle.Bottom;
            // form
            ClientSize = new System.Drawing.Size(1000, 640);
            Controls.Add(tlMain);
            Controls.Add(progressPanel1);
            Controls.Add(barDockControlTop);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "指标";
            Load += EVRIVOIndicator_Load;
            FormClosing += (s, e) => SaveLatestSelectionOnClose();
            barManager1.EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Ctor
        /// <summary>
        /// 通过选区打开指标界面
        /// </summary>
        /// <param name="clearRange"></param>
        public EVRIVOIndicator(LangMan lang, ProDefine proDef, Range clearRange, bool isReview = false)
        {
            isEditMode = isReview;
            blockDefine = proDef;
            langMan = lang;
            rangeToClear = clearRange;
            InitDataConf();
            InitializeComponent();
            // Both option paths read Basis.LocalConf (null text, title refresh), so it is filled
            // here before SetParaInfo runs.
            if (Basis.LocalConf == null)
                Basis.LocalConf = ProLocalConfigService.LocalConfig.Current;

            SetParaInfo(isEditMode);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * Edits the indicator blocks stored on the workbook's sheets and writes a chosen block back to its
 * sheet as fresh data. On load, every sheet is read into a two-level tree of sheets and QUOTA
 * blocks. Each block gets a new Guid that keys both ProDefines and WorkSheets, and selectedKey
 * holds the block in use, with Guid.Empty meaning none. Choosing a block activates its sheet,
 * highlights its columns and binds a list of its rows to the grid, where rows can be checked,
 * moved, sorted, deleted or added from the library panel. The library panel loads its type tree
 * and indicator list on worker threads into shared static lists, which feed a virtual tree and a
 * search lookup. OK sends the checked rows with the block's stored settings to the data service,
 * clears the old area, rewrites the block at its start cell, rebuilds the tree and closes the
 * window.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NetOffice.ExcelApi;
using GalmeDor;
using EvroRel;
using ElveMex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    /// <summary>
    /// Editor window for the indicator blocks stored on the workbook's sheets. The left tree lists
    /// sheets and their blocks, the grid holds the chosen block's indicators, and the floating
    /// library panel adds more of them.
    /// </summary>
    public class EVRIVOIndicatorEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Raised by DoOk when it catches an UnAuthException whose code is 10003 or 10066. The
        /// argument is the text after the first separator of that exception's message.
        /// </summary>
        public event DataTransferDelegate DataTransferEvent;
        /// <summary>
        /// The single string argument carries only the error text, without the code in front of it.
        /// </summary>
        public delegate void DataTransferDelegate(string strErr);
        /// <summary>
        /// Keyed by the Guid given to each block when the tree is built. WorkSheets uses the same
        /// keys, so both dictionaries are filled together and rebuilt together.
        /// </summary>
        private Dictionary<Guid, ProDefine> ProDefines { get; set; }
        /// <summary>
        /// Key of the block whose rows are in the grid. Guid.Empty means a sheet node or nothing is
        /// selected, and the toolbar handlers test it before they touch ProDefines. It is reset to
        /// Guid.Empty before every tree rebuild, because rebuilt blocks get new keys.
        /// </summary>
        private Guid selectedKey { get; set; }
        private int startRow { get; set; }
        private int startCol { get; set; }
        /// <summary>
        /// Title list that WriteStandardData fetches once through GetTitles and then keeps for the
        /// life of the form. It is separate from the per-block titles stored in ProDefines.
        /// </summary>
        private List<TitleInfo> titles;
        /// <summary>
        /// The whole-column range of the block now shown. ShowBlock sets it and ChangeRangeColor
        /// paints or clears it. It keeps pointing at the last block shown after the selection moves
        /// to a sheet node.
        /// </summary>
        private Range highlightedRange;
        /// <summary>
        /// Sheet of the block now shown, taken from WorkSheets in ShowBlock.
        /// </summary>
        private NetOffice.ExcelApi.Worksheet ThisWorkSheet;
        /// <summary>
        /// Public, but this form replaces it with a new dictionary on every export, so a reference
        /// held outside the form goes stale.
        /// </summary>
        public Dictionary<Guid, NetOffice.ExcelApi.Worksheet>? WorkSheets { get; set; }
        /// <summary>
        /// The list bound to the grid. ShowBlock, MoveSelectedRow, gridView1_EndSorting and
        /// ApplySortOrder_Click each replace it with a new list, so other code must read the
        /// property again rather than keep the list. The myIndex values of its rows are their
        /// stored order.
        /// </summary>
        public List<ProDefineDetail>? SelectedQuotaInfo { get; set; }
        /// <summary>
        /// Service client used to look up indicator details when adding. InitNetwork replaces it
        /// with a new instance each time the library panel opens.
        /// </summary>
        public ProDataOperation Pro { get; set; }
        public ProDefine Source { get; set; }
        /// <summary>
        /// These four date fields are written only by loadInfo. Exports take the date settings from
        /// the block in ProDefines instead.
        /// </summary>
        private DATE_FORMAT_TYPE _DateFormatType;
        private DATE_RANGE_TYPE _DateRangeType;
        private string _DateStart;
        private string _DateEnd;
        /// <summary>
        /// Language manager passed to the constructor. TransText returns the key text when it is
        /// null, but the language tests and the export request read lang.Lang directly.
        /// </summary>
        LangMan lang;
        private Dictionary<string, string> dictLang;
        private EXPORT_POSITION _dataExportTo;
        List<MyGroupTree> list;
        /// <summary>
        /// Type nodes of the library tree. Worker threads write it in LoadAllTypes or
        /// LoadRemoteData, and the virtual tree reads it on the UI thread. While it is null the
        /// tree shows nothing.
        /// </summary>
        private List<ProRespQuotaType> quotaTypeTreeList;
        /// <summary>
        /// Cache client that InitNetwork creates with key. QueryLatestQuota returns null until
        /// then.
        /// </summary>
        private ProCacheCommJs proCacheComm;
        private SORT_TYPE _DataSort;
        /// <summary>
        /// Static, so the library lists are shared by every instance of this form in the process
        /// and outlive any one window.
        /// </summary>
        private static List<ProRespQuotaType> lookupQuotaInfo;
        /// <summary>
        /// Indicator entries of the library, shared by all instances. Each load replaces it, so the
        /// last load to finish wins. The virtual tree, AddIndicators and the double-click check all
        /// read it.
        /// </summary>
        private static List<ProRespQuotaType> proQuotaInfo;
        private string key = Guid.Empty.ToString();
        /// <summary>
        /// Guard flag that is true only while gridView1_EndSorting rebinds the grid.
        /// </summary>
        private bool sortRebinding;
        /// <summary>
        /// Has one slot that LoadNetworks fills. InitExecRemote waits on this array to hide the
        /// loading panel.
        /// </summary>
        private System.Threading.Tasks.Task[] taskArray = new System.Threading.Tasks.Task[1];
        /// <summary>
        /// The dictionaries exist before any block is read, because BuildBlockTree adds to them
        /// with Add and never creates them.
        /// </summary>
        public EVRIVOIndicatorEdit(LangMan lang)
        {
            WorkSheets = new Dictionary<Guid, NetOffice.ExcelApi.Worksheet>();
            ProDefines = new Dictionary<Guid, ProDefine>();
            // A first client is made here, so AddIndicators can query indicator details even
            // before the library panel has opened.
            Pro = new ProDataOperation();
            this.lang = lang;
            InitializeComponent();
            // SelectedQuotaInfo is still null here, so the grid starts unbound. ShowBlock gives it
            // rows once a block is selected during Load.
            gridControl1.DataSource = SelectedQuotaInfo;
            // Subscribes to a static event. IndicatorEdit_Closing unsubscribes, and without that
            // the closed form would stay reachable and keep reacting to login changes.
            Basis.UserChanged += OnUserChanged;
        }
        /// <summary>
        /// Runs the login form when the stored user name or token is empty, or when the change
        /// reports either flag as false. It does nothing only when both flags are true and
        /// credentials exist.
        /// </summary>
        void OnUserChanged(bool isSameUser, bool isSameToken)
        {
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) || string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                EVRIVOXtraUtils.FormLogin(this);
            }
            else if (!isSameUser || !isSameToken)
            {
                EVRIVOXtraUtils.FormLogin(this);
            }
        }
        /// <summary>
        /// Translation runs before the tree is built. BuildBlockTree ends by selecting a block, so
        /// the grid and the settings box are filled during Load.
        /// </summary>
        private void EVRIVOIndicatorEdit_Load(object sender, EventArgs e)
        {
            LoadLang();
            BuildBlockTree();
        }
        /// <summary>
        /// Rebuilds the block tree from every worksheet. Each sheet is a root, and each QUOTA block
        /// read from the sheet becomes a child. The block's node is then selected: the active
        /// sheet's first one if it has any.
        /// </summary>
        private void BuildBlockTree()
        {
            // A local list that hides the field of the same name. The tree is bound to this local
            // list.
            List<MyGroupTree> list = new List<MyGroupTree>();
            Sheets sheets = Basis.ExcelApp.Worksheets;
            // The cast gives null when the active sheet is not a Worksheet, for example a chart
            // sheet. No root is then preselected, and SelectTreeNode falls back to the first
            // sheet.
            Worksheet? activeSheet = Basis.ExcelApp.ActiveSheet as NetOffice.ExcelApi.Worksheet;
            // Stays empty when no sheet matches, which SelectTreeNode treats as no match.
            string selectKey = "";
            foreach (NetOffice.ExcelApi.Worksheet sheet in sheets)
            {
                // A fresh Guid is made on every rebuild, so tree keys are not stable across calls.
                // Callers reset ProDefines and WorkSheets before calling again, and only current
                // keys are kept.
                Guid sheetKey = Guid.NewGuid();
                MyGroupTree root = new MyGroupTree()
                {
                    GroupId = sheetKey.ToString(),
                    GroupName = sheet.Name,
                    ParentId = "",
                };
                list.Add(root);
                // Sheets are matched by name, not by reference, because the NetOffice wrappers for
                // the same sheet are different objects.
                if (activeSheet != null && sheet.Name == activeSheet.Name)
                {
                    selectKey = root.GroupId;
                }
                // Blocks whose IndicatorType is not QUOTA are skipped here. They get no node and
                // no dictionary entry, so they cannot be edited in this window.
                List<ProDefine> blocks = ProXlUtils.ReadProBaseInfo(sheet);
                foreach (ProDefine pro in blocks)
                {
                    if (pro.IndicatorType == INDICATOR_TYPE.QUOTA)
                    {
                        MyGroupTree child = new MyGroupTree();
                        // The block itself gets the new key too. Later lookups of ProDefines and
                        // WorkSheets go from the tree's GroupId back to this key.
                        pro.uniqueKey = Guid.NewGuid();
                        child.GroupId = pro.uniqueKey.ToString();
                        // The child's label is built from the first indicator whose name is not
                        // one of the loading placeholder texts. With no such indicator, firstName
                        // is null and the label is the suffix alone.
                        string firstName = pro.quotaInfo.Where(i => i.quotaName != GlobalStringKey_Common.LANG_WAIT_PLEASE && i.quotaName?.ToLower() != GlobalStringKey_Common.LANG_LOADING).Select(t => t.quotaName).FirstOrDefault();
                        child.GroupName = firstName + GlobalStringKey_Common.LANG_AND_OTHERS;
                        child.ParentId = sheetKey.ToString();
                        list.Add(child);
                        // Both dictionaries take the same key in the same step. ShowBlock reads
                        // both with it, so an entry in one without the other would make ShowBlock
                        // throw.
                        ProDefines.Add(pro.uniqueKey.Value, pro);
                        WorkSheets.Add(pro.uniqueKey.Value, sheet);
                    }
                }
            }
            // The column is recreated on each rebuild. Columns.Clear below removes the previous
            // one, so the tree never shows two name columns.
            TreeListColumn nameColumn = new TreeListColumn();
            nameColumn.FieldName = "GroupName";
            nameColumn.VisibleIndex = 0;
            nameColumn.Visible = true;
            nameColumn.OptionsColumn.AllowSort = false;
            nameColumn.OptionsColumn.ReadOnly = true;
            nameColumn.OptionsColumn.AllowFocus = false;

            // KeyFieldName and ParentFieldName turn the flat list into a hierarchy. Sheet rows
            // have ParentId "" and become roots, and block rows point at their sheet's GroupId.
            treeList1.KeyFieldName = "GroupId";
            treeList1.ParentFieldName = "ParentId";
            treeList1.Columns.Clear();
            treeList1.Columns.AddRange(new TreeListColumn[] { nameColumn });
            treeList1.DataSource = list;
            // All sheets are expanded, so every block is visible at once.
            treeList1.ExpandAll();
            // When the matched sheet has no blocks, the sheet node itself is selected and the grid
            // is cleared.
            SelectTreeNode(selectKey);
        }
        /// <summary>
        /// A double click does the same as a single click: both load the focused node.
        /// </summary>
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            SelectNode(treeList1.FocusedNode);
        }
        /// <summary>
        /// The local indicator data is loaded only if loading the type tree ran to completion. A
        /// faulted or cancelled LoadAllTypes skips LoadLocalData.
        /// </summary>
        private async Task AsyncGetData()
        {
            // LoadAllTypes contains no await, so its body runs to the end on the calling pool
            // thread before its task is returned. When the continuation is skipped it ends
            // cancelled, and awaiting it throws. The task kept in taskArray then finishes
            // cancelled rather than completed, and ContinueWhenAll still runs for it.
            await LoadAllTypes()
                .ContinueWith(t => LoadLocalData(), TaskContinuationOptions.OnlyOnRanToCompletion);
        }
        /// <summary>
        /// Runs on the InitExecRemote worker thread each time the library panel opens, so Pro is
        /// replaced while the window is open.
        /// </summary>
        private void InitNetwork()
        {
            Pro = new ProDataOperation();
            proCacheComm = new ProCacheCommJs(key);
        }
        /// <summary>
        /// When mustToGet is true, the library is fetched from the server on a plain thread.
        /// Otherwise it is loaded from local files as a task kept in taskArray, so that
        /// InitExecRemote can wait for it.
        /// </summary>
        private void LoadNetworks(bool mustToGet)
        {
            if (mustToGet == true)
            {
                // This thread is not recorded in taskArray, which is why LoadRemoteData hides the
                // loading panel itself when it ends.
                Thread thread = new Thread(() => LoadRemoteData());
                thread.Start();
            }
            else
            {
                // Task.Run with an async lambda returns a task that completes when AsyncGetData's
                // task does. taskArray[0] therefore tracks the whole load, including
                // LoadLocalData.
                taskArray[0] = Task.Run(() => AsyncGetData());
            }
        }
        /// <summary>
        /// 从远端，实时的获取指标的属性
        /// </summary>
        private void LoadRemoteData()
        {
            // Runs on its own thread started by LoadNetworks. The fields written below are read
            // later by the UI thread.
            LogUtil.Info("LoadIndicatorEditingForm", "using LoadRemotingData() to load table info");
            (proQuotaTypeAndInfo arrs, string err, int errNo) arrs = Pro.GetRemoteTypeTreeList();
            var proQuotaTypeAndInfoIns = arrs.arrs;
            // Both lists are replaced together, so the tree's types and indicators come from the
            // same response.
            quotaTypeTreeList = proQuotaTypeAndInfoIns.QuotaTypes;
            proQuotaInfo = proQuotaTypeAndInfoIns.QuotaInfos;
            LogUtil.Info("LoadIndicatorEditingForm", "get the type and info successfully");
            // Assigning any new object as DataSource makes the virtual tree ask for its nodes
            // again through VirtualTreeGetChildNodes.
            treeListType.DataSource = new Object();
            // Invoke runs BindSearchLookup on the UI thread and blocks this thread until it
            // returns. The loading panel is therefore hidden only after the lookup is bound.
            selectedInfo.Invoke(new MethodInvoker(BindSearchLookup));
            ShowLoading(false);
        }
        /// <summary>
        /// Replaces proQuotaInfo only when the local file gives a non-empty list. It then keeps
        /// just the entries with IsQuota == 1. If nothing is found locally, the list from
        /// LoadAllTypes stays in use.
        /// </summary>
        private void LoadLocalData()
        {
            //从文件中加载本地的数据
            LogUtil.Info("LoadIndicatorEditingForm", "using LoadLocalData() to load question info");
            // Reads the local detail file. A null or empty result is ignored by the test below.
            List<ProRespQuotaType> localQuotaInfo = Pro.GetLocalDetailTreeList();
            if (localQuotaInfo != null && localQuotaInfo.Count > 0)
            {
                proQuotaInfo = localQuotaInfo.Where(s => s.IsQuota == 1).ToList();
            }
            // Runs even when the local list was ignored, so the lookup is rebound to whatever
            // proQuotaInfo holds after LoadAllTypes.
            selectedInfo.Invoke(new MethodInvoker(BindSearchLookup));
            LogUtil.Info("LoadIndicatorEditingForm", "load question info has finished");
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself on the panel's
        /// thread. The library panel is disabled while the progress panel shows, so no indicator
        /// can be added during loading.
        /// </summary>
        void ShowLoading(bool bShow)
        {
            if (progressPanel.InvokeRequired)
            {
                waitFormSate waitFormSate = new waitFormSate(ShowLoading);
                // Invoke blocks the calling worker thread until the UI thread has shown or hidden
                // the panel.
                progressPanel.Invoke(waitFormSate, new object[] { bShow });
            }
            else
            {
                if (bShow)
                {
                    // The library panel is disabled before the progress panel appears, and it is
                    // enabled again only after the progress panel is hidden.
                    this.docPanelInfo.Enabled = false;
                    progressPanel.Show();
                }
                else
                {
                    progressPanel.Hide();
                    this.docPanelInfo.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Matches ShowLoading's signature, so ShowLoading can pass itself to Invoke.
        /// </summary>
        public delegate void waitFormSate(bool bShow);
        /// <summary>
        /// Works like LoadRemoteData but reads the type tree from the local store through
        /// GetLocalTypeTreeList. An exception here faults the returned task, and AsyncGetData then
        /// skips LoadLocalData.
        /// </summary>
        async Task LoadAllTypes()
        {
            LogUtil.Info("LoadIndicatorEditingForm", "using LoadAllTypes() to load tree info");
            (proQuotaTypeAndInfo arrs, string err, int errNo) arrs = Pro.GetLocalTypeTreeList();
            var proQuotaTypeAndInfoIns = arrs.arrs;
            quotaTypeTreeList = proQuotaTypeAndInfoIns.QuotaTypes;
            proQuotaInfo = proQuotaTypeAndInfoIns.QuotaInfos;
            LogUtil.Info("LoadIndicatorEditingForm", "LoadAllTypes has finished");

            // The DataSource reset must run on the UI thread, because LoadAllTypes runs inside a
            // background task.
            treeListType.Invoke(new MethodInvoker(ResetTreeListType));
        }
        /// <summary>
        /// Any new object starts a fresh round of VirtualTreeGetChildNodes calls from the root,
        /// which pick up the lists just loaded.
        /// </summary>
        private void ResetTreeListType()
        {
            treeListType.DataSource = new object();
        }
        /// <summary>
        /// Feeds the virtual library tree on demand. A node that is not a ProRespQuotaType is the
        /// root request and gets the types with no ParentCode. A type with sub-types gets those. A
        /// type without sub-types gets the indicators from proQuotaInfo whose ParentCode is its
        /// TypeCode.
        /// </summary>
        private void treeListType_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            // The DataSource object itself arrives as the node of the root request, which is why
            // "not a ProRespQuotaType" means root.
            if (e.Node is not ProRespQuotaType parent)
            {
                if (quotaTypeTreeList != null)
                {
                    // Example: type A with an empty ParentCode and type B whose ParentCode is A's
                    // TypeCode give only A at the root. B appears when A is expanded.
                    var list = quotaTypeTreeList.Where(s => string.IsNullOrEmpty(s.ParentCode)).ToList();
                    // Sort relies on ProRespQuotaType's own comparison. The same ordering is used
                    // at each tree level and when adding in bulk.
                    list.Sort();
                    e.Children = list.ToArray();
                }
            }
            else
            {
                // While quotaTypeTreeList is null, e.Children is left unset and the node gets no
                // children.
                if (quotaTypeTreeList != null)
                {
                    List<ProRespQuotaType> listOfCol = quotaTypeTreeList.Where(s => !string.IsNullOrEmpty(s.ParentCode) && s.ParentCode == parent.TypeCode).ToList();
                    if (listOfCol.Count > 0)
                    {
                        listOfCol.Sort();
                        e.Children = listOfCol.ToArray();

                    }
                    else
                    {
                        // Indicators are looked up only for types without sub-types, so a type
                        // that holds both shows only its sub-types.
                        if (proQuotaInfo != null)
                        {
                            List<ProRespQuotaType> tempInfo = proQuotaInfo.Where(s => !string.IsNullOrEmpty(s.ParentCode) && s.ParentCode == parent.TypeCode).ToList();
                            tempInfo.Sort();
                            e.Children = tempInfo.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the cells of the virtual tree. treeListType_DoubleClick later reads the IsQuota
        /// and OtherInfo columns back, so their values must stay the IsQuota flag and the TypeCode.
        /// </summary>
        private void treeListType_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            // Nodes of any other type get no cell data.
            if (e.Node is ProRespQuotaType node)
            {
                if (e.Column == treeListColumn1)
                {
                    // The name column follows the language: TypeNameEn in English and TypeName
                    // otherwise.
                    if (LangExtensions.IsEnglish(lang.Lang))
                    {
                        e.CellData = node.TypeNameEn;
                    }
                    else
                    {
                        e.CellData = node.TypeName;
                    }
                }
                if (e.Column == treeListColumnWithIsQuota)
                {
                    e.CellData = node.IsQuota;
                }
                if (e.Column == treeListColumnOtherInfo)
                {
                    e.CellData = node.TypeCode;
                }
            }
        }
        /// <summary>
        /// Binds the search lookup to the full indicator list and sets its captions.
        /// lookupQuotaInfo keeps the last non-null list, so a failed load leaves the previous
        /// list in place.
        /// </summary>
        void BindSearchLookup()
        {
            // Both load paths invoke BindSearchLookup on the UI thread after they set
            // proQuotaInfo.
            if (proQuotaInfo != null)
            {
                lookupQuotaInfo = proQuotaInfo;
            }
            if (LangExtensions.IsChinese(lang.Lang))
            {
                // Despite its name, colQuotaID is the name column. Only its FieldName changes with
                // the language.
                var nameColumn = repositoryItemSearchLookUpEdit1View.Columns.ColumnByName("colQuotaID");
                nameColumn.FieldName = "QuotaName";
                nameColumn.Caption = this.TransText(GlobalStringKey_Common.LANG_INDICATOR);
                nameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
                nameColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                nameColumn.OptionsColumn.AllowEdit = false;
                nameColumn.OptionsFilter.AllowFilter = false;
                selectedInfo.Properties.DisplayMember = "QuotaName";
            }
            else
            {
                var nameColumn = repositoryItemSearchLookUpEdit1View.Columns.ColumnByName("colQuotaID");
                nameColumn.FieldName = "QuotaNameEn";
                nameColumn.Caption = this.TransText(GlobalStringKey_Common.LANG_INDICATOR);
                nameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
                nameColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                nameColumn.OptionsColumn.AllowEdit = false;
                nameColumn.OptionsFilter.AllowFilter = false;
                selectedInfo.Properties.DisplayMember = "QuotaNameEn";
            }
            // The designer gave the code column (field TypeCode) the Name "QuotaName", so the
            // column is looked up by that name.
            var codeColumn = repositoryItemSearchLookUpEdit1View.Columns.ColumnByName("QuotaName");
            codeColumn.Caption = this.TransText(GlobalStringKey_Common.LANG_CODE);
            codeColumn.OptionsColumn.AllowEdit = false;
            codeColumn.OptionsFilter.AllowFilter = false;

            // This line runs after both branches, so DisplayMember ends up as QuotaNameEn whatever
            // the language. ValueMember TypeCode is the key the click handler uses.
            selectedInfo.Properties.DisplayMember = "QuotaNameEn";
            selectedInfo.Properties.ValueMember = "TypeCode";
            // The data source is set after the columns are configured. It is the static list, so
            // every open editor shows the same library.
            selectedInfo.Properties.DataSource = lookupQuotaInfo;
            selectedInfo.Properties.NullText = "";

        }
        /// <summary>
        /// A click on a row of the search popup adds that indicator to the current block. The row
        /// is matched back to the library by TypeCode, and nothing happens if the match fails.
        /// </summary>
        private void repositoryItemSearchLookUpEdit1View_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Only the first selected row is used, so one click adds one indicator.
            int[] rows = repositoryItemSearchLookUpEdit1View.GetSelectedRows();
            if (rows != null)
            {
                var curRow = repositoryItemSearchLookUpEdit1View.GetRow(rows[0]);
                if (curRow is ProRespQuotaType rowVal)
                {
                    // The clicked row is matched back by TypeCode to its entry in lookupQuotaInfo,
                    // and that entry's IsQuota and names drive the add.
                    var chosenIndicator = lookupQuotaInfo.Find(s => s.TypeCode == rowVal.TypeCode);
                    if (chosenIndicator == null)
                    {
                        return;
                    }
                    // With no focused tree node this check is skipped. Unlike the double-click
                    // path, this path does not test selectedKey.
                    if (treeList1.FocusedNode != null)
                    {
                        // A root node has an empty ParentId, so it is a sheet, not a block, and
                        // indicators cannot be added to it.
                        if (string.IsNullOrWhiteSpace((string)treeList1.FocusedNode.GetValue("ParentId")))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    string tipMessage = "";
                    try
                    {
                        // LangExtensions.Pick chooses between the two names by language. That name
                        // appears only in the duplicate notice.
                        tipMessage = AddIndicators(chosenIndicator.TypeCode, chosenIndicator.IsQuota, LangExtensions.Pick(lang.Lang, chosenIndicator.TypeName, chosenIndicator.TypeNameEn));
                    }
                    catch (UnAuthException ue)
                    {
                        // An unauthorised add clears the stored token, records the message in
                        // AuthCode and closes the editor. Closing runs IndicatorEdit_Closing,
                        // which also unsubscribes from UserChanged.
                        Basis.EVRIVOBaseToken = "";
                        Basis.AuthCode = ue.Message;
                        this.Close();
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is shown as a short notice, and the editor stays open.
                        tipMessage = ex.Message;
                    }
                    if (!string.IsNullOrEmpty(tipMessage))
                    {
                        BrabeLia.MsgHelper.ShowMessageWith3s(this, tipMessage);
                    }
                }
            }

        }
        #region 控件以及treeview上加载指标信息
        /// <summary>
        /// Adds one indicator (isQuota == 1) or every direct child indicator of a type to
        /// SelectedQuotaInfo. It returns a notice text when a single indicator is already present,
        /// and an empty string otherwise. Error codes 10066 and 10003 from GetQuotaInfo are raised
        /// as UnAuthException with the message "code + separator + text", which DoOk parses again.
        /// </summary>
        private string AddIndicators(string id, int isQuota, string quotaName)
        {
            // Holds the duplicate notice. An empty string means there is nothing to show.
            string tipMessage = "";
            if (isQuota == 1)
            {
                // A single indicator counts as a duplicate when some row's quotaId equals the
                // library id.
                if (SelectedQuotaInfo.Find(s => s.quotaId == id) is ProDefineDetail temp)
                {
                    tipMessage = quotaName + this.TransText(GlobalStringKey_Common.LANG_INDICATOR_EXIST_ALREADY);
                }
                else
                {
                    // GetQuotaInfo takes the id string and returns detail rows. Each becomes a
                    // grid row with checkState true.
                    var (tempInfo, err, errNo) = Pro.GetQuotaInfo(id, DATA_CALC_TYPE.SOURCE);
                    if (errNo == 10066 || errNo == 10003)
                    {
                        throw new UnAuthException(errNo + GlobalStringKey_Common.LANG_SPLIT_SYMBOL + err);
                    }
                    // An empty grid starts numbering at 1.
                    int newOrderValue = 1;
                    if (SelectedQuotaInfo.Count > 0)
                    {
                        // New rows continue after the largest existing myIndex, not after the
                        // count. For example, indices 1, 2 and 5 give 6 to the next row.
                        newOrderValue = SelectedQuotaInfo.Max(s => s.myIndex) + 1;
                    }
                    foreach (ProQuotaInfoShow j in tempInfo)
                    {
                        // The fetched objects are also given the order and type, although only the
                        // new ProDefineDetail is kept in the list.
                        j.OrderValue = newOrderValue;
                        j.DataType = INDICATOR_TYPE.QUOTA;
                        ProDefineDetail tempDefine = new ProDefineDetail()
                        {
                            checkState = true,
                            frequency = j.Frequency,
                            unit = j.Unit,
                            valueType = j.ValueType,
                            TypeCode = j.TypeCode,
                            quotaId = j.QuotaId,
                            RealId = j.RealId,
                            quotaName = j.QuotaName,
                            myIndex = newOrderValue,
                            source = j.Source,
                        };
                        // GetQuotaInfo may return several rows for one id, and each gets its own
                        // consecutive index.
                        newOrderValue += 1;
                        SelectedQuotaInfo.Add(tempDefine);
                    }
                }
            }
            else
            {
                //根据parentCode，递归指标
                string ids = "";
                if (proQuotaInfo != null)
                {
                    // Only direct children of the type are taken. Deeper levels are not followed.
                    var list = proQuotaInfo.Where(s => s.ParentCode == id).ToList();
                    if (list != null)
                    {
                        // Sorting first makes the added rows follow the same order as the library
                        // tree.
                        list.Sort();
                        // Types with more than 30 children are walked in pages of 30. For example,
                        // 65 children give Math.Ceiling(65 / 30.0) = 3 pages of 30, 30 and 5.
                        // tempIds2 is reset per child, so each new indicator here is fetched with
                        // its own request.
                        if (list.Count > 30)
                        {
                            double currentTotalPage = Math.Ceiling((double)list.Count / 30);
                            int newOrderValue = 1;
                            // The outer loop counts pages, and Skip and Take cut each page from
                            // the sorted list.
                            for (int i = 0; i < currentTotalPage; i++)
                            {
                                IEnumerable<ProRespQuotaType>
                                    potential = list.Skip(i * 30).Take(30);
                                foreach (var quotaType in potential)
                                {
                                    string tempIds2 = "";
                                    // Children that are types (IsQuota not 1) leave tempIds2 empty
                                    // and are skipped, so only indicators are fetched.
                                    if (quotaType.IsQuota == 1)
                                    {
                                        // This branch detects duplicates by TypeCode. The
                                        // small-list branch below compares quotaId with the
                                        // TypeCode instead.
                                        if (SelectedQuotaInfo.Find(s => s.TypeCode == quotaType.TypeCode) is ProDefineDetail existDefine)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            tempIds2 += GlobalStringKey_Common.LANG_SPLIT_SYMBOL + quotaType.TypeCode;
                                        }
                                    }
                                    // The string starts with the separator, and Substring(1) drops
                                    // it. That works only while the separator is one character
                                    // long.
                                    if (!string.IsNullOrEmpty(tempIds2) && tempIds2.Length > 1)
                                    {
                                        // Example: with a one-character separator S and a TypeCode
                                        // X1, tempIds2 is S followed by X1, and Substring(1) sends
                                        // X1 alone.
                                        var (tempInfo, err, errNo) = Pro.GetQuotaInfo(tempIds2.Substring(1), DATA_CALC_TYPE.SOURCE);
                                        // An authorisation error aborts the whole add. Rows added
                                        // from earlier pages stay in the list.
                                        if (errNo == 10066 || errNo == 10003)
                                        {
                                            throw new UnAuthException(errNo + GlobalStringKey_Common.LANG_SPLIT_SYMBOL + err);
                                        }
                                        if (SelectedQuotaInfo.Count > 0)
                                        {
                                            // Recomputed before each request, so numbering
                                            // continues after rows added by earlier pages.
                                            newOrderValue = SelectedQuotaInfo.Max(s => s.myIndex) + 1;
                                        }
                                        foreach (ProQuotaInfoShow j in tempInfo)
                                        {
                                            j.OrderValue = newOrderValue;
                                            j.DataType = INDICATOR_TYPE.QUOTA;
                                            ProDefineDetail tempDefine = new ProDefineDetail()
                                            {
                                                checkState = true,
                                                frequency = j.Frequency,
                                                unit = j.Unit,
                                                valueType = j.ValueType,
                                                TypeCode = j.TypeCode,
                                                quotaId = j.QuotaId,
                                                RealId = j.RealId,
                                                quotaName = j.QuotaName,
                                                myIndex = newOrderValue,
                                                source = j.Source,
                                            };
                                            newOrderValue += 1;
                                            SelectedQuotaInfo.Add(tempDefine);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var quotaType in list)
                            {
                                // Types among the children are ignored. Only indicators not yet in
                                // the grid are collected.
                                if (quotaType.IsQuota == 1)
                                {
                                    if (SelectedQuotaInfo.Find(s => s.quotaId == quotaType.TypeCode) is ProDefineDetail tempDefine)
                                    {
                                        //当前层级下，已存在指定指标
                                        continue;
                                    }
                                    else
                                    {
                                        // Example: new children A and B build S+A+S+B, which is
                                        // sent as A+S+B in one request, where S is the separator.
                                        ids += GlobalStringKey_Common.LANG_SPLIT_SYMBOL + quotaType.TypeCode;
                                    }
                                }
                            }
                            // Here all the new child ids go into one joined request. The leading
                            // separator is removed the same way as above.
                            if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                            {
                                var (tempInfo, err, errNo) = Pro.GetQuotaInfo(ids.Substring(1), DATA_CALC_TYPE.SOURCE);
                                if (errNo == 10066 || errNo == 10003)
                                {
                                    throw new UnAuthException(errNo + GlobalStringKey_Common.LANG_SPLIT_SYMBOL + err);
                                }
                                // Numbering for the joined request starts after the current
                                // largest myIndex, as in the single-indicator path.
                                int newOrderValue = 1;
                                if (SelectedQuotaInfo.Count > 0)
                                {
                                    newOrderValue = SelectedQuotaInfo.Max(s => s.myIndex) + 1;
                                }
                                foreach (ProQuotaInfoShow j in tempInfo)
                                {
                                    j.OrderValue = newOrderValue;
                                    j.DataType = INDICATOR_TYPE.QUOTA;
                                    ProDefineDetail tempDefine = new ProDefineDetail()
                                    {
                                        checkState = true,
                                        frequency = j.Frequency,
                                        unit = j.Unit,
                                        valueType = j.ValueType,
                                        TypeCode = j.TypeCode,
                                        quotaId = j.QuotaId,
                                        quotaName = j.QuotaName,
                                        myIndex = newOrderValue,
                                        source = j.Source,
                                    };
                                    newOrderValue += 1;
                                    SelectedQuotaInfo.Add(tempDefine);
                                }
                            }
                        }
                    }
                }
            }
            // The grid is rebound only when there are rows. An empty list leaves the previous
            // binding in place.
            if (SelectedQuotaInfo.Count > 0)
            {
                // The same list is set again, and RefreshDataSource makes the grid re-read it so
                // the added rows show.
                gridControl1.DataSource = SelectedQuotaInfo;
                gridControl1.RefreshDataSource();
            }
            // Both callers catch the UnAuthException raised for the two codes, and also any other
            // exception that escapes from here.
            return tipMessage;
        }
        /// <summary>
        /// Records the given range type, dates and format in the form's fields.
        /// </summary>
        private void loadInfo(DATE_RANGE_TYPE type, string startDate, string endDate, DATE_FORMAT_TYPE formt, bool bDb = true)
        {
            _DateRangeType = type;
            _DateStart = startDate;
            _DateEnd = endDate;
            _DateFormatType = formt;
            switch (type)
            {
                case DATE_RANGE_TYPE.SELECT_FROM_NOT_FIX:
                    string rC2 = $"{_DateStart}{GlobalStringKey_Common.LANG_SPLIT_SYMBOL_SCOPE}{this.TransText(GlobalStringKey_Common.LANG_NOT_IN_LIMITED)}";
                    break;
                case DATE_RANGE_TYPE.SELECT_FROM_BOTH:
                    string rC = $"{_DateStart}{GlobalStringKey_Common.LANG_SPLIT_SYMBOL_SCOPE}{endDate}";
                    break;
                case DATE_RANGE_TYPE.SELECT_DEFAULT:
                default:
                    break;
            }
        }
        /// <summary>
        /// Headers wrap and are centred, cells are right-aligned, and each column is then fitted to
        /// its content with BestFit.
        /// </summary>
        private void SetColumnsAppearance(GridColumnCollection columns)
        {
            foreach (GridColumn column in columns)
            {
                column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                column.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                column.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                column.BestFit();
            }
        }
        /// <summary>
        /// Returns the key unchanged when no language manager was given.
        /// </summary>
        private string TransText(string text)
        {
            if (lang != null)
            {
                return lang.TransText(text);
            }
            return text;
        }
        /// <summary>
        /// Selects the node with the given key, or the first root if none matches. It then descends
        /// through first children down to a leaf, so selecting a sheet focuses that sheet's first
        /// block. Expects at least one root, because FirstNode is dereferenced.
        /// </summary>
        private void SelectTreeNode(string selectKey)
        {
            // Nodes holds only the roots, so selectKey is compared with sheet keys only, never
            // with block keys.
            TreeListNodes tempNodes = treeList1.Nodes;
            if (tempNodes != null)
            {
                TreeListNode nodeToSelect = tempNodes.FirstNode;
                foreach (TreeListNode node in tempNodes)
                {
                    string grpId = node.GetValue("GroupId").ToString();
                    string grpName = node.GetValue("GroupName").ToString();
                    if (grpId == selectKey)
                    {
                        nodeToSelect = node;
                        break;
                    }
                }
                // Example: a sheet with blocks B1 and B2 resolves to B1. A sheet with no blocks
                // stays on the sheet node itself, and SelectNode then clears the grid.
                while (nodeToSelect.HasChildren)
                {
                    nodeToSelect = nodeToSelect.Nodes.FirstNode;
                }
                // Setting FocusedNode raises no Click, so SelectNode is called directly to load
                // the block.
                treeList1.FocusedNode = nodeToSelect;
                SelectNode(nodeToSelect);
            }
        }
        private void treeList1_Click(object sender, EventArgs e)
        {
            SelectNode(treeList1.FocusedNode);
        }
        /// <summary>
        /// A block node loads that block into the grid. A sheet node empties the grid and clears
        /// selectedKey, which makes the later actions ask for a block first.
        /// </summary>
        private void SelectNode(TreeListNode node)
        {
            if (node != null)
            {
                // A block node is recognised by a non-empty ParentId. The cast expects the value
                // to be a string, as BuildBlockTree sets it.
                if (!string.IsNullOrWhiteSpace((string)node.GetValue("ParentId")))
                {
                    // Removes the highlight from the previous block's columns before the next
                    // block is highlighted.
                    if (highlightedRange != null)
                    {
                        ChangeRangeColor(0);
                    }
                    // The GroupId of a child node is the block's uniqueKey, which is the key into
                    // ProDefines and WorkSheets.
                    selectedKey = Guid.Parse(node.GetValue("GroupId").ToString());
                    // ShowBlock comes first because it activates the sheet and binds the rows.
                    // ShowBlockSettings only reads ProDefines.
                    ShowBlock(selectedKey);
                    ShowBlockSettings();
                }
                else
                {
                    // Clearing empties the shown rows. ShowBlock made SelectedQuotaInfo a separate
                    // list, so the block's own quotaInfo keeps its rows.
                    if (SelectedQuotaInfo != null)
                    {
                        SelectedQuotaInfo.Clear();
                    }
                    gridControl1.DataSource = SelectedQuotaInfo;
                    gridControl1.RefreshDataSource();
                    // Guid.Empty makes the toolbar actions ask for a block before doing anything.
                    selectedKey = Guid.Empty;
                    richTextBoxLeft.Clear();
                    richTextBoxRight.Clear();
                }
            }
        }
        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {

        }
        #endregion
        #region 在表格里下载表格数据，变换起始位置，插入新表格
        /// <summary>
        /// Activates the block's sheet, highlights its columns and puts its indicators into the
        /// grid. Rows with myIndex 0 are left out of the grid but still appear in the left text.
        /// </summary>
        private void ShowBlock(Guid key)
        {
            // The indexer throws KeyNotFoundException for a key not in ProDefines, such as one
            // kept from before a rebuild.
            ProDefine block = ProDefines[key];
            // Rows with myIndex 0 are left out here, while the highlighted width still counts all
            // of quotaInfo.
            List<ProDefineDetail> shownRows = block.quotaInfo.Where(s => s.myIndex != 0).ToList();
            ThisWorkSheet = WorkSheets[key];
            // Activation brings the block's sheet to the front. The highlight is then visible, and
            // the later export, which writes to the active sheet, writes there.
            ThisWorkSheet.Activate();
            // Whole columns from startCol to startCol + count - 1 are covered. For example,
            // startCol 3 and 4 indicators give columns 3 to 6.
            highlightedRange = ThisWorkSheet.Range(ProXlUtils.OneExcelColumnAlike(block.startPos.startCol), ProXlUtils.OneExcelColumnAlike(block.startPos.startCol + block.quotaInfo.Count - 1));
            // Paints the range with the fixed highlight colour value. ChangeRangeColor(0) is the
            // matching removal.
            ChangeRangeColor(16243671);
            foreach (ProDefineDetail pdd in shownRows)
            {
                // Every shown row starts checked, whatever check state was read from the sheet.
                pdd.checkState = true;
            }
            // SelectedQuotaInfo becomes a new list, so edits in the grid do not change
            // block.quotaInfo. The rows are the same objects, though, so the checkState set
            // above is visible in both.
            SelectedQuotaInfo = shownRows;
            gridControl1.DataSource = SelectedQuotaInfo;
            gridControl1.RefreshDataSource();
            if (block != null)
            {
                // The left box lists every named row of the block, including those with myIndex 0,
                // leaving out only the loading placeholders.
                richTextBoxLeft.Text = string.Join(Environment.NewLine, block.quotaInfo.Where(s => s.quotaName != GlobalStringKey_Common.LANG_WAIT_PLEASE && s.quotaName?.ToLower() != GlobalStringKey_Common.LANG_LOADING).Select(i => i.quotaName));
            }
        }
        #endregion

        /// <summary>
        /// Each caption's current text is passed as the key. The second call, made from
        /// InitExecRemote, therefore looks up text that is already translated.
        /// </summary>
        private void LoadLang()
        {
            this.Text = this.TransText(this.Text);
            treeList1.Caption = this.TransText(treeList1.Caption);
            toolStripMenuFreqConversion.Text = this.TransText(toolStripMenuFreqConversion.Text);
            toolStripMenuComputation.Text = this.TransText(toolStripMenuComputation.Text);
            toolStripbtnShowData.Text = this.TransText(toolStripbtnShowData.Text);
            toolStripbtnSort.Text = this.TransText(toolStripbtnSort.Text);
            barClose.Caption = this.TransText(barClose.Caption);
            barSubOther.Caption = this.TransText(barSubOther.Caption);
            barResetAll.Caption = this.TransText(barResetAll.Caption);
            toolStripDropDownCompute.Text = this.TransText(toolStripDropDownCompute.Text);
            toolStripbtnDown.Text = this.TransText(toolStripbtnDown.Text);
            toolStripbtnCheckAll.Text = this.TransText(toolStripbtnCheckAll.Text);
            toolStripbtnUncheckAll.Text = this.TransText(toolStripbtnUncheckAll.Text);
            toolStripbtnUp.Text = this.TransText(toolStripbtnUp.Text);
            toolStripbtnDelete.Text = this.TransText(toolStripbtnDelete.Text);
            barOk.Caption = this.TransText(barOk.Caption);
            btnOk.Text = this.TransText(btnOk.Text);
            toolStripbtnDateRange.Text = this.TransText(toolStripbtnDateRange.Text);
            toolStripbtnTitles.Text = this.TransText(toolStripbtnTitles.Text);
            docPanelInfo.Text = this.TransText(docPanelInfo.Text);
            gridView1.ViewCaption = this.TransText(gridView1.ViewCaption);
            xtraTabPageQuota.Text = this.TransText(xtraTabPageQuota.Text);
            // Grid column captions are translated last, through the same key lookup.
            UpdateColumnFromLang();
        }
        /// <summary>
        /// Returns null until InitNetwork has created the cache client.
        /// </summary>
        private proQuotaLatest QueryLatestQuota()
        {
            if (proCacheComm != null)
            {
                // Asks the cache for the latest-indicator record, typed as proQuotaLatest.
                return proCacheComm.QueryInfo<proQuotaLatest>();
            }
            return null;
        }
        /// <summary>
        /// Called at the end of InitExecRemote on the worker thread, without waiting for the
        /// library task.
        /// </summary>
        private void LoadLatestQuota()
        {
            proQuotaLatest latest = QueryLatestQuota();
            if (latest != null)
            {
                ShowLatestQuota(latest.latestQuotaInfo);
            }
        }
        private void ShowLatestQuota(List<ProQuotaInfoShow> latestQuotaInfo)
        {
        }
        /// <summary>
        /// Double-clicking a library node adds it. A type node (IsQuota != 1) is ignored unless
        /// proQuotaInfo has children for it. A block must be selected first.
        /// </summary>
        private void treeListType_DoubleClick(object sender, EventArgs e)
        {
            // The focused node of the library tree. Its values come from VirtualTreeGetCellValue.
            var info = treeListType.FocusedNode;
            if (info != null)
            {
                // OtherInfo holds the TypeCode, which is the id passed to AddIndicators.
                var id = (string)info.GetValue("OtherInfo");
                if (id != null)
                {
                    // An unboxing cast: the IsQuota cell must hold an int, as
                    // VirtualTreeGetCellValue supplies it.
                    var isQuota = (int)info.GetValue("IsQuota");
                    // QuotaName is the FieldName of treeListColumn1, so this is the displayed name
                    // in the current language.
                    var quotaName = (string)info.GetValue("QuotaName");
                    if (isQuota != 1)
                    {
                        if (proQuotaInfo != null)
                        {
                            // A type with no indicator children gives nothing to add, so the
                            // handler returns without a message.
                            var target = proQuotaInfo.Where(s => s.ParentCode == id);
                            if (target == null || target.Count() <= 0)
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The block check comes after the library checks, so an empty type never shows
                    // this prompt.
                    if (Guid.Empty == selectedKey)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    string tipMessage = "";
                    try
                    {
                        tipMessage = AddIndicators(id, isQuota, quotaName);
                    }
                    catch (UnAuthException ue)
                    {
                        Basis.EVRIVOBaseToken = "";
                        Basis.AuthCode = ue.Message;
                        this.Close();
                        return;
                    }
                    catch (Exception ex)
                    {
                        tipMessage = ex.Message;
                    }
                    if (!string.IsNullOrEmpty(tipMessage))
                    {
                        BrabeLia.MsgHelper.ShowMessageWith3s(this, tipMessage);
                    }
                }
            }
        }
        /// <summary>
        /// Translates each grid column caption in place, using its current caption as the key.
        /// </summary>
        private void UpdateColumnFromLang()
        {
            foreach (var col in gridView1.Columns)
            {
                if (col is GridColumn gridCol)
                {
                    gridCol.Caption = this.TransText(gridCol.Caption);
                }
            }
        }
        private void toolStripbtnCheckAll_Click(object sender, EventArgs e)
        {
            SetCheckState(true);
        }
        private void toolStripbtnUncheckAll_Click(object sender, EventArgs e)
        {
            SetCheckState(false);
        }

        //删除选择项
        private void btnClean_Click(object sender, EventArgs e)
        {
            DeleteIndicators(true);
            ShowBlockSettings();
        }
        private void SetCheckState(bool checkState)
        {
            // Sets the flag on every row of the current list, then repaints the view.
            SelectedQuotaInfo?.ForEach(s => s.checkState = checkState);
            gridView1.RefreshData();
            gridControl1.Refresh();
        }
        private void btnIndicatorUp_Click(object sender, EventArgs e)
        {
            // An offset of -1 moves the selected row one place up, and 1 moves it one place down.
            MoveSelectedRow(-1);
        }
        private void btnIndicatorDown_Click(object sender, EventArgs e)
        {
            MoveSelectedRow(1);
        }
        /// <summary>
        /// Removes the checked rows after confirmation, then renumbers myIndex from 1 in the grid's
        /// list order. For example, removing the second of three rows leaves indices 1 and 2. With
        /// checkedOnly false, nothing is removed.
        /// </summary>
        private void DeleteIndicators(bool checkedOnly)
        {
            // Without a selected block there is nothing to delete, and no prompt is shown.
            if (Guid.Empty == selectedKey)
            {
                return;
            }
            string target = "";
            if (checkedOnly)
            {
                // The English phrase is the key for TransText and appears in the prompt after the
                // warning.
                target = this.TransText("the checked indicators");
            }
            else
            {
                target = this.TransText("all indicators");
            }
            // Only Yes continues. No leaves the rows untouched.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_DELETE_WARNING) + Environment.NewLine + target + "?", this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (checkedOnly)
                {
                    // This renumbering assumes the grid's DataSource is this same list. Otherwise
                    // the numbers come from a different list.
                    SelectedQuotaInfo?.RemoveAll(i => i.checkState == true);
                    if (gridView1.DataSource != null)
                    {
                        int n = 1;
                        // Numbers follow the list's own order, not a column sort that the grid may
                        // be showing.
                        foreach (ProDefineDetail detail in gridView1.DataSource as List<ProDefineDetail>)
                        {
                            detail.myIndex = n;
                            n += 1;
                        }
                    }
                }
                gridView1.RefreshData();
            }
        }
        //排序
        private void MoveSelectedRow(int offset)
        {
            // There is nothing to move before a block has been shown.
            if (SelectedQuotaInfo == null)
            {
                return;
            }
            // The count bounds the target index checked below.
            var itemCount = SelectedQuotaInfo.Count;
            if (itemCount > 0)
            {
                var selectedRows = gridView1.GetSelectedRows();
                int selectedRowIndex = 0;
                int targetRowIndex = 0;
                if (selectedRows.Length != 0)
                {
                    // Only the first selected row moves, and its row handle is used as an index
                    // into SelectedQuotaInfo.
                    selectedRowIndex = selectedRows[0];
                    targetRowIndex = selectedRowIndex + offset;
                    // Moving the first row up or the last row down does nothing.
                    if (targetRowIndex < 0 || targetRowIndex >= itemCount)
                    {
                        return;
                    }
                    var targetInfo = SelectedQuotaInfo[targetRowIndex];
                    var selectedInfo = SelectedQuotaInfo[selectedRowIndex];
                    var selectedVal = selectedInfo.myIndex;
                    var targetVal = targetInfo.myIndex;
                    // The two rows swap their myIndex values. Example: rows with myIndex 1, 2 and
                    // 3, with the second selected and offset -1, become 2, 1 and 3, so after the
                    // sort below the moved row comes first.
                    SelectedQuotaInfo[selectedRowIndex].myIndex = targetVal;
                    SelectedQuotaInfo[targetRowIndex].myIndex = selectedVal;

                    // OrderBy creates a new list, so the grid has to be rebound to it. Any column
                    // sort is cleared so that the myIndex order shows.
                    SelectedQuotaInfo = SelectedQuotaInfo.OrderBy(x => x.myIndex).ToList();
                    // Clearing the column sort makes the grid show the list in its own order. The
                    // row-handle-to-index use in this method and in the delete handler depends on
                    // that order.
                    gridView1.ClearSorting();

                    gridControl1.DataSource = SelectedQuotaInfo;
                    // The old selection is dropped before the moved row is selected.
                    gridView1.ClearSelection();
                    // After the swap, the moved row sits at targetRowIndex, so the selection
                    // follows it.
                    gridView1.SelectRow(targetRowIndex);
                    gridView1.RefreshData();


                    // The list is set and refreshed again after the selection and the view
                    // refresh.
                    gridControl1.DataSource = SelectedQuotaInfo;
                    gridControl1.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// Builds the export request from the given rows and the selected block's stored settings,
        /// then rewrites the block in place at its stored start cell.
        /// </summary>
        private void ExportIndicators(List<ProDefineDetail> details)
        {
            // Builds the request from the rows given, in the order given.
            proReqExportQuotaData request = new proReqExportQuotaData();
            string ids = "";
            List<proReqQuotaIdMore> quotaMores = new List<proReqQuotaIdMore>();
            // Each row adds its id to the joined id string, and its naming, reference and
            // precision settings to quotaMores.
            foreach (ProDefineDetail detail in details)
            {
                // The ids are joined with a leading separator, which is stripped below. With no
                // rows, quotaIds stays unset.
                ids += GlobalStringKey_Common.LANG_SPLIT_SYMBOL + detail.quotaId;
                quotaMores.Add(new proReqQuotaIdMore()
                {
                    IndicatorId = detail.quotaId,
                    quotaName = detail.quotaName,
                    ReferType = detail.ReferType,
                    ReferInfo = detail.referInfo,
                    precision = detail.precision,
                });
            }
            if (ids.Length > 1)
            {
                request.quotaIds = ids.Substring(1);
            }
            request.quotaMores = quotaMores;
            // All block settings come from ProDefines[selectedKey]. selectedKey must name a
            // current block, or the indexer throws.
            request.srcType = ProDefines[selectedKey].IndicatorType;
            request.timeFmt = ProDefines[selectedKey].DateFormatType;
            request.dataSort = ProDefines[selectedKey].dataSort;
            // The request's language comes from the form, not from the block's stored lang.
            request.lang = lang.Lang;
            request.timeType = ProDefines[selectedKey].DateRangeType;
            request.startDt = ProDefines[selectedKey].startDate;
            request.endDt = ProDefines[selectedKey].endDate;
            // The block is rewritten where it already starts, using the stored start row and
            // column.
            WriteStandardData(request, ProDefines[selectedKey].startPos.startRow, ProDefines[selectedKey].startPos.startCol);
        }
        /// <summary>
        /// Fetches the data and writes it at (row, col). It throws ApplicationException for error
        /// 100024001, for an empty header list and when data.Auth is set. DoOk shows these to the
        /// user and closes the editor.
        /// </summary>
        private void WriteStandardData(proReqExportQuotaData request, int row, int col)
        {
            // A new ProDataOperation is made for each export instead of reusing Pro.
            ProDataOperation operation = new ProDataOperation();
            var (data, err, errNo) = operation.GetStandardData(request);
            // All three checks come before anything on the sheet is cleared, so a failed request
            // leaves the old block as it was.
            if (errNo == 100024001)
            {
                throw new ApplicationException(err);
            }
            if (data == null || data.Heads == null || data.Heads.Count <= 0)
            {
                throw new ApplicationException(this.TransText("No data was found for the selected indicators"));
            }
            if (data.Auth)
            {
                throw new ApplicationException(this.TransText("You have no permission for the selected indicators"));
            }
            if (request.dataExportTo == EXPORT_POSITION.NEW_SHEET)
            {
                // A sheet added with Sheets.Add becomes the active sheet, so the ActiveSheet read
                // below is the new sheet.
                Basis.ExcelApp.ActiveWorkbook.Sheets.Add();
            }
            // ShowBlock activated the block's sheet, so unless a new sheet was added, the write
            // lands on the sheet the block came from.
            Worksheet sheet = Basis.ExcelApp.ActiveSheet as Worksheet;
            // Captured before the old area is cleared, and then cleared again on its own below.
            Range startCell = sheet.Cells[row, col];
            if (titles == null)
            {
                // Fetched once per form and kept in the field for later exports.
                titles = operation.GetTitles();
            }
            // Clears the old block's area first, from its start row down to the last non-blank
            // row, across as many columns as it had indicators. A shorter new block therefore
            // leaves no stale columns or rows. Errors here are only logged, so the write still
            // goes ahead.
            try
            {
                // The old size comes from the stored block's full quotaInfo count, not from the
                // rows being exported.
                int oldStartRow = ProDefines[selectedKey].startPos.startRow;
                int oldStartCol = ProDefines[selectedKey].startPos.startCol;
                int quotaCount = ProDefines[selectedKey].quotaInfo.Count();
                // Example: a block starting at row 2, column 3 with 4 indicators covers columns 3
                // to 6, from row 2 down to the row returned here.
                int oldEndRow = ProUtils.getRangeMaxRowSkipBlank(sheet, oldStartRow, oldStartCol, oldStartCol + quotaCount - 1);
                Range oldStart = sheet.Cells[oldStartRow, oldStartCol];
                Range oldEnd = sheet.Cells[oldEndRow, oldStartCol + quotaCount - 1];
                Range oldRange = sheet.Range(oldStart, oldEnd);
                oldRange.Cells.ClearFormats();
                oldRange.Cells.ClearContents();
            }
            catch (Exception ex)
            {
                // The failure is logged, and the write continues over whatever was left.
                LogUtil.Error("IndicatorEdit", "clear the old data failed", ex);
            }
            // titles are taken from the stored block, because the request has no field for them.
            ProDefine newDefine = new ProDefine()
            {
                IndicatorType = request.srcType,
                DateFormatType = request.timeFmt,
                DateRangeType = request.timeType,
                startDate = request.startDt,
                endDate = request.endDt,
                lang = request.lang,
                dataSort = request.dataSort,
                titles = ProDefines[selectedKey].titles,
                uniqueName = ProUtils.GetProGroupName(),
                dataVersion = "1.0",
                requestParam = request.quotaMores,
            };
            // The operation works on the sheet captured above from ActiveSheet.
            ProXlOperation xlOperation = new ProXlOperation(sheet, false);
            // The start cell is cleared again here, which also covers the case where clearing the
            // old area failed.
            startCell.ClearFormats();
            startCell.ClearContents();
            // Writes the new block's settings and data at (row, col) from newDefine and the
            // fetched data.
            xlOperation.WriteStandardDataToXl(newDefine, data, row, col, false, false);
            // AutoFit runs over every column of the sheet, not only the block's.
            sheet.Columns.AutoFit();
            if (startCell != null)
            {
                // Leaves the cell cursor on the block's start cell after writing.
                startCell.Select();
            }
        }
        /// <summary>
        /// Runs an export like DoOk but without the limit checks, and keeps the editor open. It
        /// then rebuilds the block tree, which gives every block a new key.
        /// </summary>
        private void toolStripbtnClean_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the plain WinForms MessageBox with no owner argument.
                if (MessageBox.Show(this.TransText(GlobalStringKey_Common.LANG_CLEAN_ALL_INDICATOR_ALERT), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // The grid's bound list is read as a List<ProDefineDetail>.
                List<ProDefineDetail>? curDetail = gridView1.DataSource as List<ProDefineDetail>;
                // Assumes the grid is bound to a List<ProDefineDetail>. A null binding throws here
                // and the catch below shows the message.
                if (curDetail.Count <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_DATA_BE_FOUND), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Stops when no row is checked.
                    List<ProDefineDetail>? temp = curDetail.Where(s => s.checkState == true).ToList();
                    if (temp.Count <= 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_DATA_BE_CHECKED), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Passes the whole SelectedQuotaInfo, checked or not. The checks above only make
                // sure that one row is checked.
                ExportIndicators(SelectedQuotaInfo);
                selectedKey = Guid.Empty;
                gridControl1.DataSource = null;
                // The old keys are invalid after the rebuild, so both dictionaries start empty
                // before BuildBlockTree fills them again.
                ProDefines = new Dictionary<Guid, ProDefine>();
                WorkSheets = new Dictionary<Guid, Worksheet>();
                BuildBlockTree();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Closing from the bar asks first and clears the highlight before the form closes.
        /// </summary>
        private void barClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText("Close the indicator editor?"), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            ChangeRangeColor(0);
            this.Close();
        }
        private void barOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoOk();
        }
        /// <summary>
        /// Validates and downloads the selected block, then closes. With no block selected, it only
        /// offers to close. At least one indicator must be checked and at most 100. Only the checked
        /// rows are exported.
        /// </summary>
        private void DoOk()
        {
            try
            {
                // With no block selected, OK only asks whether to leave without writing.
                if (Guid.Empty == selectedKey)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_EXIT_WARNING) + Environment.NewLine + this.TransText(GlobalStringKey_Common.LANG_YES_OR_NO) + "?", this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        ChangeRangeColor(0);
                        // This path closes the form, so FormClosing and its cleanup run.
                        this.Close();
                    }
                    return;
                }
                // Rows are taken in the grid's displayed order, so a column sort changes the order
                // sent to the export.
                List<ProDefineDetail> rows = GetDataRows(gridView1.Columns.View);
                if (rows.Count <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_DATA_BE_FOUND), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int checkedCount = rows.Where(s => s.checkState == true).ToList().Count();
                if (checkedCount <= 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_DATA_BE_CHECKED), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Example: 120 checked rows stop at the limit message, while exactly 100 pass.
                if (checkedCount > 100)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_INDICATOR_LIMIT_ALERT), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var startDate = ProDefines[selectedKey].startDate;
                var endDate = ProDefines[selectedKey].endDate;
                var confirmMessage = this.TransText(GlobalStringKey_Common.LANG_YES_OR_NO_WITH_ALL_WARNING) + "?";
                // With an end date set, the confirmation also names that end date before the
                // general question.
                if (!string.IsNullOrEmpty(endDate))
                {
                    // The end date is placed between the interval label and the interval question,
                    // and the general confirmation comes last.
                    confirmMessage = this.TransText(GlobalStringKey_Common.LANG_CURRENT_TIME_INTERVAL) + GlobalStringKey_Common.LANG_TO + endDate + "，" + System.Environment.NewLine + this.TransText(GlobalStringKey_Common.LANG_IF_IS_NOT_INTERVAL_TIME) + Environment.NewLine + confirmMessage;
                }
                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, confirmMessage, this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // Only checked rows are exported, in displayed order.
                ExportIndicators(rows.Where(s => s.checkState == true).ToList());
                selectedKey = Guid.Empty;
                gridControl1.DataSource = null;
                ProDefines = new Dictionary<Guid, ProDefine>();
                WorkSheets = new Dictionary<Guid, Worksheet>();
                // The rebuild selects a block again and highlights it, so the highlight is cleared
                // after it and before the form closes.
                BuildBlockTree();
                ChangeRangeColor(0);
                this.Close();
            }
            catch (UnAuthException ue)
            {
                string message = ue.Message;
                // Splits the message built as "code + separator + text" at the first separator.
                // Convert.ToInt16 fits codes 10003 and 10066, and a larger code would overflow
                // here.
                short errNo = Convert.ToInt16(message.Substring(0, message.IndexOf(GlobalStringKey_Common.LANG_SPLIT_SYMBOL)));
                // The text after the first separator is kept. The +1 expects a one-character
                // separator.
                string errInfo = message.Substring(message.IndexOf(GlobalStringKey_Common.LANG_SPLIT_SYMBOL) + 1);
                // For any other code nothing is shown and the form stays open.
                if (errNo == 10003 || errNo == 10066)
                {
                    // A null check is not used here, so this line throws if no handler is attached
                    // to DataTransferEvent.
                    DataTransferEvent.Invoke(errInfo);
                    LogUtil.Warn("IndicatorEdit", "the user is not authorized, the editor will be closed");
                    ChangeRangeColor(0);
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, errInfo, this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }
            catch (ApplicationException ae)
            {
                // Export failures are logged and shown, and the editor then closes.
                LogUtil.Error("IndicatorEdit", ae.Message, ae);
                ChangeRangeColor(0);
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ae.Message, this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            catch (Exception ex)
            {
                // Any other exception is shown, and the editor stays open.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            DoOk();
        }
        /// <summary>
        /// Shows the selected block's source, date range, checked titles and sort order in the
        /// right-hand box. It clears the box when no block is selected.
        /// </summary>
        public void ShowBlockSettings()
        {
            // Guid.Empty is never a key, so a sheet node or no selection clears the box.
            if (!ProDefines.ContainsKey(selectedKey))
            {
                richTextBoxRight.Text = "";
                return;
            }
            ProDefine block = ProDefines[selectedKey];
            string timeLabel = this.TransText(GlobalStringKey_Common.LANG_TIME_LABEL);
            string titlesLabel = this.TransText(GlobalStringKey_Common.LANG_TITLES);
            string sortLabel = this.TransText(GlobalStringKey_Common.LANG_SORT);
            // GetTimeShow turns the range type and dates into display text. GetSortName does the
            // same for the sort order in the current language.
            string timeShow = ProUtils.GetTimeShow(block.DateRangeType, block.startDate, block.endDate);
            string titleNames = "";
            string sortName = ProUtils.GetSortName(block.dataSort, lang.Lang);
            // Only titles whose checkState is set are listed, joined by the separator.
            foreach (TitleInfo title in block.titles)
            {
                if (title.checkState)
                {
                    titleNames += GlobalStringKey_Common.LANG_SPLIT_SYMBOL + title.titleName;
                }
            }
            // Removes the leading separator added in the loop. For example, a two-title string
            // that starts with the separator loses only its first character.
            if (titleNames.Length > 1)
            {
                titleNames = titleNames.Substring(1);
            }
            // The translated heading is put in front of the format string, so it must not contain
            // its own {n} placeholders.
            string settingsText = string.Format(this.TransText(GlobalStringKey_Common.LANG_BLOCK_SETTINGS) + "\r\n{0}\r\n{1}{2}\r\n{3}：{4}\r\n{5}：{6}", new object[]
            {
                Environment.NewLine,
                timeLabel,
                timeShow,
                titlesLabel,
                titleNames,
                sortLabel,
                sortName
            });
            // The placeholders fill in as {0} a line break, {1}{2} the time label and value, {3}
            // and {4} the titles, and {5} and {6} the sort.
            richTextBoxRight.Text = settingsText;
        }
        /// <summary>
        /// Opening the library panel starts loading on a new thread, with the loading panel shown
        /// until the library task finishes.
        /// </summary>
        private void docPanelInfo_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            // Loading starts each time the panel becomes visible, so hiding and reopening it
            // reloads the library.
            if (docPanelInfo.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
            {
                // The panel is disabled on the UI thread before the worker starts, so nothing can
                // be added until ShowLoading(false) runs.
                ShowLoading(true);
                Thread thread = new Thread(() => InitExecRemote());
                thread.Start();
            }
        }
        private void InitExecRemote()
        {
            // Runs on its own thread: network set-up, translation marshalled to the UI thread, the
            // local library load, then a continuation that hides the loading panel.
            LogUtil.Info("IndicatorEdit", "init the network");
            InitNetwork();
            LogUtil.Info("IndicatorEdit", "load the language");
            // Invoke blocks this thread until LoadLang has finished on the UI thread.
            this.Invoke(new MethodInvoker(LoadLang));
            LogUtil.Info("IndicatorEdit", "load the indicator library");
            LoadNetworks(false);
            LogUtil.Info("IndicatorEdit", "wait for the indicator library");
            // This continuation waits on taskArray, so LoadNetworks(false) has to fill the array
            // before this line runs.
            Task.Factory.ContinueWhenAll(taskArray, t => ShowLoading(false));
            // Runs straight after the continuation is registered, not after the library has
            // loaded.
            LoadLatestQuota();
        }
        /// <summary>
        /// Sets every indicator in every block on every sheet to checked and writes the blocks back
        /// to their sheets. The grid of the open block is not reloaded.
        /// </summary>
        private void barResetAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Plain MessageBox with an empty caption. Only Yes continues.
            if (MessageBox.Show(this.TransText("Check all indicators in every sheet?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Every worksheet is read again from the sheet itself, not from ProDefines. Changes
            // made in this window and not yet exported are therefore not part of it.
            foreach (Worksheet wst in Basis.ExcelApp.Worksheets)
            {
                List<ProDefine> blocks = ProXlUtils.ReadProBaseInfo(wst);
                // All blocks are included here, whatever their IndicatorType.
                foreach (ProDefine pro in blocks)
                {
                    foreach (ProDefineDetail t in pro.quotaInfo)
                    {
                        t.checkState = true;
                    }
                    // Each block is written back at its own start row and column, with its own
                    // lang.
                    ProXlUtils.WriteProBaseInfo(wst, pro.startPos.startRow, pro.startPos.startCol, 0, pro, pro.lang, true);
                }
            }
            MessageBox.Show(this.TransText(GlobalStringKey_Common.LANG_ALL_SHEETS_CHECKED));
        }
        /// <summary>
        /// 0 removes the highlight through ColorIndex. Any other value is used as an RGB colour
        /// value through Color. The non-zero path needs a highlighted range to exist.
        /// </summary>
        public void ChangeRangeColor(int colorIndex)
        {
            // Zero resets ColorIndex, and does nothing when no range has been highlighted.
            if (colorIndex == 0)
            {
                if (highlightedRange != null)
                {
                    highlightedRange.Interior.ColorIndex = colorIndex;
                }
            }
            else
            {
                // The value is written as an RGB value on the Interior.
                highlightedRange.Interior.Color = colorIndex;

            }
        }
        /// <summary>
        /// Clears the highlight when the window is closed from the title bar or the system menu,
        /// which skips barClose.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;
            // WM_SYSCOMMAND with SC_CLOSE is what the title-bar close button and the system menu
            // send. The highlight is cleared before the base handler starts closing.
            if (msg.Msg == WM_SYSCOMMAND && ((int)msg.WParam == SC_CLOSE)) ChangeRangeColor(0);

            base.WndProc(ref msg);

        }
        private void toolStripbtnTitles_Click(object sender, EventArgs e)
        {
            // The titles, date range and sort handlers share this same block check.
            if (Guid.Empty == selectedKey)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog receives the block's current titles and returns the edited ones in
            // SelectTitles.
            EVRIVOChooseTitle chooseTitles = new EVRIVOChooseTitle(ProDefines[selectedKey].titles, lang, false);
            if (chooseTitles.ShowDialog() == DialogResult.OK)
            {
                // Only OK replaces the titles. Any other result keeps the old ones, and the
                // settings box is redrawn either way.
                ProDefines[selectedKey].titles = chooseTitles.SelectTitles;
            }
            ShowBlockSettings();
        }
        private void toolStripbtnDateRange_Click(object sender, EventArgs e)
        {
            if (Guid.Empty == selectedKey)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog starts from the block's stored range, format and dates.
            EVRIVOChooseDateRange dateRange = new EVRIVOChooseDateRange(ProDefines[selectedKey].DateRangeType, ProDefines[selectedKey].DateFormatType, ProDefines[selectedKey].startDate, ProDefines[selectedKey].endDate, lang);
            if (dateRange.ShowDialog() == DialogResult.OK)
            {
                // All four date settings are replaced together, and only on OK.
                ProDefines[selectedKey].DateRangeType = dateRange._DateRangeType;
                ProDefines[selectedKey].DateFormatType = dateRange._DateFormatType;
                ProDefines[selectedKey].startDate = dateRange._DateStart;
                ProDefines[selectedKey].endDate = dateRange._DateFinish;
            }
            ShowBlockSettings();
        }
        private void toolStripbtnSort_Click(object sender, EventArgs e)
        {
            if (Guid.Empty == selectedKey)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Catches a non-empty key that is no longer in ProDefines.
            if (ProDefines.ContainsKey(selectedKey) == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText("请先查看sheet"), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ProDefine tempDefine = ProDefines[selectedKey];
            // The dialog opens on the block's current sort order.
            EVRIVOSortSelect sortSelect = new EVRIVOSortSelect(lang, tempDefine.dataSort);
            if (sortSelect.ShowDialog() == DialogResult.OK)
            {
                // Any value other than the ascending key is stored as SORT_TYPE.DES.
                ProDefines[selectedKey].dataSort = sortSelect.SortValue == GlobalStringKey_Common.LANG_SORT_ASC ? SORT_TYPE.ASC : SORT_TYPE.DES;
            }
            ShowBlockSettings();
        }
        /// <summary>
        /// Commits an open cell editor when the grid loses focus, so that a checkbox just clicked
        /// reaches checkState before OK reads it.
        /// </summary>
        private void gridView1_LostFocus(object sender, EventArgs e)
        {
            // CloseEditor posts the editor value to the row, and UpdateCurrentRow commits the row.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
        }
        private void toolStripbtnShowData_Click(object sender, EventArgs e)
        {
            if (Guid.Empty == selectedKey)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_PLEASE_CHOOSE_SHEET), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int width = this.Width;
            int x = this.Location.X;
            int y = this.Location.Y;
            // The panel floats 5 pixels right of the form's right edge, level with its top.
            // Example: a form at x 100 with width 1135 puts the panel at x 1240.
            docPanelInfo.FloatLocation = new System.Drawing.Point(x + width + 5, y);
            // Only a hidden panel is shown, and showing it raises VisibilityChanged, which starts
            // the library load. An open panel is moved but not reloaded.
            if (docPanelInfo.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
            {
                docPanelInfo.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
        }
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // Keeps the left text in step with the grid whenever its row count changes.
            if (gridView1.DataSource == null)
            {
                return;
            }
            List<ProDefineDetail> temp = gridView1.DataSource as List<ProDefineDetail>;
            if (temp != null)
            {
                // Placeholder names are left out, with the same filter as in ShowBlock.
                richTextBoxLeft.Text = string.Join(Environment.NewLine, temp.Where(s => s.quotaName != GlobalStringKey_Common.LANG_WAIT_PLEASE && s.quotaName?.ToLower() != GlobalStringKey_Common.LANG_LOADING).Select(i => i.quotaName));
            }
        }
        /// <summary>
        /// The column menu is replaced with one item. That item appears only when the clicked
        /// column is the first sort column, and it turns the shown order into the stored order.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                // The menu's own items are removed first, so a column that is not the first sort
                // column gets no items.
                GridViewColumnMenu menu = e.Menu as GridViewColumnMenu;
                menu.Items.Clear();
                ColumnView view = (ColumnView)e.HitInfo.View;
                // Example: after sorting by quotaName, right-clicking the quotaName header shows
                // the item, and right-clicking any other header shows none.
                if (view.SortInfo[0]?.Column == menu.Column && view.SortInfo[0] != null && menu.Column != null)
                {
                    menu.Items.Add(CreateSortMenuItem(this.TransText("Keep the current order"), menu.Column, null));
                }
            }
        }
        private DXMenuItem CreateSortMenuItem(string caption, GridColumn column, System.Drawing.Image image)
        {
            // The Tag carries the clicked column, and ApplySortOrder_Click checks for it.
            return new DXMenuItem(caption, new EventHandler(ApplySortOrder_Click), null) { Tag = new MenuColumnInfo(column) };
        }
        /// <summary>
        /// Reads the rows in their displayed order, renumbers myIndex from 1 and makes that list
        /// the selection. The rows are read first, then the sort is cleared.
        /// </summary>
        private void ApplySortOrder_Click(object sender, EventArgs e)
        {
            // Returns when the sender is a menu item without a MenuColumnInfo tag.
            if (!((sender as DXMenuItem).Tag is MenuColumnInfo))
            {
                return;
            }
            // Read while the sort is still in place, so the list follows the displayed order.
            List<ProDefineDetail> temp = GetDataRows(gridView1.Columns.View);
            int index = 1;
            foreach (ProDefineDetail d in temp)
            {
                d.myIndex = index;
                index += 1;
            }
            // The renumbered list becomes the selection, with myIndex 1 to n in that order.
            SelectedQuotaInfo = temp;
            gridControl1.DataSource = SelectedQuotaInfo;
            // Clearing the sort returns the grid to list order, which now matches the displayed
            // order it was taken from.
            gridView1.ClearSorting();
            richTextBoxLeft.Text = string.Join(Environment.NewLine, SelectedQuotaInfo.Where(s => s.quotaName != GlobalStringKey_Common.LANG_WAIT_PLEASE && s.quotaName?.ToLower() != GlobalStringKey_Common.LANG_LOADING).Select(i => i.quotaName));
        }

        /// <summary>
        /// Returns the rows as the view currently orders them. Row handles 0 to DataRowCount - 1
        /// follow the sorted order, not the list order.
        /// </summary>
        public List<ProDefineDetail>? GetDataRows(ColumnView? view)
        {
            // A null view gives null rather than an empty list.
            if (view == null)
            {
                return null;
            }
            List<ProDefineDetail>? res = new List<ProDefineDetail>();
            // DataRowCount counts data rows only, so group rows are not included.
            for (int i = 0; i < view.DataRowCount; i++)
            {
                // The row is read from gridView1 whatever view was passed. Only the count comes
                // from the view.
                res.Add(gridView1.GetRow(i) as ProDefineDetail);
            }
            return res;
        }
        /// <summary>
        /// Deletes the selected rows after confirmation. A single row is named in the prompt.
        /// Several rows are removed from the highest index down, so earlier indices stay valid. For
        /// example, rows 1 and 3 are removed as 3, then 1.
        /// </summary>
        private void repositoryItemButtonDelete_Click(object sender, EventArgs e)
        {
            // Row handles of all selected rows. MultiSelect is on for this grid.
            var selectedRows = gridView1.GetSelectedRows();
            if (selectedRows != null && selectedRows.Length > 0)
            {
                string msg = "";
                if (selectedRows.Length == 1)
                {
                    // The handle is used as an index into SelectedQuotaInfo.
                    ProDefineDetail row = SelectedQuotaInfo[selectedRows[0]];
                    if (row != null)
                    {
                        msg = row.quotaName;
                    }
                    else
                    {
                        msg = selectedRows[0].ToString() + this.TransText(GlobalStringKey_Common.LANG_ROW_DATA);
                    }
                }
                // With several rows no name is given, so the prompt ends with the question mark
                // alone.
                var result = MessageBox.Show(this.TransText(GlobalStringKey_Common.LANG_DELETE_WARNING) + Environment.NewLine + msg + "?", this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    foreach (var select in selectedRows.OrderByDescending(r => r))
                    {
                        // Removal uses grid row handles as list indices, which holds while the
                        // grid shows the list in the list's own order.
                        SelectedQuotaInfo.RemoveAt(select);
                    }
                    // RefreshData makes the grid re-read the shortened list.
                    gridView1.RefreshData();
                }
            }
        }
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (SelectedQuotaInfo == null)
            {
                return;
            }
            // Widens the row-number column by 8 pixels for each digit after the first. For
            // example, 150 rows give 3 - 1 = 2 and a width of 30 + 16 = 46.
            uint columnCount = (uint)(SelectedQuotaInfo.Count.ToString().Length - 1);
            // The width is set only when it differs, so repeated draws do not reset it.
            if (gridView1.IndicatorWidth != 30 + columnCount * 8)
            {
                gridView1.IndicatorWidth = 30 + (int)(columnCount * 8);
            }

            // Negative handles are group or special rows, and they get no number.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Handles start at 0, so the displayed numbers start at 1.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// After any column sort, the new visual order becomes the stored myIndex order, starting
        /// at 1.
        /// </summary>
        private void gridView1_EndSorting(object sender, EventArgs e)
        {
            if (sortRebinding)
            {
                return;
            }
            // Rows are read in the new sorted order.
            List<ProDefineDetail> temp = GetDataRows(gridView1.Columns.View);
            var index = 1;
            foreach (var d in temp)
            {
                d.myIndex = index;
                index += 1;
            }
            // Example: rows B (myIndex 1), A (2) and C (3) sorted by name become A = 1, B = 2, C =
            // 3.
            SelectedQuotaInfo = temp;
            sortRebinding = true;
            // Rebinding can raise EndSorting again. With the flag set, that nested call returns at
            // once.
            gridControl1.DataSource = SelectedQuotaInfo;
            sortRebinding = false;
            // The left text is rebuilt in the new order.
            richTextBoxLeft.Text = string.Join(Environment.NewLine, SelectedQuotaInfo.Where(s => s.quotaName != GlobalStringKey_Common.LANG_WAIT_PLEASE && s.quotaName?.ToLower() != GlobalStringKey_Common.LANG_LOADING).Select(i => i.quotaName));
        }

        /// <summary>
        /// Offers frequency conversion for source indicators whose frequency is not the excluded
        /// frequency. The result is appended as a new checked row, with myIndex left at its
        /// default.
        /// </summary>
        private void toolStripMenuFreqConversion_Click(object sender, EventArgs e)
        {
            // Reads the rows in displayed order.
            var temp = GetDataRows(gridView1.Columns.View);
            if (temp.Count <= 0)
            {
                return;
            }
            if (temp.Count > 0)
            {
                List<ProDefineDetail> selected = new List<ProDefineDetail>();
                List<ProQuotaInfoShow> proQuotaInfoShow = new List<ProQuotaInfoShow>();
                // Only SOURCE rows whose frequency is not the excluded frequency can be converted.
                selected.AddRange(temp.Where(s => s.ReferType == DATA_CALC_TYPE.SOURCE && s.frequency != GlobalStringKey_Common.LANG_YEAR_FREQUENCY));
                if (selected.Count < 1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_CQL_BE_FOUND), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (var selectedQ in selected)
                {
                    ProQuotaInfoShow tempShow = new ProQuotaInfoShow();
                    tempShow.QuotaId = selectedQ.quotaId;
                    tempShow.QuotaName = selectedQ.quotaName;
                    tempShow.Frequency = selectedQ.frequency;
                    proQuotaInfoShow.Add(tempShow);
                }
                // The dialog gets the id, name and frequency of each candidate and returns the
                // converted indicator in SelectQuotaInfo.
                EVRIVOFrequencyConversion conversion = new EVRIVOFrequencyConversion(lang, proQuotaInfoShow);
                if (conversion.ShowDialog() == DialogResult.OK)
                {
                    ProQuotaInfoShow selectedQ = conversion.SelectQuotaInfo;
                    ProDefineDetail newRow = new ProDefineDetail();
                    newRow.quotaName = selectedQ.QuotaName;
                    newRow.quotaId = selectedQ.QuotaId;
                    newRow.referInfo = selectedQ.ReferInfo;
                    newRow.ReferType = selectedQ.ReferType;
                    newRow.checkState = true;
                    // The new row goes to the end of the bound list. It keeps the default myIndex
                    // until a sort or a delete renumbers the rows.
                    SelectedQuotaInfo.Add(newRow);
                    gridControl1.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Offers computation on all source indicators. The resulting indicator is appended as a
        /// new checked row, like frequency conversion.
        /// </summary>
        private void toolStripMenuComputation_Click(object sender, EventArgs e)
        {
            var temp = GetDataRows(gridView1.Columns.View);
            if (temp.Count <= 0)
            {
                return;
            }
            List<ProQuotaInfoShow> proQuotaInfoShow = new List<ProQuotaInfoShow>();
            // Unlike frequency conversion, every SOURCE row is a candidate, whatever its
            // frequency.
            List<ProDefineDetail> selected = temp.FindAll(s => s.ReferType == DATA_CALC_TYPE.SOURCE);
            if (selected.Count < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(GlobalStringKey_Common.LANG_NO_CQL_BE_FOUND), this.TransText(GlobalStringKey_Common.LANG_PROMPT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var selectedQ in selected)
            {
                ProQuotaInfoShow tempShow = new ProQuotaInfoShow();
                tempShow.QuotaId = selectedQ.quotaId;
                tempShow.QuotaName = selectedQ.quotaName;
                tempShow.Frequency = selectedQ.frequency;
                proQuotaInfoShow.Add(tempShow);
            }
            SMMQuotaComputation conversion = new SMMQuotaComputation(lang, proQuotaInfoShow);
            if (conversion.ShowDialog() == DialogResult.OK)
            {
                ProQuotaInfoShow selectedQ = conversion.SelectQuotaInfo;
                ProDefineDetail newRow = new ProDefineDetail();
                newRow.quotaName = selectedQ.QuotaName;
                newRow.quotaId = selectedQ.QuotaId;
                newRow.referInfo = selectedQ.ReferInfo;
                newRow.ReferType = selectedQ.ReferType;
                newRow.checkState = true;
                // The computed indicator is appended in the same way, checked, at the end of the
                // list.
                SelectedQuotaInfo.Add(newRow);
                gridControl1.RefreshDataSource();
            }
        }

        //关闭页面
        private void IndicatorEdit_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closes any other modal dialog first, with Cancel, so that no dialog opened from this
            // editor stays open after it. The list is copied before the loop, because closing
            // forms changes OpenForms.
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => IsOtherModalForm(form)).ToList())
            {
                // Each such dialog is closed with Cancel, so the code that showed it sees a
                // cancelled result.
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
            // Matches the subscription made in the constructor.
            Basis.UserChanged -= OnUserChanged;
        }
        //非根模态窗体
        private bool IsOtherModalForm(Form frm)
        {
            // A form counts when it is shown modally and is not this editor.
            return frm.Modal && frm != this;
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Some names matter to the code
        /// above: the search popup's code column has the Name "QuotaName", and the library tree's
        /// columns use the FieldNames QuotaName, IsQuota and OtherInfo that the double-click
        /// handler reads. The library panel starts hidden and the Apply button starts invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRIVOIndicatorEdit));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCheckState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRealId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotaId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataLatest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkDelete = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMyIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripbtnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripbtnUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnShowData = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnTitles = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnDateRange = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnSort = new System.Windows.Forms.ToolStripButton();
            this.toolStripbtnClean = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownCompute = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuFreqConversion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuComputation = new System.Windows.Forms.ToolStripMenuItem();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barListItem1 = new DevExpress.XtraBars.BarListItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barOk = new DevExpress.XtraBars.BarButtonItem();
            this.barClose = new DevExpress.XtraBars.BarButtonItem();
            this.barSubOther = new DevExpress.XtraBars.BarSubItem();
            this.barResetAll = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.docPanelInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageQuota = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlQuota = new DevExpress.XtraLayout.LayoutControl();
            this.treeListType = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnWithIsQuota = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnOtherInfo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.selectedInfo = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colQuotaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroupQuota = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTreeType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemInner = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSpare = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.richTextBoxLeft = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRight = new System.Windows.Forms.RichTextBox();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemToolStrip = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemRight = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemLeft = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.mvvmContext1 = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkDelete)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.docPanelInfo.SuspendLayout();
            this.dockPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageQuota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlQuota)).BeginInit();
            this.layoutControlQuota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTreeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSpare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemToolStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(389, 41);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkDelete});
            this.gridControl1.Size = new System.Drawing.Size(741, 497);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.ViewCaption.ForeColor = System.Drawing.Color.Green;
            this.gridView1.Appearance.ViewCaption.Options.UseForeColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCheckState,
            this.colRealId,
            this.colQuotaName,
            this.colTypeCode,
            this.colQuotaId,
            this.colDataLatest,
            this.colDataStart,
            this.colTimeShow,
            this.colDelete});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(718, 429, 210, 179);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 30;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowViewCaption = true;
            this.gridView1.ViewCaption = "Selected indicators";
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.EndSorting += new System.EventHandler(this.gridView1_EndSorting);
            this.gridView1.LostFocus += new System.EventHandler(this.gridView1_LostFocus);
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // colCheckState
            // 
            this.colCheckState.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheckState.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheckState.Caption = "Select";
            this.colCheckState.FieldName = "checkState";
            this.colCheckState.Name = "colCheckState";
            this.colCheckState.OptionsFilter.AllowFilter = false;
            this.colCheckState.Visible = true;
            this.colCheckState.VisibleIndex = 0;
            this.colCheckState.Width = 49;
            // 
            // colRealId
            // 
            this.colRealId.Caption = "RealId";
            this.colRealId.FieldName = "RealId";
            this.colRealId.Name = "colRealId";
            this.colRealId.OptionsColumn.AllowEdit = false;
            this.colRealId.OptionsColumn.ReadOnly = true;
            this.colRealId.OptionsFilter.AllowFilter = false;
            // 
            // colQuotaName
            // 
            this.colQuotaName.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuotaName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaName.Caption = GlobalStringKey_Common.LANG_INDICATOR;
            this.colQuotaName.FieldName = "quotaName";
            this.colQuotaName.Name = "colQuotaName";
            this.colQuotaName.OptionsColumn.AllowEdit = false;
            this.colQuotaName.OptionsColumn.ReadOnly = true;
            this.colQuotaName.OptionsFilter.AllowFilter = false;
            this.colQuotaName.Visible = true;
            this.colQuotaName.VisibleIndex = 1;
            this.colQuotaName.Width = 260;
            // 
            // colTypeCode
            // 
            this.colTypeCode.AppearanceCell.Options.UseTextOptions = true;
            this.colTypeCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTypeCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colTypeCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTypeCode.Caption = GlobalStringKey_Common.LANG_CODE;
            this.colTypeCode.FieldName = "TypeCode";
            this.colTypeCode.Name = "colTypeCode";
            this.colTypeCode.OptionsColumn.AllowEdit = false;
            this.colTypeCode.OptionsColumn.ReadOnly = true;
            this.colTypeCode.OptionsFilter.AllowFilter = false;
            this.colTypeCode.Visible = true;
            this.colTypeCode.VisibleIndex = 2;
            // 
            // colQuotaId
            // 
            this.colQuotaId.AppearanceCell.Options.UseTextOptions = true;
            this.colQuotaId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaId.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuotaId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaId.Caption = GlobalStringKey_Common.LANG_CODE;
            this.colQuotaId.FieldName = "quotaId";
            this.colQuotaId.Name = "colQuotaId";
            this.colQuotaId.OptionsColumn.AllowEdit = false;
            this.colQuotaId.OptionsColumn.ReadOnly = true;
            this.colQuotaId.OptionsFilter.AllowFilter = false;
            this.colQuotaId.Width = 147;
            // 
            // colDataLatest
            // 
            this.colDataLatest.AppearanceCell.Options.UseTextOptions = true;
            this.colDataLatest.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataLatest.AppearanceHeader.Options.UseTextOptions = true;
            this.colDataLatest.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataLatest.Caption = GlobalStringKey_Common.LANG_LATEST_UPDATE_DATE;
            this.colDataLatest.FieldName = "dataLatest";
            this.colDataLatest.Name = "colDataLatest";
            this.colDataLatest.OptionsColumn.AllowEdit = false;
            this.colDataLatest.OptionsColumn.ReadOnly = true;
            this.colDataLatest.OptionsFilter.AllowFilter = false;
            this.colDataLatest.Width = 86;
            // 
            // colDataStart
            // 
            this.colDataStart.AppearanceCell.Options.UseTextOptions = true;
            this.colDataStart.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataStart.AppearanceHeader.Options.UseTextOptions = true;
            this.colDataStart.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataStart.Caption = GlobalStringKey_Common.LANG_START_DATE;
            this.colDataStart.FieldName = "dataStart";
            this.colDataStart.Name = "colDataStart";
            this.colDataStart.OptionsColumn.AllowEdit = false;
            this.colDataStart.OptionsColumn.ReadOnly = true;
            this.colDataStart.OptionsFilter.AllowFilter = false;
            this.colDataStart.Width = 86;
            // 
            // colTimeShow
            // 
            this.colTimeShow.AppearanceCell.Options.UseTextOptions = true;
            this.colTimeShow.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTimeShow.AppearanceHeader.Options.UseTextOptions = true;
            this.colTimeShow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTimeShow.Caption = GlobalStringKey_Common.LANG_AVAILABLE_PERIOD;
            this.colTimeShow.FieldName = "timeShow";
            this.colTimeShow.Name = "colTimeShow";
            this.colTimeShow.OptionsColumn.AllowEdit = false;
            this.colTimeShow.OptionsColumn.ReadOnly = true;
            this.colTimeShow.OptionsFilter.AllowFilter = false;
            this.colTimeShow.Width = 88;
            // 
            // colDelete
            // 
            this.colDelete.Caption = GlobalStringKey_Common.LANG_DELETE;
            this.colDelete.FieldName = "deleteImg";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemHyperLinkDelete
            // 
            this.repositoryItemHyperLinkDelete.AutoHeight = false;
            this.repositoryItemHyperLinkDelete.Name = "repositoryItemHyperLinkDelete";
            this.repositoryItemHyperLinkDelete.NullText = GlobalStringKey_Common.LANG_DELETE;
            this.repositoryItemHyperLinkDelete.SingleClick = true;
            this.repositoryItemHyperLinkDelete.Click += new System.EventHandler(this.repositoryItemButtonDelete_Click);
            // 
            // colFrequency
            // 
            this.colFrequency.AppearanceCell.Options.UseTextOptions = true;
            this.colFrequency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFrequency.AppearanceHeader.Options.UseTextOptions = true;
            this.colFrequency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFrequency.Caption = GlobalStringKey_Common.LANG_FREQUENCY;
            this.colFrequency.FieldName = "frequency";
            this.colFrequency.Name = "colFrequency";
            this.colFrequency.OptionsColumn.AllowEdit = false;
            this.colFrequency.OptionsColumn.ReadOnly = true;
            this.colFrequency.Width = 35;
            // 
            // colUnit
            // 
            this.colUnit.AppearanceCell.Options.UseTextOptions = true;
            this.colUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnit.Caption = GlobalStringKey_Common.LANG_UNIT;
            this.colUnit.FieldName = "unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.AllowEdit = false;
            this.colUnit.Width = 121;
            // 
            // colMyIndex
            // 
            this.colMyIndex.AppearanceCell.Options.UseTextOptions = true;
            this.colMyIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMyIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.colMyIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMyIndex.Caption = GlobalStringKey_Common.LANG_SERIAL_NUMBER;
            this.colMyIndex.FieldName = "myIndex";
            this.colMyIndex.Name = "colMyIndex";
            this.colMyIndex.OptionsColumn.AllowEdit = false;
            this.colMyIndex.OptionsColumn.ReadOnly = true;
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = GlobalStringKey_Common.LANG_INFO_TYPE;
            this.colTypeName.Name = "colTypeName";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripbtnCheckAll,
            this.toolStripbtnUncheckAll,
            this.toolStripSeparator1,
            this.toolStripbtnUp,
            this.toolStripbtnDown,
            this.toolStripSeparator2,
            this.toolStripbtnDelete,
            this.toolStripbtnShowData,
            this.toolStripbtnTitles,
            this.toolStripbtnDateRange,
            this.toolStripbtnSort,
            this.toolStripbtnClean,
            this.toolStripDropDownCompute});
            this.toolStrip1.Location = new System.Drawing.Point(389, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(741, 32);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripbtnCheckAll
            // 
            this.toolStripbtnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnCheckAll.Image")));
            this.toolStripbtnCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnCheckAll.Name = "toolStripbtnCheckAll";
            this.toolStripbtnCheckAll.Size = new System.Drawing.Size(36, 29);
            this.toolStripbtnCheckAll.Text = "All";
            this.toolStripbtnCheckAll.Click += new System.EventHandler(this.toolStripbtnCheckAll_Click);
            // 
            // toolStripbtnUncheckAll
            // 
            this.toolStripbtnUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnUncheckAll.Image")));
            this.toolStripbtnUncheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnUncheckAll.Name = "toolStripbtnUncheckAll";
            this.toolStripbtnUncheckAll.Size = new System.Drawing.Size(60, 29);
            this.toolStripbtnUncheckAll.Text = "Uncheck";
            this.toolStripbtnUncheckAll.Click += new System.EventHandler(this.toolStripbtnUncheckAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripbtnUp
            // 
            this.toolStripbtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripbtnUp.Image = global::LanvoVia.Properties.Resources.MoveUp;
            this.toolStripbtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnUp.Name = "toolStripbtnUp";
            this.toolStripbtnUp.Size = new System.Drawing.Size(23, 29);
            this.toolStripbtnUp.Text = "Up";
            this.toolStripbtnUp.Click += new System.EventHandler(this.btnIndicatorUp_Click);
            // 
            // toolStripbtnDown
            // 
            this.toolStripbtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripbtnDown.Image = global::LanvoVia.Properties.Resources.MoveDown;
            this.toolStripbtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnDown.Name = "toolStripbtnDown";
            this.toolStripbtnDown.Size = new System.Drawing.Size(23, 29);
            this.toolStripbtnDown.Text = "Down";
            this.toolStripbtnDown.Click += new System.EventHandler(this.btnIndicatorDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripbtnDelete
            // 
            this.toolStripbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnDelete.Image")));
            this.toolStripbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnDelete.Name = "toolStripbtnDelete";
            this.toolStripbtnDelete.Size = new System.Drawing.Size(60, 29);
            this.toolStripbtnDelete.Text = "Delete";
            this.toolStripbtnDelete.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // toolStripbtnShowData
            // 
            this.toolStripbtnShowData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnShowData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnShowData.Image")));
            this.toolStripbtnShowData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnShowData.Name = "toolStripbtnShowData";
            this.toolStripbtnShowData.Size = new System.Drawing.Size(67, 29);
            this.toolStripbtnShowData.Text = "Library";
            this.toolStripbtnShowData.Click += new System.EventHandler(this.toolStripbtnShowData_Click);
            // 
            // toolStripbtnTitles
            // 
            this.toolStripbtnTitles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnTitles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnTitles.Image")));
            this.toolStripbtnTitles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnTitles.Name = "toolStripbtnTitles";
            this.toolStripbtnTitles.Size = new System.Drawing.Size(60, 29);
            this.toolStripbtnTitles.Text = "Titles";
            this.toolStripbtnTitles.Click += new System.EventHandler(this.toolStripbtnTitles_Click);
            // 
            // toolStripbtnDateRange
            // 
            this.toolStripbtnDateRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnDateRange.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnDateRange.Image")));
            this.toolStripbtnDateRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnDateRange.Name = "toolStripbtnDateRange";
            this.toolStripbtnDateRange.Size = new System.Drawing.Size(84, 29);
            this.toolStripbtnDateRange.Text = "Date range";
            this.toolStripbtnDateRange.Click += new System.EventHandler(this.toolStripbtnDateRange_Click);
            // 
            // toolStripbtnSort
            // 
            this.toolStripbtnSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnSort.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnSort.Image")));
            this.toolStripbtnSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnSort.Name = "toolStripbtnSort";
            this.toolStripbtnSort.Size = new System.Drawing.Size(84, 29);
            this.toolStripbtnSort.Text = "Data sort";
            this.toolStripbtnSort.Click += new System.EventHandler(this.toolStripbtnSort_Click);
            // 
            // toolStripbtnClean
            // 
            this.toolStripbtnClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripbtnClean.Image = ((System.Drawing.Image)(resources.GetObject("toolStripbtnClean.Image")));
            this.toolStripbtnClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripbtnClean.Name = "toolStripbtnClean";
            this.toolStripbtnClean.Size = new System.Drawing.Size(36, 29);
            this.toolStripbtnClean.Text = "Apply";
            this.toolStripbtnClean.Visible = false;
            this.toolStripbtnClean.Click += new System.EventHandler(this.toolStripbtnClean_Click);
            // 
            // toolStripDropDownCompute
            // 
            this.toolStripDropDownCompute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownCompute.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuFreqConversion,
            this.toolStripMenuComputation});
            this.toolStripDropDownCompute.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownCompute.Image")));
            this.toolStripDropDownCompute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownCompute.Name = "toolStripDropDownCompute";
            this.toolStripDropDownCompute.Size = new System.Drawing.Size(69, 29);
            this.toolStripDropDownCompute.Text = "Compute";
            // 
            // toolStripMenuFreqConversion
            // 
            this.toolStripMenuFreqConversion.Name = "toolStripMenuFreqConversion";
            this.toolStripMenuFreqConversion.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuFreqConversion.Text = "Frequency conversion";
            this.toolStripMenuFreqConversion.Click += new System.EventHandler(this.toolStripMenuFreqConversion_Click);
            // 
            // toolStripMenuComputation
            // 
            this.toolStripMenuComputation.Name = "toolStripMenuComputation";
            this.toolStripMenuComputation.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuComputation.Text = "Indicator computation";
            this.toolStripMenuComputation.Click += new System.EventHandler(this.toolStripMenuComputation_Click);
            // 
            // treeList1
            // 
            this.treeList1.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeList1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Red;
            this.treeList1.Appearance.FocusedRow.Options.UseFont = true;
            this.treeList1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeList1.Caption = "Indicator blocks";
            this.treeList1.CaptionHeight = 20;
            this.treeList1.Location = new System.Drawing.Point(5, 5);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowCaption = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.Size = new System.Drawing.Size(380, 486);
            this.treeList1.TabIndex = 9;
            this.treeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCheckNode);
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.Click += new System.EventHandler(this.treeList1_Click);
            this.treeList1.DoubleClick += new System.EventHandler(this.treeList1_DoubleClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barListItem1)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barListItem1
            // 
            this.barListItem1.Caption = "barListItem1";
            this.barListItem1.Id = 0;
            this.barListItem1.Name = "barListItem1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barListItem1,
            this.barOk,
            this.barClose,
            this.barButtonItem3,
            this.barSubOther,
            this.barResetAll});
            this.barManager1.MaxItemId = 6;
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barOk, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barClose, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubOther)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.barMain.OptionsBar.DisableClose = true;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawBorder = false;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.MinHeight = 30;
            this.barMain.Text = "Tools";
            // 
            // barOk
            // 
            this.barOk.Caption = "OK";
            this.barOk.Id = 1;
            this.barOk.Name = "barOk";
            this.barOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOk_ItemClick);
            // 
            // barClose
            // 
            this.barClose.Caption = "Close";
            this.barClose.Id = 2;
            this.barClose.Name = "barClose";
            this.barClose.Size = new System.Drawing.Size(0, 30);
            this.barClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClose_ItemClick);
            // 
            // barSubOther
            // 
            this.barSubOther.Caption = "More";
            this.barSubOther.Id = 4;
            this.barSubOther.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barResetAll)});
            this.barSubOther.Name = "barSubOther";
            // 
            // barResetAll
            // 
            this.barResetAll.Caption = "Check all indicators";
            this.barResetAll.Id = 5;
            this.barResetAll.Name = "barResetAll";
            this.barResetAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barResetAll_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1135, 30);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 774);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1135, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 30);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 744);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1135, 30);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 744);
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.docPanelInfo});
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // docPanelInfo
            // 
            this.docPanelInfo.Controls.Add(this.dockPanelContainer);
            this.docPanelInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.docPanelInfo.FloatLocation = new System.Drawing.Point(1017, 889);
            this.docPanelInfo.FloatSize = new System.Drawing.Size(338, 609);
            this.docPanelInfo.ID = new System.Guid("6b1f2c3d-4e5a-4b6c-8d7e-9f0a1b2c3d4e");
            this.docPanelInfo.Location = new System.Drawing.Point(-32768, -32768);
            this.docPanelInfo.Name = "docPanelInfo";
            this.docPanelInfo.Options.AllowDockAsTabbedDocument = false;
            this.docPanelInfo.Options.AllowDockBottom = false;
            this.docPanelInfo.Options.AllowDockFill = false;
            this.docPanelInfo.Options.AllowDockLeft = false;
            this.docPanelInfo.Options.AllowDockRight = false;
            this.docPanelInfo.Options.AllowDockTop = false;
            this.docPanelInfo.Options.ShowMaximizeButton = false;
            this.docPanelInfo.OriginalSize = new System.Drawing.Size(200, 200);
            this.docPanelInfo.SavedIndex = 0;
            this.docPanelInfo.Size = new System.Drawing.Size(338, 609);
            this.docPanelInfo.Text = "Indicator library";
            this.docPanelInfo.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.docPanelInfo.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docPanelInfo_VisibilityChanged);
            // 
            // dockPanelContainer
            // 
            this.dockPanelContainer.Controls.Add(this.progressPanel);
            this.dockPanelContainer.Controls.Add(this.xtraTabControl1);
            this.dockPanelContainer.Location = new System.Drawing.Point(4, 24);
            this.dockPanelContainer.Name = "dockPanelContainer";
            this.dockPanelContainer.Size = new System.Drawing.Size(330, 581);
            this.dockPanelContainer.TabIndex = 0;
            // 
            // progressPanel
            // 
            this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.Location = new System.Drawing.Point(103, 215);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(180, 50);
            this.progressPanel.TabIndex = 2;
            this.progressPanel.Text = "progressPanel";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageQuota;
            this.xtraTabControl1.Size = new System.Drawing.Size(330, 581);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageQuota});
            // 
            // xtraTabPageQuota
            // 
            this.xtraTabPageQuota.Controls.Add(this.layoutControlQuota);
            this.xtraTabPageQuota.Name = "xtraTabPageQuota";
            this.xtraTabPageQuota.Size = new System.Drawing.Size(324, 552);
            this.xtraTabPageQuota.Text = "Indicators";
            // 
            // layoutControlQuota
            // 
            this.layoutControlQuota.AllowCustomization = false;
            this.layoutControlQuota.Controls.Add(this.treeListType);
            this.layoutControlQuota.Controls.Add(this.selectedInfo);
            this.layoutControlQuota.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlQuota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlQuota.Name = "layoutControlQuota";
            this.layoutControlQuota.Root = this.layoutControlGroupQuota;
            this.layoutControlQuota.Size = new System.Drawing.Size(324, 552);
            this.layoutControlQuota.TabIndex = 1;
            this.layoutControlQuota.Text = "layoutControl1";
            // 
            // treeListType
            // 
            this.treeListType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumnWithIsQuota,
            this.treeListColumnOtherInfo});
            this.treeListType.Location = new System.Drawing.Point(4, 28);
            this.treeListType.Name = "treeListType";
            this.treeListType.OptionsBehavior.ReadOnly = true;
            this.treeListType.OptionsCustomization.AllowFilter = false;
            this.treeListType.OptionsView.ShowColumns = false;
            this.treeListType.OptionsView.ShowIndicator = false;
            this.treeListType.Size = new System.Drawing.Size(316, 520);
            this.treeListType.TabIndex = 0;
            this.treeListType.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeListType_VirtualTreeGetChildNodes);
            this.treeListType.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.treeListType_VirtualTreeGetCellValue);
            this.treeListType.DoubleClick += new System.EventHandler(this.treeListType_DoubleClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = GlobalStringKey_Common.LANG_INFO_TYPE;
            this.treeListColumn1.FieldName = "QuotaName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumnWithIsQuota
            // 
            this.treeListColumnWithIsQuota.Caption = "IsQuota";
            this.treeListColumnWithIsQuota.FieldName = "IsQuota";
            this.treeListColumnWithIsQuota.MinWidth = 16;
            this.treeListColumnWithIsQuota.Name = "treeListColumnWithIsQuota";
            this.treeListColumnWithIsQuota.Width = 16;
            // 
            // treeListColumnOtherInfo
            // 
            this.treeListColumnOtherInfo.Caption = "OtherInfo";
            this.treeListColumnOtherInfo.FieldName = "OtherInfo";
            this.treeListColumnOtherInfo.Name = "treeListColumnOtherInfo";
            // 
            // selectedInfo
            // 
            this.selectedInfo.EditValue = "";
            this.selectedInfo.Location = new System.Drawing.Point(4, 4);
            this.selectedInfo.Name = "selectedInfo";
            this.selectedInfo.Properties.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.selectedInfo.Properties.Appearance.Options.UseForeColor = true;
            this.selectedInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.selectedInfo.Properties.NullText = "";
            this.selectedInfo.Properties.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.selectedInfo.Properties.ShowClearButton = false;
            this.selectedInfo.Properties.ShowFooter = false;
            this.selectedInfo.Size = new System.Drawing.Size(316, 20);
            this.selectedInfo.StyleController = this.layoutControlQuota;
            this.selectedInfo.TabIndex = 5;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colQuotaID,
            this.colQuotaCode,
            this.colOtherInfo});
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsCustomization.AllowSort = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsFind.ShowClearButton = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsHint.ShowFooterHints = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsMenu.EnableFooterMenu = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsPrint.PrintFooter = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsPrint.PrintGroupFooter = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsPrint.PrintHorzLines = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowIndicator = false;
            this.repositoryItemSearchLookUpEdit1View.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.repositoryItemSearchLookUpEdit1View_RowCellClick);
            // 
            // colQuotaID
            // 
            this.colQuotaID.Caption = GlobalStringKey_Common.LANG_INDICATOR;
            this.colQuotaID.FieldName = "QuotaName";
            this.colQuotaID.Name = "colQuotaID";
            this.colQuotaID.Visible = true;
            this.colQuotaID.VisibleIndex = 0;
            this.colQuotaID.Width = 347;
            // 
            // colQuotaCode
            // 
            this.colQuotaCode.Caption = GlobalStringKey_Common.LANG_CODE;
            this.colQuotaCode.FieldName = "TypeCode";
            this.colQuotaCode.Name = "QuotaName";
            this.colQuotaCode.Visible = true;
            this.colQuotaCode.VisibleIndex = 1;
            // 
            // colOtherInfo
            // 
            this.colOtherInfo.Caption = GlobalStringKey_Common.LANG_CODE;
            this.colOtherInfo.FieldName = "OtherInfo";
            this.colOtherInfo.Name = "colOtherInfo";
            this.colOtherInfo.Width = 100;
            // 
            // layoutControlGroupQuota
            // 
            this.layoutControlGroupQuota.CustomizationFormText = "layoutControlGroupQuota";
            this.layoutControlGroupQuota.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupQuota.GroupBordersVisible = false;
            this.layoutControlGroupQuota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTreeType,
            this.layoutItemSearch});
            this.layoutControlGroupQuota.Name = "layoutControlGroupQuota";
            this.layoutControlGroupQuota.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupQuota.Size = new System.Drawing.Size(324, 552);
            this.layoutControlGroupQuota.TextVisible = false;
            // 
            // layoutItemTreeType
            // 
            this.layoutItemTreeType.Control = this.treeListType;
            this.layoutItemTreeType.Location = new System.Drawing.Point(0, 24);
            this.layoutItemTreeType.Name = "layoutItemTreeType";
            this.layoutItemTreeType.Size = new System.Drawing.Size(320, 524);
            this.layoutItemTreeType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTreeType.TextVisible = false;
            // 
            // layoutItemSearch
            // 
            this.layoutItemSearch.Control = this.selectedInfo;
            this.layoutItemSearch.Location = new System.Drawing.Point(0, 0);
            this.layoutItemSearch.Name = "layoutItemSearch";
            this.layoutItemSearch.Size = new System.Drawing.Size(320, 24);
            this.layoutItemSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSearch.TextVisible = false;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Check all indicators";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.layoutControl3);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 447, 450, 400);
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(324, 552);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl1";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Location = new System.Drawing.Point(2, 2);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(320, 548);
            this.layoutControl3.TabIndex = 4;
            this.layoutControl3.Text = "layoutControl1";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(320, 548);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemInner});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(324, 552);
            // 
            // layoutItemInner
            // 
            this.layoutItemInner.Control = this.layoutControl3;
            this.layoutItemInner.Location = new System.Drawing.Point(0, 0);
            this.layoutItemInner.Name = "layoutItemInner";
            this.layoutItemInner.Size = new System.Drawing.Size(324, 552);
            this.layoutItemInner.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemInner.TextVisible = false;
            // 
            // layoutControlGroupSpare
            // 
            this.layoutControlGroupSpare.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSpare.GroupBordersVisible = false;
            this.layoutControlGroupSpare.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSpare.Name = "layoutControlGroupSpare";
            this.layoutControlGroupSpare.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupSpare.Size = new System.Drawing.Size(324, 552);
            this.layoutControlGroupSpare.TextVisible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.richTextBoxLeft);
            this.layoutControl1.Controls.Add(this.richTextBoxRight);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.toolStrip1);
            this.layoutControl1.Controls.Add(this.treeList1);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 30);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1135, 744);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // richTextBoxLeft
            // 
            this.richTextBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxLeft.Location = new System.Drawing.Point(5, 495);
            this.richTextBoxLeft.Name = "richTextBoxLeft";
            this.richTextBoxLeft.Size = new System.Drawing.Size(380, 207);
            this.richTextBoxLeft.TabIndex = 17;
            this.richTextBoxLeft.Text = "";
            // 
            // richTextBoxRight
            // 
            this.richTextBoxRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxRight.Location = new System.Drawing.Point(389, 542);
            this.richTextBoxRight.Name = "richTextBoxRight";
            this.richTextBoxRight.ReadOnly = true;
            this.richTextBoxRight.Size = new System.Drawing.Size(741, 160);
            this.richTextBoxRight.TabIndex = 15;
            this.richTextBoxRight.Text = "";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(5, 706);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(1125, 33);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTree,
            this.layoutItemGrid,
            this.layoutItemToolStrip,
            this.layoutItemOk,
            this.layoutItemRight,
            this.layoutItemLeft});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1135, 744);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemTree
            // 
            this.layoutItemTree.Control = this.treeList1;
            this.layoutItemTree.Location = new System.Drawing.Point(0, 0);
            this.layoutItemTree.Name = "layoutItemTree";
            this.layoutItemTree.Size = new System.Drawing.Size(384, 490);
            this.layoutItemTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTree.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl1;
            this.layoutItemGrid.Location = new System.Drawing.Point(384, 36);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(745, 501);
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemToolStrip
            // 
            this.layoutItemToolStrip.Control = this.toolStrip1;
            this.layoutItemToolStrip.Location = new System.Drawing.Point(384, 0);
            this.layoutItemToolStrip.MaxSize = new System.Drawing.Size(0, 36);
            this.layoutItemToolStrip.MinSize = new System.Drawing.Size(104, 36);
            this.layoutItemToolStrip.Name = "layoutItemToolStrip";
            this.layoutItemToolStrip.Size = new System.Drawing.Size(745, 36);
            this.layoutItemToolStrip.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemToolStrip.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemToolStrip.TextVisible = false;
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOk;
            this.layoutItemOk.Location = new System.Drawing.Point(0, 701);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutItemOk.MinSize = new System.Drawing.Size(24, 37);
            this.layoutItemOk.Name = "layoutItemOk";
            this.layoutItemOk.Size = new System.Drawing.Size(1129, 37);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemRight
            // 
            this.layoutItemRight.Control = this.richTextBoxRight;
            this.layoutItemRight.Location = new System.Drawing.Point(384, 537);
            this.layoutItemRight.Name = "layoutItemRight";
            this.layoutItemRight.Size = new System.Drawing.Size(745, 164);
            this.layoutItemRight.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemRight.TextVisible = false;
            // 
            // layoutItemLeft
            // 
            this.layoutItemLeft.Control = this.richTextBoxLeft;
            this.layoutItemLeft.Location = new System.Drawing.Point(0, 490);
            this.layoutItemLeft.Name = "layoutItemLeft";
            this.layoutItemLeft.Size = new System.Drawing.Size(384, 211);
            this.layoutItemLeft.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemLeft.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(337, 2);
            // 
            // mvvmContext1
            // 
            this.mvvmContext1.ContainerControl = this;
            this.mvvmContext1.ViewModelType = typeof(EVRIVOQuotaDataViewModel);
            // 
            // popupMenu2
            // 
            this.popupMenu2.Name = "popupMenu2";
            // 
            // EVRIVOIndicatorEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 774);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.LookAndFeel.SkinName = "Office 2019 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MinimizeBox = false;
            this.Name = "EVRIVOIndicatorEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indicator Edit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IndicatorEdit_Closing);
            this.Load += new System.EventHandler(this.EVRIVOIndicatorEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkDelete)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.docPanelInfo.ResumeLayout(false);
            this.dockPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageQuota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlQuota)).EndInit();
            this.layoutControlQuota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTreeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSpare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemToolStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container for the components created with it. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// View of the selected indicators. MultiSelect is on, and its sort, row-count, menu and
        /// focus events renumber or refresh the rows.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Bound to checkState and editable. DoOk exports only the rows checked here.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCheckState;
        /// <summary>
        /// Hyperlink editor whose Click deletes the selected rows through
        /// repositoryItemButtonDelete_Click.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaName;
        /// <summary>
        /// Bound to quotaId. It is in the view but not marked visible.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaId;
        private DevExpress.XtraGrid.Columns.GridColumn colDataLatest;
        private DevExpress.XtraGrid.Columns.GridColumn colDataStart;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeShow;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colRealId;
        private DevExpress.XtraGrid.Columns.GridColumn colFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colMyIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripbtnCheckAll;
        private System.Windows.Forms.ToolStripButton toolStripbtnUncheckAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripbtnUp;
        private System.Windows.Forms.ToolStripButton toolStripbtnDown;
        /// <summary>
        /// The block tree, with sheets as roots and blocks as children, built by BuildBlockTree.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripbtnTitles;
        /// <summary>
        /// Starts invisible. Its Click runs toolStripbtnClean_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripbtnClean;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarListItem barListItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ToolStripButton toolStripbtnDateRange;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem barOk;
        private DevExpress.XtraBars.BarButtonItem barClose;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTree;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripbtnSort;
        private System.Windows.Forms.ToolStripButton toolStripbtnDelete;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        /// <summary>
        /// Read-only box showing the selected block's settings.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBoxRight;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRight;
        private DevExpress.XtraBars.BarSubItem barSubOther;
        private DevExpress.XtraBars.BarButtonItem barResetAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        /// <summary>
        /// Lists the names of the block's rows, and is rewritten by several handlers.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBoxLeft;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLeft;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        /// <summary>
        /// Floating library panel, hidden at start. Making it visible starts the library load.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel docPanelInfo;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelContainer;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageQuota;
        /// <summary>
        /// Library tree filled on demand through its VirtualTreeGetChildNodes and
        /// VirtualTreeGetCellValue handlers.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListType;
        /// <summary>
        /// Name column of the library tree. Its FieldName is QuotaName.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraLayout.LayoutControl layoutControlQuota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupQuota;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTreeType;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Holds IsQuota, read back as an int by the double-click handler.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnWithIsQuota;
        /// <summary>
        /// Holds the TypeCode, read back as the id by the double-click handler.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnOtherInfo;
        /// <summary>
        /// Progress panel that ShowLoading shows and hides.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSearch;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSpare;
        /// <summary>
        /// MVVM context whose view-model type is EVRIVOQuotaDataViewModel.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext1;
        /// <summary>
        /// Search box over the library. Its popup is repositoryItemSearchLookUpEdit1View.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit selectedInfo;
        /// <summary>
        /// Popup grid of the search box. A click on one of its rows adds that indicator.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemInner;
        private System.Windows.Forms.ToolStripButton toolStripbtnShowData;
        /// <summary>
        /// Name column of the popup, found by its Name colQuotaID.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaID;
        private DevExpress.XtraGrid.Columns.GridColumn colOtherInfo;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownCompute;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuFreqConversion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuComputation;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        /// <summary>
        /// Code column of the popup, bound to TypeCode. Its Name is "QuotaName", and that Name is
        /// what ColumnByName matches.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaCode;
    }
}

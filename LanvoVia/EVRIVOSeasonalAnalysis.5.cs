/*
 * Builds the form's controls: a left panel with a scenario lookup, a button and a tree list, and a
 * right area with the main grid, a toolbar, a status strip and a second grid. Two bar managers
 * hold the menus, and an MVVM context binds view-model properties to status labels and menu items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraWaitForm;
using GalmeDor;

namespace LanvoVia
{
    public partial class EVRIVOSeasonalAnalysis : XtraForm
    {
        /// <summary>
        /// Every BeginInit or SuspendLayout call above the property setup is paired with an EndInit
        /// or ResumeLayout at the end, so layout runs only once all settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRIVOSeasonalAnalysis));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions repositoryItemButtonEdit1_ButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject repositoryItemButtonEdit1_SerializableAppearanceNormal = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject repositoryItemButtonEdit1_SerializableAppearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject repositoryItemButtonEdit1_SerializableAppearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject repositoryItemButtonEdit1_SerializableAppearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.md_fileExplorer = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.nonPrjButton = new DevExpress.XtraEditors.SimpleButton();
            this.nonPrjTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nonPrjTreeList_folderNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nonPrjTreeList_folderScenarioNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nonPrjTreeList_folderScenarioPrjGuidTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.nonPrjTreeList_folderScenarioGuidTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemGridLookUpEdit1 = new CustomEditors.ScenarioGridLookUpEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(components);
            this.mnu_act_top = new DevExpress.XtraBars.Bar();
            this.mnu_cmpttmn = new DevExpress.XtraBars.BarSubItem();
            this.mnu_seasonCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_monthCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_weekCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_stacCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_cbnCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_regRowColName = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_cbnDayCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_indcproj = new DevExpress.XtraBars.BarSubItem();
            this.mnu_prsCntrend = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_regrsCntrend = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_indc4Week = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_indcSchdlSpr = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_indcWthrRelatExpl = new DevExpress.XtraBars.BarSubItem();
            this.mnu_prsWetherAnalys = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_regrsWetherAnalys = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_dayCalc = new DevExpress.XtraBars.BarSubItem();
            this.mnu_prjectOving = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_allPrjectMoving = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_schdlDayCalc = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_bot = new DevExpress.XtraBars.Bar();
            this.mnu_dock_bot = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnu_userMenu = new DevExpress.XtraBars.BarToolbarsListItem();
            this.mnu_initMenu = new DevExpress.XtraBars.BarToolbarsListItem();
            this.mnu_view = new DevExpress.XtraBars.BarSubItem();
            this.mnu_viewProjInfo = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_viewGrid = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_progressBarDisableCancel = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_execute = new DevExpress.XtraBars.BarSubItem();
            this.mnu_inputCheck = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_inputEdit = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_resultDataRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_exptExcel = new DevExpress.XtraBars.BarListItem();
            this.mnu_smmdata = new DevExpress.XtraBars.BarSubItem();
            this.mnu_comlogList = new DevExpress.XtraBars.BarListItem();
            this.mnu_inputManager = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_csvExport = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_userDisp = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_setting = new DevExpress.XtraBars.BarSubItem();
            this.mnu_userDefineMenu = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_initSet = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help = new DevExpress.XtraBars.BarSubItem();
            this.mnu_version = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_indcWthrCmpss = new DevExpress.XtraBars.BarSubItem();
            this.mnu_regrsWthrCmpss = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_indices4WK_wrtr = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_indices4WK_wrtr_asnp = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_cmpttmn_tmn = new DevExpress.XtraBars.BarSubItem();
            this.mnu_close = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_rscvPrj_u = new DevExpress.XtraBars.BarCheckItem();
            this.actionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.viewLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layout_nonPrjTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout_scenarioBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layout_selActPrjctButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.myTabBottom = new System.Windows.Forms.SplitContainer();
            this.mainGrid = new DevExpress.XtraGrid.GridControl();
            this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mainGrid_IndicatorObjectNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_contentGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_gridControlclosupBtn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.mainGrid_timeUnitTypeIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_quotaValueStringGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_cumulateQuotaValueStringGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_timeQuotaTypeIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_rspnbPartyIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_displayStringGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_cumulateDisplayStringGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_qutaIemIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_sourceDataGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_remarkGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_updateUserGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainGrid_PrdInformationGridColum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainflatlist = new System.Windows.Forms.ToolStrip();
            this.remove = new System.Windows.Forms.ToolStripButton();
            this.copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cut = new System.Windows.Forms.ToolStripButton();
            this.paste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.searchForward = new System.Windows.Forms.ToolStripButton();
            this.searchNext = new System.Windows.Forms.ToolStripButton();
            this.searchBackward = new System.Windows.Forms.ToolStripButton();
            this.searchPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.searchSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bntFnd = new System.Windows.Forms.ToolStripButton();
            this.bntRlt = new System.Windows.Forms.ToolStripButton();
            this.mainStatusStrip = new System.Windows.Forms.ToolStrip();
            this.statusLabel_selectedAll = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_selectedAllcount = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_slash1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_qutaQty = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_slash2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_qutaCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_firstSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_pmitStrQty = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_slash3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_pmitNumCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_secondSeparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_cmitStrQty = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_slash5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_cmitNumCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_slash6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel_cmitTrnsStrCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSplitButton_location = new System.Windows.Forms.ToolStripSplitButton();
            this.statusSplitButton_cumulateAlldown = new System.Windows.Forms.ToolStripSplitButton();
            this.mainSubIndicatorGrid = new DevExpress.XtraGrid.GridControl();
            this.mainSubIndicatorGrid_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mainSubIndicatorStatusStrip = new System.Windows.Forms.StatusStrip();
            this.managedWaitForm = new DevExpress.XtraWaitForm.ProgressPanel();
            this.repositoryActScenPopup = new DevExpress.XtraBars.PopupMenu(components);
            this.progress_step_1 = new DevExpress.XtraBars.BarButtonItem();
            this.progress_step_2 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_manager = new DevExpress.XtraBars.BarManager(components);
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.mnu_close_tmn = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_skinBarSubSkin = new DevExpress.XtraBars.BarSubItem();
            this.skinBarSubSkin = new DevExpress.XtraBars.SkinBarSubItem();
            this.mnu_bot_tmn = new DevExpress.XtraBars.Bar();
            this.evrivoSeasonalAnalysisBindingSource = new System.Windows.Forms.BindingSource(components);
            this.separator_prjAdd = new DevExpress.XtraLayout.SimpleSeparator();
            this.mInitAttributeViewModel = new DevExpress.Utils.MVVM.MVVMContext(components);
            this.bindingSourceSkin = new System.Windows.Forms.BindingSource(components);
            this.MInitAttributeViewModel = new DevExpress.Utils.MVVM.MVVMContext(components);
            this.repositoryActAutoPopup = new DevExpress.XtraBars.PopupMenu(components);
            this.tt_AccountsGrid_fixGridColumn = new System.Windows.Forms.ToolTip(components);
            this.nonPrjTreeView_scenarioRefreshButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.md_fileExplorer)).BeginInit();
            this.md_fileExplorer.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nonPrjTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_nonPrjTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_scenarioBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_selActPrjctButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myTabBottom)).BeginInit();
            this.myTabBottom.Panel1.SuspendLayout();
            this.myTabBottom.Panel2.SuspendLayout();
            this.myTabBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1)).BeginInit();
            this.mainflatlist.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSubIndicatorGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSubIndicatorGrid_view)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryActScenPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnu_manager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evrivoSeasonalAnalysisBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator_prjAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInitAttributeViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSkin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MInitAttributeViewModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryActAutoPopup)).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.md_fileExplorer);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.myTabBottom);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 343;
            // 
            // md_fileExplorer
            // 
            resources.ApplyResources(this.md_fileExplorer, "md_fileExplorer");
            this.md_fileExplorer.Name = "md_fileExplorer";
            this.md_fileExplorer.SelectedTabPage = this.xtraTabPage1;
            this.md_fileExplorer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nonPrjButton);
            this.layoutControl1.Controls.Add(this.nonPrjTreeList);
            this.layoutControl1.Controls.Add(this.repositoryItemGridLookUpEdit1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.viewLayout;
            // 
            // nonPrjButton
            // 
            this.nonPrjButton.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("nonPrjButton.Appearance.BorderColor")));
            this.nonPrjButton.Appearance.Options.UseBorderColor = true;
            this.nonPrjButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("nonPrjButton.ImageOptions.Image")));
            this.nonPrjButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.nonPrjButton, "nonPrjButton");
            this.nonPrjButton.Name = "nonPrjButton";
            this.nonPrjButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.nonPrjButton.StyleController = this.layoutControl1;
            this.nonPrjButton.TabStop = false;
            this.nonPrjButton.Click += new System.EventHandler(this.nonPrjButton_Click);
            // 
            // nonPrjTreeList
            // 
            this.nonPrjTreeList.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("nonPrjTreeList.Appearance.FocusedCell.BackColor")));
            this.nonPrjTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.nonPrjTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nonPrjTreeList_folderNameTreeListColumn,
            this.nonPrjTreeList_folderScenarioNameTreeListColumn,
            this.nonPrjTreeList_folderScenarioPrjGuidTreeListColumn,
            this.nonPrjTreeList_folderScenarioGuidTreeListColumn});
            this.nonPrjTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.nonPrjTreeList, "nonPrjTreeList");
            this.nonPrjTreeList.Name = "nonPrjTreeList";
            this.nonPrjTreeList.OptionsBehavior.ReadOnly = true;
            this.nonPrjTreeList.OptionsCustomization.AllowFilter = false;
            this.nonPrjTreeList.OptionsView.ShowColumns = false;
            this.nonPrjTreeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.nonPrjTreeList_PopupMenuShowing);
            this.nonPrjTreeList.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.nonPrjTreeList_VirtualTreeGetChildNodes);
            this.nonPrjTreeList.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.nonPrjTreeList_VirtualTreeGetCellValue);
            this.nonPrjTreeList.DoubleClick += new System.EventHandler(this.nonPrjTreeList_DoubleClick);
            // 
            // nonPrjTreeList_folderNameTreeListColumn
            // 
            resources.ApplyResources(this.nonPrjTreeList_folderNameTreeListColumn, "nonPrjTreeList_folderNameTreeListColumn");
            this.nonPrjTreeList_folderNameTreeListColumn.FieldName = "FolderName";
            this.nonPrjTreeList_folderNameTreeListColumn.Name = "nonPrjTreeList_folderNameTreeListColumn";
            this.nonPrjTreeList_folderNameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nonPrjTreeList_folderNameTreeListColumn.OptionsColumn.ReadOnly = true;
            // 
            // nonPrjTreeList_folderScenarioNameTreeListColumn
            // 
            resources.ApplyResources(this.nonPrjTreeList_folderScenarioNameTreeListColumn, "nonPrjTreeList_folderScenarioNameTreeListColumn");
            this.nonPrjTreeList_folderScenarioNameTreeListColumn.FieldName = "FolderScenarioName";
            this.nonPrjTreeList_folderScenarioNameTreeListColumn.Name = "nonPrjTreeList_folderScenarioNameTreeListColumn";
            // 
            // nonPrjTreeList_folderScenarioPrjGuidTreeListColumn
            // 
            resources.ApplyResources(this.nonPrjTreeList_folderScenarioPrjGuidTreeListColumn, "nonPrjTreeList_folderScenarioPrjGuidTreeListColumn");
            this.nonPrjTreeList_folderScenarioPrjGuidTreeListColumn.FieldName = "FolderScenarioPrjGuid";
            this.nonPrjTreeList_folderScenarioPrjGuidTreeListColumn.Name = "nonPrjTreeList_folderScenarioPrjGuidTreeListColumn";
            // 
            // nonPrjTreeList_folderScenarioGuidTreeListColumn
            // 
            resources.ApplyResources(this.nonPrjTreeList_folderScenarioGuidTreeListColumn, "nonPrjTreeList_folderScenarioGuidTreeListColumn");
            this.nonPrjTreeList_folderScenarioGuidTreeListColumn.FieldName = "FolderScenarioGuid";
            this.nonPrjTreeList_folderScenarioGuidTreeListColumn.Name = "nonPrjTreeList_folderScenarioGuidTreeListColumn";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemGridLookUpEdit1, "repositoryItemGridLookUpEdit1");
            this.repositoryItemGridLookUpEdit1.MenuManager = this.barManager1;
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemGridLookUpEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Appearance.ForeColor")));
            this.repositoryItemGridLookUpEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.repositoryItemGridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons"))), resources.GetString("repositoryItemGridLookUpEdit1.Properties.Buttons1"), ((int)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons2"))), ((bool)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons3"))), ((bool)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons4"))), ((bool)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons5"))), repositoryItemButtonEdit1_ButtonImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), repositoryItemButtonEdit1_SerializableAppearanceNormal, repositoryItemButtonEdit1_SerializableAppearanceHovered, repositoryItemButtonEdit1_SerializableAppearancePressed, repositoryItemButtonEdit1_SerializableAppearanceDisabled, resources.GetString("repositoryItemGridLookUpEdit1.Properties.Buttons6"), resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.Buttons9"))))});
            this.repositoryItemGridLookUpEdit1.Properties.NullText = resources.GetString("repositoryItemGridLookUpEdit1.Properties.NullText");
            this.repositoryItemGridLookUpEdit1.Properties.NullValuePrompt = resources.GetString("repositoryItemGridLookUpEdit1.Properties.NullValuePrompt");
            this.repositoryItemGridLookUpEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("repositoryItemGridLookUpEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.repositoryItemGridLookUpEdit1.Properties.ShowClearButton = false;
            this.repositoryItemGridLookUpEdit1.Properties.ShowFooter = false;
            this.repositoryItemGridLookUpEdit1.Properties.ShowNullValuePromptWhenFocused = true;
            this.repositoryItemGridLookUpEdit1.Properties.ShowPopupShadow = false;
            this.repositoryItemGridLookUpEdit1.Properties.View = this.actionGridView;
            this.repositoryItemGridLookUpEdit1.StyleController = this.layoutControl1;
            this.repositoryItemGridLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemGridLookUpEdit1_EditValueChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mnu_act_top,
            this.mnu_bot});
            this.barManager1.DockControls.Add(this.mnu_dock_bot);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnu_stacCalc,
            this.mnu_cbnCalc,
            this.mnu_userMenu,
            this.mnu_initMenu,
            this.mnu_view,
            this.mnu_viewProjInfo,
            this.mnu_viewGrid,
            this.mnu_cbnDayCalc,
            this.mnu_indcproj,
            this.mnu_prsCntrend,
            this.mnu_regrsCntrend,
            this.mnu_progressBarDisableCancel,
            this.mnu_execute,
            this.mnu_inputCheck,
            this.mnu_exptExcel,
            this.mnu_smmdata,
            this.mnu_comlogList,
            this.mnu_inputManager,
            this.mnu_csvExport,
            this.mnu_userDisp,
            this.mnu_setting,
            this.mnu_dayCalc,
            this.mnu_help,
            this.mnu_prjectOving,
            this.mnu_schdlDayCalc,
            this.mnu_version,
            this.mnu_cmpttmn,
            this.mnu_seasonCalc,
            this.mnu_monthCalc,
            this.mnu_indcWthrCmpss,
            this.mnu_regrsWthrCmpss,
            this.mnu_indices4WK_wrtr,
            this.mnu_indcWthrRelatExpl,
            this.mnu_indices4WK_wrtr_asnp,
            this.mnu_prsWetherAnalys,
            this.mnu_regrsWetherAnalys,
            this.mnu_inputEdit,
            this.mnu_indcSchdlSpr,
            this.mnu_userDefineMenu,
            this.mnu_initSet,
            this.mnu_cmpttmn_tmn,
            this.mnu_resultDataRefresh,
            this.mnu_close,
            this.mnu_weekCalc,
            this.mnu_indc4Week,
            this.mnu_regRowColName,
            this.mnu_allPrjectMoving,
            this.mnu_rscvPrj_u});
            this.barManager1.MaxItemId = 52;
            this.barManager1.StatusBar = this.mnu_bot;
            // 
            // mnu_act_top
            // 
            this.mnu_act_top.BarName = "mnu_act_top";
            this.mnu_act_top.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mnu_act_top.DockCol = 0;
            this.mnu_act_top.DockRow = 0;
            this.mnu_act_top.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnu_act_top.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_cmpttmn, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_stacCalc, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_cbnCalc, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_regRowColName),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_cbnDayCalc, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_indcproj, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_indc4Week, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_indcSchdlSpr, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_indcWthrRelatExpl, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mnu_dayCalc, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mnu_act_top.Offset = 1;
            this.mnu_act_top.OptionsBar.AllowQuickCustomization = false;
            this.mnu_act_top.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.mnu_act_top.OptionsBar.DisableClose = true;
            this.mnu_act_top.OptionsBar.DisableCustomization = true;
            this.mnu_act_top.OptionsBar.DrawBorder = false;
            this.mnu_act_top.OptionsBar.DrawDragBorder = false;
            this.mnu_act_top.OptionsBar.MinHeight = 40;
            resources.ApplyResources(this.mnu_act_top, "mnu_act_top");
            // 
            // mnu_cmpttmn
            // 
            resources.ApplyResources(this.mnu_cmpttmn, "mnu_cmpttmn");
            this.mnu_cmpttmn.Id = 26;
            this.mnu_cmpttmn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_cmpttmn.ImageOptions.Image")));
            this.mnu_cmpttmn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_seasonCalc),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_monthCalc),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_weekCalc)});
            this.mnu_cmpttmn.Name = "mnu_cmpttmn";
            // 
            // mnu_seasonCalc
            // 
            resources.ApplyResources(this.mnu_seasonCalc, "mnu_seasonCalc");
            this.mnu_seasonCalc.Id = 27;
            this.mnu_seasonCalc.Name = "mnu_seasonCalc";
            this.mnu_seasonCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_seasonCalc_ItemClick);
            // 
            // mnu_monthCalc
            // 
            resources.ApplyResources(this.mnu_monthCalc, "mnu_monthCalc");
            this.mnu_monthCalc.Id = 28;
            this.mnu_monthCalc.Name = "mnu_monthCalc";
            // 
            // mnu_weekCalc
            // 
            resources.ApplyResources(this.mnu_weekCalc, "mnu_weekCalc");
            this.mnu_weekCalc.Id = 44;
            this.mnu_weekCalc.Name = "mnu_weekCalc";
            // 
            // mnu_stacCalc
            // 
            resources.ApplyResources(this.mnu_stacCalc, "mnu_stacCalc");
            this.mnu_stacCalc.Id = 0;
            this.mnu_stacCalc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_stacCalc.ImageOptions.Image")));
            this.mnu_stacCalc.Name = "mnu_stacCalc";
            this.mnu_stacCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_stacCalc_ItemClick);
            // 
            // mnu_cbnCalc
            // 
            resources.ApplyResources(this.mnu_cbnCalc, "mnu_cbnCalc");
            this.mnu_cbnCalc.Id = 1;
            this.mnu_cbnCalc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_cbnCalc.ImageOptions.Image")));
            this.mnu_cbnCalc.Name = "mnu_cbnCalc";
            this.mnu_cbnCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_cbnCalc_ItemClick);
            // 
            // mnu_regRowColName
            // 
            resources.ApplyResources(this.mnu_regRowColName, "mnu_regRowColName");
            this.mnu_regRowColName.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.mnu_regRowColName.Id = 48;
            this.mnu_regRowColName.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.mnu_regRowColName.Name = "mnu_regRowColName";
            // 
            // mnu_cbnDayCalc
            // 
            resources.ApplyResources(this.mnu_cbnDayCalc, "mnu_cbnDayCalc");
            this.mnu_cbnDayCalc.Id = 7;
            this.mnu_cbnDayCalc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_cbnDayCalc.ImageOptions.Image")));
            this.mnu_cbnDayCalc.Name = "mnu_cbnDayCalc";
            this.mnu_cbnDayCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_cbnDayCalc_ItemClick);
            // 
            // mnu_indcproj
            // 
            resources.ApplyResources(this.mnu_indcproj, "mnu_indcproj");
            this.mnu_indcproj.Id = 8;
            this.mnu_indcproj.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indcproj.ImageOptions.Image")));
            this.mnu_indcproj.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_prsCntrend),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_regrsCntrend)});
            this.mnu_indcproj.Name = "mnu_indcproj";
            // 
            // mnu_prsCntrend
            // 
            this.mnu_prsCntrend.BindableChecked = true;
            resources.ApplyResources(this.mnu_prsCntrend, "mnu_prsCntrend");
            this.mnu_prsCntrend.Checked = true;
            this.mnu_prsCntrend.GroupIndex = 1;
            this.mnu_prsCntrend.Id = 9;
            this.mnu_prsCntrend.Name = "mnu_prsCntrend";
            // 
            // mnu_regrsCntrend
            // 
            resources.ApplyResources(this.mnu_regrsCntrend, "mnu_regrsCntrend");
            this.mnu_regrsCntrend.GroupIndex = 1;
            this.mnu_regrsCntrend.Id = 10;
            this.mnu_regrsCntrend.Name = "mnu_regrsCntrend";
            // 
            // mnu_indc4Week
            // 
            resources.ApplyResources(this.mnu_indc4Week, "mnu_indc4Week");
            this.mnu_indc4Week.Id = 45;
            this.mnu_indc4Week.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indc4Week.ImageOptions.Image")));
            this.mnu_indc4Week.Name = "mnu_indc4Week";
            this.mnu_indc4Week.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_indc4Week_ItemClick);
            // 
            // mnu_indcSchdlSpr
            // 
            resources.ApplyResources(this.mnu_indcSchdlSpr, "mnu_indcSchdlSpr");
            this.mnu_indcSchdlSpr.Id = 37;
            this.mnu_indcSchdlSpr.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indcSchdlSpr.ImageOptions.Image")));
            this.mnu_indcSchdlSpr.Name = "mnu_indcSchdlSpr";
            this.mnu_indcSchdlSpr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_indcSchdlSpr_ItemClick);
            // 
            // mnu_indcWthrRelatExpl
            // 
            resources.ApplyResources(this.mnu_indcWthrRelatExpl, "mnu_indcWthrRelatExpl");
            this.mnu_indcWthrRelatExpl.Id = 32;
            this.mnu_indcWthrRelatExpl.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indcWthrRelatExpl.ImageOptions.Image")));
            this.mnu_indcWthrRelatExpl.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_prsWetherAnalys),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_regrsWetherAnalys)});
            this.mnu_indcWthrRelatExpl.Name = "mnu_indcWthrRelatExpl";
            // 
            // mnu_prsWetherAnalys
            // 
            this.mnu_prsWetherAnalys.BindableChecked = true;
            resources.ApplyResources(this.mnu_prsWetherAnalys, "mnu_prsWetherAnalys");
            this.mnu_prsWetherAnalys.Checked = true;
            this.mnu_prsWetherAnalys.GroupIndex = 2;
            this.mnu_prsWetherAnalys.Id = 34;
            this.mnu_prsWetherAnalys.Name = "mnu_prsWetherAnalys";
            // 
            // mnu_regrsWetherAnalys
            // 
            resources.ApplyResources(this.mnu_regrsWetherAnalys, "mnu_regrsWetherAnalys");
            this.mnu_regrsWetherAnalys.GroupIndex = 2;
            this.mnu_regrsWetherAnalys.Id = 35;
            this.mnu_regrsWetherAnalys.Name = "mnu_regrsWetherAnalys";
            // 
            // mnu_dayCalc
            // 
            resources.ApplyResources(this.mnu_dayCalc, "mnu_dayCalc");
            this.mnu_dayCalc.Id = 21;
            this.mnu_dayCalc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_dayCalc.ImageOptions.Image")));
            this.mnu_dayCalc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_prjectOving),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_allPrjectMoving),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_schdlDayCalc)});
            this.mnu_dayCalc.Name = "mnu_dayCalc";
            // 
            // mnu_prjectOving
            // 
            resources.ApplyResources(this.mnu_prjectOving, "mnu_prjectOving");
            this.mnu_prjectOving.Id = 23;
            this.mnu_prjectOving.Name = "mnu_prjectOving";
            this.mnu_prjectOving.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_prjectOving_ItemClick);
            // 
            // mnu_allPrjectMoving
            // 
            resources.ApplyResources(this.mnu_allPrjectMoving, "mnu_allPrjectMoving");
            this.mnu_allPrjectMoving.Id = 49;
            this.mnu_allPrjectMoving.Name = "mnu_allPrjectMoving";
            this.mnu_allPrjectMoving.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_allPrjectMoving_ItemClick);
            // 
            // mnu_schdlDayCalc
            // 
            resources.ApplyResources(this.mnu_schdlDayCalc, "mnu_schdlDayCalc");
            this.mnu_schdlDayCalc.Id = 24;
            this.mnu_schdlDayCalc.Name = "mnu_schdlDayCalc";
            this.mnu_schdlDayCalc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_schdlDayCalc_ItemClick);
            // 
            // mnu_bot
            // 
            this.mnu_bot.BarName = "mnu_bot";
            this.mnu_bot.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.mnu_bot.DockCol = 0;
            this.mnu_bot.DockRow = 0;
            this.mnu_bot.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.mnu_bot.OptionsBar.AllowQuickCustomization = false;
            this.mnu_bot.OptionsBar.DrawDragBorder = false;
            this.mnu_bot.OptionsBar.Hidden = true;
            this.mnu_bot.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnu_bot, "mnu_bot");
            this.mnu_bot.Visible = false;
            // 
            // mnu_dock_bot
            // 
            this.mnu_dock_bot.CausesValidation = false;
            resources.ApplyResources(this.mnu_dock_bot, "mnu_dock_bot");
            this.mnu_dock_bot.Manager = this.barManager1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // mnu_userMenu
            // 
            resources.ApplyResources(this.mnu_userMenu, "mnu_userMenu");
            this.mnu_userMenu.Id = 2;
            this.mnu_userMenu.Name = "mnu_userMenu";
            // 
            // mnu_initMenu
            // 
            resources.ApplyResources(this.mnu_initMenu, "mnu_initMenu");
            this.mnu_initMenu.Id = 3;
            this.mnu_initMenu.Name = "mnu_initMenu";
            // 
            // mnu_view
            // 
            resources.ApplyResources(this.mnu_view, "mnu_view");
            this.mnu_view.Id = 4;
            this.mnu_view.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_viewProjInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_viewGrid)});
            this.mnu_view.Name = "mnu_view";
            // 
            // mnu_viewProjInfo
            // 
            resources.ApplyResources(this.mnu_viewProjInfo, "mnu_viewProjInfo");
            this.mnu_viewProjInfo.Id = 5;
            this.mnu_viewProjInfo.Name = "mnu_viewProjInfo";
            // 
            // mnu_viewGrid
            // 
            resources.ApplyResources(this.mnu_viewGrid, "mnu_viewGrid");
            this.mnu_viewGrid.Id = 6;
            this.mnu_viewGrid.Name = "mnu_viewGrid";
            // 
            // mnu_progressBarDisableCancel
            // 
            resources.ApplyResources(this.mnu_progressBarDisableCancel, "mnu_progressBarDisableCancel");
            this.mnu_progressBarDisableCancel.Id = 11;
            this.mnu_progressBarDisableCancel.Name = "mnu_progressBarDisableCancel";
            // 
            // mnu_execute
            // 
            resources.ApplyResources(this.mnu_execute, "mnu_execute");
            this.mnu_execute.Id = 12;
            this.mnu_execute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_execute.ImageOptions.Image")));
            this.mnu_execute.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_inputCheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_inputEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_resultDataRefresh)});
            this.mnu_execute.Name = "mnu_execute";
            // 
            // mnu_inputCheck
            // 
            resources.ApplyResources(this.mnu_inputCheck, "mnu_inputCheck");
            this.mnu_inputCheck.Id = 13;
            this.mnu_inputCheck.Name = "mnu_inputCheck";
            // 
            // mnu_inputEdit
            // 
            resources.ApplyResources(this.mnu_inputEdit, "mnu_inputEdit");
            this.mnu_inputEdit.Id = 36;
            this.mnu_inputEdit.Name = "mnu_inputEdit";
            // 
            // mnu_resultDataRefresh
            // 
            resources.ApplyResources(this.mnu_resultDataRefresh, "mnu_resultDataRefresh");
            this.mnu_resultDataRefresh.Id = 41;
            this.mnu_resultDataRefresh.Name = "mnu_resultDataRefresh";
            // 
            // mnu_exptExcel
            // 
            resources.ApplyResources(this.mnu_exptExcel, "mnu_exptExcel");
            this.mnu_exptExcel.Id = 14;
            this.mnu_exptExcel.Name = "mnu_exptExcel";
            // 
            // mnu_smmdata
            // 
            resources.ApplyResources(this.mnu_smmdata, "mnu_smmdata");
            this.mnu_smmdata.Id = 15;
            this.mnu_smmdata.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_comlogList)});
            this.mnu_smmdata.Name = "mnu_smmdata";
            // 
            // mnu_comlogList
            // 
            resources.ApplyResources(this.mnu_comlogList, "mnu_comlogList");
            this.mnu_comlogList.Id = 16;
            this.mnu_comlogList.Name = "mnu_comlogList";
            // 
            // mnu_inputManager
            // 
            resources.ApplyResources(this.mnu_inputManager, "mnu_inputManager");
            this.mnu_inputManager.Id = 17;
            this.mnu_inputManager.Name = "mnu_inputManager";
            // 
            // mnu_csvExport
            // 
            resources.ApplyResources(this.mnu_csvExport, "mnu_csvExport");
            this.mnu_csvExport.Id = 18;
            this.mnu_csvExport.Name = "mnu_csvExport";
            // 
            // mnu_userDisp
            // 
            this.mnu_userDisp.Id = 19;
            this.mnu_userDisp.Name = "mnu_userDisp";
            // 
            // mnu_setting
            // 
            resources.ApplyResources(this.mnu_setting, "mnu_setting");
            this.mnu_setting.Id = 20;
            this.mnu_setting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_setting.ImageOptions.Image")));
            this.mnu_setting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_userDefineMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_initSet)});
            this.mnu_setting.Name = "mnu_setting";
            // 
            // mnu_userDefineMenu
            // 
            resources.ApplyResources(this.mnu_userDefineMenu, "mnu_userDefineMenu");
            this.mnu_userDefineMenu.Id = 38;
            this.mnu_userDefineMenu.Name = "mnu_userDefineMenu";
            // 
            // mnu_initSet
            // 
            resources.ApplyResources(this.mnu_initSet, "mnu_initSet");
            this.mnu_initSet.Id = 39;
            this.mnu_initSet.Name = "mnu_initSet";
            // 
            // mnu_help
            // 
            resources.ApplyResources(this.mnu_help, "mnu_help");
            this.mnu_help.Id = 22;
            this.mnu_help.Name = "mnu_help";
            // 
            // mnu_version
            // 
            resources.ApplyResources(this.mnu_version, "mnu_version");
            this.mnu_version.Id = 25;
            this.mnu_version.Name = "mnu_version";
            // 
            // mnu_indcWthrCmpss
            // 
            resources.ApplyResources(this.mnu_indcWthrCmpss, "mnu_indcWthrCmpss");
            this.mnu_indcWthrCmpss.Id = 29;
            this.mnu_indcWthrCmpss.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indcWthrCmpss.ImageOptions.Image")));
            this.mnu_indcWthrCmpss.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu_regrsWthrCmpss)});
            this.mnu_indcWthrCmpss.Name = "mnu_indcWthrCmpss";
            // 
            // mnu_regrsWthrCmpss
            // 
            resources.ApplyResources(this.mnu_regrsWthrCmpss, "mnu_regrsWthrCmpss");
            this.mnu_regrsWthrCmpss.Id = 30;
            this.mnu_regrsWthrCmpss.Name = "mnu_regrsWthrCmpss";
            // 
            // mnu_indices4WK_wrtr
            // 
            resources.ApplyResources(this.mnu_indices4WK_wrtr, "mnu_indices4WK_wrtr");
            this.mnu_indices4WK_wrtr.Id = 31;
            this.mnu_indices4WK_wrtr.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_indices4WK_wrtr.ImageOptions.Image")));
            this.mnu_indices4WK_wrtr.Name = "mnu_indices4WK_wrtr";
            // 
            // mnu_indices4WK_wrtr_asnp
            // 
            resources.ApplyResources(this.mnu_indices4WK_wrtr_asnp, "mnu_indices4WK_wrtr_asnp");
            this.mnu_indices4WK_wrtr_asnp.Id = 33;
            this.mnu_indices4WK_wrtr_asnp.Name = "mnu_indices4WK_wrtr_asnp";
            // 
            // mnu_cmpttmn_tmn
            // 
            resources.ApplyResources(this.mnu_cmpttmn_tmn, "mnu_cmpttmn_tmn");
            this.mnu_cmpttmn_tmn.Id = 40;
            this.mnu_cmpttmn_tmn.Name = "mnu_cmpttmn_tmn";
            // 
            // mnu_close
            // 
            resources.ApplyResources(this.mnu_close, "mnu_close");
            this.mnu_close.Id = 43;
            this.mnu_close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnu_close.ImageOptions.Image")));
            this.mnu_close.Name = "mnu_close";
            this.mnu_close.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mnu_close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_prjectOving_ItemClick);
            // 
            // mnu_rscvPrj_u
            // 
            resources.ApplyResources(this.mnu_rscvPrj_u, "mnu_rscvPrj_u");
            this.mnu_rscvPrj_u.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.mnu_rscvPrj_u.Id = 51;
            this.mnu_rscvPrj_u.Name = "mnu_rscvPrj_u";
            this.mnu_rscvPrj_u.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_rscvPrj_u_CheckedChanged);
            // 
            // actionGridView
            // 
            this.actionGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.actionGridView.Name = "actionGridView";
            this.actionGridView.OptionsCustomization.AllowSort = false;
            this.actionGridView.OptionsFind.ShowClearButton = false;
            this.actionGridView.OptionsHint.ShowFooterHints = false;
            this.actionGridView.OptionsMenu.EnableColumnMenu = false;
            this.actionGridView.OptionsMenu.EnableFooterMenu = false;
            this.actionGridView.OptionsPrint.PrintFooter = false;
            this.actionGridView.OptionsPrint.PrintGroupFooter = false;
            this.actionGridView.OptionsPrint.PrintHorzLines = false;
            this.actionGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.actionGridView.OptionsView.ShowColumnHeaders = false;
            this.actionGridView.OptionsView.ShowGroupPanel = false;
            this.actionGridView.OptionsView.ShowIndicator = false;
            this.actionGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.actionGridView_RowCellClick);
            // 
            // viewLayout
            // 
            this.viewLayout.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.viewLayout.GroupBordersVisible = false;
            this.viewLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layout_nonPrjTreeList,
            this.layout_scenarioBtn,
            this.layout_selActPrjctButton});
            this.viewLayout.Location = new System.Drawing.Point(0, 0);
            this.viewLayout.Name = "Root";
            this.viewLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.viewLayout.Size = new System.Drawing.Size(337, 649);
            this.viewLayout.TextLocation = DevExpress.Utils.Locations.Default;
            this.viewLayout.TextVisible = false;
            // 
            // layout_nonPrjTreeList
            // 
            this.layout_nonPrjTreeList.Control = this.nonPrjTreeList;
            this.layout_nonPrjTreeList.Location = new System.Drawing.Point(0, 26);
            this.layout_nonPrjTreeList.Name = "layout_nonPrjTreeList";
            this.layout_nonPrjTreeList.Size = new System.Drawing.Size(333, 619);
            this.layout_nonPrjTreeList.TextSize = new System.Drawing.Size(0, 0);
            this.layout_nonPrjTreeList.TextVisible = false;
            // 
            // layout_scenarioBtn
            // 
            this.layout_scenarioBtn.Control = this.repositoryItemGridLookUpEdit1;
            this.layout_scenarioBtn.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout_scenarioBtn.FillControlToClientArea = false;
            this.layout_scenarioBtn.Location = new System.Drawing.Point(0, 0);
            this.layout_scenarioBtn.Name = "layout_scenarioBtn";
            this.layout_scenarioBtn.ShowInCustomizationForm = false;
            this.layout_scenarioBtn.Size = new System.Drawing.Size(305, 26);
            this.layout_scenarioBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layout_scenarioBtn.TextVisible = false;
            this.layout_scenarioBtn.TrimClientAreaToControl = false;
            // 
            // layout_selActPrjctButton
            // 
            this.layout_selActPrjctButton.Control = this.nonPrjButton;
            this.layout_selActPrjctButton.FillControlToClientArea = false;
            this.layout_selActPrjctButton.Location = new System.Drawing.Point(305, 0);
            this.layout_selActPrjctButton.MinSize = new System.Drawing.Size(28, 26);
            this.layout_selActPrjctButton.Name = "layout_selActPrjctButton";
            this.layout_selActPrjctButton.ShowInCustomizationForm = false;
            this.layout_selActPrjctButton.Size = new System.Drawing.Size(28, 26);
            this.layout_selActPrjctButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layout_selActPrjctButton.TextSize = new System.Drawing.Size(0, 0);
            this.layout_selActPrjctButton.TextVisible = false;
            this.layout_selActPrjctButton.TrimClientAreaToControl = false;
            // 
            // myTabBottom
            // 
            this.myTabBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.myTabBottom, "myTabBottom");
            this.myTabBottom.Name = "myTabBottom";
            // 
            // myTabBottom.Panel1
            // 
            this.myTabBottom.Panel1.Controls.Add(this.mainGrid);
            this.myTabBottom.Panel1.Controls.Add(this.mainflatlist);
            this.myTabBottom.Panel1.Controls.Add(this.mainStatusStrip);
            // 
            // myTabBottom.Panel2
            // 
            this.myTabBottom.Panel2.Controls.Add(this.mainSubIndicatorGrid);
            this.myTabBottom.Panel2.Controls.Add(this.mainSubIndicatorStatusStrip);
            // 
            // mainGrid
            // 
            resources.ApplyResources(this.mainGrid, "mainGrid");
            this.mainGrid.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("mainGrid.EmbeddedNavigator.Margin")));
            this.mainGrid.MainView = this.mainView;
            this.mainGrid.Name = "mainGrid";
            this.mainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1});
            this.mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView});
            this.mainGrid.DataSourceChanged += new System.EventHandler(this.mainGrid_DataSourceChanged);
            // 
            // mainView
            // 
            this.mainView.Appearance.ViewCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.ViewCaption.BackColor")));
            this.mainView.Appearance.ViewCaption.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.ViewCaption.BackColor2")));
            this.mainView.Appearance.ViewCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.ViewCaption.BorderColor")));
            this.mainView.Appearance.ViewCaption.Font = ((System.Drawing.Font)(resources.GetObject("mainView.Appearance.ViewCaption.Font")));
            this.mainView.Appearance.ViewCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.ViewCaption.ForeColor")));
            this.mainView.Appearance.ViewCaption.Options.UseBackColor = true;
            this.mainView.Appearance.ViewCaption.Options.UseBorderColor = true;
            this.mainView.Appearance.ViewCaption.Options.UseFont = true;
            this.mainView.Appearance.ViewCaption.Options.UseForeColor = true;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mainGrid_IndicatorObjectNameGridColumn,
            this.mainGrid_contentGridColumn,
            this.mainGrid_gridControlclosupBtn,
            this.mainGrid_timeUnitTypeIdGridColumn,
            this.mainGrid_quotaValueStringGridColumn,
            this.mainGrid_cumulateQuotaValueStringGridColumn,
            this.mainGrid_timeQuotaTypeIdGridColumn,
            this.mainGrid_rspnbPartyIdGridColumn,
            this.mainGrid_displayStringGridColumn,
            this.mainGrid_cumulateDisplayStringGridColumn,
            this.mainGrid_qutaIemIdGridColumn,
            this.mainGrid_sourceDataGridColumn,
            this.mainGrid_remarkGridColumn,
            this.mainGrid_updateUserGridColumn,
            this.mainGrid_PrdInformationGridColum});
            this.mainView.GridControl = this.mainGrid;
            this.mainView.IndicatorWidth = 30;
            this.mainView.Name = "mainView";
            this.mainView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.mainView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.mainView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.mainView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.mainView.OptionsMenu.EnableFooterMenu = false;
            this.mainView.OptionsMenu.EnableGroupPanelMenu = false;
            this.mainView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mainView.OptionsSelection.MultiSelect = true;
            this.mainView.OptionsView.ColumnAutoWidth = false;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.mainView.ViewCaptionHeight = 30;
            this.mainView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.mainView_RowCellClick);
            this.mainView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.mainView_CustomDrawRowIndicator);
            this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mainView_PopupMenuShowing);
            this.mainView.EndSorting += new System.EventHandler(this.mainView_EndSorting);
            this.mainView.ColumnFilterChanged += new System.EventHandler(this.mainView_ColumnFilterChanged);
            this.mainView.LostFocus += new System.EventHandler(this.mainView_LostFocus);
            // 
            // mainGrid_IndicatorObjectNameGridColumn
            // 
            this.mainGrid_IndicatorObjectNameGridColumn.Name = "mainGrid_IndicatorObjectNameGridColumn";
            this.mainGrid_IndicatorObjectNameGridColumn.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.mainGrid_IndicatorObjectNameGridColumn, "mainGrid_IndicatorObjectNameGridColumn");
            // 
            // mainGrid_contentGridColumn
            // 
            this.mainGrid_contentGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_contentGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_contentGridColumn, "mainGrid_contentGridColumn");
            this.mainGrid_contentGridColumn.FieldName = "CONTENT";
            this.mainGrid_contentGridColumn.Name = "mainGrid_contentGridColumn";
            this.mainGrid_contentGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_gridControlclosupBtn
            // 
            this.mainGrid_gridControlclosupBtn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_gridControlclosupBtn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_gridControlclosupBtn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_gridControlclosupBtn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_gridControlclosupBtn, "mainGrid_gridControlclosupBtn");
            this.mainGrid_gridControlclosupBtn.ColumnEdit = this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1;
            this.mainGrid_gridControlclosupBtn.Name = "mainGrid_gridControlclosupBtn";
            this.mainGrid_gridControlclosupBtn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1, "mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1");
            this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1.Name = "mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1";
            this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1.SingleClick = true;
            this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1_Click);
            // 
            // mainGrid_timeUnitTypeIdGridColumn
            // 
            this.mainGrid_timeUnitTypeIdGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_timeUnitTypeIdGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_timeUnitTypeIdGridColumn, "mainGrid_timeUnitTypeIdGridColumn");
            this.mainGrid_timeUnitTypeIdGridColumn.FieldName = "PRODUCT_PLAN_INFORMATION";
            this.mainGrid_timeUnitTypeIdGridColumn.Name = "mainGrid_timeUnitTypeIdGridColumn";
            this.mainGrid_timeUnitTypeIdGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_timeUnitTypeIdGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_timeUnitTypeIdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_quotaValueStringGridColumn
            // 
            this.mainGrid_quotaValueStringGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_quotaValueStringGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_quotaValueStringGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_quotaValueStringGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_quotaValueStringGridColumn, "mainGrid_quotaValueStringGridColumn");
            this.mainGrid_quotaValueStringGridColumn.FieldName = "QUOTA_VALUE";
            this.mainGrid_quotaValueStringGridColumn.Name = "mainGrid_quotaValueStringGridColumn";
            this.mainGrid_quotaValueStringGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_quotaValueStringGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_quotaValueStringGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_cumulateQuotaValueStringGridColumn
            // 
            this.mainGrid_cumulateQuotaValueStringGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_cumulateQuotaValueStringGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_cumulateQuotaValueStringGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_cumulateQuotaValueStringGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_cumulateQuotaValueStringGridColumn, "mainGrid_cumulateQuotaValueStringGridColumn");
            this.mainGrid_cumulateQuotaValueStringGridColumn.FieldName = "CUMULATE_QUOTA_VALUE";
            this.mainGrid_cumulateQuotaValueStringGridColumn.Name = "mainGrid_cumulateQuotaValueStringGridColumn";
            this.mainGrid_cumulateQuotaValueStringGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_cumulateQuotaValueStringGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_cumulateQuotaValueStringGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_timeQuotaTypeIdGridColumn
            // 
            this.mainGrid_timeQuotaTypeIdGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_timeQuotaTypeIdGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_timeQuotaTypeIdGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_timeQuotaTypeIdGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_timeQuotaTypeIdGridColumn, "mainGrid_timeQuotaTypeIdGridColumn");
            this.mainGrid_timeQuotaTypeIdGridColumn.FieldName = "TIME_QUOTA_TYPE_ID";
            this.mainGrid_timeQuotaTypeIdGridColumn.Name = "mainGrid_timeQuotaTypeIdGridColumn";
            this.mainGrid_timeQuotaTypeIdGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_timeQuotaTypeIdGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_timeQuotaTypeIdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_rspnbPartyIdGridColumn
            // 
            this.mainGrid_rspnbPartyIdGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_rspnbPartyIdGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_rspnbPartyIdGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_rspnbPartyIdGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_rspnbPartyIdGridColumn, "mainGrid_rspnbPartyIdGridColumn");
            this.mainGrid_rspnbPartyIdGridColumn.FieldName = "RSPNB_PARTY_ID";
            this.mainGrid_rspnbPartyIdGridColumn.Name = "mainGrid_rspnbPartyIdGridColumn";
            this.mainGrid_rspnbPartyIdGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_rspnbPartyIdGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_rspnbPartyIdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_displayStringGridColumn
            // 
            this.mainGrid_displayStringGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_displayStringGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_displayStringGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_displayStringGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_displayStringGridColumn, "mainGrid_displayStringGridColumn");
            this.mainGrid_displayStringGridColumn.FieldName = "DISPLAY_STRING";
            this.mainGrid_displayStringGridColumn.Name = "mainGrid_displayStringGridColumn";
            this.mainGrid_displayStringGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_displayStringGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_displayStringGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_cumulateDisplayStringGridColumn
            // 
            this.mainGrid_cumulateDisplayStringGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_cumulateDisplayStringGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_cumulateDisplayStringGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_cumulateDisplayStringGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_cumulateDisplayStringGridColumn, "mainGrid_cumulateDisplayStringGridColumn");
            this.mainGrid_cumulateDisplayStringGridColumn.FieldName = "CUMULATE_DISPLAY_STRING";
            this.mainGrid_cumulateDisplayStringGridColumn.Name = "mainGrid_cumulateDisplayStringGridColumn";
            this.mainGrid_cumulateDisplayStringGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_cumulateDisplayStringGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_cumulateDisplayStringGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_qutaIemIdGridColumn
            // 
            this.mainGrid_qutaIemIdGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_qutaIemIdGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_qutaIemIdGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_qutaIemIdGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_qutaIemIdGridColumn, "mainGrid_qutaIemIdGridColumn");
            this.mainGrid_qutaIemIdGridColumn.FieldName = "QUTA";
            this.mainGrid_qutaIemIdGridColumn.Name = "mainGrid_qutaIemIdGridColumn";
            this.mainGrid_qutaIemIdGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_qutaIemIdGridColumn.OptionsColumn.ReadOnly = true;
            this.mainGrid_qutaIemIdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_sourceDataGridColumn
            // 
            resources.ApplyResources(this.mainGrid_sourceDataGridColumn, "mainGrid_sourceDataGridColumn");
            this.mainGrid_sourceDataGridColumn.Name = "mainGrid_sourceDataGridColumn";
            this.mainGrid_sourceDataGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_sourceDataGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_remarkGridColumn
            // 
            resources.ApplyResources(this.mainGrid_remarkGridColumn, "mainGrid_remarkGridColumn");
            this.mainGrid_remarkGridColumn.Name = "mainGrid_remarkGridColumn";
            this.mainGrid_remarkGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_remarkGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_updateUserGridColumn
            // 
            this.mainGrid_updateUserGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_updateUserGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_updateUserGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_updateUserGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_updateUserGridColumn, "mainGrid_updateUserGridColumn");
            this.mainGrid_updateUserGridColumn.FieldName = "UPDATE_USER";
            this.mainGrid_updateUserGridColumn.Name = "mainGrid_updateUserGridColumn";
            this.mainGrid_updateUserGridColumn.OptionsColumn.AllowEdit = false;
            this.mainGrid_updateUserGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // mainGrid_PrdInformationGridColum
            // 
            this.mainGrid_PrdInformationGridColum.AppearanceCell.Options.UseTextOptions = true;
            this.mainGrid_PrdInformationGridColum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainGrid_PrdInformationGridColum.AppearanceHeader.Options.UseTextOptions = true;
            this.mainGrid_PrdInformationGridColum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.mainGrid_PrdInformationGridColum, "mainGrid_PrdInformationGridColum");
            this.mainGrid_PrdInformationGridColum.FieldName = "PRODUCTION_INFORMATION";
            this.mainGrid_PrdInformationGridColum.Name = "mainGrid_PrdInformationGridColum";
            this.mainGrid_PrdInformationGridColum.OptionsColumn.AllowEdit = false;
            this.mainGrid_PrdInformationGridColum.OptionsColumn.ReadOnly = true;
            this.mainGrid_PrdInformationGridColum.OptionsFilter.AllowFilter = false;
            // 
            // mainflatlist
            // 
            resources.ApplyResources(this.mainflatlist, "mainflatlist");
            this.mainflatlist.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainflatlist.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainflatlist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.remove,
            this.copy,
            this.toolStripSeparator1,
            this.cut,
            this.paste,
            this.toolStripSeparator2,
            this.searchForward,
            this.searchNext,
            this.searchBackward,
            this.searchPrevious,
            this.toolStripSeparator3,
            this.searchSelected,
            this.toolStripSeparator4,
            this.bntFnd,
            this.bntRlt});
            this.mainflatlist.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.mainflatlist.Name = "mainflatlist";
            // 
            // remove
            // 
            this.remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.remove, "remove");
            this.remove.Name = "remove";
            this.remove.Click += new System.EventHandler(this.remove_Click);
            // 
            // copy
            // 
            this.copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.copy, "copy");
            this.copy.Name = "copy";
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // cut
            // 
            this.cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.cut, "cut");
            this.cut.Name = "cut";
            this.cut.Click += new System.EventHandler(this.cut_Click);
            // 
            // paste
            // 
            this.paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.paste, "paste");
            this.paste.Name = "paste";
            this.paste.Click += new System.EventHandler(this.paste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // searchForward
            // 
            this.searchForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.searchForward, "searchForward");
            this.searchForward.Name = "searchForward";
            this.searchForward.Click += new System.EventHandler(this.searchForward_Click);
            // 
            // searchNext
            // 
            this.searchNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.searchNext, "searchNext");
            this.searchNext.Name = "searchNext";
            this.searchNext.Click += new System.EventHandler(this.searchNext_Click);
            // 
            // searchBackward
            // 
            this.searchBackward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.searchBackward, "searchBackward");
            this.searchBackward.Name = "searchBackward";
            this.searchBackward.Click += new System.EventHandler(this.searchBackward_Click);
            // 
            // searchPrevious
            // 
            this.searchPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.searchPrevious, "searchPrevious");
            this.searchPrevious.Name = "searchPrevious";
            this.searchPrevious.Click += new System.EventHandler(this.searchPrevious_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // searchSelected
            // 
            this.searchSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.searchSelected, "searchSelected");
            this.searchSelected.Name = "searchSelected";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // bntFnd
            // 
            this.bntFnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bntFnd, "bntFnd");
            this.bntFnd.Name = "bntFnd";
            this.bntFnd.Click += new System.EventHandler(this.bntFnd_Click);
            // 
            // bntRlt
            // 
            this.bntRlt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bntRlt, "bntRlt");
            this.bntRlt.Name = "bntRlt";
            this.bntRlt.Click += new System.EventHandler(this.bntRlt_Click);
            // 
            // mainStatusStrip
            // 
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel_selectedAll,
            this.statusLabel_selectedAllcount,
            this.statusLabel_slash1,
            this.statusLabel_qutaQty,
            this.statusLabel_slash2,
            this.statusLabel_qutaCnt,
            this.statusLabel_firstSeparator,
            this.statusLabel_pmitStrQty,
            this.statusLabel_slash3,
            this.statusLabel_pmitNumCnt,
            this.statusLabel_secondSeparator,
            this.statusLabel_cmitStrQty,
            this.statusLabel_slash5,
            this.statusLabel_cmitNumCnt,
            this.statusLabel_slash6,
            this.statusLabel_cmitTrnsStrCnt,
            this.statusSplitButton_location,
            this.statusSplitButton_cumulateAlldown});
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.ShowItemToolTips = false;
            // 
            // statusLabel_selectedAll
            // 
            this.statusLabel_selectedAll.Name = "statusLabel_selectedAll";
            resources.ApplyResources(this.statusLabel_selectedAll, "statusLabel_selectedAll");
            // 
            // statusLabel_selectedAllcount
            // 
            this.statusLabel_selectedAllcount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.statusLabel_selectedAllcount.Name = "statusLabel_selectedAllcount";
            resources.ApplyResources(this.statusLabel_selectedAllcount, "statusLabel_selectedAllcount");
            // 
            // statusLabel_slash1
            // 
            this.statusLabel_slash1.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel_slash1.Name = "statusLabel_slash1";
            resources.ApplyResources(this.statusLabel_slash1, "statusLabel_slash1");
            // 
            // statusLabel_qutaQty
            // 
            this.statusLabel_qutaQty.Name = "statusLabel_qutaQty";
            resources.ApplyResources(this.statusLabel_qutaQty, "statusLabel_qutaQty");
            // 
            // statusLabel_slash2
            // 
            this.statusLabel_slash2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.statusLabel_slash2.Name = "statusLabel_slash2";
            resources.ApplyResources(this.statusLabel_slash2, "statusLabel_slash2");
            // 
            // statusLabel_qutaCnt
            // 
            this.statusLabel_qutaCnt.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel_qutaCnt.Name = "statusLabel_qutaCnt";
            resources.ApplyResources(this.statusLabel_qutaCnt, "statusLabel_qutaCnt");
            // 
            // statusLabel_firstSeparator
            // 
            this.statusLabel_firstSeparator.Name = "statusLabel_firstSeparator";
            resources.ApplyResources(this.statusLabel_firstSeparator, "statusLabel_firstSeparator");
            // 
            // statusLabel_pmitStrQty
            // 
            this.statusLabel_pmitStrQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.statusLabel_pmitStrQty.Name = "statusLabel_pmitStrQty";
            resources.ApplyResources(this.statusLabel_pmitStrQty, "statusLabel_pmitStrQty");
            // 
            // statusLabel_slash3
            // 
            this.statusLabel_slash3.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel_slash3.Name = "statusLabel_slash3";
            resources.ApplyResources(this.statusLabel_slash3, "statusLabel_slash3");
            // 
            // statusLabel_pmitNumCnt
            // 
            this.statusLabel_pmitNumCnt.Name = "statusLabel_pmitNumCnt";
            resources.ApplyResources(this.statusLabel_pmitNumCnt, "statusLabel_pmitNumCnt");
            // 
            // statusLabel_secondSeparator
            // 
            this.statusLabel_secondSeparator.Name = "statusLabel_secondSeparator";
            resources.ApplyResources(this.statusLabel_secondSeparator, "statusLabel_secondSeparator");
            // 
            // statusLabel_cmitStrQty
            // 
            this.statusLabel_cmitStrQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.statusLabel_cmitStrQty.Name = "statusLabel_cmitStrQty";
            resources.ApplyResources(this.statusLabel_cmitStrQty, "statusLabel_cmitStrQty");
            // 
            // statusLabel_slash5
            // 
            this.statusLabel_slash5.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel_slash5.Name = "statusLabel_slash5";
            resources.ApplyResources(this.statusLabel_slash5, "statusLabel_slash5");
            // 
            // statusLabel_cmitNumCnt
            // 
            this.statusLabel_cmitNumCnt.Name = "statusLabel_cmitNumCnt";
            resources.ApplyResources(this.statusLabel_cmitNumCnt, "statusLabel_cmitNumCnt");
            // 
            // statusLabel_slash6
            // 
            this.statusLabel_slash6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.statusLabel_slash6.Name = "statusLabel_slash6";
            resources.ApplyResources(this.statusLabel_slash6, "statusLabel_slash6");
            // 
            // statusLabel_cmitTrnsStrCnt
            // 
            this.statusLabel_cmitTrnsStrCnt.ForeColor = System.Drawing.Color.Silver;
            this.statusLabel_cmitTrnsStrCnt.Name = "statusLabel_cmitTrnsStrCnt";
            resources.ApplyResources(this.statusLabel_cmitTrnsStrCnt, "statusLabel_cmitTrnsStrCnt");
            // 
            // statusSplitButton_location
            // 
            this.statusSplitButton_location.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.statusSplitButton_location, "statusSplitButton_location");
            this.statusSplitButton_location.Name = "statusSplitButton_location";
            // 
            // statusSplitButton_cumulateAlldown
            // 
            this.statusSplitButton_cumulateAlldown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.statusSplitButton_cumulateAlldown, "statusSplitButton_cumulateAlldown");
            this.statusSplitButton_cumulateAlldown.Name = "statusSplitButton_cumulateAlldown";
            // 
            // mainSubIndicatorGrid
            // 
            resources.ApplyResources(this.mainSubIndicatorGrid, "mainSubIndicatorGrid");
            this.mainSubIndicatorGrid.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("mainSubIndicatorGrid.EmbeddedNavigator.Margin")));
            this.mainSubIndicatorGrid.MainView = this.mainSubIndicatorGrid_view;
            this.mainSubIndicatorGrid.Name = "mainSubIndicatorGrid";
            this.mainSubIndicatorGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainSubIndicatorGrid_view});
            // 
            // mainSubIndicatorGrid_view
            // 
            this.mainSubIndicatorGrid_view.GridControl = this.mainSubIndicatorGrid;
            this.mainSubIndicatorGrid_view.Name = "mainSubIndicatorGrid_view";
            this.mainSubIndicatorGrid_view.OptionsBehavior.ReadOnly = true;
            this.mainSubIndicatorGrid_view.OptionsCustomization.AllowFilter = false;
            this.mainSubIndicatorGrid_view.OptionsMenu.EnableColumnMenu = false;
            this.mainSubIndicatorGrid_view.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
            this.mainSubIndicatorGrid_view.OptionsView.ColumnAutoWidth = false;
            this.mainSubIndicatorGrid_view.OptionsView.EnableAppearanceEvenRow = true;
            this.mainSubIndicatorGrid_view.OptionsView.ShowGroupPanel = false;
            // 
            // mainSubIndicatorStatusStrip
            // 
            this.mainSubIndicatorStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.mainSubIndicatorStatusStrip, "mainSubIndicatorStatusStrip");
            this.mainSubIndicatorStatusStrip.Name = "mainSubIndicatorStatusStrip";
            // 
            // managedWaitForm
            // 
            this.managedWaitForm.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("managedWaitForm.Appearance.BackColor")));
            this.managedWaitForm.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("managedWaitForm.Appearance.BackColor2")));
            this.managedWaitForm.Appearance.Options.UseBackColor = true;
            this.managedWaitForm.AutoHeight = true;
            this.managedWaitForm.AutoWidth = true;
            this.managedWaitForm.BarAnimationElementThickness = 2;
            this.managedWaitForm.CaptionToDescriptionDistance = 2;
            resources.ApplyResources(this.managedWaitForm, "managedWaitForm");
            this.managedWaitForm.Name = "managedWaitForm";
            this.managedWaitForm.TabStop = false;
            // 
            // repositoryActScenPopup
            // 
            this.repositoryActScenPopup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.progress_step_1),
            new DevExpress.XtraBars.LinkPersistInfo(this.progress_step_2)});
            this.repositoryActScenPopup.Manager = this.mnu_manager;
            this.repositoryActScenPopup.Name = "repositoryActScenPopup";
            // 
            // progress_step_1
            // 
            resources.ApplyResources(this.progress_step_1, "progress_step_1");
            this.progress_step_1.Id = 1;
            this.progress_step_1.Name = "progress_step_1";
            // 
            // progress_step_2
            // 
            resources.ApplyResources(this.progress_step_2, "progress_step_2");
            this.progress_step_2.Id = 3;
            this.progress_step_2.Name = "progress_step_2";
            // 
            // mnu_manager
            // 
            this.mnu_manager.AllowMoveBarOnToolbar = false;
            this.mnu_manager.AllowQuickCustomization = false;
            this.mnu_manager.AllowShowToolbarsPopup = false;
            this.mnu_manager.DockControls.Add(this.barDockControl2);
            this.mnu_manager.DockControls.Add(this.barDockControl1);
            this.mnu_manager.DockControls.Add(this.barDockControl3);
            this.mnu_manager.DockControls.Add(this.barDockControl4);
            this.mnu_manager.Form = this;
            this.mnu_manager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnu_close_tmn,
            this.progress_step_1,
            this.mnu_skinBarSubSkin,
            this.progress_step_2,
            this.skinBarSubSkin});
            this.mnu_manager.MaxItemId = 5;
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Manager = this.mnu_manager;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Manager = this.mnu_manager;
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Manager = this.mnu_manager;
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Manager = this.mnu_manager;
            // 
            // mnu_close_tmn
            // 
            resources.ApplyResources(this.mnu_close_tmn, "mnu_close_tmn");
            this.mnu_close_tmn.Id = 0;
            this.mnu_close_tmn.Name = "mnu_close_tmn";
            // 
            // mnu_skinBarSubSkin
            // 
            resources.ApplyResources(this.mnu_skinBarSubSkin, "mnu_skinBarSubSkin");
            this.mnu_skinBarSubSkin.Id = 2;
            this.mnu_skinBarSubSkin.Name = "mnu_skinBarSubSkin";
            // 
            // skinBarSubSkin
            // 
            resources.ApplyResources(this.skinBarSubSkin, "skinBarSubSkin");
            this.skinBarSubSkin.Id = 4;
            this.skinBarSubSkin.Name = "skinBarSubSkin";
            // 
            // mnu_bot_tmn
            // 
            this.mnu_bot_tmn.DockCol = 0;
            // 
            // evrivoSeasonalAnalysisBindingSource
            // 
            this.evrivoSeasonalAnalysisBindingSource.DataSource = typeof(GalmeDor.ProRespQuotaType);
            // 
            // separator_prjAdd
            // 
            this.separator_prjAdd.AllowHide = false;
            this.separator_prjAdd.AllowHotTrack = false;
            this.separator_prjAdd.AppearanceItemCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("separator_prjAdd.AppearanceItemCaption.BackColor")));
            this.separator_prjAdd.AppearanceItemCaption.Options.UseBackColor = true;
            this.separator_prjAdd.Location = new System.Drawing.Point(0, 50);
            this.separator_prjAdd.Name = "separator_prjAdd";
            this.separator_prjAdd.Size = new System.Drawing.Size(337, 2);
            // 
            // mInitAttributeViewModel
            // 
            this.mInitAttributeViewModel.BindingExpressions.AddRange(new DevExpress.Utils.MVVM.BindingExpression[] {
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MInitScenarioID", this.statusLabel_slash2, "Text"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "SGrdIndcUnitName", this.statusLabel_slash6, "Text"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "SGrdIndcQualName", this.statusLabel_pmitStrQty, "Text"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "SGrdIndcPrformName", this.statusLabel_cmitStrQty, "Text"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "SelectedCountText", this.statusLabel_selectedAllcount, "Text"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MActScenarioName", this.mnu_indcproj, "Caption"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MInitAutoOpenChecked", this.mnu_prsCntrend, "Checked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MRegrsCntrendChecked", this.mnu_regrsCntrend, "Checked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MWthrRelatExplCaption", this.mnu_indcWthrRelatExpl, "Caption"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MPrsWetherAnalysChecked", this.mnu_prsWetherAnalys, "Checked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(LanvoVia.EVRIVOQuotaDataViewModel), "MRegrsWetherAnalysChecked", this.mnu_regrsWetherAnalys, "Checked")});
            this.mInitAttributeViewModel.ContainerControl = this;
            this.mInitAttributeViewModel.ViewModelType = typeof(LanvoVia.EVRIVOQuotaDataViewModel);
            // 
            // bindingSourceSkin
            // 
            this.bindingSourceSkin.DataMember = "SelectSkinType";
            this.bindingSourceSkin.DataSource = this.evrivoSeasonalAnalysisBindingSource;
            // 
            // MInitAttributeViewModel
            // 
            this.MInitAttributeViewModel.ContainerControl = this;
            // 
            // repositoryActAutoPopup
            // 
            this.repositoryActAutoPopup.Manager = this.barManager1;
            this.repositoryActAutoPopup.Name = "repositoryActAutoPopup";
            // 
            // nonPrjTreeView_scenarioRefreshButton
            // 
            resources.ApplyResources(this.nonPrjTreeView_scenarioRefreshButton, "nonPrjTreeView_scenarioRefreshButton");
            this.nonPrjTreeView_scenarioRefreshButton.Name = "nonPrjTreeView_scenarioRefreshButton";
            // 
            // EVRIVOSeasonalAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.managedWaitForm);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.mnu_dock_bot);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl2);
            this.DoubleBuffered = true;
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.MinimizeBox = false;
            this.Name = "EVRIVOSeasonalAnalysis";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EVRIVOSeasonalAnalysis_FormClosing);
            this.Load += new System.EventHandler(this.EVRIVOSeasonalAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.md_fileExplorer)).EndInit();
            this.md_fileExplorer.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nonPrjTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_nonPrjTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_scenarioBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_selActPrjctButton)).EndInit();
            this.myTabBottom.Panel1.ResumeLayout(false);
            this.myTabBottom.Panel1.PerformLayout();
            this.myTabBottom.Panel2.ResumeLayout(false);
            this.myTabBottom.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myTabBottom)).EndInit();
            this.myTabBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid_excelElementsAddrStringRepositoryItemHyperLinkEdit1)).EndInit();
            this.mainflatlist.ResumeLayout(false);
            this.mainflatlist.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSubIndicatorGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSubIndicatorGrid_view)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryActScenPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnu_manager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.evrivoSeasonalAnalysisBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator_prjAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mInitAttributeViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSkin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MInitAttributeViewModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryActAutoPopup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using GalmeDor;
using System.Windows.Forms;
using System.Drawing;

namespace LanvoVia
{
    public partial class SMMQuotaData : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMMQuotaData));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageQuota = new DevExpress.XtraTab.XtraTabPage();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            treeListQuota = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemButtonEdit1 = new SearchLookUpEditEx();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemRenameGroup = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemDeleteGroups = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemIsWorkflow = new DevExpress.XtraBars.BarCheckItem();
            barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemViewAll = new DevExpress.XtraBars.BarButtonItem();
            barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            barCheckItemUserYes = new DevExpress.XtraBars.BarCheckItem();
            barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            barCheckItemDeptYes = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemDeptNo = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemDeleteDept = new DevExpress.XtraBars.BarButtonItem();
            barSubItemProRespCompilingWay = new DevExpress.XtraBars.BarSubItem();
            barCheckItemIsWorkflowYes = new DevExpress.XtraBars.BarCheckItem();
            barCheckItemIsWorkflowNo = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemAutoSum = new DevExpress.XtraBars.BarSubItem();
            barButtonItemByHandEdit = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemSaveQuotaBefore = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemManualSum = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            barToolbarsListItem2 = new DevExpress.XtraBars.BarToolbarsListItem();
            barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            barSubItem7 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPreview = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemMoveQuotaDept = new DevExpress.XtraBars.BarButtonItem();
            barListItemPrintQuota = new DevExpress.XtraBars.BarListItem();
            barSubItemPrintQuota = new DevExpress.XtraBars.BarSubItem();
            barListItemPrintQuota2 = new DevExpress.XtraBars.BarListItem();
            barButtonItemPrintQuotaBudget = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPrintQuota = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPrintQuotaHz = new DevExpress.XtraBars.BarButtonItem();
            barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            barButtonItemExportCwtx = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
            barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            barSubItem10 = new DevExpress.XtraBars.BarButtonItem();
            barSubItem11 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPrintAuditTable = new DevExpress.XtraBars.BarSubItem();
            barButtonItemDeleteUser = new DevExpress.XtraBars.BarButtonItem();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageAuditQuota = new DevExpress.XtraTab.XtraTabPage();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlAuditQuota = new DevExpress.XtraLayout.LayoutControl();
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            treeListAuditQuota = new DevExpress.XtraTreeList.TreeList();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            xtraTabPageEmptyPlant = new DevExpress.XtraTab.XtraTabPage();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            treeListEmptyQuota = new DevExpress.XtraTreeList.TreeList();
            treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repositoryItemButtonEdit2 = new SearchLookUpEditEx();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            gridControlQuota = new GridControl();
            gridViewQuota = new GridView();
            gridColumnRowIndex = new GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new GridColumn();
            repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCompileUnit = new GridColumn();
            gridColumnCompileDate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnAuditUnit = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumnComment = new GridColumn();
            gridColumnAuditDate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnAuditBy = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnYieldRate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnQuotaAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            toolStrip1 = new ToolStrip();
            toolStripButtonQDEdit = new ToolStripButton();
            toolStripButtonQDSum = new ToolStripButton();
            toolStripSeparatorViewType = new ToolStripSeparator();
            toolStripButtonQDDept = new ToolStripButton();
            toolStripButtonQDProject = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonToExcel = new ToolStripButton();
            toolStripButtonToDwg = new ToolStripButton();
            toolStripButtonExportCwtx = new ToolStripButton();
            toolStripButtonExportSbd = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripButtonHidePrice = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonClearFilter = new ToolStripButton();
            toolStripDropDownButtonPrint = new ToolStripButton();
            toolStrip2 = new ToolStrip();
            toolStripStatusLabelQDCount = new ToolStripStatusLabel();
            toolStripStatusLabelQDCountValue = new ToolStripStatusLabel();
            toolStripStatusLabelQDSumQuantity = new ToolStripStatusLabel();
            toolStripStatusLabelQDSumQuantityValue = new ToolStripStatusLabel();
            toolStripStatusLabelQDSumAmount = new ToolStripStatusLabel();
            toolStripStatusLabelQDSumAmountValue = new ToolStripStatusLabel();
            toolStripLabel2 = new ToolStripLabel();
            toolStripStatusLabelAuditSign = new ToolStripStatusLabel();
            toolStripStatusLabelAuditSignValue = new ToolStripStatusLabel();
            toolStripStatusLabelSelectedDeptName = new ToolStripStatusLabel();
            toolStripStatusLabelSelectedDeptNameValue = new ToolStripStatusLabel();
            toolStripStatusLabelSelectedUserName = new ToolStripStatusLabel();
            toolStripStatusLabelSelectedUserNameValue = new ToolStripStatusLabel();
            toolStripStatusLabelVolumeFlag = new ToolStripStatusLabel();
            toolStripStatusLabelVolumeFlagValue = new ToolStripStatusLabel();
            toolStripStatusLabelFilterFlag = new ToolStripStatusLabel();
            toolStripStatusLabelFilterFlagValue = new ToolStripStatusLabel();
            toolStripStatusLabelYieldLevelFlag = new ToolStripStatusLabel();
            toolStripStatusLabelYieldLevelFlagValue = new ToolStripStatusLabel();
            toolStripSplitButton1 = new ToolStripSplitButton();
            toolStripSplitButton2 = new ToolStripSplitButton();
            gridControlQuotaItem = new GridControl();
            gridViewQuotaItem = new GridView();
            statusStrip2 = new StatusStrip();
            wproPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            popupMenu1 = new PopupMenu(components);
            barButtonItemIsWorkflowYes = new BarButtonItem();
            barButtonItemIsWorkflowNo = new BarButtonItem();
            barManager2 = new BarManager(components);
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            barButtonItem14 = new BarButtonItem();
            barSubItem12 = new BarSubItem();
            barSubItem16 = new DevExpress.XtraBars.SkinBarSubItem();
            bar2 = new DevExpress.XtraBars.Bar();
            bindingSourceQuotaType = new System.Windows.Forms.BindingSource(components);
            simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            mVVMContext1 = new DevExpress.Utils.MVVM.MVVMContext(components);
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            mVVMContext2 = new DevExpress.Utils.MVVM.MVVMContext(components);
            popupMenu2 = new PopupMenu(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPageQuota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeListQuota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            xtraTabPageAuditQuota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlAuditQuota).BeginInit();
            layoutControlAuditQuota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeListAuditQuota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            xtraTabPageEmptyPlant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeListEmptyQuota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlQuota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewQuota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemHyperLinkEdit1).BeginInit();
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlQuotaItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewQuotaItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceQuotaType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mVVMContext1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mVVMContext2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu2).BeginInit();
            SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(xtraTabControl1);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel2.Controls.Add(splitContainer1);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 343;
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPageQuota;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageQuota, xtraTabPageAuditQuota, xtraTabPageEmptyPlant });
            // 
            // xtraTabPageQuota
            // 
            xtraTabPageQuota.Controls.Add(layoutControl1);
            resources.ApplyResources(xtraTabPageQuota, "xtraTabPageQuota");
            xtraTabPageQuota.Name = "xtraTabPageQuota";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButton1);
            layoutControl1.Controls.Add(treeListQuota);
            layoutControl1.Controls.Add(repositoryItemButtonEdit1);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup5;
            // 
            // simpleButton1
            // 
            simpleButton1.Appearance.BorderColor = (System.Drawing.Color)resources.GetObject("simpleButton1.Appearance.BorderColor");
            simpleButton1.Appearance.Options.UseBorderColor = true;
            simpleButton1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton1.ImageOptions.Image");
            simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.Name = "simpleButton1";
            simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.TabStop = false;
            simpleButton1.Click += simpleButton1_Click;
            // 
            // treeListQuota
            // 
            treeListQuota.Appearance.FocusedCell.BackColor = (System.Drawing.Color)resources.GetObject("treeListQuota.Appearance.FocusedCell.BackColor");
            treeListQuota.Appearance.FocusedCell.Options.UseBackColor = true;
            treeListQuota.Columns.AddRange(new TreeListColumn[] { treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn9 });
            treeListQuota.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(treeListQuota, "treeListQuota");
            treeListQuota.Name = "treeListQuota";
            treeListQuota.OptionsBehavior.ReadOnly = true;
            treeListQuota.OptionsCustomization.AllowFilter = false;
            treeListQuota.OptionsView.ShowColumns = false;
            treeListQuota.PopupMenuShowing += treeListQuota_PopupMenuShowing;
            treeListQuota.VirtualTreeGetChildNodes += treeListQuota_VirtualTreeGetChildNodes;
            treeListQuota.VirtualTreeGetCellValue += treeListQuota_VirtualTreeGetCellValue;
            treeListQuota.DoubleClick += treeListQuota_DoubleClick;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "title";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.OptionsColumn.AllowEdit = false;
            treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(treeListColumn2, "treeListColumn2");
            treeListColumn2.FieldName = "compileDeptName";
            treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(treeListColumn3, "treeListColumn3");
            treeListColumn3.FieldName = "gatherUserName";
            treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(treeListColumn9, "treeListColumn9");
            treeListColumn9.FieldName = "Quota";
            treeListColumn9.Name = "treeListColumn9";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            repositoryItemButtonEdit1.MenuManager = barManager1;
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemButtonEdit1.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("repositoryItemButtonEdit1.Properties.Appearance.ForeColor");
            repositoryItemButtonEdit1.Properties.Appearance.Options.UseForeColor = true;
            repositoryItemButtonEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemButtonEdit1.Buttons"), resources.GetString("repositoryItemButtonEdit1.Buttons1"), (int)resources.GetObject("repositoryItemButtonEdit1.Buttons2"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons3"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons4"), (bool)resources.GetObject("repositoryItemButtonEdit1.Buttons5"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEdit1.Buttons6"), resources.GetObject("repositoryItemButtonEdit1.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("repositoryItemButtonEdit1.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("repositoryItemButtonEdit1.Buttons9")) });
            repositoryItemButtonEdit1.Properties.NullText = resources.GetString("repositoryItemButtonEdit1.NullText");
            repositoryItemButtonEdit1.Properties.NullValuePrompt = resources.GetString("repositoryItemButtonEdit1.NullValuePrompt");
            repositoryItemButtonEdit1.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("repositoryItemButtonEdit1.NullValuePromptShowForEmptyValue");
            repositoryItemButtonEdit1.Properties.ShowClearButton = false;
            repositoryItemButtonEdit1.Properties.ShowFooter = false;
            repositoryItemButtonEdit1.Properties.ShowNullValuePromptWhenFocused = true;
            repositoryItemButtonEdit1.Properties.ShowPopupShadow = false;
            repositoryItemButtonEdit1.Properties.View = gridView2;
            repositoryItemButtonEdit1.StyleController = layoutControl1;
            repositoryItemButtonEdit1.EditValueChanged += RepositoryItemButtonEdit1_EditValueChanged;
            // 
            // barManager1
            // 
            barManager1.AllowQuickCustomization = false;
            barManager1.AllowShowToolbarsPopup = false;
            barManager1.Bars.AddRange(new Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItem9, barButtonItem5, barToolbarsListItem1, barToolbarsListItem2, barSubItem6, barCheckItem3, barCheckItem4, barButtonItemViewAll, barSubItem2, barCheckItemDeptYes, barCheckItemDeptNo, barSubItem7, barSubItem4, barButtonItem4, barListItemPrintQuota, barSubItemPrintQuota, barListItemPrintQuota2, barButtonItemPrintQuotaBudget, barButtonItemPrintQuota, barButtonItemPrintQuotaHz, barSubItem8, barButtonItemAutoSum, barSubItem9, barButtonItemByHandEdit, barButtonItemManualSum, barSubItem10, barSubItem1, barButtonItem11, barButtonItemRenameGroup, barSubItem3, barCheckItemUserYes, barButtonItemRefresh, barSubItemProRespCompilingWay, barSubItem11, barCheckItemIsWorkflowYes, barCheckItemIsWorkflowNo, barButtonItemPreview, barButtonItemDeleteDept, barButtonItemExportCwtx, barButtonItemExport, barButtonItemPrintAuditTable, barButtonItemMoveQuotaDept, barButtonItemDeleteUser, barButtonItemDeleteGroups, barButtonItemRename, barCheckItem1, barCheckItemSaveQuotaBefore, barCheckItemIsWorkflow, barCheckItem2 });
            barManager1.MaxItemId = 54;
            // 
            // bar1
            // 
            bar1.BarName = "Custom 2";
            bar1.CanDockStyle = BarCanDockStyle.Top;
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barSubItem1, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItem9, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItem5, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(barCheckItemIsWorkflow), new LinkPersistInfo(barCheckItem1), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItemViewAll, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barSubItem3, "", false, true, false, 0, null, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barSubItem2, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItemRename, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItemDeleteDept, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barSubItemProRespCompilingWay, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItemAutoSum, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, barButtonItemRefresh, "", true, true, false, 0, null, BarItemPaintStyle.CaptionGlyph) });
            bar1.Offset = 1;
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.AutoPopupMode = BarAutoPopupMode.OnlyMenu;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawBorder = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.MinHeight = 40;
            resources.ApplyResources(bar1, "bar1");
            // 
            // barSubItem1
            // 
            resources.ApplyResources(barSubItem1, "barSubItem1");
            barSubItem1.Id = 26;
            barSubItem1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem1.ImageOptions.Image");
            barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItem11), new LinkPersistInfo(barButtonItemRenameGroup), new LinkPersistInfo(barButtonItemDeleteGroups) });
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem11
            // 
            resources.ApplyResources(barButtonItem11, "barButtonItem11");
            barButtonItem11.Id = 27;
            barButtonItem11.Name = "barButtonItem11";
            barButtonItem11.ItemClick += barButtonItemNewGroup_ItemClick;
            // 
            // barButtonItemRenameGroup
            // 
            resources.ApplyResources(barButtonItemRenameGroup, "barButtonItemRenameGroup");
            barButtonItemRenameGroup.Id = 28;
            barButtonItemRenameGroup.Name = "barButtonItemRenameGroup";
            barButtonItemRenameGroup.ItemClick += barButtonItemRenameGroup_ItemClick;
            // 
            // barButtonItemDeleteGroups
            // 
            resources.ApplyResources(barButtonItemDeleteGroups, "barButtonItemDeleteGroups");
            barButtonItemDeleteGroups.Id = 44;
            barButtonItemDeleteGroups.Name = "barButtonItemDeleteGroups";
            barButtonItemDeleteGroups.ItemClick += barButtonItemDeleteGroups_ItemClick;
            // 
            // barButtonItem9
            // 
            resources.ApplyResources(barButtonItem9, "barButtonItem9");
            barButtonItem9.Id = 0;
            barButtonItem9.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem9.ImageOptions.Image");
            barButtonItem9.Name = "barButtonItem9";
            barButtonItem9.ItemClick += barButtonItemRefreshCompile_ItemClick;
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(barButtonItem5, "barButtonItem5");
            barButtonItem5.Id = 1;
            barButtonItem5.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem5.ImageOptions.Image");
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem5.ItemClick += barButtonItemResetQuota_ItemClick;
            // 
            // barCheckItemIsWorkflow
            // 
            resources.ApplyResources(barCheckItemIsWorkflow, "barCheckItemIsWorkflow");
            barCheckItemIsWorkflow.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItemIsWorkflow.Id = 51;
            barCheckItemIsWorkflow.Name = "barCheckItemIsWorkflow";
            barCheckItemIsWorkflow.CheckedChanged += barCheckItemIsWorkflow_CheckedChanged;
            // 
            // barCheckItem1
            // 
            resources.ApplyResources(barCheckItem1, "barCheckItem1");
            barCheckItem1.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem1.Id = 48;
            barCheckItem1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            barCheckItem1.Name = "barCheckItem1";
            // 
            // barButtonItemViewAll
            // 
            resources.ApplyResources(barButtonItemViewAll, "barButtonItemViewAll");
            barButtonItemViewAll.Id = 7;
            barButtonItemViewAll.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemViewAll.ImageOptions.Image");
            barButtonItemViewAll.Name = "barButtonItemViewAll";
            barButtonItemViewAll.ItemClick += barButtonItemViewAll_ItemClick;
            // 
            // barSubItem3
            // 
            resources.ApplyResources(barSubItem3, "barSubItem3");
            barSubItem3.Enabled = false;
            barSubItem3.Id = 29;
            barSubItem3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem3.ImageOptions.Image");
            barSubItem3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barCheckItemUserYes), new LinkPersistInfo(barCheckItem2) });
            barSubItem3.Name = "barSubItem3";
            // 
            // barCheckItemUserYes
            // 
            barCheckItemUserYes.BindableChecked = true;
            resources.ApplyResources(barCheckItemUserYes, "barCheckItemUserYes");
            barCheckItemUserYes.Checked = true;
            barCheckItemUserYes.Id = 30;
            barCheckItemUserYes.Name = "barCheckItemUserYes";
            // 
            // barCheckItem2
            // 
            resources.ApplyResources(barCheckItem2, "barCheckItem2");
            barCheckItem2.Id = 53;
            barCheckItem2.Name = "barCheckItem2";
            // 
            // barSubItem2
            // 
            resources.ApplyResources(barSubItem2, "barSubItem2");
            barSubItem2.Id = 8;
            barSubItem2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem2.ImageOptions.Image");
            barSubItem2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barCheckItemDeptYes), new LinkPersistInfo(barCheckItemDeptNo) });
            barSubItem2.Name = "barSubItem2";
            // 
            // barCheckItemDeptYes
            // 
            barCheckItemDeptYes.BindableChecked = true;
            resources.ApplyResources(barCheckItemDeptYes, "barCheckItemDeptYes");
            barCheckItemDeptYes.Checked = true;
            barCheckItemDeptYes.GroupIndex = 1;
            barCheckItemDeptYes.Id = 9;
            barCheckItemDeptYes.Name = "barCheckItemDeptYes";
            // 
            // barCheckItemDeptNo
            // 
            resources.ApplyResources(barCheckItemDeptNo, "barCheckItemDeptNo");
            barCheckItemDeptNo.GroupIndex = 1;
            barCheckItemDeptNo.Id = 10;
            barCheckItemDeptNo.Name = "barCheckItemDeptNo";
            // 
            // barButtonItemRename
            // 
            resources.ApplyResources(barButtonItemRename, "barButtonItemRename");
            barButtonItemRename.Id = 45;
            barButtonItemRename.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemRename.ImageOptions.Image");
            barButtonItemRename.Name = "barButtonItemRename";
            barButtonItemRename.ItemClick += barButtonItemRename_ItemClick;
            // 
            // barButtonItemDeleteDept
            // 
            resources.ApplyResources(barButtonItemDeleteDept, "barButtonItemDeleteDept");
            barButtonItemDeleteDept.Id = 37;
            barButtonItemDeleteDept.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemDeleteDept.ImageOptions.Image");
            barButtonItemDeleteDept.Name = "barButtonItemDeleteDept";
            barButtonItemDeleteDept.ItemClick += barButtonItemDeleteDept_ItemClick;
            // 
            // barSubItemProRespCompilingWay
            // 
            resources.ApplyResources(barSubItemProRespCompilingWay, "barSubItemProRespCompilingWay");
            barSubItemProRespCompilingWay.Id = 32;
            barSubItemProRespCompilingWay.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItemProRespCompilingWay.ImageOptions.Image");
            barSubItemProRespCompilingWay.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barCheckItemIsWorkflowYes), new LinkPersistInfo(barCheckItemIsWorkflowNo) });
            barSubItemProRespCompilingWay.Name = "barSubItemProRespCompilingWay";
            // 
            // barCheckItemIsWorkflowYes
            // 
            barCheckItemIsWorkflowYes.BindableChecked = true;
            resources.ApplyResources(barCheckItemIsWorkflowYes, "barCheckItemIsWorkflowYes");
            barCheckItemIsWorkflowYes.Checked = true;
            barCheckItemIsWorkflowYes.GroupIndex = 2;
            barCheckItemIsWorkflowYes.Id = 34;
            barCheckItemIsWorkflowYes.Name = "barCheckItemIsWorkflowYes";
            // 
            // barCheckItemIsWorkflowNo
            // 
            resources.ApplyResources(barCheckItemIsWorkflowNo, "barCheckItemIsWorkflowNo");
            barCheckItemIsWorkflowNo.GroupIndex = 2;
            barCheckItemIsWorkflowNo.Id = 35;
            barCheckItemIsWorkflowNo.Name = "barCheckItemIsWorkflowNo";
            // 
            // barButtonItemAutoSum
            // 
            resources.ApplyResources(barButtonItemAutoSum, "barButtonItemAutoSum");
            barButtonItemAutoSum.Id = 21;
            barButtonItemAutoSum.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemAutoSum.ImageOptions.Image");
            barButtonItemAutoSum.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemByHandEdit), new LinkPersistInfo(barCheckItemSaveQuotaBefore), new LinkPersistInfo(barButtonItemManualSum) });
            barButtonItemAutoSum.Name = "barButtonItemAutoSum";
            // 
            // barButtonItemByHandEdit
            // 
            resources.ApplyResources(barButtonItemByHandEdit, "barButtonItemByHandEdit");
            barButtonItemByHandEdit.Id = 23;
            barButtonItemByHandEdit.Name = "barButtonItemByHandEdit";
            barButtonItemByHandEdit.ItemClick += barButtonItemByHandEdit_ItemClick;
            // 
            // barCheckItemSaveQuotaBefore
            // 
            resources.ApplyResources(barCheckItemSaveQuotaBefore, "barCheckItemSaveQuotaBefore");
            barCheckItemSaveQuotaBefore.Id = 49;
            barCheckItemSaveQuotaBefore.Name = "barCheckItemSaveQuotaBefore";
            barCheckItemSaveQuotaBefore.ItemClick += barCheckItemSaveQuotaBefore_ItemClick;
            // 
            // barButtonItemManualSum
            // 
            resources.ApplyResources(barButtonItemManualSum, "barButtonItemManualSum");
            barButtonItemManualSum.Id = 24;
            barButtonItemManualSum.Name = "barButtonItemManualSum";
            barButtonItemManualSum.ItemClick += barButtonItemManualSum_ItemClick;
            // 
            // barButtonItemRefresh
            // 
            resources.ApplyResources(barButtonItemRefresh, "barButtonItemRefresh");
            barButtonItemRefresh.Id = 31;
            barButtonItemRefresh.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemRefresh.ImageOptions.Image");
            barButtonItemRefresh.Name = "barButtonItemRefresh";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // barToolbarsListItem1
            // 
            resources.ApplyResources(barToolbarsListItem1, "barToolbarsListItem1");
            barToolbarsListItem1.Id = 2;
            barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // barToolbarsListItem2
            // 
            resources.ApplyResources(barToolbarsListItem2, "barToolbarsListItem2");
            barToolbarsListItem2.Id = 3;
            barToolbarsListItem2.Name = "barToolbarsListItem2";
            // 
            // barSubItem6
            // 
            resources.ApplyResources(barSubItem6, "barSubItem6");
            barSubItem6.Id = 4;
            barSubItem6.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barCheckItem3), new LinkPersistInfo(barCheckItem4) });
            barSubItem6.Name = "barSubItem6";
            // 
            // barCheckItem3
            // 
            resources.ApplyResources(barCheckItem3, "barCheckItem3");
            barCheckItem3.Id = 5;
            barCheckItem3.Name = "barCheckItem3";
            // 
            // barCheckItem4
            // 
            resources.ApplyResources(barCheckItem4, "barCheckItem4");
            barCheckItem4.Id = 6;
            barCheckItem4.Name = "barCheckItem4";
            // 
            // barSubItem7
            // 
            resources.ApplyResources(barSubItem7, "barSubItem7");
            barSubItem7.Id = 11;
            barSubItem7.Name = "barSubItem7";
            // 
            // barSubItem4
            // 
            resources.ApplyResources(barSubItem4, "barSubItem4");
            barSubItem4.Id = 12;
            barSubItem4.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem4.ImageOptions.Image");
            barSubItem4.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItem4), new LinkPersistInfo(barButtonItemPreview), new LinkPersistInfo(barButtonItemMoveQuotaDept) });
            barSubItem4.Name = "barSubItem4";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(barButtonItem4, "barButtonItem4");
            barButtonItem4.Id = 13;
            barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItemPreview
            // 
            resources.ApplyResources(barButtonItemPreview, "barButtonItemPreview");
            barButtonItemPreview.Id = 36;
            barButtonItemPreview.Name = "barButtonItemPreview";
            // 
            // barButtonItemMoveQuotaDept
            // 
            resources.ApplyResources(barButtonItemMoveQuotaDept, "barButtonItemMoveQuotaDept");
            barButtonItemMoveQuotaDept.Id = 41;
            barButtonItemMoveQuotaDept.Name = "barButtonItemMoveQuotaDept";
            // 
            // barListItemPrintQuota
            // 
            resources.ApplyResources(barListItemPrintQuota, "barListItemPrintQuota");
            barListItemPrintQuota.Id = 14;
            barListItemPrintQuota.Name = "barListItemPrintQuota";
            // 
            // barSubItemPrintQuota
            // 
            resources.ApplyResources(barSubItemPrintQuota, "barSubItemPrintQuota");
            barSubItemPrintQuota.Id = 15;
            barSubItemPrintQuota.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barListItemPrintQuota2) });
            barSubItemPrintQuota.Name = "barSubItemPrintQuota";
            // 
            // barListItemPrintQuota2
            // 
            resources.ApplyResources(barListItemPrintQuota2, "barListItemPrintQuota2");
            barListItemPrintQuota2.Id = 16;
            barListItemPrintQuota2.Name = "barListItemPrintQuota2";
            // 
            // barButtonItemPrintQuotaBudget
            // 
            resources.ApplyResources(barButtonItemPrintQuotaBudget, "barButtonItemPrintQuotaBudget");
            barButtonItemPrintQuotaBudget.Id = 17;
            barButtonItemPrintQuotaBudget.Name = "barButtonItemPrintQuotaBudget";
            // 
            // barButtonItemPrintQuota
            // 
            resources.ApplyResources(barButtonItemPrintQuota, "barButtonItemPrintQuota");
            barButtonItemPrintQuota.Id = 18;
            barButtonItemPrintQuota.Name = "barButtonItemPrintQuota";
            // 
            // barButtonItemPrintQuotaHz
            // 
            barButtonItemPrintQuotaHz.Id = 19;
            barButtonItemPrintQuotaHz.Name = "barButtonItemPrintQuotaHz";
            // 
            // barSubItem8
            // 
            resources.ApplyResources(barSubItem8, "barSubItem8");
            barSubItem8.Id = 20;
            barSubItem8.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem8.ImageOptions.Image");
            barSubItem8.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemExportCwtx), new LinkPersistInfo(barButtonItemExport) });
            barSubItem8.Name = "barSubItem8";
            // 
            // barButtonItemExportCwtx
            // 
            resources.ApplyResources(barButtonItemExportCwtx, "barButtonItemExportCwtx");
            barButtonItemExportCwtx.Id = 38;
            barButtonItemExportCwtx.Name = "barButtonItemExportCwtx";
            // 
            // barButtonItemExport
            // 
            resources.ApplyResources(barButtonItemExport, "barButtonItemExport");
            barButtonItemExport.Id = 39;
            barButtonItemExport.Name = "barButtonItemExport";
            // 
            // barSubItem9
            // 
            resources.ApplyResources(barSubItem9, "barSubItem9");
            barSubItem9.Id = 22;
            barSubItem9.Name = "barSubItem9";
            // 
            // barSubItem10
            // 
            resources.ApplyResources(barSubItem10, "barSubItem10");
            barSubItem10.Id = 25;
            barSubItem10.Name = "barSubItem10";
            // 
            // barSubItem11
            // 
            resources.ApplyResources(barSubItem11, "barSubItem11");
            barSubItem11.Id = 33;
            barSubItem11.Name = "barSubItem11";
            // 
            // barButtonItemPrintAuditTable
            // 
            resources.ApplyResources(barButtonItemPrintAuditTable, "barButtonItemPrintAuditTable");
            barButtonItemPrintAuditTable.Id = 40;
            barButtonItemPrintAuditTable.Name = "barButtonItemPrintAuditTable";
            // 
            // barButtonItemDeleteUser
            // 
            resources.ApplyResources(barButtonItemDeleteUser, "barButtonItemDeleteUser");
            barButtonItemDeleteUser.Id = 43;
            barButtonItemDeleteUser.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItemDeleteUser.ImageOptions.Image");
            barButtonItemDeleteUser.Name = "barButtonItemDeleteUser";
            barButtonItemDeleteUser.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            barButtonItemDeleteUser.ItemClick += barButtonItemDeleteDept_ItemClick;
            // 
            // gridView2
            // 
            gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView2.Name = "gridView2";
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsFind.ShowClearButton = false;
            gridView2.OptionsHint.ShowFooterHints = false;
            gridView2.OptionsMenu.EnableColumnMenu = false;
            gridView2.OptionsMenu.EnableFooterMenu = false;
            gridView2.OptionsPrint.PrintFooter = false;
            gridView2.OptionsPrint.PrintGroupFooter = false;
            gridView2.OptionsPrint.PrintHorzLines = false;
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsView.ShowColumnHeaders = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.RowCellClick += gridView2_RowCellClick;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup5.GroupBordersVisible = false;
            layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem1, layoutControlItem4 });
            layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup5.Name = "Root";
            layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup5.Size = new System.Drawing.Size(337, 672);
            layoutControlGroup5.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = treeListQuota;
            layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(333, 642);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = repositoryItemButtonEdit1;
            layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem1.FillControlToClientArea = false;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.ShowInCustomizationForm = false;
            layoutControlItem1.Size = new System.Drawing.Size(305, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            layoutControlItem1.TrimClientAreaToControl = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButton1;
            layoutControlItem4.FillControlToClientArea = false;
            layoutControlItem4.Location = new System.Drawing.Point(305, 0);
            layoutControlItem4.MinSize = new System.Drawing.Size(28, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.ShowInCustomizationForm = false;
            layoutControlItem4.Size = new System.Drawing.Size(28, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // xtraTabPageAuditQuota
            // 
            xtraTabPageAuditQuota.Controls.Add(layoutControl2);
            resources.ApplyResources(xtraTabPageAuditQuota, "xtraTabPageAuditQuota");
            xtraTabPageAuditQuota.Name = "xtraTabPageAuditQuota";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(layoutControlAuditQuota);
            resources.ApplyResources(layoutControl2, "layoutControl2");
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 447, 450, 400);
            layoutControl2.Root = layoutControlGroup3;
            // 
            // layoutControlAuditQuota
            // 
            layoutControlAuditQuota.AllowCustomization = false;
            layoutControlAuditQuota.Controls.Add(simpleButton3);
            layoutControlAuditQuota.Controls.Add(treeListAuditQuota);
            layoutControlAuditQuota.Controls.Add(searchLookUpEdit1);
            resources.ApplyResources(layoutControlAuditQuota, "layoutControlAuditQuota");
            layoutControlAuditQuota.Name = "layoutControlAuditQuota";
            layoutControlAuditQuota.Root = layoutControlGroup4;
            // 
            // simpleButton3
            // 
            simpleButton3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton3.ImageOptions.Image");
            simpleButton3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(simpleButton3, "simpleButton3");
            simpleButton3.Name = "simpleButton3";
            simpleButton3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton3.StyleController = layoutControlAuditQuota;
            simpleButton3.Click += simpleButton3_Click;
            // 
            // treeListAuditQuota
            // 
            treeListAuditQuota.Columns.AddRange(new TreeListColumn[] { treeListColumn4, treeListColumn5, treeListColumn6 });
            resources.ApplyResources(treeListAuditQuota, "treeListAuditQuota");
            treeListAuditQuota.Name = "treeListAuditQuota";
            treeListAuditQuota.OptionsBehavior.ReadOnly = true;
            treeListAuditQuota.OptionsCustomization.AllowFilter = false;
            treeListAuditQuota.OptionsView.ShowColumns = false;
            treeListAuditQuota.DoubleClick += treeListAuditQuota_DoubleClick;
            treeListAuditQuota.MouseUp += treeListAuditQuota_MouseUp;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(treeListColumn4, "treeListColumn4");
            treeListColumn4.FieldName = "title";
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.OptionsColumn.AllowEdit = false;
            treeListColumn4.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(treeListColumn5, "treeListColumn5");
            treeListColumn5.FieldName = "compileDeptName";
            treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(treeListColumn6, "treeListColumn6");
            treeListColumn6.FieldName = "gatherUserName";
            treeListColumn6.Name = "treeListColumn6";
            // 
            // searchLookUpEdit1
            // 
            resources.ApplyResources(searchLookUpEdit1, "searchLookUpEdit1");
            searchLookUpEdit1.MenuManager = barManager1;
            searchLookUpEdit1.Name = "searchLookUpEdit1";
            searchLookUpEdit1.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("searchLookUpEdit1.Properties.Appearance.ForeColor");
            searchLookUpEdit1.Properties.Appearance.Options.UseForeColor = true;
            searchLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("searchLookUpEdit1.Properties.Buttons"), resources.GetString("searchLookUpEdit1.Properties.Buttons1"), (int)resources.GetObject("searchLookUpEdit1.Properties.Buttons2"), (bool)resources.GetObject("searchLookUpEdit1.Properties.Buttons3"), (bool)resources.GetObject("searchLookUpEdit1.Properties.Buttons4"), (bool)resources.GetObject("searchLookUpEdit1.Properties.Buttons5"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("searchLookUpEdit1.Properties.Buttons6"), resources.GetObject("searchLookUpEdit1.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("searchLookUpEdit1.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("searchLookUpEdit1.Properties.Buttons9")) });
            searchLookUpEdit1.Properties.NullText = resources.GetString("searchLookUpEdit1.Properties.NullText");
            searchLookUpEdit1.Properties.NullValuePrompt = resources.GetString("searchLookUpEdit1.Properties.NullValuePrompt");
            searchLookUpEdit1.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("searchLookUpEdit1.Properties.NullValuePromptShowForEmptyValue");
            searchLookUpEdit1.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            searchLookUpEdit1.Properties.ShowClearButton = false;
            searchLookUpEdit1.Properties.ShowFooter = false;
            searchLookUpEdit1.Properties.ShowPopupShadow = false;
            searchLookUpEdit1.Properties.View = searchLookUpEdit1View;
            searchLookUpEdit1.StyleController = layoutControlAuditQuota;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsCustomization.AllowSort = false;
            searchLookUpEdit1View.OptionsFind.ShowClearButton = false;
            searchLookUpEdit1View.OptionsHint.ShowFooterHints = false;
            searchLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            searchLookUpEdit1View.OptionsMenu.EnableFooterMenu = false;
            searchLookUpEdit1View.OptionsPrint.PrintFooter = false;
            searchLookUpEdit1View.OptionsPrint.PrintGroupFooter = false;
            searchLookUpEdit1View.OptionsPrint.PrintHorzLines = false;
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            searchLookUpEdit1View.OptionsView.ShowIndicator = false;
            searchLookUpEdit1View.RowCellClick += searchLookUpEdit1View_RowCellClick;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem5, layoutControlItem6 });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup4.Name = "Root";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup4.Size = new System.Drawing.Size(333, 668);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = searchLookUpEdit1;
            layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem3.FillControlToClientArea = false;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.ShowInCustomizationForm = false;
            layoutControlItem3.Size = new System.Drawing.Size(305, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = treeListAuditQuota;
            layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(333, 642);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButton3;
            layoutControlItem6.Location = new System.Drawing.Point(305, 0);
            layoutControlItem6.MinSize = new System.Drawing.Size(28, 26);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(28, 26);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup3.Size = new System.Drawing.Size(337, 672);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Control = layoutControlAuditQuota;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(337, 672);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            emptySpaceItem1.TextVisible = false;
            // 
            // xtraTabPageEmptyPlant
            // 
            xtraTabPageEmptyPlant.Controls.Add(layoutControl3);
            resources.ApplyResources(xtraTabPageEmptyPlant, "xtraTabPageEmptyPlant");
            xtraTabPageEmptyPlant.Name = "xtraTabPageEmptyPlant";
            // 
            // layoutControl3
            // 
            layoutControl3.AllowCustomization = false;
            layoutControl3.Controls.Add(simpleButton5);
            layoutControl3.Controls.Add(treeListEmptyQuota);
            layoutControl3.Controls.Add(repositoryItemButtonEdit2);
            resources.ApplyResources(layoutControl3, "layoutControl3");
            layoutControl3.Name = "layoutControl3";
            layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(803, 447, 450, 400);
            layoutControl3.Root = layoutControlGroup6;
            // 
            // simpleButton5
            // 
            simpleButton5.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton5.ImageOptions.Image");
            simpleButton5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(simpleButton5, "simpleButton5");
            simpleButton5.Name = "simpleButton5";
            simpleButton5.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton5.StyleController = layoutControl3;
            simpleButton5.Click += simpleButton5_Click;
            // 
            // treeListEmptyQuota
            // 
            treeListEmptyQuota.Appearance.FocusedCell.BackColor = (System.Drawing.Color)resources.GetObject("treeListEmptyQuota.Appearance.FocusedCell.BackColor");
            treeListEmptyQuota.Appearance.FocusedCell.Options.UseBackColor = true;
            treeListEmptyQuota.Columns.AddRange(new TreeListColumn[] { treeListColumn7, treeListColumn8, treeListColumn10 });
            resources.ApplyResources(treeListEmptyQuota, "treeListEmptyQuota");
            treeListEmptyQuota.Name = "treeListEmptyQuota";
            treeListEmptyQuota.OptionsBehavior.Editable = false;
            treeListEmptyQuota.OptionsBehavior.ReadOnly = true;
            treeListEmptyQuota.OptionsFilter.AllowFilterEditor = false;
            treeListEmptyQuota.OptionsView.ShowColumns = false;
            treeListEmptyQuota.VirtualTreeGetChildNodes += treeListEmptyQuota_VirtualTreeGetChildNodes;
            treeListEmptyQuota.VirtualTreeGetCellValue += treeListEmptyQuota_VirtualTreeGetCellValue;
            treeListEmptyQuota.DoubleClick += treeListEmptyQuota_DoubleClick;
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(treeListColumn7, "treeListColumn7");
            treeListColumn7.FieldName = "title";
            treeListColumn7.Name = "treeListColumn7";
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(treeListColumn8, "treeListColumn8");
            treeListColumn8.FieldName = "compileDeptName";
            treeListColumn8.Name = "treeListColumn8";
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(treeListColumn10, "treeListColumn10");
            treeListColumn10.FieldName = "gatherUserName";
            treeListColumn10.Name = "treeListColumn10";
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            repositoryItemButtonEdit2.MenuManager = barManager1;
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            repositoryItemButtonEdit2.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("repositoryItemButtonEdit2.Properties.Appearance.ForeColor");
            repositoryItemButtonEdit2.Properties.Appearance.Options.UseForeColor = true;
            repositoryItemButtonEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons"), resources.GetString("repositoryItemButtonEdit2.Properties.Buttons1"), (int)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons2"), (bool)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons3"), (bool)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons4"), (bool)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons5"), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("repositoryItemButtonEdit2.Properties.Buttons6"), resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("repositoryItemButtonEdit2.Properties.Buttons9")) });
            repositoryItemButtonEdit2.Properties.NullText = resources.GetString("repositoryItemButtonEdit2.NullText");
            repositoryItemButtonEdit2.Properties.NullValuePrompt = resources.GetString("repositoryItemButtonEdit2.NullValuePrompt");
            repositoryItemButtonEdit2.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("repositoryItemButtonEdit2.NullValuePromptShowForEmptyValue");
            repositoryItemButtonEdit2.Properties.ShowFooter = false;
            repositoryItemButtonEdit2.Properties.ShowPopupShadow = false;
            repositoryItemButtonEdit2.Properties.View = gridView1;
            repositoryItemButtonEdit2.StyleController = layoutControl3;
            // 
            // gridView1
            // 
            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsFind.ShowClearButton = false;
            gridView1.OptionsHint.ShowFooterHints = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsMenu.EnableFooterMenu = false;
            gridView1.OptionsPrint.PrintFooter = false;
            gridView1.OptionsPrint.PrintGroupFooter = false;
            gridView1.OptionsPrint.PrintHorzLines = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowColumnHeaders = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.RowCellClick += gridView1_RowCellClick;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem7, layoutControlItem8, layoutControlItem9 });
            layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup6.Name = "Root";
            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup6.Size = new System.Drawing.Size(337, 672);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = treeListEmptyQuota;
            layoutControlItem7.Location = new System.Drawing.Point(0, 26);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(333, 642);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = repositoryItemButtonEdit2;
            layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem8.FillControlToClientArea = false;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.ShowInCustomizationForm = false;
            layoutControlItem8.Size = new System.Drawing.Size(305, 26);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            layoutControlItem8.TrimClientAreaToControl = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = simpleButton5;
            layoutControlItem9.Location = new System.Drawing.Point(305, 0);
            layoutControlItem9.MinSize = new System.Drawing.Size(28, 26);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(28, 26);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(gridControlQuota);
            splitContainer1.Panel1.Controls.Add(toolStrip1);
            splitContainer1.Panel1.Controls.Add(toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(gridControlQuotaItem);
            splitContainer1.Panel2.Controls.Add(statusStrip2);
            // 
            // gridControlQuota
            // 
            resources.ApplyResources(gridControlQuota, "gridControlQuota");
            gridControlQuota.EmbeddedNavigator.Margin = (Padding)resources.GetObject("gridControlQuota.EmbeddedNavigator.Margin");
            gridControlQuota.MainView = gridViewQuota;
            gridControlQuota.Name = "gridControlQuota";
            gridControlQuota.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemHyperLinkEdit1 });
            gridControlQuota.ViewCollection.AddRange(new BaseView[] { gridViewQuota });
            gridControlQuota.DataSourceChanged += gridControlQuota_DataSourceChanged;
            // 
            // gridViewQuota
            // 
            gridViewQuota.Appearance.ViewCaption.BackColor = (System.Drawing.Color)resources.GetObject("gridViewQuota.Appearance.ViewCaption.BackColor");
            gridViewQuota.Appearance.ViewCaption.BackColor2 = (System.Drawing.Color)resources.GetObject("gridViewQuota.Appearance.ViewCaption.BackColor2");
            gridViewQuota.Appearance.ViewCaption.BorderColor = (System.Drawing.Color)resources.GetObject("gridViewQuota.Appearance.ViewCaption.BorderColor");
            gridViewQuota.Appearance.ViewCaption.Font = (System.Drawing.Font)resources.GetObject("gridViewQuota.Appearance.ViewCaption.Font");
            gridViewQuota.Appearance.ViewCaption.ForeColor = (System.Drawing.Color)resources.GetObject("gridViewQuota.Appearance.ViewCaption.ForeColor");
            gridViewQuota.Appearance.ViewCaption.Options.UseBackColor = true;
            gridViewQuota.Appearance.ViewCaption.Options.UseBorderColor = true;
            gridViewQuota.Appearance.ViewCaption.Options.UseFont = true;
            gridViewQuota.Appearance.ViewCaption.Options.UseForeColor = true;
            gridViewQuota.Columns.AddRange(new GridColumn[] { gridColumnRowIndex, gridColumn1, gridColumn3, gridColumn4, gridColumn5, gridColumn2, gridColumnCompileUnit, gridColumnCompileDate, gridColumnAuditUnit, gridColumn6, gridColumnComment, gridColumnAuditDate, gridColumnAuditBy, gridColumnYieldRate, gridColumnQuotaAmount });
            gridViewQuota.GridControl = gridControlQuota;
            gridViewQuota.IndicatorWidth = 30;
            gridViewQuota.Name = "gridViewQuota";
            gridViewQuota.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            gridViewQuota.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridViewQuota.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridViewQuota.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            gridViewQuota.OptionsMenu.EnableFooterMenu = false;
            gridViewQuota.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewQuota.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewQuota.OptionsSelection.MultiSelect = true;
            gridViewQuota.OptionsView.ColumnAutoWidth = false;
            gridViewQuota.OptionsView.ShowGroupPanel = false;
            gridViewQuota.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            gridViewQuota.ViewCaptionHeight = 30;
            gridViewQuota.RowCellClick += gridViewQuota_RowCellClick;
            gridViewQuota.CustomDrawRowIndicator += gridViewQuota_CustomDrawRowIndicator;
            gridViewQuota.PopupMenuShowing += gridViewQuota_PopupMenuShowing;
            gridViewQuota.EndSorting += gridViewQuota_EndSorting;
            gridViewQuota.ColumnFilterChanged += gridViewQuota_ColumnFilterChanged;
            gridViewQuota.LostFocus += gridViewQuota_LostFocus;
            // 
            // gridColumnRowIndex
            // 
            gridColumnRowIndex.Name = "gridColumnRowIndex";
            gridColumnRowIndex.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(gridColumnRowIndex, "gridColumnRowIndex");
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "specMajor";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.ColumnEdit = repositoryItemHyperLinkEdit1;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            repositoryItemHyperLinkEdit1.SingleClick = true;
            repositoryItemHyperLinkEdit1.Click += repositoryItemHyperLinkEdit1_Click;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn4, "gridColumn4");
            gridColumn4.FieldName = "month";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.AllowEdit = false;
            gridColumn4.OptionsColumn.ReadOnly = true;
            gridColumn4.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn5, "gridColumn5");
            gridColumn5.FieldName = "数量";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.ReadOnly = true;
            gridColumn5.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "单价";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.ReadOnly = true;
            gridColumn2.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnCompileUnit
            // 
            gridColumnCompileUnit.AppearanceCell.Options.UseTextOptions = true;
            gridColumnCompileUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnCompileUnit.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnCompileUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnCompileUnit, "gridColumnCompileUnit");
            gridColumnCompileUnit.FieldName = "compileUnit";
            gridColumnCompileUnit.Name = "gridColumnCompileUnit";
            gridColumnCompileUnit.OptionsColumn.AllowEdit = false;
            gridColumnCompileUnit.OptionsColumn.ReadOnly = true;
            gridColumnCompileUnit.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnCompileDate
            // 
            gridColumnCompileDate.AppearanceCell.Options.UseTextOptions = true;
            gridColumnCompileDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnCompileDate.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnCompileDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnCompileDate, "gridColumnCompileDate");
            gridColumnCompileDate.FieldName = "compileDate";
            gridColumnCompileDate.Name = "gridColumnCompileDate";
            gridColumnCompileDate.OptionsColumn.AllowEdit = false;
            gridColumnCompileDate.OptionsColumn.ReadOnly = true;
            gridColumnCompileDate.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnAuditUnit
            // 
            gridColumnAuditUnit.AppearanceCell.Options.UseTextOptions = true;
            gridColumnAuditUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnAuditUnit.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnAuditUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnAuditUnit, "gridColumnAuditUnit");
            gridColumnAuditUnit.FieldName = "auditDeptName";
            gridColumnAuditUnit.Name = "gridColumnAuditUnit";
            gridColumnAuditUnit.OptionsColumn.AllowEdit = false;
            gridColumnAuditUnit.OptionsColumn.ReadOnly = true;
            gridColumnAuditUnit.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn6, "gridColumn6");
            gridColumn6.FieldName = "Quota";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.AllowEdit = false;
            gridColumn6.OptionsColumn.ReadOnly = true;
            gridColumn6.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnComment
            // 
            gridColumnComment.AppearanceCell.Options.UseTextOptions = true;
            gridColumnComment.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnComment.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnComment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnComment, "gridColumnComment");
            gridColumnComment.FieldName = "comment";
            gridColumnComment.Name = "gridColumnComment";
            gridColumnComment.OptionsColumn.AllowEdit = false;
            gridColumnComment.OptionsColumn.ReadOnly = true;
            gridColumnComment.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnAuditDate
            // 
            resources.ApplyResources(gridColumnAuditDate, "gridColumnAuditDate");
            gridColumnAuditDate.Name = "gridColumnAuditDate";
            gridColumnAuditDate.OptionsColumn.AllowEdit = false;
            gridColumnAuditDate.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnAuditBy
            // 
            resources.ApplyResources(gridColumnAuditBy, "gridColumnAuditBy");
            gridColumnAuditBy.Name = "gridColumnAuditBy";
            gridColumnAuditBy.OptionsColumn.AllowEdit = false;
            gridColumnAuditBy.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnYieldRate
            // 
            gridColumnYieldRate.AppearanceCell.Options.UseTextOptions = true;
            gridColumnYieldRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnYieldRate.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnYieldRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnYieldRate, "gridColumnYieldRate");
            gridColumnYieldRate.FieldName = "yieldRate";
            gridColumnYieldRate.Name = "gridColumnYieldRate";
            gridColumnYieldRate.OptionsColumn.AllowEdit = false;
            gridColumnYieldRate.OptionsFilter.AllowFilter = false;
            // 
            // gridColumnQuotaAmount
            // 
            gridColumnQuotaAmount.AppearanceCell.Options.UseTextOptions = true;
            gridColumnQuotaAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnQuotaAmount.AppearanceHeader.Options.UseTextOptions = true;
            gridColumnQuotaAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumnQuotaAmount, "gridColumnQuotaAmount");
            gridColumnQuotaAmount.FieldName = "quotaAmount";
            gridColumnQuotaAmount.Name = "gridColumnQuotaAmount";
            gridColumnQuotaAmount.OptionsColumn.AllowEdit = false;
            gridColumnQuotaAmount.OptionsColumn.ReadOnly = true;
            gridColumnQuotaAmount.OptionsFilter.AllowFilter = false;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.GripMargin = new Padding(0);
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonQDEdit, toolStripButtonQDSum, toolStripSeparatorViewType, toolStripButtonQDDept, toolStripButtonQDProject, toolStripSeparator1, toolStripButtonToExcel, toolStripButtonToDwg, toolStripButtonExportCwtx, toolStripButtonExportSbd, toolStripSeparator5, toolStripButtonHidePrice, toolStripSeparator2, toolStripButtonClearFilter, toolStripDropDownButtonPrint });
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonQDEdit
            // 
            toolStripButtonQDEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonQDEdit, "toolStripButtonQDEdit");
            toolStripButtonQDEdit.Name = "toolStripButtonQDEdit";
            toolStripButtonQDEdit.Click += toolStripButtonByHandEdit_Click;
            // 
            // toolStripButtonQDSum
            // 
            toolStripButtonQDSum.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonQDSum, "toolStripButtonQDSum");
            toolStripButtonQDSum.Name = "toolStripButtonQDSum";
            toolStripButtonQDSum.Click += toolStripButtonQDSum_Click;
            // 
            // toolStripSeparatorViewType
            // 
            toolStripSeparatorViewType.Name = "toolStripSeparatorViewType";
            resources.ApplyResources(toolStripSeparatorViewType, "toolStripSeparatorViewType");
            // 
            // toolStripButtonQDDept
            // 
            toolStripButtonQDDept.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonQDDept, "toolStripButtonQDDept");
            toolStripButtonQDDept.Name = "toolStripButtonQDDept";
            toolStripButtonQDDept.Click += toolStripButtonQDDept_Click;
            // 
            // toolStripButtonQDProject
            // 
            toolStripButtonQDProject.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonQDProject, "toolStripButtonQDProject");
            toolStripButtonQDProject.Name = "toolStripButtonQDProject";
            toolStripButtonQDProject.Click += toolStripButtonQDProject_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonToExcel
            // 
            toolStripButtonToExcel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonToExcel, "toolStripButtonToExcel");
            toolStripButtonToExcel.Name = "toolStripButtonToExcel";
            toolStripButtonToExcel.Click += toolStripButtonToExcel_Click;
            // 
            // toolStripButtonToDwg
            // 
            toolStripButtonToDwg.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonToDwg, "toolStripButtonToDwg");
            toolStripButtonToDwg.Name = "toolStripButtonToDwg";
            toolStripButtonToDwg.Click += toolStripButtonToDwg_Click;
            // 
            // toolStripButtonExportCwtx
            // 
            toolStripButtonExportCwtx.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonExportCwtx, "toolStripButtonExportCwtx");
            toolStripButtonExportCwtx.Name = "toolStripButtonExportCwtx";
            toolStripButtonExportCwtx.Click += toolStripButtonExportCwtx_Click;
            // 
            // toolStripButtonExportSbd
            // 
            toolStripButtonExportSbd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonExportSbd, "toolStripButtonExportSbd");
            toolStripButtonExportSbd.Name = "toolStripButtonExportSbd";
            toolStripButtonExportSbd.Click += toolStripButtonToExcel_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonHidePrice
            // 
            toolStripButtonHidePrice.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripButtonHidePrice, "toolStripButtonHidePrice");
            toolStripButtonHidePrice.Name = "toolStripButtonHidePrice";
            toolStripButtonHidePrice.Click += toolStripButtonHidePrice_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonClearFilter
            // 
            toolStripButtonClearFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonClearFilter, "toolStripButtonClearFilter");
            toolStripButtonClearFilter.Name = "toolStripButtonClearFilter";
            toolStripButtonClearFilter.Click += toolStripButtonClearFilter_Click;
            // 
            // toolStripDropDownButtonPrint
            // 
            toolStripDropDownButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripDropDownButtonPrint, "toolStripDropDownButtonPrint");
            toolStripDropDownButtonPrint.Name = "toolStripDropDownButtonPrint";
            toolStripDropDownButtonPrint.Click += toolStripDropDownButtonPrint_Click;
            // 
            // toolStrip2
            // 
            resources.ApplyResources(toolStrip2, "toolStrip2");
            toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip2.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelQDCount, toolStripStatusLabelQDCountValue, toolStripStatusLabelQDSumQuantity, toolStripStatusLabelQDSumQuantityValue, toolStripStatusLabelQDSumAmount, toolStripStatusLabelQDSumAmountValue, toolStripLabel2, toolStripStatusLabelAuditSign, toolStripStatusLabelAuditSignValue, toolStripStatusLabelSelectedDeptName, toolStripStatusLabelSelectedDeptNameValue, toolStripStatusLabelSelectedUserName, toolStripStatusLabelSelectedUserNameValue, toolStripStatusLabelVolumeFlag, toolStripStatusLabelVolumeFlagValue, toolStripStatusLabelFilterFlag, toolStripStatusLabelFilterFlagValue, toolStripStatusLabelYieldLevelFlag, toolStripStatusLabelYieldLevelFlagValue, toolStripSplitButton1, toolStripSplitButton2 });
            toolStrip2.Name = "toolStrip2";
            toolStrip2.ShowItemToolTips = false;
            // 
            // toolStripStatusLabelQDCount
            // 
            toolStripStatusLabelQDCount.Name = "toolStripStatusLabelQDCount";
            resources.ApplyResources(toolStripStatusLabelQDCount, "toolStripStatusLabelQDCount");
            // 
            // toolStripStatusLabelQDCountValue
            // 
            resources.ApplyResources(toolStripStatusLabelQDCountValue, "toolStripStatusLabelQDCountValue");
            toolStripStatusLabelQDCountValue.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelQDCountValue.Name = "toolStripStatusLabelQDCountValue";
            // 
            // toolStripStatusLabelQDSumQuantity
            // 
            toolStripStatusLabelQDSumQuantity.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelQDSumQuantity.Name = "toolStripStatusLabelQDSumQuantity";
            resources.ApplyResources(toolStripStatusLabelQDSumQuantity, "toolStripStatusLabelQDSumQuantity");
            // 
            // toolStripStatusLabelQDSumQuantityValue
            // 
            toolStripStatusLabelQDSumQuantityValue.Name = "toolStripStatusLabelQDSumQuantityValue";
            resources.ApplyResources(toolStripStatusLabelQDSumQuantityValue, "toolStripStatusLabelQDSumQuantityValue");
            // 
            // toolStripStatusLabelQDSumAmount
            // 
            resources.ApplyResources(toolStripStatusLabelQDSumAmount, "toolStripStatusLabelQDSumAmount");
            toolStripStatusLabelQDSumAmount.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelQDSumAmount.Name = "toolStripStatusLabelQDSumAmount";
            // 
            // toolStripStatusLabelQDSumAmountValue
            // 
            toolStripStatusLabelQDSumAmountValue.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelQDSumAmountValue.Name = "toolStripStatusLabelQDSumAmountValue";
            resources.ApplyResources(toolStripStatusLabelQDSumAmountValue, "toolStripStatusLabelQDSumAmountValue");
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(toolStripLabel2, "toolStripLabel2");
            toolStripLabel2.Name = "toolStripLabel2";
            // 
            // toolStripStatusLabelAuditSign
            // 
            resources.ApplyResources(toolStripStatusLabelAuditSign, "toolStripStatusLabelAuditSign");
            toolStripStatusLabelAuditSign.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelAuditSign.Name = "toolStripStatusLabelAuditSign";
            // 
            // toolStripStatusLabelAuditSignValue
            // 
            resources.ApplyResources(toolStripStatusLabelAuditSignValue, "toolStripStatusLabelAuditSignValue");
            toolStripStatusLabelAuditSignValue.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelAuditSignValue.Name = "toolStripStatusLabelAuditSignValue";
            // 
            // toolStripStatusLabelSelectedDeptName
            // 
            toolStripStatusLabelSelectedDeptName.Name = "toolStripStatusLabelSelectedDeptName";
            resources.ApplyResources(toolStripStatusLabelSelectedDeptName, "toolStripStatusLabelSelectedDeptName");
            // 
            // toolStripStatusLabelSelectedDeptNameValue
            // 
            resources.ApplyResources(toolStripStatusLabelSelectedDeptNameValue, "toolStripStatusLabelSelectedDeptNameValue");
            toolStripStatusLabelSelectedDeptNameValue.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelSelectedDeptNameValue.Name = "toolStripStatusLabelSelectedDeptNameValue";
            // 
            // toolStripStatusLabelSelectedUserName
            // 
            toolStripStatusLabelSelectedUserName.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelSelectedUserName.Name = "toolStripStatusLabelSelectedUserName";
            resources.ApplyResources(toolStripStatusLabelSelectedUserName, "toolStripStatusLabelSelectedUserName");
            // 
            // toolStripStatusLabelSelectedUserNameValue
            // 
            toolStripStatusLabelSelectedUserNameValue.Name = "toolStripStatusLabelSelectedUserNameValue";
            resources.ApplyResources(toolStripStatusLabelSelectedUserNameValue, "toolStripStatusLabelSelectedUserNameValue");
            // 
            // toolStripStatusLabelVolumeFlag
            // 
            toolStripStatusLabelVolumeFlag.Name = "toolStripStatusLabelVolumeFlag";
            resources.ApplyResources(toolStripStatusLabelVolumeFlag, "toolStripStatusLabelVolumeFlag");
            // 
            // toolStripStatusLabelVolumeFlagValue
            // 
            resources.ApplyResources(toolStripStatusLabelVolumeFlagValue, "toolStripStatusLabelVolumeFlagValue");
            toolStripStatusLabelVolumeFlagValue.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelVolumeFlagValue.Name = "toolStripStatusLabelVolumeFlagValue";
            // 
            // toolStripStatusLabelFilterFlag
            // 
            toolStripStatusLabelFilterFlag.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelFilterFlag.Name = "toolStripStatusLabelFilterFlag";
            resources.ApplyResources(toolStripStatusLabelFilterFlag, "toolStripStatusLabelFilterFlag");
            // 
            // toolStripStatusLabelFilterFlagValue
            // 
            toolStripStatusLabelFilterFlagValue.Name = "toolStripStatusLabelFilterFlagValue";
            resources.ApplyResources(toolStripStatusLabelFilterFlagValue, "toolStripStatusLabelFilterFlagValue");
            // 
            // toolStripStatusLabelYieldLevelFlag
            // 
            resources.ApplyResources(toolStripStatusLabelYieldLevelFlag, "toolStripStatusLabelYieldLevelFlag");
            toolStripStatusLabelYieldLevelFlag.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            toolStripStatusLabelYieldLevelFlag.Name = "toolStripStatusLabelYieldLevelFlag";
            // 
            // toolStripStatusLabelYieldLevelFlagValue
            // 
            toolStripStatusLabelYieldLevelFlagValue.ForeColor = System.Drawing.Color.Silver;
            toolStripStatusLabelYieldLevelFlagValue.Name = "toolStripStatusLabelYieldLevelFlagValue";
            resources.ApplyResources(toolStripStatusLabelYieldLevelFlagValue, "toolStripStatusLabelYieldLevelFlagValue");
            // 
            // toolStripSplitButton1
            // 
            toolStripSplitButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripSplitButton1, "toolStripSplitButton1");
            toolStripSplitButton1.Name = "toolStripSplitButton1";
            // 
            // toolStripSplitButton2
            // 
            toolStripSplitButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(toolStripSplitButton2, "toolStripSplitButton2");
            toolStripSplitButton2.Name = "toolStripSplitButton2";
            // 
            // gridControlQuotaItem
            // 
            resources.ApplyResources(gridControlQuotaItem, "gridControlQuotaItem");
            gridControlQuotaItem.EmbeddedNavigator.Margin = (Padding)resources.GetObject("gridControlQuotaItem.EmbeddedNavigator.Margin");
            gridControlQuotaItem.MainView = gridViewQuotaItem;
            gridControlQuotaItem.Name = "gridControlQuotaItem";
            gridControlQuotaItem.ViewCollection.AddRange(new BaseView[] { gridViewQuotaItem });
            // 
            // gridViewQuotaItem
            // 
            gridViewQuotaItem.GridControl = gridControlQuotaItem;
            gridViewQuotaItem.Name = "gridViewQuotaItem";
            gridViewQuotaItem.OptionsBehavior.ReadOnly = true;
            gridViewQuotaItem.OptionsCustomization.AllowFilter = false;
            gridViewQuotaItem.OptionsMenu.EnableColumnMenu = false;
            gridViewQuotaItem.OptionsView.BestFitMode = GridBestFitMode.Fast;
            gridViewQuotaItem.OptionsView.ColumnAutoWidth = false;
            gridViewQuotaItem.OptionsView.EnableAppearanceEvenRow = true;
            gridViewQuotaItem.OptionsView.ShowGroupPanel = false;
            // 
            // statusStrip2
            // 
            statusStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(statusStrip2, "statusStrip2");
            statusStrip2.Name = "statusStrip2";
            // 
            // wproPanel1
            // 
            wproPanel1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("wproPanel1.Appearance.BackColor");
            wproPanel1.Appearance.BackColor2 = (System.Drawing.Color)resources.GetObject("wproPanel1.Appearance.BackColor2");
            wproPanel1.Appearance.Options.UseBackColor = true;
            wproPanel1.AutoHeight = true;
            wproPanel1.AutoWidth = true;
            wproPanel1.BarAnimationElementThickness = 2;
            wproPanel1.CaptionToDescriptionDistance = 2;
            resources.ApplyResources(wproPanel1, "wproPanel1");
            wproPanel1.Name = "wproPanel1";
            wproPanel1.TabStop = false;
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemIsWorkflowYes), new LinkPersistInfo(barButtonItemIsWorkflowNo) });
            popupMenu1.Manager = barManager2;
            popupMenu1.Name = "popupMenu1";
            // 
            // barButtonItemIsWorkflowYes
            // 
            resources.ApplyResources(barButtonItemIsWorkflowYes, "barButtonItemIsWorkflowYes");
            barButtonItemIsWorkflowYes.Id = 1;
            barButtonItemIsWorkflowYes.Name = "barButtonItemIsWorkflowYes";
            // 
            // barButtonItemIsWorkflowNo
            // 
            resources.ApplyResources(barButtonItemIsWorkflowNo, "barButtonItemIsWorkflowNo");
            barButtonItemIsWorkflowNo.Id = 3;
            barButtonItemIsWorkflowNo.Name = "barButtonItemIsWorkflowNo";
            // 
            // barManager2
            // 
            barManager2.AllowMoveBarOnToolbar = false;
            barManager2.AllowQuickCustomization = false;
            barManager2.AllowShowToolbarsPopup = false;
            barManager2.DockControls.Add(barDockControl1);
            barManager2.DockControls.Add(barDockControl2);
            barManager2.DockControls.Add(barDockControl3);
            barManager2.DockControls.Add(barDockControl4);
            barManager2.Form = this;
            barManager2.Items.AddRange(new BarItem[] { barButtonItem14, barButtonItemIsWorkflowYes, barSubItem12, barButtonItemIsWorkflowNo, barSubItem16 });
            barManager2.MaxItemId = 5;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            resources.ApplyResources(barDockControl1, "barDockControl1");
            barDockControl1.Manager = barManager2;
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            resources.ApplyResources(barDockControl2, "barDockControl2");
            barDockControl2.Manager = barManager2;
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            resources.ApplyResources(barDockControl3, "barDockControl3");
            barDockControl3.Manager = barManager2;
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            resources.ApplyResources(barDockControl4, "barDockControl4");
            barDockControl4.Manager = barManager2;
            // 
            // barButtonItem14
            // 
            resources.ApplyResources(barButtonItem14, "barButtonItem14");
            barButtonItem14.Id = 0;
            barButtonItem14.Name = "barButtonItem14";
            // 
            // barSubItem12
            // 
            resources.ApplyResources(barSubItem12, "barSubItem12");
            barSubItem12.Id = 2;
            barSubItem12.Name = "barSubItem12";
            // 
            // barSubItem16
            // 
            resources.ApplyResources(barSubItem16, "barSubItem16");
            barSubItem16.Id = 4;
            barSubItem16.Name = "barSubItem16";
            // 
            // bar2
            // 
            bar2.DockCol = 0;
            // 
            // bindingSourceQuotaType
            // 
            bindingSourceQuotaType.DataSource = typeof(ProRespQuotaType);
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHide = false;
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.AppearanceItemCaption.BackColor = (System.Drawing.Color)resources.GetObject("simpleSeparator1.AppearanceItemCaption.BackColor");
            simpleSeparator1.AppearanceItemCaption.Options.UseBackColor = true;
            simpleSeparator1.Location = new System.Drawing.Point(0, 50);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new System.Drawing.Size(337, 2);
            // 
            // mVVMContext1
            // 
            mVVMContext1.BindingExpressions.AddRange(new DevExpress.Utils.MVVM.BindingExpression[] {
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:QDSumAmount", toolStripStatusLabelQDSumAmount, "Text"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:YieldLevelFlag", toolStripStatusLabelYieldLevelFlag, "Text"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:SelectedDeptName", toolStripStatusLabelSelectedDeptNameValue, "Text"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:VolumeFlag", toolStripStatusLabelVolumeFlagValue, "Text"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:QDCount", toolStripStatusLabelQDCountValue, "Text"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:DeptItemAuthor", barSubItem2, "Enabled"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:FDeptNameDisplay", barCheckItemDeptYes, "Caption"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:FUserNameDisplay", barCheckItemDeptNo, "Caption"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:BillItemAuthor", barSubItemProRespCompilingWay, "Enabled"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:BillInCompilingLabel", barCheckItemIsWorkflowYes, "Caption"),
                DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "Property:BillAuthorLabel", barCheckItemIsWorkflowNo, "Caption") });
            mVVMContext1.ContainerControl = this;
            mVVMContext1.ViewModelType = typeof(SMMQuotaDataViewModel);
            // 
            // bindingSource1
            // 
            bindingSource1.DataMember = "ProRespQuotaType";
            bindingSource1.DataSource = bindingSourceQuotaType;
            // 
            // mVVMContext2
            // 
            mVVMContext2.ContainerControl = this;
            // 
            // popupMenu2
            // 
            popupMenu2.Manager = barManager1;
            popupMenu2.Name = "popupMenu2";
            // 
            // simpleButton4
            // 
            resources.ApplyResources(simpleButton4, "simpleButton4");
            simpleButton4.Name = "simpleButton4";
            simpleButton4.StyleController = layoutControl3;
            // 
            // SMMQuotaData
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(wproPanel1);
            Controls.Add(splitContainerControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            DoubleBuffered = true;
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;
            MinimizeBox = false;
            Name = "SMMContext4";
            ShowIcon = false;
            FormClosing += SMMContext4_FormClosing;
            Load += SMMContext4_Load;
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPageQuota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeListQuota).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            xtraTabPageAuditQuota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlAuditQuota).EndInit();
            layoutControlAuditQuota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeListAuditQuota).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            xtraTabPageEmptyPlant.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeListEmptyQuota).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlQuota).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewQuota).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemHyperLinkEdit1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlQuotaItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewQuotaItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager2).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceQuotaType).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)mVVMContext1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)mVVMContext2).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageQuota;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem5;
        private BarCheckItem barCheckItem1;
        private BarToolbarsListItem barToolbarsListItem1;
        private BarToolbarsListItem barToolbarsListItem2;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItemRenameGroup;
        private BarButtonItem barButtonItemDeleteGroups;
        private BarCheckItem barCheckItemIsWorkflow;
        private BarButtonItem barButtonItemViewAll;
        private BarSubItem barSubItem3;
        private BarCheckItem barCheckItemUserYes;
        private BarCheckItem barCheckItem2;
        private BarSubItem barSubItem2;
        private BarCheckItem barCheckItemDeptYes;
        private BarCheckItem barCheckItemDeptNo;
        private BarButtonItem barButtonItemRename;
        private BarButtonItem barButtonItemDeleteDept;
        private BarSubItem barSubItemProRespCompilingWay;
        private BarCheckItem barCheckItemIsWorkflowYes;
        private BarCheckItem barCheckItemIsWorkflowNo;
        private BarSubItem barButtonItemAutoSum;
        private BarButtonItem barButtonItemByHandEdit;
        private BarButtonItem barCheckItemSaveQuotaBefore;
        private BarButtonItem barButtonItemManualSum;
        private BarButtonItem barButtonItemRefresh;
        private BarSubItem barSubItem6;
        private BarCheckItem barCheckItem3;
        private BarCheckItem barCheckItem4;
        private BarButtonItem barSubItem7;
        private BarSubItem barSubItem4;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItemPreview;
        private BarButtonItem barButtonItemMoveQuotaDept;
        private BarListItem barListItemPrintQuota;
        private BarSubItem barSubItemPrintQuota;
        private BarListItem barListItemPrintQuota2;
        private BarButtonItem barButtonItemPrintQuotaBudget;
        private BarButtonItem barButtonItemPrintQuota;
        private BarButtonItem barButtonItemPrintQuotaHz;
        private BarSubItem barSubItem8;
        private BarButtonItem barButtonItemExportCwtx;
        private BarButtonItem barButtonItemExport;
        private BarSubItem barSubItem9;
        private BarButtonItem barSubItem10;
        private BarButtonItem barSubItem11;
        private BarSubItem barButtonItemPrintAuditTable;
        private BarButtonItem barButtonItemDeleteUser;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItemIsWorkflowYes;
        private BarButtonItem barButtonItemIsWorkflowNo;
        private BarManager barManager2;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarButtonItem barButtonItem14;
        private BarSubItem barSubItem12;
        private SkinBarSubItem barSubItem16;
        private Bar bar2;
        private SplitContainer splitContainer1;
        private DevExpress.XtraGrid.GridControl gridControlQuota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewQuota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private GridColumn gridColumnCompileUnit;
        private GridColumn gridColumnCompileDate;
        private GridColumn gridColumnAuditUnit;
        private GridColumn gridColumnQuotaAmount;
        private GridColumn gridColumnYieldRate;
        private GridColumn gridColumnComment;
        private GridColumn gridColumnAuditBy;
        private GridColumn gridColumnAuditDate;
        private GridColumn gridColumnRowIndex;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private ToolStrip toolStrip1;
        private DevExpress.XtraGrid.GridControl gridControlQuotaItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewQuotaItem;
        private ToolStrip toolStrip2;
        private ToolStripStatusLabel toolStripStatusLabelQDCount;
        private ToolStripStatusLabel toolStripStatusLabelQDCountValue;
        private ToolStripSeparator toolStripSeparatorViewType;
        private ToolStripStatusLabel toolStripStatusLabelSelectedDeptName;
        private ToolStripStatusLabel toolStripStatusLabelSelectedDeptNameValue;
        private ToolStripStatusLabel toolStripStatusLabelSelectedUserName;
        private ToolStripStatusLabel toolStripStatusLabelSelectedUserNameValue;
        private ToolStripStatusLabel toolStripStatusLabelFilterFlag;
        private ToolStripStatusLabel toolStripStatusLabelFilterFlagValue;
        private ToolStripLabel toolStripLabel2;
        private ToolStripStatusLabel toolStripStatusLabelQDSumQuantity;
        private ToolStripStatusLabel toolStripStatusLabelQDSumQuantityValue;
        private ToolStripStatusLabel toolStripStatusLabelQDSumAmount;
        private ToolStripStatusLabel toolStripStatusLabelQDSumAmountValue;
        private ToolStripStatusLabel toolStripStatusLabelAuditSign;
        private ToolStripStatusLabel toolStripStatusLabelAuditSignValue;
        private ToolStripStatusLabel toolStripStatusLabelVolumeFlag;
        private ToolStripStatusLabel toolStripStatusLabelVolumeFlagValue;
        private ToolStripStatusLabel toolStripStatusLabelYieldLevelFlag;
        private ToolStripStatusLabel toolStripStatusLabelYieldLevelFlagValue;
        private ToolStripButton toolStripButtonQDEdit;
        private ToolStripButton toolStripButtonQDSum;
        private ToolStripButton toolStripButtonQDDept;
        private ToolStripButton toolStripButtonQDProject;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonToExcel;
        private ToolStripButton toolStripButtonToDwg;
        private ToolStripButton toolStripButtonExportCwtx;
        private ToolStripButton toolStripButtonExportSbd;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButtonHidePrice;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonClearFilter;
        private ToolStripButton toolStripDropDownButtonPrint;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAuditQuota;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControl layoutControlAuditQuota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEmptyPlant;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraTreeList.TreeList treeListEmptyQuota;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private SearchLookUpEditEx repositoryItemButtonEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private PopupMenu popupMenu2;
        private StatusStrip statusStrip2;
        private DevExpress.XtraWaitForm.ProgressPanel wproPanel1;
        private BindingSource bindingSourceQuotaType;
        private DevExpress.XtraTreeList.TreeList treeListQuota;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private SearchLookUpEditEx repositoryItemButtonEdit1;
        private DevExpress.XtraTreeList.TreeList treeListAuditQuota;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private SimpleSeparator simpleSeparator1;
        private DevExpress.Utils.MVVM.MVVMContext mVVMContext1;
        private BindingSource bindingSource1;
        private DevExpress.Utils.MVVM.MVVMContext mVVMContext2;
    }
}

namespace LanvoVia {
    public partial class EVRIVOAnnouncement
    {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            columnInfoDataNavigator = new DevExpress.XtraEditors.DataNavigator();
            columnInfoBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            columnInfoAddButton = new DevExpress.XtraEditors.SimpleButton();
            columnInfoCheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            columnInfoBottomLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            columnInfoCheckAllLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            columnInfoAddLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            columnInfoNavigatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            columnInfoBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            columnInfoBottomSpacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            noticeTabPane = new DevExpress.XtraBars.Navigation.TabPane();
            dataChangeNoticePage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            noticeLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            noticeScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            dataChangeNoticePane4 = new LanvoVia.DataChangeNoticePane();
            dataChangeNoticePane3 = new LanvoVia.DataChangeNoticePane();
            dataChangeNoticePane2 = new LanvoVia.DataChangeNoticePane();
            dataChangeNoticePane1 = new LanvoVia.DataChangeNoticePane();
            noticeLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            noticeLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            noticeBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            noticeAddButton = new DevExpress.XtraEditors.SimpleButton();
            noticeDataNavigator = new DevExpress.XtraEditors.DataNavigator();
            noticeCheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            noticeBottomLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            noticeCheckAllLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            noticeAddLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            noticeNavigatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            noticeBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            noticeBottomSpacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            columnInfoPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            columnInfoLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            columnInfoGridControl = new DevExpress.XtraGrid.GridControl();
            columnInfoGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            columnInfoIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            columnInfoDayColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            columnInfoMessageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            columnInfoLinkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            columnInfoHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            columnInfoLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            columnInfoLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            noticeTabPage = new DevExpress.XtraTab.XtraTabPage();
            adminTabPage = new DevExpress.XtraTab.XtraTabPage();
            adminTabPane = new DevExpress.XtraBars.Navigation.TabPane();
            memberPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            memberLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            memberGridControl = new DevExpress.XtraGrid.GridControl();
            memberGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            memberIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberAddedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberLastLoginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberEmailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberCommentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memberLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            memberLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            memberAddButton = new DevExpress.XtraEditors.SimpleButton();
            memberDataNavigator = new DevExpress.XtraEditors.DataNavigator();
            memberCheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            memberBottomLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            memberCheckAllLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberAddLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberNavigatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            memberBottomSpacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            memberSearchLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            memberSearchButton = new DevExpress.XtraEditors.SimpleButton();
            memberFilterButton = new DevExpress.XtraEditors.SimpleButton();
            memberSearchTextEdit = new DevExpress.XtraEditors.TextEdit();
            memberSearchLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            memberSearchTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberFilterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberSearchButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            memberSearchEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            memberSearchSpacerItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            memberSearchSpacerItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            revisionPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            revisionLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            revisionGridControl = new DevExpress.XtraGrid.GridControl();
            revisionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            revisionIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionApiVersionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionVersionNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionVersionTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionSubjectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionUrlColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionCommentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            revisionLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            revisionLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            revisionAddButton = new DevExpress.XtraEditors.SimpleButton();
            revisionDataNavigator = new DevExpress.XtraEditors.DataNavigator();
            revisionCheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            revisionBottomLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            revisionCheckAllLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionAddLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionNavigatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            revisionBottomSpacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            revisionSearchLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            revisionSearchButton = new DevExpress.XtraEditors.SimpleButton();
            revisionFilterButton = new DevExpress.XtraEditors.SimpleButton();
            revisionSearchTextEdit = new DevExpress.XtraEditors.TextEdit();
            revisionSearchLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            revisionSearchTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionFilterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionSearchButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            revisionSearchEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            revisionSearchSpacerItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            revisionSearchSpacerItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            userPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            userLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            userGridControl = new DevExpress.XtraGrid.GridControl();
            userGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            userIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userAddedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userNicknameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userLastLoginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userIpColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userPcColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userEmailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userCommentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            userLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            userLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userSearchLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            userSearchButton = new DevExpress.XtraEditors.SimpleButton();
            userFilterButton = new DevExpress.XtraEditors.SimpleButton();
            userSearchTextEdit = new DevExpress.XtraEditors.TextEdit();
            userSearchLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            userSearchTextLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userFilterLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userSearchButtonLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userSearchEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            userSearchSpacerItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            userSearchSpacerItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            userBottomLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            userAddButton = new DevExpress.XtraEditors.SimpleButton();
            userDataNavigator = new DevExpress.XtraEditors.DataNavigator();
            userCheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            userBottomLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            userCheckAllLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userAddLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userNavigatorLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            userBottomEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            userBottomSpacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            filteringUIContext = new DevExpress.Utils.Filtering.FilteringUIContext(components);
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomLayoutControl)).BeginInit();
            columnInfoBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoCheckAllLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoAddLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoNavigatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomSpacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeTabPane)).BeginInit();
            noticeTabPane.SuspendLayout();
            dataChangeNoticePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutControl)).BeginInit();
            noticeLayoutControl.SuspendLayout();
            noticeScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomLayoutControl)).BeginInit();
            noticeBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeCheckAllLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeAddLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeNavigatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomSpacerItem)).BeginInit();
            columnInfoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutControl)).BeginInit();
            columnInfoLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(columnInfoGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainTabControl)).BeginInit();
            mainTabControl.SuspendLayout();
            noticeTabPage.SuspendLayout();
            adminTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(adminTabPane)).BeginInit();
            adminTabPane.SuspendLayout();
            memberPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memberLayoutControl)).BeginInit();
            memberLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memberGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomLayoutControl)).BeginInit();
            memberBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memberBottomLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberCheckAllLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberAddLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberNavigatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomSpacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchLayoutControl)).BeginInit();
            memberSearchLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memberSearchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberFilterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchSpacerItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchSpacerItem1)).BeginInit();
            revisionPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutControl)).BeginInit();
            revisionLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(revisionGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomLayoutControl)).BeginInit();
            revisionBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionCheckAllLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionAddLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionNavigatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomSpacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchLayoutControl)).BeginInit();
            revisionSearchLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionFilterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchSpacerItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchSpacerItem1)).BeginInit();
            userPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(userLayoutControl)).BeginInit();
            userLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(userGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchLayoutControl)).BeginInit();
            userSearchLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(userSearchTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchTextLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userFilterLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchButtonLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchSpacerItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchSpacerItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomLayoutControl)).BeginInit();
            userBottomLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(userBottomLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userCheckAllLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userAddLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userNavigatorLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomSpacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(filteringUIContext)).BeginInit();
            SuspendLayout();
            // 
            // columnInfoDataNavigator
            // 
            columnInfoDataNavigator.Buttons.Append.Enabled = false;
            columnInfoDataNavigator.Buttons.Append.Visible = false;
            columnInfoDataNavigator.Buttons.CancelEdit.Enabled = false;
            columnInfoDataNavigator.Buttons.CancelEdit.Visible = false;
            columnInfoDataNavigator.Buttons.EndEdit.Enabled = false;
            columnInfoDataNavigator.Buttons.EndEdit.Visible = false;
            columnInfoDataNavigator.Buttons.NextPage.Enabled = false;
            columnInfoDataNavigator.Buttons.NextPage.Visible = false;
            columnInfoDataNavigator.Buttons.PrevPage.Enabled = false;
            columnInfoDataNavigator.Buttons.PrevPage.Visible = false;
            columnInfoDataNavigator.Buttons.Remove.Enabled = false;
            columnInfoDataNavigator.Buttons.Remove.Visible = false;
            columnInfoDataNavigator.Location = new System.Drawing.Point(563, 15);
            columnInfoDataNavigator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            columnInfoDataNavigator.Name = "fh";
            columnInfoDataNavigator.Size = new System.Drawing.Size(321, 26);
            columnInfoDataNavigator.StyleController = columnInfoBottomLayoutControl;
            columnInfoDataNavigator.TabIndex = 0;
            columnInfoDataNavigator.Text = "dataNavigator1";
            columnInfoDataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            columnInfoDataNavigator.TextStringFormat = "{0}/{1}";
            columnInfoDataNavigator.ButtonClick += gridView1_ButtonClick;
            // 
            // columnInfoBottomLayoutControl
            // 
            columnInfoBottomLayoutControl.AllowCustomization = false;
            columnInfoBottomLayoutControl.Controls.Add(columnInfoAddButton);
            columnInfoBottomLayoutControl.Controls.Add(columnInfoDataNavigator);
            columnInfoBottomLayoutControl.Controls.Add(columnInfoCheckAllButton);
            columnInfoBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            columnInfoBottomLayoutControl.Location = new System.Drawing.Point(0, 500);
            columnInfoBottomLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            columnInfoBottomLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            columnInfoBottomLayoutControl.Name = "id";
            columnInfoBottomLayoutControl.Root = columnInfoBottomLayoutGroup;
            columnInfoBottomLayoutControl.Size = new System.Drawing.Size(899, 56);
            columnInfoBottomLayoutControl.TabIndex = 10;
            columnInfoBottomLayoutControl.Text = "layoutControl1";
            // 
            // columnInfoAddButton
            // 
            columnInfoAddButton.Location = new System.Drawing.Point(145, 15);
            columnInfoAddButton.Name = "fo";
            columnInfoAddButton.Size = new System.Drawing.Size(110, 26);
            columnInfoAddButton.StyleController = columnInfoBottomLayoutControl;
            columnInfoAddButton.TabIndex = 11;
            columnInfoAddButton.Tag = "InsertData";
            columnInfoAddButton.Text = "추가";
            columnInfoAddButton.Click += addButton_Click;
            // 
            // columnInfoCheckAllButton
            // 
            columnInfoCheckAllButton.Location = new System.Drawing.Point(15, 15);
            columnInfoCheckAllButton.Name = "fp";
            columnInfoCheckAllButton.Size = new System.Drawing.Size(110, 26);
            columnInfoCheckAllButton.StyleController = columnInfoBottomLayoutControl;
            columnInfoCheckAllButton.TabIndex = 10;
            columnInfoCheckAllButton.Tag = "InsertData";
            columnInfoCheckAllButton.Text = "모두체크";
            columnInfoCheckAllButton.Click += checkAllButton_Click;
            // 
            // columnInfoBottomLayoutGroup
            // 
            columnInfoBottomLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            columnInfoBottomLayoutGroup.GroupBordersVisible = false;
            columnInfoBottomLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { columnInfoCheckAllLayoutItem, columnInfoAddLayoutItem, columnInfoNavigatorLayoutItem, columnInfoBottomEmptySpaceItem, columnInfoBottomSpacerItem });
            columnInfoBottomLayoutGroup.Name = "layoutControlGroup2";
            columnInfoBottomLayoutGroup.Size = new System.Drawing.Size(899, 56);
            columnInfoBottomLayoutGroup.TextVisible = false;
            // 
            // columnInfoCheckAllLayoutItem
            // 
            columnInfoCheckAllLayoutItem.Control = columnInfoCheckAllButton;
            columnInfoCheckAllLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            columnInfoCheckAllLayoutItem.Location = new System.Drawing.Point(0, 0);
            columnInfoCheckAllLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            columnInfoCheckAllLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            columnInfoCheckAllLayoutItem.Name = "layoutControlItem1";
            columnInfoCheckAllLayoutItem.Size = new System.Drawing.Size(120, 36);
            columnInfoCheckAllLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            columnInfoCheckAllLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            columnInfoCheckAllLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            columnInfoCheckAllLayoutItem.TextVisible = false;
            columnInfoCheckAllLayoutItem.TrimClientAreaToControl = false;
            // 
            // columnInfoAddLayoutItem
            // 
            columnInfoAddLayoutItem.Control = columnInfoAddButton;
            columnInfoAddLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            columnInfoAddLayoutItem.Location = new System.Drawing.Point(130, 0);
            columnInfoAddLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            columnInfoAddLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            columnInfoAddLayoutItem.Name = "layoutControlItem2";
            columnInfoAddLayoutItem.Size = new System.Drawing.Size(120, 36);
            columnInfoAddLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            columnInfoAddLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            columnInfoAddLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            columnInfoAddLayoutItem.TextVisible = false;
            columnInfoAddLayoutItem.TrimClientAreaToControl = false;
            // 
            // columnInfoNavigatorLayoutItem
            // 
            columnInfoNavigatorLayoutItem.Control = columnInfoDataNavigator;
            columnInfoNavigatorLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            columnInfoNavigatorLayoutItem.Location = new System.Drawing.Point(548, 0);
            columnInfoNavigatorLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            columnInfoNavigatorLayoutItem.MinSize = new System.Drawing.Size(280, 36);
            columnInfoNavigatorLayoutItem.Name = "layoutControlItem3";
            columnInfoNavigatorLayoutItem.Size = new System.Drawing.Size(331, 36);
            columnInfoNavigatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            columnInfoNavigatorLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            columnInfoNavigatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            columnInfoNavigatorLayoutItem.TextVisible = false;
            columnInfoNavigatorLayoutItem.TrimClientAreaToControl = false;
            // 
            // columnInfoBottomEmptySpaceItem
            // 
            columnInfoBottomEmptySpaceItem.AllowHotTrack = false;
            columnInfoBottomEmptySpaceItem.Location = new System.Drawing.Point(250, 0);
            columnInfoBottomEmptySpaceItem.Name = "emptySpaceItem2";
            columnInfoBottomEmptySpaceItem.Size = new System.Drawing.Size(298, 36);
            columnInfoBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // columnInfoBottomSpacerItem
            // 
            columnInfoBottomSpacerItem.AllowHotTrack = false;
            columnInfoBottomSpacerItem.Location = new System.Drawing.Point(120, 0);
            columnInfoBottomSpacerItem.MaxSize = new System.Drawing.Size(10, 0);
            columnInfoBottomSpacerItem.MinSize = new System.Drawing.Size(10, 10);
            columnInfoBottomSpacerItem.Name = "emptySpaceItem3";
            columnInfoBottomSpacerItem.Size = new System.Drawing.Size(10, 36);
            columnInfoBottomSpacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            columnInfoBottomSpacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // noticeTabPane
            // 
            noticeTabPane.Controls.Add(dataChangeNoticePage);
            noticeTabPane.Controls.Add(columnInfoPage);
            noticeTabPane.Dock = System.Windows.Forms.DockStyle.Fill;
            noticeTabPane.Location = new System.Drawing.Point(0, 0);
            noticeTabPane.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            noticeTabPane.Name = "fe";
            noticeTabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] { dataChangeNoticePage, columnInfoPage });
            noticeTabPane.RegularSize = new System.Drawing.Size(919, 604);
            noticeTabPane.SelectedPage = dataChangeNoticePage;
            noticeTabPane.Size = new System.Drawing.Size(919, 604);
            noticeTabPane.TabIndex = 2;
            noticeTabPane.Text = "tabPane1";
            // 
            // dataChangeNoticePage
            // 
            dataChangeNoticePage.Caption = "데이터변경알림";
            dataChangeNoticePage.Controls.Add(noticeLayoutControl);
            dataChangeNoticePage.Controls.Add(noticeBottomLayoutControl);
            dataChangeNoticePage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataChangeNoticePage.Name = "ez";
            dataChangeNoticePage.Size = new System.Drawing.Size(919, 574);
            // 
            // noticeLayoutControl
            // 
            noticeLayoutControl.Controls.Add(noticeScrollableControl);
            noticeLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            noticeLayoutControl.Location = new System.Drawing.Point(0, 0);
            noticeLayoutControl.Name = "hw";
            noticeLayoutControl.Root = noticeLayoutGroup;
            noticeLayoutControl.Size = new System.Drawing.Size(919, 518);
            noticeLayoutControl.TabIndex = 4;
            noticeLayoutControl.Text = "layoutControl3";
            // 
            // noticeScrollableControl
            // 
            noticeScrollableControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            noticeScrollableControl.Appearance.Options.UseBackColor = true;
            noticeScrollableControl.Controls.Add(dataChangeNoticePane4);
            noticeScrollableControl.Controls.Add(dataChangeNoticePane3);
            noticeScrollableControl.Controls.Add(dataChangeNoticePane2);
            noticeScrollableControl.Controls.Add(dataChangeNoticePane1);
            noticeScrollableControl.Location = new System.Drawing.Point(12, 12);
            noticeScrollableControl.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            noticeScrollableControl.Name = "gd";
            noticeScrollableControl.Padding = new System.Windows.Forms.Padding(3);
            noticeScrollableControl.Size = new System.Drawing.Size(895, 494);
            noticeScrollableControl.TabIndex = 12;
            // 
            // dataChangeNoticePane4
            // 
            dataChangeNoticePane4.AutoSize = true;
            dataChangeNoticePane4.BackColor = System.Drawing.Color.Transparent;
            dataChangeNoticePane4.Checked = false;
            dataChangeNoticePane4.DescriptionLabelText = "내용";
            dataChangeNoticePane4.DescriptionText = "";
            dataChangeNoticePane4.Dock = System.Windows.Forms.DockStyle.Top;
            dataChangeNoticePane4.HasRead = false;
            dataChangeNoticePane4.LinkLabelText = "바로가기";
            dataChangeNoticePane4.LinkText = "";
            dataChangeNoticePane4.Location = new System.Drawing.Point(3, 456);
            dataChangeNoticePane4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            dataChangeNoticePane4.Name = "dataChangeNoticePane4";
            dataChangeNoticePane4.Padding = new System.Windows.Forms.Padding(6);
            dataChangeNoticePane4.ReasonLabelText = "사유";
            dataChangeNoticePane4.ReasonText = "";
            dataChangeNoticePane4.Size = new System.Drawing.Size(872, 151);
            dataChangeNoticePane4.TabIndex = 3;
            dataChangeNoticePane4.TimeLabelText = "알림시간";
            dataChangeNoticePane4.TimeText = "";
            dataChangeNoticePane4.TypeLabelText = "유형";
            dataChangeNoticePane4.TypeText = "";
            dataChangeNoticePane4.Visible = false;
            // 
            // dataChangeNoticePane3
            // 
            dataChangeNoticePane3.AutoSize = true;
            dataChangeNoticePane3.BackColor = System.Drawing.Color.Transparent;
            dataChangeNoticePane3.Checked = false;
            dataChangeNoticePane3.DescriptionLabelText = "내용";
            dataChangeNoticePane3.DescriptionText = "";
            dataChangeNoticePane3.Dock = System.Windows.Forms.DockStyle.Top;
            dataChangeNoticePane3.HasRead = false;
            dataChangeNoticePane3.LinkLabelText = "바로가기";
            dataChangeNoticePane3.LinkText = "";
            dataChangeNoticePane3.Location = new System.Drawing.Point(3, 305);
            dataChangeNoticePane3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            dataChangeNoticePane3.Name = "dataChangeNoticePane3";
            dataChangeNoticePane3.Padding = new System.Windows.Forms.Padding(6);
            dataChangeNoticePane3.ReasonLabelText = "사유";
            dataChangeNoticePane3.ReasonText = "";
            dataChangeNoticePane3.Size = new System.Drawing.Size(872, 151);
            dataChangeNoticePane3.TabIndex = 2;
            dataChangeNoticePane3.TimeLabelText = "알림시간";
            dataChangeNoticePane3.TimeText = "";
            dataChangeNoticePane3.TypeLabelText = "유형";
            dataChangeNoticePane3.TypeText = "";
            dataChangeNoticePane3.Visible = false;
            // 
            // dataChangeNoticePane2
            // 
            dataChangeNoticePane2.AutoSize = true;
            dataChangeNoticePane2.BackColor = System.Drawing.Color.Transparent;
            dataChangeNoticePane2.Checked = false;
            dataChangeNoticePane2.DescriptionLabelText = "내용";
            dataChangeNoticePane2.DescriptionText = "";
            dataChangeNoticePane2.Dock = System.Windows.Forms.DockStyle.Top;
            dataChangeNoticePane2.HasRead = false;
            dataChangeNoticePane2.LinkLabelText = "바로가기";
            dataChangeNoticePane2.LinkText = "";
            dataChangeNoticePane2.Location = new System.Drawing.Point(3, 154);
            dataChangeNoticePane2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            dataChangeNoticePane2.Name = "dataChangeNoticePane2";
            dataChangeNoticePane2.Padding = new System.Windows.Forms.Padding(6);
            dataChangeNoticePane2.ReasonLabelText = "사유";
            dataChangeNoticePane2.ReasonText = "";
            dataChangeNoticePane2.Size = new System.Drawing.Size(872, 151);
            dataChangeNoticePane2.TabIndex = 1;
            dataChangeNoticePane2.TimeLabelText = "알림시간";
            dataChangeNoticePane2.TimeText = "";
            dataChangeNoticePane2.TypeLabelText = "유형";
            dataChangeNoticePane2.TypeText = "";
            dataChangeNoticePane2.Visible = false;
            // 
            // dataChangeNoticePane1
            // 
            dataChangeNoticePane1.AutoSize = true;
            dataChangeNoticePane1.BackColor = System.Drawing.Color.Transparent;
            dataChangeNoticePane1.Checked = false;
            dataChangeNoticePane1.DescriptionLabelText = "내용";
            dataChangeNoticePane1.DescriptionText = "";
            dataChangeNoticePane1.Dock = System.Windows.Forms.DockStyle.Top;
            dataChangeNoticePane1.HasRead = false;
            dataChangeNoticePane1.LinkLabelText = "바로가기";
            dataChangeNoticePane1.LinkText = "";
            dataChangeNoticePane1.Location = new System.Drawing.Point(3, 3);
            dataChangeNoticePane1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            dataChangeNoticePane1.Name = "dataChangeNoticePane1";
            dataChangeNoticePane1.Padding = new System.Windows.Forms.Padding(6);
            dataChangeNoticePane1.ReasonLabelText = "사유";
            dataChangeNoticePane1.ReasonText = "";
            dataChangeNoticePane1.Size = new System.Drawing.Size(872, 151);
            dataChangeNoticePane1.TabIndex = 0;
            dataChangeNoticePane1.TimeLabelText = "알림시간";
            dataChangeNoticePane1.TimeText = "";
            dataChangeNoticePane1.TypeLabelText = "유형";
            dataChangeNoticePane1.TypeText = "";
            dataChangeNoticePane1.Visible = false;
            // 
            // noticeLayoutGroup
            // 
            noticeLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            noticeLayoutGroup.GroupBordersVisible = false;
            noticeLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { noticeLayoutItem });
            noticeLayoutGroup.Name = "layoutControlGroup3";
            noticeLayoutGroup.Size = new System.Drawing.Size(919, 518);
            noticeLayoutGroup.TextVisible = false;
            // 
            // noticeLayoutItem
            // 
            noticeLayoutItem.Control = noticeScrollableControl;
            noticeLayoutItem.Location = new System.Drawing.Point(0, 0);
            noticeLayoutItem.Name = "layoutControlItem9";
            noticeLayoutItem.Size = new System.Drawing.Size(899, 498);
            noticeLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            noticeLayoutItem.TextVisible = false;
            // 
            // noticeBottomLayoutControl
            // 
            noticeBottomLayoutControl.AllowCustomization = false;
            noticeBottomLayoutControl.Controls.Add(noticeAddButton);
            noticeBottomLayoutControl.Controls.Add(noticeDataNavigator);
            noticeBottomLayoutControl.Controls.Add(noticeCheckAllButton);
            noticeBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            noticeBottomLayoutControl.Location = new System.Drawing.Point(0, 518);
            noticeBottomLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            noticeBottomLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            noticeBottomLayoutControl.Name = "hz";
            noticeBottomLayoutControl.Padding = new System.Windows.Forms.Padding(3);
            noticeBottomLayoutControl.Root = noticeBottomLayoutGroup;
            noticeBottomLayoutControl.Size = new System.Drawing.Size(919, 56);
            noticeBottomLayoutControl.TabIndex = 11;
            noticeBottomLayoutControl.Text = "layoutControl2";
            // 
            // noticeAddButton
            // 
            noticeAddButton.Location = new System.Drawing.Point(147, 15);
            noticeAddButton.Name = "fm";
            noticeAddButton.Size = new System.Drawing.Size(113, 26);
            noticeAddButton.StyleController = noticeBottomLayoutControl;
            noticeAddButton.TabIndex = 11;
            noticeAddButton.Tag = "InsertDataFromSource"; 
            noticeAddButton.Text = "추가";
            noticeAddButton.Click += addButton_Click;
            // 
            // noticeDataNavigator
            // 
            noticeDataNavigator.Buttons.Append.Enabled = false;
            noticeDataNavigator.Buttons.Append.Visible = false;
            noticeDataNavigator.Buttons.CancelEdit.Enabled = false;
            noticeDataNavigator.Buttons.CancelEdit.Visible = false;
            noticeDataNavigator.Buttons.EndEdit.Enabled = false;
            noticeDataNavigator.Buttons.EndEdit.Visible = false;
            noticeDataNavigator.Buttons.NextPage.Enabled = false;
            noticeDataNavigator.Buttons.NextPage.Visible = false;
            noticeDataNavigator.Buttons.PrevPage.Enabled = false;
            noticeDataNavigator.Buttons.PrevPage.Visible = false;
            noticeDataNavigator.Buttons.Remove.Enabled = false;
            noticeDataNavigator.Buttons.Remove.Visible = false;
            noticeDataNavigator.Location = new System.Drawing.Point(574, 15);
            noticeDataNavigator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            noticeDataNavigator.Name = "fg";
            noticeDataNavigator.Size = new System.Drawing.Size(330, 26);
            noticeDataNavigator.StyleController = noticeBottomLayoutControl;
            noticeDataNavigator.TabIndex = 0;
            noticeDataNavigator.Text = "dataNavigator1";
            noticeDataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            noticeDataNavigator.TextStringFormat = "{0}/{1}";
            noticeDataNavigator.ButtonClick += gridView1_ButtonClick;
            // 
            // noticeCheckAllButton
            // 
            noticeCheckAllButton.Location = new System.Drawing.Point(15, 15);
            noticeCheckAllButton.Name = "fn";
            noticeCheckAllButton.Size = new System.Drawing.Size(112, 26);
            noticeCheckAllButton.StyleController = noticeBottomLayoutControl;
            noticeCheckAllButton.TabIndex = 10;
            noticeCheckAllButton.Tag = "InsertDataFromSource";
            noticeCheckAllButton.Text = "모두체크";
            noticeCheckAllButton.Click += checkAllButton_Click;
            // 
            // noticeBottomLayoutGroup
            // 
            noticeBottomLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            noticeBottomLayoutGroup.GroupBordersVisible = false;
            noticeBottomLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { noticeCheckAllLayoutItem, noticeAddLayoutItem, noticeNavigatorLayoutItem, noticeBottomEmptySpaceItem, noticeBottomSpacerItem });
            noticeBottomLayoutGroup.Name = "layoutControlGroup2";
            noticeBottomLayoutGroup.Size = new System.Drawing.Size(919, 56);
            noticeBottomLayoutGroup.TextVisible = false;
            // 
            // noticeCheckAllLayoutItem
            // 
            noticeCheckAllLayoutItem.Control = noticeCheckAllButton;
            noticeCheckAllLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            noticeCheckAllLayoutItem.Location = new System.Drawing.Point(0, 0);
            noticeCheckAllLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            noticeCheckAllLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            noticeCheckAllLayoutItem.Name = "layoutControlItem4";
            noticeCheckAllLayoutItem.Size = new System.Drawing.Size(122, 36);
            noticeCheckAllLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            noticeCheckAllLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            noticeCheckAllLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            noticeCheckAllLayoutItem.TextVisible = false;
            noticeCheckAllLayoutItem.TrimClientAreaToControl = false;
            // 
            // noticeAddLayoutItem
            // 
            noticeAddLayoutItem.Control = noticeAddButton;
            noticeAddLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            noticeAddLayoutItem.Location = new System.Drawing.Point(132, 0);
            noticeAddLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            noticeAddLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            noticeAddLayoutItem.Name = "layoutControlItem7";
            noticeAddLayoutItem.Size = new System.Drawing.Size(123, 36);
            noticeAddLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            noticeAddLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            noticeAddLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            noticeAddLayoutItem.TextVisible = false;
            noticeAddLayoutItem.TrimClientAreaToControl = false;
            // 
            // noticeNavigatorLayoutItem
            // 
            noticeNavigatorLayoutItem.Control = noticeDataNavigator;
            noticeNavigatorLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            noticeNavigatorLayoutItem.Location = new System.Drawing.Point(559, 0);
            noticeNavigatorLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            noticeNavigatorLayoutItem.MinSize = new System.Drawing.Size(280, 36);
            noticeNavigatorLayoutItem.Name = "layoutControlItem5";
            noticeNavigatorLayoutItem.Size = new System.Drawing.Size(340, 36);
            noticeNavigatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            noticeNavigatorLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            noticeNavigatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            noticeNavigatorLayoutItem.TextVisible = false;
            noticeNavigatorLayoutItem.TrimClientAreaToControl = false;
            // 
            // noticeBottomEmptySpaceItem
            // 
            noticeBottomEmptySpaceItem.AllowHotTrack = false;
            noticeBottomEmptySpaceItem.Location = new System.Drawing.Point(255, 0);
            noticeBottomEmptySpaceItem.Name = "emptySpaceItem2";
            noticeBottomEmptySpaceItem.Size = new System.Drawing.Size(304, 36);
            noticeBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // noticeBottomSpacerItem
            // 
            noticeBottomSpacerItem.AllowHotTrack = false;
            noticeBottomSpacerItem.Location = new System.Drawing.Point(122, 0);
            noticeBottomSpacerItem.MaxSize = new System.Drawing.Size(0, 40);
            noticeBottomSpacerItem.MinSize = new System.Drawing.Size(10, 10);
            noticeBottomSpacerItem.Name = "emptySpaceItem1";
            noticeBottomSpacerItem.Size = new System.Drawing.Size(10, 36);
            noticeBottomSpacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            noticeBottomSpacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // columnInfoPage
            // 
            columnInfoPage.Caption = "컬럼정보";
            columnInfoPage.Controls.Add(columnInfoLayoutControl);
            columnInfoPage.Controls.Add(columnInfoBottomLayoutControl);
            columnInfoPage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            columnInfoPage.Name = "fc";
            columnInfoPage.Size = new System.Drawing.Size(899, 556);
            // 
            // columnInfoLayoutControl
            // 
            columnInfoLayoutControl.Controls.Add(columnInfoGridControl);
            columnInfoLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            columnInfoLayoutControl.Location = new System.Drawing.Point(0, 0);
            columnInfoLayoutControl.Name = "layoutControl3";
            columnInfoLayoutControl.Root = columnInfoLayoutGroup;
            columnInfoLayoutControl.Size = new System.Drawing.Size(899, 500);
            columnInfoLayoutControl.TabIndex = 12;
            columnInfoLayoutControl.Text = "layoutControl3";
            // 
            // columnInfoGridControl
            // 
            columnInfoGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            columnInfoGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            columnInfoGridControl.Location = new System.Drawing.Point(12, 12);
            columnInfoGridControl.MainView = columnInfoGridView;
            columnInfoGridControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            columnInfoGridControl.Name = "gu";
            columnInfoGridControl.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            columnInfoGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { columnInfoHyperLinkEdit });
            columnInfoGridControl.Size = new System.Drawing.Size(875, 476);
            columnInfoGridControl.TabIndex = 11;
            columnInfoGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { columnInfoGridView });
            // 
            // columnInfoGridView
            // 
            columnInfoGridView.ActiveFilterEnabled = false;
            columnInfoGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            columnInfoGridView.Appearance.ViewCaption.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            columnInfoGridView.Appearance.ViewCaption.BorderColor = System.Drawing.Color.Red;
            columnInfoGridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Malgun Gothic", 10.5F, System.Drawing.FontStyle.Bold);
            columnInfoGridView.Appearance.ViewCaption.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            columnInfoGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            columnInfoGridView.Appearance.ViewCaption.Options.UseBorderColor = true;
            columnInfoGridView.Appearance.ViewCaption.Options.UseFont = true;
            columnInfoGridView.Appearance.ViewCaption.Options.UseForeColor = true;
            columnInfoGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { columnInfoIndexColumn, columnInfoDayColumn, columnInfoMessageColumn, columnInfoLinkColumn });
            columnInfoGridView.GridControl = columnInfoGridControl;
            columnInfoGridView.IndicatorWidth = 35;
            columnInfoGridView.Name = "gy";
            columnInfoGridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsCustomization.AllowFilter = false;
            columnInfoGridView.OptionsCustomization.AllowSort = false;
            columnInfoGridView.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsEditForm.ShowOnEnterKey = DevExpress.Utils.DefaultBoolean.False;
            columnInfoGridView.OptionsFilter.AllowFilterEditor = false;
            columnInfoGridView.OptionsMenu.EnableFooterMenu = false;
            columnInfoGridView.OptionsMenu.EnableGroupPanelMenu = false;
            columnInfoGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            columnInfoGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            columnInfoGridView.OptionsSelection.MultiSelect = true;
            columnInfoGridView.OptionsView.ColumnAutoWidth = false;
            columnInfoGridView.OptionsView.RowAutoHeight = true;
            columnInfoGridView.OptionsView.ShowGroupPanel = false;
            columnInfoGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            columnInfoGridView.Tag = "L_VariableColumn";
            columnInfoGridView.ViewCaptionHeight = 30;
            columnInfoGridView.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
            columnInfoGridView.RowStyle += gridView1_RowStyle;
            columnInfoGridView.PopupMenuShowing += gridView1_PopupMenuShowing;
            // 
            // columnInfoIndexColumn
            // 
            columnInfoIndexColumn.AppearanceHeader.Options.UseTextOptions = true;
            columnInfoIndexColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            columnInfoIndexColumn.Caption = "순번";
            columnInfoIndexColumn.FieldName = "RowIndex";
            columnInfoIndexColumn.Name = "gridView1_아이디컬럼";
            columnInfoIndexColumn.OptionsFilter.AllowFilter = false;
            columnInfoIndexColumn.Visible = true;
            columnInfoIndexColumn.VisibleIndex = 0;
            columnInfoIndexColumn.Width = 49;
            // 
            // columnInfoDayColumn
            // 
            columnInfoDayColumn.Caption = "날짜";
            columnInfoDayColumn.FieldName = "Day";
            columnInfoDayColumn.Name = "gridView1_입력일자컬럼";
            columnInfoDayColumn.OptionsColumn.AllowEdit = false;
            columnInfoDayColumn.OptionsColumn.ReadOnly = true;
            columnInfoDayColumn.OptionsColumn.ShowInExpressionEditor = false;
            columnInfoDayColumn.OptionsFilter.AllowAutoFilter = false;
            columnInfoDayColumn.OptionsFilter.AllowFilter = false;
            columnInfoDayColumn.Visible = true;
            columnInfoDayColumn.VisibleIndex = 1;
            columnInfoDayColumn.Width = 130;
            // 
            // columnInfoMessageColumn
            // 
            columnInfoMessageColumn.AppearanceHeader.Options.UseTextOptions = true;
            columnInfoMessageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            columnInfoMessageColumn.Caption = "내용";
            columnInfoMessageColumn.FieldName = "Message";
            columnInfoMessageColumn.Name = "gridView1_버전이름컬럼";
            columnInfoMessageColumn.OptionsColumn.AllowEdit = false;
            columnInfoMessageColumn.OptionsColumn.ReadOnly = true;
            columnInfoMessageColumn.OptionsColumn.ShowInExpressionEditor = false;
            columnInfoMessageColumn.OptionsFilter.AllowFilter = false;
            columnInfoMessageColumn.Visible = true;
            columnInfoMessageColumn.VisibleIndex = 2;
            columnInfoMessageColumn.Width = 560;
            // 
            // columnInfoLinkColumn
            // 
            columnInfoLinkColumn.Caption = "링크";
            columnInfoLinkColumn.ColumnEdit = columnInfoHyperLinkEdit;
            columnInfoLinkColumn.FieldName = "Link";
            columnInfoLinkColumn.Name = "gridView1_상세2컬럼";
            columnInfoLinkColumn.OptionsColumn.ShowInExpressionEditor = false;
            columnInfoLinkColumn.Visible = true;
            columnInfoLinkColumn.VisibleIndex = 3;
            // 
            // columnInfoHyperLinkEdit
            // 
            columnInfoHyperLinkEdit.AutoHeight = false;
            columnInfoHyperLinkEdit.Name = "hyperLinkEdit1";
            columnInfoHyperLinkEdit.SingleClick = true;
            columnInfoHyperLinkEdit.OpenLink += columnInfoHyperLinkEdit_OpenLink;
            // 
            // columnInfoLayoutGroup
            // 
            columnInfoLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            columnInfoLayoutGroup.GroupBordersVisible = false;
            columnInfoLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { columnInfoLayoutItem });
            columnInfoLayoutGroup.Name = "layoutControlGroup3";
            columnInfoLayoutGroup.Size = new System.Drawing.Size(899, 500);
            columnInfoLayoutGroup.TextVisible = false;
            // 
            // columnInfoLayoutItem
            // 
            columnInfoLayoutItem.Control = columnInfoGridControl;
            columnInfoLayoutItem.Location = new System.Drawing.Point(0, 0);
            columnInfoLayoutItem.Name = "layoutControlItem21";
            columnInfoLayoutItem.Size = new System.Drawing.Size(879, 480);
            columnInfoLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            columnInfoLayoutItem.TextVisible = false;
            // 
            // mainTabControl
            // 
            mainTabControl.AppearancePage.Header.Font = new System.Drawing.Font("Malgun Gothic", 10.5F, System.Drawing.FontStyle.Bold);
            mainTabControl.AppearancePage.Header.Options.UseFont = true;
            mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            mainTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            mainTabControl.Location = new System.Drawing.Point(12, 10);
            mainTabControl.Name = "ka";
            mainTabControl.SelectedTabPage = noticeTabPage;
            mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            mainTabControl.Size = new System.Drawing.Size(999, 610);
            mainTabControl.TabIndex = 3;
            mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { noticeTabPage, adminTabPage });
            // 
            // noticeTabPage
            // 
            noticeTabPage.Controls.Add(noticeTabPane);
            noticeTabPage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            noticeTabPage.Name = "kb";
            noticeTabPage.Size = new System.Drawing.Size(919, 604);
            noticeTabPage.Text = "데이터변경알림";
            // 
            // adminTabPage
            // 
            adminTabPage.Controls.Add(adminTabPane);
            adminTabPage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            adminTabPage.Name = "kc";
            adminTabPage.Size = new System.Drawing.Size(919, 604);
            adminTabPage.Text = "컬럼정보";
            // 
            // adminTabPane
            // 
            adminTabPane.Controls.Add(memberPage);
            adminTabPane.Controls.Add(revisionPage);
            adminTabPane.Controls.Add(userPage);
            adminTabPane.Dock = System.Windows.Forms.DockStyle.Fill;
            adminTabPane.Location = new System.Drawing.Point(0, 0);
            adminTabPane.Name = "tabPane1";
            adminTabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] { memberPage, revisionPage, userPage });
            adminTabPane.RegularSize = new System.Drawing.Size(919, 604);
            adminTabPane.SelectedPage = memberPage;
            adminTabPane.Size = new System.Drawing.Size(919, 604);
            adminTabPane.TabIndex = 0;
            adminTabPane.Text = "tabPane1";
            // 
            // memberPage
            // 
            memberPage.Caption = "회원정보";
            memberPage.Controls.Add(memberLayoutControl);
            memberPage.Controls.Add(memberBottomLayoutControl);
            memberPage.Controls.Add(memberSearchLayoutControl);
            memberPage.Name = "fa";
            memberPage.Size = new System.Drawing.Size(919, 571);
            // 
            // memberLayoutControl
            // 
            memberLayoutControl.AllowCustomization = false;
            memberLayoutControl.Controls.Add(memberGridControl);
            memberLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            memberLayoutControl.Location = new System.Drawing.Point(0, 56);
            memberLayoutControl.Name = "hx";
            memberLayoutControl.Root = memberLayoutGroup;
            memberLayoutControl.Size = new System.Drawing.Size(919, 459);
            memberLayoutControl.TabIndex = 15;
            memberLayoutControl.Text = "layoutControl1";
            // 
            // memberGridControl
            // 
            memberGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            memberGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            memberGridControl.Location = new System.Drawing.Point(12, 12);
            memberGridControl.MainView = memberGridView;
            memberGridControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            memberGridControl.Name = "gw";
            memberGridControl.Size = new System.Drawing.Size(895, 435);
            memberGridControl.TabIndex = 3;
            memberGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { memberGridView });
            // 
            // memberGridView
            // 
            memberGridView.ActiveFilterEnabled = false;
            memberGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            memberGridView.Appearance.ViewCaption.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            memberGridView.Appearance.ViewCaption.BorderColor = System.Drawing.Color.Red;
            memberGridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Malgun Gothic", 10.5F, System.Drawing.FontStyle.Bold);
            memberGridView.Appearance.ViewCaption.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            memberGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            memberGridView.Appearance.ViewCaption.Options.UseBorderColor = true;
            memberGridView.Appearance.ViewCaption.Options.UseFont = true;
            memberGridView.Appearance.ViewCaption.Options.UseForeColor = true;
            memberGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { memberIndexColumn, memberNameColumn, memberAddedColumn, memberLastLoginColumn, memberEmailColumn, memberCommentColumn });
            memberGridView.GridControl = memberGridControl;
            memberGridView.IndicatorWidth = 35;
            memberGridView.Name = "ha";
            memberGridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsCustomization.AllowSort = false;
            memberGridView.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsEditForm.ShowOnF2Key = DevExpress.Utils.DefaultBoolean.False;
            memberGridView.OptionsFilter.AllowFilterEditor = false;
            memberGridView.OptionsMenu.EnableFooterMenu = false;
            memberGridView.OptionsMenu.EnableGroupPanelMenu = false;
            memberGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            memberGridView.OptionsSelection.MultiSelect = true;
            memberGridView.OptionsView.ColumnAutoWidth = false;
            memberGridView.OptionsView.RowAutoHeight = true;
            memberGridView.OptionsView.ShowGroupPanel = false;
            memberGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            memberGridView.Tag = "C_Member";
            memberGridView.ViewCaptionHeight = 30;
            memberGridView.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
            memberGridView.CustomDrawCell += gridView1_CustomDrawCell;
            memberGridView.RowStyle += gridView1_RowStyle;
            memberGridView.PopupMenuShowing += gridView1_PopupMenuShowing;
            // 
            // memberIndexColumn
            // 
            memberIndexColumn.AppearanceHeader.Options.UseTextOptions = true;
            memberIndexColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            memberIndexColumn.Caption = "순번";
            memberIndexColumn.FieldName = "RowIndex";
            memberIndexColumn.Name = "RowIndex";
            memberIndexColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberIndexColumn.OptionsFilter.AllowFilter = false;
            memberIndexColumn.Visible = true;
            memberIndexColumn.VisibleIndex = 0;
            memberIndexColumn.Width = 49;
            // 
            // memberNameColumn
            // 
            memberNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            memberNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            memberNameColumn.Caption = "아이디";
            memberNameColumn.FieldName = "Name";
            memberNameColumn.Name = "col이름";
            memberNameColumn.OptionsColumn.AllowEdit = false;
            memberNameColumn.OptionsColumn.ReadOnly = true;
            memberNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberNameColumn.OptionsFilter.AllowFilter = false;
            memberNameColumn.Visible = true;
            memberNameColumn.VisibleIndex = 1;
            memberNameColumn.Width = 260;
            // 
            // memberAddedColumn
            // 
            memberAddedColumn.Caption = "입력일자";
            memberAddedColumn.FieldName = "D_Added";
            memberAddedColumn.Name = "col입력일자";
            memberAddedColumn.OptionsColumn.AllowEdit = false;
            memberAddedColumn.OptionsColumn.ReadOnly = true;
            memberAddedColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberAddedColumn.OptionsFilter.AllowFilter = false;
            memberAddedColumn.Visible = true;
            memberAddedColumn.VisibleIndex = 2;
            memberAddedColumn.Width = 130;
            // 
            // memberLastLoginColumn
            // 
            memberLastLoginColumn.Caption = "마지막로그인";
            memberLastLoginColumn.FieldName = "D_LastLogin";
            memberLastLoginColumn.Name = "col마지막로그인";
            memberLastLoginColumn.OptionsColumn.AllowEdit = false;
            memberLastLoginColumn.OptionsColumn.ReadOnly = true;
            memberLastLoginColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberLastLoginColumn.OptionsFilter.AllowFilter = false;
            memberLastLoginColumn.Visible = true;
            memberLastLoginColumn.VisibleIndex = 3;
            // 
            // memberEmailColumn
            // 
            memberEmailColumn.Caption = "EMail";
            memberEmailColumn.FieldName = "EMail";
            memberEmailColumn.Name = "colEmail";
            memberEmailColumn.OptionsColumn.AllowEdit = false;
            memberEmailColumn.OptionsColumn.ReadOnly = true;
            memberEmailColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberEmailColumn.OptionsFilter.AllowFilter = false;
            memberEmailColumn.Visible = true;
            memberEmailColumn.VisibleIndex = 4;
            // 
            // memberCommentColumn
            // 
            memberCommentColumn.Caption = "코멘트";
            memberCommentColumn.FieldName = "Comment";
            memberCommentColumn.Name = "col코멘트";
            memberCommentColumn.OptionsColumn.AllowEdit = false;
            memberCommentColumn.OptionsColumn.ReadOnly = true;
            memberCommentColumn.OptionsColumn.ShowInCustomizationForm = false;
            memberCommentColumn.OptionsFilter.AllowFilter = false;
            memberCommentColumn.Visible = true;
            memberCommentColumn.VisibleIndex = 5;
            memberCommentColumn.Width = 260;
            // 
            // memberLayoutGroup
            // 
            memberLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            memberLayoutGroup.GroupBordersVisible = false;
            memberLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { memberLayoutItem });
            memberLayoutGroup.Name = "layoutControlGroup3";
            memberLayoutGroup.Size = new System.Drawing.Size(919, 459);
            memberLayoutGroup.TextVisible = false;
            // 
            // memberLayoutItem
            // 
            memberLayoutItem.Control = memberGridControl;
            memberLayoutItem.Location = new System.Drawing.Point(0, 0);
            memberLayoutItem.Name = "layoutControlItem8";
            memberLayoutItem.Size = new System.Drawing.Size(899, 439);
            memberLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberLayoutItem.TextVisible = false;
            // 
            // memberBottomLayoutControl
            // 
            memberBottomLayoutControl.AllowCustomization = false;
            memberBottomLayoutControl.Controls.Add(memberAddButton);
            memberBottomLayoutControl.Controls.Add(memberDataNavigator);
            memberBottomLayoutControl.Controls.Add(memberCheckAllButton);
            memberBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            memberBottomLayoutControl.Location = new System.Drawing.Point(0, 515);
            memberBottomLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            memberBottomLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            memberBottomLayoutControl.Name = "ib";
            memberBottomLayoutControl.Root = memberBottomLayoutGroup;
            memberBottomLayoutControl.Size = new System.Drawing.Size(919, 56);
            memberBottomLayoutControl.TabIndex = 14;
            memberBottomLayoutControl.Text = "layoutControl2";
            // 
            // memberAddButton
            // 
            memberAddButton.Location = new System.Drawing.Point(147, 15);
            memberAddButton.Name = "fr";
            memberAddButton.Size = new System.Drawing.Size(113, 26);
            memberAddButton.StyleController = memberBottomLayoutControl;
            memberAddButton.TabIndex = 11;
            memberAddButton.Tag = "InsertData";
            memberAddButton.Text = "추가";
            memberAddButton.Click += addButton_Click;
            // 
            // memberDataNavigator
            // 
            memberDataNavigator.Buttons.Append.Enabled = false;
            memberDataNavigator.Buttons.Append.Visible = false;
            memberDataNavigator.Buttons.CancelEdit.Enabled = false;
            memberDataNavigator.Buttons.CancelEdit.Visible = false;
            memberDataNavigator.Buttons.EndEdit.Enabled = false;
            memberDataNavigator.Buttons.EndEdit.Visible = false;
            memberDataNavigator.Buttons.Next.Hint = "Next";
            memberDataNavigator.Buttons.NextPage.Enabled = false;
            memberDataNavigator.Buttons.NextPage.Visible = false;
            memberDataNavigator.Buttons.PrevPage.Enabled = false;
            memberDataNavigator.Buttons.PrevPage.Visible = false;
            memberDataNavigator.Buttons.Remove.Enabled = false;
            memberDataNavigator.Buttons.Remove.Visible = false;
            memberDataNavigator.Location = new System.Drawing.Point(575, 15);
            memberDataNavigator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            memberDataNavigator.Name = "1";
            memberDataNavigator.Size = new System.Drawing.Size(329, 26);
            memberDataNavigator.StyleController = memberBottomLayoutControl;
            memberDataNavigator.TabIndex = 0;
            memberDataNavigator.Text = "1";
            memberDataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            memberDataNavigator.TextStringFormat = "{0}/{1}";
            memberDataNavigator.ButtonClick += gridView1_ButtonClick;
            // 
            // memberCheckAllButton
            // 
            memberCheckAllButton.Location = new System.Drawing.Point(15, 15);
            memberCheckAllButton.Name = "ft";
            memberCheckAllButton.Size = new System.Drawing.Size(112, 26);
            memberCheckAllButton.StyleController = memberBottomLayoutControl;
            memberCheckAllButton.TabIndex = 10;
            memberCheckAllButton.Tag = "InsertData";
            memberCheckAllButton.Text = "모두체크";
            memberCheckAllButton.Click += checkAllButton_Click;
            // 
            // memberBottomLayoutGroup
            // 
            memberBottomLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            memberBottomLayoutGroup.GroupBordersVisible = false;
            memberBottomLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { memberCheckAllLayoutItem, memberAddLayoutItem, memberNavigatorLayoutItem, memberBottomEmptySpaceItem, memberBottomSpacerItem });
            memberBottomLayoutGroup.Name = "layoutControlGroup2";
            memberBottomLayoutGroup.Size = new System.Drawing.Size(919, 56);
            memberBottomLayoutGroup.TextVisible = false;
            // 
            // memberCheckAllLayoutItem
            // 
            memberCheckAllLayoutItem.Control = memberCheckAllButton;
            memberCheckAllLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            memberCheckAllLayoutItem.Location = new System.Drawing.Point(0, 0);
            memberCheckAllLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberCheckAllLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            memberCheckAllLayoutItem.Name = "layoutControlItem4";
            memberCheckAllLayoutItem.Size = new System.Drawing.Size(122, 36);
            memberCheckAllLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberCheckAllLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberCheckAllLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberCheckAllLayoutItem.TextVisible = false;
            memberCheckAllLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberAddLayoutItem
            // 
            memberAddLayoutItem.Control = memberAddButton;
            memberAddLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            memberAddLayoutItem.Location = new System.Drawing.Point(132, 0);
            memberAddLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberAddLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            memberAddLayoutItem.Name = "layoutControlItem7";
            memberAddLayoutItem.Size = new System.Drawing.Size(123, 36);
            memberAddLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberAddLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberAddLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberAddLayoutItem.TextVisible = false;
            memberAddLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberNavigatorLayoutItem
            // 
            memberNavigatorLayoutItem.Control = memberDataNavigator;
            memberNavigatorLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            memberNavigatorLayoutItem.Location = new System.Drawing.Point(560, 0);
            memberNavigatorLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberNavigatorLayoutItem.MinSize = new System.Drawing.Size(280, 36);
            memberNavigatorLayoutItem.Name = "layoutControlItem5";
            memberNavigatorLayoutItem.Size = new System.Drawing.Size(339, 36);
            memberNavigatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberNavigatorLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberNavigatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberNavigatorLayoutItem.TextVisible = false;
            memberNavigatorLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberBottomEmptySpaceItem
            // 
            memberBottomEmptySpaceItem.AllowHotTrack = false;
            memberBottomEmptySpaceItem.Location = new System.Drawing.Point(255, 0);
            memberBottomEmptySpaceItem.Name = "emptySpaceItem2";
            memberBottomEmptySpaceItem.Size = new System.Drawing.Size(305, 36);
            memberBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memberBottomSpacerItem
            // 
            memberBottomSpacerItem.AllowHotTrack = false;
            memberBottomSpacerItem.Location = new System.Drawing.Point(122, 0);
            memberBottomSpacerItem.MaxSize = new System.Drawing.Size(10, 0);
            memberBottomSpacerItem.MinSize = new System.Drawing.Size(10, 10);
            memberBottomSpacerItem.Name = "emptySpaceItem1";
            memberBottomSpacerItem.Size = new System.Drawing.Size(10, 36);
            memberBottomSpacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberBottomSpacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memberSearchLayoutControl
            // 
            memberSearchLayoutControl.AllowCustomization = false;
            memberSearchLayoutControl.Controls.Add(memberSearchButton);
            memberSearchLayoutControl.Controls.Add(memberFilterButton);
            memberSearchLayoutControl.Controls.Add(memberSearchTextEdit);
            memberSearchLayoutControl.Dock = System.Windows.Forms.DockStyle.Top;
            memberSearchLayoutControl.Location = new System.Drawing.Point(0, 0);
            memberSearchLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            memberSearchLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            memberSearchLayoutControl.Name = "ig";
            memberSearchLayoutControl.Root = memberSearchLayoutGroup;
            memberSearchLayoutControl.Size = new System.Drawing.Size(919, 56);
            memberSearchLayoutControl.TabIndex = 13;
            memberSearchLayoutControl.Text = "layoutControl2";
            // 
            // memberSearchButton
            // 
            memberSearchButton.Location = new System.Drawing.Point(424, 15);
            memberSearchButton.Name = "fx";
            memberSearchButton.Size = new System.Drawing.Size(72, 26);
            memberSearchButton.StyleController = memberSearchLayoutControl;
            memberSearchButton.TabIndex = 3;
            memberSearchButton.Tag = "C_Member";
            memberSearchButton.Text = "조회";
            memberSearchButton.Click += searchButton_Click;
            // 
            // memberFilterButton
            // 
            memberFilterButton.AutoWidthInLayoutControl = true;
            memberFilterButton.Location = new System.Drawing.Point(332, 15);
            memberFilterButton.Name = "꼿";
            memberFilterButton.Size = new System.Drawing.Size(72, 26);
            memberFilterButton.StyleController = memberSearchLayoutControl;
            memberFilterButton.TabIndex = 2;
            memberFilterButton.Tag = "C_Member";
            memberFilterButton.Text = "필터적용";
            memberFilterButton.Click += applyFilterButton_Click;
            // 
            // memberSearchTextEdit
            // 
            memberSearchTextEdit.Location = new System.Drawing.Point(67, 15);
            memberSearchTextEdit.Name = "gc";
            memberSearchTextEdit.Properties.AutoHeight = false;
            memberSearchTextEdit.Properties.NullValuePrompt = "ID를 입력하세요";
            memberSearchTextEdit.Size = new System.Drawing.Size(245, 26);
            memberSearchTextEdit.StyleController = memberSearchLayoutControl;
            memberSearchTextEdit.TabIndex = 0;
            memberSearchTextEdit.Tag = "C_Member";
            memberSearchTextEdit.KeyDown += searchTextEdit_KeyDown;
            // 
            // memberSearchLayoutGroup
            // 
            memberSearchLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            memberSearchLayoutGroup.GroupBordersVisible = false;
            memberSearchLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { memberSearchTextLayoutItem, memberFilterLayoutItem, memberSearchButtonLayoutItem, memberSearchEmptySpaceItem, memberSearchSpacerItem2, memberSearchSpacerItem1 });
            memberSearchLayoutGroup.Name = "layoutControlGroup2";
            memberSearchLayoutGroup.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            memberSearchLayoutGroup.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            memberSearchLayoutGroup.ShowInCustomizationForm = false;
            memberSearchLayoutGroup.Size = new System.Drawing.Size(919, 56);
            memberSearchLayoutGroup.TextVisible = false;
            // 
            // memberSearchTextLayoutItem
            // 
            memberSearchTextLayoutItem.Control = memberSearchTextEdit;
            memberSearchTextLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            memberSearchTextLayoutItem.FillControlToClientArea = false;
            memberSearchTextLayoutItem.Location = new System.Drawing.Point(0, 0);
            memberSearchTextLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberSearchTextLayoutItem.MinSize = new System.Drawing.Size(300, 36);
            memberSearchTextLayoutItem.Name = "layoutControlItem2";
            memberSearchTextLayoutItem.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            memberSearchTextLayoutItem.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            memberSearchTextLayoutItem.ShowInCustomizationForm = false;
            memberSearchTextLayoutItem.Size = new System.Drawing.Size(307, 36);
            memberSearchTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberSearchTextLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberSearchTextLayoutItem.Text = "아이디";
            memberSearchTextLayoutItem.TextSize = new System.Drawing.Size(48, 14);
            memberSearchTextLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberFilterLayoutItem
            // 
            memberFilterLayoutItem.Control = memberFilterButton;
            memberFilterLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            memberFilterLayoutItem.Location = new System.Drawing.Point(317, 0);
            memberFilterLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberFilterLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            memberFilterLayoutItem.Name = "layoutControlItem4";
            memberFilterLayoutItem.Size = new System.Drawing.Size(82, 36);
            memberFilterLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberFilterLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberFilterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberFilterLayoutItem.TextVisible = false;
            memberFilterLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberSearchButtonLayoutItem
            // 
            memberSearchButtonLayoutItem.Control = memberSearchButton;
            memberSearchButtonLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            memberSearchButtonLayoutItem.Location = new System.Drawing.Point(409, 0);
            memberSearchButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            memberSearchButtonLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            memberSearchButtonLayoutItem.Name = "layoutControlItem7";
            memberSearchButtonLayoutItem.Size = new System.Drawing.Size(82, 36);
            memberSearchButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberSearchButtonLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            memberSearchButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            memberSearchButtonLayoutItem.TextVisible = false;
            memberSearchButtonLayoutItem.TrimClientAreaToControl = false;
            // 
            // memberSearchEmptySpaceItem
            // 
            memberSearchEmptySpaceItem.AllowHotTrack = false;
            memberSearchEmptySpaceItem.Location = new System.Drawing.Point(491, 0);
            memberSearchEmptySpaceItem.Name = "emptySpaceItem1";
            memberSearchEmptySpaceItem.Size = new System.Drawing.Size(408, 36);
            memberSearchEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memberSearchSpacerItem2
            // 
            memberSearchSpacerItem2.AllowHotTrack = false;
            memberSearchSpacerItem2.Location = new System.Drawing.Point(399, 0);
            memberSearchSpacerItem2.MaxSize = new System.Drawing.Size(10, 0);
            memberSearchSpacerItem2.MinSize = new System.Drawing.Size(10, 10);
            memberSearchSpacerItem2.Name = "emptySpaceItem2";
            memberSearchSpacerItem2.Size = new System.Drawing.Size(10, 36);
            memberSearchSpacerItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberSearchSpacerItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // memberSearchSpacerItem1
            // 
            memberSearchSpacerItem1.AllowHotTrack = false;
            memberSearchSpacerItem1.Location = new System.Drawing.Point(307, 0);
            memberSearchSpacerItem1.MaxSize = new System.Drawing.Size(10, 0);
            memberSearchSpacerItem1.MinSize = new System.Drawing.Size(10, 10);
            memberSearchSpacerItem1.Name = "emptySpaceItem3";
            memberSearchSpacerItem1.Size = new System.Drawing.Size(10, 36);
            memberSearchSpacerItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            memberSearchSpacerItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revisionPage
            // 
            revisionPage.Caption = "개정정보";
            revisionPage.Controls.Add(revisionLayoutControl);
            revisionPage.Controls.Add(revisionBottomLayoutControl);
            revisionPage.Controls.Add(revisionSearchLayoutControl);
            revisionPage.Name = "fd";
            revisionPage.Size = new System.Drawing.Size(899, 556);
            // 
            // revisionLayoutControl
            // 
            revisionLayoutControl.AllowCustomization = false;
            revisionLayoutControl.Controls.Add(revisionGridControl);
            revisionLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            revisionLayoutControl.Location = new System.Drawing.Point(0, 56);
            revisionLayoutControl.Name = "ii";
            revisionLayoutControl.Root = revisionLayoutGroup;
            revisionLayoutControl.Size = new System.Drawing.Size(899, 444);
            revisionLayoutControl.TabIndex = 4;
            revisionLayoutControl.Text = "layoutControl3";
            // 
            // revisionGridControl
            // 
            revisionGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            revisionGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            revisionGridControl.Location = new System.Drawing.Point(12, 12);
            revisionGridControl.MainView = revisionGridView;
            revisionGridControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            revisionGridControl.Name = "gx";
            revisionGridControl.Size = new System.Drawing.Size(875, 420);
            revisionGridControl.TabIndex = 0;
            revisionGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { revisionGridView });
            // 
            // revisionGridView
            // 
            revisionGridView.ActiveFilterEnabled = false;
            revisionGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            revisionGridView.Appearance.ViewCaption.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            revisionGridView.Appearance.ViewCaption.BorderColor = System.Drawing.Color.Red;
            revisionGridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Malgun Gothic", 10.5F, System.Drawing.FontStyle.Bold);
            revisionGridView.Appearance.ViewCaption.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            revisionGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            revisionGridView.Appearance.ViewCaption.Options.UseBorderColor = true;
            revisionGridView.Appearance.ViewCaption.Options.UseFont = true;
            revisionGridView.Appearance.ViewCaption.Options.UseForeColor = true;
            revisionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { revisionIndexColumn, revisionNameColumn, revisionDateColumn, revisionApiVersionColumn, revisionVersionNameColumn, revisionVersionTypeColumn, revisionDescriptionColumn, revisionSubjectColumn, revisionUrlColumn, revisionCommentColumn });
            revisionGridView.GridControl = revisionGridControl;
            revisionGridView.IndicatorWidth = 35;
            revisionGridView.Name = "hb";
            revisionGridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsCustomization.AllowFilter = false;
            revisionGridView.OptionsCustomization.AllowSort = false;
            revisionGridView.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsEditForm.ShowOnF2Key = DevExpress.Utils.DefaultBoolean.False;
            revisionGridView.OptionsFilter.AllowFilterEditor = false;
            revisionGridView.OptionsMenu.EnableFooterMenu = false;
            revisionGridView.OptionsMenu.EnableGroupPanelMenu = false;
            revisionGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            revisionGridView.OptionsSelection.MultiSelect = true;
            revisionGridView.OptionsView.ColumnAutoWidth = false;
            revisionGridView.OptionsView.RowAutoHeight = true;
            revisionGridView.OptionsView.ShowGroupPanel = false;
            revisionGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            revisionGridView.Tag = "CU_BoardREV";
            revisionGridView.ViewCaptionHeight = 30;
            revisionGridView.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
            revisionGridView.CustomDrawCell += gridView1_CustomDrawCell;
            revisionGridView.RowStyle += gridView1_RowStyle;
            revisionGridView.PopupMenuShowing += gridView1_PopupMenuShowing;
            // 
            // revisionIndexColumn
            // 
            revisionIndexColumn.AppearanceHeader.Options.UseTextOptions = true;
            revisionIndexColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            revisionIndexColumn.Caption = "순번";
            revisionIndexColumn.FieldName = "RowIndex";
            revisionIndexColumn.Name = "gridView1_순번";
            revisionIndexColumn.OptionsFilter.AllowAutoFilter = false;
            revisionIndexColumn.OptionsFilter.AllowFilter = false;
            revisionIndexColumn.Visible = true;
            revisionIndexColumn.VisibleIndex = 0;
            revisionIndexColumn.Width = 49;
            // 
            // revisionNameColumn
            // 
            revisionNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            revisionNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            revisionNameColumn.Caption = "아이디";
            revisionNameColumn.FieldName = "Name";
            revisionNameColumn.Name = "gridView1_Name";
            revisionNameColumn.OptionsColumn.AllowEdit = false;
            revisionNameColumn.OptionsColumn.ReadOnly = true;
            revisionNameColumn.OptionsFilter.AllowAutoFilter = false;
            revisionNameColumn.OptionsFilter.AllowFilter = false;
            revisionNameColumn.Visible = true;
            revisionNameColumn.VisibleIndex = 1;
            revisionNameColumn.Width = 260;
            // 
            // revisionDateColumn
            // 
            revisionDateColumn.Caption = "입력일자";
            revisionDateColumn.FieldName = "NormalizedDate";
            revisionDateColumn.Name = "gridView1_입력일자";
            revisionDateColumn.OptionsColumn.AllowEdit = false;
            revisionDateColumn.OptionsColumn.ReadOnly = true;
            revisionDateColumn.OptionsFilter.AllowAutoFilter = false;
            revisionDateColumn.OptionsFilter.AllowFilter = false;
            // 
            // revisionApiVersionColumn
            // 
            revisionApiVersionColumn.Caption = "ApiVersion";
            revisionApiVersionColumn.FieldName = "ApiVersion";
            revisionApiVersionColumn.Name = "col버전ApiVersion";
            revisionApiVersionColumn.OptionsColumn.AllowEdit = false;
            revisionApiVersionColumn.OptionsColumn.ReadOnly = true;
            revisionApiVersionColumn.OptionsFilter.AllowAutoFilter = false;
            revisionApiVersionColumn.OptionsFilter.AllowFilter = false;
            revisionApiVersionColumn.Visible = true;
            revisionApiVersionColumn.VisibleIndex = 2;
            // 
            // revisionVersionNameColumn
            // 
            revisionVersionNameColumn.Caption = "버전이름";
            revisionVersionNameColumn.FieldName = "VersionName";
            revisionVersionNameColumn.Name = "gridView1_버전이름컬럼";
            revisionVersionNameColumn.OptionsColumn.AllowEdit = false;
            revisionVersionNameColumn.OptionsColumn.ReadOnly = true;
            revisionVersionNameColumn.OptionsFilter.AllowAutoFilter = false;
            revisionVersionNameColumn.OptionsFilter.AllowFilter = false;
            revisionVersionNameColumn.Visible = true;
            revisionVersionNameColumn.VisibleIndex = 3;
            revisionVersionNameColumn.Width = 130;
            // 
            // revisionVersionTypeColumn
            // 
            revisionVersionTypeColumn.Caption = "버전타입";
            revisionVersionTypeColumn.FieldName = "VersionType";
            revisionVersionTypeColumn.Name = "col버전타입";
            revisionVersionTypeColumn.OptionsColumn.AllowEdit = false;
            revisionVersionTypeColumn.OptionsColumn.ReadOnly = true;
            revisionVersionTypeColumn.OptionsFilter.AllowAutoFilter = false;
            revisionVersionTypeColumn.OptionsFilter.AllowFilter = false;
            revisionVersionTypeColumn.Visible = true;
            revisionVersionTypeColumn.VisibleIndex = 4;
            // 
            // revisionDescriptionColumn
            // 
            revisionDescriptionColumn.Caption = "버전설명";
            revisionDescriptionColumn.FieldName = "Description";
            revisionDescriptionColumn.Name = "gridView1_버전설명컬럼";
            revisionDescriptionColumn.OptionsColumn.AllowEdit = false;
            revisionDescriptionColumn.OptionsColumn.ReadOnly = true;
            revisionDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
            revisionDescriptionColumn.OptionsFilter.AllowFilter = false;
            revisionDescriptionColumn.Visible = true;
            revisionDescriptionColumn.VisibleIndex = 5;
            // 
            // revisionSubjectColumn
            // 
            revisionSubjectColumn.Caption = "마지막로그인";
            revisionSubjectColumn.FieldName = "D_LastLogin";
            revisionSubjectColumn.Name = "gridView1_subject컬럼";
            revisionSubjectColumn.OptionsColumn.AllowEdit = false;
            revisionSubjectColumn.OptionsColumn.ReadOnly = true;
            revisionSubjectColumn.OptionsFilter.AllowAutoFilter = false;
            revisionSubjectColumn.OptionsFilter.AllowFilter = false;
            revisionSubjectColumn.Visible = true;
            revisionSubjectColumn.VisibleIndex = 6;
            // 
            // revisionUrlColumn
            // 
            revisionUrlColumn.Caption = "EMail";
            revisionUrlColumn.FieldName = "EMail";
            revisionUrlColumn.Name = "gridView1_url컬럼";
            revisionUrlColumn.OptionsColumn.AllowEdit = false;
            revisionUrlColumn.OptionsColumn.ReadOnly = true;
            revisionUrlColumn.OptionsFilter.AllowAutoFilter = false;
            revisionUrlColumn.OptionsFilter.AllowFilter = false;
            revisionUrlColumn.Visible = true;
            revisionUrlColumn.VisibleIndex = 7;
            // 
            // revisionCommentColumn
            // 
            revisionCommentColumn.Caption = "코멘트";
            revisionCommentColumn.FieldName = "Comment";
            revisionCommentColumn.Name = "col코멘트";
            revisionCommentColumn.OptionsColumn.AllowEdit = false;
            revisionCommentColumn.OptionsColumn.ReadOnly = true;
            revisionCommentColumn.OptionsFilter.AllowAutoFilter = false;
            revisionCommentColumn.OptionsFilter.AllowFilter = false;
            revisionCommentColumn.Visible = true;
            revisionCommentColumn.VisibleIndex = 8;
            // 
            // revisionLayoutGroup
            // 
            revisionLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            revisionLayoutGroup.GroupBordersVisible = false;
            revisionLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { revisionLayoutItem });
            revisionLayoutGroup.Name = "layoutControlGroup3";
            revisionLayoutGroup.Size = new System.Drawing.Size(899, 444);
            revisionLayoutGroup.TextVisible = false;
            // 
            // revisionLayoutItem
            // 
            revisionLayoutItem.Control = revisionGridControl;
            revisionLayoutItem.Location = new System.Drawing.Point(0, 0);
            revisionLayoutItem.Name = "layoutControlItem8";
            revisionLayoutItem.Size = new System.Drawing.Size(879, 424);
            revisionLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionLayoutItem.TextVisible = false;
            // 
            // revisionBottomLayoutControl
            // 
            revisionBottomLayoutControl.AllowCustomization = false;
            revisionBottomLayoutControl.Controls.Add(revisionAddButton);
            revisionBottomLayoutControl.Controls.Add(revisionDataNavigator);
            revisionBottomLayoutControl.Controls.Add(revisionCheckAllButton);
            revisionBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            revisionBottomLayoutControl.Location = new System.Drawing.Point(0, 500);
            revisionBottomLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            revisionBottomLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            revisionBottomLayoutControl.Name = "ic";
            revisionBottomLayoutControl.Root = revisionBottomLayoutGroup;
            revisionBottomLayoutControl.Size = new System.Drawing.Size(899, 56);
            revisionBottomLayoutControl.TabIndex = 15;
            revisionBottomLayoutControl.Text = "layoutControl3";
            // 
            // revisionAddButton
            // 
            revisionAddButton.Location = new System.Drawing.Point(145, 15);
            revisionAddButton.Name = "fu";
            revisionAddButton.Size = new System.Drawing.Size(110, 26);
            revisionAddButton.StyleController = revisionBottomLayoutControl;
            revisionAddButton.TabIndex = 11;
            revisionAddButton.Tag = "DeleteDataFromSource";
            revisionAddButton.Text = "추가";
            revisionAddButton.Click += addButton_Click;
            // 
            // revisionDataNavigator
            // 
            revisionDataNavigator.Buttons.Append.Enabled = false;
            revisionDataNavigator.Buttons.Append.Visible = false;
            revisionDataNavigator.Buttons.CancelEdit.Enabled = false;
            revisionDataNavigator.Buttons.CancelEdit.Visible = false;
            revisionDataNavigator.Buttons.EndEdit.Enabled = false;
            revisionDataNavigator.Buttons.EndEdit.Visible = false;
            revisionDataNavigator.Buttons.NextPage.Enabled = false;
            revisionDataNavigator.Buttons.NextPage.Visible = false;
            revisionDataNavigator.Buttons.PrevPage.Enabled = false;
            revisionDataNavigator.Buttons.PrevPage.Visible = false;
            revisionDataNavigator.Buttons.Remove.Enabled = false;
            revisionDataNavigator.Buttons.Remove.Visible = false;
            revisionDataNavigator.Location = new System.Drawing.Point(563, 15);
            revisionDataNavigator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            revisionDataNavigator.Name = "fk";
            revisionDataNavigator.Size = new System.Drawing.Size(321, 26);
            revisionDataNavigator.StyleController = revisionBottomLayoutControl;
            revisionDataNavigator.TabIndex = 0;
            revisionDataNavigator.Text = "dataNavigator1";
            revisionDataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            revisionDataNavigator.TextStringFormat = "{0}/{1}";
            revisionDataNavigator.ButtonClick += gridView1_ButtonClick;
            // 
            // revisionCheckAllButton
            // 
            revisionCheckAllButton.Location = new System.Drawing.Point(15, 15);
            revisionCheckAllButton.Name = "fv";
            revisionCheckAllButton.Size = new System.Drawing.Size(110, 26);
            revisionCheckAllButton.StyleController = revisionBottomLayoutControl;
            revisionCheckAllButton.TabIndex = 10;
            revisionCheckAllButton.Tag = "DeleteDataFromSource";
            revisionCheckAllButton.Text = "모두체크";
            revisionCheckAllButton.Click += checkAllButton_Click;
            // 
            // revisionBottomLayoutGroup
            // 
            revisionBottomLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            revisionBottomLayoutGroup.GroupBordersVisible = false;
            revisionBottomLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { revisionCheckAllLayoutItem, revisionAddLayoutItem, revisionNavigatorLayoutItem, revisionBottomEmptySpaceItem, revisionBottomSpacerItem });
            revisionBottomLayoutGroup.Name = "layoutControlGroup2";
            revisionBottomLayoutGroup.Size = new System.Drawing.Size(899, 56);
            revisionBottomLayoutGroup.TextVisible = false;
            // 
            // revisionCheckAllLayoutItem
            // 
            revisionCheckAllLayoutItem.Control = revisionCheckAllButton;
            revisionCheckAllLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            revisionCheckAllLayoutItem.Location = new System.Drawing.Point(0, 0);
            revisionCheckAllLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionCheckAllLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            revisionCheckAllLayoutItem.Name = "layoutControlItem4";
            revisionCheckAllLayoutItem.Size = new System.Drawing.Size(120, 36);
            revisionCheckAllLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionCheckAllLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionCheckAllLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionCheckAllLayoutItem.TextVisible = false;
            revisionCheckAllLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionAddLayoutItem
            // 
            revisionAddLayoutItem.Control = revisionAddButton;
            revisionAddLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            revisionAddLayoutItem.Location = new System.Drawing.Point(130, 0);
            revisionAddLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionAddLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            revisionAddLayoutItem.Name = "layoutControlItem7";
            revisionAddLayoutItem.Size = new System.Drawing.Size(120, 36);
            revisionAddLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionAddLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionAddLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionAddLayoutItem.TextVisible = false;
            revisionAddLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionNavigatorLayoutItem
            // 
            revisionNavigatorLayoutItem.Control = revisionDataNavigator;
            revisionNavigatorLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            revisionNavigatorLayoutItem.Location = new System.Drawing.Point(548, 0);
            revisionNavigatorLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionNavigatorLayoutItem.MinSize = new System.Drawing.Size(280, 36);
            revisionNavigatorLayoutItem.Name = "layoutControlItem5";
            revisionNavigatorLayoutItem.Size = new System.Drawing.Size(331, 36);
            revisionNavigatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionNavigatorLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionNavigatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionNavigatorLayoutItem.TextVisible = false;
            revisionNavigatorLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionBottomEmptySpaceItem
            // 
            revisionBottomEmptySpaceItem.AllowHotTrack = false;
            revisionBottomEmptySpaceItem.Location = new System.Drawing.Point(250, 0);
            revisionBottomEmptySpaceItem.Name = "emptySpaceItem2";
            revisionBottomEmptySpaceItem.Size = new System.Drawing.Size(298, 36);
            revisionBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revisionBottomSpacerItem
            // 
            revisionBottomSpacerItem.AllowHotTrack = false;
            revisionBottomSpacerItem.Location = new System.Drawing.Point(120, 0);
            revisionBottomSpacerItem.MaxSize = new System.Drawing.Size(10, 0);
            revisionBottomSpacerItem.MinSize = new System.Drawing.Size(10, 10);
            revisionBottomSpacerItem.Name = "emptySpaceItem1";
            revisionBottomSpacerItem.Size = new System.Drawing.Size(10, 36);
            revisionBottomSpacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionBottomSpacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revisionSearchLayoutControl
            // 
            revisionSearchLayoutControl.AllowCustomization = false;
            revisionSearchLayoutControl.Controls.Add(revisionSearchButton);
            revisionSearchLayoutControl.Controls.Add(revisionFilterButton);
            revisionSearchLayoutControl.Controls.Add(revisionSearchTextEdit);
            revisionSearchLayoutControl.Dock = System.Windows.Forms.DockStyle.Top;
            revisionSearchLayoutControl.Location = new System.Drawing.Point(0, 0);
            revisionSearchLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            revisionSearchLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            revisionSearchLayoutControl.Name = "ih";
            revisionSearchLayoutControl.Root = revisionSearchLayoutGroup;
            revisionSearchLayoutControl.Size = new System.Drawing.Size(899, 56);
            revisionSearchLayoutControl.TabIndex = 14;
            revisionSearchLayoutControl.Text = "layoutControl2";
            // 
            // revisionSearchButton
            // 
            revisionSearchButton.Location = new System.Drawing.Point(415, 15);
            revisionSearchButton.Name = "fy";
            revisionSearchButton.Size = new System.Drawing.Size(70, 26);
            revisionSearchButton.StyleController = revisionSearchLayoutControl;
            revisionSearchButton.TabIndex = 6;
            revisionSearchButton.Tag = "CU_BoardREV";
            revisionSearchButton.Text = "조회";
            revisionSearchButton.Click += searchButton_Click;
            // 
            // revisionFilterButton
            // 
            revisionFilterButton.Location = new System.Drawing.Point(325, 15);
            revisionFilterButton.Name = "껬";
            revisionFilterButton.Size = new System.Drawing.Size(70, 26);
            revisionFilterButton.StyleController = revisionSearchLayoutControl;
            revisionFilterButton.TabIndex = 5;
            revisionFilterButton.Tag = "CU_BoardREV";
            revisionFilterButton.Text = "필터적용";
            revisionFilterButton.Click += applyFilterButton_Click;
            // 
            // revisionSearchTextEdit
            // 
            revisionSearchTextEdit.EditValue = "설계";
            revisionSearchTextEdit.Location = new System.Drawing.Point(67, 15);
            revisionSearchTextEdit.Name = "gb";
            revisionSearchTextEdit.Properties.AutoHeight = false;
            revisionSearchTextEdit.Properties.NullValuePrompt = "ID를 입력하세요";
            revisionSearchTextEdit.Size = new System.Drawing.Size(238, 26);
            revisionSearchTextEdit.StyleController = revisionSearchLayoutControl;
            revisionSearchTextEdit.TabIndex = 4;
            revisionSearchTextEdit.Tag = "CU_BoardREV";
            revisionSearchTextEdit.KeyDown += searchTextEdit_KeyDown;
            // 
            // revisionSearchLayoutGroup
            // 
            revisionSearchLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            revisionSearchLayoutGroup.GroupBordersVisible = false;
            revisionSearchLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { revisionSearchTextLayoutItem, revisionFilterLayoutItem, revisionSearchButtonLayoutItem, revisionSearchEmptySpaceItem, revisionSearchSpacerItem2, revisionSearchSpacerItem1 });
            revisionSearchLayoutGroup.Name = "layoutControlGroup2";
            revisionSearchLayoutGroup.Size = new System.Drawing.Size(899, 56);
            revisionSearchLayoutGroup.TextVisible = false;
            // 
            // revisionSearchTextLayoutItem
            // 
            revisionSearchTextLayoutItem.Control = revisionSearchTextEdit;
            revisionSearchTextLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            revisionSearchTextLayoutItem.FillControlToClientArea = false;
            revisionSearchTextLayoutItem.Location = new System.Drawing.Point(0, 0);
            revisionSearchTextLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionSearchTextLayoutItem.MinSize = new System.Drawing.Size(300, 36);
            revisionSearchTextLayoutItem.Name = "layoutControlItem2";
            revisionSearchTextLayoutItem.Size = new System.Drawing.Size(300, 36);
            revisionSearchTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionSearchTextLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionSearchTextLayoutItem.Text = "아이디";
            revisionSearchTextLayoutItem.TextSize = new System.Drawing.Size(48, 14);
            revisionSearchTextLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionFilterLayoutItem
            // 
            revisionFilterLayoutItem.Control = revisionFilterButton;
            revisionFilterLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            revisionFilterLayoutItem.Location = new System.Drawing.Point(310, 0);
            revisionFilterLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionFilterLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            revisionFilterLayoutItem.Name = "layoutControlItem4";
            revisionFilterLayoutItem.Size = new System.Drawing.Size(80, 36);
            revisionFilterLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionFilterLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionFilterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionFilterLayoutItem.TextVisible = false;
            revisionFilterLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionSearchButtonLayoutItem
            // 
            revisionSearchButtonLayoutItem.Control = revisionSearchButton;
            revisionSearchButtonLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            revisionSearchButtonLayoutItem.Location = new System.Drawing.Point(400, 0);
            revisionSearchButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            revisionSearchButtonLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            revisionSearchButtonLayoutItem.Name = "layoutControlItem7";
            revisionSearchButtonLayoutItem.Size = new System.Drawing.Size(80, 36);
            revisionSearchButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionSearchButtonLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            revisionSearchButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            revisionSearchButtonLayoutItem.TextVisible = false;
            revisionSearchButtonLayoutItem.TrimClientAreaToControl = false;
            // 
            // revisionSearchEmptySpaceItem
            // 
            revisionSearchEmptySpaceItem.AllowHotTrack = false;
            revisionSearchEmptySpaceItem.Location = new System.Drawing.Point(480, 0);
            revisionSearchEmptySpaceItem.Name = "emptySpaceItem1";
            revisionSearchEmptySpaceItem.Size = new System.Drawing.Size(399, 36);
            revisionSearchEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revisionSearchSpacerItem2
            // 
            revisionSearchSpacerItem2.AllowHotTrack = false;
            revisionSearchSpacerItem2.Location = new System.Drawing.Point(390, 0);
            revisionSearchSpacerItem2.MaxSize = new System.Drawing.Size(10, 0);
            revisionSearchSpacerItem2.MinSize = new System.Drawing.Size(10, 10);
            revisionSearchSpacerItem2.Name = "emptySpaceItem2";
            revisionSearchSpacerItem2.Size = new System.Drawing.Size(10, 36);
            revisionSearchSpacerItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionSearchSpacerItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // revisionSearchSpacerItem1
            // 
            revisionSearchSpacerItem1.AllowHotTrack = false;
            revisionSearchSpacerItem1.Location = new System.Drawing.Point(300, 0);
            revisionSearchSpacerItem1.MaxSize = new System.Drawing.Size(10, 0);
            revisionSearchSpacerItem1.MinSize = new System.Drawing.Size(10, 10);
            revisionSearchSpacerItem1.Name = "emptySpaceItem3";
            revisionSearchSpacerItem1.Size = new System.Drawing.Size(10, 36);
            revisionSearchSpacerItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            revisionSearchSpacerItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // userPage
            // 
            userPage.Caption = "사용자정보";
            userPage.Controls.Add(userLayoutControl);
            userPage.Controls.Add(userSearchLayoutControl);
            userPage.Controls.Add(userBottomLayoutControl);
            userPage.Name = "fb";
            userPage.Size = new System.Drawing.Size(899, 556);
            // 
            // userLayoutControl
            // 
            userLayoutControl.AllowCustomization = false;
            userLayoutControl.Controls.Add(userGridControl);
            userLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            userLayoutControl.Location = new System.Drawing.Point(0, 56);
            userLayoutControl.Name = "hy";
            userLayoutControl.Root = userLayoutGroup;
            userLayoutControl.Size = new System.Drawing.Size(899, 444);
            userLayoutControl.TabIndex = 5;
            userLayoutControl.Text = "layoutControl2";
            // 
            // userGridControl
            // 
            userGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            userGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            userGridControl.Location = new System.Drawing.Point(12, 12);
            userGridControl.MainView = userGridView;
            userGridControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            userGridControl.Name = "gv";
            userGridControl.Size = new System.Drawing.Size(875, 420);
            userGridControl.TabIndex = 0;
            userGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { userGridView });
            // 
            // userGridView
            // 
            userGridView.ActiveFilterEnabled = false;
            userGridView.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            userGridView.Appearance.ViewCaption.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            userGridView.Appearance.ViewCaption.BorderColor = System.Drawing.Color.Red;
            userGridView.Appearance.ViewCaption.Font = new System.Drawing.Font("Malgun Gothic", 10.5F, System.Drawing.FontStyle.Bold);
            userGridView.Appearance.ViewCaption.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            userGridView.Appearance.ViewCaption.Options.UseBackColor = true;
            userGridView.Appearance.ViewCaption.Options.UseBorderColor = true;
            userGridView.Appearance.ViewCaption.Options.UseFont = true;
            userGridView.Appearance.ViewCaption.Options.UseForeColor = true;
            userGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { userIndexColumn, userNameColumn, userAddedColumn, userNicknameColumn, userLastLoginColumn, userIpColumn, userPcColumn, userEmailColumn, userCommentColumn });
            userGridView.GridControl = userGridControl;
            userGridView.IndicatorWidth = 35;
            userGridView.Name = "gz";
            userGridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            userGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            userGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            userGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            userGridView.OptionsCustomization.AllowSort = false;
            userGridView.OptionsFilter.AllowFilterEditor = false;
            userGridView.OptionsMenu.EnableFooterMenu = false;
            userGridView.OptionsMenu.EnableGroupPanelMenu = false;
            userGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            userGridView.OptionsSelection.MultiSelect = true;
            userGridView.OptionsView.ColumnAutoWidth = false;
            userGridView.OptionsView.RowAutoHeight = true;
            userGridView.OptionsView.ShowGroupPanel = false;
            userGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            userGridView.Tag = "SN_User";
            userGridView.ViewCaptionHeight = 30;
            userGridView.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
            userGridView.CustomDrawCell += gridView1_CustomDrawCell;
            userGridView.RowStyle += gridView1_RowStyle;
            userGridView.PopupMenuShowing += gridView1_PopupMenuShowing;
            // 
            // userIndexColumn
            // 
            userIndexColumn.AppearanceHeader.Options.UseTextOptions = true;
            userIndexColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            userIndexColumn.Caption = "순번";
            userIndexColumn.FieldName = "RowIndex";
            userIndexColumn.Name = "gridView1_순번";
            userIndexColumn.OptionsFilter.AllowAutoFilter = false;
            userIndexColumn.OptionsFilter.AllowFilter = false;
            userIndexColumn.Visible = true;
            userIndexColumn.VisibleIndex = 0;
            userIndexColumn.Width = 49;
            // 
            // userNameColumn
            // 
            userNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            userNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            userNameColumn.Caption = "아이디";
            userNameColumn.FieldName = "Name";
            userNameColumn.Name = "gridView1_Name";
            userNameColumn.OptionsColumn.AllowEdit = false;
            userNameColumn.OptionsColumn.ReadOnly = true;
            userNameColumn.OptionsFilter.AllowAutoFilter = false;
            userNameColumn.OptionsFilter.AllowFilter = false;
            userNameColumn.Visible = true;
            userNameColumn.VisibleIndex = 1;
            userNameColumn.Width = 260;
            // 
            // userAddedColumn
            // 
            userAddedColumn.Caption = "입력일자";
            userAddedColumn.FieldName = "NormalizedDate";
            userAddedColumn.Name = "gridView1_입력일자";
            userAddedColumn.OptionsFilter.AllowAutoFilter = false;
            userAddedColumn.OptionsFilter.AllowFilter = false;
            // 
            // userNicknameColumn
            // 
            userNicknameColumn.Caption = "EMail";
            userNicknameColumn.FieldName = "EMail";
            userNicknameColumn.Name = "colNickname";
            userNicknameColumn.OptionsColumn.AllowEdit = false;
            userNicknameColumn.OptionsColumn.ReadOnly = true;
            userNicknameColumn.OptionsFilter.AllowAutoFilter = false;
            userNicknameColumn.OptionsFilter.AllowFilter = false;
            userNicknameColumn.Visible = true;
            userNicknameColumn.VisibleIndex = 2;
            // 
            // userLastLoginColumn
            // 
            userLastLoginColumn.Caption = "마지막로그인";
            userLastLoginColumn.FieldName = "ApiVersion";
            userLastLoginColumn.Name = "gridView1_마지막로그인날짜";
            userLastLoginColumn.OptionsColumn.AllowEdit = false;
            userLastLoginColumn.OptionsColumn.ReadOnly = true;
            userLastLoginColumn.OptionsFilter.AllowAutoFilter = false;
            userLastLoginColumn.OptionsFilter.AllowFilter = false;
            userLastLoginColumn.Visible = true;
            userLastLoginColumn.VisibleIndex = 3;
            // 
            // userIpColumn
            // 
            userIpColumn.Caption = "아이피";
            userIpColumn.FieldName = "IpLastLogin";
            userIpColumn.Name = "gridView1_마지막IP";
            userIpColumn.OptionsColumn.AllowEdit = false;
            userIpColumn.OptionsColumn.ReadOnly = true;
            userIpColumn.OptionsFilter.AllowAutoFilter = false;
            userIpColumn.OptionsFilter.AllowFilter = false;
            userIpColumn.Visible = true;
            userIpColumn.VisibleIndex = 4;
            // 
            // userPcColumn
            // 
            userPcColumn.Caption = "내PC이름";
            userPcColumn.FieldName = "MyPC";
            userPcColumn.Name = "MyPC";
            userPcColumn.OptionsColumn.AllowEdit = false;
            userPcColumn.OptionsColumn.ReadOnly = true;
            userPcColumn.OptionsFilter.AllowAutoFilter = false;
            userPcColumn.OptionsFilter.AllowFilter = false;
            userPcColumn.Visible = true;
            userPcColumn.VisibleIndex = 5;
            // 
            // userEmailColumn
            // 
            userEmailColumn.Caption = "EMail";
            userEmailColumn.FieldName = "VersionType";
            userEmailColumn.Name = "gridView1_이메일1";
            userEmailColumn.OptionsColumn.AllowEdit = false;
            userEmailColumn.OptionsColumn.ReadOnly = true;
            userEmailColumn.OptionsFilter.AllowAutoFilter = false;
            userEmailColumn.OptionsFilter.AllowFilter = false;
            userEmailColumn.Visible = true;
            userEmailColumn.VisibleIndex = 6;
            // 
            // userCommentColumn
            // 
            userCommentColumn.Caption = "코멘트";
            userCommentColumn.FieldName = "VersionName";
            userCommentColumn.Name = "gridView1_코멘트";
            userCommentColumn.OptionsColumn.AllowEdit = false;
            userCommentColumn.OptionsColumn.ReadOnly = true;
            userCommentColumn.OptionsFilter.AllowAutoFilter = false;
            userCommentColumn.OptionsFilter.AllowFilter = false;
            userCommentColumn.Visible = true;
            userCommentColumn.VisibleIndex = 7;
            userCommentColumn.Width = 130;
            // 
            // userLayoutGroup
            // 
            userLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            userLayoutGroup.GroupBordersVisible = false;
            userLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { userLayoutItem });
            userLayoutGroup.Name = "layoutControlGroup3";
            userLayoutGroup.Size = new System.Drawing.Size(899, 444);
            userLayoutGroup.TextVisible = false;
            // 
            // userLayoutItem
            // 
            userLayoutItem.Control = userGridControl;
            userLayoutItem.Location = new System.Drawing.Point(0, 0);
            userLayoutItem.Name = "layoutControlItem8";
            userLayoutItem.Size = new System.Drawing.Size(879, 424);
            userLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userLayoutItem.TextVisible = false;
            // 
            // userSearchLayoutControl
            // 
            userSearchLayoutControl.AllowCustomization = false;
            userSearchLayoutControl.Controls.Add(userSearchButton);
            userSearchLayoutControl.Controls.Add(userFilterButton);
            userSearchLayoutControl.Controls.Add(userSearchTextEdit);
            userSearchLayoutControl.Dock = System.Windows.Forms.DockStyle.Top;
            userSearchLayoutControl.Location = new System.Drawing.Point(0, 0);
            userSearchLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            userSearchLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            userSearchLayoutControl.Name = "ie";
            userSearchLayoutControl.Root = userSearchLayoutGroup;
            userSearchLayoutControl.Size = new System.Drawing.Size(899, 56);
            userSearchLayoutControl.TabIndex = 14;
            userSearchLayoutControl.Text = "layoutControl2";
            // 
            // userSearchButton
            // 
            userSearchButton.Location = new System.Drawing.Point(415, 15);
            userSearchButton.Name = "fw";
            userSearchButton.Size = new System.Drawing.Size(70, 26);
            userSearchButton.StyleController = userSearchLayoutControl;
            userSearchButton.TabIndex = 6;
            userSearchButton.Tag = "SN_User";
            userSearchButton.Text = "조회";
            userSearchButton.Click += searchButton_Click;
            // 
            // userFilterButton
            // 
            userFilterButton.Location = new System.Drawing.Point(325, 15);
            userFilterButton.Name = "fz";
            userFilterButton.Size = new System.Drawing.Size(70, 26);
            userFilterButton.StyleController = userSearchLayoutControl;
            userFilterButton.TabIndex = 5;
            userFilterButton.Tag = "SN_User";
            userFilterButton.Text = "필터적용";
            userFilterButton.Click += applyFilterButton_Click;
            // 
            // userSearchTextEdit
            // 
            userSearchTextEdit.EditValue = "설계";
            userSearchTextEdit.Location = new System.Drawing.Point(67, 15);
            userSearchTextEdit.Name = "ga";
            userSearchTextEdit.Properties.AutoHeight = false;
            userSearchTextEdit.Properties.NullValuePrompt = "ID를 입력하세요";
            userSearchTextEdit.Size = new System.Drawing.Size(238, 26);
            userSearchTextEdit.StyleController = userSearchLayoutControl;
            userSearchTextEdit.TabIndex = 4;
            userSearchTextEdit.Tag = "SN_User";
            userSearchTextEdit.KeyDown += searchTextEdit_KeyDown;
            // 
            // userSearchLayoutGroup
            // 
            userSearchLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            userSearchLayoutGroup.GroupBordersVisible = false;
            userSearchLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { userSearchTextLayoutItem, userFilterLayoutItem, userSearchButtonLayoutItem, userSearchEmptySpaceItem, userSearchSpacerItem2, userSearchSpacerItem1 });
            userSearchLayoutGroup.Name = "layoutControlGroup2";
            userSearchLayoutGroup.Size = new System.Drawing.Size(899, 56);
            userSearchLayoutGroup.TextVisible = false;
            // 
            // userSearchTextLayoutItem
            // 
            userSearchTextLayoutItem.Control = userSearchTextEdit;
            userSearchTextLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            userSearchTextLayoutItem.FillControlToClientArea = false;
            userSearchTextLayoutItem.Location = new System.Drawing.Point(0, 0);
            userSearchTextLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userSearchTextLayoutItem.MinSize = new System.Drawing.Size(300, 36);
            userSearchTextLayoutItem.Name = "layoutControlItem2";
            userSearchTextLayoutItem.Size = new System.Drawing.Size(300, 36);
            userSearchTextLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userSearchTextLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userSearchTextLayoutItem.Text = "아이디";
            userSearchTextLayoutItem.TextSize = new System.Drawing.Size(48, 14);
            userSearchTextLayoutItem.TrimClientAreaToControl = false;
            // 
            // userFilterLayoutItem
            // 
            userFilterLayoutItem.Control = userFilterButton;
            userFilterLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            userFilterLayoutItem.Location = new System.Drawing.Point(310, 0);
            userFilterLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userFilterLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            userFilterLayoutItem.Name = "layoutControlItem4";
            userFilterLayoutItem.Size = new System.Drawing.Size(80, 36);
            userFilterLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userFilterLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userFilterLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userFilterLayoutItem.TextVisible = false;
            userFilterLayoutItem.TrimClientAreaToControl = false;
            // 
            // userSearchButtonLayoutItem
            // 
            userSearchButtonLayoutItem.Control = userSearchButton;
            userSearchButtonLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            userSearchButtonLayoutItem.Location = new System.Drawing.Point(400, 0);
            userSearchButtonLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userSearchButtonLayoutItem.MinSize = new System.Drawing.Size(80, 36);
            userSearchButtonLayoutItem.Name = "layoutControlItem7";
            userSearchButtonLayoutItem.Size = new System.Drawing.Size(80, 36);
            userSearchButtonLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userSearchButtonLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userSearchButtonLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userSearchButtonLayoutItem.TextVisible = false;
            userSearchButtonLayoutItem.TrimClientAreaToControl = false;
            // 
            // userSearchEmptySpaceItem
            // 
            userSearchEmptySpaceItem.AllowHotTrack = false;
            userSearchEmptySpaceItem.Location = new System.Drawing.Point(480, 0);
            userSearchEmptySpaceItem.Name = "emptySpaceItem1";
            userSearchEmptySpaceItem.Size = new System.Drawing.Size(399, 36);
            userSearchEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // userSearchSpacerItem2
            // 
            userSearchSpacerItem2.AllowHotTrack = false;
            userSearchSpacerItem2.Location = new System.Drawing.Point(390, 0);
            userSearchSpacerItem2.MaxSize = new System.Drawing.Size(10, 0);
            userSearchSpacerItem2.MinSize = new System.Drawing.Size(10, 10);
            userSearchSpacerItem2.Name = "emptySpaceItem2";
            userSearchSpacerItem2.Size = new System.Drawing.Size(10, 36);
            userSearchSpacerItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userSearchSpacerItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // userSearchSpacerItem1
            // 
            userSearchSpacerItem1.AllowHotTrack = false;
            userSearchSpacerItem1.Location = new System.Drawing.Point(300, 0);
            userSearchSpacerItem1.MaxSize = new System.Drawing.Size(10, 0);
            userSearchSpacerItem1.MinSize = new System.Drawing.Size(10, 10);
            userSearchSpacerItem1.Name = "emptySpaceItem3";
            userSearchSpacerItem1.Size = new System.Drawing.Size(10, 36);
            userSearchSpacerItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userSearchSpacerItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // userBottomLayoutControl
            // 
            userBottomLayoutControl.AllowCustomization = false;
            userBottomLayoutControl.Controls.Add(userAddButton);
            userBottomLayoutControl.Controls.Add(userDataNavigator);
            userBottomLayoutControl.Controls.Add(userCheckAllButton);
            userBottomLayoutControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            userBottomLayoutControl.Location = new System.Drawing.Point(0, 500);
            userBottomLayoutControl.MaximumSize = new System.Drawing.Size(0, 72);
            userBottomLayoutControl.MinimumSize = new System.Drawing.Size(0, 56);
            userBottomLayoutControl.Name = "ia";
            userBottomLayoutControl.Root = userBottomLayoutGroup;
            userBottomLayoutControl.Size = new System.Drawing.Size(899, 56);
            userBottomLayoutControl.TabIndex = 11;
            userBottomLayoutControl.Text = "layoutControl2";
            // 
            // userAddButton
            // 
            userAddButton.Location = new System.Drawing.Point(145, 15);
            userAddButton.Name = "fq";
            userAddButton.Size = new System.Drawing.Size(110, 26);
            userAddButton.StyleController = userBottomLayoutControl;
            userAddButton.TabIndex = 11;
            userAddButton.Tag = "SN_User";
            userAddButton.Text = "추가";
            userAddButton.Click += addButton_Click;
            // 
            // userDataNavigator
            // 
            userDataNavigator.Buttons.Append.Enabled = false;
            userDataNavigator.Buttons.Append.Visible = false;
            userDataNavigator.Buttons.CancelEdit.Enabled = false;
            userDataNavigator.Buttons.CancelEdit.Visible = false;
            userDataNavigator.Buttons.EndEdit.Enabled = false;
            userDataNavigator.Buttons.EndEdit.Visible = false;
            userDataNavigator.Buttons.NextPage.Enabled = false;
            userDataNavigator.Buttons.NextPage.Visible = false;
            userDataNavigator.Buttons.PrevPage.Enabled = false;
            userDataNavigator.Buttons.PrevPage.Visible = false;
            userDataNavigator.Buttons.Remove.Enabled = false;
            userDataNavigator.Buttons.Remove.Visible = false;
            userDataNavigator.Location = new System.Drawing.Point(563, 15);
            userDataNavigator.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            userDataNavigator.Name = "fj";
            userDataNavigator.Size = new System.Drawing.Size(321, 26);
            userDataNavigator.StyleController = userBottomLayoutControl;
            userDataNavigator.TabIndex = 0;
            userDataNavigator.Text = "dataNavigator1";
            userDataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            userDataNavigator.TextStringFormat = "{0}/{1}";
            userDataNavigator.ButtonClick += gridView1_ButtonClick;
            // 
            // userCheckAllButton
            // 
            userCheckAllButton.Location = new System.Drawing.Point(15, 15);
            userCheckAllButton.Name = "fs";
            userCheckAllButton.Size = new System.Drawing.Size(110, 26);
            userCheckAllButton.StyleController = userBottomLayoutControl;
            userCheckAllButton.TabIndex = 10;
            userCheckAllButton.Tag = "SN_User";
            userCheckAllButton.Text = "모두체크";
            userCheckAllButton.Click += checkAllButton_Click;
            // 
            // userBottomLayoutGroup
            // 
            userBottomLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            userBottomLayoutGroup.GroupBordersVisible = false;
            userBottomLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { userCheckAllLayoutItem, userAddLayoutItem, userNavigatorLayoutItem, userBottomEmptySpaceItem, userBottomSpacerItem });
            userBottomLayoutGroup.Name = "layoutControlGroup2";
            userBottomLayoutGroup.Size = new System.Drawing.Size(899, 56);
            userBottomLayoutGroup.TextVisible = false;
            // 
            // userCheckAllLayoutItem
            // 
            userCheckAllLayoutItem.Control = userCheckAllButton;
            userCheckAllLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            userCheckAllLayoutItem.Location = new System.Drawing.Point(0, 0);
            userCheckAllLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userCheckAllLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            userCheckAllLayoutItem.Name = "layoutControlItem4";
            userCheckAllLayoutItem.Size = new System.Drawing.Size(120, 36);
            userCheckAllLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userCheckAllLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userCheckAllLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userCheckAllLayoutItem.TextVisible = false;
            userCheckAllLayoutItem.TrimClientAreaToControl = false;
            // 
            // userAddLayoutItem
            // 
            userAddLayoutItem.Control = userAddButton;
            userAddLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            userAddLayoutItem.Location = new System.Drawing.Point(130, 0);
            userAddLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userAddLayoutItem.MinSize = new System.Drawing.Size(120, 36);
            userAddLayoutItem.Name = "layoutControlItem7";
            userAddLayoutItem.Size = new System.Drawing.Size(120, 36);
            userAddLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userAddLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userAddLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userAddLayoutItem.TextVisible = false;
            userAddLayoutItem.TrimClientAreaToControl = false;
            // 
            // userNavigatorLayoutItem
            // 
            userNavigatorLayoutItem.Control = userDataNavigator;
            userNavigatorLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            userNavigatorLayoutItem.Location = new System.Drawing.Point(548, 0);
            userNavigatorLayoutItem.MaxSize = new System.Drawing.Size(0, 46);
            userNavigatorLayoutItem.MinSize = new System.Drawing.Size(280, 36);
            userNavigatorLayoutItem.Name = "layoutControlItem5";
            userNavigatorLayoutItem.Size = new System.Drawing.Size(331, 36);
            userNavigatorLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userNavigatorLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            userNavigatorLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            userNavigatorLayoutItem.TextVisible = false;
            userNavigatorLayoutItem.TrimClientAreaToControl = false;
            // 
            // userBottomEmptySpaceItem
            // 
            userBottomEmptySpaceItem.AllowHotTrack = false;
            userBottomEmptySpaceItem.Location = new System.Drawing.Point(250, 0);
            userBottomEmptySpaceItem.Name = "emptySpaceItem2";
            userBottomEmptySpaceItem.Size = new System.Drawing.Size(298, 36);
            userBottomEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // userBottomSpacerItem
            // 
            userBottomSpacerItem.AllowHotTrack = false;
            userBottomSpacerItem.Location = new System.Drawing.Point(120, 0);
            userBottomSpacerItem.MaxSize = new System.Drawing.Size(10, 0);
            userBottomSpacerItem.MinSize = new System.Drawing.Size(10, 10);
            userBottomSpacerItem.Name = "emptySpaceItem1";
            userBottomSpacerItem.Size = new System.Drawing.Size(10, 36);
            userBottomSpacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            userBottomSpacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // progressPanel
            // 
            progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            progressPanel.Appearance.Options.UseBackColor = true;
            progressPanel.AutoHeight = true;
            progressPanel.AutoWidth = true;
            progressPanel.CaptionToDescriptionDistance = 2;
            progressPanel.Location = new System.Drawing.Point(444, 284);
            progressPanel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            progressPanel.Name = "progressPanel1";
            progressPanel.Size = new System.Drawing.Size(132, 39);
            progressPanel.TabIndex = 6;
            progressPanel.TabStop = false;
            progressPanel.Text = "progressPanel1";
            // 
            // EVRIVOAnnouncement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(1023, 630);
            Controls.Add(progressPanel);
            Controls.Add(mainTabControl);
            DoubleBuffered = true;
            IconOptions.ShowIcon = false;
            LookAndFeel.SkinName = "Office 2010 Blue";
            LookAndFeel.UseDefaultLookAndFeel = false;
            Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            MinimizeBox = false;
            Name = "EVRIVOAnnouncement";
            Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "EVRIVOAnnouncement";
            FormClosing += EVRIVOAnnouncement_Close;
            Load += EVRIVOAnnouncement_Load;
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomLayoutControl)).EndInit();
            columnInfoBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoCheckAllLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoAddLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoNavigatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoBottomSpacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeTabPane)).EndInit();
            noticeTabPane.ResumeLayout(false);
            dataChangeNoticePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutControl)).EndInit();
            noticeLayoutControl.ResumeLayout(false);
            noticeScrollableControl.ResumeLayout(false);
            noticeScrollableControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomLayoutControl)).EndInit();
            noticeBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(noticeBottomLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeCheckAllLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeAddLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeNavigatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(noticeBottomSpacerItem)).EndInit();
            columnInfoPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutControl)).EndInit();
            columnInfoLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(columnInfoGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(columnInfoLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainTabControl)).EndInit();
            mainTabControl.ResumeLayout(false);
            noticeTabPage.ResumeLayout(false);
            adminTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(adminTabPane)).EndInit();
            adminTabPane.ResumeLayout(false);
            memberPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memberLayoutControl)).EndInit();
            memberLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memberGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomLayoutControl)).EndInit();
            memberBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memberBottomLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberCheckAllLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberAddLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberNavigatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberBottomSpacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchLayoutControl)).EndInit();
            memberSearchLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memberSearchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberFilterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchSpacerItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memberSearchSpacerItem1)).EndInit();
            revisionPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutControl)).EndInit();
            revisionLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(revisionGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomLayoutControl)).EndInit();
            revisionBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(revisionBottomLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionCheckAllLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionAddLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionNavigatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionBottomSpacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchLayoutControl)).EndInit();
            revisionSearchLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(revisionSearchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionFilterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchSpacerItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionSearchSpacerItem1)).EndInit();
            userPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(userLayoutControl)).EndInit();
            userLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(userGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchLayoutControl)).EndInit();
            userSearchLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(userSearchTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchTextLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userFilterLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchButtonLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchSpacerItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userSearchSpacerItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomLayoutControl)).EndInit();
            userBottomLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(userBottomLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userCheckAllLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userAddLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userNavigatorLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userBottomSpacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(filteringUIContext)).EndInit();
            ResumeLayout(false);
        }
    }
}

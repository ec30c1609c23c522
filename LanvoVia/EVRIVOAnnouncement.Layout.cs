/*
 * Builds the notice centre in code: five lists, each with its own page, navigator and mark-read
 * buttons, grouped into two tab panes. Column, NoticeGrid and NoticePage do the repeated setup.
 * Each view, navigator, button and search box gets its list's NavigatePageNoticeFlag as Tag, so
 * one shared handler per event can tell which list raised it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;

namespace LanvoVia
{
    /// <summary>
    /// The layout of the notice centre (EVRIVOAnnouncement.Designer.cs is another form's): two tabs, indicator
    /// notices (new, stopped, info changes) and messages (data changes in four panes, internal notices). Each list
    /// has its mark-read buttons around its navigator; the indicator lists have a name search on top.
    /// </summary>
    public partial class EVRIVOAnnouncement
    {
        /// <summary>
        /// The four data-change panes are added in reverse so that, with docking running from the
        /// end of the collection, notice1_0 lands on top. The progress panel is added before the
        /// tab control, which keeps it in front of the filled tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xtraTabControl_announce = new XtraTabControl { Dock = DockStyle.Fill };
            this.xtraTabPage_newAnnounce = new XtraTabPage { Text = "指标公告" };
            this.xtraTabPage_infoAnnounce = new XtraTabPage { Text = "消息通知" };
            this.tabPane_newAnnounce = new TabPane { Dock = DockStyle.Fill };
            this.tabPane_announce = new TabPane { Dock = DockStyle.Fill };
            this.progressPanel_initLoad = new ProgressPanel { Caption = "加载中", AutoSize = true, Location = new Point(400, 280) };
            this.repositoryItemHyperLinkEdit_link = new RepositoryItemHyperLinkEdit { NullText = "无链接" };
            this.xtraScrollableControl1 = new XtraScrollableControl { AutoScroll = true };

            this.gridColumn4 = Column("QuotaName", "指标名称");
            this.gridColumn12 = Column("TypeAllName", "所属分类");
            this.gridColumn22 = Column("Frequency", "频率");
            this.gridColumn11 = Column("Category", "类别");
            this.gridColumn2 = Column("LaunchDate", "上线日期");
            this.gridColumn1 = Column("HasRead", "已读");
            this.gridColumn10 = Column("CheckState", "选择", false);
            this.gridColumn9 = Column("UniqueId", "编号", false);
            this.gridColumn3 = Column("QuotaName", "指标名称");
            this.gridColumn19 = Column("OperateType", "操作类型");
            this.gridColumn18 = Column("OperateDate", "操作日期");
            this.gridColumn17 = Column("OperateReason", "原因");
            this.gridColumn15 = Column("ReplaceInfo", "替代指标");
            this.gridColumn16 = Column("Frequency", "频率");
            this.gridColumn20 = Column("Category", "类别");
            this.gridColumn14 = Column("TypeAllName", "所属分类");
            this.gridColumn13 = Column("HasRead", "已读");
            this.gridColumn21 = Column("QuotaId", "指标ID", false);
            this.gridColumn26 = Column("QuotaName", "指标名称");
            this.gridColumn24 = Column("OperateType", "操作类型");
            this.gridColumn23 = Column("OperateDate", "操作日期");
            this.gridColumn27 = Column("ChangeBefore", "变更前");
            this.gridColumn29 = Column("ChangeAfter", "变更后");
            this.gridColumn28 = Column("OperateReason", "原因");
            this.gridColumn25 = Column("HasRead", "已读");
            this.gridColumn5 = Column("Title", "标题");
            this.gridColumn8 = Column("RenewDate", "发布日期");
            this.gridColumn7 = Column("Link", "链接");
            this.gridColumn7.ColumnEdit = this.repositoryItemHyperLinkEdit_link;
            this.gridColumn6 = Column("HasRead", "已读");
            NoticeGrid(this.gridControl1 = new GridControl(), this.gridView1 = new GridView(), NavigatePageNoticeFlag.QuotaNew,
                this.gridColumn4, this.gridColumn12, this.gridColumn22, this.gridColumn11, this.gridColumn2, this.gridColumn1, this.gridColumn10, this.gridColumn9);
            NoticeGrid(this.gridControl2 = new GridControl(), this.gridView2 = new GridView(), NavigatePageNoticeFlag.QuotaStop,
                this.gridColumn3, this.gridColumn19, this.gridColumn18, this.gridColumn17, this.gridColumn15, this.gridColumn16, this.gridColumn20, this.gridColumn14, this.gridColumn13, this.gridColumn21);
            NoticeGrid(this.gridControl3 = new GridControl(), this.gridView3 = new GridView(), NavigatePageNoticeFlag.QuotaInfo,
                this.gridColumn26, this.gridColumn24, this.gridColumn23, this.gridColumn27, this.gridColumn29, this.gridColumn28, this.gridColumn25);
            NoticeGrid(this.gridControl4 = new GridControl(), this.gridView4 = new GridView(), NavigatePageNoticeFlag.Inner,
                this.gridColumn5, this.gridColumn8, this.gridColumn7, this.gridColumn6);

            this.dataChangeNoticePane1 = new DataChangeNoticePane { Name = "notice1_0", Dock = DockStyle.Top };
            this.dataChangeNoticePane2 = new DataChangeNoticePane { Name = "notice1_1", Dock = DockStyle.Top };
            this.dataChangeNoticePane3 = new DataChangeNoticePane { Name = "notice1_2", Dock = DockStyle.Top };
            this.dataChangeNoticePane4 = new DataChangeNoticePane { Name = "notice1_3", Dock = DockStyle.Top };
            this.xtraScrollableControl1.Controls.AddRange(new Control[] { this.dataChangeNoticePane4, this.dataChangeNoticePane3, this.dataChangeNoticePane2, this.dataChangeNoticePane1 });

            this.simpleButton1 = new SimpleButton(); this.simpleButton2 = new SimpleButton(); this.simpleButton3 = new SimpleButton();
            this.simpleButton4 = new SimpleButton(); this.simpleButton5 = new SimpleButton(); this.simpleButton6 = new SimpleButton();
            this.simpleButton7 = new SimpleButton(); this.simpleButton8 = new SimpleButton(); this.simpleButton9 = new SimpleButton();
            this.simpleButton10 = new SimpleButton(); this.simpleButton11 = new SimpleButton(); this.simpleButton12 = new SimpleButton();
            this.simpleButton13 = new SimpleButton(); this.simpleButton14 = new SimpleButton(); this.simpleButton15 = new SimpleButton();
            this.simpleButton16 = new SimpleButton();
            this.textEdit_quotaNewSearch = new TextEdit();
            this.textEdit_quotaStopSearch = new TextEdit();
            this.textEdit_dataChangeSearch = new TextEdit();
            this.dataNavigator_quotaNewAnnounce = new DataNavigator();
            this.dataNavigator_quotaStopAnnounce = new DataNavigator();
            this.dataNavigator_infoAnnounce = new DataNavigator();
            this.dataNavigator_dataChange = new DataNavigator();
            this.dataNavigator_innerNotice = new DataNavigator();
            this.layoutControlItem10 = new LayoutControlItem { Text = "标记已读", TextVisible = false, Control = this.simpleButton6 };
            this.layoutControlItem11 = new LayoutControlItem { Text = "数据上新", TextVisible = false, Control = this.dataNavigator_dataChange };
            this.layoutControlItem12 = new LayoutControlItem { Text = "全部已读", TextVisible = false, Control = this.simpleButton8 };

            this.tabNaviPage_quotaNewAnnounce = NoticePage("指标启用", NavigatePageNoticeFlag.QuotaNew, this.gridControl1,
                this.layoutControl1 = new LayoutControl(), this.simpleButton5, this.dataNavigator_quotaNewAnnounce, this.simpleButton7,
                this.layoutControl2 = new LayoutControl(), this.textEdit_quotaNewSearch, this.simpleButton11, this.simpleButton14);
            this.tabNaviPage_quotaStopAnnounce = NoticePage("指标停用", NavigatePageNoticeFlag.QuotaStop, this.gridControl2,
                this.layoutControl3 = new LayoutControl(), this.simpleButton9, this.dataNavigator_quotaStopAnnounce, this.simpleButton10,
                this.layoutControl4 = new LayoutControl(), this.textEdit_quotaStopSearch, this.simpleButton13, this.simpleButton16);
            this.tabNaviPage_infoAnnounce = NoticePage("指标信息变更", NavigatePageNoticeFlag.QuotaInfo, this.gridControl3,
                this.layoutControl5 = new LayoutControl(), this.simpleButton1, this.dataNavigator_infoAnnounce, this.simpleButton2,
                this.layoutControl6 = new LayoutControl(), this.textEdit_dataChangeSearch, this.simpleButton12, this.simpleButton15);
            this.tabNaviPage_dataChangeAnnounce = NoticePage("数据上新", NavigatePageNoticeFlag.DataChange, this.xtraScrollableControl1,
                this.layoutControl7 = new LayoutControl(), this.simpleButton6, this.dataNavigator_dataChange, this.simpleButton8);
            this.tabNaviPage_innerAnnounce = NoticePage("站内通知", NavigatePageNoticeFlag.Inner, this.gridControl4,
                this.layoutControl8 = new LayoutControl(), this.simpleButton3, this.dataNavigator_innerNotice, this.simpleButton4);

            this.tabPane_newAnnounce.Pages.Add(this.tabNaviPage_quotaNewAnnounce);
            this.tabPane_newAnnounce.Pages.Add(this.tabNaviPage_quotaStopAnnounce);
            this.tabPane_newAnnounce.Pages.Add(this.tabNaviPage_infoAnnounce);
            this.tabPane_announce.Pages.Add(this.tabNaviPage_dataChangeAnnounce);
            this.tabPane_announce.Pages.Add(this.tabNaviPage_innerAnnounce);
            this.xtraTabPage_newAnnounce.Controls.Add(this.tabPane_newAnnounce);
            this.xtraTabPage_infoAnnounce.Controls.Add(this.tabPane_announce);
            this.xtraTabControl_announce.TabPages.Add(this.xtraTabPage_newAnnounce);
            this.xtraTabControl_announce.TabPages.Add(this.xtraTabPage_infoAnnounce);

            this.Text = "消息中心";
            this.ClientSize = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.progressPanel_initLoad);
            this.Controls.Add(this.xtraTabControl_announce);
            this.Load += this.EVRIVONoticeAnnounce_Load;
            this.FormClosing += this.EVRIVOAnnouncement_FormClosing;
        }

        private static GridColumn Column(string fieldName, string caption, bool visible = true)
        {
            // Hidden columns stay in the view's column collection, so code can still reach fields
            // such as UniqueId by name while users cannot see them.
            return new GridColumn { FieldName = fieldName, Caption = caption, Visible = visible };
        }

        private void NoticeGrid(GridControl grid, GridView view, string key, params GridColumn[] columns)
        {
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            // Tagging the view with its key gives the shared RowStyle handler a way to tell the
            // four lists apart.
            view.Tag = key;
            view.OptionsBehavior.Editable = false;
            view.OptionsView.ShowGroupPanel = false;
            foreach (GridColumn column in columns) view.Columns.Add(column);
            view.RowStyle += this.GridView_RowStyle;
        }

        /// <summary>A list's page: its content, below it the mark-read buttons around the navigator, above it (when given) the name search.</summary>
        private TabNavigationPage NoticePage(string caption, string key, Control content, LayoutControl bottom, SimpleButton markButton,
            DataNavigator navigator, SimpleButton markAllButton, LayoutControl top = null, TextEdit search = null, SimpleButton searchButton = null, SimpleButton resetButton = null)
        {
            var page = new TabNavigationPage { Caption = caption };
            // Content is added first and the bottom bar last. Docking runs from the end of
            // Controls, so it places the bottom bar, then the top bar, and lets the content fill
            // the rest.
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            markButton.Text = "标记已读";
            markButton.Tag = key;
            markButton.Dock = DockStyle.Left;
            markButton.Click += this.MarkSelectedButton_Click;
            markAllButton.Text = "全部已读";
            markAllButton.Tag = key;
            markAllButton.Dock = DockStyle.Right;
            markAllButton.Click += this.MarkAllButton_Click;
            navigator.Tag = key;
            navigator.Dock = DockStyle.Fill;
            navigator.TextStringFormat = PageTextFormat;
            // Hiding the single-record and editing buttons leaves a navigator that only pages.
            foreach (NavigatorButton button in new[] { navigator.Buttons.Prev, navigator.Buttons.Next, navigator.Buttons.Append, navigator.Buttons.Remove, navigator.Buttons.Edit, navigator.Buttons.EndEdit, navigator.Buttons.CancelEdit })
                button.Visible = false;
            navigator.ButtonClick += this.Navigator_ButtonClick;
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 32;
            bottom.Controls.AddRange(new Control[] { navigator, markButton, markAllButton });
            if (top != null)
            {
                search.Tag = key;
                search.Dock = DockStyle.Left;
                search.Width = 240;
                search.Properties.NullValuePrompt = "请输入指标名称";
                search.KeyDown += this.SearchText_KeyDown;
                searchButton.Text = "搜索";
                searchButton.Tag = key;
                searchButton.Dock = DockStyle.Left;
                searchButton.Click += this.SearchButton_Click;
                resetButton.Text = "重置";
                resetButton.Tag = key;
                resetButton.Dock = DockStyle.Left;
                resetButton.Click += this.ResetButton_Click;
                top.Dock = DockStyle.Top;
                top.Height = 32;
                // Docking from the end puts the search box leftmost, then Search, then Reset.
                top.Controls.AddRange(new Control[] { resetButton, searchButton, search });
                page.Controls.Add(top);
            }
            page.Controls.Add(bottom);
            return page;
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so the null check only matters if that
            // method has not run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * A modal picker lists titles as rows with a tick box and lets the user choose which to show. The
 * constructor builds translated row copies and binds them to the grid, and the caller reads the
 * ticked rows back through SelectTitles. On OK the dialog refuses to close while the FixedColumn
 * row is unticked, then joins the ticked ids into one setting string, optionally saves it to the
 * local config, and closes with OK. Config holds the static strings and numbers that the form and
 * grid compare against.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanvoVia
{
    public class EVRIVOChooseTitle : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This is null if the grid's data source is not a List&lt;TitleInfo&gt;.
        /// </summary>
        public List<TitleInfo> SelectTitles
        {
            get
            {
                // This returns the same list handed to SetData, so ticks the grid has committed
                // appear directly in its items.
                return gcTitle.DataSource as List<TitleInfo>;
            }
        }

        /// <summary>
        /// lang may be null; TransText then returns each text as it is.
        /// </summary>
        private LangMan lang;
        /// <summary>
        /// When true, BtnOk_Click writes the built string into OptionTitle of the local config and
        /// saves it.
        /// </summary>
        private bool isNeedCache = false;
        public EVRIVOChooseTitle(List<TitleInfo> titles, LangMan lang, bool isNeedCache = false)
        {
            this.isNeedCache = isNeedCache;
            this.lang = lang;
            // This must run first, because InputStringByLang reads control texts set here and
            // SetData uses gcTitle and gvTitle, which are null until this call.
            InitializeComponent();
            InputStringByLang();

            // The rows are copies with translated names, so ticking in the dialog never changes
            // the caller's items. Read the result through SelectTitles.
            List<TitleInfo> titleInfo = new List<TitleInfo>();
            foreach (TitleInfo item in titles)
            {
                titleInfo.Add(new TitleInfo()
                {
                    checkState = item.checkState,
                    titleId = item.titleId,
                    showOrder = item.showOrder,
                    titleName = TransText(item.titleName),
                });
            }
            SetData(titleInfo);
        }

        /// <summary>
        /// BtnOk_Click dereferences SelectTitles, so the source bound here must stay a
        /// List&lt;TitleInfo&gt;.
        /// </summary>
        private void SetData(List<TitleInfo> titles)
        {
            gcTitle.DataSource = titles;
            gvTitle.RefreshData();
        }

        private void InputStringByLang()
        {
            this.Text = TransText(this.Text);
            btnOk.Text = TransText(btnOk.Text);
        }

        /// <summary>
        /// Without a LangMan the text is returned unchanged.
        /// </summary>
        private string TransText(string text)
        {
            if (lang != null)
            {
                return lang.TransText(text);
            }

            return text;
        }

        private void EVRIVOChooseTitle_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes with Cancel and leaves the saved settings untouched.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The check passes when no row carries the title column id, and blocks only when that
            // row exists and is unticked.
            TitleInfo fixedTitle = SelectTitles.FirstOrDefault(t => t.titleId == Config.FixedColumn);
            if (fixedTitle != null && !fixedTitle.checkState)
            {
                // The return leaves DialogResult unset, so the dialog stays open and the user can
                // tick the row and press OK again.
                XtraMessageBox.Show(this, TransText(Config.Msg_FixedColumn_Must_Show), TransText(Config.Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The result always starts with SPanelTitle, then each ticked id followed by StartID
            // in grid list order. Ticked ids "0" and "2" give "0,0,2,"; the trim makes it "0,0,2".
            string titleSetting = Config.SPanelTitle;
            // showOrder is copied into each row but plays no part in this loop.
            foreach (TitleInfo item in SelectTitles)
            {
                if (item.checkState)
                {
                    titleSetting += item.titleId + Config.StartID;
                }
            }

            // TrimEnd removes every trailing comma, so with nothing ticked the result is just "0".
            titleSetting = titleSetting.TrimEnd(',');
            // The setting is saved before DialogResult is set, so a failing save leaves the dialog
            // open.
            if (isNeedCache)
            {
                // Only OptionTitle is replaced on the current configuration object before the
                // whole object is saved.
                var conf = ProLocalConfigService.LocalConfig.CurrentDataConf;
                conf.OptionTitle = titleSetting;

                ProLocalConfigService.LocalConfig.Save(conf);
            }

            // Setting DialogResult before Close lets the ShowDialog caller see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Commits a pending tick-box edit when the grid loses focus, so BtnOk_Click reads the
        /// final checkState values.
        /// </summary>
        private void GvTitle_LostFocus(object sender, EventArgs e)
        {
            // CloseEditor posts the editor's value and UpdateCurrentRow pushes it into the bound
            // TitleInfo row.
            gvTitle.CloseEditor();
            gvTitle.UpdateCurrentRow();
        }

        /// <summary>
        /// The tick box on the row at DefaultPos is made read-only. This guards the title column
        /// only while its row is listed first.
        /// </summary>
        private void GvTitle_ShownEditor(object sender, EventArgs e)
        {
            (sender as GridView).ActiveEditor.Properties.ReadOnly
                = gvTitle.FocusedColumn.FieldName == Config.spTitleColName
                && gvTitle.FocusedRowHandle == Config.DefaultPos;
        }

        private IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcTitle;
        private GridView gvTitle;
        private GridColumn colCheck;
        private GridColumn colTitleName;
        private SimpleButton btnOk;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        /// <summary>
        /// InitializeComponent never assigns components, so here it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// colCheck is bound to Config.spTitleColName, while colTitleName is locked from editing,
        /// so the tick box is the only editable cell. The Begin/EndInit and Suspend/ResumeLayout
        /// pairs hold layout work until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcTitle = new DevExpress.XtraGrid.GridControl();
            this.gvTitle = new GridView();
            this.colCheck = new GridColumn();
            this.colTitleName = new GridColumn();
            this.btnOk = new SimpleButton();
            this.layoutControl1 = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)this.gcTitle).BeginInit();
            ((ISupportInitialize)this.gvTitle).BeginInit();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            this.SuspendLayout();
            // 
            // gcTitle
            // 
            this.gcTitle.Location = new Point(12, 12);
            this.gcTitle.MainView = this.gvTitle;
            this.gcTitle.Name = "gcTitle";
            this.gcTitle.Size = new Size(272, 283);
            this.gcTitle.TabIndex = 0;
            this.gcTitle.ViewCollection.AddRange(new BaseView[] { this.gvTitle });
            // 
            // gvTitle
            // 
            this.gvTitle.Appearance.ColumnFilterButton.BackColor = Color.Transparent;
            this.gvTitle.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gvTitle.BorderStyle = BorderStyles.Simple;
            this.gvTitle.Columns.AddRange(new GridColumn[] { this.colCheck, this.colTitleName });
            this.gvTitle.GridControl = this.gcTitle;
            this.gvTitle.Name = "gvTitle";
            this.gvTitle.OptionsView.ShowColumnHeaders = false;
            this.gvTitle.OptionsView.ShowGroupPanel = false;
            this.gvTitle.OptionsView.ShowIndicator = false;
            this.gvTitle.ShownEditor += new EventHandler(this.GvTitle_ShownEditor);
            this.gvTitle.LostFocus += new EventHandler(this.GvTitle_LostFocus);
            // 
            // colCheck
            // 
            this.colCheck.Caption = "选择";
            this.colCheck.FieldName = Config.spTitleColName;
            this.colCheck.Name = "colCheck";
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colCheck.Width = 47;
            // 
            // colTitleName
            // 
            this.colTitleName.Caption = "标题";
            this.colTitleName.FieldName = "titleName";
            this.colTitleName.Name = "colTitleName";
            this.colTitleName.OptionsColumn.AllowEdit = false;
            this.colTitleName.OptionsColumn.ReadOnly = true;
            this.colTitleName.Visible = true;
            this.colTitleName.VisibleIndex = 1;
            this.colTitleName.Width = 238;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(12, 299);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(272, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.gcTitle);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(296, 333);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2 });
            this.Root.Name = "Root";
            this.Root.Size = new Size(296, 333);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcTitle;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(276, 287);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnOk;
            this.layoutControlItem2.Location = new Point(0, 287);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(276, 26);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // EVRIVOChooseTitle
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 333);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.LookAndFeel.SkinName = Config.RenderString;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EVRIVOChooseTitle";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择标题";
            this.Load += new EventHandler(this.EVRIVOChooseTitle_Load);
            ((ISupportInitialize)this.gcTitle).EndInit();
            ((ISupportInitialize)this.gvTitle).EndInit();
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Each property returns a private static field that no shown code assigns again, so the values
    /// act as constants.
    /// </summary>
    class Config
    {
        /// <summary>
        /// This prefix is joined with ids by StartID and trimmed of commas in BtnOk_Click.
        /// </summary>
        private static string _splanelTitle = "0,";
        public static string SPanelTitle
        {
            get
            {
                return _splanelTitle;
            }
        }
        /// <summary>
        /// This must match the field bound to colCheck, since ShownEditor compares field names to
        /// find the tick-box column.
        /// </summary>
        private static string _spTitleColName = "checkState";
        public static string spTitleColName
        {
            get
            {
                return _spTitleColName;
            }
        }

        /// <summary>
        /// StartID is appended after every ticked id, so it separates the ids, and TrimEnd in
        /// BtnOk_Click removes the trailing one.
        /// </summary>
        private static string _startID = ",";
        public static string StartID
        {
            get
            {
                return _startID;
            }
        }

        /// <summary>
        /// BtnOk_Click passes this caption through TransText, so with a LangMan it is treated as a
        /// lookup text.
        /// </summary>
        private static string error="错误";
        public static string Error
        {
            get
            {
                return error;
            }
        }

        private static string _msgFixedColumnMustShow = "标题列不能为空";
        public static string Msg_FixedColumn_Must_Show
        {
            get
            {
                return _msgFixedColumnMustShow;
            }
        }


        /// <summary>
        /// ShownEditor compares this with FocusedRowHandle, where 0 is the handle of the first data
        /// row.
        /// </summary>
        private static int defaultPos = 0;
        public static int DefaultPos
        {
            get
            {
                return defaultPos;
            }
        }

        /// <summary>
        /// This is used as the form's LookAndFeel.SkinName, with UseDefaultLookAndFeel switched
        /// off.
        /// </summary>
        private static string _renderString = "Office 2019 Colorful";
        public static string RenderString{
        get
            {
                return _renderString;
            }
        }

        /// <summary>
        /// BtnOk_Click matches this against titleId to find the row that must stay ticked.
        /// </summary>
        private static string _fixedColumn="0";
        /// <summary>
        /// 标题列
        /// </summary>
        public static string FixedColumn
        {
            get
            {
                return _fixedColumn;
            }
        }
    }
}

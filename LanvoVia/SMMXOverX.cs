/*
 * A dialog that creates a derived indicator from an existing one. The user picks a source row in a
 * searchable lookup filled from the caller's list, picks one option in each of two radio rows, and
 * presses OK. Only a click on a popup row enables OK and records the source. The Popup and
 * EditValueChanged handlers share the rowClicked flag to throw away values set any other way. On
 * OK the dialog generates an id not yet in the catalogue, fills a new ProQuotaInfoShow, saves it,
 * exposes it through SelectQuotaInfo and closes with OK.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GalmeDor;
using EvroRel;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LanvoVia
{
    /// <summary>
    /// Callers read SelectQuotaInfo after the dialog returns OK. Texts come from resources in
    /// InitializeComponent and are translated later, in the Load handler.
    /// </summary>
    public class SMMXOverX : XtraForm
    {
        /// <summary>
        /// Only ButtonOk_Click assigns this, so it stays null unless OK was pressed.
        /// </summary>
        public ProQuotaInfoShow SelectQuotaInfo
        {
            get => this.selectQuotaInfo;
            private set => this.selectQuotaInfo = value;
        }

        /// <summary>
        /// Set by a popup row click and cleared each time the popup opens. EditValueChanged uses it
        /// to tell a row click from any other change of value.
        /// </summary>
        private bool rowClicked;

        private LangMan langMan;

        /// <summary>
        /// The source indicator taken from the caller's list by QuotaId. It is null until a row is
        /// clicked, and set back to null when a value not chosen by click is thrown away.
        /// </summary>
        private ProQuotaInfoShow selectedQuota;

        private ProQuotaInfoShow selectQuotaInfo;

        private IContainer components = null;

        /// <summary>
        /// Static, so every instance of the dialog shares the list passed to the most recent
        /// constructor.
        /// </summary>
        private static List<ProQuotaInfoShow> quotaList = null;

        private SearchLookUpEdit searchLookUpQuota;

        private GridView gridViewQuota;

        private LayoutControl layoutControl;

        private LayoutControlGroup layoutRoot;

        private LayoutControlItem itemQuota;

        private SimpleButton buttonOk;

        private LayoutControlItem itemOk;

        private CheckEdit checkRow2Right;

        private CheckEdit checkRow2Left;

        private CheckEdit checkRow1Right;

        private CheckEdit checkRow1Left;

        private LabelControl labelRow2;

        private LabelControl labelRow1;

        private LayoutControlItem itemLabelRow1;

        private LayoutControlItem itemLabelRow2;

        private LayoutControlItem itemRow1Left;

        private LayoutControlItem itemRow1Right;

        private LayoutControlItem itemRow2Left;

        private LayoutControlItem itemRow2Right;

        private EmptySpaceItem emptySpace;

        /// <summary>
        /// quotaInfos becomes the lookup's data source and the set against which clicked rows are
        /// resolved.
        /// </summary>
        public SMMXOverX(LangMan lang, List<ProQuotaInfoShow> quotaInfos)
        {
            langMan = lang;
            // The list must be in place before Load, because InitQuotaLookUp binds it as the
            // DataSource and the row-click handler searches it.
            SMMXOverX.quotaList = quotaInfos;
            InitializeComponent();
        }

        private void SMMXOverX_Load(object sender, EventArgs e)
        {
            // Translation runs first. InitQuotaLookUp translates its own column captions through
            // Trans as it creates them.
            TranslateUi();
            InitQuotaLookUp();
        }

        /// <summary>
        /// Without a language manager the text is returned untranslated.
        /// </summary>
        private string Trans(string text)
        {
            if (langMan != null) return langMan.TransText(text);
            return text;
        }

        private void TranslateUi()
        {
            // Each text is translated in place from the value the resources loaded. Calling this
            // again would pass text that is already translated back into TransText.
            base.Text = Trans(base.Text);
            itemQuota.Text = Trans(itemQuota.Text);
            searchLookUpQuota.Properties.NullValuePrompt = Trans(searchLookUpQuota.Properties.NullValuePrompt);
            buttonOk.Text = Trans(buttonOk.Text);
        }

        private void GridViewQuota_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // GetSelectedRows returns row handles of the popup view, and GetRow turns the first
            // handle into its bound object.
            int[] rows = gridViewQuota.GetSelectedRows();
            if (rows != null)
            {
                // Only the first selected row is used; an empty selection array would throw here.
                ProQuotaInfoShow row = gridViewQuota.GetRow(rows[0]) as ProQuotaInfoShow;
                // The as cast gives null for a row of any other type, and then nothing changes.
                if (row != null)
                {
                    // The clicked row is resolved back to the instance in quotaList by QuotaId, so
                    // selectedQuota always refers to the list supplied by the caller; a row with
                    // no match leaves the OK button state unchanged.
                    ProQuotaInfoShow proQuotaInfoShow = SMMXOverX.quotaList.Find(r => r.QuotaId == row.QuotaId);
                    if (proQuotaInfoShow == null)
                    {
                        return;
                    }
                    // Marks the change as coming from a popup row click, so the EditValueChanged
                    // handler that follows keeps the value instead of clearing it.
                    rowClicked = true;
                    buttonOk.Enabled = true;
                    selectedQuota = proQuotaInfoShow;
                }
            }
        }

        /// <summary>
        /// The value column is the lookup's ValueMember, so EditValue holds that field of the
        /// chosen row; the hidden column is added for the view only.
        /// </summary>
        private void InitQuotaLookUp()
        {
            // gridViewQuota is the lookup's PopupView, set in InitializeComponent. Clearing it
            // empties the View that the columns below are added to, so calling this again does not
            // duplicate columns.
            gridViewQuota.Columns.Clear();
            searchLookUpQuota.Properties.DisplayMember = StringPool.DisplayField();
            GridColumn displayColumn = searchLookUpQuota.Properties.View.Columns.AddField(StringPool.DisplayField());
            displayColumn.Caption = Trans(StringPool.DisplayCaption());
            displayColumn.VisibleIndex = 0;
            // Sorting this column ascending by its display text orders the popup list
            // alphabetically. InitializeComponent turns off sorting by the user (AllowSort =
            // false).
            displayColumn.SortMode = ColumnSortMode.DisplayText;
            displayColumn.SortOrder = ColumnSortOrder.Ascending;
            displayColumn.OptionsColumn.AllowEdit = false;
            displayColumn.OptionsFilter.AllowFilter = false;
            GridColumn valueColumn = searchLookUpQuota.Properties.View.Columns.AddField(StringPool.ValueField());
            valueColumn.Caption = Trans(StringPool.ValueCaption());
            valueColumn.VisibleIndex = 1;
            valueColumn.OptionsColumn.AllowEdit = false;
            valueColumn.OptionsFilter.AllowFilter = false;
            valueColumn.Width = 30;
            GridColumn hiddenColumn = searchLookUpQuota.Properties.View.Columns.AddField(StringPool.HiddenField());
            hiddenColumn.Caption = Trans(StringPool.ValueCaption());
            hiddenColumn.Visible = false;
            hiddenColumn.OptionsColumn.AllowEdit = false;
            hiddenColumn.OptionsFilter.AllowFilter = false;
            searchLookUpQuota.Properties.ValueMember = StringPool.ValueField();
            // BestFitColumns resizes the columns to their content after the widths above are set.
            searchLookUpQuota.Properties.View.BestFitColumns();
            searchLookUpQuota.Properties.ShowClearButton = false;
            // This overrides the ShowColumnHeaders = false set in InitializeComponent, so headers
            // are shown at run time.
            searchLookUpQuota.Properties.View.OptionsView.ShowColumnHeaders = true;
            searchLookUpQuota.Properties.View.OptionsView.ShowAutoFilterRow = false;
            // The data source is bound last, after the columns are set up. The caller's list is
            // bound directly, so popup rows are the list's own objects.
            searchLookUpQuota.Properties.DataSource = SMMXOverX.quotaList;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Exists is mapped to 1 or 0, and the loop repeats while it is 1.
            long existCount = 0L;
            string quotaId = StringPool.Empty();
            do
            {
                // The loop repeats until the formatted id is absent from the catalogue; each pass
                // draws a value in 0..99,999,999 from a freshly constructed Random, so the number
                // of attempts is unbounded.
                int number = new Random().Next(100000000);
                // The number is formatted through QuotaIdFormat, and Exists is checked with
                // exactly that string, so whether two numbers collide depends on that format.
                quotaId = string.Format(StringPool.QuotaIdFormat(), number);
                existCount = (ProQuotaFullInfoService.QuotaFullInfo.Exists(quotaId) ? 1 : 0);
            }
            while (existCount != 0);
            // Row 1 and row 2 each form a radio group, so "not left" is read as "right" for both.
            string row1Text = (checkRow1Left.Checked ? StringPool.Row1LeftText() : StringPool.Row1RightText());
            // Row 1 gives its text to the name and its code to ReferInfo. Row 2 gives only its
            // text, which goes into both.
            string row1Code = (checkRow1Left.Checked ? StringPool.Row1LeftCode() : StringPool.Row1RightCode());
            string row2Text = (checkRow2Left.Checked ? StringPool.Row2LeftText() : StringPool.Row2RightText());
            // Fields not assigned below, such as ListOrder, ValueType, Tags and TypeCode, keep the
            // values the constructor gives them and are saved that way.
            ProQuotaInfoShow quotaInfo = new ProQuotaInfoShow();
            // EditValue is dereferenced here, so it must be non-null when OK is pressed;
            // selectedQuota is also required to be set by a row click.
            quotaInfo.Frequency = searchLookUpQuota.EditValue.ToString();
            // Frequency is written here from the selected indicator so the derived name below can
            // use it, and is then overwritten with the unset value before saving.
            quotaInfo.Frequency = this.selectedQuota.Frequency;
            // QuotaId and RealId both take the generated id. SaveQuotaInfo later takes data_origin
            // from its first character.
            quotaInfo.QuotaId = quotaId;
            quotaInfo.RealId = quotaId;
            quotaInfo.Source = StringPool.DerivedSource();
            // The format receives, at indices 0 to 3, the source name, the source frequency, the
            // row 2 text and the row 1 text.
            quotaInfo.QuotaName = string.Format(StringPool.DerivedNameFormat(), this.selectedQuota.QuotaName, this.selectedQuota.Frequency, row2Text, row1Text);
            // Row 2 picks the calculation type: the left option gives a child-unfold total, the
            // right one a child-unfold average.
            quotaInfo.ReferType = (checkRow2Left.Checked ? DATA_CALC_TYPE.CHILD_UNFOLD_TOTAL : DATA_CALC_TYPE.CHILD_UNFOLD_AVERAGE);
            // ReferInfo ties the derived indicator to its source by the selected id plus the row 2
            // text and the row 1 code, in that order.
            quotaInfo.ReferInfo = string.Format(StringPool.ReferInfoFormat(), new object[3] { this.selectedQuota.QuotaId, row2Text, row1Code });
            quotaInfo.CheckState = true;
            quotaInfo.AuthDesc = StringPool.AuthDesc();
            quotaInfo.Unit = StringPool.UnsetValue();
            quotaInfo.DataStart = StringPool.UnsetValue();
            quotaInfo.DataEnd = StringPool.UnsetValue();
            quotaInfo.Frequency = StringPool.UnsetValue();
            quotaInfo.LatestUpdate = StringPool.UnsetValue();
            // The private setter stores the object, and SaveQuotaInfo receives the same instance
            // back through the getter.
            this.SelectQuotaInfo = quotaInfo;
            // Saving happens before the dialog result is set; a failed save is only logged, so the
            // caller still receives OK and SelectQuotaInfo.
            SaveQuotaInfo(SelectQuotaInfo);
            // Setting DialogResult on a form shown with ShowDialog ends the modal loop. Close also
            // covers a form shown without ShowDialog.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void SearchLookUpQuota_EditValueChanged(object sender, EventArgs e)
        {
            // Any value set without a row click since the popup last opened, such as by typing, is
            // cleared and OK is disabled, so OK is only reachable after clicking a row.
            if (rowClicked)
            {
                return;
            }
            // This check ends the recursion: setting EditValue to null below raises this handler
            // again.
            if (searchLookUpQuota.EditValue == null)
            {
                return;
            }
            // Clearing EditValue raises this handler again, which then stops at the null check.
            searchLookUpQuota.EditValue = null;
            // Disabling OK and clearing selectedQuota keeps ButtonOk_Click, which dereferences
            // selectedQuota, from running until a row is clicked again.
            buttonOk.Enabled = false;
            selectedQuota = null;
        }

        private void SearchLookUpQuota_Popup(object sender, EventArgs e)
        {
            // Opening the popup resets the flag, so each new selection needs its own row click.
            rowClicked = false;
        }

        /// <summary>
        /// Replaces the catalogue record for info.QuotaId by a Delete followed by an Insert. Both
        /// calls sit in one try, so an exception from either is caught, logged and not rethrown.
        /// </summary>
        private void SaveQuotaInfo(ProQuotaInfoShow info)
        {
            try
            {
                // A null info is logged and nothing is written.
                if (info == null)
                {
                    LogUtil.Warn(StringPool.LogTag(), StringPool.NullQuotaWarning());
                    return;
                }
                // An existing record with this id is deleted first so the insert below never
                // duplicates it.
                ProQuotaFullInfoService.QuotaFullInfo.Delete(info.QuotaId);
                // create_time and update_time are read from the clock separately and can differ
                // slightly.
                quota_full_info record = new quota_full_info
                {
                    quota_id = info.QuotaId,
                    real_id = info.RealId,
                    quota_name = info.QuotaName,
                    quota_lang = langMan.ApiCode,
                    unit = info.Unit,
                    data_source = info.Source,
                    country = StringPool.Empty(),
                    frequency = info.Frequency,
                    currency = StringPool.Empty(),
                    list_order = info.ListOrder,
                    value_type = info.ValueType,
                    spec = StringPool.Empty(),
                    area = StringPool.Empty(),
                    refer_type = Convert.ToInt32(info.ReferType),
                    refer_info = info.ReferInfo,
                    tags = info.Tags,
                    type_code = info.TypeCode,
                    type_all_code = StringPool.Empty(),
                    type_all = info.TypeAllName,
                    auth_level = info.AuthLevel,
                    data_start = info.DataStart,
                    data_end = info.DataEnd,
                    data_origin = ((info.QuotaId.Length > 1) ? info.QuotaId.Substring(0, 1) : StringPool.Empty()),
                    dec_precision = info.Precision,
                    data_state = info.DataState,
                    latest_update = info.LatestUpdate,
                    mark = info.Mark,
                    create_time = DateTime.Now.ToString(StringPool.DateTimeFormat()),
                    update_time = DateTime.Now.ToString(StringPool.DateTimeFormat())
                };
                // In the record above, data_origin is the first character of the id only when the
                // id has two or more characters. For example, "Q123" gives "Q" and a one-character
                // id gives Empty. refer_type stores the enum's integer value. quota_lang reads
                // langMan.ApiCode, so with a null langMan the exception is caught below and only
                // logged.
                ProQuotaFullInfoService.QuotaFullInfo.Insert(record);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, appended to the prefix, and the stack
                // trace is not recorded.
                LogUtil.Error(StringPool.LogTag(), StringPool.SaveErrorPrefix() + ex.Message);
            }
        }

        /// <summary>
        /// base.Dispose runs whether or not components is set, so the form's own controls are still
        /// released.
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
        /// Builds the layout. Each row's two check edits share a RadioGroupIndex (1 or 2), and each
        /// right-hand one has TabStop turned off. Five handlers are hooked: Click, Popup,
        /// EditValueChanged, RowCellClick and Load. BeginInit and EndInit bracket the setup so each
        /// control applies its settings once, at EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMMXOverX));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.checkRow2Right = new DevExpress.XtraEditors.CheckEdit();
            this.checkRow2Left = new DevExpress.XtraEditors.CheckEdit();
            this.checkRow1Right = new DevExpress.XtraEditors.CheckEdit();
            this.checkRow1Left = new DevExpress.XtraEditors.CheckEdit();
            this.labelRow2 = new DevExpress.XtraEditors.LabelControl();
            this.labelRow1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpQuota = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridViewQuota = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemQuota = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLabelRow1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLabelRow2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemRow1Left = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemRow1Right = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemRow2Left = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemRow2Right = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow2Right.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow2Left.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow1Right.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow1Left.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQuota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemQuota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow1Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow1Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow2Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow2Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.checkRow2Right);
            this.layoutControl.Controls.Add(this.checkRow2Left);
            this.layoutControl.Controls.Add(this.checkRow1Right);
            this.layoutControl.Controls.Add(this.checkRow1Left);
            this.layoutControl.Controls.Add(this.labelRow2);
            this.layoutControl.Controls.Add(this.labelRow1);
            this.layoutControl.Controls.Add(this.buttonOk);
            this.layoutControl.Controls.Add(this.searchLookUpQuota);
            resources.ApplyResources(this.layoutControl, StringPool.LayoutControlName());
            this.layoutControl.Name = StringPool.LayoutControlName();
            this.layoutControl.Root = this.layoutRoot;
            // 
            // checkRow2Right
            // 
            resources.ApplyResources(this.checkRow2Right, StringPool.Row2RightName());
            this.checkRow2Right.Name = StringPool.Row2RightName();
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkRow2Right.Properties)).Caption = resources.GetString(StringPool.Row2RightCaption());
            this.checkRow2Right.Properties.RadioGroupIndex = 2;
            this.checkRow2Right.StyleController = this.layoutControl;
            this.checkRow2Right.TabStop = false;
            // 
            // checkRow2Left
            // 
            resources.ApplyResources(this.checkRow2Left, StringPool.Row2LeftName());
            this.checkRow2Left.Name = StringPool.Row2LeftName();
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkRow2Left.Properties)).Caption = resources.GetString(StringPool.Row2LeftCaption());
            this.checkRow2Left.Properties.RadioGroupIndex = 2;
            this.checkRow2Left.StyleController = this.layoutControl;
            // 
            // checkRow1Right
            // 
            resources.ApplyResources(this.checkRow1Right, StringPool.Row1RightName());
            this.checkRow1Right.Name = StringPool.Row1RightName();
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkRow1Right.Properties)).Caption = resources.GetString(StringPool.Row1RightCaption());
            this.checkRow1Right.Properties.RadioGroupIndex = 1;
            this.checkRow1Right.StyleController = this.layoutControl;
            this.checkRow1Right.TabStop = false;
            // 
            // checkRow1Left
            // 
            resources.ApplyResources(this.checkRow1Left, StringPool.Row1LeftName());
            this.checkRow1Left.Name = StringPool.Row1LeftName();
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(this.checkRow1Left.Properties)).Caption = resources.GetString(StringPool.Row1LeftCaption());
            this.checkRow1Left.Properties.RadioGroupIndex = 1;
            this.checkRow1Left.StyleController = this.layoutControl;
            // 
            // labelRow2
            // 
            resources.ApplyResources(this.labelRow2, StringPool.LabelRow2Name());
            this.labelRow2.Name = StringPool.LabelRow2Name();
            this.labelRow2.StyleController = this.layoutControl;
            // 
            // labelRow1
            // 
            resources.ApplyResources(this.labelRow1, StringPool.LabelRow1Name());
            this.labelRow1.Name = StringPool.LabelRow1Name();
            this.labelRow1.StyleController = this.layoutControl;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringPool.ButtonOkName());
            this.buttonOk.Name = StringPool.ButtonOkName();
            this.buttonOk.StyleController = this.layoutControl;
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            // 
            // searchLookUpQuota
            // 
            resources.ApplyResources(this.searchLookUpQuota, StringPool.SearchLookUpName());
            this.searchLookUpQuota.Name = StringPool.SearchLookUpName();
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.searchLookUpQuota.Properties)).Appearance.ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.searchLookUpQuota.Properties)).Appearance.Options.UseForeColor = true;
            this.searchLookUpQuota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringPool.SearchButtonKind()))))});
            this.searchLookUpQuota.Properties.NullText = resources.GetString(StringPool.SearchNullText());
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.searchLookUpQuota.Properties)).NullValuePrompt = resources.GetString(StringPool.SearchNullPrompt());
            this.searchLookUpQuota.Properties.PopupView = this.gridViewQuota;
            this.searchLookUpQuota.Properties.ShowClearButton = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(this.searchLookUpQuota.Properties)).ShowFooter = false;
            this.searchLookUpQuota.Properties.ShowPopupShadow = false;
            this.searchLookUpQuota.StyleController = this.layoutControl;
            this.searchLookUpQuota.Popup += new EventHandler(this.SearchLookUpQuota_Popup);
            this.searchLookUpQuota.EditValueChanged += new EventHandler(this.SearchLookUpQuota_EditValueChanged);
            // 
            // gridViewQuota
            // 
            this.gridViewQuota.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewQuota.Name = StringPool.GridViewName();
            this.gridViewQuota.OptionsCustomization.AllowSort = false;
            this.gridViewQuota.OptionsFind.ShowClearButton = false;
            this.gridViewQuota.OptionsHint.ShowFooterHints = false;
            this.gridViewQuota.OptionsMenu.EnableColumnMenu = false;
            this.gridViewQuota.OptionsMenu.EnableFooterMenu = false;
            this.gridViewQuota.OptionsPrint.PrintFooter = false;
            this.gridViewQuota.OptionsPrint.PrintGroupFooter = false;
            this.gridViewQuota.OptionsPrint.PrintHorzLines = false;
            this.gridViewQuota.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewQuota.OptionsView.ShowColumnHeaders = false;
            this.gridViewQuota.OptionsView.ShowGroupPanel = false;
            this.gridViewQuota.OptionsView.ShowIndicator = false;
            this.gridViewQuota.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.GridViewQuota_RowCellClick);
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemQuota,
            this.itemLabelRow1,
            this.itemLabelRow2,
            this.itemRow1Left,
            this.itemRow1Right,
            this.itemRow2Left,
            this.itemRow2Right,
            this.itemOk,
            this.emptySpace});
            this.layoutRoot.Name = StringPool.RootName();
            this.layoutRoot.Size = new System.Drawing.Size(369, 242);
            this.layoutRoot.TextVisible = false;
            // 
            // itemQuota
            // 
            this.itemQuota.Control = this.searchLookUpQuota;
            this.itemQuota.Location = new System.Drawing.Point(0, 0);
            this.itemQuota.Name = StringPool.ItemQuotaName();
            this.itemQuota.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.itemQuota.Size = new System.Drawing.Size(349, 32);
            resources.ApplyResources(this.itemQuota, StringPool.ItemQuotaName());
            this.itemQuota.TextSize = new System.Drawing.Size(55, 14);
            // 
            // itemLabelRow1
            // 
            this.itemLabelRow1.Control = this.labelRow1;
            resources.ApplyResources(this.itemLabelRow1, StringPool.ItemLabelRow1Name());
            this.itemLabelRow1.Location = new System.Drawing.Point(0, 32);
            this.itemLabelRow1.Name = StringPool.ItemLabelRow1Name();
            this.itemLabelRow1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 20, 2, 2);
            this.itemLabelRow1.Size = new System.Drawing.Size(106, 24);
            this.itemLabelRow1.TextSize = new System.Drawing.Size(0, 0);
            this.itemLabelRow1.TextVisible = false;
            this.itemLabelRow1.TrimClientAreaToControl = false;
            // 
            // itemLabelRow2
            // 
            this.itemLabelRow2.Control = this.labelRow2;
            resources.ApplyResources(this.itemLabelRow2, StringPool.ItemLabelRow2Name());
            this.itemLabelRow2.Location = new System.Drawing.Point(0, 56);
            this.itemLabelRow2.Name = StringPool.ItemLabelRow2Name();
            this.itemLabelRow2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 20, 2, 2);
            this.itemLabelRow2.Size = new System.Drawing.Size(106, 24);
            this.itemLabelRow2.TextSize = new System.Drawing.Size(0, 0);
            this.itemLabelRow2.TextVisible = false;
            this.itemLabelRow2.TrimClientAreaToControl = false;
            // 
            // itemRow1Left
            // 
            this.itemRow1Left.Control = this.checkRow1Left;
            this.itemRow1Left.Location = new System.Drawing.Point(106, 32);
            this.itemRow1Left.Name = StringPool.ItemRow1LeftName();
            this.itemRow1Left.Size = new System.Drawing.Size(116, 24);
            this.itemRow1Left.TextSize = new System.Drawing.Size(0, 0);
            this.itemRow1Left.TextVisible = false;
            // 
            // itemRow1Right
            // 
            this.itemRow1Right.Control = this.checkRow1Right;
            this.itemRow1Right.Location = new System.Drawing.Point(222, 32);
            this.itemRow1Right.Name = StringPool.ItemRow1RightName();
            this.itemRow1Right.Size = new System.Drawing.Size(127, 24);
            this.itemRow1Right.TextSize = new System.Drawing.Size(0, 0);
            this.itemRow1Right.TextVisible = false;
            // 
            // itemRow2Left
            // 
            this.itemRow2Left.Control = this.checkRow2Left;
            this.itemRow2Left.Location = new System.Drawing.Point(106, 56);
            this.itemRow2Left.Name = StringPool.ItemRow2LeftName();
            this.itemRow2Left.Size = new System.Drawing.Size(116, 24);
            this.itemRow2Left.TextSize = new System.Drawing.Size(0, 0);
            this.itemRow2Left.TextVisible = false;
            // 
            // itemRow2Right
            // 
            this.itemRow2Right.Control = this.checkRow2Right;
            this.itemRow2Right.Location = new System.Drawing.Point(222, 56);
            this.itemRow2Right.Name = StringPool.ItemRow2RightName();
            this.itemRow2Right.Size = new System.Drawing.Size(127, 24);
            this.itemRow2Right.TextSize = new System.Drawing.Size(0, 0);
            this.itemRow2Right.TextVisible = false;
            // 
            // itemOk
            // 
            this.itemOk.Control = this.buttonOk;
            this.itemOk.Location = new System.Drawing.Point(0, 196);
            this.itemOk.Name = StringPool.ItemOkName();
            this.itemOk.Size = new System.Drawing.Size(349, 26);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextVisible = false;
            // 
            // emptySpace
            // 
            this.emptySpace.AllowHotTrack = false;
            this.emptySpace.Location = new System.Drawing.Point(0, 80);
            this.emptySpace.Name = StringPool.EmptySpaceName();
            this.emptySpace.Size = new System.Drawing.Size(349, 116);
            this.emptySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SMMXOverX
            // 
            resources.ApplyResources(this, StringPool.FormResourceKey());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.IconOptions.ShowIcon = false;
            this.LookAndFeel.SkinName = StringPool.SkinName();
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringPool.FormName();
            this.Load += new System.EventHandler(this.SMMXOverX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkRow2Right.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow2Left.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow1Right.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRow1Left.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemQuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLabelRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow1Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow1Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow2Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRow2Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpace)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

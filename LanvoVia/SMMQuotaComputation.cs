/*
 * Builds a computed indicator from a formula that the user assembles out of tokens. Indicators are
 * picked from a search lookup popup or a tree, and symbol buttons add operator, bracket and
 * constant tokens. Each token is a ButtonEdit appended to flowLayoutPanel1; its Tag holds the text
 * it contributes to the formula, and its single Combo button removes it again. Load translates
 * captions, then binds both pickers to the static list given to the constructor. OK checks the
 * input, draws an id not yet stored, joins the token Tags, builds a ProQuotaInfoShow, exposes it
 * through SelectQuotaInfo, writes it as a quota_full_info row and closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using FreeSql;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace LanvoVia {
    /// <summary>
    /// Results go back to the caller through DialogResult and SelectQuotaInfo. Besides the token
    /// panel, the OK handler reads only the name and precision editors.
    /// </summary>
    public class SMMQuotaComputation : XtraForm {
        /// <summary>
        /// Written only by XtraFormOK_Click, just before it is copied into ReferInfo of the new
        /// indicator.
        /// </summary>
        private string formula;
        /// <summary>
        /// May be null for translation, but SaveQuotaInfo also asks it for the language name stored
        /// with the row.
        /// </summary>
        private LangMan langMan;
        private List<ProQuotaInfoShow> quotaInfoList;
        /// <summary>
        /// This field is static, so every instance shares the list from the last constructor call.
        /// Both the lookup and the tree bind to it on load.
        /// </summary>
        private static List<ProQuotaInfoShow> chosenQuotas;
        /// <summary>
        /// Backing field for SelectQuotaInfo; it stays null until OK passes both checks.
        /// </summary>
        private ProQuotaInfoShow selectQuotaInfo;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SplitContainerControl splitContainerControl1;
        private TreeListColumn treeListColumnQuotaName;
        private TreeListColumn treeListColumnQuotaId;
        private SimpleSeparator simpleSeparator1;
        private GridColumn gridColumn1;
        /// <summary>
        /// Search lookup whose popup view is GridSource. Its EditValueChanged is wired to
        /// SearcCancel_Click, so it never keeps a value.
        /// </summary>
        private SearchLookUpEditEx RepositoryQuotaName;
        /// <summary>
        /// Popup grid of the lookup; a click on a row adds an indicator token through
        /// GridSource_RowCellClick.
        /// </summary>
        private GridView GridSource;
        /// <summary>
        /// Indicator tree; a double-click adds a token for the focused node.
        /// </summary>
        private TreeList TreeListQuotaSlt;
        private System.Windows.Forms.GroupBox gbMetricList;
        private LayoutControl layoutControlMetric;
        private LayoutControlGroup layoutControlGroupMetric;
        private LayoutControlItem layoutItemSearch;
        private LayoutControlItem layoutItemTree;
        private System.Windows.Forms.GroupBox groupControl1;
        private LayoutControl layoutControlSymbols;
        private SimpleButton btnSquare;
        private SimpleButton btnOpenBracket;
        private SimpleButton btnCloseBracket;
        private SimpleButton btnAbsolute;
        private LayoutControlGroup layoutControlGroupSymbols;
        private LayoutControlItem layoutItemAbsolute;
        private LayoutControlItem layoutItemCloseBracket;
        private LayoutControlItem layoutItemOpenBracket;
        private LayoutControlItem layoutItemSquare;
        private SimpleButton btnConstant;
        private SimpleButton btnDivision;
        private SimpleButton btnCalcSymbol;
        private LayoutControlItem layoutItemCalcSymbol;
        private LayoutControlItem layoutItemDivision;
        private LayoutControlItem layoutItemConstant;
        /// <summary>
        /// Token container. The order of its Controls is the formula order, and OK requires at
        /// least one control in it.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private LayoutControl layoutControlFormula;
        /// <summary>
        /// Name of the new indicator, required by OK.
        /// </summary>
        private TextEdit TextEditIndName;
        private LayoutControlGroup layoutControlGroupFormula;
        private LayoutControlItem firstGroupLeft;
        private LayoutControlItem comboBoxAddict;
        private LayoutControl layoutControlMain;
        private SimpleButton simpleButtonOK;
        private LayoutControlGroup layoutControlGroupMain;
        private LayoutControlItem layoutItemSplit;
        private LayoutControlItem layoutItemOK;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Decimal precision: whole numbers only, MaxValue 10. OK reads its Text, not its value.
        /// </summary>
        private SpinEdit SpinEditDecPrecision;
        private LayoutControlItem lblIndicatorMetric;

        /// <summary>
        /// Only XtraFormOK_Click sets this, so it is non-null only after a successful OK.
        /// </summary>
        public ProQuotaInfoShow SelectQuotaInfo {
            get {
                return selectQuotaInfo;
            }
            private set {
                selectQuotaInfo = value;
            }
        }

        /// <summary>
        /// Stays 1 until the constructor reads the screen DPI; every token width is multiplied by
        /// it.
        /// </summary>
        private double dpiScale = 1;

        /// <summary>
        /// lang may be null; captions then show their keys, but SaveQuotaInfo needs it.
        /// </summary>
        public SMMQuotaComputation(LangMan lang, List<ProQuotaInfoShow> quotaInfos) {
            langMan = lang;
            // The list is stored as given, not copied, and is used as the data source of both
            // pickers.
            chosenQuotas = quotaInfos;
            InitializeComponent();

            // DPI is read once here, so moving the form to another monitor does not resize later
            // tokens.
            var graphics = this.CreateGraphics();
            // DpiX is a float cast to int, so 120.0 becomes 120 and matches the table exactly.
            dpiScale = this.GetDpiScale((int)graphics.DpiX);
        }
        /// <summary>
        /// Maps the common Windows DPI settings to a scale factor. Any other DPI gives 1. The
        /// factor scales token widths: at 120 DPI an indicator token is 160 × 1.25 = 200 px wide.
        /// </summary>
        double GetDpiScale(int dpi) {
            // At 192 DPI a 43 px operator token becomes 86 px and a 60 px constant 120 px.
            if (dpi == 96) return 1;
            else if (dpi == 120) return 1.25;
            else if (dpi == 144) return 1.5;
            else if (dpi == 192) return 2;
            else return 1;
        }

        /// <summary>
        /// Texts are translated before the pickers are built so translated captions are used. The
        /// tree is bound last, after the lookup is set up.
        /// </summary>
        private void SMMQuotaComputation_Load(object sender, EventArgs e) {
            TranslateTexts();
            // A load entry is logged with fixed Texts keys on every opening.
            LogUtil.WriteLog(Texts.SMMQuotationComputation, Texts.SMMQuotationComputationLoad);  //form load log
            InitQuotaLookUp();
            // The tree columns set up in the designer use the QuotaName and QuotaId field names,
            // the same ones TreeListQuotaSlt_DoubleClick reads with GetValue.
            TreeListQuotaSlt.DataSource = chosenQuotas;
        }

        /// <summary>
        /// Rebuilds the search lookup columns in code. Rows are shown and sorted by QuotaName,
        /// while the edit value is ShowName. The QuotaId column is added hidden.
        /// </summary>
        private void InitQuotaLookUp() {
            // Clearing first leaves exactly the three columns added below in the popup view,
            // whatever the designer put there.
            GridSource.Columns.Clear();
            // QuotaName is the text shown in the edit box after a pick.
            RepositoryQuotaName.Properties.DisplayMember = typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaName);

            // Every field name comes from PropertyFullName on ProQuotaInfoShow, so binding and
            // lookups keep the property names of that type.
            GridColumn quotaNameColumn = this.RepositoryQuotaName.Properties.View.Columns.AddField(typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaName));
            quotaNameColumn.Caption = this.TransText(Texts.QuotaName);
            quotaNameColumn.VisibleIndex = 0;
            // GridSource has AllowSort off in the designer, so users cannot change this ascending
            // order by name.
            quotaNameColumn.SortMode = ColumnSortMode.DisplayText;
            quotaNameColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            quotaNameColumn.OptionsColumn.AllowEdit = false;
            quotaNameColumn.OptionsFilter.AllowFilter = false;

            GridColumn showNameColumn = this.RepositoryQuotaName.Properties.View.Columns.AddField(typeof(ProQuotaInfoShow).PropertyFullName(Index.ShowName));
            showNameColumn.Caption = this.TransText(Texts.QuotaShowName);
            showNameColumn.VisibleIndex = 1;
            showNameColumn.OptionsColumn.AllowEdit = false;
            showNameColumn.OptionsFilter.AllowFilter = false;
            showNameColumn.Width = 30;

            GridColumn quotaIdColumn = this.RepositoryQuotaName.Properties.View.Columns.AddField(typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaId));
            // The hidden id column reuses the show-name caption; it is never displayed.
            quotaIdColumn.Caption = this.TransText(Texts.QuotaShowName);
            quotaIdColumn.Visible = false;
            quotaIdColumn.OptionsColumn.AllowEdit = false;
            quotaIdColumn.OptionsFilter.AllowFilter = false;

            // EditValue therefore holds a ShowName string, and any pick changes it and fires
            // SearcCancel_Click.
            RepositoryQuotaName.Properties.ValueMember = typeof(ProQuotaInfoShow).PropertyFullName(Index.ShowName);
            RepositoryQuotaName.Properties.View.BestFitColumns();
            RepositoryQuotaName.Properties.ShowClearButton = false;
            // Properties.View is GridSource, so this turns its headers back on after the designer
            // set ShowColumnHeaders to false.
            RepositoryQuotaName.Properties.View.OptionsView.ShowColumnHeaders = true;
            RepositoryQuotaName.Properties.View.OptionsView.ShowAutoFilterRow = false;

            // The data source is set last, after the columns and members it binds to exist.
            RepositoryQuotaName.Properties.DataSource = chosenQuotas;
        }

        /// <summary>
        /// Each current caption is used as the lookup key and replaced by its translation, so a
        /// second call would look up already translated text.
        /// </summary>
        private void TranslateTexts() {
            this.Text = this.TransText(this.Text);
            this.gbMetricList.Text = this.TransText(this.gbMetricList.Text);
            this.groupControl1.Text = this.TransText(this.groupControl1.Text);
            this.lblIndicatorMetric.Text = this.TransText(this.lblIndicatorMetric.Text);
            // comboBoxAddict is the layout item around TextEditIndName, firstGroupLeft the one
            // around the token panel, and lblIndicatorMetric the one around the precision editor.
            this.comboBoxAddict.Text = this.TransText(this.comboBoxAddict.Text);
            this.firstGroupLeft.Text = this.TransText(this.firstGroupLeft.Text);
            this.simpleButtonOK.Text = this.TransText(this.simpleButtonOK.Text);
            // The prompt stays visible even while focused, because ShowNullValuePromptWhenFocused
            // is set.
            this.RepositoryQuotaName.Properties.NullValuePrompt = this.TransText(this.RepositoryQuotaName.Properties.NullValuePrompt);

        }
        /// <summary>
        /// This handler is wired to EditValueChanged, not to a click. Clearing the value after each
        /// pick lets the same indicator be picked again. The null check ends the second call that
        /// this reset raises.
        /// </summary>
        private void SearcCancel_Click(object sender, EventArgs e) {
            if (this.RepositoryQuotaName.EditValue == null) return;
            this.RepositoryQuotaName.EditValue = null;
        }

        /// <summary>
        /// Without a LangMan the key itself is shown.
        /// </summary>
        private string TransText(string input) {
            // Falls back to the input string when no language manager was given.
            if (this.langMan != null)
                return langMan.TransText(input);
            else
                return input;
        }

        /// <summary>
        /// Adds the clicked lookup row to the formula as a token. Only the first selected row is
        /// used.
        /// </summary>
        private void GridSource_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e) {
            // GetSelectedRows returns row handles; GetRow turns the first one into the bound
            // object.
            var selectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.GridSource).GetSelectedRows();

            if (selectedRows != null) {
                // The "as" cast gives null for rows that are not ProQuotaInfoShow, and those add
                // nothing.
                var item = ((DevExpress.XtraGrid.Views.Base.BaseView)this.GridSource).GetRow(selectedRows[0]) as ProQuotaInfoShow;

                if (item != null) {
                    string typeName = item.QuotaName;
                    // Rows without a QuotaName add no token.
                    if (typeName == null) return;
                    // A null QuotaId concatenates as empty, so the Tag then holds just the two
                    // markers.
                    string typeCode = item.QuotaId;

                    // A ButtonEdit serves as a removable chip: its text is read-only and its one
                    // button deletes it.
                    ButtonEdit token = new ButtonEdit();
                    token.Text = typeName;
                    token.Properties.Buttons.Clear();
                    token.Properties.Appearance.BackColor = Color.Transparent;
                    token.Properties.Appearance.Options.UseBackColor = true;
                    token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });

                    token.Properties.ButtonsStyle = BorderStyles.NoBorder;
                    // DisableTextEditor stops the name from being edited, so the Tag alone defines
                    // the formula piece.
                    token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    // 160 px at 96 DPI, 200 px at 120 DPI. The height stays 20 at every scale.
                    token.Size = new Size(Convert.ToInt32(160 * dpiScale), 20);

                    token.AutoSizeInLayoutControl = true;
                    token.ToolTip = typeName;
                    // An indicator token's Tag is its id between two fixed Texts markers. That
                    // string is what goes into the formula, while the visible text is only the
                    // name.
                    token.Tag = Texts.SMMQuotationComputationSearch + typeCode + Texts.SMMQuotationComputationStartWith;

                    // Every token shares this handler, which removes the pressed token from the
                    // panel.
                    token.ButtonClick += token_ButtonClick;
                    // Controls.Add appends, so a token's position is the order of its click.
                    this.flowLayoutPanel1.Controls.Add(token);
                }
            }
        }
        /// <summary>
        /// Operator and bracket tokens differ only in icon and Tag. The Tag, not the icon, is what
        /// goes into the formula.
        /// </summary>
        private void AbsoluteValue_Click(object sender, EventArgs e) {
            ButtonEdit token = new ButtonEdit();
            token.Properties.Buttons.Clear();
            token.Properties.Appearance.BackColor = Color.Transparent;
            token.Properties.Appearance.Options.UseBackColor = true;
            token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            token.Properties.ButtonsStyle = BorderStyles.NoBorder;

            // The SVG icon is only visual; the Tag below is what the formula holds.
            token.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.absolute;
            token.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);
            token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Convert.ToInt32 rounds half to even: at 1.25 the width is 53.75, giving 54, but at
            // 1.5 it is 64.5, giving 64.
            token.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            // Texts.Abs is the text this token puts into the formula.
            token.Tag = Texts.Abs;
            token.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(token);
        }

        /// <summary>
        /// Every token is built with exactly one Combo button, used as its delete button. Pressing
        /// it removes the token from the panel, and so from the formula.
        /// </summary>
        void token_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            // Only ButtonEdit tokens are wired here, so the cast finds the token that owns the
            // pressed button.
            DevExpress.XtraEditors.ButtonEdit senderButton = sender as DevExpress.XtraEditors.ButtonEdit;
            // Tokens have no other button, so pressing the only one removes the token.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) {
                this.flowLayoutPanel1.Controls.Remove(senderButton);
            }
        }
        /// <summary>
        /// Same token pattern as AbsoluteValue_Click, with the x22 icon and the Texts.Square Tag.
        /// </summary>
        private void Square_Click(object sender, EventArgs e) {
            ButtonEdit token = new ButtonEdit();
            token.Properties.Buttons.Clear();
            token.Properties.Appearance.BackColor = Color.Transparent;
            token.Properties.Appearance.Options.UseBackColor = true;
            token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            token.Properties.ButtonsStyle = BorderStyles.NoBorder;

            token.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.x22;
            token.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);
            token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            token.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            // The square token squares the operand before it.
            token.Tag = Texts.Square;
            token.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(token);
        }
        /// <summary>
        /// Same token pattern, with the g1 icon and the Texts.G1 Tag.
        /// </summary>
        private void OpenBracket_Click(object sender, EventArgs e) {
            ButtonEdit token = new ButtonEdit();
            token.Properties.Buttons.Clear();
            token.Properties.Appearance.BackColor = Color.Transparent;
            token.Properties.Appearance.Options.UseBackColor = true;
            token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            token.Properties.ButtonsStyle = BorderStyles.NoBorder;

            token.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.g1;
            token.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);
            token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            token.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            // Texts.G1 is the formula text for this token.
            token.Tag = Texts.G1;
            token.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(token);
        }
        /// <summary>
        /// Same token pattern, with the x1 icon and the Texts.X1 Tag.
        /// </summary>
        private void CloseBracket_Click(object sender, EventArgs e) {
            ButtonEdit token = new ButtonEdit();
            token.Properties.Buttons.Clear();
            token.Properties.Appearance.BackColor = Color.Transparent;
            token.Properties.Appearance.Options.UseBackColor = true;
            token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            token.Properties.ButtonsStyle = BorderStyles.NoBorder;

            token.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.x1;
            token.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);
            token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            token.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            // Texts.X1 is the formula text for this token.
            token.Tag = Texts.X1;
            token.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(token);
        }
        /// <summary>
        /// Same token pattern, with the s3 icon and the Texts.CalcSymbol Tag.
        /// </summary>
        private void CalcSymbol_Click(object sender, EventArgs e) {
            ButtonEdit calcSymbol = new ButtonEdit();
            calcSymbol.Properties.Buttons.Clear();
            calcSymbol.Properties.Appearance.BackColor = Color.Transparent;
            calcSymbol.Properties.Appearance.Options.UseBackColor = true;
            calcSymbol.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            calcSymbol.Properties.ButtonsStyle = BorderStyles.NoBorder;

            calcSymbol.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.s3;
            calcSymbol.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);

            calcSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            calcSymbol.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            calcSymbol.Tag = Texts.CalcSymbol;
            calcSymbol.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(calcSymbol);
        }

        /// <summary>
        /// Same token pattern, with the x3 icon and the Texts.X3 Tag.
        /// </summary>
        private void Division_Click(object sender, EventArgs e) {
            ButtonEdit token = new ButtonEdit();
            token.Properties.Buttons.Clear();
            token.Properties.Appearance.BackColor = Color.Transparent;
            token.Properties.Appearance.Options.UseBackColor = true;
            token.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            token.Properties.ButtonsStyle = BorderStyles.NoBorder;

            token.Properties.ContextImageOptions.SvgImage = global::LanvoVia.Properties.Resources.x3;
            token.Properties.ContextImageOptions.SvgImageSize = new Size(16, 16);
            token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            token.Size = new Size(Convert.ToInt32(43 * dpiScale), 20);

            // Texts.X3 is the formula text for this token.
            token.Tag = Texts.X3;
            token.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(token);
        }
        /// <summary>
        /// The constant token is wider than the operator tokens, 60 px at 96 DPI and 75 px at 120
        /// DPI, because it holds typed text.
        /// </summary>
        private void Constant_Click(object sender, EventArgs e) {
            ButtonEdit constant = new ButtonEdit();
            constant.Properties.Buttons.Clear();
            constant.Properties.Appearance.BackColor = Color.Transparent;
            constant.Properties.Appearance.Options.UseBackColor = true;
            constant.Properties.Buttons.AddRange(new EditorButton[] {
                        new EditorButton(ButtonPredefines.Combo)
                    });
            constant.Properties.ButtonsStyle = BorderStyles.NoBorder;

            // The constant is the only editable token. Its RegEx mask, Texts.ConstantEditorMask,
            // limits what can be typed, and IME is off so only direct keyboard input is accepted.
            constant.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            constant.Size = new Size(Convert.ToInt32(60 * dpiScale), 20);

            constant.Properties.Mask.EditMask = Texts.ConstantEditorMask;
            constant.Properties.Mask.MaskType = MaskType.RegEx;
            // ShowPlaceHolders is off, so the empty part of the mask shows no placeholder
            // characters.
            constant.Properties.Mask.ShowPlaceHolders = false;
            constant.ImeMode = System.Windows.Forms.ImeMode.Disable;
            // Until the first edit its Tag stays null, and OK then writes an empty "##" pair for
            // it.
            constant.EditValueChanged += Constant_EditValueChanged;
            constant.ButtonClick += token_ButtonClick;
            this.flowLayoutPanel1.Controls.Add(constant);
        }

        /// <summary>
        /// A constant's Tag follows its typed value so the formula builder can read every token the
        /// same way, through Tag.
        /// </summary>
        private void Constant_EditValueChanged(object sender, EventArgs e) {
            (sender as ButtonEdit).Tag = (sender as ButtonEdit).EditValue;
        }


        /// <summary>
        /// Same token as GridSource_RowCellClick, but taken from the focused tree node. Nodes with
        /// a null name are ignored.
        /// </summary>
        private void TreeListQuotaSlt_DoubleClick(object sender, EventArgs e) {

            // FocusedNode is null when the tree has no nodes; nothing is added then.
            var focusedNode = TreeListQuotaSlt.FocusedNode;
            if (focusedNode == null) return;
            // GetValue returns an object, cast here to string, the type of the QuotaName field.
            var curName = (string)focusedNode.GetValue(typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaName));
            if (curName == null)
                return;
            // The id goes between the same two markers as in GridSource_RowCellClick, so a token
            // from either picker gives the same Tag.
            var curId = (string)focusedNode.GetValue(typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaId));

            {
                ButtonEdit token = new ButtonEdit();
                token.Text = curName;
                token.Properties.Buttons.Clear();
                token.Properties.Appearance.BackColor = Color.Transparent;
                token.Properties.Appearance.Options.UseBackColor = true;
                token.Properties.Buttons.AddRange(new EditorButton[] {
                            new EditorButton(ButtonPredefines.Combo)
                        });
                token.Properties.ButtonsStyle = BorderStyles.NoBorder;
                token.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // Same width as lookup tokens, scaled by dpiScale.
                token.Size = new Size(Convert.ToInt32(160 * dpiScale), 20);
                token.ToolTip = curName;
                token.Tag = Texts.SMMQuotationComputationSearch + curId + Texts.SMMQuotationComputationStartWith;

                token.ButtonClick += token_ButtonClick;
                this.flowLayoutPanel1.Controls.Add(token);
            }
        }

        private void SpinEditDecPrecision_EditValueChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Checks run before anything is written. A failed check returns with the form open and
        /// every token kept.
        /// </summary>
        private void XtraFormOK_Click(object sender, EventArgs e) {
            // A formula needs at least one token.
            if (flowLayoutPanel1.Controls.Count < 1) {
                // Shown with this form as owner; the return keeps the dialog open for more input.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(Texts.FormulaNoInput), this.TransText(Texts.SMMQuotationComputationTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A name is required. It is stored wrapped in '#', the same way formula tokens are
            // written.
            if (string.IsNullOrEmpty(this.TextEditIndName.EditValue?.ToString())) {
                // A name of only spaces is not empty, so it passes this check.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, this.TransText(Texts.IndicatorNameIsEmpty), this.TransText(Texts.SMMQuotationComputationTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            long existCount = 0;
            string quotaId = "";
            // Draws ids until one is not already in quota_full_info. Random.Next(100000000) gives
            // 0 to 99,999,999, and Texts.QuotaIdFormat turns that number into the id. Each pass
            // makes a new Random, so every draw costs one more count query.
            do {
                int next = new Random().Next(100000000);
                quotaId = string.Format(Texts.QuotaIdFormat, next);
                // A non-zero count means the id is taken, and the loop draws again.
                existCount = ProQuotaFullInfoService.QuotaFullInfo.Count(quotaId);
            }
            while (existCount != 0);

            // Formula pieces are collected in panel order, the order in which Controls enumerates
            // them.
            var builder = new StringBuilder();
            foreach (Control c in flowLayoutPanel1.Controls) {
                // The formula is each token's Tag wrapped in '#', in panel order, which is the
                // order tokens were added; removing a token closes the gap. For example, an
                // indicator token, a division token and a constant of 2 give "#<indicator
                // tag>##<division tag>##2#". A constant whose value was never changed still has a
                // null Tag and adds "##".
                builder.AppendFormat("#{0}#", c.Tag);
            }
            // Example: an indicator token and a constant of 2 give "#<indicator tag>##2#".
            formula = builder.ToString();
            // Precision parses the spin editor's Text with Convert.ToInt32; the editor keeps whole
            // values from 0 to 10. The name is wrapped as well, so "Ratio" is stored as "#Ratio#".
            // Properties not set here keep ProQuotaInfoShow's defaults and are copied into the row
            // as such.
            ProQuotaInfoShow quotaInfo = new ProQuotaInfoShow
            {
                QuotaId = quotaId,
                RealId = quotaId,
                Source = Texts.SMMQuotationComputationSource,
                QuotaName = string.Format("#{0}#", this.TextEditIndName.EditValue.ToString()),
                ReferType = DATA_CALC_TYPE.DataComputed,
                ReferInfo = formula,
                CheckState = true,
                AuthDesc = Texts.SelfDefine,
                Precision = Convert.ToInt32(this.SpinEditDecPrecision.Text),

                Unit = Texts.Null,
                DataStart = Texts.Null,
                DataEnd = Texts.Null,
                Frequency = Texts.Null,
                LatestUpdate = Texts.Null,
            };

            // SelectQuotaInfo is set before saving so the caller gets the built indicator whatever
            // happens in SaveQuotaInfo.
            SelectQuotaInfo = quotaInfo;
            // SaveQuotaInfo catches and logs every exception, so the dialog reaches OK below even
            // if the row was not written.
            SaveQuotaInfo(SelectQuotaInfo);
            // Setting DialogResult to OK lets the caller tell a built indicator from a cancelled
            // dialog; Close follows.
            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Maps a ProQuotaInfoShow onto a new quota_full_info row: delete by id first, then insert.
        /// Errors from either step are logged, not passed on.
        /// </summary>
        private void SaveQuotaInfo(ProQuotaInfoShow quotaInfo) {

            try {
                // Any row with this id is deleted before the insert, so a save always replaces
                // rather than duplicates. The id comes from the loop above, so this normally
                // deletes nothing.
                ProQuotaFullInfoService.QuotaFullInfo.Delete(quotaInfo.QuotaId);
                if (quotaInfo != null) {
                    // Fields are copied one by one; several have no counterpart on
                    // ProQuotaInfoShow and are written as empty strings.
                    var quota = new quota_full_info();

                    quota.quota_id = quotaInfo.QuotaId;
                    quota.real_id = quotaInfo.RealId;
                    quota.quota_name = quotaInfo.QuotaName;
                    // The language is taken from langMan here, so SaveQuotaInfo relies on langMan
                    // being set even though TransText allows it to be null.
                    quota.quota_lang = langMan.GetLangName();
                    quota.unit = quotaInfo.Unit;
                    quota.data_source = quotaInfo.Source;
                    // country, currency, spec, area and type_all_code always get empty strings
                    // here.
                    quota.country = "";
                    quota.frequency = quotaInfo.Frequency;
                    quota.currency = "";
                    quota.list_order = quotaInfo.ListOrder;
                    quota.value_type = quotaInfo.ValueType;
                    quota.spec = "";
                    quota.area = "";
                    // The ReferType enum is stored as its integer value; for this form it is
                    // always DataComputed.
                    quota.refer_type = Convert.ToInt32(quotaInfo.ReferType);
                    quota.refer_info = quotaInfo.ReferInfo;
                    quota.tags = quotaInfo.Tags;
                    quota.type_code = quotaInfo.TypeCode;
                    quota.type_all_code = "";
                    quota.type_all = quotaInfo.TypeAllName;
                    quota.auth_level = quotaInfo.AuthLevel;
                    quota.data_start = quotaInfo.DataStart;
                    quota.data_end = quotaInfo.DataEnd;
                    // data_origin is the first character of the id, but only for ids longer than
                    // one character; a one-character id stores an empty string.
                    quota.data_origin = quotaInfo.QuotaId.Length > 1 ? quotaInfo.QuotaId.Substring(0, 1) : "";
                    // dec_precision takes the whole number parsed from the spin editor in
                    // XtraFormOK_Click.
                    quota.dec_precision = quotaInfo.Precision;
                    quota.data_state = quotaInfo.DataState;
                    quota.latest_update = quotaInfo.LatestUpdate;
                    quota.mark = quotaInfo.Mark;
                    // Both timestamps are local time as text in the same format, so a new row has
                    // equal create and update times.
                    quota.create_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    quota.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // The insert runs after the delete by the same id, so only this row holds it
                    // afterwards.
                    ProQuotaFullInfoService.QuotaFullInfo.Insert(quota);

                } else {
                    LogUtil.WriteLog(Texts.Exception, Texts.IndicatorNotFoundFromSelect);  //form exception log
                    return;
                }
            } catch (Exception ex) {
                // Only the exception message is logged; nothing is rethrown and the caller is not
                // told.
                LogUtil.WriteLog(Texts.ErrorCaption, ex.Message);
            }
        }

        /// <summary>
        /// Releases the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with captions and sizes loaded from the form's resources. It also wires
        /// the Load, lookup, tree, symbol button and OK handlers, so a renamed handler must be
        /// renamed here as well.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMMQuotaComputation));
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new SplitContainerControl();
            this.gbMetricList = new System.Windows.Forms.GroupBox();
            this.layoutControlMetric = new LayoutControl();
            this.TreeListQuotaSlt = new TreeList();
            this.treeListColumnQuotaName = new TreeListColumn();
            this.treeListColumnQuotaId = new TreeListColumn();
            this.RepositoryQuotaName = new SearchLookUpEditEx();
            this.GridSource = new GridView();
            this.layoutControlGroupMetric = new LayoutControlGroup();
            this.layoutItemSearch = new LayoutControlItem();
            this.layoutItemTree = new LayoutControlItem();
            this.layoutControlFormula = new LayoutControl();
            this.SpinEditDecPrecision = new SpinEdit();
            this.TextEditIndName = new TextEdit();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.layoutControlGroupFormula = new LayoutControlGroup();
            this.firstGroupLeft = new LayoutControlItem();
            this.comboBoxAddict = new LayoutControlItem();
            this.lblIndicatorMetric = new LayoutControlItem();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.layoutControlSymbols = new LayoutControl();
            this.btnConstant = new SimpleButton();
            this.btnDivision = new SimpleButton();
            this.btnCalcSymbol = new SimpleButton();
            this.btnSquare = new SimpleButton();
            this.btnOpenBracket = new SimpleButton();
            this.btnCloseBracket = new SimpleButton();
            this.btnAbsolute = new SimpleButton();
            this.layoutControlGroupSymbols = new LayoutControlGroup();
            this.layoutItemAbsolute = new LayoutControlItem();
            this.layoutItemCloseBracket = new LayoutControlItem();
            this.layoutItemOpenBracket = new LayoutControlItem();
            this.layoutItemSquare = new LayoutControlItem();
            this.layoutItemCalcSymbol = new LayoutControlItem();
            this.layoutItemDivision = new LayoutControlItem();
            this.layoutItemConstant = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.gridColumn1 = new GridColumn();
            this.simpleSeparator1 = new SimpleSeparator();
            this.layoutControlMain = new LayoutControl();
            this.simpleButtonOK = new SimpleButton();
            this.layoutControlGroupMain = new LayoutControlGroup();
            this.layoutItemSplit = new LayoutControlItem();
            this.layoutItemOK = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.gbMetricList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMetric)).BeginInit();
            this.layoutControlMetric.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListQuotaSlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryQuotaName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMetric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormula)).BeginInit();
            this.layoutControlFormula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpinEditDecPrecision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditIndName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstGroupLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAddict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndicatorMetric)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSymbols)).BeginInit();
            this.layoutControlSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAbsolute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCloseBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOpenBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSquare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCalcSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOK)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gbMetricList);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControlFormula);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 317;
            // 
            // gbMetricList
            // 
            this.gbMetricList.Controls.Add(this.layoutControlMetric);
            resources.ApplyResources(this.gbMetricList, "gbMetricList");
            this.gbMetricList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbMetricList.Name = "gbMetricList";
            this.gbMetricList.TabStop = false;
            // 
            // layoutControlMetric
            // 
            this.layoutControlMetric.AllowCustomization = false;
            this.layoutControlMetric.Controls.Add(this.TreeListQuotaSlt);
            this.layoutControlMetric.Controls.Add(this.RepositoryQuotaName);
            resources.ApplyResources(this.layoutControlMetric, "layoutControlMetric");
            this.layoutControlMetric.Name = "layoutControlMetric";
            this.layoutControlMetric.Root = this.layoutControlGroupMetric;
            // 
            // TreeListQuotaSlt
            // 
            this.TreeListQuotaSlt.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("TreeListQuotaSlt.Appearance.FocusedCell.BackColor")));
            this.TreeListQuotaSlt.Appearance.FocusedCell.Options.UseBackColor = true;
            this.TreeListQuotaSlt.Columns.AddRange(new TreeListColumn[] {
                this.treeListColumnQuotaName,
                this.treeListColumnQuotaId});
            resources.ApplyResources(this.TreeListQuotaSlt, "TreeListQuotaSlt");
            this.TreeListQuotaSlt.Name = "TreeListQuotaSlt";
            this.TreeListQuotaSlt.OptionsBehavior.ReadOnly = true;
            this.TreeListQuotaSlt.OptionsCustomization.AllowFilter = false;
            this.TreeListQuotaSlt.OptionsView.ShowColumns = false;
            this.TreeListQuotaSlt.DoubleClick += new System.EventHandler(this.TreeListQuotaSlt_DoubleClick);
            // 
            // treeListColumnQuotaName
            // 
            resources.ApplyResources(this.treeListColumnQuotaName, "treeListColumnQuotaName");
            this.treeListColumnQuotaName.FieldName = typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaName);
            this.treeListColumnQuotaName.Name = "treeListColumnQuotaName";
            this.treeListColumnQuotaName.OptionsColumn.AllowEdit = false;
            this.treeListColumnQuotaName.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumnQuotaId
            // 
            resources.ApplyResources(this.treeListColumnQuotaId, "treeListColumnQuotaId");
            this.treeListColumnQuotaId.FieldName = typeof(ProQuotaInfoShow).PropertyFullName(Index.QuotaId);
            this.treeListColumnQuotaId.Name = "treeListColumnQuotaId";
            // 
            // RepositoryQuotaName
            // 
            resources.ApplyResources(this.RepositoryQuotaName, "RepositoryQuotaName");
            this.RepositoryQuotaName.Name = "RepositoryQuotaName";
            this.RepositoryQuotaName.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.RepositoryQuotaName.Properties.Appearance.Options.UseForeColor = true;
            this.RepositoryQuotaName.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("RepositoryQuotaName.Properties.Buttons"))), resources.GetString("RepositoryQuotaName.Properties.Buttons1"), ((int)(resources.GetObject("RepositoryQuotaName.Properties.Buttons2"))), ((bool)(resources.GetObject("RepositoryQuotaName.Properties.Buttons3"))), ((bool)(resources.GetObject("RepositoryQuotaName.Properties.Buttons4"))), ((bool)(resources.GetObject("RepositoryQuotaName.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("RepositoryQuotaName.Properties.Buttons6"), resources.GetObject("RepositoryQuotaName.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("RepositoryQuotaName.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("RepositoryQuotaName.Properties.Buttons9"))))});
            this.RepositoryQuotaName.Properties.NullText = resources.GetString("RepositoryQuotaName.Properties.NullText");
            this.RepositoryQuotaName.Properties.NullValuePrompt = resources.GetString("RepositoryQuotaName.Properties.NullValuePrompt");
            this.RepositoryQuotaName.Properties.ShowClearButton = false;
            this.RepositoryQuotaName.Properties.ShowFooter = false;
            this.RepositoryQuotaName.Properties.ShowNullValuePromptWhenFocused = true;
            this.RepositoryQuotaName.Properties.ShowPopupShadow = false;
            this.RepositoryQuotaName.Properties.View = this.GridSource;
            this.RepositoryQuotaName.StyleController = this.layoutControlMetric;
            this.RepositoryQuotaName.EditValueChanged += new System.EventHandler(this.SearcCancel_Click);
            // 
            // GridSource
            // 
            this.GridSource.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.GridSource.Name = "GridSource";
            this.GridSource.OptionsCustomization.AllowSort = false;
            this.GridSource.OptionsFind.ShowClearButton = false;
            this.GridSource.OptionsHint.ShowFooterHints = false;
            this.GridSource.OptionsMenu.EnableColumnMenu = false;
            this.GridSource.OptionsMenu.EnableFooterMenu = false;
            this.GridSource.OptionsPrint.PrintFooter = false;
            this.GridSource.OptionsPrint.PrintGroupFooter = false;
            this.GridSource.OptionsPrint.PrintHorzLines = false;
            this.GridSource.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridSource.OptionsView.ShowColumnHeaders = false;
            this.GridSource.OptionsView.ShowGroupPanel = false;
            this.GridSource.OptionsView.ShowIndicator = false;
            this.GridSource.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.GridSource_RowCellClick);
            // 
            // layoutControlGroupMetric
            // 
            this.layoutControlGroupMetric.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMetric.GroupBordersVisible = false;
            this.layoutControlGroupMetric.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemSearch,
                this.layoutItemTree});
            this.layoutControlGroupMetric.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMetric.Name = "layoutControlGroupMetric";
            this.layoutControlGroupMetric.Size = new System.Drawing.Size(311, 428);
            this.layoutControlGroupMetric.TextVisible = false;
            // 
            // layoutItemSearch
            // 
            this.layoutItemSearch.Control = this.RepositoryQuotaName;
            this.layoutItemSearch.Location = new System.Drawing.Point(0, 0);
            this.layoutItemSearch.Name = "layoutItemSearch";
            this.layoutItemSearch.Size = new System.Drawing.Size(291, 24);
            this.layoutItemSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSearch.TextVisible = false;
            // 
            // layoutItemTree
            // 
            this.layoutItemTree.Control = this.TreeListQuotaSlt;
            this.layoutItemTree.Location = new System.Drawing.Point(0, 24);
            this.layoutItemTree.Name = "layoutItemTree";
            this.layoutItemTree.Size = new System.Drawing.Size(291, 384);
            this.layoutItemTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemTree.TextVisible = false;
            // 
            // layoutControlFormula
            // 
            this.layoutControlFormula.AllowCustomization = false;
            this.layoutControlFormula.Controls.Add(this.SpinEditDecPrecision);
            this.layoutControlFormula.Controls.Add(this.TextEditIndName);
            this.layoutControlFormula.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.layoutControlFormula, "layoutControlFormula");
            this.layoutControlFormula.Name = "layoutControlFormula";
            this.layoutControlFormula.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1484, 382, 450, 400);
            this.layoutControlFormula.Root = this.layoutControlGroupFormula;
            // 
            // SpinEditDecPrecision
            // 
            resources.ApplyResources(this.SpinEditDecPrecision, "SpinEditDecPrecision");
            this.SpinEditDecPrecision.Name = "SpinEditDecPrecision";
            this.SpinEditDecPrecision.Properties.Appearance.Options.UseTextOptions = true;
            this.SpinEditDecPrecision.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.SpinEditDecPrecision.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("SpinEditDecPrecision.Properties.Buttons"))))});
            this.SpinEditDecPrecision.Properties.IsFloatValue = false;
            this.SpinEditDecPrecision.Properties.Mask.EditMask = resources.GetString("SpinEditDecPrecision.Properties.Mask.EditMask");
            this.SpinEditDecPrecision.Properties.MaxValue = new decimal(new int[] {
                10,
                0,
                0,
                0});
            this.SpinEditDecPrecision.StyleController = this.layoutControlFormula;
            this.SpinEditDecPrecision.EditValueChanged += new System.EventHandler(this.SpinEditDecPrecision_EditValueChanged);
            // 
            // TextEditIndName
            // 
            resources.ApplyResources(this.TextEditIndName, "TextEditIndName");
            this.TextEditIndName.Name = "TextEditIndName";
            this.TextEditIndName.StyleController = this.layoutControlFormula;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // layoutControlGroupFormula
            // 
            this.layoutControlGroupFormula.AllowCustomizeChildren = false;
            this.layoutControlGroupFormula.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupFormula.GroupBordersVisible = false;
            this.layoutControlGroupFormula.Items.AddRange(new BaseLayoutItem[] {
                this.firstGroupLeft,
                this.comboBoxAddict,
                this.lblIndicatorMetric});
            this.layoutControlGroupFormula.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFormula.Name = "layoutControlGroupFormula";
            this.layoutControlGroupFormula.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 13);
            this.layoutControlGroupFormula.ShowInCustomizationForm = false;
            this.layoutControlGroupFormula.Size = new System.Drawing.Size(363, 376);
            this.layoutControlGroupFormula.TextVisible = false;
            // 
            // firstGroupLeft
            // 
            this.firstGroupLeft.Control = this.flowLayoutPanel1;
            this.firstGroupLeft.Location = new System.Drawing.Point(0, 0);
            this.firstGroupLeft.Name = "firstGroupLeft";
            this.firstGroupLeft.Size = new System.Drawing.Size(353, 305);
            resources.ApplyResources(this.firstGroupLeft, "firstGroupLeft");
            this.firstGroupLeft.TextSize = new System.Drawing.Size(60, 14);
            // 
            // comboBoxAddict
            // 
            this.comboBoxAddict.Control = this.TextEditIndName;
            this.comboBoxAddict.Location = new System.Drawing.Point(0, 329);
            this.comboBoxAddict.Name = "comboBoxAddict";
            this.comboBoxAddict.Size = new System.Drawing.Size(353, 24);
            resources.ApplyResources(this.comboBoxAddict, "comboBoxAddict");
            this.comboBoxAddict.TextSize = new System.Drawing.Size(60, 14);
            // 
            // lblIndicatorMetric
            // 
            this.lblIndicatorMetric.Control = this.SpinEditDecPrecision;
            this.lblIndicatorMetric.Location = new System.Drawing.Point(0, 305);
            this.lblIndicatorMetric.Name = "lblIndicatorMetric";
            this.lblIndicatorMetric.Size = new System.Drawing.Size(353, 24);
            resources.ApplyResources(this.lblIndicatorMetric, "lblIndicatorMetric");
            this.lblIndicatorMetric.TextSize = new System.Drawing.Size(60, 14);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.layoutControlSymbols);
            this.groupControl1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.TabStop = false;
            // 
            // layoutControlSymbols
            // 
            this.layoutControlSymbols.AllowCustomization = false;
            this.layoutControlSymbols.Appearance.Control.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlSymbols.Appearance.Control.BackColor")));
            this.layoutControlSymbols.Appearance.Control.BackColor2 = ((System.Drawing.Color)(resources.GetObject("layoutControlSymbols.Appearance.Control.BackColor2")));
            this.layoutControlSymbols.Appearance.Control.BorderColor = ((System.Drawing.Color)(resources.GetObject("layoutControlSymbols.Appearance.Control.BorderColor")));
            this.layoutControlSymbols.Appearance.Control.ForeColor = ((System.Drawing.Color)(resources.GetObject("layoutControlSymbols.Appearance.Control.ForeColor")));
            this.layoutControlSymbols.Appearance.Control.Options.UseBackColor = true;
            this.layoutControlSymbols.Appearance.Control.Options.UseBorderColor = true;
            this.layoutControlSymbols.Appearance.Control.Options.UseForeColor = true;
            resources.ApplyResources(this.layoutControlSymbols, "layoutControlSymbols");
            this.layoutControlSymbols.Controls.Add(this.btnConstant);
            this.layoutControlSymbols.Controls.Add(this.btnDivision);
            this.layoutControlSymbols.Controls.Add(this.btnCalcSymbol);
            this.layoutControlSymbols.Controls.Add(this.btnSquare);
            this.layoutControlSymbols.Controls.Add(this.btnOpenBracket);
            this.layoutControlSymbols.Controls.Add(this.btnCloseBracket);
            this.layoutControlSymbols.Controls.Add(this.btnAbsolute);
            this.layoutControlSymbols.Name = "layoutControlSymbols";
            this.layoutControlSymbols.Root = this.layoutControlGroupSymbols;
            // 
            // btnConstant
            // 
            this.btnConstant.AutoWidthInLayoutControl = true;
            this.btnConstant.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.constantButton;
            this.btnConstant.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnConstant, "btnConstant");
            this.btnConstant.Name = "btnConstant";
            this.btnConstant.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnConstant.StyleController = this.layoutControlSymbols;
            this.btnConstant.Click += new System.EventHandler(this.Constant_Click);
            // 
            // btnDivision
            // 
            this.btnDivision.AutoWidthInLayoutControl = true;
            this.btnDivision.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.divisionButton;
            this.btnDivision.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnDivision, "btnDivision");
            this.btnDivision.Name = "btnDivision";
            this.btnDivision.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnDivision.StyleController = this.layoutControlSymbols;
            this.btnDivision.Click += new System.EventHandler(this.Division_Click);
            // 
            // btnCalcSymbol
            // 
            this.btnCalcSymbol.AutoWidthInLayoutControl = true;
            this.btnCalcSymbol.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.calcSymbolButton;
            this.btnCalcSymbol.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnCalcSymbol, "btnCalcSymbol");
            this.btnCalcSymbol.Name = "btnCalcSymbol";
            this.btnCalcSymbol.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCalcSymbol.StyleController = this.layoutControlSymbols;
            this.btnCalcSymbol.Click += new System.EventHandler(this.CalcSymbol_Click);
            // 
            // btnSquare
            // 
            this.btnSquare.AutoWidthInLayoutControl = true;
            this.btnSquare.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.squareButton;
            this.btnSquare.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnSquare, "btnSquare");
            this.btnSquare.Name = "btnSquare";
            this.btnSquare.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSquare.StyleController = this.layoutControlSymbols;
            this.btnSquare.Click += new System.EventHandler(this.Square_Click);
            // 
            // btnOpenBracket
            // 
            this.btnOpenBracket.AutoWidthInLayoutControl = true;
            this.btnOpenBracket.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.openBracketButton;
            this.btnOpenBracket.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnOpenBracket, "btnOpenBracket");
            this.btnOpenBracket.Name = "btnOpenBracket";
            this.btnOpenBracket.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOpenBracket.StyleController = this.layoutControlSymbols;
            this.btnOpenBracket.Click += new System.EventHandler(this.OpenBracket_Click);
            // 
            // btnCloseBracket
            // 
            this.btnCloseBracket.AutoWidthInLayoutControl = true;
            this.btnCloseBracket.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.closeBracketButton;
            this.btnCloseBracket.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnCloseBracket, "btnCloseBracket");
            this.btnCloseBracket.Name = "btnCloseBracket";
            this.btnCloseBracket.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCloseBracket.StyleController = this.layoutControlSymbols;
            this.btnCloseBracket.Click += new System.EventHandler(this.CloseBracket_Click);
            // 
            // btnAbsolute
            // 
            this.btnAbsolute.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnAbsolute.Appearance.BackColor")));
            this.btnAbsolute.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnAbsolute.Appearance.BorderColor")));
            this.btnAbsolute.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnAbsolute.Appearance.ForeColor")));
            this.btnAbsolute.Appearance.Options.UseBackColor = true;
            this.btnAbsolute.Appearance.Options.UseBorderColor = true;
            this.btnAbsolute.Appearance.Options.UseForeColor = true;
            this.btnAbsolute.AppearancePressed.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnAbsolute.AppearancePressed.BorderColor")));
            this.btnAbsolute.AppearancePressed.Options.UseBorderColor = true;
            this.btnAbsolute.AutoWidthInLayoutControl = true;
            this.btnAbsolute.ImageOptions.SvgImage = global::LanvoVia.Properties.Resources.absoluteButton;
            this.btnAbsolute.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnAbsolute, "btnAbsolute");
            this.btnAbsolute.Name = "btnAbsolute";
            this.btnAbsolute.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAbsolute.StyleController = this.layoutControlSymbols;
            this.btnAbsolute.Click += new System.EventHandler(this.AbsoluteValue_Click);
            // 
            // layoutControlGroupSymbols
            // 
            this.layoutControlGroupSymbols.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSymbols.GroupBordersVisible = false;
            this.layoutControlGroupSymbols.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemAbsolute,
                this.layoutItemCloseBracket,
                this.layoutItemOpenBracket,
                this.layoutItemSquare,
                this.layoutItemCalcSymbol,
                this.layoutItemDivision,
                this.layoutItemConstant,
                this.emptySpaceItem1});
            this.layoutControlGroupSymbols.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSymbols.Name = "layoutControlGroupSymbols";
            this.layoutControlGroupSymbols.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroupSymbols.Size = new System.Drawing.Size(280, 52);
            this.layoutControlGroupSymbols.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupSymbols.TextVisible = false;
            // 
            // layoutItemAbsolute
            // 
            this.layoutItemAbsolute.Control = this.btnAbsolute;
            this.layoutItemAbsolute.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutItemAbsolute.Location = new System.Drawing.Point(0, 0);
            this.layoutItemAbsolute.Name = "layoutItemAbsolute";
            this.layoutItemAbsolute.Size = new System.Drawing.Size(36, 34);
            this.layoutItemAbsolute.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAbsolute.TextVisible = false;
            // 
            // layoutItemCloseBracket
            // 
            this.layoutItemCloseBracket.Control = this.btnCloseBracket;
            this.layoutItemCloseBracket.Location = new System.Drawing.Point(108, 0);
            this.layoutItemCloseBracket.Name = "layoutItemCloseBracket";
            this.layoutItemCloseBracket.Size = new System.Drawing.Size(36, 34);
            this.layoutItemCloseBracket.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCloseBracket.TextVisible = false;
            // 
            // layoutItemOpenBracket
            // 
            this.layoutItemOpenBracket.Control = this.btnOpenBracket;
            this.layoutItemOpenBracket.Location = new System.Drawing.Point(72, 0);
            this.layoutItemOpenBracket.Name = "layoutItemOpenBracket";
            this.layoutItemOpenBracket.Size = new System.Drawing.Size(36, 34);
            this.layoutItemOpenBracket.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOpenBracket.TextVisible = false;
            // 
            // layoutItemSquare
            // 
            this.layoutItemSquare.Control = this.btnSquare;
            this.layoutItemSquare.Location = new System.Drawing.Point(36, 0);
            this.layoutItemSquare.Name = "layoutItemSquare";
            this.layoutItemSquare.Size = new System.Drawing.Size(36, 34);
            this.layoutItemSquare.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSquare.TextVisible = false;
            // 
            // layoutItemCalcSymbol
            // 
            this.layoutItemCalcSymbol.Control = this.btnCalcSymbol;
            this.layoutItemCalcSymbol.Location = new System.Drawing.Point(144, 0);
            this.layoutItemCalcSymbol.Name = "layoutItemCalcSymbol";
            this.layoutItemCalcSymbol.Size = new System.Drawing.Size(36, 34);
            this.layoutItemCalcSymbol.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCalcSymbol.TextVisible = false;
            // 
            // layoutItemDivision
            // 
            this.layoutItemDivision.Control = this.btnDivision;
            this.layoutItemDivision.Location = new System.Drawing.Point(180, 0);
            this.layoutItemDivision.Name = "layoutItemDivision";
            this.layoutItemDivision.Size = new System.Drawing.Size(36, 34);
            this.layoutItemDivision.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDivision.TextVisible = false;
            // 
            // layoutItemConstant
            // 
            this.layoutItemConstant.Control = this.btnConstant;
            this.layoutItemConstant.Location = new System.Drawing.Point(216, 0);
            this.layoutItemConstant.Name = "layoutItemConstant";
            this.layoutItemConstant.Size = new System.Drawing.Size(36, 34);
            this.layoutItemConstant.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemConstant.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(252, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(337, 2);
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.simpleButtonOK);
            this.layoutControlMain.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.layoutControlMain, "layoutControlMain");
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControlMain;
            this.simpleButtonOK.Click += new System.EventHandler(this.XtraFormOK_Click);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemSplit,
                this.layoutItemOK});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(709, 499);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutItemSplit
            // 
            this.layoutItemSplit.Control = this.splitContainerControl1;
            this.layoutItemSplit.Location = new System.Drawing.Point(0, 0);
            this.layoutItemSplit.Name = "layoutItemSplit";
            this.layoutItemSplit.Size = new System.Drawing.Size(689, 453);
            this.layoutItemSplit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSplit.TextVisible = false;
            // 
            // layoutItemOK
            // 
            this.layoutItemOK.Control = this.simpleButtonOK;
            this.layoutItemOK.Location = new System.Drawing.Point(0, 453);
            this.layoutItemOK.Name = "layoutItemOK";
            this.layoutItemOK.Size = new System.Drawing.Size(689, 26);
            this.layoutItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOK.TextVisible = false;
            // 
            // SMMQuotaComputation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.MinimizeBox = false;
            this.Name = "SMMQuotaComputation";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.SMMQuotaComputation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.gbMetricList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMetric)).EndInit();
            this.layoutControlMetric.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeListQuotaSlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryQuotaName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMetric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlFormula)).EndInit();
            this.layoutControlFormula.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpinEditDecPrecision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditIndName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstGroupLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAddict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndicatorMetric)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSymbols)).EndInit();
            this.layoutControlSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAbsolute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCloseBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOpenBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSquare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCalcSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOK)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A modal dialog for how empty cells are handled: whether they are filled, and whether they show
 * as zero, a hyphen or custom text. The constructor stores the caller's settings in properties,
 * builds the controls, and then InitUI checks the matching controls. Each control's change handler
 * writes the user's choice back into NullValueType, NulAs or CustomValue, so the properties follow
 * the UI while the dialog is open. On Apply, btnApply_Click reads the master check box, builds
 * NullValueTypeStr and closes with OK, and the caller then reads the properties. Captions are
 * translated on Load when a language manager was given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GalmeDor;

namespace LanvoVia
{
    /// <summary>
    /// The public properties act as both input and output. The constructor seeds them, the check
    /// and edit handlers keep them in step with the controls, and Apply finalises them.
    /// </summary>
    public class EVRIVONullOption : XtraForm
    {
        /// <summary>
        /// 다국어 처리
        /// </summary>
        GalmeDor.LangMan _lang;
        
        /// <summary>
        /// Seeded from the constructor and overwritten on Apply from the master check box. This
        /// happens even if the dialog is cancelled by another route before Apply.
        /// </summary>
        public bool IsCstEmpty { get; set; }
        public Dictionary<string, object> EmptyOption { get; set; }
       
        
        public virtual bool IsTitleRefresh { get; set; }
        public virtual NULL_VALUE_FILL_TYPE NulAs { get; set; }
        public virtual NULL_VALUE_SHOW_TYPE NullValueType { get; set; }


        /// <summary>
        /// Tracks the text box through txtCustomValue_EditValueChanged. It keeps the last typed
        /// text even after another display option is chosen.
        /// </summary>
        public virtual String CustomValue { get; set; } = "";
        /// <summary>
        /// Filled only by Apply while custom handling is on. It holds the custom text, or the
        /// translated enum name for zero and hyphen.
        /// </summary>
        public virtual String NullValueTypeStr { get; set; } = "";
        /// <summary>
        /// This constructor leaves _lang null and skips InitUI, so the controls keep their designer
        /// defaults.
        /// </summary>
        public EVRIVONullOption()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fields are set before InitializeComponent and read back by InitUI afterwards. Custom
        /// text is kept only when the show type is custom, so CustomValue stays empty otherwise.
        /// </summary>
        public EVRIVONullOption(LangMan lang, bool isCstEmpty, NULL_VALUE_SHOW_TYPE optionNullType, String optionNullText
            , NULL_VALUE_FILL_TYPE optionNullAs, bool optionTitleRefresh, bool optionSyncByDay)
        {
            _lang = lang;
            IsCstEmpty = isCstEmpty;
            NullValueType = optionNullType;
            if (NullValueType == NULL_VALUE_SHOW_TYPE.NVST_CUSTOM)
                CustomValue = optionNullText;
            NulAs = optionNullAs;
            IsTitleRefresh = optionTitleRefresh;
            InitializeComponent();

            // This must run after InitializeComponent: checking the controls fires their
            // CheckedChanged handlers, which write the same values back into NullValueType and
            // NulAs.
            InitUI();
        }
        
        /// <summary>
        /// Translation runs on Load, after the constructor, using the designer captions as lookup
        /// keys.
        /// </summary>
        void EVRIVONullOption_Load(object sender, EventArgs e)
        {
            TransLang();
        }
        /// <summary>
        /// 다국어 처리
        /// </summary>
        void TransLang()
        {
            Text = TransText(Text);
            btnApply.Text = TransText(btnApply.Text);
            grOption2_displayAsZero.Text = TransText(grOption2_displayAsZero.Text);
            grOption2_displayWithText.Text = TransText(grOption2_displayWithText.Text);
            lblOption1Title.Text = TransText(lblOption1Title.Text);
            lblOption2Title.Text = TransText(lblOption2Title.Text);
            grOption1_notFill.Text = TransText(grOption1_notFill.Text);
            grOption1_fill.Text = TransText(grOption1_fill.Text);
            lblText1.Text = TransText(lblText1.Text);
            lblText2.Text = TransText(lblText2.Text);
            lblText3.Text = TransText(lblText3.Text);
            chkUseCstmEmptyCap.Text = TransText(chkUseCstmEmptyCap.Text);
        }

        /// <summary>
        /// 다국어 처리
        /// </summary>
        string TransText(string str)
        {
            // With no language manager, as after the parameterless constructor, text is returned
            // unchanged.
            if (_lang != null)
                str = _lang.TransText(str);
            return str;
        }
        void InitUI()
        {
            // Any show type other than zero or hyphen, including unknown values, is shown as
            // custom text. Setting EditValue also raises txtCustomValue_EditValueChanged, which
            // copies the text back into CustomValue.
            switch (NullValueType)
            {
                // Zero is already checked by the designer, so this case mostly confirms the
                // default rather than changing the value.
                case NULL_VALUE_SHOW_TYPE.NVST_ZERO: grOption2_displayAsZero.Checked = true; break;
                case NULL_VALUE_SHOW_TYPE.NVST_HYPEN: grOption2_displayHypen.Checked = true; break;
                case NULL_VALUE_SHOW_TYPE.NVST_CUSTOM:
                default:
                    grOption2_displayWithText.Checked = true;
                    txtCustomValue.EditValue = CustomValue;
                    break;

            }
            // For any other fill type the designer default, "Do not fill", stays checked.
            switch (NulAs)
            {
                case NULL_VALUE_FILL_TYPE.NVFT_NULL: grOption1_notFill.Checked = true; break;
                // Checking fill unchecks "Do not fill" through their shared radio group, and
                // Fill_CheckedChanged sets NulAs to NVFT_VALUE.
                case NULL_VALUE_FILL_TYPE.NVFT_VALUE: grOption1_fill.Checked = true; break;

            }
            // The option group starts disabled in the designer. It is enabled only through
            // CheckStateChanged, so a false value leaves it disabled.
            chkUseCstmEmptyCap.Checked = IsCstEmpty;
        }
        void btnApply_Click(object sender, EventArgs e)
        {
            // Only the Checked state counts, so an indeterminate check box is treated as off.
            IsCstEmpty = chkUseCstmEmptyCap.CheckState == CheckState.Checked;

            // When custom handling is off, NullValueTypeStr keeps its previous value and the
            // dialog still closes with OK.
            if (IsCstEmpty)
            {
                String nullText = "";
                if (NullValueType == NULL_VALUE_SHOW_TYPE.NVST_CUSTOM)
                {
                    // An empty custom text shows a message and returns without setting
                    // DialogResult, so the dialog stays open.
                    if (String.IsNullOrEmpty(CustomValue))
                    {
                        // Only the message constant is translated; the tag appended after it is
                        // shown as it stands.
                        XtraMessageBox.Show(this, TransText(GalmeDor.Consts.CST_EMPTY_NULL_TYPE_CUSTOM) + GalmeDor.Consts.CST_EMPTY_NO_WRT_TAG);
                        return;
                    }

                    // For example, typing "N/A" with Text chosen yields NullValueTypeStr = "N/A".
                    nullText = CustomValue;
                }
                else
                {
                    // For zero or hyphen, the caption is the translated name of the enum value.
                    nullText = TransText(NullValueType.EnumToStr());
                }

                NullValueTypeStr = nullText;
            }

            // DialogResult is set before Close so the caller sees OK when the modal loop ends.
            DialogResult = DialogResult.OK;

            Close();
        }
        void DisplayAsMinus_CheckedChanged(object sender, EventArgs e)
        {
            // Controls in the same radio group raise this event when unchecked too. Only the newly
            // checked control updates the value.
            if (!grOption2_displayHypen.Checked)
            {
                return;
            }

            NullValueType = NULL_VALUE_SHOW_TYPE.NVST_HYPEN;
        }
        void DisplayAsZero_CheckedChanged(object sender, EventArgs e)
        {
            if (!grOption2_displayAsZero.Checked)
            {
                return;
            }

            NullValueType = NULL_VALUE_SHOW_TYPE.NVST_ZERO;
        }
        void DisplayWithText_CheckedChanged(object sender, EventArgs e)
        {
            // The text box follows the check state both ways, so it is disabled whenever another
            // display option is chosen.
            txtCustomValue.Enabled = grOption2_displayWithText.Checked;
            if (!grOption2_displayWithText.Checked)
            {
                return;
            }

            NullValueType = NULL_VALUE_SHOW_TYPE.NVST_CUSTOM;
        }
        void txtCustomValue_EditValueChanged(object sender, EventArgs e)
        {
            // This runs on every edit, so CustomValue holds the current text before Apply reads
            // it.
            CustomValue = this.txtCustomValue.EditValue.ToString();
        }
        void NotFill_CheckedChanged(object sender, EventArgs e)
        {
            if (!grOption1_notFill.Checked)
            {
                return;
            }

            // Reached when "Do not fill" becomes checked, either by the user or by InitUI.
            NulAs = NULL_VALUE_FILL_TYPE.NVFT_NULL;
        }
        void Fill_CheckedChanged(object sender, EventArgs e)
        {
            if (!grOption1_fill.Checked)
            {
                return;
            }

            // Reached when "Fill with value" becomes checked, either by the user or by InitUI.
            NulAs = NULL_VALUE_FILL_TYPE.NVFT_VALUE;
        }

        void chkUseCstmEmptyCap_CheckStateChanged(object sender, EventArgs e)
        {
            // This disables the fill and display choices as a whole. Their values are still kept
            // and returned.
            layoutControlGroupOption2.Enabled = chkUseCstmEmptyCap.Checked;
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form dispose its
        /// child controls.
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
        /// Builds the layout and wires every event handler. Display options share RadioGroupIndex 1
        /// and fill options share RadioGroupIndex 3, so checking one option unchecks the others in
        /// its group. Defaults are "Do not fill" and Zero checked, with the option area and the
        /// custom text box disabled until enabled by the handlers.
        /// </summary>
        void InitializeComponent()
        {
            btnApply = new SimpleButton();
            layoutControl1 = new LayoutControl();
            layoutControlGroupOption2 = new LayoutControl();
            txtCustomValue = new TextEdit();
            lblOption1Title = new LabelControl();
            grOption2_displayWithText = new CheckEdit();
            grOption2_displayHypen = new CheckEdit();
            lblOption2Title = new LabelControl();
            grOption1_notFill = new CheckEdit();
            grOption2_displayAsZero = new CheckEdit();
            grOption1_fill = new CheckEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutItemOption1Title = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutItemNotFill = new LayoutControlItem();
            layoutItemFill = new LayoutControlItem();
            layoutItemOption2Title = new LayoutControlItem();
            layoutItemDisplayAsZero = new LayoutControlItem();
            layoutItemDisplayHypen = new LayoutControlItem();
            layoutItemDisplayWithText = new LayoutControlItem();
            layoutItemCustomValue = new LayoutControlItem();
            simpleSeparator1 = new SimpleSeparator();
            simpleSeparator2 = new SimpleSeparator();
            lblText2 = new LabelControl();
            lblText1 = new LabelControl();
            lblText3 = new LabelControl();
            chkUseCstmEmptyCap = new CheckEdit();
            Root = new LayoutControlGroup();
            layoutItemUseCstmEmptyCap = new LayoutControlItem();
            layoutItemText3 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutItemText1 = new LayoutControlItem();
            layoutItemText2 = new LayoutControlItem();
            layoutItemOptionGroup = new LayoutControlItem();
            layoutItemApply = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroupOption2).BeginInit();
            layoutControlGroupOption2.SuspendLayout();
            ((ISupportInitialize)txtCustomValue.Properties).BeginInit();
            ((ISupportInitialize)grOption2_displayWithText.Properties).BeginInit();
            ((ISupportInitialize)grOption2_displayHypen.Properties).BeginInit();
            ((ISupportInitialize)grOption1_notFill.Properties).BeginInit();
            ((ISupportInitialize)grOption2_displayAsZero.Properties).BeginInit();
            ((ISupportInitialize)grOption1_fill.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutItemOption1Title).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutItemNotFill).BeginInit();
            ((ISupportInitialize)layoutItemFill).BeginInit();
            ((ISupportInitialize)layoutItemOption2Title).BeginInit();
            ((ISupportInitialize)layoutItemDisplayAsZero).BeginInit();
            ((ISupportInitialize)layoutItemDisplayHypen).BeginInit();
            ((ISupportInitialize)layoutItemDisplayWithText).BeginInit();
            ((ISupportInitialize)layoutItemCustomValue).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)simpleSeparator2).BeginInit();
            ((ISupportInitialize)chkUseCstmEmptyCap.Properties).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutItemUseCstmEmptyCap).BeginInit();
            ((ISupportInitialize)layoutItemText3).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutItemText1).BeginInit();
            ((ISupportInitialize)layoutItemText2).BeginInit();
            ((ISupportInitialize)layoutItemOptionGroup).BeginInit();
            ((ISupportInitialize)layoutItemApply).BeginInit();
            SuspendLayout();
            // 
            // btnApply
            // 
            btnApply.Location = new Point(13, 332);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(453, 22);
            btnApply.StyleController = layoutControl1;
            btnApply.TabIndex = 5;
            btnApply.Text = "Apply";
            btnApply.Click += new EventHandler(btnApply_Click);
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(btnApply);
            layoutControl1.Controls.Add(layoutControlGroupOption2);
            layoutControl1.Controls.Add(lblText2);
            layoutControl1.Controls.Add(lblText1);
            layoutControl1.Controls.Add(lblText3);
            layoutControl1.Controls.Add(chkUseCstmEmptyCap);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1061, 378, 798, 636);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(479, 367);
            layoutControl1.TabIndex = 12;
            layoutControl1.TabStop = false;
            layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroupOption2
            // 
            layoutControlGroupOption2.Controls.Add(txtCustomValue);
            layoutControlGroupOption2.Controls.Add(lblOption1Title);
            layoutControlGroupOption2.Controls.Add(grOption2_displayWithText);
            layoutControlGroupOption2.Controls.Add(grOption2_displayHypen);
            layoutControlGroupOption2.Controls.Add(lblOption2Title);
            layoutControlGroupOption2.Controls.Add(grOption1_notFill);
            layoutControlGroupOption2.Controls.Add(grOption2_displayAsZero);
            layoutControlGroupOption2.Controls.Add(grOption1_fill);
            layoutControlGroupOption2.Enabled = false;
            layoutControlGroupOption2.Location = new Point(13, 102);
            layoutControlGroupOption2.Margin = new Padding(2, 3, 2, 3);
            layoutControlGroupOption2.Name = "layoutControlGroupOption2";
            layoutControlGroupOption2.Root = layoutControlGroup1;
            layoutControlGroupOption2.Size = new Size(453, 226);
            layoutControlGroupOption2.TabIndex = 13;
            layoutControlGroupOption2.Text = "layoutControl2";
            // 
            // txtCustomValue
            // 
            txtCustomValue.Enabled = false;
            txtCustomValue.Location = new Point(234, 116);
            txtCustomValue.Margin = new Padding(2, 3, 2, 3);
            txtCustomValue.Name = "txtCustomValue";
            txtCustomValue.Size = new Size(210, 20);
            txtCustomValue.StyleController = layoutControlGroupOption2;
            txtCustomValue.TabIndex = 14;
            txtCustomValue.EditValueChanged += new EventHandler(txtCustomValue_EditValueChanged);
            // 
            // lblOption1Title
            // 
            lblOption1Title.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            lblOption1Title.Appearance.Options.UseFont = true;
            lblOption1Title.Appearance.Options.UseTextOptions = true;
            lblOption1Title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblOption1Title.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblOption1Title.Location = new Point(2, 2);
            lblOption1Title.Margin = new Padding(2, 3, 2, 3);
            lblOption1Title.Name = "lblOption1Title";
            lblOption1Title.Padding = new Padding(6);
            lblOption1Title.Size = new Size(149, 26);
            lblOption1Title.StyleController = layoutControlGroupOption2;
            lblOption1Title.TabIndex = 11;
            lblOption1Title.Text = "Empty cells";
            // 
            // grOption2_displayWithText
            // 
            grOption2_displayWithText.Location = new Point(160, 116);
            grOption2_displayWithText.Margin = new Padding(2, 3, 2, 3);
            grOption2_displayWithText.Name = "grOption2_displayWithText";
            grOption2_displayWithText.Properties.Caption = "Text";
            grOption2_displayWithText.Properties.RadioGroupIndex = 1;
            grOption2_displayWithText.Size = new Size(58, 19);
            grOption2_displayWithText.StyleController = layoutControlGroupOption2;
            grOption2_displayWithText.TabIndex = 13;
            grOption2_displayWithText.TabStop = false;
            grOption2_displayWithText.CheckedChanged += new EventHandler(DisplayWithText_CheckedChanged);
            // 
            // grOption2_displayHypen
            // 
            grOption2_displayHypen.Location = new Point(160, 92);
            grOption2_displayHypen.Margin = new Padding(2, 3, 2, 3);
            grOption2_displayHypen.Name = "grOption2_displayHypen";
            grOption2_displayHypen.Properties.Caption = "Hyphen";
            grOption2_displayHypen.Properties.RadioGroupIndex = 1;
            grOption2_displayHypen.Size = new Size(284, 19);
            grOption2_displayHypen.StyleController = layoutControlGroupOption2;
            grOption2_displayHypen.TabIndex = 12;
            grOption2_displayHypen.TabStop = false;
            grOption2_displayHypen.CheckedChanged += new EventHandler(DisplayAsMinus_CheckedChanged);
            // 
            // lblOption2Title
            // 
            lblOption2Title.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            lblOption2Title.Appearance.Options.UseFont = true;
            lblOption2Title.Appearance.Options.UseTextOptions = true;
            lblOption2Title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblOption2Title.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblOption2Title.Location = new Point(2, 63);
            lblOption2Title.Margin = new Padding(2, 3, 2, 3);
            lblOption2Title.Name = "lblOption2Title";
            lblOption2Title.Padding = new Padding(6);
            lblOption2Title.Size = new Size(149, 26);
            lblOption2Title.StyleController = layoutControlGroupOption2;
            lblOption2Title.TabIndex = 8;
            lblOption2Title.Text = "Display as";
            // 
            // grOption1_notFill
            // 
            grOption1_notFill.EditValue = true;
            grOption1_notFill.Location = new Point(160, 7);
            grOption1_notFill.Margin = new Padding(2, 3, 2, 3);
            grOption1_notFill.Name = "grOption1_notFill";
            grOption1_notFill.Properties.Caption = "Do not fill";
            grOption1_notFill.Properties.RadioGroupIndex = 3;
            grOption1_notFill.Size = new Size(284, 19);
            grOption1_notFill.StyleController = layoutControlGroupOption2;
            grOption1_notFill.TabIndex = 4;
            grOption1_notFill.CheckedChanged += new EventHandler(NotFill_CheckedChanged);
            // 
            // grOption2_displayAsZero
            // 
            grOption2_displayAsZero.EditValue = true;
            grOption2_displayAsZero.Location = new Point(160, 68);
            grOption2_displayAsZero.Margin = new Padding(2, 3, 2, 3);
            grOption2_displayAsZero.Name = "grOption2_displayAsZero";
            grOption2_displayAsZero.Properties.Caption = "Zero";
            grOption2_displayAsZero.Properties.RadioGroupIndex = 1;
            grOption2_displayAsZero.Size = new Size(284, 19);
            grOption2_displayAsZero.StyleController = layoutControlGroupOption2;
            grOption2_displayAsZero.TabIndex = 7;
            grOption2_displayAsZero.CheckedChanged += new EventHandler(DisplayAsZero_CheckedChanged);
            // 
            // grOption1_fill
            // 
            grOption1_fill.Location = new Point(160, 31);
            grOption1_fill.Margin = new Padding(2, 3, 2, 3);
            grOption1_fill.Name = "grOption1_fill";
            grOption1_fill.Properties.Caption = "Fill with value";
            grOption1_fill.Properties.RadioGroupIndex = 3;
            grOption1_fill.Size = new Size(284, 19);
            grOption1_fill.StyleController = layoutControlGroupOption2;
            grOption1_fill.TabIndex = 6;
            grOption1_fill.TabStop = false;
            grOption1_fill.CheckedChanged += new EventHandler(Fill_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutItemOption1Title,
                emptySpaceItem2,
                layoutItemNotFill,
                layoutItemFill,
                layoutItemOption2Title,
                layoutItemDisplayAsZero,
                layoutItemDisplayHypen,
                layoutItemDisplayWithText,
                layoutItemCustomValue,
                simpleSeparator1,
                simpleSeparator2});
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(453, 226);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemOption1Title
            // 
            layoutItemOption1Title.Control = lblOption1Title;
            layoutItemOption1Title.Location = new Point(0, 0);
            layoutItemOption1Title.Name = "layoutItemOption1Title";
            layoutItemOption1Title.Size = new Size(153, 61);
            layoutItemOption1Title.TextSize = new Size(0, 0);
            layoutItemOption1Title.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 147);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.ShowInCustomizationForm = false;
            emptySpaceItem2.Size = new Size(453, 79);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutItemNotFill
            // 
            layoutItemNotFill.Control = grOption1_notFill;
            layoutItemNotFill.Location = new Point(153, 0);
            layoutItemNotFill.Name = "layoutItemNotFill";
            layoutItemNotFill.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemNotFill.Size = new Size(300, 29);
            layoutItemNotFill.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 5, 0);
            layoutItemNotFill.TextSize = new Size(0, 0);
            layoutItemNotFill.TextVisible = false;
            // 
            // layoutItemFill
            // 
            layoutItemFill.Control = grOption1_fill;
            layoutItemFill.Location = new Point(153, 29);
            layoutItemFill.Name = "layoutItemFill";
            layoutItemFill.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemFill.Size = new Size(300, 30);
            layoutItemFill.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 0, 6);
            layoutItemFill.TextSize = new Size(0, 0);
            layoutItemFill.TextVisible = false;
            // 
            // layoutItemOption2Title
            // 
            layoutItemOption2Title.Control = lblOption2Title;
            layoutItemOption2Title.Location = new Point(0, 61);
            layoutItemOption2Title.Name = "layoutItemOption2Title";
            layoutItemOption2Title.Size = new Size(153, 84);
            layoutItemOption2Title.TextSize = new Size(0, 0);
            layoutItemOption2Title.TextVisible = false;
            // 
            // layoutItemDisplayAsZero
            // 
            layoutItemDisplayAsZero.Control = grOption2_displayAsZero;
            layoutItemDisplayAsZero.Location = new Point(153, 61);
            layoutItemDisplayAsZero.Name = "layoutItemDisplayAsZero";
            layoutItemDisplayAsZero.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemDisplayAsZero.Size = new Size(300, 29);
            layoutItemDisplayAsZero.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 5, 0);
            layoutItemDisplayAsZero.TextSize = new Size(0, 0);
            layoutItemDisplayAsZero.TextVisible = false;
            // 
            // layoutItemDisplayHypen
            // 
            layoutItemDisplayHypen.Control = grOption2_displayHypen;
            layoutItemDisplayHypen.Location = new Point(153, 90);
            layoutItemDisplayHypen.Name = "layoutItemDisplayHypen";
            layoutItemDisplayHypen.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemDisplayHypen.Size = new Size(300, 24);
            layoutItemDisplayHypen.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 0, 0);
            layoutItemDisplayHypen.TextSize = new Size(0, 0);
            layoutItemDisplayHypen.TextVisible = false;
            // 
            // layoutItemDisplayWithText
            // 
            layoutItemDisplayWithText.Control = grOption2_displayWithText;
            layoutItemDisplayWithText.Location = new Point(153, 114);
            layoutItemDisplayWithText.Name = "layoutItemDisplayWithText";
            layoutItemDisplayWithText.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemDisplayWithText.Size = new Size(74, 31);
            layoutItemDisplayWithText.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutItemDisplayWithText.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 0, 6);
            layoutItemDisplayWithText.TextSize = new Size(0, 0);
            layoutItemDisplayWithText.TextVisible = false;
            // 
            // layoutItemCustomValue
            // 
            layoutItemCustomValue.Control = txtCustomValue;
            layoutItemCustomValue.Location = new Point(227, 114);
            layoutItemCustomValue.Name = "layoutItemCustomValue";
            layoutItemCustomValue.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 3);
            layoutItemCustomValue.Size = new Size(226, 31);
            layoutItemCustomValue.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 0, 6);
            layoutItemCustomValue.TextSize = new Size(0, 0);
            layoutItemCustomValue.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new Point(153, 59);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.ShowInCustomizationForm = false;
            simpleSeparator1.Size = new Size(300, 2);
            // 
            // simpleSeparator2
            // 
            simpleSeparator2.AllowHotTrack = false;
            simpleSeparator2.Location = new Point(0, 145);
            simpleSeparator2.Name = "simpleSeparator2";
            simpleSeparator2.ShowInCustomizationForm = false;
            simpleSeparator2.Size = new Size(453, 2);
            // 
            // lblText2
            // 
            lblText2.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            lblText2.Appearance.Options.UseFont = true;
            lblText2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblText2.Location = new Point(13, 31);
            lblText2.Margin = new Padding(2, 3, 2, 3);
            lblText2.Name = "lblText2";
            lblText2.Size = new Size(453, 14);
            lblText2.StyleController = layoutControl1;
            lblText2.TabIndex = 7;
            lblText2.Text = "Empty value options";
            // 
            // lblText1
            // 
            lblText1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblText1.Location = new Point(13, 13);
            lblText1.Margin = new Padding(2, 3, 2, 3);
            lblText1.Name = "lblText1";
            lblText1.Size = new Size(453, 14);
            lblText1.StyleController = layoutControl1;
            lblText1.TabIndex = 6;
            lblText1.Text = "Set how empty values are handled.";
            // 
            // lblText3
            // 
            lblText3.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblText3.Location = new Point(13, 49);
            lblText3.Margin = new Padding(2, 3, 2, 3);
            lblText3.Name = "lblText3";
            lblText3.Size = new Size(453, 14);
            lblText3.StyleController = layoutControl1;
            lblText3.TabIndex = 5;
            lblText3.Text = "Choose the fill and display of empty cells.";
            // 
            // chkUseCstmEmptyCap
            // 
            chkUseCstmEmptyCap.Location = new Point(13, 79);
            chkUseCstmEmptyCap.Margin = new Padding(2, 3, 2, 3);
            chkUseCstmEmptyCap.Name = "chkUseCstmEmptyCap";
            chkUseCstmEmptyCap.Properties.Caption = "Use custom empty value";
            chkUseCstmEmptyCap.Size = new Size(453, 19);
            chkUseCstmEmptyCap.StyleController = layoutControl1;
            chkUseCstmEmptyCap.TabIndex = 4;
            chkUseCstmEmptyCap.CheckStateChanged += new EventHandler(chkUseCstmEmptyCap_CheckStateChanged);
            // 
            // Root
            // 
            Root.Items.AddRange(new BaseLayoutItem[] {
                layoutItemUseCstmEmptyCap,
                layoutItemText3,
                emptySpaceItem1,
                layoutItemText1,
                layoutItemText2,
                layoutItemOptionGroup,
                layoutItemApply});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            Root.Size = new Size(479, 367);
            Root.TextVisible = false;
            // 
            // layoutItemUseCstmEmptyCap
            // 
            layoutItemUseCstmEmptyCap.Control = chkUseCstmEmptyCap;
            layoutItemUseCstmEmptyCap.Location = new Point(0, 66);
            layoutItemUseCstmEmptyCap.Name = "layoutItemUseCstmEmptyCap";
            layoutItemUseCstmEmptyCap.Size = new Size(457, 23);
            layoutItemUseCstmEmptyCap.TextSize = new Size(0, 0);
            layoutItemUseCstmEmptyCap.TextVisible = false;
            // 
            // layoutItemText3
            // 
            layoutItemText3.Control = lblText3;
            layoutItemText3.Location = new Point(0, 36);
            layoutItemText3.Name = "layoutItemText3";
            layoutItemText3.OptionsTableLayoutItem.RowIndex = 2;
            layoutItemText3.Size = new Size(457, 18);
            layoutItemText3.TextSize = new Size(0, 0);
            layoutItemText3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 54);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            emptySpaceItem1.OptionsTableLayoutItem.RowIndex = 2;
            emptySpaceItem1.Size = new Size(457, 12);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutItemText1
            // 
            layoutItemText1.Control = lblText1;
            layoutItemText1.Location = new Point(0, 0);
            layoutItemText1.Name = "layoutItemText1";
            layoutItemText1.ShowInCustomizationForm = false;
            layoutItemText1.Size = new Size(457, 18);
            layoutItemText1.TextSize = new Size(0, 0);
            layoutItemText1.TextVisible = false;
            // 
            // layoutItemText2
            // 
            layoutItemText2.Control = lblText2;
            layoutItemText2.Location = new Point(0, 18);
            layoutItemText2.Name = "layoutItemText2";
            layoutItemText2.Size = new Size(457, 18);
            layoutItemText2.TextSize = new Size(0, 0);
            layoutItemText2.TextVisible = false;
            // 
            // layoutItemOptionGroup
            // 
            layoutItemOptionGroup.Control = layoutControlGroupOption2;
            layoutItemOptionGroup.Location = new Point(0, 89);
            layoutItemOptionGroup.Name = "layoutItemOptionGroup";
            layoutItemOptionGroup.Size = new Size(457, 230);
            layoutItemOptionGroup.TextSize = new Size(0, 0);
            layoutItemOptionGroup.TextVisible = false;
            // 
            // layoutItemApply
            // 
            layoutItemApply.Control = btnApply;
            layoutItemApply.Location = new Point(0, 319);
            layoutItemApply.Name = "layoutItemApply";
            layoutItemApply.Size = new Size(457, 26);
            layoutItemApply.TextSize = new Size(0, 0);
            layoutItemApply.TextVisible = false;
            // 
            // EVRIVONullOption
            // 
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(479, 367);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            IconOptions.ShowIcon = false;
            LookAndFeel.SkinName = "Office 2019 Colorful";
            LookAndFeel.UseDefaultLookAndFeel = false;
            Margin = new Padding(2, 3, 2, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EVRIVONullOption";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Empty Value Options";
            Load += new EventHandler(EVRIVONullOption_Load);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroupOption2).EndInit();
            layoutControlGroupOption2.ResumeLayout(false);
            ((ISupportInitialize)txtCustomValue.Properties).EndInit();
            ((ISupportInitialize)grOption2_displayWithText.Properties).EndInit();
            ((ISupportInitialize)grOption2_displayHypen.Properties).EndInit();
            ((ISupportInitialize)grOption1_notFill.Properties).EndInit();
            ((ISupportInitialize)grOption2_displayAsZero.Properties).EndInit();
            ((ISupportInitialize)grOption1_fill.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutItemOption1Title).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutItemNotFill).EndInit();
            ((ISupportInitialize)layoutItemFill).EndInit();
            ((ISupportInitialize)layoutItemOption2Title).EndInit();
            ((ISupportInitialize)layoutItemDisplayAsZero).EndInit();
            ((ISupportInitialize)layoutItemDisplayHypen).EndInit();
            ((ISupportInitialize)layoutItemDisplayWithText).EndInit();
            ((ISupportInitialize)layoutItemCustomValue).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)simpleSeparator2).EndInit();
            ((ISupportInitialize)chkUseCstmEmptyCap.Properties).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutItemUseCstmEmptyCap).EndInit();
            ((ISupportInitialize)layoutItemText3).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutItemText1).EndInit();
            ((ISupportInitialize)layoutItemText2).EndInit();
            ((ISupportInitialize)layoutItemOptionGroup).EndInit();
            ((ISupportInitialize)layoutItemApply).EndInit();
            ResumeLayout(false);
        }

        IContainer components;
        CheckEdit grOption1_notFill;
        CheckEdit grOption1_fill;
        /// <summary>
        /// This is the master switch. Its CheckStateChanged handler enables or disables the whole
        /// option area, and Apply reads it into IsCstEmpty.
        /// </summary>
        CheckEdit chkUseCstmEmptyCap;
        CheckEdit grOption2_displayWithText;
        CheckEdit grOption2_displayAsZero;
        CheckEdit grOption2_displayHypen;
        LabelControl lblText1;
        LabelControl lblText2;
        LabelControl lblText3;
        LabelControl lblOption1Title;
        LabelControl lblOption2Title;
        SimpleButton btnApply;
        /// <summary>
        /// This text box is enabled only while Text is the chosen display option. Its edits flow
        /// into CustomValue.
        /// </summary>
        TextEdit txtCustomValue;
        EmptySpaceItem emptySpaceItem1;
        EmptySpaceItem emptySpaceItem2;
        LayoutControl layoutControl1;
        /// <summary>
        /// Despite its name, this is a nested LayoutControl that holds all fill and display
        /// choices. Enabling it toggles them together.
        /// </summary>
        LayoutControl layoutControlGroupOption2;
        LayoutControlGroup Root;
        LayoutControlGroup layoutControlGroup1;
        LayoutControlItem layoutItemDisplayAsZero;
        LayoutControlItem layoutItemOptionGroup;
        LayoutControlItem layoutItemUseCstmEmptyCap;
        LayoutControlItem layoutItemText3;
        LayoutControlItem layoutItemText1;
        LayoutControlItem layoutItemText2;
        LayoutControlItem layoutItemDisplayWithText;
        LayoutControlItem layoutItemNotFill;
        LayoutControlItem layoutItemApply;
        LayoutControlItem layoutItemOption1Title;
        LayoutControlItem layoutItemDisplayHypen;
        LayoutControlItem layoutItemCustomValue;
        LayoutControlItem layoutItemOption2Title;
        LayoutControlItem layoutItemFill;
        SimpleSeparator simpleSeparator1;
        SimpleSeparator simpleSeparator2;
    }
}

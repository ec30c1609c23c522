/*
 * Edits the stored null-value display mode, title-refresh choice and full-update choice. The
 * constructor copies Basis.LocalConf into private fields, InitializeComponent builds the layout,
 * and Load translates the captions and then pushes the fields into three radio groups of check
 * boxes. From then on each CheckedChanged or EditValueChanged handler updates only the fields. The
 * save button checks fill mode, writes every field back to LocalConf, saves and closes. A static
 * Basis.UserChanged subscription is taken in the constructor and dropped in FormClosing, and it
 * routes user changes to OnUserChanged for as long as the form is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using GalmeDor;

namespace LanvoVia
{
    /// <summary>
    /// Option dialog that copies the null-value, title-refresh and update settings from
    /// Basis.LocalConf into fields, edits the fields through the controls and writes them back only
    /// from the save button.
    /// </summary>
    public class SMMDateOption : XtraForm
    {
        /// <summary>
        /// The six fields below hold the working state that ShowOptions and the save handler read;
        /// the check box handlers write only to these fields, never to LocalConf.
        /// </summary>
        private bool boolTitleRefresh;

        private NULL_VALUE_FILL_TYPE enumNullAs;

        private NULL_VALUE_SHOW_TYPE enumNullType;

        /// <summary>
        /// Null means no fill date has been chosen yet; the save check treats an empty string the
        /// same way.
        /// </summary>
        private string strNullText;

        private bool boolAutoClean;

        private bool boolFullUpdate;

        /// <summary>
        /// Passed in by the caller and used only by Translate.
        /// </summary>
        private LangMan lang;

        private IContainer components;

        private CheckEdit radioButton1;

        private CheckEdit radioButton2;

        private CheckEdit radioButton3;

        private CheckEdit radioButton10;

        private CheckEdit checkEditNullsAsValues;

        private CheckEdit checkEditNullsAsBlanks;

        private CheckEdit checkEditRemainTitle;

        private LabelControl labelControl4;

        private LabelControl labelControl6;

        private LabelControl labelControl1;

        private LabelControl labelControl3;

        private LabelControl labelControl5;

        private SimpleButton simpleButton4;

        private EmptySpaceItem emptySpaceItem1;

        private EmptySpaceItem emptySpaceItem2;

        private EmptySpaceItem emptySpaceItem3;

        private EmptySpaceItem emptySpaceItem4;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private LayoutControlItem layoutControlItem1;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem3;

        private LayoutControlItem layoutControlItem4;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem6;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem8;

        private LayoutControlItem layoutControlItem9;

        private LayoutControlItem layoutControlItem10;

        private LayoutControlItem layoutControlItem11;

        private LayoutControlItem layoutControlItem12;

        private LayoutControlItem layoutControlItem13;

        private LayoutControlItem layoutControlItem14;

        private LayoutControlItem layoutControlItem15;

        private LayoutControlItem layoutControlItem16;

        private LayoutControlItem layoutControlItem17;

        private LayoutControlItem layoutControlItem18;

        private LayoutControlItem layoutControlItem19;

        private LayoutControlItem layoutControlItem20;

        private SimpleLabelItem simpleLabelItem1;

        private SimpleLabelItem simpleLabelItem2;

        private SimpleSeparator simpleSeparator1;

        private SimpleSeparator simpleSeparator3;

        private DateEdit dateEditStart;

        private DateEdit dateEditStop;

        private DateEdit dateEditWeek;

        private LayoutControlItem layoutControlItem21;

        private LayoutControlItem layoutControlItem22;

        private LayoutControlItem layoutControlItem23;

        private LayoutControlItem layoutControlItem24;

        public SMMDateOption(LangMan lang)
        {
            this.lang = lang;
            // Saved null text is loaded only for NV_FILL; for the other types strNullText stays
            // null until the date editor changes it.
            enumNullType = Basis.LocalConf.OptionNullType;
            if (enumNullType == NULL_VALUE_SHOW_TYPE.NV_FILL)
            {
                strNullText = Basis.LocalConf.OptionNullText;
            }

            // These four are read unconditionally, unlike the null text, so every working field
            // except strNullText has its stored value before InitializeComponent runs.
            enumNullAs = Basis.LocalConf.OptionNullAs;
            boolTitleRefresh = Basis.LocalConf.OptionTitleRefresh;
            boolAutoClean = Basis.LocalConf.OptionAutoClean;
            boolFullUpdate = Basis.LocalConf.OptionFullUpdate;
            InitializeComponent();
            // Subscribed here and removed in FormClosing; without the removal the static event
            // would keep this closed form reachable and keep calling into it.
            Basis.UserChanged += new UserChangedEventHandler(this.OnUserChanged);
        }

        private void OnUserChanged(bool isSameUser, bool isSameToken)
        {
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) || string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                // Closes the dialog once the stored username or token is empty, whatever the event
                // arguments say.
                global::꽊.꽊.bu(this);
            }
            else if (!isSameUser || !isSameToken)
            {
                // With both stored values present, a change of either user or token takes the same
                // path as the empty case; the same user with the same token does nothing.
                global::꽊.꽊.bu(this);
            }
        }

        /// <summary>
        /// Texts are translated at Load rather than in the constructor, after InitializeComponent
        /// has assigned the untranslated captions.
        /// </summary>
        private void SMMDateOption_Load(object sender, EventArgs e)
        {
            // Both run before the form is first shown, so the user never sees the designer's
            // default check states.
            this.TranslateTexts();
            ShowOptions();
        }

        /// <summary>
        /// Each caption is overwritten with its translation, so a second call would send already
        /// translated text through TransText again.
        /// </summary>
        private void TranslateTexts()
        {
            Text = Translate(Text);
            labelControl1.Text = Translate(labelControl1.Text);
            labelControl3.Text = Translate(labelControl3.Text);
            radioButton1.Text = Translate(radioButton1.Text);
            radioButton2.Text = Translate(radioButton2.Text);
            labelControl4.Text = Translate(labelControl4.Text);
            radioButton10.Text = Translate(radioButton10.Text);
            radioButton3.Text = Translate(radioButton3.Text);
            labelControl5.Text = Translate(labelControl5.Text);
            labelControl6.Text = Translate(labelControl6.Text);
            checkEditNullsAsValues.Text = Translate(checkEditNullsAsValues.Text);
            checkEditNullsAsBlanks.Text = Translate(checkEditNullsAsBlanks.Text);
            simpleButton4.Text = Translate(simpleButton4.Text);
        }

        /// <summary>
        /// Without a LangMan the text is returned unchanged.
        /// </summary>
        private string Translate(string text)
        {
            if (lang != null)
            {
                return lang.TransText(text);
            }

            return text;
        }

        private void ShowOptions()
        {
            // Any unknown stored type falls through to NV_FILL, so exactly one of the three
            // null-type boxes in radio group 3 ends up checked.
            switch (enumNullType)
            {
                case NULL_VALUE_SHOW_TYPE.NV_KEEP:
                    checkEditNullsAsValues.Checked = true;
                    break;
                case NULL_VALUE_SHOW_TYPE.NV_INV:
                    checkEditRemainTitle.Checked = true;
                    break;
                case NULL_VALUE_SHOW_TYPE.NV_FILL:
                // Checking this box raises its CheckedChanged, which enables dateEditWeek and sets
                // enumNullType to NV_FILL.
                default:
                    checkEditNullsAsBlanks.Checked = true;
                    // Setting EditValue raises EditValueChanged, which writes the editor's string
                    // form back into strNullText.
                    dateEditWeek.EditValue = strNullText;
                    break;
            }

            // Example with boolTitleRefresh true: radioButton3 becomes checked, and its handler
            // sets the field to true again. radioButton10, which the designer pre-checked, is
            // unchecked by group 2, and its handler ignores that change. With false, radioButton10
            // is already checked, so no event fires and the field stays false.
            if (boolTitleRefresh)
            {
                radioButton3.Checked = true;
            }
            else
            {
                radioButton10.Checked = true;
            }

            // With boolFullUpdate false, radioButton2 is already checked by the designer, so
            // nothing changes. With true, checking radioButton1 unchecks radioButton2, and
            // radioButton1's handler stores true.
            if (boolFullUpdate)
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton2.Checked = true;
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // The initial value is always replaced by one of the two branches below.
            string nullText = a.bs.꽡();
            if (enumNullType == NULL_VALUE_SHOW_TYPE.NV_FILL)
            {
                // Fill mode without a date shows a message and returns before any setting is
                // written, so nothing is saved and the dialog stays open.
                if (string.IsNullOrEmpty(strNullText))
                {
                    // The message joins a translated string with a second string that is not
                    // translated.
                    XtraMessageBox.Show(this, Translate(a.bs.꼵꼴()) + a.bs.꼵꽞());
                    return;
                }

                nullText = strNullText;
            }
            else
            {
                // For the non-fill types the stored null text is the enum's string form, not a
                // date.
                nullText = EnumExt.EnumToStr(enumNullType);
            }

            // All six options are written together only after validation passes; closing any other
            // way saves none of them.
            Basis.LocalConf.OptionNullType = enumNullType;
            Basis.LocalConf.OptionNullText = nullText;
            // enumNullAs and boolAutoClean are written back as loaded; no handler here changes them.
            Basis.LocalConf.OptionNullAs = enumNullAs;
            Basis.LocalConf.OptionTitleRefresh = boolTitleRefresh;
            Basis.LocalConf.OptionAutoClean = boolAutoClean;
            Basis.LocalConf.OptionFullUpdate = boolFullUpdate;
            // Save runs after all six assignments so it stores one consistent set; if it throws,
            // Close is skipped.
            ElveMex.ProLocalConfigService.LocalConfig.Save(Basis.LocalConf);
            Close();
        }

        /// <summary>
        /// Handlers in radio group 3 act only on the box becoming checked; the unchecked box's
        /// event leaves enumNullType alone.
        /// </summary>
        private void checkEditRemainTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditRemainTitle.Checked)
            {
                enumNullType = NULL_VALUE_SHOW_TYPE.NV_INV;
            }
        }

        private void checkEditNullsAsValues_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditNullsAsValues.Checked)
            {
                enumNullType = NULL_VALUE_SHOW_TYPE.NV_KEEP;
            }
        }

        private void checkEditNullsAsBlanks_CheckedChanged(object sender, EventArgs e)
        {
            // The date editor is usable only while fill mode is selected; it follows both checking
            // and unchecking.
            dateEditWeek.Enabled = checkEditNullsAsBlanks.Checked;
            if (checkEditNullsAsBlanks.Checked)
            {
                enumNullType = NULL_VALUE_SHOW_TYPE.NV_FILL;
            }
        }

        /// <summary>
        /// When ShowOptions assigns the stored string, the same string comes back here. If
        /// EditValue holds a DateTime, ToString() formats it with the current culture rather than
        /// with the editor's DisplayFormat.
        /// </summary>
        private void dateEditWeek_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the editor makes strNullText null, which the save button then rejects in
            // fill mode.
            strNullText = dateEditWeek.EditValue?.ToString();
        }

        /// <summary>
        /// radioButton10 and radioButton3 share radio group 2; only the checked one updates
        /// boolTitleRefresh.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked)
            {
                boolTitleRefresh = false;
            }
        }

        /// <summary>
        /// radioButton1 (full update) and radioButton2 share radio group 1.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Takes the box's state in both directions because radioButton2 has no handler of its
            // own: checking radioButton2 unchecks radioButton1, and this event then stores false.
            boolFullUpdate = radioButton1.Checked;
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                boolTitleRefresh = true;
            }
        }

        /// <summary>
        /// Runs for each way the form closes, including the Close() at the end of the save handler,
        /// so the unsubscribe needs no second copy there.
        /// </summary>
        private void SMMDateOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            Basis.UserChanged -= OnUserChanged;
        }

        /// <summary>
        /// The container is disposed only on the explicit Dispose path, where disposing is true;
        /// base.Dispose always runs, so the form's controls, layoutControl1 among them, are
        /// released as well.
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
        /// Three RadioGroupIndex values pair the boxes: 1 for radioButton1 and radioButton2, 2 for
        /// radioButton10 and radioButton3, and 3 for the three null-type boxes. radioButton2,
        /// radioButton10 and checkEditNullsAsValues are pre-checked through EditValue, each before
        /// any handler is attached, so these defaults raise no handler here. dateEditStart and
        /// dateEditStop are created disabled and get no handlers. dateEditWeek starts disabled
        /// until fill mode is chosen, and Load and FormClosing are wired last.
        /// </summary>
        private void InitializeComponent()
        {
            simpleLabelItem1 = new SimpleLabelItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            simpleLabelItem2 = new SimpleLabelItem();
            labelControl5 = new LabelControl();
            layoutControl1 = new LayoutControl();
            dateEditStart = new DateEdit();
            dateEditStop = new DateEdit();
            checkEditNullsAsBlanks = new CheckEdit();
            checkEditRemainTitle = new CheckEdit();
            radioButton3 = new CheckEdit();
            radioButton2 = new CheckEdit();
            labelControl3 = new LabelControl();
            radioButton1 = new CheckEdit();
            labelControl6 = new LabelControl();
            checkEditNullsAsValues = new CheckEdit();
            labelControl1 = new LabelControl();
            labelControl4 = new LabelControl();
            radioButton10 = new CheckEdit();
            simpleButton4 = new SimpleButton();
            dateEditWeek = new DateEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem11 = new LayoutControlItem();
            layoutControlItem18 = new LayoutControlItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlItem15 = new LayoutControlItem();
            layoutControlItem19 = new LayoutControlItem();
            layoutControlItem20 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem12 = new LayoutControlItem();
            layoutControlItem13 = new LayoutControlItem();
            layoutControlItem16 = new LayoutControlItem();
            simpleSeparator1 = new SimpleSeparator();
            layoutControlItem10 = new LayoutControlItem();
            simpleSeparator3 = new SimpleSeparator();
            layoutControlItem21 = new LayoutControlItem();
            layoutControlItem22 = new LayoutControlItem();
            layoutControlItem17 = new LayoutControlItem();
            emptySpaceItem4 = new EmptySpaceItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem23 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem24 = new LayoutControlItem();
            emptySpaceItem3 = new EmptySpaceItem();
            ((ISupportInitialize)simpleLabelItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)simpleLabelItem2).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)dateEditStart.Properties).BeginInit();
            ((ISupportInitialize)dateEditStart.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dateEditStop.Properties).BeginInit();
            ((ISupportInitialize)dateEditStop.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)checkEditNullsAsBlanks.Properties).BeginInit();
            ((ISupportInitialize)checkEditRemainTitle.Properties).BeginInit();
            ((ISupportInitialize)radioButton3.Properties).BeginInit();
            ((ISupportInitialize)radioButton2.Properties).BeginInit();
            ((ISupportInitialize)radioButton1.Properties).BeginInit();
            ((ISupportInitialize)checkEditNullsAsValues.Properties).BeginInit();
            ((ISupportInitialize)radioButton10.Properties).BeginInit();
            ((ISupportInitialize)dateEditWeek.Properties).BeginInit();
            ((ISupportInitialize)dateEditWeek.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)layoutControlItem18).BeginInit();
            ((ISupportInitialize)layoutControlItem14).BeginInit();
            ((ISupportInitialize)layoutControlItem15).BeginInit();
            ((ISupportInitialize)layoutControlItem19).BeginInit();
            ((ISupportInitialize)layoutControlItem20).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            ((ISupportInitialize)layoutControlItem13).BeginInit();
            ((ISupportInitialize)layoutControlItem16).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)simpleSeparator3).BeginInit();
            ((ISupportInitialize)layoutControlItem21).BeginInit();
            ((ISupportInitialize)layoutControlItem22).BeginInit();
            ((ISupportInitialize)layoutControlItem17).BeginInit();
            ((ISupportInitialize)emptySpaceItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem23).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem24).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new Point(0, 71);
            simpleLabelItem1.Name = a.bs.꼵꽕();
            simpleLabelItem1.Size = new Size(318, 18);
            simpleLabelItem1.TextSize = new Size(50, 20);
            layoutControlItem2.Location = new Point(0, 32);
            layoutControlItem2.Name = a.bs.꼵꽗();
            layoutControlItem2.Size = new Size(230, 41);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            layoutControlItem3.Location = new Point(0, 73);
            layoutControlItem3.Name = a.bs.꼺();
            layoutControlItem3.Size = new Size(230, 40);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            layoutControlItem4.Location = new Point(0, 113);
            layoutControlItem4.Name = a.bs.꼝();
            layoutControlItem4.Size = new Size(110, 41);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(220, 113);
            emptySpaceItem1.Name = a.bs.꽜꼦();
            emptySpaceItem1.Size = new Size(10, 41);
            emptySpaceItem1.TextSize = new Size(0, 0);
            simpleLabelItem2.AllowHotTrack = false;
            simpleLabelItem2.Location = new Point(79, 81);
            simpleLabelItem2.Name = a.bs.꼵껳();
            simpleLabelItem2.Size = new Size(239, 18);
            simpleLabelItem2.TextSize = new Size(122, 14);
            labelControl5.Appearance.Font = new Font(a.bs.껶꼰(), 9f, FontStyle.Bold);
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Appearance.Options.UseTextOptions = true;
            labelControl5.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl5.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl5.AutoEllipsis = true;
            labelControl5.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl5.Location = new Point(16, 47);
            labelControl5.Name = a.bs.꽒껩();
            labelControl5.Padding = new Padding(6);
            labelControl5.Size = new Size(105, 52);
            labelControl5.StyleController = layoutControl1;
            labelControl5.TabIndex = 17;
            labelControl5.Text = a.bs.꽒껮();
            labelControl5.Visible = false;
            layoutControl1.AllowCustomization = false;
            layoutControl1.BackColor = Color.Transparent;
            layoutControl1.Controls.Add(dateEditStart);
            layoutControl1.Controls.Add(dateEditStop);
            layoutControl1.Controls.Add(checkEditNullsAsBlanks);
            layoutControl1.Controls.Add(checkEditRemainTitle);
            layoutControl1.Controls.Add(radioButton3);
            layoutControl1.Controls.Add(radioButton2);
            layoutControl1.Controls.Add(labelControl3);
            layoutControl1.Controls.Add(radioButton1);
            layoutControl1.Controls.Add(labelControl6);
            layoutControl1.Controls.Add(checkEditNullsAsValues);
            layoutControl1.Controls.Add(labelControl5);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(labelControl4);
            layoutControl1.Controls.Add(radioButton10);
            layoutControl1.Controls.Add(simpleButton4);
            layoutControl1.Controls.Add(dateEditWeek);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.ForeColor = Color.Transparent;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Margin = new Padding(9);
            layoutControl1.Name = a.bs.꼵꼼();
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1014, 263, 943, 644);
            layoutControl1.Padding = new Padding(9);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(456, 335);
            layoutControl1.TabIndex = 14;
            layoutControl1.Text = a.bs.껶꼳();
            dateEditStart.EditValue = null;
            dateEditStart.Enabled = false;
            dateEditStart.Location = new Point(344, 241);
            dateEditStart.Name = a.bs.꽒꼸();
            dateEditStart.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditStart.Size = new Size(100, 20);
            dateEditStart.StyleController = layoutControl1;
            dateEditStart.TabIndex = 22;
            dateEditStop.EditValue = null;
            dateEditStop.Enabled = false;
            dateEditStop.Location = new Point(230, 217);
            dateEditStop.Name = a.bs.꽒꽟();
            dateEditStop.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditStop.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditStop.Size = new Size(214, 20);
            dateEditStop.StyleController = layoutControl1;
            dateEditStop.TabIndex = 21;
            checkEditNullsAsBlanks.Location = new Point(125, 241);
            checkEditNullsAsBlanks.Name = a.bs.꼵꽃();
            checkEditNullsAsBlanks.Properties.Caption = a.bs.꽒꼘();
            checkEditNullsAsBlanks.Properties.RadioGroupIndex = 3;
            checkEditNullsAsBlanks.Size = new Size(101, 19);
            checkEditNullsAsBlanks.StyleController = layoutControl1;
            checkEditNullsAsBlanks.TabIndex = 13;
            checkEditNullsAsBlanks.TabStop = false;
            checkEditNullsAsBlanks.CheckedChanged += checkEditNullsAsBlanks_CheckedChanged;
            checkEditRemainTitle.Location = new Point(125, 217);
            checkEditRemainTitle.Name = a.bs.꼵꽂();
            checkEditRemainTitle.Properties.Caption = a.bs.꽒꼐();
            checkEditRemainTitle.Properties.RadioGroupIndex = 3;
            checkEditRemainTitle.Size = new Size(101, 19);
            checkEditRemainTitle.StyleController = layoutControl1;
            checkEditRemainTitle.TabIndex = 12;
            checkEditRemainTitle.TabStop = false;
            checkEditRemainTitle.CheckedChanged += checkEditRemainTitle_CheckedChanged;
            radioButton3.Location = new Point(125, 130);
            radioButton3.Name = a.bs.꽒껴();
            radioButton3.Properties.Caption = a.bs.꼵꼕();
            radioButton3.Properties.RadioGroupIndex = 2;
            radioButton3.Size = new Size(319, 19);
            radioButton3.StyleController = layoutControl1;
            radioButton3.TabIndex = 6;
            radioButton3.TabStop = false;
            radioButton3.CheckedChanged += radioButton3_CheckedChanged;
            radioButton2.EditValue = true;
            radioButton2.Location = new Point(125, 51);
            radioButton2.Name = a.bs.꽒꽅();
            radioButton2.Properties.Caption = a.bs.꽒꼾();
            radioButton2.Properties.RadioGroupIndex = 1;
            radioButton2.Size = new Size(319, 19);
            radioButton2.StyleController = layoutControl1;
            radioButton2.TabIndex = 20;
            labelControl3.Appearance.Image = global::꽊.꽒.꽣();
            labelControl3.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            labelControl3.Appearance.Options.UseImage = true;
            labelControl3.Appearance.Options.UseImageAlign = true;
            labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl3.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControl3.LineLocation = LineLocation.Center;
            labelControl3.LineVisible = true;
            labelControl3.Location = new Point(12, 159);
            labelControl3.Name = a.bs.꽒꽆();
            labelControl3.Size = new Size(432, 23);
            labelControl3.StyleController = layoutControl1;
            labelControl3.TabIndex = 18;
            labelControl3.Text = a.bs.꽒꽚();
            radioButton1.Location = new Point(125, 74);
            radioButton1.Name = a.bs.꽒꼑();
            radioButton1.Properties.Caption = a.bs.꽒껲();
            radioButton1.Properties.RadioGroupIndex = 1;
            radioButton1.Size = new Size(319, 19);
            radioButton1.StyleController = layoutControl1;
            radioButton1.TabIndex = 19;
            radioButton1.TabStop = false;
            radioButton1.CheckedChanged += radioButton1_CheckedChanged;
            labelControl6.Appearance.Font = new Font(a.bs.껶꼰(), 9f, FontStyle.Bold);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Appearance.Options.UseTextOptions = true;
            labelControl6.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl6.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl6.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl6.Location = new Point(16, 190);
            labelControl6.Name = a.bs.꼵꼋();
            labelControl6.Padding = new Padding(6);
            labelControl6.Size = new Size(105, 71);
            labelControl6.StyleController = layoutControl1;
            labelControl6.TabIndex = 11;
            labelControl6.Text = a.bs.꽒꽐();
            checkEditNullsAsValues.EditValue = true;
            checkEditNullsAsValues.Location = new Point(125, 194);
            checkEditNullsAsValues.Name = a.bs.꼵꼭();
            checkEditNullsAsValues.Properties.Caption = a.bs.꽒꼛();
            checkEditNullsAsValues.Properties.RadioGroupIndex = 3;
            checkEditNullsAsValues.Size = new Size(319, 19);
            checkEditNullsAsValues.StyleController = layoutControl1;
            checkEditNullsAsValues.TabIndex = 7;
            checkEditNullsAsValues.CheckedChanged += checkEditNullsAsValues_CheckedChanged;
            labelControl1.Appearance.Image = global::꽊.꽒.꽣();
            labelControl1.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            labelControl1.Appearance.Options.UseImage = true;
            labelControl1.Appearance.Options.UseImageAlign = true;
            labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl1.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControl1.LineLocation = LineLocation.Center;
            labelControl1.LineVisible = true;
            labelControl1.Location = new Point(12, 16);
            labelControl1.Name = a.bs.꽒꽉();
            labelControl1.Size = new Size(432, 23);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 17;
            labelControl1.Text = a.bs.꽒꽀();
            labelControl4.Appearance.Font = new Font(a.bs.껶꼰(), 9f, FontStyle.Bold);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Appearance.Options.UseTextOptions = true;
            labelControl4.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            labelControl4.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl4.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl4.Location = new Point(16, 103);
            labelControl4.Name = a.bs.꽒꽇();
            labelControl4.Padding = new Padding(6);
            labelControl4.Size = new Size(105, 46);
            labelControl4.StyleController = layoutControl1;
            labelControl4.TabIndex = 15;
            labelControl4.Text = a.bs.꽒껸();
            radioButton10.EditValue = true;
            radioButton10.Location = new Point(125, 107);
            radioButton10.Name = a.bs.꽒꼏();
            radioButton10.Properties.Caption = a.bs.껶꼵();
            radioButton10.Properties.RadioGroupIndex = 2;
            radioButton10.Size = new Size(319, 19);
            radioButton10.StyleController = layoutControl1;
            radioButton10.TabIndex = 4;
            radioButton10.CheckedChanged += radioButton10_CheckedChanged;
            simpleButton4.Location = new Point(12, 301);
            simpleButton4.Name = a.bs.꼵꼎();
            simpleButton4.Size = new Size(432, 22);
            simpleButton4.StyleController = layoutControl1;
            simpleButton4.TabIndex = 5;
            simpleButton4.Text = a.bs.꼵꼯();
            simpleButton4.Click += simpleButton4_Click;
            dateEditWeek.EditValue = null;
            dateEditWeek.Enabled = false;
            dateEditWeek.Location = new Point(230, 241);
            dateEditWeek.Name = a.bs.꼵꽆();
            dateEditWeek.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditWeek.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dateEditWeek.Properties.DisplayFormat.FormatString = a.bs.꽡();
            dateEditWeek.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            dateEditWeek.Properties.EditFormat.FormatString = a.bs.꽡();
            dateEditWeek.Properties.EditFormat.FormatType = FormatType.DateTime;
            dateEditWeek.Properties.Mask.EditMask = a.bs.꽡();
            dateEditWeek.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            dateEditWeek.Size = new Size(102, 20);
            dateEditWeek.StyleController = layoutControl1;
            dateEditWeek.TabIndex = 14;
            dateEditWeek.EditValueChanged += dateEditWeek_EditValueChanged;
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[19]
            {
                layoutControlItem1, emptySpaceItem2, layoutControlItem5, layoutControlItem9, layoutControlItem11, layoutControlItem18, layoutControlItem14, layoutControlItem15, layoutControlItem19, layoutControlItem20,
                layoutControlItem7, layoutControlItem12, layoutControlItem13, layoutControlItem16, simpleSeparator1, layoutControlItem10, simpleSeparator3, layoutControlItem21, layoutControlItem22
            });
            layoutControlGroup1.Name = a.bs.꼵꼣();
            layoutControlGroup1.Size = new Size(456, 335);
            layoutControlGroup1.TextVisible = false;
            layoutControlItem1.Control = simpleButton4;
            layoutControlItem1.Location = new Point(0, 289);
            layoutControlItem1.Name = a.bs.꼍();
            layoutControlItem1.Size = new Size(436, 26);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 253);
            emptySpaceItem2.Name = a.bs.꽒꽂();
            emptySpaceItem2.Size = new Size(436, 36);
            emptySpaceItem2.TextSize = new Size(0, 0);
            layoutControlItem5.Control = labelControl1;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.MinSize = new Size(37, 35);
            layoutControlItem5.Name = a.bs.꽒꼭();
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            layoutControlItem5.Size = new Size(436, 35);
            layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            layoutControlItem9.Control = radioButton10;
            layoutControlItem9.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItem9.Location = new Point(113, 91);
            layoutControlItem9.MinSize = new Size(74, 27);
            layoutControlItem9.Name = a.bs.꽒껽();
            layoutControlItem9.Size = new Size(323, 27);
            layoutControlItem9.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextVisible = false;
            layoutControlItem9.TrimClientAreaToControl = false;
            layoutControlItem11.Control = labelControl4;
            layoutControlItem11.Location = new Point(0, 91);
            layoutControlItem11.MinSize = new Size(26, 30);
            layoutControlItem11.Name = a.bs.꽒꼨();
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            layoutControlItem11.ShowInCustomizationForm = false;
            layoutControlItem11.Size = new Size(113, 50);
            layoutControlItem11.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            layoutControlItem18.Control = labelControl5;
            layoutControlItem18.Location = new Point(0, 35);
            layoutControlItem18.MinSize = new Size(26, 30);
            layoutControlItem18.Name = a.bs.꽒꼍();
            layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            layoutControlItem18.Size = new Size(113, 56);
            layoutControlItem18.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem18.TextSize = new Size(0, 0);
            layoutControlItem18.TextVisible = false;
            layoutControlItem14.Control = labelControl3;
            layoutControlItem14.Location = new Point(0, 143);
            layoutControlItem14.MinSize = new Size(37, 35);
            layoutControlItem14.Name = a.bs.꽒꼝();
            layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            layoutControlItem14.Size = new Size(436, 35);
            layoutControlItem14.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem14.TextSize = new Size(0, 0);
            layoutControlItem14.TextVisible = false;
            layoutControlItem15.Control = labelControl6;
            layoutControlItem15.ControlAlignment = ContentAlignment.TopRight;
            layoutControlItem15.Location = new Point(0, 178);
            layoutControlItem15.MinSize = new Size(26, 30);
            layoutControlItem15.Name = a.bs.꽒껨();
            layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            layoutControlItem15.Size = new Size(113, 75);
            layoutControlItem15.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new Size(0, 0);
            layoutControlItem15.TextVisible = false;
            layoutControlItem19.Control = checkEditNullsAsValues;
            layoutControlItem19.Location = new Point(113, 178);
            layoutControlItem19.Name = a.bs.꽒꽄();
            layoutControlItem19.Size = new Size(323, 27);
            layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            layoutControlItem19.TextSize = new Size(0, 0);
            layoutControlItem19.TextVisible = false;
            layoutControlItem20.Control = radioButton2;
            layoutControlItem20.Location = new Point(113, 35);
            layoutControlItem20.Name = a.bs.꼵껨();
            layoutControlItem20.Size = new Size(323, 27);
            layoutControlItem20.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            layoutControlItem20.TextSize = new Size(0, 0);
            layoutControlItem20.TextVisible = false;
            layoutControlItem7.Control = radioButton3;
            layoutControlItem7.Location = new Point(113, 118);
            layoutControlItem7.MinSize = new Size(86, 23);
            layoutControlItem7.Name = a.bs.꽒껱();
            layoutControlItem7.Size = new Size(323, 23);
            layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            layoutControlItem12.Control = checkEditRemainTitle;
            layoutControlItem12.Location = new Point(113, 205);
            layoutControlItem12.Name = a.bs.꽒꼧();
            layoutControlItem12.Size = new Size(105, 24);
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            layoutControlItem13.Control = checkEditNullsAsBlanks;
            layoutControlItem13.Location = new Point(113, 229);
            layoutControlItem13.Name = a.bs.꽒꼇();
            layoutControlItem13.Size = new Size(105, 24);
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            layoutControlItem16.Control = dateEditWeek;
            layoutControlItem16.Location = new Point(218, 229);
            layoutControlItem16.Name = a.bs.꽒꼟();
            layoutControlItem16.Size = new Size(106, 24);
            layoutControlItem16.TextSize = new Size(0, 0);
            layoutControlItem16.TextVisible = false;
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.Location = new Point(0, 141);
            simpleSeparator1.Name = a.bs.꽒꼪();
            simpleSeparator1.Size = new Size(436, 2);
            simpleSeparator1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem10.Control = radioButton1;
            layoutControlItem10.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItem10.Location = new Point(113, 62);
            layoutControlItem10.MinSize = new Size(50, 27);
            layoutControlItem10.Name = a.bs.꽌();
            layoutControlItem10.Size = new Size(323, 27);
            layoutControlItem10.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem10.TextSize = new Size(0, 0);
            layoutControlItem10.TextVisible = false;
            layoutControlItem10.TrimClientAreaToControl = false;
            simpleSeparator3.AllowHotTrack = false;
            simpleSeparator3.Location = new Point(113, 89);
            simpleSeparator3.Name = a.bs.꼏꽊();
            simpleSeparator3.Size = new Size(323, 2);
            layoutControlItem21.Control = dateEditStop;
            layoutControlItem21.Location = new Point(218, 205);
            layoutControlItem21.Name = a.bs.꼵꽗();
            layoutControlItem21.Size = new Size(218, 24);
            layoutControlItem21.TextSize = new Size(0, 0);
            layoutControlItem21.TextVisible = false;
            layoutControlItem22.Control = dateEditStart;
            layoutControlItem22.Location = new Point(324, 229);
            layoutControlItem22.Name = a.bs.꼝();
            layoutControlItem22.Size = new Size(112, 24);
            layoutControlItem22.Text = a.bs.껿();
            layoutControlItem22.TextSize = new Size(4, 14);
            layoutControlItem17.Location = new Point(0, 0);
            layoutControlItem17.Name = a.bs.꽒꽗();
            layoutControlItem17.Size = new Size(0, 0);
            layoutControlItem17.TextSize = new Size(50, 20);
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new Point(0, 114);
            emptySpaceItem4.Name = a.bs.꼮();
            emptySpaceItem4.Size = new Size(274, 25);
            emptySpaceItem4.TextSize = new Size(0, 0);
            layoutControlItem6.Location = new Point(0, 30);
            layoutControlItem6.Name = a.bs.꽒껻();
            layoutControlItem6.Size = new Size(274, 30);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            layoutControlItem23.Location = new Point(0, 60);
            layoutControlItem23.Name = a.bs.꽒꼶();
            layoutControlItem23.Size = new Size(274, 30);
            layoutControlItem23.TextSize = new Size(0, 0);
            layoutControlItem23.TextVisible = false;
            layoutControlItem8.Location = new Point(0, 0);
            layoutControlItem8.Name = a.bs.꽒껵();
            layoutControlItem8.Size = new Size(0, 0);
            layoutControlItem8.TextSize = new Size(50, 20);
            layoutControlItem24.Location = new Point(0, 11);
            layoutControlItem24.Name = a.bs.꼶();
            layoutControlItem24.Size = new Size(255, 23);
            layoutControlItem24.TextSize = new Size(0, 0);
            layoutControlItem24.TextVisible = false;
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(522, 88);
            emptySpaceItem3.Name = a.bs.꼮();
            emptySpaceItem3.Size = new Size(164, 37);
            emptySpaceItem3.TextSize = new Size(0, 0);
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(456, 335);
            Controls.Add(layoutControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            IconOptions.ShowIcon = false;
            LookAndFeel.SkinName = a.bs.껸();
            LookAndFeel.UseDefaultLookAndFeel = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = a.bs.꼏껶();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = a.bs.꼏꽜();
            FormClosing += SMMDateOption_FormClosing;
            Load += SMMDateOption_Load;
            ((ISupportInitialize)simpleLabelItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)simpleLabelItem2).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)dateEditStart.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEditStart.Properties).EndInit();
            ((ISupportInitialize)dateEditStop.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEditStop.Properties).EndInit();
            ((ISupportInitialize)checkEditNullsAsBlanks.Properties).EndInit();
            ((ISupportInitialize)checkEditRemainTitle.Properties).EndInit();
            ((ISupportInitialize)radioButton3.Properties).EndInit();
            ((ISupportInitialize)radioButton2.Properties).EndInit();
            ((ISupportInitialize)radioButton1.Properties).EndInit();
            ((ISupportInitialize)checkEditNullsAsValues.Properties).EndInit();
            ((ISupportInitialize)radioButton10.Properties).EndInit();
            ((ISupportInitialize)dateEditWeek.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEditWeek.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)layoutControlItem18).EndInit();
            ((ISupportInitialize)layoutControlItem14).EndInit();
            ((ISupportInitialize)layoutControlItem15).EndInit();
            ((ISupportInitialize)layoutControlItem19).EndInit();
            ((ISupportInitialize)layoutControlItem20).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ((ISupportInitialize)layoutControlItem13).EndInit();
            ((ISupportInitialize)layoutControlItem16).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)simpleSeparator3).EndInit();
            ((ISupportInitialize)layoutControlItem21).EndInit();
            ((ISupportInitialize)layoutControlItem22).EndInit();
            ((ISupportInitialize)layoutControlItem17).EndInit();
            ((ISupportInitialize)emptySpaceItem4).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem23).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem24).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }
    }
}

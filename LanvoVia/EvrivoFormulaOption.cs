/*
 * A dialog that edits how an empty formula result is treated. The option constructor copies the
 * caller's values into the public properties, builds the controls, then calls SetValues to mirror
 * those values onto the radio buttons and checkbox. Each radio and text handler writes its choice
 * back into the matching property, so the properties track the dialog's current state. On Load the
 * captions are passed through the language manager, if one was given. On OK, NullValueTypeStr is
 * filled when the custom option is on, and the form closes with DialogResult.OK so the caller can
 * read the properties.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanvoVia {
    public partial class EvrivoFormulaOption : XtraForm {
        public bool IsCstEmpty { get; set; } = false;

        public Dictionary<string, object> EmptyOption { get; set; } = null;

        GalmeDor.LangMan _lang = null;

        public virtual bool IsTitleRefresh { get; set; } = false;

        public virtual GalmeDor.NullAs NulAs { get; set; } = GalmeDor.NullAs.Zero;

        public virtual GalmeDor.NullType NullValueType { get; set; } = GalmeDor.NullType.Empty;

        public virtual string CustomValue { get; set; } = string.Empty;

        public virtual string NullValueTypeStr { get; set; } = string.Empty;

        /// <summary>
        /// Without SetValues or a language manager, the controls keep their designer defaults
        /// (rbDefine and rbAsZero checked), which match the property defaults Empty and Zero, and
        /// captions stay untranslated.
        /// </summary>
        public EvrivoFormulaOption() {
            InitializeComponent();
        }

        /// <summary>
        /// Properties are set before InitializeComponent and SetValues runs after it, because
        /// SetValues touches controls whose change handlers write back into these same properties.
        /// </summary>
        public EvrivoFormulaOption(GalmeDor.LangMan lang, bool isCstEmpty, GalmeDor.NullType optionNullType, string optionNullText, GalmeDor.NullAs optionNullAs, bool optionTitleRefresh) {
            _lang = lang;
            IsCstEmpty = isCstEmpty;
            NullValueType = optionNullType;
            // Any other type leaves CustomValue empty, even when optionNullText has content.
            if (NullValueType == GalmeDor.NullType.CustomValue) {
                CustomValue = optionNullText;
            }
            NulAs = optionNullAs;
            IsTitleRefresh = optionTitleRefresh;
            InitializeComponent();
            SetValues();
        }
        private void f_Load(object sender, EventArgs e) {
            SetLanguage();//언어셋
        }

        private void SetLanguage() {

            this.Text = TranslateLanguage(this.Text);//폼 제목 설정
            btnOk.Text = TranslateLanguage(btnOk.Text);//확인버튼 캡션명칭 설정
            rbDefine.Text = TranslateLanguage(rbDefine.Text);
            rbDefineValue.Text = TranslateLanguage(rbDefineValue.Text);
            lbNullMeaning.Text = TranslateLanguage(lbNullMeaning.Text);
            lbNullAsTitle.Text = TranslateLanguage(lbNullAsTitle.Text);
            rbAsZero.Text = TranslateLanguage(rbAsZero.Text);
            rbAsEmpty.Text = TranslateLanguage(rbAsEmpty.Text);
            lbNullAsEmptyDesc.Text = TranslateLanguage(lbNullAsEmptyDesc.Text);
            grpInefficientOption.Text = TranslateLanguage(grpInefficientOption.Text);
            grpNormalOption.Text = TranslateLanguage(grpNormalOption.Text);
            lbHeaderInfo.Text = TranslateLanguage(lbHeaderInfo.Text);
            lbHeaderTitle.Text = TranslateLanguage(lbHeaderTitle.Text);
            lbHeaderNote.Text = TranslateLanguage(lbHeaderNote.Text);
            chkCstEmpty.Text = TranslateLanguage(chkCstEmpty.Text);
        }

        /// <summary>
        /// With no language manager the word comes back unchanged.
        /// </summary>
        private string TranslateLanguage(string word) {
            if (_lang != null) {
                return _lang.TransText(word);
            }
            return word;
        }

        private void SetValues() {
            // Any NullType other than Empty or NullText falls to the custom-value radio. Checking
            // it first enables txbValue through its handler, then setting EditValue raises
            // cbValue_EditValueChanged, which stores the same text back into CustomValue.
            switch (NullValueType) {
                case GalmeDor.NullType.Empty:
                    rbDefine.Checked = true;
                    break;
                case GalmeDor.NullType.NullText:
                    rbNothing.Checked = true;
                    break;
                case GalmeDor.NullType.CustomValue:
                default:
                    rbDefineValue.Checked = true;
                    txbValue.EditValue = CustomValue;
                    break;
            }

            // A NullAs other than Zero or Empty checks nothing here, so the designer's default
            // rbAsZero stays checked while NulAs keeps the passed value.
            switch(NulAs) {
                case GalmeDor.NullAs.Zero:
                    rbAsZero.Checked = true;
                    break;
                case GalmeDor.NullAs.Empty:
                    rbAsEmpty.Checked = true;
                    break;
            }
            // When true, this raises CheckStateChanged, which enables both option groups. When
            // false, the state does not change and the groups stay disabled as the designer left
            // them.
            chkCstEmpty.Checked = IsCstEmpty;
        }


        private void btnOk_Click(object sender, EventArgs e) {
            //사용자 정의 공백의미 설정
            IsCstEmpty = chkCstEmpty.CheckState == CheckState.Checked;
            // When the custom option is off, NullValueTypeStr keeps its earlier value and the
            // dialog still closes with OK.
            if (IsCstEmpty) {
                string optFormulaEmptyTransKor = string.Empty;
                if (NullValueType == GalmeDor.NullType.CustomValue) {
                    // A custom type with no text shows a message and returns, leaving the dialog
                    // open.
                    if (string.IsNullOrEmpty(CustomValue)) {
                        XtraMessageBox.Show(this, TranslateLanguage("수식 옵션 공백 의미") + "를 선택해주세요.");
                        return;
                    }
                    optFormulaEmptyTransKor = CustomValue;
                } else {
                    // For Empty or NullText the stored string is the translated enum name, not a
                    // user value.
                    optFormulaEmptyTransKor = TranslateLanguage(GalmeDor.EnumExt.EnumToStr(NullValueType));
                }

                // 사용자 정의 설정 값 설정
                NullValueTypeStr = optFormulaEmptyTransKor;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void rbDefine_CheckedChanged(object sender, EventArgs e) {
            if (!rbDefine.Checked) return;
            NullValueType = GalmeDor.NullType.Empty;
        }

        private void rbNothing_CheckedChanged(object sender, EventArgs e) {// 자료 없음
            if (!rbNothing.Checked) return;
            NullValueType = GalmeDor.NullType.NullText;
        }

        private void rbDefineValue_CheckedChanged(object sender, EventArgs e) {// 정의된 값
            // This is placed before the early return, so the text box is enabled or disabled on
            // both check and uncheck.
            txbValue.Enabled = rbDefineValue.Checked;
            if (!rbDefineValue.Checked) return;
            NullValueType = GalmeDor.NullType.CustomValue;
        }

        private void cbValue_EditValueChanged(object sender, EventArgs e) { // 정의할 값
            // Convert.ToString turns a null EditValue into an empty string, which the OK check
            // then rejects.
            CustomValue = Convert.ToString(txbValue.EditValue);
        }

        private void rbAsZero_CheckedChanged(object sender, EventArgs e) {// 0으로 응답 
            if (!rbAsZero.Checked) return;
            NulAs = GalmeDor.NullAs.Zero;
        }

        private void rbAsEmpty_CheckedChanged(object sender, EventArgs e) {// 공백으로 응답
            if (!rbAsEmpty.Checked) return;
            NulAs = GalmeDor.NullAs.Empty;
        }

        private void chkCstEmpty_CheckedChanged(object sender, EventArgs e) {// 사용자 정의 공백의미 사용
            // A single checkbox switches both option groups together.
            grpInefficientOption.Enabled = grpNormalOption.Enabled = chkCstEmpty.Checked;
        }
    }
}

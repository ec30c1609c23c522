/*
 * Returns fixed message-box button captions when SmmBaseLang reports CTW, and the DevExpress base
 * localizer's text otherwise.
 */
namespace JaldeRix.Commons
{
    public class XtraMsgBoxLocalizer : DevExpress.XtraEditors.Controls.Localizer
    {
        public override string GetLocalizedString(DevExpress.XtraEditors.Controls.StringId id)
        {
            // The language is read on every call rather than cached, so a change reported by
            // GetLang applies to the next caption requested.
            switch (GalmeDor.Basis.SmmBaseLang.GetLang())
            {
                case GalmeDor.LangString.CTW:
                    // Only the seven message-box button ids are replaced; any other id under CTW
                    // still falls through to the base text.
                    switch (id)
                    {
                        // Yes, No, Cancel and Abort carry a letter in parentheses, while OK, Retry
                        // and Ignore do not.
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText:
                            return "是(Y)";
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText:
                            return "否(N)";
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxCancelButtonText:
                            return "取消(C)";
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxAbortButtonText:
                            return "中止(A)";


                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxOkButtonText:
                            return "確定";
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxRetryButtonText:
                            return "重試";
                        case DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxIgnoreButtonText:
                            return "忽略";
                        default:
                            return base.GetLocalizedString(id);
                    }
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}

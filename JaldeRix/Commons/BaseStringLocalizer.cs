/*
 * Supplies Chinese captions for the editor message-box buttons when the base language is Chinese.
 * Every other id, and every id in any other language, falls back to the library's built-in text.
 */
using DevExpress.XtraEditors.Controls;
using GalmeDor;

namespace JaldeRix.Commons
{
    public class BaseStringLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            // Unlike the grid localizer, this does not test EVRIVOBaseLang for null, so it must be
            // set before any caption is requested.
            if (!Basis.EVRIVOBaseLang.Lang.IsChinese())
                return base.GetLocalizedString(id);

            switch (id)
            {
                case StringId.MsgBtnDelete: return "删除";
                case StringId.MsgBtnApply: return "应用";
                case StringId.MsgBtnIgnore: return "忽略";
                case StringId.MsgBtnNo: return "取消";
                case StringId.MsgBtnOk: return "确定";
                // MsgBtnYes and MsgBtnOk map to the same caption.
                case StringId.MsgBtnYes: return "确定";
                case StringId.MsgBtnRetry: return "重试";
                default: return base.GetLocalizedString(id);
            }
        }
    }
}

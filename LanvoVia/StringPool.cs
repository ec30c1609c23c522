/*
 * Hands out the X-over-X form's texts as parameterless static methods, each returning the same
 * literal on every call, with no state kept between calls. The texts fall into display words, data
 * field names, composite format strings for string.Format, and control and resource-key names.
 */
namespace LanvoVia
{
    /// <summary>
    /// X-over-X 窗体使用的文本：控件名、资源键、字段名、格式（中文原文作为 LangMan 的键）
    /// </summary>
    internal static class StringPool
    {
        public static string Empty() => "";
        public static string UnsetValue() => "";
        public static string QuotaIdFormat() => "{0}";
        /// <summary>
        /// Fourteen digits, year first, on a 24-hour clock with no separators, so stamps made with
        /// it sort as text in time order.
        /// </summary>
        public static string DateTimeFormat() => "yyyyMMddHHmmss";
        public static string DerivedSource() => "";
        public static string AuthDesc() => "自制指标";
        /// <summary>
        /// Four slots filled in order: arguments A, x, B and C give "A(x):BC", because the last two
        /// run together with nothing between them.
        /// </summary>
        public static string DerivedNameFormat() => "{0}({1}):{2}{3}";
        /// <summary>
        /// Three slots joined by colons: arguments a, b and c give "a:b:c".
        /// </summary>
        public static string ReferInfoFormat() => "{0}:{1}:{2}";
        /// <summary>
        /// Row 1 pairs each text with a code by side: left 增长率 goes with rate, and right 增长值 goes
        /// with diff.
        /// </summary>
        public static string Row1LeftText() => "增长率";
        public static string Row1RightText() => "增长值";
        public static string Row1LeftCode() => "rate";
        public static string Row1RightCode() => "diff";
        /// <summary>
        /// Row 2 has display texts only; no code value is given here for 同比 or 环比.
        /// </summary>
        public static string Row2LeftText() => "同比";
        public static string Row2RightText() => "环比";
        public static string LogTag() => "SMMXOverX";
        public static string NullQuotaWarning() => "SaveQuotaInfo: quota info is null";
        public static string SaveErrorPrefix() => "SaveQuotaInfo 错误：";
        /// <summary>
        /// The display field is QuotaId, captioned by DisplayCaption (指标编号); the value field is
        /// QuotaName, captioned by ValueCaption (指标名称).
        /// </summary>
        public static string DisplayField() => "QuotaId";
        public static string ValueField() => "QuotaName";
        public static string HiddenField() => "RealId";
        public static string DisplayCaption() => "指标编号";
        public static string ValueCaption() => "指标名称";
        public static string SkinName() => "Office 2019 Colorful";
        public static string FormName() => "SMMXOverX";
        public static string FormResourceKey() => "$this";
        /// <summary>
        /// Each resource key has the form control name, then .Properties., then a member, so it
        /// begins with the name returned by SearchLookUpName or by one of the check-box name
        /// methods.
        /// </summary>
        public static string SearchButtonKind() => "searchLookUpQuota.Properties.Buttons";
        public static string SearchNullText() => "searchLookUpQuota.Properties.NullText";
        public static string SearchNullPrompt() => "searchLookUpQuota.Properties.NullValuePrompt";
        public static string Row1LeftCaption() => "checkRow1Left.Properties.Caption";
        public static string Row1RightCaption() => "checkRow1Right.Properties.Caption";
        public static string Row2LeftCaption() => "checkRow2Left.Properties.Caption";
        public static string Row2RightCaption() => "checkRow2Right.Properties.Caption";
        public static string LayoutControlName() => "layoutControl";
        public static string Row1LeftName() => "checkRow1Left";
        public static string Row1RightName() => "checkRow1Right";
        public static string Row2LeftName() => "checkRow2Left";
        public static string Row2RightName() => "checkRow2Right";
        public static string LabelRow1Name() => "labelRow1";
        public static string LabelRow2Name() => "labelRow2";
        public static string ButtonOkName() => "buttonOk";
        public static string SearchLookUpName() => "searchLookUpQuota";
        public static string GridViewName() => "gridViewQuota";
        public static string RootName() => "layoutRoot";
        public static string ItemQuotaName() => "itemQuota";
        public static string ItemLabelRow1Name() => "itemLabelRow1";
        public static string ItemLabelRow2Name() => "itemLabelRow2";
        public static string ItemRow1LeftName() => "itemRow1Left";
        public static string ItemRow1RightName() => "itemRow1Right";
        public static string ItemRow2LeftName() => "itemRow2Left";
        public static string ItemRow2RightName() => "itemRow2Right";
        public static string ItemOkName() => "itemOk";
        public static string EmptySpaceName() => "emptySpace";
    }
}

/*
 * Hands out the date-range form's texts through parameterless static methods, each returning one
 * fixed literal, so the same value comes back on every call.
 */
namespace LanvoVia
{
    /// <summary>
    /// 日期范围窗体按名称取用的文本（控件名、中文原文作为 LangMan 的键、日期格式）
    /// </summary>
    internal partial class StringTable
    {
        public static string Empty() => "";
        /// <summary>
        /// Gives 10 characters; LongDateFormat adds a space and a 24-hour time, for 19 characters
        /// in all.
        /// </summary>
        public static string ShortDateFormat() => "yyyy-MM-dd";
        public static string LongDateFormat() => "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// A full-width tilde, not the ASCII ~. A range written with ShortDateFormat on both sides
        /// is 10 characters, then this separator, then 10 more.
        /// </summary>
        public static string RangeSeparator() => "～";
        public static string OpenEndText() => "不限";
        public static string AllDatesText() => "全部日期";
        public static string StartDateRequiredMessage() => "请选择开始日期";
        public static string EndDateRequiredMessage() => "请选择结束日期";
        public static string DateRangeCaption() => "起始日期";
        public static string OkButtonText() => "确定";
        public static string StartDateItemText() => "开始日期";
        public static string EndDateItemText() => "结束日期";
        public static string FormatItemText() => "日期格式";
        /// <summary>
        /// LayoutControlText and LayoutControlName return the same string, but each holds its own
        /// literal, so changing one does not change the other.
        /// </summary>
        public static string LayoutControlText() => "layoutControl";
        public static string SkinName() => "Office 2019 Colorful";
        public static string FormText() => "日期范围";
        /// <summary>
        /// The form's name is a fixed identifier, separate from its displayed title, FormText.
        /// </summary>
        public static string FormName() => "EVRIVOChooseDateRange";
        public static string LayoutControlName() => "layoutControl";
        public static string FormatComboName() => "formatCombo";
        public static string DateRangeCheckName() => "dateRangeCheck";
        public static string PeriodCheckName() => "periodCheck";
        public static string AllDatesCheckName() => "allDatesCheck";
        public static string OkButtonName() => "okButton";
        public static string EndDateEditName() => "endDateEdit";
        public static string StartDateEditName() => "startDateEdit";
        public static string RootGroupName() => "rootGroup";
        public static string EmptySpaceItemName() => "emptySpaceItem";
        public static string OkButtonItemName() => "okButtonItem";
        public static string AllDatesItemName() => "allDatesItem";
        public static string DateRangeItemName() => "dateRangeItem";
        public static string EndDateItemName() => "endDateItem";
        public static string StartDateItemName() => "startDateItem";
        public static string PeriodCheckItemName() => "periodCheckItem";
        public static string FormatItemName() => "formatItem";
    }
}

/*
 * A set of string constants with no behaviour: six frequency names, five conversion methods each
 * given as a _CN text and an _EN code, and EMPTY as an empty string. Being const, the values are
 * copied into any assembly that uses them.
 */
namespace LanvoVia
{
    /// <summary>
    /// 频率转换窗体使用的值：频率名（中文原文作为 LangMan 的键，与指标的频率字段相同）和转换方式及其代码
    /// </summary>
    public static class EVRIVOParamValue
    {
        public const string EMPTY = "";
        public const string FREQ_DAY_EN = "日";
        public const string FREQ_TEN_EN = "旬";
        public const string FREQ_MONTH_EN = "月";
        public const string FREQ_SEASON_EN = "季";
        public const string FREQ_HALFYEAR_EN = "半年";
        public const string FREQ_YEAR_EN = "年";
        /// <summary>
        /// Each _CN constant is paired with the _EN constant of the same prefix, e.g. YEAR_FREQ_CN
        /// with YEAR_FREQ_EN.
        /// </summary>
        public const string YEAR_FREQ_CN = "期末值";
        public const string YEAR_FREQ_EN = "Last";
        public const string MONTH_FREQ_CN = "平均值";
        public const string MONTH_FREQ_EN = "Average";
        public const string SEASON_FREQ_CN = "求和";
        public const string SEASON_FREQ_EN = "Sum";
        public const string TEN_FREQ_CN = "期初值";
        public const string TEN_FREQ_EN = "First";
        public const string HALFYEAR_FREQ_CN = "最新值";
        public const string HALFYEAR_FREQ_EN = "Latest";
    }
}

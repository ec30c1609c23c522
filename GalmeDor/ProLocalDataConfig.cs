/*
 * Holds the data-fetch options, stored as JSON under fixed snake_case keys set by JsonProperty. A
 * C# property can be renamed without changing the file format, but changing a key string stops
 * existing files from loading that value. Only the date format type and date range type are enums.
 * The other options are kept as text, mostly brace-wrapped tokens, and the start and end dates
 * default to empty strings.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 获取数据的选项
    /// </summary>
    public sealed class ProLocalDataConfig
    {
        /// <summary>
        /// 布局类型
        /// </summary>
        [JsonProperty("option_date_format_type")]
        public DATE_FORMAT_TYPE OptionDateFormatType { get; set; }

        /// <summary>
        /// 日期表达式
        /// </summary>
        [JsonProperty("option_date_format_text")]
        public string OptionDateFormatText { get; set; } = "{定制}";

        /// <summary>
        /// 日期使用方式
        /// </summary>
        [JsonProperty("option_date_range_type")]
        public DATE_RANGE_TYPE OptionDateRange { get; set; }

        /// <summary>
        /// 日期显式表达
        /// </summary>
        [JsonProperty("option_date_range_text")]
        public string OptionDateRangeText { get; set; } = "{自定义}";

        /// <summary>
        /// 开始日期文本
        /// </summary>
        [JsonProperty("option_date_start")]
        public string OptionStartDate { get; set; } = "";

        /// <summary>
        /// 结束日期文本
        /// </summary>
        [JsonProperty("option_date_finish")]
        public string OptionEndDate { get; set; } = "";

        /// <summary>
        /// 方向类型
        /// </summary>
        [JsonProperty("option_orientation")]
        public string OptionOrientation { get; set; } = "{横排}";

        /// <summary>
        /// 是否排序
        /// </summary>
        [JsonProperty("option_sort")]
        public string OptionSort { get; set; } = "{指标名称}";

        /// <summary>
        /// 保存目标地
        /// </summary>
        [JsonProperty("option_target")]
        public string OptionTarget { get; set; } = "{横排}";

        /// <summary>
        /// 填充空值内容
        /// </summary>
        [JsonProperty("option_null_text")]
        public string OptionNullText { get; set; } = "NULL";

        /// <summary>
        /// 标题样式
        /// </summary>
        [JsonProperty("option_title")]
        public string OptionTitle { get; set; } = "{双行}";

        /// <summary>
        /// 空值显示方式
        /// </summary>
        [JsonProperty("option_null_type")]
        public string OptionNullType { get; set; } = "{横排}";
        
        /// <summary>
        /// 空值情况下填充的值
        /// </summary>
        [JsonProperty("option_null_as")]
        public string OptionNullAs { get; set; } = "{横排}";

        /// <summary>
        /// 下载格式
        /// </summary>
        [JsonProperty("option_with_auth")]
        public string OptionWithAuth { get; set; } = "{横排}";

        /// <summary>
        /// 创建默认配置
        /// </summary>
        /// <returns></returns>
        public static ProLocalDataConfig CreateDefault()
        {
            // Returns an instance that holds only the initializer values. A value that is
            // explicitly null in loaded JSON stays null, because this class has no step that
            // restores the defaults.
            return new ProLocalDataConfig();
        }
    }
}

/*
 * Only const strings with no behaviour. Their values are copied into any assembly that uses them,
 * so code built against an old value keeps it until rebuilt. Because each interface text is also
 * its translation key, changing a text here changes the key that LangMan looks up.
 */
namespace LanvoVia
{
    /// <summary>
    /// 指标编辑窗体使用的文本：界面文本（中文原文作为 LangMan 的键）、分隔符和排序选择的返回值
    /// </summary>
    public static class GlobalStringKey_Common
    {
        public const string LANG_AND_OTHERS = "等";
        public const string LANG_AVAILABLE_PERIOD = "有效期";
        public const string LANG_CLEAN_ALL_INDICATOR_ALERT = "是否按当前设置重新导出所选数据块";
        public const string LANG_CODE = "编码";
        public const string LANG_CURRENT_TIME_INTERVAL = "当前时间区间";
        public const string LANG_SORT = "排序";
        public const string LANG_DELETE = "删除";
        public const string LANG_DELETE_WARNING = "确定删除";
        public const string LANG_EXIT_WARNING = "未选择数据块";
        public const string LANG_FREQUENCY = "频率";
        public const string LANG_IF_IS_NOT_INTERVAL_TIME = "超出区间的数据将不会导出";
        public const string LANG_INDICATOR = "指标";
        public const string LANG_INDICATOR_EXIST_ALREADY = "已存在";
        public const string LANG_INDICATOR_LIMIT_ALERT = "指标数量不能超过100个";
        public const string LANG_INFO_TYPE = "类型";
        public const string LANG_LATEST_UPDATE_DATE = "最新日期";
        public const string LANG_LOADING = "loading";
        public const string LANG_NOT_IN_LIMITED = "不限";
        public const string LANG_NO_CQL_BE_FOUND = "没有可用的指标";
        public const string LANG_NO_DATA_BE_CHECKED = "请勾选指标";
        public const string LANG_NO_DATA_BE_FOUND = "没有指标";
        public const string LANG_PLEASE_CHOOSE_SHEET = "请先选择数据块";
        public const string LANG_BLOCK_SETTINGS = "数据块设置：";
        public const string LANG_PROMPT = "提示";
        public const string LANG_TIME_LABEL = "时间：";
        public const string LANG_ROW_DATA = "行数据";
        public const string LANG_SERIAL_NUMBER = "序号";
        public const string LANG_ALL_SHEETS_CHECKED = "已勾选所有工作表中的指标";
        /// <summary>EVRIVOSortSelect 选择"按编码排序"时返回的值</summary>
        public const string LANG_SORT_ASC = "SN";
        /// <summary>
        /// The separator used to join or split lists, e.g. "a,b,c" holds three items.
        /// </summary>
        public const string LANG_SPLIT_SYMBOL = ",";
        /// <summary>
        /// LANG_SPLIT_SYMBOL_SCOPE and LANG_TO hold the same character, so comparing a text against
        /// one matches the other as well.
        /// </summary>
        public const string LANG_SPLIT_SYMBOL_SCOPE = "～";
        public const string LANG_TITLES = "标题";
        public const string LANG_START_DATE = "开始日期";
        public const string LANG_TO = "～";
        public const string LANG_UNIT = "单位";
        public const string LANG_WAIT_PLEASE = "请稍候";
        public const string LANG_YES_OR_NO = "是否关闭";
        public const string LANG_YES_OR_NO_WITH_ALL_WARNING = "是否按当前设置重新导出数据块";
        public const string LANG_YEAR_FREQUENCY = "年";
    }
}

/*
 * Constants ProXlOperation uses when writing indicator tables: header ids, their Chinese captions,
 * empty-cell and merge markers, a date format, a data type tag, log tags and message texts.
 */
namespace ElveMex
{
    /// <summary>
    /// ProXlOperation 写表用的常量（表头标识、空值标记、日志标签、提示文字）。
    /// 表头标识为 TitleInfo.titleId；提示文字是 LangMan 的中文键。
    /// </summary>
    public static class ProSetting
    {
        public const string 表头指标编号 = "quotaId";
        public const string 表头指标名称 = "quotaName";
        public const string 表头单位 = "unit";
        public const string 表头频率 = "frequency";
        public const string 表头时间范围 = "dateRange";
        public const string 表头来源 = "source";
        public const string 表头最新更新 = "lastUpdate";

        public const string 表头省略指标编号 = "指标编号";
        public const string 表头省略指标名称 = "指标名称";
        public const string 表头省略单位 = "单位";
        public const string 表头省略频率 = "频率";
        public const string 表头省略数据日期 = "时间范围";
        public const string 表头省略来源 = "来源";
        public const string 表头省略更新时间 = "更新时间";
        /// <summary>
        /// 表头共用标记 and 基础信息原数据 hold the same text, as do 解除合并 and 解除合并降序, so a comparison against
        /// one also matches the other.
        /// </summary>
        public const string 表头共用标记 = "日期";

        /// <summary>
        /// 空值标记 is empty while 空值空字符 is a single space; the two are different values.
        /// </summary>
        public const string 空值标记 = "";
        public const string 空值空字符 = " ";
        public const string 解除合并 = "#N/A";
        public const string 解除合并降序 = "#N/A";
        public const string 符号分隔 = "-";
        public const string 符号连接 = "~";
        /// <summary>
        /// Month and day are zero-padded, so month 3 day 5 gives the form yyyy-03-05.
        /// </summary>
        public const string 时间格式显示 = "yyyy-MM-dd";
        public const string 直接取数 = "0";
        public const string 数据类型数字 = "number";
        /// <summary>
        /// Follows ProUtils.ProQuotaDataState_UpDated, which has to be a const for this to compile.
        /// </summary>
        public const string 数据临更标记 = ProUtils.ProQuotaDataState_UpDated;
        public const string 临更标记 = "[临更]";
        public const string 基础信息原数据 = "日期";

        public const string 基础信息 = "ProXlOperation";
        public const string 指标更新 = "ProXlOperation.Update";
        public const string 指标生成批注功能 = "生成批注失败：";
        public const string 参数为空不执行 = "参数为空，不执行更新";
        public const string 无批注无数据 = "无数据可写";
        public const string 更新失败参数缺失 = "更新失败，参数缺失";
        public const string 更新异常无数据 = "更新异常，无数据";
    }
}

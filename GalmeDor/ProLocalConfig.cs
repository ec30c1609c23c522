/*
 * Holds the user's export and display options, written to and read from JSON by Newtonsoft.Json.
 * Defaults come from the property initializers: the only-data reminder is on, the null text is
 * "NULL", and Proxy is a new ProxyConfig. Properties marked JsonIgnore are computed read-only
 * values for the export options form and are never stored. A JSON file that holds an explicit null
 * overrides these initializers, so Normalize restores the two reference defaults after loading.
 */
namespace GalmeDor
{
    /// <summary>
    /// 导出选项
    /// </summary>
    public sealed class ProLocalConfig
    {
        /// <summary>
        /// 净值附加选项
        /// </summary>
        public bool OptionFullUpdate { get; set; }

        /// <summary>
        /// 只有数据时自清空选项
        /// </summary>
        public bool OptionAutoClean { get; set; }

        /// <summary>
        /// 当指标信息不全时提示刷新
        /// </summary>
        public bool OptionTitleRefresh { get; set; }

        /// <summary>
        /// 只有数据时提醒选项
        /// </summary>
        public bool ReminderOnlyData { get; set; } = true;

        /// <summary>
        /// 空值填充方法
        /// </summary>
        public NULL_VALUE_FILL_TYPE OptionNullAs { get; set; }

        /// <summary>
        /// 空值显示类型
        /// </summary>
        public NULL_VALUE_SHOW_TYPE OptionNullType { get; set; }
        
        /// <summary>
        /// 空值显示文本
        /// </summary>
        public string OptionNullText { get; set; } = "NULL";

        /// <summary>
        /// 使用代理
        /// </summary>
        public bool UseProxy { get; set; }
        /// <summary>
        /// 代理配置
        /// </summary>
        public ProxyConfig Proxy { get; set; } = new ProxyConfig();

        // 导出选项窗体的日期格式与提示文本（中文原文作为 LangMan 的键），不写入配置文件
        [Newtonsoft.Json.JsonIgnore] public string SEL_DMY_TAG => "yyyy-MM-dd";
        /// <summary>
        /// .NET format patterns: year-month for month selection, year-month-day for day selection.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public string SEL_YM_TAG => "yyyy-MM";
        [Newtonsoft.Json.JsonIgnore] public string DATE_RANGE_CEHCK_TIP => "结束日期必须晚于开始日期";
        [Newtonsoft.Json.JsonIgnore] public string CHECK_PARAM_FAIL => "参数检查失败";
        [Newtonsoft.Json.JsonIgnore] public string USAGE_CONTENT_RESULT_SHOW_TYPE => "请输入自定义空值内容";
        [Newtonsoft.Json.JsonIgnore] public string USAGE_CONTENT_RESULT_SHOW_TYPE1 => "!";
        // 导出选项窗体的表头 ID（与 ProXlOperation 写的表头 ID 相同）
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_ZBSENAME => ElveMex.ProSetting.表头指标名称;
        /// <summary>
        /// These header IDs are expression-bodied, so each read fetches the current value from
        /// ElveMex.ProSetting rather than a copy taken at construction.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_TIMENAME => ElveMex.ProSetting.表头最新更新;
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_YSF_NAME => ElveMex.ProSetting.表头单位;
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_ZHICHU_NAME => ElveMex.ProSetting.表头频率;
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_SHISHI_TIP => ElveMex.ProSetting.表头来源;
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_BIZH_MC => ElveMex.ProSetting.表头时间范围;
        [Newtonsoft.Json.JsonIgnore] public string INDICATOR_PRIMAL => ElveMex.ProSetting.表头指标编号;

        /// <summary>
        /// 生成默认配置
        /// </summary>
        /// <returns></returns>
        public static ProLocalConfig CreateDefault()
        {
            // All defaults come from the initializers, so this is the same as calling the
            // constructor.
            return new ProLocalConfig();
        }

        /// <summary>
        /// 补全空选项
        /// </summary>
        public void Normalize()
        {
            // Only a null value is replaced; an empty string is kept as chosen, so the user can
            // show nothing for empty values.
            if (OptionNullText == null)
            {
                OptionNullText = "NULL";
            }
            // Restored so that later code can read Proxy members without a null check, even when
            // the saved JSON held "proxy": null.
            if (Proxy == null)
            {
                Proxy = new ProxyConfig();
            }
        }
    }
}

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

        /// <summary>
        /// 生成默认配置
        /// </summary>
        /// <returns></returns>
        public static ProLocalConfig CreateDefault()
        {
            // Defaults come from the property initializers: ReminderOnlyData true, OptionNullText
            // "NULL", a fresh ProxyConfig. All other flags are false, and the enums take their
            // zero value.
            return new ProLocalConfig();
        }

        /// <summary>
        /// 补全空选项
        /// </summary>
        public void Normalize()
        {
            // Only null is replaced, so an empty OptionNullText is kept as chosen. Call this after
            // loading, so later code can read Proxy and OptionNullText without null checks.
            if (OptionNullText == null)
            {
                OptionNullText = "NULL";
            }
            if (Proxy == null)
            {
                Proxy = new ProxyConfig();
            }
        }
    }
}

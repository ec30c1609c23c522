namespace GalmeDor
{
    /// <summary>
    /// 无权限的数据情况 只用于消息展示
    /// </summary>
    public class ProUnAuthMessage
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public string QuotaId { get; set; }

        /// <summary>
        /// 指标名称
        /// </summary>
        public string QuotaName { get; set; }
    }

}

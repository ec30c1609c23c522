/*
 * Holds the data-language code and the custom empty-value default, which a.d.FilterGarbledContent
 * returns.
 */
namespace GalmeDor
{
    /// <summary>
    /// 数据语种
    /// </summary>
    public static class Definition
    {
        public const string SDATA_PRO_CN = "zh-CN";
    }

    public static class PubUtil
    {
        /// <summary>
        /// 自定义空值的默认显示内容
        /// </summary>
        public const string PROCESSOR_CUST_CONTENT = "";
    }
}

internal static partial class a
{
    internal static class d
    {
        /// <summary>
        /// Returns the constant itself, so editing PROCESSOR_CUST_CONTENT changes this result.
        /// </summary>
        internal static string FilterGarbledContent() => GalmeDor.PubUtil.PROCESSOR_CUST_CONTENT;
    }
}

/*
 * Keeps the option form's lookup strings as constants, with the item: and group: tag prefixes
 * split between the form and SMMAddin.
 */
namespace JaldeRix
{
    /// <summary>
    /// 配置工具按名称取用的文本：ini 节与键（组列表、项列表），节点标签前缀，下拉框的显示/取值字段
    /// </summary>
    public partial class FrmOption
    {
        private const string IntroducesIni = "Introduces";
        private const string GroupINfo = "Groups";
        private const string ItemValues = "Items";
        private const string ItemTagPrefix = "item:";
        /// <summary>
        /// nameof ties these to the Values members, so renaming those updates them.
        /// </summary>
        private const string DisplayMemberTxt = nameof(Internal.Values.DisplayMember);
        private const string keyMemberTxt = nameof(Internal.Values.KeyValue);
    }

    internal static class SMMAddin
    {
        public const string GroupTagPrefix = "group:";
    }
}

/*
 * Returns the same skin name on every call, a fixed literal.
 */
namespace GalmeDor.SMMSkinDll
{
    /// <summary>
    /// 插件窗体与消息框使用的皮肤名
    /// </summary>
    public static class SkinMaker
    {
        public static string Skin() => "Office 2019 Colorful";
    }
}

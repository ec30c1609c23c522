namespace GalmeDor
{
    /// <summary>
    /// 空值选项窗体的提示文本（中文原文作为 LangMan 的键）
    /// </summary>
    public static class Consts
    {
        public const string CST_EMPTY_NULL_TYPE_CUSTOM = "请输入自定义空值内容";
        public const string CST_EMPTY_NO_WRT_TAG = "!";
    }
}

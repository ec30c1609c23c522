namespace ElveMex
{
    /// <summary>
    /// 批注定义的前缀（均为 13 个字符，ProXlUtils 按 13 个字符截取）与公式参数的分隔符。
    /// </summary>
    public static class ProConstants
    {
        public const string PRO_DEFINE_COMMENT_PREFIX_CN = "#PRODEF;CN://";
        public const string PRO_DEFINE_COMMENT_PREFIX_EN = "#PRODEF;EN://";
        public const string PRO_DEFINE_COMMENT_PREFIX = PRO_DEFINE_COMMENT_PREFIX_CN;
        public const string PRO_DEFINE_COMMENT_PREFIX_IND_CN = "#PRODEF;IC://";
        // ProXlUtils.ReadProBaseInfo and the tab's tools recognise the indicator blocks by the _CN prefixes alone,
        // so a block written in English carries the same prefix.
        public const string PRO_DEFINE_COMMENT_PREFIX_IND_EN = PRO_DEFINE_COMMENT_PREFIX_IND_CN;
        public const string PRO_DEFINE_TABLE_COMMENT_PREFIX_IND_CN = "#PRODEF;TC://";
        public const string PRO_DEFINE_TABLE_COMMENT_PREFIX_IND_EN = PRO_DEFINE_TABLE_COMMENT_PREFIX_IND_CN;

        public const string SERVER_BLANK_QUOTA_ID = "blank";
        public const string SERVER_FIXED_QUOTA_ID = "fixed_";
        public const string DEF_NULL_STR = "null";
        public const string SPC_SEPARATOR = ";";
        public const string EVRIVO_PARAM_SEPARATOR = ";";
        public const string DATE_FORMAT_STYLE_WITH_TM = "yyyyMMddHHmmss";
    }
}

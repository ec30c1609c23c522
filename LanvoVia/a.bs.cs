internal static partial class a
{
    /// <summary>
    /// 选项窗体与视图模型按名称取用的文本：控件名、中文原文（LangMan 的键）、格式、字体，以及导出位置/排序的代码值
    /// </summary>
    internal static partial class bs
    {
        /// <summary>
        /// 꽡 returns the empty string, not null.
        /// </summary>
        public static string 꽡() => "";
        public static string 꼵꼴() => "请输入空值填充内容";
        public static string 꼵꽕() => "simpleLabelItem1";
        public static string 꼵꽗() => "layoutControlItem2";
        public static string 꼺() => "layoutControlItem3";
        public static string 꼝() => "layoutControlItem4";
        public static string 꽜꼦() => "emptySpaceItem1";
        public static string 꼵껳() => "simpleLabelItem2";
        /// <summary>
        /// A font family name, not a control name.
        /// </summary>
        public static string 껶꼰() => "Tahoma";
        public static string 꽒껩() => "labelControl5";
        public static string 꽒껮() => "更新方式";
        /// <summary>
        /// 꼵꼼 and 껶꼳 return the same text, but as separate literals, so editing one leaves the
        /// other unchanged.
        /// </summary>
        public static string 꼵꼼() => "layoutControl1";
        public static string 껶꼳() => "layoutControl1";
        public static string 꽒꼸() => "dateEditStart";
        public static string 꽒꽟() => "dateEditStop";
        /// <summary>
        /// The two null-handling check box names are 꼵꽃 and 꼵꼭; the null-handling texts 꽒꼘, 꽒꼐 and
        /// 꽒꼛 are listed next to them.
        /// </summary>
        public static string 꼵꽃() => "checkEditNullsAsBlanks";
        public static string 꽒꼘() => "空值填充为";
        public static string 꼵꽂() => "checkEditRemainTitle";
        public static string 꽒꼐() => "空值显示为NA";
        /// <summary>
        /// Four radio button names appear: radioButton1, 2, 3 and 10. Each name method is listed
        /// just before a caption method; for example, 꽒꼑 comes before 꽒껲 (全量更新), and 꽒꽅 comes
        /// before 꽒꼾 (增量更新).
        /// </summary>
        public static string 꽒껴() => "radioButton3";
        public static string 꼵꼕() => "刷新时更新标题";
        public static string 꽒꽅() => "radioButton2";
        public static string 꽒꼾() => "增量更新";
        public static string 꽒꽆() => "labelControl3";
        public static string 꽒꽚() => "全量更新会重写整个数据块";
        public static string 꽒꼑() => "radioButton1";
        public static string 꽒껲() => "全量更新";
        public static string 꼵꼋() => "labelControl6";
        public static string 꽒꽐() => "空值设置";
        public static string 꼵꼭() => "checkEditNullsAsValues";
        public static string 꽒꼛() => "空值显示为空";
        public static string 꽒꽉() => "labelControl1";
        public static string 꽒꽀() => "刷新数据时是否同时更新指标标题";
        public static string 꽒꽇() => "labelControl4";
        public static string 꽒껸() => "标题设置";
        public static string 꽒꼏() => "radioButton10";
        public static string 껶꼵() => "刷新时不更新标题";
        public static string 꼵꼎() => "simpleButton4";
        public static string 꼵꼯() => "确定";
        /// <summary>
        /// A third date editor name, alongside dateEditStart and dateEditStop.
        /// </summary>
        public static string 꼵꽆() => "dateEditWeek";
        public static string 꼵꼣() => "layoutControlGroup1";
        public static string 꼍() => "layoutControlItem1";
        public static string 꽒꽂() => "emptySpaceItem2";
        public static string 꽒꼭() => "layoutControlItem5";
        public static string 꽒껽() => "layoutControlItem9";
        public static string 꽒꼨() => "layoutControlItem11";
        public static string 꽒꼍() => "layoutControlItem18";
        public static string 꽒꼝() => "layoutControlItem14";
        public static string 꽒껨() => "layoutControlItem15";
        public static string 꽒꽄() => "layoutControlItem19";
        public static string 꼵껨() => "layoutControlItem20";
        public static string 꽒껱() => "layoutControlItem7";
        public static string 꽒꼧() => "layoutControlItem12";
        public static string 꽒꼇() => "layoutControlItem13";
        public static string 꽒꼟() => "layoutControlItem16";
        public static string 꽒꼪() => "simpleSeparator1";
        public static string 꽌() => "layoutControlItem10";
        public static string 꼏꽊() => "simpleSeparator3";
        public static string 껿() => "填充内容";
        public static string 꽒꽗() => "layoutControlItem17";
        public static string 꼮() => "emptySpaceItem4";
        public static string 꽒껻() => "layoutControlItem6";
        public static string 꽒꼶() => "layoutControlItem23";
        public static string 꽒껵() => "layoutControlItem8";
        public static string 꼶() => "layoutControlItem24";
        /// <summary>
        /// The same skin name as StringPool.SkinName and StringTable.SkinName. Each is its own
        /// literal, so a change here does not carry over to them.
        /// </summary>
        public static string 껸() => "Office 2019 Colorful";
        /// <summary>
        /// The form's name, separate from its title 选项, which 꼏꽜 returns.
        /// </summary>
        public static string 꼏껶() => "SMMDateOption";
        public static string 꼏꽜() => "选项";
        public static string 꼵꽞() => "!";
        /// <summary>
        /// 꼚 and 꽋 return the digits as strings, so any comparison against them compares the text
        /// "0" and "1", not integers.
        /// </summary>
        public static string 꼚() => "0";
        public static string 꽋() => "1";
    }
}

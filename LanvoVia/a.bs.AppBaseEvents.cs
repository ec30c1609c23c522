internal static partial class a
{
    /// <summary>
    /// 打开工作簿时处理指标单元格（AppBaseEvents）按名称取用的文本：日志标签与消息、批注前缀与换行记号、
    /// 标题结尾、占位值（与功能区“清除公式”相同）、指标公式
    /// </summary>
    internal static partial class bs
    {
        public static string 껴() => "AppBaseEvents";
        public static string 꽣() => "打开工作簿：写回指标公式";
        public static string 껹() => "打开工作簿：清除指标公式";
        public static string 꼦() => "处理指标单元格失败：";
        /// <summary>
        /// This method and the six after it forward to App.Text.StringTable, so their values are
        /// whatever that class returns at the time of the call.
        /// </summary>
        public static string 껪() => App.Text.StringTable.CommentValuePrefix();
        public static string 꼩() => App.Text.StringTable.CommentValuePrefix2();
        public static string 껭() => App.Text.StringTable.CommentLineBreak();
        public static string 꼲() => App.Text.StringTable.NumberSuffix();
        public static string 껬() => App.Text.StringTable.TimeSuffix();
        public static string 꼿() => App.Text.StringTable.NumberPlaceholder();
        public static string 꼄() => App.Text.StringTable.TimePlaceholder();
        /// <summary>
        /// Starts with an equals sign, so when it is written as a cell's formula it calls
        /// GOSMMDATAPRO with no arguments.
        /// </summary>
        public static string 꼀() => "=GOSMMDATAPRO()";
    }
}

namespace JaldeRix.Commons
{
    /// <summary>
    /// 插件目录下的 JSON 文件路径（Utils 以 Basis.AddInDir + 路径 拼接）。
    /// </summary>
    public static class AppPathInfo
    {
        public const string PathJson = @"\Json\";
        public const string ApiFileName = "Api.json";
        public const string ApiFileNamePath = PathJson + ApiFileName;
        public const string ApiFileNameInit = PathJson + "Api.init.json";
    }
}

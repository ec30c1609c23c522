namespace IxmeBex.Support
{
    internal class ApiUrlsEVRIVO
    {
        private const string ApiHostCn = "https://datapro-api.vendor-cn.example";

        private const string ApiHostGlobal = "https://datapro-api.vendor-global.example";

        private const string ImageHostCn = "https://img.vendor-cn.example";

        private const string StaticHostGlobal = "https://static.vendor-global.example";

        private static string GetApiBase()
        {
            if (Basis._Lang == "zh_CN")
                return ApiHostCn;
            return ApiHostGlobal;
        }

        public static string GetUpgradeUrl()
        {
            return GetApiBase() + "/api/upgrade";
        }

        public static string GetDownloadBaseUrl()
        {
            if (Basis._Lang == "zh_CN")
                return ImageHostCn;
            return StaticHostGlobal;
        }
    }
}

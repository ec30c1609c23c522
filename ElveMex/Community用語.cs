/*
 * Shared vocabulary for folder names, ini keys, defined-name syntax and display labels. Each Data_
 * label has an English DataEn_ partner with the same suffix, except Data_時系列 and the two Data_期間
 * entries, which have only a Chinese form.
 */
namespace ElveMex
{
    /// <summary>
    /// Community版と共用の用語（フォルダ名、ini キー、名前定義の記号、表示名の LangMan キー）。
    /// </summary>
    public static class Community用語
    {
        public const string BaseDir = "EVRIVO";
        public const string CacheDirName = "ProCache";
        public const string Blank = "";
        public const string Key_User_ID = "UserID";

        public const string Data_方向 = "方向";
        public const string DataEn_方向 = "Direction";
        public const string Data_縦方向 = "纵向";
        public const string DataEn_縦方向 = "Vertical";
        public const string Data_横方向 = "横向";
        public const string DataEn_横方向 = "Horizontal";
        public const string Data_座標位置順 = "排序";
        public const string DataEn_座標位置順 = "Sort";
        public const string Data_時系列 = "时间序列";
        public const string Data_正順 = "正序";
        public const string DataEn_正順 = "Ascending";
        public const string Data_逆順 = "倒序";
        public const string DataEn_逆順 = "Descending";
        public const string Data_カラーグループ名 = "输出位置";
        public const string DataEn_カラーグループ名 = "Output";
        public const string Data_前に出す = "当前工作表";
        public const string DataEn_前に出す = "Current sheet";
        public const string Data_後に出す = "新工作表";
        public const string DataEn_後に出す = "New sheet";
        public const string Data_期間_triple = "至今";
        public const string Data_期間_single = "全部";

        /// <summary>
        /// LogUtil_Info and LogUtil_Warn are source tags, while the two entries after them are
        /// Chinese log message texts.
        /// </summary>
        public const string LogUtil_Info = "ProUtils";
        public const string LogUtil_Warn = "XlUtilsOld";
        public const string LogUtil_Error_Record_Fail = "写入名称定义失败";
        public const string LogUtil_Info_読み取り失敗 = "读取单元格地址失败";

        /// <summary>
        /// Pieces for building name texts and references; refersRowOne is an absolute A1-notation
        /// reference to cell A1.
        /// </summary>
        public const string column = "P";
        public const string node = "~";
        public const string eq = "$";
        public const string colon = ":";
        public const string refersRowOne = "$A$1";
    }
}

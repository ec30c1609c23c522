/*
 * Pro-only vocabulary: ini sections and keys, the upgrade folder and program name, the package
 * file name, and title-column ids with their captions. Each 列名_ constant aliases a ProSetting.表头
 * id. The plain constant with the same suffix aliases the matching 表头省略 caption, so both sides of
 * each pair follow whatever ProSetting defines.
 */
using GalmeDor;

namespace ElveMex
{
    /// <summary>
    /// Pro版専用の用語（ini セクション/キー、アップグレード先、タイトル列の ID と LangMan キー）。
    /// 列名_* は ProXlOperation が書く表頭 ID（ProSetting.表头*）と同じ値。
    /// </summary>
    public static class Pro専用用語
    {
        public const string PROV = "ProVersion";
        /// <summary>
        /// Tracks CONST.ADDIN_VERSION_SHOW at compile time.
        /// </summary>
        public const string DefaultDataVersion = CONST.ADDIN_VERSION_SHOW;
        public const string Section_Language = "Language";
        public const string Key_Lang_Ja_0_En_1 = "Lang";
        public const string Section_ProData = "ProData";
        public const string UpgradeDir = "Upgrade";
        public const string UpgradeExe = "IxmeBex.exe";
        public const string pkg_sqlite = "quota.db";

        public const string 列名_保存日 = ProSetting.表头指标名称;
        public const string 列名_最終更新日 = ProSetting.表头最新更新;
        public const string 列名_保存名 = ProSetting.表头单位;
        public const string 列名_後保存名 = ProSetting.表头频率;
        public const string 列名_タグ = ProSetting.表头来源;
        public const string 列名_バージョン = ProSetting.表头时间范围;
        public const string 列名_SAVEID = ProSetting.表头指标编号;

        public const string 保存日 = ProSetting.表头省略指标名称;
        public const string 最終更新日 = ProSetting.表头省略更新时间;
        public const string 保存名 = ProSetting.表头省略单位;
        public const string 後保存名 = ProSetting.表头省略频率;
        public const string タグ = ProSetting.表头省略来源;
        public const string バージョン = ProSetting.表头省略数据日期;
        public const string SAVEID = ProSetting.表头省略指标编号;
    }
}

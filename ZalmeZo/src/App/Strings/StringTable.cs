/*
 * Gives the repair tool's texts through numbered parameterless methods. Most return a fixed
 * literal. The four ping-host methods and the two IP echo bases first call HostSetting, which
 * reads appSettings and falls back to the built-in base; the host methods then keep only Uri.Host
 * of the result. Chinese and English texts sit in separate number ranges. In some ranges a fixed
 * offset gives the translation and in others it does not, as noted at each range.
 */
using System;
using System.Configuration;

namespace App.Strings
{
    /// <summary>
    /// The strings of the repair tool (first version). Hosts take an override from appSettings (the same keys
    /// as the add-in's UrlInfo); the constant is the default.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// Returns the appSettings value for key when it is neither null nor empty. A missing key
        /// makes AppSettings return null, so the method falls back to defaultHost. A value made
        /// only of spaces is not empty and is returned as it is.
        /// </summary>
        private static string HostSetting(string key, string defaultHost)
        {
            string host = ConfigurationManager.AppSettings[key];
            return !string.IsNullOrEmpty(host) ? host : defaultHost;
        }

        // Network test window: IP pattern (group 1 = IPv4), IP prefix/fallback, English window texts
        public static string GetString0() => @"(\d{1,3}(?:\.\d{1,3}){3})";
        /// <summary>
        /// The prefix for a shown address; GetString2 is the same prefix with a dash in place of an
        /// address.
        /// </summary>
        public static string GetString1() => "IP: ";
        public static string GetString2() => "IP: -";
        public static string GetString3() => "Network Test";
        public static string GetString4() => "Start";
        public static string GetString5() => "Close";
        // Network test steps, Chinese (6-19) and English (20-33)
        public static string GetString6() => "开始检测";
        public static string GetString7() => "Ping 成功";
        public static string GetString8() => "检测中";
        public static string GetString9() => "网络异常";
        public static string GetString10() => "失败";
        public static string GetString11() => "请检查网络设置";
        public static string GetString12() => "检测完成";
        public static string GetString13() => "成功";
        public static string GetString14() => "Ping 无响应";
        public static string GetString15() => "Ping 出错";
        public static string GetString16() => "正在检测平台连接";
        public static string GetString17() => "正在检测数据接口连接";
        public static string GetString18() => "正在通过 POST 获取本机 IP";
        public static string GetString19() => "正在通过 GET 获取本机 IP";
        /// <summary>
        /// GetString6 to 8 and GetString16 to 19 translate as index plus 14, but the rest do not: 9
        /// (网络异常) is 24, 10 (失败) is 27, 11 is 23, 12 is 32, 13 is 33, 14 is 25 and 15 is 26.
        /// </summary>
        public static string GetString20() => "Start test";
        public static string GetString21() => "Ping succeeded";
        public static string GetString22() => "Testing";
        public static string GetString23() => "Please check the network settings";
        public static string GetString24() => "Network error";
        public static string GetString25() => "Ping got no reply";
        public static string GetString26() => "Ping error";
        public static string GetString27() => "Failed";
        public static string GetString28() => "Testing the platform connection";
        public static string GetString29() => "Testing the data API connection";
        public static string GetString30() => "Getting the local IP by POST";
        public static string GetString31() => "Getting the local IP by GET";
        public static string GetString32() => "Test finished";
        public static string GetString33() => "Succeeded";
        // Status values (also the English "normal" text) and the App.xaml resource keys
        public static string GetString35() => "Normal";
        /// <summary>
        /// Error completes the status values, together with Normal (GetString35) and Warning
        /// (GetString107).
        /// </summary>
        public static string GetString36() => "Error";
        /// <summary>
        /// Each status has a geometry key and a brush key that share a prefix: Passed, NeedFix or
        /// Warn.
        /// </summary>
        public static string GetString37() => "PassedGeometry";
        public static string GetString38() => "NeedFixGeometry";
        public static string GetString39() => "WarnGeometry";
        public static string GetString40() => "PassedBrush";
        public static string GetString41() => "NeedFixBrush";
        public static string GetString42() => "WarnBrush";
        // appSettings language key and its values; mutex and process name (= the exe name)
        public static string GetString43() => "language";
        public static string GetString50() => "ZalmeZo";
        public static string GetString53() => "EN";
        public static string GetString57() => "CN";
        /// <summary>
        /// These Chinese texts have their English forms elsewhere: GetString54 is GetString104,
        /// GetString55 is GetString109, and GetString56 is GetString106.
        /// </summary>
        public static string GetString54() => "插件未激活，无法修复";
        public static string GetString55() => "提示";
        public static string GetString56() => "正在修复，请稍候...";
        // Main window, English (58-75) and Chinese (76-93)
        public static string GetString58() => "DataPro Repair Tool";
        public static string GetString59() => "DataPro Add-in Diagnostics";
        public static string GetString60() => "Checks what the Excel add-in needs to run";
        public static string GetString61() => "Restart Excel after a repair";
        public static string GetString62() => "Repair";
        public static string GetString63() => "Check again";
        public static string GetString64() => "Operating system";
        public static string GetString65() => "Platform";
        public static string GetString66() => "User";
        public static string GetString67() => "Add-in version";
        public static string GetString68() => "Office";
        public static string GetString69() => "Report";
        public static string GetString70() => "Network test";
        public static string GetString71() => "Installation";
        public static string GetString72() => "Actions";
        public static string GetString73() => "Checks";
        public static string GetString74() => "Feedback";
        public static string GetString75() => "Checking, please wait...";
        /// <summary>
        /// Each Chinese text in this range translates the English text 18 numbers earlier; for
        /// example, GetString80 修复 is GetString62 Repair. GetString86 repeats Office unchanged.
        /// </summary>
        public static string GetString76() => "DataPro 修复工具";
        public static string GetString77() => "DataPro 插件诊断";
        public static string GetString78() => "检测 Excel 插件运行所需的环境";
        public static string GetString79() => "修复后请重新启动 Excel";
        public static string GetString80() => "修复";
        public static string GetString81() => "重新检测";
        public static string GetString82() => "操作系统";
        public static string GetString83() => "平台";
        public static string GetString84() => "用户";
        public static string GetString85() => "插件版本";
        public static string GetString86() => "Office";
        public static string GetString87() => "报告";
        public static string GetString88() => "网络检测";
        public static string GetString89() => "安装状态";
        public static string GetString90() => "操作";
        public static string GetString91() => "检测项";
        public static string GetString92() => "反馈";
        public static string GetString93() => "正在检测，请稍候...";
        // Main window messages, Chinese (94-102) and English (103-112; 107 is also the warning status)
        public static string GetString94() => "检测完成";
        /// <summary>
        /// The English partners of this range are not at a fixed offset. 94 is 103, 95 is 105, 99
        /// is 111, 100 is 108, 101 is 110 and 102 is 112. GetString98 正常 is GetString35 Normal, and
        /// GetString97 失败 is GetString27 Failed. GetString96 has no English counterpart in this
        /// class.
        /// </summary>
        public static string GetString95() => "修复完成";
        public static string GetString96() => "未检测到";
        public static string GetString97() => "失败";
        public static string GetString98() => "正常";
        public static string GetString99() => "权限不足，请以管理员身份运行";
        public static string GetString100() => "未安装插件";
        public static string GetString101() => "插件组件缺失";
        public static string GetString102() => "插件已被 Excel 禁用";
        public static string GetString103() => "Check finished";
        public static string GetString104() => "The add-in is not activated and cannot be repaired";
        public static string GetString105() => "Repair finished";
        public static string GetString106() => "Repairing, please wait...";
        public static string GetString107() => "Warning";
        public static string GetString108() => "Add-in not installed";
        public static string GetString109() => "Tip";
        public static string GetString110() => "Add-in component missing";
        public static string GetString111() => "Permission denied, please run as administrator";
        public static string GetString112() => "The add-in is disabled by Excel";
        public static string GetString114() => "; ";
        // Hosts pinged: English platform/data API (115/116), Chinese (117/118)
        public static string GetString115() => new Uri(HostSetting("hostDataEn", "https://platform.intl-portal.example")).Host;
        /// <summary>
        /// Takes the host of the English IP echo base from GetString247, so the hostLoginEn
        /// override also changes the pinged host. As with the other host methods, new Uri needs an
        /// absolute URI and throws UriFormatException otherwise, and the scheme, port and path are
        /// dropped.
        /// </summary>
        public static string GetString116() => new Uri(GetString247()).Host;
        /// <summary>
        /// The Chinese platform host, read from hostData and reduced to its host name.
        /// </summary>
        public static string GetString117() => new Uri(HostSetting("hostData", "https://platform.cn-portal.example")).Host;
        public static string GetString118() => new Uri(GetString246()).Host;
        // Resource names in ZalmeZo.PictureKit1.pub_PictureUtility
        public static string GetString119() => "Logo";
        public static string GetString120() => "WarningImage";
        public static string GetString121() => "ErrorImage";
        public static string GetString122() => "TitleSuffix";
        public static string GetString123() => "SuccessImage";
        // Log file parts, ini default and section (the section the upgrade program writes in AddInVer.ini)
        public static string GetString124() => "ZalmeZo_";
        /// <summary>
        /// Eight digits with no separators, so daily log names sort by date as text.
        /// </summary>
        public static string GetString125() => "yyyyMMdd";
        public static string GetString126() => ".log";
        /// <summary>
        /// Uses a 24-hour clock; GetString250 holds the same pattern as its own literal.
        /// </summary>
        public static string GetString127() => "yyyy-MM-dd HH:mm:ss";
        public static string GetString128() => " [";
        public static string GetString129() => "]";
        public static string GetString130() => "----------------------------------------";
        /// <summary>
        /// A relative folder with a trailing backslash, so a file name can follow it directly.
        /// </summary>
        public static string GetString131() => "Logs\\";
        public static string GetString132() => "";
        public static string GetString134() => "软件版本";
        // Ping result format and separators
        public static string GetString244() => " ({0})";
        /// <summary>
        /// GetString245 has a space after the colon; GetString251 does not.
        /// </summary>
        public static string GetString245() => ": ";
        public static string GetString251() => ":";
        // IP echo API: Chinese/English base, path, form field, time format, query prefix
        public static string GetString246() => HostSetting("hostLogin", "https://datapro-api.cn-portal.example");
        /// <summary>
        /// hostLoginEn overrides this base. GetString116 takes its host, so the echo API and the
        /// pinged English data host are always the same host.
        /// </summary>
        public static string GetString247() => HostSetting("hostLoginEn", "https://datapro-api.intl-portal.example");
        public static string GetString248() => "/api/ip";
        public static string GetString249() => "time";
        public static string GetString250() => "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Uses the same name as the form field GetString249, so a GET request names the time value
        /// the same way the POST form does.
        /// </summary>
        public static string GetString252() => "?time=";
    }
}

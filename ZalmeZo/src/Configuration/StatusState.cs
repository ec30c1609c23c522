/*
 * Declares a group of status fields with their starting values and a parameterless constructor.
 * The fields cover Excel versions, repair controls, colours and status strings, along with online,
 * activation and install flags and a repair count. Most fields are static and shared across
 * instances, while hasNet and activeAddinPath belong to each instance.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Configuration
{
    internal class StatusState
    {
        private static List<string> installedExcelVersions;
        private bool hasNet;
        private static Dictionary<string, WordSize> totelRepairActionsControlDic;
        private string activeAddinPath = string.Empty;
        public StatusState()
        {

        }
        /// <summary>
        /// These RGB triples are the same ones MainWindow defines for its status colours.
        /// </summary>
        private static Color colorOfGreen = Color.FromRgb(0x41, 0xC2, 0x95);
        private static Color colorOfRed = Color.FromRgb(0xFF, 0x45, 0x00);
        private static Color colorOfError = Color.FromRgb(0xFF, 0xAA, 0x78);
        // 主页面新增三种状态参数
        // 操作系统、Office版本和账户状态
        private readonly static string xboxSubscriptionCount = string.Empty;
        private static string osStatus = string.Empty;
        private static string officeStatus = string.Empty;
        private static string accountStatus = string.Empty;
        private static string addinStatus = string.Empty;
        private static bool isActivatedResult = false;
        private static bool isOfficeInstalled = false;
        private static bool isOnline = false;
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        private static int taskRepairCount = -1;
    }
}

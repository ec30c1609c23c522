/*
 * Decides whether a saved definition needs migrating to the running data version. When it does,
 * every quota entry is flagged for checking and the definition is restamped with the current
 * version. upgradeCheck compares versions as three numeric dot-separated parts and yields 1, -1 or
 * 0. Malformed or unparsable versions compare as equal, so they never trigger the migration.
 */
using GalmeDor;
using EvroRel;
using BrabeLia;
using System;

namespace ElveMex
{
    public class ProDefUpgrade
    {
        /// <summary>
        /// Current data version that definitions are migrated to.
        /// </summary>
        private string version { get; set; } = string.Empty;

        /// <summary>
        /// 有特征数据记录的修改版本
        /// </summary>
        private const string featuresModifyVers = "1.0.6";

        /// <summary>
        /// 最新保存版本
        /// </summary>
        private const string recentSaveVers = "1.2.1";

        public ProDefUpgrade(string version)
        {
            this.version = version;
        }

        /// <summary>
        /// Returns false only when either version is empty. In every other case it returns true,
        /// whether or not the migration ran. A null src throws when its dataVersion is read.
        /// </summary>
        public bool upgrade(ProDefine src)
        {
            if (string.IsNullOrEmpty(version) || string.IsNullOrEmpty(src.dataVersion))
            {
                return false;
            }

            // Example with current version "1.3.0" and dataVersion "1.1.5": upgradeCheck gives 1
            // and then -1, so the migration runs. With dataVersion "1.3.0", the first check gives
            // 0 and nothing happens.
            if (upgradeCheck(version, src.dataVersion) > 0 && upgradeCheck(src.dataVersion, recentSaveVers) <= 0)
            {
                upgradeProcess(src);
            }
            return true;
        }

        private int upgradeCheck(string sourceVer, string targetVer)
        {
            try
            {
                // Case and surrounding spaces are ignored, and strings that are textually equal
                // return 0 without being parsed.
                if (sourceVer.ToLower().Trim() != targetVer.ToLower().Trim())
                {
                    int comparison = 0;
                    string[] sourceArr = sourceVer.ToLower().Trim().Split('.');
                    string[] targetArr = targetVer.ToLower().Trim().Split('.');
                    // Only three-part versions are compared; "1.2" against "1.2.0" leaves
                    // comparison at 0 and counts as equal.
                    if (sourceArr.Length == 3 && targetArr.Length == 3)
                    {
                        // Parts are compared as integers, so "1.10.0" is greater than "1.9.0", and
                        // "1.02.0" counts as equal to "1.2.0".
                        int sourceMajor = int.Parse(sourceArr[0]);
                        int targetMajor = int.Parse(targetArr[0]);
                        if (sourceMajor > targetMajor)
                        {
                            comparison = 1;
                        }
                        else if (sourceMajor < targetMajor)
                        {
                            comparison = -1;
                        }
                        else
                        {
                            int sourceMinor = int.Parse(sourceArr[1]);
                            int targetMinor = int.Parse(targetArr[1]);
                            if (sourceMinor > targetMinor)
                            {
                                comparison = 1;
                            }
                            else if (sourceMinor < targetMinor)
                            {
                                comparison = -1;
                            }
                            else
                            {
                               int sourcePatch = int.Parse(sourceArr[2]);
                                int targetPatch = int.Parse(targetArr[2]);
                                if (sourcePatch > targetPatch)
                                {
                                    comparison = 1;
                                }
                                else if (sourcePatch < targetPatch)
                                {
                                    comparison = -1;
                                }
                            }
                        }
                    }
                    return comparison;
                }
                return 0;
            }
            catch(Exception ex)
            {
                // A part that int.Parse rejects, such as "1.2.a", is logged and treated as equal
                // (0).
                LogUtil.Error(Rijndael.EvrivoDecrypt("QaA2YfIK7wsZEqQhz95k+Q=="), string.Format(Rijndael.EvrivoDecrypt("zKgRI88cJjahIydYm9BzqirWvXqrPOSivSsV0Zam2nVmXVl5p3XPReumqu7aKiWHH1nJZatlOXRmabC53CDA/g=="), sourceVer, targetVer), ex);
                return 0;
            }

        }

        private void upgradeProcess(ProDefine src)
        {
            LogUtil.Info(Rijndael.EvrivoDecrypt("QaA2YfIK7wsZEqQhz95k+Q=="), string.Format(Rijndael.EvrivoDecrypt("0/xwkGehhcl7EwrFCYi1oAu3CKTAdGb594YIqoZPVGiH3VVpJUSPBDNXLNnPAQt5"), src.dataVersion, version));
            // src.quotaInfo must be non-null here, because foreach over null throws, and that
            // exception is not caught in this class.
            foreach (var item in src.quotaInfo)
            {
                item.checkState = true;
            }
            // Restamping the version makes a later upgrade call compare equal, so the flags are
            // not set again.
            src.dataVersion = version;
        }
    }
}

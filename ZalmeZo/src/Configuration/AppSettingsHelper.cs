/*
 * Reads and writes appSettings entries in the executable's configuration file. The language
 * setting is one fixed key from the string table, and the general WriteSetting method handles it.
 * A write saves the file and then refreshes the cached section, so a later read in the same
 * process sees the new value.
 */
using System.Configuration;

using static App.Strings.StringTable;

namespace Configuration
{
    public class AppSettingsHelper
    {
        /// <summary>
        /// 设置language设置
        /// language：设置语言
        /// </summary>
        /// <param name="value"></param>
        public static void WriteDefaultSetting(string value)
        {
            WriteSetting(GetString43(), value);
        }

        /// <summary>
        /// 读取language设置
        /// </summary>
        /// <returns></returns>
        public static string ReadDefaultSetting()
        {
            // If the key is missing, the indexer returns null and ToString throws a
            // NullReferenceException.
            return ConfigurationManager.AppSettings[GetString43()].ToString();
        }

        /// <summary>
        /// 新增或修改AppSetting中配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void WriteSetting(string key, string value)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationCollection KeyVal = config.AppSettings.Settings;
            // Adds the key when it is absent and otherwise overwrites its value, so repeated
            // writes never create duplicates.
            if (KeyVal[key] == null)
                KeyVal.Add(key, value);
            else
                KeyVal[key].Value = value;

            // Only modified settings are written back to the file.
            config.Save(ConfigurationSaveMode.Modified);

            // Without this refresh, ConfigurationManager.AppSettings would keep returning the
            // value cached before the save.
            ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
        }
    }
}

/*
 * Reads and writes two JSON option files in the folder formed from the local application data
 * path, IniConfig.EVRIVOFolderName and IniConfig.IniConfigFolder. Nothing is cached. Every Current
 * or CurrentDataConf access rereads its file and falls back to CreateDefault when the file is
 * missing. Changes therefore take effect only once Save has written them.
 */
using Newtonsoft.Json;
using GalmeDor;
using BrabeLia;
using System;
using System.IO;

namespace ElveMex
{
    /// <summary>
    /// 本地选项（代理、空值、日期等）保存在 %LOCALAPPDATA%\Addin.EVRIVO.DataPro\Config 下的 JSON 文件
    /// </summary>
    public class ProLocalConfigService
    {
        public static readonly ProLocalConfigService LocalConfig = new ProLocalConfigService();

        public const string ConfigFile = "LocalConfig.json";
        public const string DataConfigFile = "LocalDataConfig.json";

        private static string FullName(string file)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), IniConfig.EVRIVOFolderName, IniConfig.IniConfigFolder, file);
        }

        public ProLocalConfig Current
        {
            get
            {
                // A file holding the JSON literal null also deserialises to null and gets
                // defaults; Normalize runs on every read, but its result is not written back.
                var config = Load<ProLocalConfig>(ConfigFile) ?? ProLocalConfig.CreateDefault();
                config.Normalize();
                return config;
            }
        }

        public ProLocalDataConfig CurrentDataConf => Load<ProLocalDataConfig>(DataConfigFile) ?? ProLocalDataConfig.CreateDefault();

        public void Save(ProLocalConfig config) => Write(ConfigFile, config);

        public void Save(ProLocalDataConfig config) => Write(DataConfigFile, config);

        public void ResetLocalConf()
        {
            // File.Delete does not throw when the file is absent, so a reset also works before any
            // option has been saved.
            File.Delete(FullName(ConfigFile));
            File.Delete(FullName(DataConfigFile));
        }

        private static T Load<T>(string file) where T : class
        {
            var path = FullName(file);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;
        }

        private static void Write(string file, object config)
        {
            var path = FullName(file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(config, Formatting.Indented));
        }
    }
}

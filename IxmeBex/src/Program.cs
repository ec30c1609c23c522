using IxmeBex.Support;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace IxmeBex
{
    /// <summary>
    /// The upgrade program. The add-in (RunUpgrade) starts it from the add-in folder with
    /// "&lt;version&gt; &lt;language&gt;", e.g. "123 zh_CN" or "123 en_US" (UpgradeArgsFormat / UpgradeArgsFormatEnglish).
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Base address of the upgrade packages.
        /// </summary>
        public static string UpDataUrl;

        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 1)
                Basis._Lang = args[1];
            UpDataUrl = ApiUrlsEVRIVO.GetDownloadBaseUrl();
            if (!Upgrade(args[0], AppDomain.CurrentDomain.BaseDirectory))
                Application.Run(new EVRIVOFailGetUpgrade());
        }

        /// <summary>
        /// Asks the server whether version needs an update; if so downloads and checks the package, puts its dll
        /// into addInDir and writes the new version to AddInVer.ini.
        /// </summary>
        private static bool Upgrade(string version, string addInDir)
        {
            try
            {
                string json = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(ApiUrlsEVRIVO.GetUpgradeUrl() + "?version=" + version);
                ActionResultEVRIVO<UpgradeInfo> result = JsonConvert.DeserializeObject<ActionResultEVRIVO<UpgradeInfo>>(json);
                if (result.Code != 0 && result.Code != 200 || result.Data == null)
                    return false;
                if (!result.Data.NeedUpdate)
                    return true;
                File_Info file = result.Data.FileInfo;
                string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                if (!DownLoad.DownloadFileAsync(tempFolder, file).Result)
                    return false;
                // UnzipFile's File.Move does not overwrite, so the old dll goes first.
                File.Delete(Path.Combine(addInDir, file.FileName.Replace(".exe", ".dll")));
                return DownLoad.UnzipFile(addInDir, tempFolder, file) && IniHelper.WriteAddInVer("ProVersion", file.Version);
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error("Upgrade", ex);
                return false;
            }
        }
    }
}

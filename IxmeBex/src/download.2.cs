/*
 * Downloads an update file described by a File_Info from Program.UpDataUrl into a temp folder and
 * verifies it against its expected MD5. It also unpacks a ".zipo" archive already in the temp
 * folder and moves the dll inside it into a final folder. Both methods first use IsInsideFolder to
 * check that each built path resolves inside its base folder. Any failure is logged and returned
 * as false rather than thrown.
 */
using Flurl.Http;
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;

namespace IxmeBex
{
    public class download
    {
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="pathtemp"></param>
        /// <param name="upfile"></param>
        /// <returns></returns>
        internal static bool downFile(string pathtemp, File_Info upfile)
        {
            try
            {
                // Rejects a FileName such as "..\x.dll" whose combined path resolves outside
                // pathtemp before anything is downloaded.
                if (!IsInsideFolder(pathtemp, Path.Combine(pathtemp, upfile.FileName)))
                {
                    LogUtil.writeLog("下载更新", string.Format("【{0}】文件路径无效", upfile.FileName));
                    return false;
                }
                // The URL is UpDataUrl/SubUrl/FileName, and .Result blocks until the file is saved
                // under pathtemp. The returned local path is then hashed.
                string text = md5Helper.GetMD5HashFromFile((Program.UpDataUrl + "/" + upfile.SubUrl + "/" + upfile.FileName).DownloadFileAsync(pathtemp, upfile.FileName, 4096, HttpCompletionOption.ResponseHeadersRead, default(CancellationToken)).Result);
                // Both sides are lower-cased, so an upper-case hex FileHash still matches the
                // helper's lower-case output.
                if (upfile.FileHash.ToLower() != text.ToLower())
                {
                    LogUtil.writeLog("下载更新", string.Format("【{0}】md5不一致", upfile.FileName));
                    return false;
                }
            }
            catch (Exception e)
            {
                // Network, IO and hash errors all end here, surfacing through .Result as an
                // AggregateException, and are logged with the URL, folder and name.
                LogUtil.writeLog("下载更新", string.Format("更新地址{0}保存地址{1}文件名{2}", Program.UpDataUrl, pathtemp, upfile.FileName), e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 解压zipo文件
        /// </summary>
        /// <param name="finalFolder"></param>
        /// <param name="tempFolder"></param>
        /// <param name="upfile"></param>
        public static bool UnzipFile(string finalFolder, string tempFolder, File_Info upfile)
        {
            try
            {
                // "a.zipo" yields "a.dll", which the archive must hold at its root so that it
                // lands in tempFolder/App.
                string sDllFileName = upfile.FileName.Replace(".zipo", ".dll");

                string sNewFile = Path.Combine(finalFolder, sDllFileName);
                string sZipFile = Path.Combine(tempFolder, upfile.FileName);

                string sTempAppDllFile = Path.Combine(tempFolder, "App", sDllFileName);
                string sTemp = Path.Combine(tempFolder, "App");

                if (!IsInsideFolder(finalFolder, sNewFile) || !IsInsideFolder(tempFolder, sZipFile) || !IsInsideFolder(sTemp, sTempAppDllFile))
                {
                    LogUtil.writeLog("下载更新zippo", string.Format("【{0}】文件路径无效", upfile.FileName));
                    return false;
                }

                // Extraction throws if an entry already exists in App, and the catch turns that
                // into false.
                ZipFile.ExtractToDirectory(sZipFile, sTemp);

                // Existence is checked up to three times in a row. If the dll is still missing,
                // File.Move throws and the method returns false.
                int downcount = 1;
                bool exist = false;
                do
                {
                    exist = File.Exists(sTempAppDllFile);
                    downcount++;

                } while (!exist && downcount <= 3);
                LogUtil.writeLog("处理原文件","oldfile");

                // Throws if sNewFile already exists in finalFolder.
                File.Move(sTempAppDllFile, sNewFile);
            }
            catch (Exception e)
            {
                LogUtil.writeLog("下载更新zippo", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares full paths by case-insensitive prefix. The appended separator keeps "C:\app2\x"
        /// from counting as inside "C:\app". A null or empty folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}

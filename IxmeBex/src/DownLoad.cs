/*
 * Downloads an update file over HTTP into a local folder, reports progress, checks its MD5 against
 * the expected hash, and unpacks a zip package to move one library into place. DownloadFileAsync
 * builds the URL from the configured download base, SubUrl and FileName, then streams the body to
 * disk in 81,920-byte chunks and reports a new DownloadProgress after each chunk. UnzipFile
 * expects that package in the temp folder. Both methods build every file path through
 * CombineInFolder and turn any exception into a logged false.
 */
using EvroRel;
using IxmeBex.Support;
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace IxmeBex
{
    public class DownloadProgress
    {
        private long bytesReceived;

        private long? totalBytes;

        public long BytesReceived
        {
            get
            {
                return this.bytesReceived;
            }
            set
            {
                this.bytesReceived = value;
            }
        }

        public long? TotalBytes
        {
            get
            {
                return this.totalBytes;
            }
            set
            {
                this.totalBytes = value;
            }
        }

        /// <summary>
        /// Whole-number percentage truncated toward zero, or -1 when the total is unknown or not
        /// positive. For example, 512 of 2048 bytes gives 51200 / 2048 = 25.
        /// </summary>
        public int Percent
        {
            get
            {
                if (!this.TotalBytes.HasValue || this.TotalBytes.Value <= 0L)
                    return -1;
                return (int)(this.BytesReceived * 100L / this.TotalBytes.Value);
            }
        }
    }

    public class DownLoad
    {
        private static readonly HttpClient httpClient = new HttpClient
        {
            Timeout = TimeSpan.FromMinutes(30.0)
        };

        internal static async Task<bool> DownloadFileAsync(
            string localSaveFolder,
            File_Info file,
            IProgress<DownloadProgress> progress = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                string baseUrl = ApiUrlsEVRIVO.GetDownloadBaseUrl().TrimEnd('/');
                // For example, a base ending in '/', SubUrl "/pkg/v2/" and FileName "a.zip" give
                // base/pkg/v2/a.zip with single slashes; a null SubUrl throws here and ends in the
                // catch.
                string fileUrl = string.Format("{0}/{1}/{2}", baseUrl, file.SubUrl.Trim('/'), file.FileName);
                string savePath = DownLoad.CombineInFolder(localSaveFolder, file.FileName);
                Directory.CreateDirectory(localSaveFolder);
                // ResponseHeadersRead returns once the headers arrive, so the body is streamed to
                // disk rather than buffered in memory first.
                using (HttpResponseMessage response = await DownLoad.httpClient.GetAsync(fileUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
                {
                    response.EnsureSuccessStatusCode();
                    long? totalBytes = response.Content.Headers.ContentLength;
                    using (Stream stream = await response.Content.ReadAsStreamAsync())
                    {
                        using (FileStream fs = new FileStream(savePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            byte[] buffer = new byte[81920];
                            long bytesReceived = 0L;
                            int bytesRead;
                            while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                            {
                                await fs.WriteAsync(buffer, 0, bytesRead, cancellationToken);
                                bytesReceived += bytesRead;
                                if (progress != null)
                                {
                                    progress.Report(new DownloadProgress
                                    {
                                        BytesReceived = bytesReceived,
                                        TotalBytes = totalBytes
                                    });
                                }
                            }
                        }
                    }
                }
                // Runs after the using blocks have closed the file, so the hash covers every
                // written byte.
                string downloadedHash = MD5Util.GetMD5HashFromFile(savePath);
                // The case-insensitive comparison lets an upper-case hex hash match the lower-case
                // hex that GetMD5HashFromFile returns.
                if (!string.Equals(file.FileHash, downloadedHash, StringComparison.OrdinalIgnoreCase))
                {
                    LogUtil.Warn("뱌", string.Format("文件 {0} MD5 校验失败", file.FileName));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Cancellation, HTTP, IO and path-check failures all land here and are reported
                // only as false.
                LogUtil.Warn("백", string.Format("从接口地址{0}下载文件 {1}/{2} 发生异常", ApiUrlsEVRIVO.GetDownloadBaseUrl(), localSaveFolder, file.FileName) + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Extracts the package named by upfile.FileName from tempFolder into its 构建文件 subfolder,
        /// then moves the library named FileName with every ".exe" replaced by ".dll" into
        /// finalFolder; for example, Tool.exe yields Tool.dll.
        /// </summary>
        public static bool UnzipFile(string finalFolder, string tempFolder, File_Info upfile)
        {
            try
            {
                string dllFileName = upfile.FileName.Replace(".exe", ".dll"); ;

                string installedDllPath = DownLoad.CombineInFolder(finalFolder, dllFileName);
                string packagePath = DownLoad.CombineInFolder(tempFolder, upfile.FileName);
                string unZipFilePath = DownLoad.CombineInFolder(Path.Combine(tempFolder, "构建文件"), dllFileName);
                string unzipFolder = Path.Combine(tempFolder, "构建文件");
                // Throws if an entry already exists in the 构建文件 folder, so an earlier extraction
                // left there makes the call return false.
                ZipFile.ExtractToDirectory(packagePath, unzipFolder);
                int attempt = 1;
                bool unzipped = false;
                do
                {
                    unzipped = File.Exists(unZipFilePath);
                    attempt++;
                }
                while (attempt <= 3 && !unzipped);
                LogUtil.Info("뱌", "解压升级文件并且移动文件完成");
                // Move throws if the extracted library is missing or already exists in
                // finalFolder, and the catch turns that into false.
                File.Move(unZipFilePath, installedDllPath);
            }
            catch (Exception ex)
            {
                LogUtil.Warn("뱴", ex.ToString());
                return false;
            }
            return true;
        }

        private static string CombineInFolder(string folder, string fileName)
        {
            string combined = Path.Combine(folder, fileName);
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(combined).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException(string.Format("File name {0} is outside of folder {1}", fileName, folder));
            return combined;
        }
    }
}

/*
 * Stores one JSON value per cache name as a compressed text file under the user's
 * LocalApplicationData folder, and reads it back. CachInfoWithThread serializes and compresses the
 * value on a background thread. While it writes, it holds a separate marker file open. QueryInfo
 * returns default(T) as long as that marker exists; otherwise it deserializes the data file if one
 * is present. Writers for the same cache name are serialized by a static lock that all instances
 * share, while QueryInfo and ClearCache take no lock and rely only on the marker.
 */
using Newtonsoft.Json;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace ElveMex
{
    /// <summary>
    ///  通用查询缓存
    /// </summary>
    public class ProCacheCommJs
    {
        /// <summary>
        /// Cache name for this instance; it is set once by InitFile and becomes the last segment of
        /// both the data path and the marker path.
        /// </summary>
        private string chFile;
        /// <summary>
        /// Static, so two instances built with the same cache name share one lock object and their
        /// background writes run one at a time.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> fileLocks = new ConcurrentDictionary<string, object>();
        private string cacheFolderName = Rijndael.EvrivoDecrypt("XLIET9wBjdfy6afdsJsIEA==");
        /// <summary>
        /// Age limit used by CheckAndDeleteCacheFile: a file last written more than one minute ago
        /// is deleted.
        /// </summary>
        private static readonly TimeSpan checkCacheFileInterval = TimeSpan.FromMinutes(1);

        public ProCacheCommJs(string chFile)
        {
            // Creates the base cache folder before anything else, so later writes only need to
            // create subfolders that come from chFile itself.
            InitFile(chFile);
        }

        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <returns></returns>
        public T QueryInfo<T>()
        {
            // FileExsist is true when no marker file exists, so a read during a background write
            // yields default(T) instead of a half-written file.
            if (!FileExsist(this.chFile))
            {
                return default(T);
            }

            string absPath = GenAbsPathName(this.chFile);
            if (File.Exists(absPath))
            {
                // Reverses the write path: the file is read, decompressed and then parsed into T.
                return JsonConvert.DeserializeObject<T>(StrCompress.DecompressString(File.ReadAllText(absPath)));
            }

            return default(T);
        }

        /// <summary>
        /// 后台线程写入缓存：写入期间标记文件存在，QueryInfo 返回默认值
        /// </summary>
        public void CachInfoWithThread<T>(T info)
        {
            // The thread works on this captured name and builds both paths from it.
            string chFileName = this.chFile;
            new Thread(() =>
            {
                // The lock makes writes for one name run one at a time, but it does not fix which
                // of two queued writes lands last.
                lock (fileLocks.GetOrAdd(chFileName, _ => new object()))
                {
                    string markFile = GenAbsFileName(chFileName);
                    try
                    {
                        // Creates the directory of the data file, including any subfolders in
                        // chFile, before the marker or the data file is opened.
                        Directory.CreateDirectory(Path.GetDirectoryName(GenAbsPathName(chFileName)));
                        // The marker stays open for the whole write, and QueryInfo treats its
                        // existence as a sign that a write is in progress.
                        using (File.Open(markFile, FileMode.OpenOrCreate))
                        {
                            File.WriteAllText(GenAbsPathName(chFileName), StrCompress.CompressString(JsonConvert.SerializeObject(info)));
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtil.Error("CachInfoWithThread", chFileName, ex);
                    }
                    finally
                    {
                        // Runs on success and on failure, so a failed write does not leave a
                        // marker that would hide the cache from QueryInfo.
                        File.Delete(markFile);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void ClearCache()
        {
            try
            {
                string absPath = GenAbsPathName(this.chFile);
                if (File.Exists(absPath))
                {
                    // Truncates the data file rather than deleting it, so it still exists but
                    // holds no content.
                    File.WriteAllText(absPath, "");
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("ClearCache", Rijndael.EvrivoDecrypt("VgVhDNDRV5PsaxzyP9y2q7zjVLWcNXayNvzJl/fqWfM="), ex);
            }
        }

        /// <summary>
        /// 按文件修改时间清除过期数据文件
        /// </summary>
        /// <param name="fileName"></param>
        private static void CheckAndDeleteCacheFile(string fileName)
        {

            if (!File.Exists(fileName)) return;

            try
            {
                // Compared in UTC: a file written 90 seconds ago is deleted, and one written 30
                // seconds ago is kept.
                if (DateTime.UtcNow - File.GetLastWriteTimeUtc(fileName) > checkCacheFileInterval)
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Warn("TryDeleteFile", Rijndael.EvrivoDecrypt("rjj/m9UqLBvHCU2fCvUnsPPzo2E8+UrHQXPDr3BA6yM=") + ex.Message);
            }
        }

        /// <summary>
        /// 尝试删除文件，失败时重试
        /// </summary>
        /// <param name="fileName"></param>
        private static void TryDeleteFile(string fileName)
        {
            if (!File.Exists(fileName)) return;

            const int maxRetries = 3;
            const int delayMs = 1000;
            // At most three attempts with a one-second pause after each of the first two failures.
            // Only IOException is retried; other exceptions propagate to the caller.
            for (int i = 0; i < maxRetries; i++)
            {
                try
                {
                    File.Delete(fileName);
                    break;
                }
                catch (IOException ex)
                {
                    if (i == maxRetries - 1)
                    {
                        LogUtil.Warn("TryDeleteFile", Rijndael.EvrivoDecrypt("rjj/m9UqLBvHCU2fCvUnsJpt5IqrymmrEJYrkaM2gP8=") + ex.Message);
                    }
                    else
                    {
                        Thread.Sleep(delayMs);
                    }
                }
            }
        }

        private bool InitFile(string chFile)
        {     
            string basePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Rijndael.EvrivoDecrypt("6SvMC+HWjE8kHDPppd1gJQ=="), cacheFolderName);
            if (!System.IO.Directory.Exists(basePath))
            {
                System.IO.Directory.CreateDirectory(basePath);
            }

            this.chFile = chFile;
            return true;
        }

        /// <summary>
        /// Path is LocalApplicationData, then a fixed folder, then cacheFolderName, then chFile; callers
        /// append the suffix.
        /// </summary>
        private string GenAbsPath(string chFile)
        {           
            // Path.Combine drops the earlier segments if chFile is an absolute path.
            return System.IO.Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Rijndael.EvrivoDecrypt("6SvMC+HWjE8kHDPppd1gJQ=="), cacheFolderName, chFile);
        }

        private string GenAbsFileName(string chFile)
        {
            // Marker path: the same base as the data path, with a different decrypted suffix.
            return GenAbsPath(chFile) + Rijndael.EvrivoDecrypt("mMWeKACvoidYagBQ5WYLuA==");
        }

        private string GenAbsPathName(string chFile)
        {
            return GenAbsPath(chFile) + Rijndael.EvrivoDecrypt("mMWeKACvoidYagBQ5WYLuXTWz5/41f6edOjLJdewEDo=");          
        }

        /// <summary>
        /// 判断缓存是否存在
        /// </summary>
        /// <returns></returns>
        private bool FileExsist(string chFile)
        {
            // Inverted sense: this returns true when the marker file is absent, meaning no write
            // is in progress.
            return !File.Exists(GenAbsFileName(chFile));          
        }
    }
}

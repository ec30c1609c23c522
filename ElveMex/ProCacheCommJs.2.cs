/*
 * Keeps a compressed JSON cache of indicator data in one file under the machine-wide application
 * data folder, inside the Smm and SMMPro subfolders. The constructor creates that folder and
 * records the cache name. QueryInfo reads the '.cache' file, decompresses it with StrCompress and
 * deserializes it into T. ClearCache empties that file without deleting it. A sibling '.lock' file
 * marks a write in progress: while it exists, reads return default. The private writer creates the
 * lock, rewrites the compressed JSON and deletes the lock in its finally block.
 */
using Newtonsoft.Json;
using GalmeDor;
using BrabeLia;
using System;
using System.IO;

namespace ElveMex
{
    /// <summary>
    /// 专业版Excel插件指标缓存
    /// 是通过Json数据做缓存
    /// </summary>
    public class ProCacheCommJs
    {
        //文件名
        private string chFileName;
        //垫层
        private readonly string chPad = "SMMPro";
        /// <summary>
        /// 构造Json缓存对象
        /// </summary>
        /// <param name="chFile">文件名</param>
        public ProCacheCommJs(string chFile)
        {
            // Only the folder is created here and no cache file is written, so reading a name that
            // was never written returns default from QueryInfo.
            iniPath(chFile);
        }
        /// <summary>
        /// 查询缓存
        /// 根据缓存文件找到对应目录，并读取文件内容
        /// 还原成数据对象
        /// </summary>
        /// <typeparam name="T">指标类型,</typeparam>
        /// <returns>缓存数据，没有缓存时返回默认值</returns>
        public T QueryInfo<T>()
        {
            // A lock file means a write is under way, so the read is skipped and default is
            // returned instead of a partly written file.
            if (getCacheSate(chFileName))
            {
                string dataFile = getcacheName(chFileName);
                if (File.Exists(dataFile))
                {
                    // Decompression comes first because the writer compresses the serialized JSON.
                    // Neither step is inside a try, so a read or parse failure reaches the caller.
                    return JsonConvert.DeserializeObject<T>(StrCompress.DecompressString(File.ReadAllText(dataFile)));
                }
            }
            // default is null for reference types and zero-valued for value types, so callers
            // cannot tell "no cache" apart from a cached default value.
            return default;
        }

        /// <summary>
        /// 清除缓存文件内容
        /// </summary>
        public void ClearCache()
        {
            // Errors are only logged here, so a failed clear leaves the old data readable.
            try
            {
                string dataFile = getcacheName(chFileName);
                if (File.Exists(dataFile))
                {
                    // The file is truncated, not deleted, so QueryInfo still finds it and passes
                    // empty text to the decompressor.
                    File.WriteAllText(dataFile, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("清除缓存异常", ex);
            }
        }

        #region 初始化
        private string path = "Smm";

        /// <summary>
        /// 将数据序列化压缩后写入缓存文件
        /// </summary>
        /// <param name="chFile">缓存数据</param>
        /// <param name="typ">缓存文件名</param>
        private void iniChass<T>(T chFile, string typ)
        {
            FileStream fs = null;
            bool isfalse = false;
            string chLock = getFilelock(typ);
            string chData = getcacheName(typ);
            try
            {
                LogUtil.WriteLog("等待文件状态：空闲", typ);
                // OpenOrCreate makes the lock file exist for the whole write, and that file is
                // what QueryInfo checks. The handle is held until the finally block.
                fs = File.Open(chLock, FileMode.OpenOrCreate);
                if (File.Exists(chData))
                {
                    File.WriteAllText(chData, string.Empty);
                }
                string srcJsonString = StrCompress.CompressString(JsonConvert.SerializeObject(chFile));
                File.WriteAllText(chData, srcJsonString);
                // The flag is set on both the success and the failure path, so the lock is removed
                // whatever happened.
                isfalse = true;
            }
            catch (Exception ex)
            {
                isfalse = true;
                LogUtil.WriteLog("写文件发生错误", ex);
            }
            finally
            {
                LogUtil.WriteLog("释放文件状态：正在读取", typ);
                if (fs != null)
                {
                    // The handle is closed before File.Delete runs, because deleting a file that
                    // is still open fails.
                    fs.Close();
                }
                //写入结束后移除锁文件
                if (isfalse && File.Exists(chLock))
                {
                    File.Delete(chLock);
                }
            }

        }

        private bool iniPath(string chFile)
        {
            bool state = true;
            //获取缓存目录
            string datapath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), path, chPad);
            //创建缓存文件目录
            if (!Directory.Exists(datapath))
            {
                Directory.CreateDirectory(datapath);
            }
            chFileName = chFile;
            return state;
        }

        private string getDataPath(string chFile)
        {
            // Example: chFile "abc" gives <CommonApplicationData>\Smm\SMMPro\abc, to which the
            // .lock or .cache suffix is then added.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), path, chPad, chFile);
        }

        private string getFilelock(string chFile)
        {
            return getDataPath(chFile) + @".lock";
        }

        private string getcacheName(string chFile)
        {
            return getDataPath(chFile) + @".cache";
        }

        private bool getCacheSate(string chFile)
        {
            // True means there is no lock file, so the cache may be read.
            return !File.Exists(getFilelock(chFile));
        }

        #endregion
    }
}

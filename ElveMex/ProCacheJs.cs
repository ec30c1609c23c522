/*
 * Keeps four lists on disk in a per-user local application data folder: one under the file name
 * given to the constructor, and three under that name with a suffix added. Each key has a data
 * file, which holds one compressed JSON array per line, and a marker file, which exists while
 * SaveJson rewrites the data. CacheQuotaInfo writes all four lists through SaveJson, which splits
 * them with ChunkLargeQInfoList. The three Query methods each read one key back, and return null
 * while its marker exists or when its data file is absent. ClearCache empties the data files
 * without deleting them, so later queries return empty lists instead of null.
 */
using Newtonsoft.Json;
using GalmeDor;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElveMex
{
    public partial class ProCacheJs
    {
        private const int MAX_ITEMS_PER_THREAD = 4;
        /// <summary>
        /// Ignore makes deserialization treat metadata names such as $type or $id as ordinary
        /// properties instead of acting on them. Only GetSerializer uses these settings; writes go
        /// through a default serializer.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore
        };
        /// <summary>
        /// Each thread gets its own lazily created serializer from GetSerializer, so one instance
        /// is not shared across threads.
        /// </summary>
        [ThreadStatic]
        private static JsonSerializer _threadSerializer;
        /// <summary>
        /// Subfolder name that goes under LocalApplicationData and the company path; DoInit and
        /// GetFullCacheFileName both combine these three parts.
        /// </summary>
        private readonly string ProCacheDir = ProUtils.CacheBaseDir;
        private string CHFileName;
        private string CHTypeFileName;
        private string CHListFileName;
        private string CHDetailTypeFileName;
        // 类型树 / 指标列表 / 未分类指标 的文件名后缀；JsonExtension 为写入中的标记文件，JsVersionExtension 为数据文件
        private const string JsType = "_typeCache";
        private const string JsList = "_detailDataCache";
        private const string JsDetailType = "_detailDataUndefinedCache";
        private const string JsonExtension = ".json";
        private const string JsVersionExtension = ".zjson";

        public ProCacheJs(string chFile)
        {
            DoInit(chFile);
        }

        /// <summary>
        /// Creates the cache folder when it is missing and derives the four keys from the given
        /// name. For a name "q" the keys are "q", "q_typeCache", "q_detailDataCache" and
        /// "q_detailDataUndefinedCache". The method returns true unless it throws, and the
        /// constructor ignores the result.
        /// </summary>
        private bool DoInit(string fileName)
        {
            var cacheFolder = Path.GetFullPath(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    ExeBasicUtil.EVRIVO_RegCompanyPath,
                    ProCacheDir));
            if (Directory.Exists(cacheFolder) == false)
            {
                Directory.CreateDirectory(cacheFolder);
            }

            CHFileName = fileName;
            CHTypeFileName = fileName + JsType;
            CHListFileName = fileName + JsList;
            CHDetailTypeFileName = fileName + JsDetailType;

            return true;
        }

        /// <summary>
        /// Builds the path from the same three parts as DoInit plus the key. It does not create the
        /// folder, so writes rely on the constructor having created it.
        /// </summary>
        private string GetFullCacheFileName(string key)
        {
            return Path.Combine(
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    ExeBasicUtil.EVRIVO_RegCompanyPath,
                    ProCacheDir), key);
        }

        private string GetCacheDbFile(string key)
        {
            return GetFullCacheFileName(key) + JsonExtension;
        }

        private string GetCacheJsVersionFile(string key)
        {
            return GetFullCacheFileName(key) + JsVersionExtension;
        }

        /// <summary>
        /// Returns true when the .json marker is absent, meaning no SaveJson is writing this key;
        /// callers treat false as cache unavailable.
        /// </summary>
        private bool CheckHasCacheFile(string key)
        {
            return !File.Exists(GetCacheDbFile(key));
        }

        public List<T> QueryTypeTreeInfo<T>()
        {
            List<T> detailInfos = new List<T>();
            // A marker that is present means a write is in progress or was cut off, so its
            // half-written data is not read.
            if (CheckHasCacheFile(CHTypeFileName) == false)
            {
                return null;
            }
            var fileName = GetCacheJsVersionFile(CHTypeFileName);
            if (!File.Exists(fileName))
            {
                return null;
            }
            // Each line is one chunk written by SaveJson; it is decompressed, parsed as a JSON
            // array, and appended in file order. An emptied file yields no lines, so the result is
            // an empty list rather than null.
            String[] jsonCache = File.ReadAllLines(fileName);
            if (jsonCache.Length > 0)
            {
                foreach (var line in jsonCache)
                {
                    List<T> returnDetailInfo =
                        JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(line));
                    detailInfos.AddRange(returnDetailInfo);
                }
            }

            return detailInfos;
        }

        /// <summary>
        /// Uses the same read path as QueryTypeTreeInfo, applied to the list key.
        /// </summary>
        public List<T> QueryDetailTreeInfo<T>()
        {
            List<T> detailInfos = new List<T>();
            if (CheckHasCacheFile(CHListFileName) == false)
            {
                return null;
            }
            var fileName = GetCacheJsVersionFile(CHListFileName);
            if (!File.Exists(fileName))
            {
                return null;
            }
            foreach (var line in File.ReadAllLines(fileName))
            {
                detailInfos.AddRange(JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(line)));
            }

            return detailInfos;
        }

        /// <summary>
        /// 全量写入缓存：全部、类型树、指标列表、未分类指标各一个文件
        /// </summary>
        public void CacheQuotaInfo<T>(List<T> allList, List<T> typeList, List<T> infoList, List<T> undefinedList)
        {
            // Each SaveJson catches its own exceptions, so a failure on one key still lets the
            // remaining keys be written. In that case the four files can hold data from different
            // calls.
            SaveJson(allList, CHFileName);
            SaveJson(typeList, CHTypeFileName);
            SaveJson(infoList, CHListFileName);
            SaveJson(undefinedList, CHDetailTypeFileName);
        }

        /// <summary>
        /// Uses the same read path as QueryTypeTreeInfo, applied to the CHDetailTypeFileName key.
        /// </summary>
        public List<T> QueryDetailTreeInfoUndefined<T>()
        {
            List<T> detailInfos = new List<T>();
            if (CheckHasCacheFile(CHDetailTypeFileName) == false)
            {
                return null;
            }
            var fileName = GetCacheJsVersionFile(CHDetailTypeFileName);
            if (!File.Exists(fileName))
            {
                return null;
            }
            String[] jsonCache = File.ReadAllLines(fileName);
            if (jsonCache.Length > 0)
            {
                foreach (var line in jsonCache)
                {
                    List<T> returnDetailInfo =
                        JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(line));
                    detailInfos.AddRange(returnDetailInfo);
                }
            }

            return detailInfos;
        }

        public void ClearCache()
        {
            try
            {
                // Truncates each existing data file to zero length rather than deleting it, which
                // makes the queries return empty lists. Marker files are left untouched. An
                // exception is logged, and the files after the one that failed stay as they were.
                var filename = GetCacheJsVersionFile(CHFileName);
                if (File.Exists(filename))
                {
                    File.WriteAllText(filename, "");
                }
                // The detail type file is emptied here as well.
                var filename3 = GetCacheJsVersionFile(CHDetailTypeFileName);
                if (File.Exists(filename3))
                {
                    File.WriteAllText(filename3, "");
                }
                var filename1 = GetCacheJsVersionFile(CHTypeFileName);
                if (File.Exists(filename1))
                {
                    File.WriteAllText(filename1, "");
                }
                var filename2 = GetCacheJsVersionFile(CHListFileName);
                if (File.Exists(filename2))
                {
                    File.WriteAllText(filename2, "");
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("ClearCache", "删除通过json缓存编码需求失败！", ex);
            }
        }

        /// <summary>
        /// Parses one JSON array with the current thread's serializer. Null or empty content and a
        /// JSON null all give an empty list, never null.
        /// </summary>
        private static List<T> DeserializeJsonString<T>(string content)
        {
            if (string.IsNullOrEmpty(content)) return new List<T>();
            using (var stringReader = new StringReader(content))
            using (var jsonReader = new JsonTextReader(stringReader))
                return GetSerializer().Deserialize<List<T>>(jsonReader) ?? new List<T>();
        }

        /// <summary>
        /// Lazily creates the serializer for the current thread; no lock is needed because the
        /// field is per thread.
        /// </summary>
        private static JsonSerializer GetSerializer()
        {
            if (_threadSerializer == null)
                _threadSerializer = JsonSerializer.Create(_jsonSettings);

            return _threadSerializer;
        }
        /// <summary>
        /// Holding the .json marker open for the whole write makes readers return null during the
        /// write. The data file is truncated first, and then one compressed chunk per line is
        /// appended, which creates the file if needed. For example, 12,000 items give three lines
        /// of 5,000, 5,000 and 2,000 items. With null items the data file is only truncated, or not
        /// created at all.
        /// </summary>
        private void SaveJson<T>(List<T> items, string key)
        {
            FileStream markerStream = null;
            bool shouldDeleteFile = false;
            string tempDbFileName = GetCacheDbFile(key);
            string versionDbFileName = GetCacheJsVersionFile(key);
            try
            {
                LogUtil.Debug("SaveJson", string.Format("全量写入文件[{0}]的缓存开始", key));

                // OpenOrCreate reuses any marker left behind by an earlier interrupted write
                // instead of failing on it.
                markerStream = File.Open(tempDbFileName, FileMode.OpenOrCreate);

                if (File.Exists(versionDbFileName))
                {
                    File.WriteAllText(versionDbFileName, "");
                }
                if (null != items)
                {
                    foreach (string chunk in ChunkLargeQInfoList(items, 5000))
                    {
                        //所有列表项目都要压缩处理
                        string tempContent = StrCompress.CompressString(chunk) + Environment.NewLine;
                        File.AppendAllText(versionDbFileName, tempContent);
                    }
                }
                shouldDeleteFile = true;
            }
            catch (Exception ex)
            {
                // On failure the data file is truncated so no partial set of chunks remains. The
                // marker is still removed, which leaves an empty but readable cache.
                File.WriteAllText(versionDbFileName, "");
                shouldDeleteFile = true;
                LogUtil.Error("SaveJson", ex);
            }
            finally
            {
                LogUtil.Debug("SaveJson", string.Format("全量写入[{0}]文件的缓存结束", key));
                // The marker stream has to be closed before File.Delete, because this handle holds
                // the file open without sharing.
                if (markerStream != null)
                {
                    markerStream.Close();
                }
                if (shouldDeleteFile)
                {
                    if (File.Exists(tempDbFileName))
                    {
                        File.Delete(tempDbFileName);
                    }
                }
            }
        }

        ///Json序列化，只包含对象属性，不包含类名
        ///
        /// <param name="qInfoList"></param>
        /// <param name="chunkSize"></param>
        /// <returns>一个批量之后的序列化字符串</returns>
        public static List<string> ChunkLargeQInfoList<T>(IEnumerable<T> qInfoList, int chunkSize)
        {
            List<string> returnList = new List<string>();
            List<T> tempItemList = new List<T>();
            foreach (var item in qInfoList)
            {
                tempItemList.Add(item);
                // A chunk is flushed as soon as it reaches chunkSize. For example, 5 items with
                // chunkSize 2 give three arrays of 2, 2 and 1 items. A chunkSize of zero or less
                // flushes after every item, and empty input gives an empty list.
                if (tempItemList.Count >= chunkSize)
                {
                    returnList.Add(JsonSerializeObject(tempItemList));
                    tempItemList.Clear();
                }
            }

            if (tempItemList.Count > 0)
            {
                returnList.Add(JsonSerializeObject(tempItemList));
            }
            return returnList;
        }

        /// <summary>
        /// Creates a new default serializer on each call instead of using the shared settings, and
        /// returns the items as one JSON array.
        /// </summary>
        private static string JsonSerializeObject<T>(IEnumerable<T> items)
        {
            var stringBuilder = new StringBuilder();
            using (var stringWriter = new StringWriter(stringBuilder))
            using (var jsonWriter = new JsonTextWriter(stringWriter))
                new JsonSerializer().Serialize(jsonWriter,items);
            return stringBuilder.ToString();
        }

    }
}

/*
 * Keeps lists of objects as cache files under the common application data folder, named from one
 * base name plus fixed suffixes. WriteFileInner splits a list into JSON arrays of up to 5000
 * items. It appends each array, compressed with StrCompress, as one line of a .zjson file.
 * Meanwhile it holds a .json file open beside it as an in-progress marker. The query methods
 * rebuild the list from those lines and return null while the marker exists or no data file is
 * present.
 */
using Newtonsoft.Json;
using GalmeDor;
using ElveMex.a;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElveMex
{
    /// <summary>
    ///     插件缓存管理类
    /// </summary>
    public class ProCacheJs
    {
        // ReSharper disable once InconsistentNaming
        private readonly string cacheBaseDir = ElveMex.ProUtils.CacheBaseDir;

        // ReSharper disable once InconsistentNaming
        private string cacheDetailTreeInfoFile;

        // ReSharper disable once InconsistentNaming
        private string cacheDetailTreeInfoUndefinedFile;

        // ReSharper disable once InconsistentNaming
        private string cacheFile;

        // ReSharper disable once InconsistentNaming
        private string cacheTypeTreeFile;

        /// <summary>
        ///     构造函数
        /// </summary>
        public ProCacheJs(string chFile)
        {
            SetCachePath(chFile);
        }

        /// <summary>
        /// Creates the cache directory and derives the companion base names by suffix, e.g. "abc"
        /// gives "abc_typeCache", "abc_detailDataCache" and "abc_detailDataUndefinedCache";
        /// GetCahcheFileJAONT and GetCahcheFileJAO add the extensions later.
        /// </summary>
        private bool SetCachePath(string fileName)
        {
            var cacheBaseTempDir = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "createEVRIVO", cacheBaseDir));
            if (!Directory.Exists(cacheBaseTempDir)) {
                Directory.CreateDirectory(cacheBaseTempDir);
            }

            cacheFile = fileName;

            cacheTypeTreeFile = fileName + "_typeCache";

            cacheDetailTreeInfoFile = fileName + "_detailDataCache";

            cacheDetailTreeInfoUndefinedFile = fileName + "_detailDataUndefinedCache";

            return true;
        }

        /// <summary>
        /// Uses the same three path parts as SetCachePath, so files land in the directory created
        /// there.
        /// </summary>
        private string GetCahcheFile(string fileName)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "createEVRIVO", cacheBaseDir), fileName);
        }

        /// <summary>
        /// The .json path is the marker that WriteFileInner keeps open while writing.
        /// </summary>
        private string GetCahcheFileJAONT(string fileName)
        {
            return GetCahcheFile(fileName) + ".json";
        }

        private string GetCahcheFileJAO(string fileName)
        {
            return GetCahcheFile(fileName) + ".zjson";
        }

        private bool CacheNotJonFile(string fileName)
        {
            return !File.Exists(GetCahcheFileJAONT(fileName));
        }

        /// <summary>
        /// Null means a write marker exists or the data file is absent, while a data file with no
        /// lines gives an empty list. Otherwise each line is decompressed, deserialized as
        /// List&lt;T&gt; and appended in file order, so chunks of 5000, 5000 and 2000 items give
        /// one list of 12000.
        /// </summary>
        public List<T> QueryTypeTreeInfo<T>()
        {
            List<T> rs = new List<T>();

            if (!CacheNotJonFile(cacheTypeTreeFile)) {
                return null;
            }

            var fileName = GetCahcheFileJAO(cacheTypeTreeFile);

            if (!File.Exists(fileName)) {
                return null;
            }

            // Reading by lines relies on no compressed chunk containing a line break, since the
            // writer ends each chunk with Environment.NewLine.
            var fileList = File.ReadAllLines(fileName);

            if (fileList.Length == 0) {
                return rs;
            }

            foreach (var file in fileList) {
                List<T> tmpList = JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(file));

                rs.AddRange(tmpList);
            }

            return rs;
        }

        // ReSharper disable once InconsistentNaming
        public List<T> QueryDetailTreeInfo<T>()
        {
            // Same steps as QueryTypeTreeInfo, applied to the _detailDataCache files, and below to
            // the _detailDataUndefinedCache files.
            List<T> rs = new List<T>();

            if (!CacheNotJonFile(cacheDetailTreeInfoFile)) {
                return null;
            }

            var fileName = GetCahcheFileJAO(cacheDetailTreeInfoFile);

            if (!File.Exists(fileName)) {
                return null;
            }

            var fileList = File.ReadAllLines(fileName);

            if (fileList.Length == 0) {
                return rs;
            }

            foreach (var file in fileList) {
                List<T> tmpList =
                    JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(file));

                rs.AddRange(tmpList);
            }

            return rs;
        }

        // ReSharper disable once InconsistentNaming
        public List<T> QueryDetailTreeInfoUndefined<T>()
        {
            List<T> rs = new List<T>();

            if (!CacheNotJonFile(cacheDetailTreeInfoUndefinedFile)) {
                return null;
            }

            var fileName = GetCahcheFileJAO(cacheDetailTreeInfoUndefinedFile);

            if (!File.Exists(fileName)) {
                return null;
            }

            var fileList = File.ReadAllLines(fileName);

            if (fileList.Length == 0) {
                return rs;
            }

            foreach (string file in fileList) {
                List<T> tmpList =
                    JsonConvert.DeserializeObject<List<T>>(StrCompress.DecompressString(file));

                rs.AddRange(tmpList);
            }

            return rs;
        }

        /// <summary>
        /// Overwrites each existing .zjson file with u.zs138, including the one for the unsuffixed
        /// base name. Missing files are not created and the markers stay. An exception skips the
        /// remaining overwrites and goes to LogUtil.WriteLog rather than being thrown.
        /// </summary>
        public void ClearCache()
        {
            try {
                var filename = GetCahcheFileJAO(cacheFile);
                if (File.Exists(filename)) {
                    File.WriteAllText(filename, u.zs138);
                }

                var filenameType = GetCahcheFileJAO(cacheTypeTreeFile);
                if (File.Exists(filenameType)) {
                    File.WriteAllText(filenameType, u.zs138);
                }


                var filenameDetail = GetCahcheFileJAO(cacheDetailTreeInfoFile);
                if (File.Exists(filenameDetail)) {
                    File.WriteAllText(filenameDetail, u.zs138);
                }

                var filenameDetailUndefined = GetCahcheFileJAO(cacheDetailTreeInfoUndefinedFile);
                if (File.Exists(filenameDetailUndefined)) {
                    File.WriteAllText(filenameDetailUndefined, u.zs138);
                }
            }
            catch (Exception e) {
                LogUtil.WriteLog(u.zs139, e);
            }
        }

        // ReSharper disable once InconsistentNaming
        private void WriteFileInner<T>(List<T> qInfoList, string destFileName)
        {
            // Writing under the held marker makes the query methods return null instead of reading
            // a partial file.
            FileStream s = null;

            // Set on both the success and catch paths, so finally removes the marker after either
            // one.
            bool isError = false;

            var destTempFile = GetCahcheFileJAONT(destFileName);
            var destNormalFile = GetCahcheFileJAO(destFileName);
            try {
                LogUtil.WriteLog(u.zs140, destFileName);

                // The stream only marks the write; nothing is written to it.
                s = File.Open(destTempFile, FileMode.OpenOrCreate);

                // Resets an existing data file so old chunks don't remain; if the file is missing,
                // the first AppendAllText creates it.
                if (File.Exists(destNormalFile)) {
                    File.WriteAllText(destNormalFile, u.zs137);
                }

                foreach (var r in ChunkLargeQInfoList(qInfoList)) {
                    var content = $"{StrCompress.CompressString(r)}{Environment.NewLine}";

                    File.AppendAllText(destNormalFile, content);
                }

                isError = true;
            }
            catch (Exception e) {
                // Resetting on failure drops the chunks already appended.
                File.WriteAllText(destNormalFile, u.zs137);
                isError = true;
                LogUtil.WriteLog(u.zs141, e);
            }
            finally {
                LogUtil.WriteLog(u.zs142, destFileName);
                s?.Close();

                if (isError && File.Exists(destTempFile)) {
                    File.Delete(destTempFile);
                }
            }
        }


        /// <summary>
        /// Groups items into consecutive runs of chunkSize and serializes each run. With the
        /// default, 12000 items give strings for 5000, 5000 and 2000 items. Empty input gives an
        /// empty list, and a chunkSize of 1 or less gives one item per chunk.
        /// </summary>
        public static List<string> ChunkLargeQInfoList<T>(IEnumerable<T> qInfoList, int chunkSize = 5000)
        {
            var list = new List<string>();

            var tempList = new List<T>();

            foreach (var qInfoItem in qInfoList) {
                tempList.Add(qInfoItem);

                if (tempList.Count >= chunkSize) {
                    list.Add(ChunkList(tempList));

                    // Clearing can't affect the added chunk, because ChunkList already produced a
                    // string from it.
                    tempList.Clear();
                }
            }

            if (tempList.Count > 0) {
                list.Add(ChunkList(tempList));
            }

            return list;
        }

        private static string ChunkList<T>(List<T> qInfoList)
        {
            var sb = new StringBuilder();
            // Disposing the writers before reading sb flushes any buffered JSON into it.
            using (var textWriter = new StringWriter(sb)) {
                using (var writer = new JsonTextWriter(textWriter)) {
                    var serializer = new JsonSerializer();

                    serializer.Serialize(writer, qInfoList);
                }
            }

            return sb.ToString();
        }
    }
}

/*
 * Reads and writes JSON files under the add-in directory with Newtonsoft.Json, and looks up option
 * values in a list. Loads run LoadOptions or LoadUpdate, then LoadJsonObject, then LoadJsonString;
 * saves run SaveOptions or SaveUpdate, then SaveJsonObject, then SaveJsonString. Read and write
 * failures are logged through LogUtil rather than thrown, so callers get a default value instead
 * of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GalmeDor;
using JaldeRix.Entity;
using EvroRel;

namespace JaldeRix.Commons
{
    public class Utils
    {
        /// <summary>
        ///     读取Json中所有内容
        /// </summary>
        public static T LoadJsonObject<T>(string path, string fileName)
        {
            // A missing file, empty text, or a read or parse error all end at the default return,
            // which is null for reference types.
            try
            {
                var str = LoadJsonString(path, fileName);
                if (!string.IsNullOrEmpty(str))
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(str);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Warn("加载", "加载『" + fileName + "』异常：" + ex.Message);
            }

            return default;
        }

        public static string LoadJsonString(string path, string fileName)
        {
            try
            {
                // The parts are joined by plain concatenation, so path must carry its own trailing
                // separator.
                var pathTemp = Basis.AddInDir + path + fileName;
                if (File.Exists(pathTemp))
                {
                    var str = File.ReadAllText(pathTemp, Encoding.UTF8);
                    if (!string.IsNullOrEmpty(str)) return str;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Warn("加载", "加载『" + fileName + "』异常：" + ex.Message);
            }

            // An empty string signals both a missing file and a read failure, and LoadJsonObject
            // treats it as nothing to parse.
            return "";
        }
        

        /// <summary>
        ///     保存设置选项
        /// </summary>
        public static void SaveOptions<T>(string langName, T t)
        {
            // The language name picks the file, so langName "en" gives "Options.en.json".
            SaveJsonObject(AppPathInfo.PathJson, "Options." + langName + ".json", t);
        }

        public static T LoadOptions<T>(string langName)
        {
            return LoadJsonObject<T>(AppPathInfo.PathJson, "Options." + langName + ".json");
        }

        public static void SaveUpdate<T>(T t)
        {
            SaveJsonObject(AppPathInfo.PathJson, AppPathInfo.ApiFileName, t);
        }

        public static T LoadUpdate<T>()
        {
            var path = Basis.AddInDir + AppPathInfo.ApiFileNamePath;
            var initPath = Basis.AddInDir + AppPathInfo.ApiFileNameInit;
            // On first use the bundled init file is copied into place. That copy sits outside any
            // try, so a missing init file throws to the caller.
            if (!File.Exists(path)) File.Copy(initPath, path);
            return LoadJsonObject<T>(AppPathInfo.PathJson, AppPathInfo.ApiFileName);
        }

        /// <summary>
        ///     保存JSON对象
        /// </summary>
        public static void SaveJsonObject<T>(string path, string fileName, T t)
        {
            // A null object writes nothing and leaves any existing file untouched.
            if (t != null)
            {
                var str = Newtonsoft.Json.JsonConvert.SerializeObject(t);
                SaveJsonString(path, fileName, str);
            }
        }

        /// <summary>
        ///     保存JSON文件
        /// </summary>
        public static void SaveJsonString(string path, string fileName, string json)
        {
            try
            {
                var pathTemp = Basis.AddInDir + path + fileName;
                // The old file is removed before writing. If the write then fails, the file is
                // gone and the error is only logged.
                if (File.Exists(pathTemp)) File.Delete(pathTemp);

                File.WriteAllText(pathTemp, json);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers cannot tell whether the save
                // succeeded.
                LogUtil.Error("保存", "保存『" + fileName + "』异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取项设置
        /// </summary>
        public static string GetOptionValue(List<ExcelOption> options, string paraCode, string opCode)
        {
            if (options == null || options.Count <= 0)
            {
                return "";
            }

            if (string.IsNullOrEmpty(opCode))
            {
                return "";
            }

            // An empty paraCode matches the option code under any parent. When several options
            // match, the first in list order wins.
            var opts = string.IsNullOrEmpty(paraCode)
                ? options.FindAll(p => p.optionCode == opCode)
                : options.FindAll(p => p.optionCode == opCode && p.parentCode == paraCode);
            if (opts != null && opts.Count > 0)
            {
                return opts[0].optionValue;
            }

            return "";
        }
    }
}

using FreeSql;
using Newtonsoft.Json.Linq;
using GalmeDor;
using System;
using System.IO;
using Newtonsoft.Json;

namespace ElveMex
{
    /// <summary>
    /// 装载具体 如数据库对象等
    /// </summary>
    public class ProConfig
    {

        /// <summary>
        /// Lazy creates the database once, on first access, and shares it; the embedded template is
        /// written only when the file is missing, so an existing database and its data are never
        /// overwritten.
        /// </summary>
        static Lazy<IFreeSql> EvrivoData = new Lazy<IFreeSql>(() =>
        {
            string ssComPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EasyDataAdmin");
            string datePath = Path.Combine(ssComPath, "EvrivoData");
            string evrivoDataFile = Path.Combine(datePath, "EvrivoData.db");
            try
            {
                if (!Directory.Exists(ssComPath))
                {
                        Directory.CreateDirectory(ssComPath);

                }
                if (!File.Exists(evrivoDataFile))
                {
                    LogUtil.WriteLog("复制SmmDataOld", "");
                    //释放数据文件
                    if (!Directory.Exists(datePath))
                    {
                            Directory.CreateDirectory(datePath);

                    }
                    // Creating the directory after the existence check comes first because
                    // FileStream cannot make missing folders.
                    FileStream bs = new FileStream(evrivoDataFile, FileMode.Create, FileAccess.Write);
                    bs.Write(Properties.Resources.EvrivoData, 0, Properties.Resources.EvrivoData.Length);
                    bs.Close();//关闭输出文件流
                }
            }
            catch (Exception ex)
            {
                // A failed copy is only logged and FreeSql is still built, so SQLite may open or
                // create an empty file at that path.
                LogUtil.WriteLog(";EvrivoData复制错误;", ex.Message);
            }
            IFreeSql fsql = new FreeSql.FreeSqlBuilder()
                    .UseConnectionString(FreeSql.DataType.Sqlite, "Data Source=" + $"{evrivoDataFile}")
                    .UseAutoSyncStructure(true) //自动同步实体结构到数据库
                    .Build(); //请务必定义成 Singleton 单例模式

            return fsql;
        });
        /// <summary>
        /// This is the configuration database; it mirrors the data database but, unlike it, returns
        /// null when the build fails.
        /// </summary>
        static Lazy<IFreeSql> EvrivoCstmLazy = new Lazy<IFreeSql>(() =>
        {
            string ssComPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EasyDataAdmin");
            string datePath = Path.Combine(ssComPath, "EvrivoData");
            string evrivoAppData = Path.Combine(datePath, "EVRIVODataConfig.db");
            try
            {
                if (!Directory.Exists(ssComPath))
                {
                        Directory.CreateDirectory(ssComPath);

                }
                if (!File.Exists(evrivoAppData))
                {
                    LogUtil.WriteLog("复制SmmDataOld", "");
                    //释放数据文件
                    if (!Directory.Exists(datePath))
                    {
                            Directory.CreateDirectory(datePath);

                    }
                    FileStream bs = new FileStream(evrivoAppData, FileMode.Create, FileAccess.Write);
                    bs.Write(Properties.Resources.EVRIVOConfig, 0, Properties.Resources.EVRIVOConfig.Length);
                    bs.Close();//关闭输出文件流
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(";EvrivoData复制错误;", ex.Message);
            }
            try
            {
                IFreeSql fsql = new FreeSql.FreeSqlBuilder()
                    .UseConnectionString(FreeSql.DataType.Sqlite, "Data Source=" + $"{evrivoAppData}")
                    .UseAutoSyncStructure(true) //自动同步实体结构到数据库
                    .Build(); //请务必定义成 Singleton 单例模式

                return fsql;
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(";定义的配置数据库错误;", ex.Message);
                return null;
            }

        });

        public static IFreeSql EVRIVOCstmConfig
        {
            // Can be null when the configuration database failed to build, so callers must check
            // it.
            get { return EvrivoCstmLazy?.Value; }
        }
        public static IFreeSql EVRIVOData
        {
            get { return EvrivoData?.Value; }
        }


    }


}

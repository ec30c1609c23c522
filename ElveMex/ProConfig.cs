/*
 * Provides two process-wide FreeSql handles to SQLite database files kept in a fixed folder under
 * the machine's common application data directory. Each handle is created lazily on first property
 * access. Its factory creates the folder if it is absent, writes the database file out from an
 * embedded resource when it does not yet exist, and builds a SQLite connection with automatic
 * structure sync. Both factories use the same folder layout but a different file and resource
 * each.
 */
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
        /// Built once, on the first read of EVRIVOData; because Lazy caches a thrown exception in
        /// its default mode, a builder failure here would be rethrown on every later access.
        /// </summary>
        static Lazy<IFreeSql> EvrivoData = new Lazy<IFreeSql>(() =>
        {
            string companyFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EasyDataAdmin");
            string dataFolder = Path.Combine(companyFolder, "EvrivoData");
            string evrivoDataFile = Path.Combine(dataFolder, "EvrivoData.db");
            try
            {
                if (!Directory.Exists(companyFolder))
                {
                        Directory.CreateDirectory(companyFolder);

                }
                // The resource is written only when the file is missing, so an existing database,
                // with any data it holds, is never overwritten.
                if (!File.Exists(evrivoDataFile))
                {
                    LogUtil.WriteLog("复制SmmDataOld", "");
                    //释放数据文件
                    if (!Directory.Exists(dataFolder))
                    {
                            Directory.CreateDirectory(dataFolder);

                    }
                    FileStream stream = new FileStream(evrivoDataFile, FileMode.Create, FileAccess.Write);
                    stream.Write(Properties.Resources.EvrivoData, 0, Properties.Resources.EvrivoData.Length);
                    stream.Close();//关闭输出文件流
                }
            }
            catch (Exception ex)
            {
                // Copy errors are logged and swallowed, so the builder below still runs against
                // the path whether or not the file was written.
                LogUtil.WriteLog(";EvrivoData复制错误;", ex.Message);
            }
            IFreeSql fsql = new FreeSql.FreeSqlBuilder()
                    .UseConnectionString(FreeSql.DataType.Sqlite, "Data Source=" + $"{evrivoDataFile}")
                    .UseAutoSyncStructure(true) //自动同步实体结构到数据库
                    .Build(); //请务必定义成 Singleton 单例模式

            return fsql;
        });
        /// <summary>
        /// Same setup as EvrivoData, but for the configuration database file and its own embedded
        /// resource.
        /// </summary>
        static Lazy<IFreeSql> EvrivoCstmLazy = new Lazy<IFreeSql>(() =>
        {
            string companyFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EasyDataAdmin");
            string dataFolder = Path.Combine(companyFolder, "EvrivoData");
            string evrivoAppData = Path.Combine(dataFolder, "EVRIVODataConfig.db");
            try
            {
                if (!Directory.Exists(companyFolder))
                {
                        Directory.CreateDirectory(companyFolder);

                }
                if (!File.Exists(evrivoAppData))
                {
                    LogUtil.WriteLog("复制SmmDataOld", "");
                    //释放数据文件
                    if (!Directory.Exists(dataFolder))
                    {
                            Directory.CreateDirectory(dataFolder);

                    }
                    FileStream stream = new FileStream(evrivoAppData, FileMode.Create, FileAccess.Write);
                    stream.Write(Properties.Resources.EVRIVOConfig, 0, Properties.Resources.EVRIVOConfig.Length);
                    stream.Close();//关闭输出文件流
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
                // Unlike the data database, a build failure here is logged and the factory returns
                // null, which Lazy stores, so EVRIVOCstmConfig yields null on this and every later
                // access.
                LogUtil.WriteLog(";定义的配置数据库错误;", ex.Message);
                return null;
            }

        });

        public static IFreeSql EVRIVOCstmConfig
        {
            get { return EvrivoCstmLazy?.Value; }
        }
        public static IFreeSql EVRIVOData
        {
            get { return EvrivoData?.Value; }
        }


    }


}

/*
 * Windows service host for SharedMemoryManager. OnStart opens a Serilog file log and initialises
 * shared memory, falling back to a timer that calls EnsureReady every 5 seconds until it succeeds.
 * OnStop stops the retries, releases the memory and flushes the log. Main runs under the service
 * controller, or calls OnStart and OnStop around a console ReadLine when launched interactively.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Serilog;

namespace DataProService
{
    /// <summary>
    /// 服务：启动时初始化共享内存（失败则定时重试），停止时释放
    /// </summary>
    public class DataProSvc : ServiceBase
    {
        private Timer _retryTimer;

        public DataProSvc()
        {
            ServiceName = "DataProService";
        }

        protected override void OnStart(string[] args)
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "DataProService.log"))
                .CreateLogger();
            Log.Information("DataProService:OnStart");

            if (!SharedMemoryManager.Instance.Initialize())
                _retryTimer = new Timer(_ =>
                {
                    if (SharedMemoryManager.Instance.EnsureReady())
                        _retryTimer.Dispose();
                }, null, 5000, 5000);
        }

        protected override void OnStop()
        {
            _retryTimer?.Dispose();
            SharedMemoryManager.Instance.Release();
            Log.Information("DataProService:OnStop");
            Log.CloseAndFlush();
        }

        private static void Main(string[] args)
        {
            var service = new DataProSvc();
            if (!Environment.UserInteractive)
            {
                Run(service);
                return;
            }

            // 交互运行（控制台）：同样的启动，回车停止
            service.OnStart(args);
            Console.ReadLine();
            service.OnStop();
        }
    }
}

/*
 * Scheduled job that runs DowngradeFiles on one shared FileDownload, with a static lock so runs
 * don't overlap in the process, then awaits Finish on a thread-pool task. Its plugin name comes
 * from DJ.pn_job_integrity.
 */
using SydaDor.Common;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Newtonsoft.Json;
using Quartz;
using System;
using System.Threading.Tasks;
using Weighing.util;

namespace Weighing
{
    /// <summary>
    /// 同步文件
    /// </summary>
    public partial class DownloadJob : ITask
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Created once for the type and shared by every run, so any state it holds carries over
        /// between runs.
        /// </summary>
        private static readonly FileDownload upload = new FileDownload();

        public async Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                upload.DowngradeFiles();
            }
            await Task.Run(() => Finish());
        }

        public string GetPluginName()
        {
            return DJ.pn_job_integrity;
        }

        /// <summary>What a run reports when it is done (as DeviceInfoJob's runs do).</summary>
        private string Finish()
        {
            return "执行成功";
        }

        public void OpenForm()
        {
            App.WarningTip(DJ.pn_open_job);
        }
    }
}

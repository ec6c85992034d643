/*
 * Quartz job that sends the cloud heartbeat through DownloadData.Instance.Heartbeat on each
 * trigger and offers no configuration form.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System.Threading.Tasks;

namespace Weighing
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class HeartbeatJob : ITask, IJob
    {
        /// <summary>
        /// The lock is static, so overlapping triggers wait and heartbeats are sent one at a time.
        /// </summary>
        static readonly object _lock = new object();

        public HeartbeatJob()
        {
        }

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                DownloadData.Instance.Heartbeat();
            }
            await Task.Run(() => { return "执行成功"; });
        }

        public string GetPluginName()
        {
            return "云平台-心跳";
        }

        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }
    }
}

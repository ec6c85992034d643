/*
 * Quartz job that calls UpLoadHikVisionzcData.Instance.PostAlive on each trigger. Its display name
 * marks it as the overload-control platform's keep-alive heartbeat.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System.Threading.Tasks;

namespace Weighing.Pribera
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class HeartbeatByOverload : ITask, IJob
    {
        /// <summary>
        /// The lock is static, so a trigger waits for any PostAlive call still in progress from
        /// another instance.
        /// </summary>
        static readonly object _lock = new object();

        public HeartbeatByOverload()
        {
        }

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                UpLoadHikVisionzcData.Instance.PostAlive();
            }
            // The await only completes the task, and the returned string is discarded.
            await Task.Run(() => { return "执行成功"; });
        }

        public string GetPluginName()
        {
            return "海康威视治超平台-心跳保活";
        }

        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }
    }
}

/*
 * Quartz job that runs DeviceHelper.Instance.CheckOnline on each trigger, pinging the mapped
 * network devices and publishing their status.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System.Threading.Tasks;

namespace Weighing
{
    [Aop]
    [System.Reflection.Obfuscation(Exclude = true)]
    public class PingJob: ITask, IJob
    {
        /// <summary>
        /// The lock is shared by all instances of this job, so a run that starts while another is
        /// still pinging waits instead of overlapping.
        /// </summary>
        static readonly object _lock = new object();


        public async Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                DeviceHelper.Instance.CheckOnline();
            }
            await Task.Run(() => { return "网络设备-在线检测 执行成功"; });
        }

        public string GetPluginName()
        {
            return "网络设备-在线检测";
        }

        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }
    }
}

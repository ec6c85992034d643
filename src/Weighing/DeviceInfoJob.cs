/*
 * Quartz job that runs MonitorHelper's check of the collected instrument readings on each trigger,
 * which may raise weight alarms.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Weighing
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DeviceInfoJob : ITask, IJob
    {
        /// <summary>
        /// The static lock runs CheckData calls from separate job instances one after another, on
        /// top of MonitorHelper's own analysis flag.
        /// </summary>
        static readonly object _lock = new object();
        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                MonitorHelper.Instance.CheckData();
            }
            await Task.Run(() => { return "执行成功"; });
        }

        public string GetPluginName()
        {
            return "设备信息";
        }

        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }
    }
}

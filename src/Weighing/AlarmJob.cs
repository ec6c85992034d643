/*
 * Quartz job that calls DownloadData.Instance.AlarmRecord on each trigger and completes once that
 * call returns.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;

namespace Weighing
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class AlarmJob :  ITask,IJob
    {
        /// <summary>
        /// The lock is static, so every instance of this job shares it and overlapping AlarmRecord
        /// calls run one after another.
        /// </summary>
        static readonly object _lock = new object();
        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                DownloadData.Instance.AlarmRecord();
            }
            await Task.Run(() => { return "执行成功"; });
        }

        public string GetPluginName()
        {
            return "报警信息上传";
        }

        public void OpenForm()
        {
            App.WarningTip("暂无配置");
        }
    }
}

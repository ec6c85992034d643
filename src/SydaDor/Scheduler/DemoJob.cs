using System;
using System.Threading.Tasks;
using Quartz;
using SydaDor.Common;

namespace SydaDor.Scheduler
{
    /// <summary>
    /// 示例任务 (TaskHelper.Start schedules it): writes a line to the log on each run.
    /// </summary>
    public class DemoJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            LogHelper.Debug($"DemoJob 执行：{DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            return Task.CompletedTask;
        }
    }
}

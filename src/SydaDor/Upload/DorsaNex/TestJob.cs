/*
 * Minimal scheduler task that only writes debug logs, once on construction and once per run, gives
 * its plugin name and opens no form.
 */
using System;
using SydaDor.Scheduler;
using Quartz;
using System.Threading.Tasks;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    public class TestJob : ITask
    {
        public TestJob()
        {
            LogHelper.Debug("*** TestJob 构造函数被调用 ***");
        }
        public async Task Execute(IJobExecutionContext context)
        {
            LogHelper.Debug($"TestJob 执行时间: {DateTime.Now:HH:mm:ss.fff}");
            // Nothing is awaited here, so each run finishes as soon as the log line is written.
            await Task.CompletedTask;
        }
        public void TestDebug()
        {
            LogHelper.Debug($"{nameof(TestDebug)}");
        }

        public string GetPluginName()
        {
            return "Test任务";
        }

        public void OpenForm()
        {

        }
    }
}

/*
 * Checks deduction amounts over the last two months by passing a start and end window to
 * DorsaNexUpload.Instance.CheckDeduction. A static lock serializes runs across instances. Errors
 * are logged rather than thrown, and the job has no settings form.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [Obfuscation(Exclude = true)]
    public class UploadDeductionJob : ITask
    {
        private static readonly object _lock = new object();

        private bool checking;

        public Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                CheckDeduction();
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒信平台-检查扣减金额";
        }

        public void OpenForm()
        {
            // This job has nothing to configure, so only a warning tip is shown.
            App.WarningTip("不需要配置");
        }

        public void CheckDeduction()
        {
            try
            {
                if (checking)
                {
                    return;
                }
                var now = DateTime.Now;

                // When the earlier month is shorter, AddMonths clamps the day, so the window start
                // lands on that month's last day instead of overflowing.
                var st = now.AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss");
                var et = now.ToString("yyyy-MM-dd HH:mm:ss");
                checking = true;
                DorsaNexUpload.Instance.CheckDeduction(st, et);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Reupload error:{0}", ex);
            }
            finally
            {
                checking = false;
            }
        }
    }
}

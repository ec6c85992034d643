/*
 * Quartz job that calls DownloadData.Instance.CarPlanDownLoadTest on each trigger and returns a
 * completed task. Any exception is logged instead of reaching the scheduler. OpenForm opens
 * SettingForm modally as this job's configuration screen.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadCarPlanJob : ITask, IJob
    {
        private bool _isDownloading;
        public Task Execute(IJobExecutionContext context)
        {
            if (!_isDownloading)
            {
                try
                {
                    Weighing.DownloadData.Instance.CarPlanDownLoadTest();
                }
                catch (Exception ex)
                {
                    Weighing.LogHelper.Error("DownloadCarPlanJob " + ex.Message);
                }
                finally
                {
                    _isDownloading = false;
                }
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "云平台-下载派车计划";

        }

        public void OpenForm()
        {
            // The using block disposes the form once the modal dialog closes.
            using (var frm = new SettingForm())
            {
                frm.ShowDialog();
            }

        }
    }
}

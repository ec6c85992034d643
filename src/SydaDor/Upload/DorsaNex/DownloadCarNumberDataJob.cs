/*
 * Quartz job that starts the car-number download through DownloadData.Instance on each trigger and
 * reports its display name. OpenForm only shows a tip that no configuration is needed. The work
 * runs synchronously, and Execute returns an already-completed task.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadCarNumberDataJob : ITask, IJob
    {
        private bool _isDownloading;
        public Task Execute(IJobExecutionContext context)
        {
            Weighing.LogHelper.Trace("下载车号任务 DownloadCarNumberData 开始执行");
            // The flag skips a run while this instance's previous download is still in progress.
            // The finally block clears it even when the download throws.
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    Weighing.DownloadData.Instance.DownloadCarNumberData();
                }
                catch (Exception ex)
                {
                    Weighing.LogHelper.Error("DownloadCarNumberDataJob 出错: " + ex.Message);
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
            return "云平台-下载车号数据";
        }

        public void OpenForm()
        {
            Plugin.App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

/*
 * Runs the consigner price download on DownloadData.Instance for each trigger. Overlapping runs on
 * the same instance are skipped, and exceptions are logged by message only. The task returned is
 * already complete because all the work happens synchronously.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadConsignerPriceJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    DownloadData.Instance.DownloadConsignerPriceData();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("DownloadConsignerPriceJob 出错: " + ex.Message);
                }
                finally
                {
                    // Resetting here rather than after the call means an exception cannot leave
                    // the job skipping every later trigger.
                    _isDownloading = false;
                }
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒远平台-下载发货单位货品价格";
        }

        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

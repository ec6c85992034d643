/*
 * Runs the consignee download on DownloadData.Instance once per scheduler trigger, and logs rather
 * than rethrows any failure. Execute works synchronously and hands back an already-completed task,
 * so each run counts as finished only after the download call returns.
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
    public class DownloadConsigneeJob : ITask, IJob
    {
        /// <summary>
        /// Stays true while a download is in progress, so a trigger reaching this same instance
        /// meanwhile returns at once instead of starting a second download.
        /// </summary>
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    DownloadData.Instance.ConsigneeDownLoad();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("DownloadConsigneeJob 出错: " + ex.Message);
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
            return "恒远平台-下载收货单位";
        }

        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

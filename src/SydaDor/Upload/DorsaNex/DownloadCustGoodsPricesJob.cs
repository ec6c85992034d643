/*
 * Runs the customer goods price download on DownloadData.Instance when triggered, skipping a
 * trigger while this instance is still busy. Failures are logged and swallowed, so the scheduler
 * always sees a completed run.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadCustGoodsPricesJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    DownloadData.Instance.DownloadCustGoodsPricesData();
                }
                catch (Exception ex)
                {
                    // Only ex.Message is written out, so the stack trace of the failing download
                    // is not logged.
                    LogHelper.Error("DownloadCustGoodsPricesJob 出错: " + ex.Message);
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
            return "恒远平台-下载客户商品价格";
        }

        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

/*
 * Runs the customer recharge record download on DownloadData.Instance when triggered, ignoring a
 * trigger while the same instance is mid-download. Exceptions are logged by message and the
 * returned task is always already complete.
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
    public class DownloadRechargeRecordJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            // A trigger that finds the flag set does nothing and still returns a completed task.
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    DownloadData.Instance.DownLoadRechargeRecord();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("DownloadRechargeRecordJob 出错: " + ex.Message);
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
            return "恒远平台-下载客户充值记录";
        }

        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

/*
 * Runs the order vehicle download on DownloadData.Instance for each trigger, returning early while
 * a previous run on this instance is still active. Errors are logged by message and never
 * rethrown.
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
    public class DownloadOrderCarNumberJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            // Early return when busy: the flag is a plain field on this instance, not a lock.
            if (_isDownloading) return Task.CompletedTask;

            _isDownloading = true;
            try
            {
                DownloadData.Instance.OrderCarNumDownLoad();
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownloadOrderCarNumberJob 出错: " + ex.Message);
            }
            finally
            {
                _isDownloading = false;
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒远平台-下载订单车辆数据";
        }

        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

/*
 * Runs the order download on DownloadData.Instance with a false argument for each trigger. A busy
 * flag skips overlapping runs on the same instance, and errors are caught and logged so the
 * scheduler sees completion.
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
    public class DownloadOrderJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            if (_isDownloading) return Task.CompletedTask;

            _isDownloading = true;
            try
            {
                DownloadData.Instance.OrderDownLoad(false);
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownloadOrderJob 出错: " + ex.Message);
            }
            finally
            {
                // Cleared in finally so both success and failure leave the job ready for the next
                // trigger.
                _isDownloading = false;
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒远平台-下载订单数据";
        }

        /// <summary>
        /// 打开配置界面
        /// </summary>
        public void OpenForm()
        {
            App.ErrorTip("无需配置，请直接运行任务");
        }
    }
}

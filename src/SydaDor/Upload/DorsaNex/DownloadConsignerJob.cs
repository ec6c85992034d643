/*
 * Runs the consigner download on DownloadData.Instance for each scheduler trigger, with a
 * per-instance busy flag and logging of failures. It is the only job in this group whose OpenForm
 * opens a settings dialog rather than showing a tip.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadConsignerJob : ITask, IJob
    {
        /// <summary>
        /// Per-instance busy flag that is cleared in finally, so a failed run does not block later
        /// ones.
        /// </summary>
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            if (!_isDownloading)
            {
                _isDownloading = true;
                try
                {
                    DownloadData.Instance.ConsignerDownLoad();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("DownloadConsignerJob 出错: " + ex.Message);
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
            return "恒远平台-下载发货单位";
        }

        public void OpenForm()
        {
            // The dialog is modal and the using block disposes it as soon as it closes.
            using (var frm = new SettingForm())
            {
                frm.ShowDialog();
            }
        }
    }
}

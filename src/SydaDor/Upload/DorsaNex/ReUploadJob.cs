/*
 * Re-uploads weighing records from the last opt.UploadHour hours by passing a start and end time
 * window to the shared DorsaNexUpload instance. Execute takes a static lock, so runs from any
 * instances happen one at a time. OpenForm shows the re-upload settings dialog.
 */
using SydaDor.Scheduler;
using Quartz;

using System;
using System.Reflection;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    [Obfuscation(Exclude = true)]
    public class ReUploadJob : ITask
    {
        /// <summary>
        /// Static, so every ReUploadJob instance shares this one lock.
        /// </summary>
        private static readonly object _lock = new object();

        private bool uploading;

        private UploadModel opt = OptionsHelper<UploadModel>.Options;

        public Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                Reupload();
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒信平台-补传数据";
        }

        public void OpenForm()
        {
            using (var setting = new ReuploadForm())
            {
                setting.ShowDialog();
            }
        }

        public void Reupload()
        {
            try
            {
                if (uploading)
                {
                    return;
                }
                var now = DateTime.Now;

                // The window reaches back UploadHour hours from now. With UploadHour = 3 and now
                // at 10:00:00, st is 07:00:00 and et is 10:00:00, both passed as formatted text.
                var st = now.AddHours(-1 * opt.UploadHour).ToString("yyyy-MM-dd HH:mm:ss");
                var et = now.ToString("yyyy-MM-dd HH:mm:ss");
                uploading = true;
                DorsaNexUpload.Instance.FindWeighing(st, et);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Reupload error:{0}", ex);
            }
            finally
            {
                uploading = false;
            }
        }
    }
}

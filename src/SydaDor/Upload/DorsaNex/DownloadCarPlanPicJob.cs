/*
 * Quartz job that finds car plans whose download_pic value is neither 1 nor 3 and asks
 * DownloadData to fetch the picture for each one. The loop runs synchronously inside Execute,
 * before the awaited no-op task.
 */
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class DownloadCarPlanPicJob : ITask, IJob
    {
        public async Task Execute(IJobExecutionContext context)
        {
            GetDownloadInfoV2();
            // The string result is discarded, and the await only completes the method.
            await Task.Run(() => { return "执行成功"; });
        }

        public string GetPluginName()
        {
            return "云平台-下载派车单图片";
        }

        public void OpenForm()
        {
            using (var frm = new SettingForm())
            {
                frm.Text = "下载配置";
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 获取下载数据 2.0
        /// </summary>
        void GetDownloadInfoV2()
        {
            // A plan with any download_pic value other than 1 or 3 is picked up again on every
            // run. The list is read once per run.
            var list = car_planBLL.Instance.GetList(t => t.download_pic != 1 && t.download_pic != 3);
            foreach (var item in list)
            {
                // The per-item try/catch logs a failure at debug level and moves on, so one
                // failing plan does not stop the rest.
                try
                {
                    LogHelper.Trace("下载送货单v2:" + item.id);
                    DownloadData.Instance.downloadPic(item.id);
                }
                catch (Exception ex)
                {
                    LogHelper.Debug("下载送货单v2失败:{0}-{1}", item.id, ex);
                }
            }
        }
    }
}

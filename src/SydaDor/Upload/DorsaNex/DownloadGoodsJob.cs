/*
 * Downloads goods and specs together by running both DownloadData calls on the thread pool and
 * blocking until both end. A busy flag on the instance skips overlapping triggers, and any failure
 * from either call is logged once after both have finished.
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
    public class DownloadGoodsJob : ITask, IJob
    {
        bool _isDownloading = false;
        public Task Execute(IJobExecutionContext context)
        {
            // Logged on every trigger, even one that is then skipped because a run is still
            // active.
            LogHelper.Trace("下载货品任务 DownloadGoodsJob 开始执行");
            if (_isDownloading) return Task.CompletedTask;
            _isDownloading = true;
            try
            {
                Task goodsTask = Task.Run(() => DownloadData.Instance.DownLoadGoods());
                Task commonQueryTask = Task.Run(() => DownloadData.Instance.DownLoadSpec());
                // Blocks until both tasks finish. If either throws, WaitAll raises an
                // AggregateException after both are done, and only its Message reaches the log.
                Task.WaitAll(goodsTask, commonQueryTask);
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownloadGoodsJob 并行执行出错: " + ex.Message);
            }
            finally
            {
                _isDownloading = false;
            }
            return Task.CompletedTask;
        }
        public string GetPluginName()
        {
            return "恒远平台-下载货品信息（含规格）";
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

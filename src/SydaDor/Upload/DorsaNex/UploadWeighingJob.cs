/*
 * Resets flag columns in weight_information, then triggers DorsaNexUpload.Instance.UploadWeight.
 * Records of the given pound_type that lack uploadZcState 1 and are not "undone" get uploadZcState
 * 1 and a cleared uploadKdState. Every row changed since its last upload also has uploadKdState
 * cleared. A static lock serializes runs, and failures are logged.
 */
using SydaDor.Scheduler;
using Quartz;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [Obfuscation(Exclude = true)]
    public class UploadWeighingJob : ITask
    {
        private static readonly object _lock = new object();

        private bool uploading;

        public Task Execute(IJobExecutionContext context)
        {
            lock (_lock)
            {
                uploadWeight();
            }
            return Task.CompletedTask;
        }

        public string GetPluginName()
        {
            return "恒信平台-上传服务";
        }

        public void OpenForm()
        {
            using (var setting = new SettingForm())
            {
                setting.Text = "上传配置";
                setting.ShowDialog();
            }
        }

        private void uploadWeight()
        {
            try
            {
                if (uploading)
                {
                    return;
                }
                uploading = true;

                var zcsuccessInfo = weight_informationBLL.Instance.GetList(o=>o.pound_type=="装车过磅" && o.uploadZcState!=1 && o.data_status!="undone");

                foreach (var item in zcsuccessInfo)
                {
                    LogHelper.Customize($"装车过磅{item.serial_number}重传");
                    // @0 binds serial_number, so each matching record is updated by its serial
                    // number. A serial number shared by several rows updates all of them.
                    weight_informationBLL.Instance.Execute("UPDATE weight_information SET uploadKdState=0,uploadZcState=1 WHERE serial_number=@0" , item.serial_number);
                }

                // Rows edited after their upload_time get uploadKdState 0. The returned value is
                // the number of affected rows, which is logged next.
                var count = weight_informationBLL.Instance.Execute("UPDATE weight_information SET uploadKdState=0 WHERE update_time > upload_time" );
                LogHelper.Debug($"上传后更新的记录有{count}条");

                // Runs after both updates, so the upload sees the flags they set.
                DorsaNexUpload.Instance.UploadWeight();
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

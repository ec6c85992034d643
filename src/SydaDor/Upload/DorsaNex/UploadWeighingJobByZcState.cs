/*
 * Configures the shared DorsaNexUpload singleton from SettingModel options, then calls
 * UploadWeightByZcState. The view name is replaced only when WeightInfoViewName is non-blank,
 * while MaxUploadCnt is always overwritten, and both stay set on the instance afterwards. Unlike
 * the other jobs, it has no lock or try/catch, so exceptions leave Execute.
 */
using SydaDor.Scheduler;
using Quartz;
using System.Reflection;
using System.Threading.Tasks;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [Obfuscation(Exclude = true)]
    public class UploadWeighingJobByZcState : ITask
    {
        private SettingModel options = OptionsHelper<SettingModel>.Options;
        public async Task Execute(IJobExecutionContext context)
        {
            DorsaNexUpload dorsaNexUpload = DorsaNexUpload.Instance;
            if (!string.IsNullOrWhiteSpace(options.WeightInfoViewName)) {
                dorsaNexUpload.WeightInfoViewName = options.WeightInfoViewName;
            }
            
            dorsaNexUpload.MaxUploadCnt = options.MaxUploadCount;
            LogHelper.Download("上传使用视图:" + dorsaNexUpload.WeightInfoViewName);
            dorsaNexUpload.UploadWeightByZcState();

            // The upload work is already done above. This awaited task only returns a string, and
            // that string is discarded.
            await Task.Run(() =>
            {
                return "执行成功";
            });
        }

        public string GetPluginName()
        {
            return "恒信平台-上传服务(使用ZC状态字段)";
        }

        public void OpenForm()
        {
            using (var setting = new SettingForm())
            {
                setting.Text = "上传配置";
                setting.ShowDialog();
            }
        }
    }
}

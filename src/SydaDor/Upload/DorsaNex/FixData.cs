/*
 * Service entry with a display name, a settings dialog and Start/Stop hooks. In this class Start
 * and Stop only write trace lines, and OpenForm shows a modal FixDataForm with its title set
 * before display.
 */
using SydaDor.Plugin;
using System.Windows.Forms;
using Weighing;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public class FixData:IService
    {
        public FixData()
        {

        }

        public string GetServiceName()
        {
            return "修复数据";
        }

        public void OpenForm()
        {
            using (var frm = new FixDataForm())
            {
                frm.Text = "修复配置";
                frm.ShowDialog();
            }
        }

        public void Start()
        {
            LogHelper.Trace("开始修复");
        }

        public void Stop()
        {
            LogHelper.Trace("停止修复");
        }
    }
}

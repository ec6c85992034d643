/*
 * Settings dialog for the upload integration. On load it copies the domain, upload path, picture
 * prefix, re-upload flag and timer interval from the shared ZhengShuJu instance into the controls.
 * Save writes them back onto that same instance, then persists them with SaveDBOptions, so the
 * in-memory values change even when the save reports failure.
 */
using Weighing;
using System;
using System.Windows.Forms;
using Weighing.BLL;

namespace Customize.garlaro
{
    public partial class FormSetting : Form
    {
        ZhengShuJu zscPlatform = ZhengShuJu.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            //获取设置项
            textBoxUploadAddress.Text = zscPlatform.ApiDomain;
            textBoxUploadWeightPath.Text = zscPlatform.ApiUploadWeight;
            textBoxPicturePathPrefix.Text = zscPlatform.PicturePathPrefix;
            checkBoxAutoUpload.Checked = zscPlatform.ReuploadEnable;
            textBoxTimer.Text = zscPlatform.TimerInterval.ToString();
        }

        //保存设置
        private void OnSave(object sender, EventArgs e)
        {
            zscPlatform.ApiDomain = textBoxUploadAddress.Text;
            // The upload-path box is read-only in the designer, so this writes back the value
            // FormSetting_Load put there.
            zscPlatform.ApiUploadWeight = textBoxUploadWeightPath.Text;
            zscPlatform.PicturePathPrefix = textBoxPicturePathPrefix.Text;
            zscPlatform.ReuploadEnable = checkBoxAutoUpload.Checked;
            zscPlatform.TimerInterval = textBoxTimer.Text.ToInt32();
            // A positive count counts as success; zero or less shows the failure message.
            int result = zscPlatform.SaveDBOptions();
            if (result > 0)
            {
                MessageBox.Show(string.Format("保存成功！受影响的配置项数量：{0}", result));
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        //退出界面
        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }
    }
}

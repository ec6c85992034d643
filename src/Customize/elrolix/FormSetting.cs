/*
 * Settings dialog for the MinoDex singleton. On load it copies the reupload flag, interval, URLs,
 * app id and admin phone into the fields; Save writes them back and persists them with
 * OptionsHelper.SaveAllOptions.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.elrolix
{
    public partial class FormSetting : Form
    {
        public FormSetting()
        {
            _InitializeComponent();
        }

        MinoDex _Service = MinoDex.Instance;

        private void _FormSetting_Load(object sender, EventArgs e)
        {
            cbReuploadEnable.Checked = _Service.ReuploadEnable;
            txtInterval.Text = _Service.TimerInterval.ToString();

            txtApiUploadWeight.Text = _Service.UploadWeightUrl;
            txtApiToken.Text = _Service.TokenUrl;
            txtUuid.Text = _Service.appUuid;
            txtMobilephone.Text = _Service.adminmob;
        }

        private void _BtnSave_Click(object sender, EventArgs e)
        {
            _Service.ReuploadEnable = cbReuploadEnable.Checked;
            _Service.TimerInterval = txtInterval.Text.ToInt32();

            _Service.UploadWeightUrl = txtApiUploadWeight.Text;
            _Service.TokenUrl = txtApiToken.Text;
            _Service.appUuid = txtUuid.Text;
            _Service.adminmob = txtMobilephone.Text;

            // Only a positive count is treated as success. On failure, the service already holds
            // the new values in memory though they were not saved.
            var affect = OptionsHelper.SaveAllOptions(_Service);
            if (affect > 0)
            {
                TipHelper.ShowOk("保存成功！");
                // The token is reset and the form closed only after a successful save.
                _Service.ResetToken();
                Close();
            }
            else
            {
                TipHelper.ShowError("保存失败，请检查！");
            }
        }
    }
}

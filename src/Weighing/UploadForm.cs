/*
 * Shows the upload settings dialog: the constructor builds the controls and then fills them from
 * the options object, and the save button writes the trimmed text fields and the check boxes back
 * into that object before calling SaveAllOptions and showing a tip. The register button opens a
 * separate modal dialog.
 */
using SydaDor.BLL;
using SydaDor.Common;
using System;
using System.Windows.Forms;

namespace Weighing
{
    public partial class UploadForm : SydaDor.Plugin.PluginForm
    {
        SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;
        public UploadForm()
        {
            // InitControl must run after InitializeComponent, because the text boxes and check
            // boxes it writes to are only created there.
            InitializeComponent();
            this.InitControl();
        }

        private void InitControl()
        {
            txtApiUrl.Text = opt.DordadorURL;
            txtImgUrl.Text = opt.DordadorImageURL;
            txtSiteId.Text = opt.DordadorStationId;
            txtSiteName.Text = opt.StationName;

            txtUserName.Text = opt.DordadorUserName;
            txtPassword.Text = opt.DordadorPassword;

            cbEnable.Checked = opt.DordadorEnable;
            cbReUpload.Checked = opt.DordadorReUpload;
            // The integer retry interval is shown as text, so saving has to parse it back.
            txtSecond.Text = opt.DordadorReUploadTime.ToString();

            cbUploadData.Checked = opt.DordadorUpLoadData;
            cbUploadPic.Checked = opt.DordadorUpLoadPicture;
            cbUploadVideo.Checked = opt.DordadorUpLoadVideo;
            txtApiUrlV2.Text = opt.DordadorUrlV2;
            cbCarPlan.Checked = opt.DownloadCarPlan;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            opt.DordadorURL = txtApiUrl.Text.Trim();
            opt.DordadorImageURL = txtImgUrl.Text.Trim();
            opt.DordadorStationId = txtSiteId.Text.Trim();
            opt.StationName = txtSiteName.Text.Trim();
            opt.DordadorUrlV2 = txtApiUrlV2.Text.Trim();

            opt.DordadorUserName = txtUserName.Text.Trim();
            opt.DordadorPassword = txtPassword.Text.Trim();

            opt.DordadorEnable = cbEnable.Checked;
            opt.DordadorReUpload = cbReUpload.Checked;
            // The box holds free text, so it is parsed with StrToInt, with 20 passed as the
            // default value.
            opt.DordadorReUploadTime = SydaDor.Common.Utils.StrToInt(txtSecond.Text, 20);

            opt.DordadorUpLoadData = cbUploadData.Checked;
            opt.DordadorUpLoadPicture = cbUploadPic.Checked;
            opt.DordadorUpLoadVideo = cbUploadVideo.Checked;
            opt.DownloadCarPlan = cbCarPlan.Checked;

            opt.DordadorURL = txtApiUrl.Text.Trim();
            SydaDor.BLL.OptionsHelper.SaveAllOptions();
            MessageHelper.ShowTip("保存成功");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            var vs = txtApiUrl.Text;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, with this form as its owner, and the
            // using block disposes the dialog afterwards.
            using (RegisterForm frm = new RegisterForm())
            {
                frm.Text = this.btnRegister.Text;
                frm.ShowDialog(this);
            }
        }
    }
}

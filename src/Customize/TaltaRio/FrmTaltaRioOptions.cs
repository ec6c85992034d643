/*
 * Loads the shared TaltaRio instance's API address, key, secret and re-upload flag into the
 * dialog, and on Save writes them back and calls SaveDBOptions. The dialog closes only when that
 * call reports at least one updated value.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.TaltaRio
{
    public partial class FrmTaltaRioOptions : Form
    {
        #region 变量定义

        /// <summary>
        /// Edits the shared TaltaRio instance directly, so values typed here stay on it even when
        /// saving fails.
        /// </summary>
        private readonly TaltaRio wrapper = TaltaRio.Instance;

        #endregion


        public FrmTaltaRioOptions()
        {
            this.InitializeComponent();
        }

        private void FrmTaltaRioPoundOptions_Load(object sender, EventArgs e)
        {
            txtApiDomain.Text = wrapper.ApiDomain;
            txtAppKey.Text = wrapper.AppKey;
            txtAppSecret.Text = wrapper.AppSecret;
            chkReload.Checked = wrapper.ReuploadEnable;
        }

        private void btnColse_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            wrapper.ApiDomain = txtApiDomain.Text;
            wrapper.AppKey = txtAppKey.Text;
            wrapper.AppSecret = txtAppSecret.Text;
            wrapper.ReuploadEnable = chkReload.Checked;

            int result = wrapper.SaveDBOptions();
            // SaveDBOptions returns a count of updated values, so 0 or below counts as failure and
            // keeps the dialog open for another try.
            if (result > 0)
            {
                MessageBox.Show(string.Format("保存成功！更新了{0}个参数！", result));
                this.Close();
            }
            else
                MessageBox.Show("保存出错！");
        }
    }
}

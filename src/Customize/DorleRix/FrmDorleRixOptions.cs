/*
 * Options dialog for the DorleRix singleton. On load it copies the reupload switch, API domain and
 * client id from the singleton into the controls. Save writes them back, persists them with
 * SaveDBOptions and reports the row count, and the token button shows the serialized result of
 * GetToken.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.DorleRix
{
    public partial class FrmDorleRixOptions : Form
    {
        public FrmDorleRixOptions()
        {
            InitializeComponent();
        }

        private DorleRix Customizer = DorleRix.Instance;

        private void FrmDorleRixOptions_Load(object sender, EventArgs e)
        {
            chkReuploadEnable.Checked = Customizer.ReuploadEnable;
            txtApiDomain.Text = Customizer.ApiDomain;
            txtApiClientId.Text = Customizer.ApiClientId;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            Customizer.ReuploadEnable = chkReuploadEnable.Checked;
            // Only the domain is trimmed; the client id is saved exactly as typed.
            Customizer.ApiDomain = txtApiDomain.Text.Trim();
            Customizer.ApiClientId = txtApiClientId.Text;

            var errInfo = Customizer.SaveDBOptions();
            // SaveDBOptions returns a row count; zero or less is reported as a failure.
            if (errInfo > 0)
            {
                MessageBox.Show($"保存成功，{errInfo}行数据更新！");
            }
            else
            {
                MessageBox.Show($"保存失败！");
            }
        }

        private void btnToken_Click(object sender, EventArgs e)
        {
            var token = Customizer.GetToken();
            MessageBox.Show(token?.SerializeObject());
        }
    }
}

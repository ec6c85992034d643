/*
 * Lets a user view and edit the upload settings held by the TelteTix singleton: Load copies each
 * property into its control, Save writes the edited values back and persists them through
 * SaveDBOptions, and the test button shows whether InitUI succeeded.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.SydeFen
{
    public partial class FormSetting : Form
    {
        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the same object the rest of the program gets from TelteTix.Instance, so the
        /// assignments in btnSave_Click change its live settings.
        /// </summary>
        private TelteTix _cust = TelteTix.Instance;

        private void FormSetting_Load(object sender, EventArgs e)
        {
            tbxHNTDCloudApiDomain.Text = _cust.ApiDomain;
            tbxHNTDCloudApiAppId.Text = _cust.ApiAppId;
            tbxHNTDCloudApiSecrect.Text = _cust.ApiSecrect;
            chkReuploadEnable.Checked = _cust.ReuploadEnable;
            tbxTimerInterval.Text = _cust.TimerInterval.ToString();
            chkTare.Checked = _cust.TareFirstPattern;
            chkOneTime.Checked = _cust.OneTimePattern;
        }

        private void btnConnTest_Click(object sender, EventArgs e)
        {
            MessageBox.Show(_cust.InitUI()
                ? "连接测试成功"
                : "连接测试失败");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _cust.ApiDomain = tbxHNTDCloudApiDomain.Text.Trim().Trim('/');
            _cust.ApiAppId = tbxHNTDCloudApiAppId.Text.Trim();
            _cust.ApiSecrect = tbxHNTDCloudApiSecrect.Text.Trim();
            _cust.ReuploadEnable = chkReuploadEnable.Checked;
            // The text goes through the ToInt32 extension with 10 as its argument.
            _cust.TimerInterval = tbxTimerInterval.Text.ToInt32(10);
            _cust.TareFirstPattern = chkTare.Checked;
            _cust.OneTimePattern = chkOneTime.Checked;

            // The properties are already assigned above, so the instance keeps the new values even
            // when the returned count is zero or less. A count above zero closes the form;
            // otherwise it stays open so the user can retry.
            int rtn = _cust.SaveDBOptions();
            if (rtn > 0)
            {
                MessageBox.Show(string.Format("保存成功,共修改{0}条记录", rtn));
                Close();
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

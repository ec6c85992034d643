/*
 * Edits settings held in two shared singletons: VelleLia.Instance (API domain, net error percent
 * bounds, two save flags) and SysOptions.Instance (three weighing flags). Load copies their
 * current values into the controls, and Save writes the controls back, persists SysOptions through
 * OptionsHelper and the VelleLia values through SaveDBOptions, closing only when the latter
 * reports a positive count.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Customize.zenvovel;

namespace Customize.VelleLia
{
    public partial class FrmVelleLiaOptions : Form
    {
        private readonly VelleLia _jyHelper = VelleLia.Instance;
        private readonly SysOptions _sysOptions = SysOptions.Instance;
        public FrmVelleLiaOptions()
        {
            InitializeComponent();
        }

        private void JYOptions_Load(object sender, EventArgs e)
        {
            txtBaseUrl.Text = _jyHelper.ApiDomain;
            txtMinNetErrorPercent.Text = _jyHelper.MinNetErrorPercent.ToString();
            txtMaxNetErrorPercent.Text = _jyHelper.MaxNetErrorPercent.ToString();
            chkSaveLineEnable.Checked = _jyHelper.SaveLineEnable;
            chkSaveBangEnable.Checked = _jyHelper.SaveBangEnable;
            chkIgnoreMinTimeWhenManual.Checked = _sysOptions.IgnoreMinTimeWhenManual;
            chkAllowDupWeighInFirstDirection.Checked = _sysOptions.AllowDupWeighInFirstDirection;
            chkKeepFieldTextAfterSaved.Checked = _sysOptions.KeepFieldTextAfterSaved;
        }


        private void JYOptions_Shown(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The values are assigned to the shared instances before anything is persisted, so they
        /// stay changed in memory even when the database save below reports zero.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _jyHelper.ApiDomain = txtBaseUrl.Text.Trim();
            _jyHelper.MinNetErrorPercent = txtMinNetErrorPercent.Text.ToSingle();
            _jyHelper.MaxNetErrorPercent = txtMaxNetErrorPercent.Text.ToSingle();
            _jyHelper.SaveLineEnable = chkSaveLineEnable.Checked;
            _jyHelper.SaveBangEnable = chkSaveBangEnable.Checked;
            _sysOptions.IgnoreMinTimeWhenManual = chkIgnoreMinTimeWhenManual.Checked;
            _sysOptions.AllowDupWeighInFirstDirection = chkAllowDupWeighInFirstDirection.Checked;
            _sysOptions.KeepFieldTextAfterSaved = chkKeepFieldTextAfterSaved.Checked;
            OptionsHelper.SaveAllOptions(_sysOptions);
            // r is the count reported by SaveDBOptions; if it is 5, the message reads "保存 5
            // 项配置成功！".
            var r = _jyHelper.SaveDBOptions();

            // A result of zero or less keeps the form open so the user can retry, although
            // SaveAllOptions has already run for SysOptions.
            if (r > 0)
            {
                System.Windows.Forms.MessageBox.Show($"保存 {r} 项配置成功！");
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存配置失败！");
            }
        }

        private void btnTestConn_Click(object sender, EventArgs e)
        {
            // InitUI is called on the helper with whatever it currently holds; the text box
            // contents are not passed to it, so an edited domain only reaches it after Save.
            _jyHelper.InitUI();
            TimeoutMessageBox.Show("尝试发送调动大屏显示消息！");
        }
    }
}

/*
 * Fills the settings dialog from two shared singletons when it loads, and writes the edited values
 * back to them when OK is clicked. The API address, net weight error bounds and the two auto-save
 * flags go to VelleLia.Instance, and the three manual-entry options go to SysOptions.Instance. The
 * OK handler persists SysOptions through OptionsHelper.SaveAllOptions first, then calls
 * SaveDBOptions, and that call's returned count decides whether the dialog closes.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.zenvovel
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Shared instance, so values written here are seen by every other user of
        /// VelleLia.Instance without a reload.
        /// </summary>
        private readonly VelleLia joForAppSetting = VelleLia.Instance;
        private readonly SysOptions sysOption = SysOptions.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            // Controls are filled in the Load handler, not the constructor, so every opening shows
            // the singletons' current values.
            this.txtApiUrl.Text = joForAppSetting.ApiDomain;
            this.txtMinErrorPercent.Text = joForAppSetting.MinNetErrorPercent.ToString();
            this.txtMaxErrorPercent.Text = joForAppSetting.MaxNetErrorPercent.ToString();
            this.chkLineAutoSave.Checked = joForAppSetting.SaveLineEnable;
            this.chkBangAutoSave.Checked = joForAppSetting.SaveBangEnable;
            this.chkIgnoreMinTimeWhenManual.Checked = sysOption.IgnoreMinTimeWhenManual;
            this.chkAllowDupWeighInFirstDirection.Checked = sysOption.AllowDupWeighInFirstDirection;
            this.chkKeepFieldTextAfterSaved.Checked = sysOption.KeepFieldTextAfterSaved;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            joForAppSetting.ApiDomain = this.txtApiUrl.Text.Trim();
            // The text is converted by the ToSingle extension, so its result for empty or
            // non-numeric input depends on that helper.
            joForAppSetting.MinNetErrorPercent = this.txtMinErrorPercent.Text.ToSingle();
            joForAppSetting.MaxNetErrorPercent = this.txtMaxErrorPercent.Text.ToSingle();
            joForAppSetting.SaveLineEnable = this.chkLineAutoSave.Checked;
            joForAppSetting.SaveBangEnable = this.chkBangAutoSave.Checked;
            sysOption.IgnoreMinTimeWhenManual = this.chkIgnoreMinTimeWhenManual.Checked;
            sysOption.AllowDupWeighInFirstDirection = this.chkAllowDupWeighInFirstDirection.Checked;
            sysOption.KeepFieldTextAfterSaved = this.chkKeepFieldTextAfterSaved.Checked;
            // Runs before the database save result is known, so the three SysOptions flags are
            // saved even when the step below reports failure.
            OptionsHelper.SaveAllOptions(sysOption);

            int result = joForAppSetting.SaveDBOptions();
            // Only a positive count closes the form. For example, a result of 5 shows a message
            // with 5 updated options and closes. A result of 0 or less keeps the dialog open with
            // its edits so the user can retry.
            if (result > 0)
            {
                MessageBox.Show(string.Format("设置已保存, 更新了 {0} 条系统选项", result));
                this.Close();
            }
            else
            {
                MessageBox.Show("设置保存失败！");
            }
        }
    }
}

/*
 * Lets the user toggle JalreRenPay's IgnoreManualWeighing option. The box is loaded from the
 * shared instance, and saving writes it back and reports whether SaveDBOptions returned more than
 * zero.
 */
using System;
using System.Windows.Forms;

namespace Customize.卓成自助机
{
    public partial class FormSetting : Form
    {
        private readonly JalreRenPay pay = JalreRenPay.Instance;
        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            IgnoreManualWeighingCheck.Checked = pay.IgnoreManualWeighing;
        }

        private void FormSetting_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSetting_btnConfirm_Click(object sender, EventArgs e)
        {
            // The value changes in memory before saving, so it stays changed even when the save
            // reports failure.
            pay.IgnoreManualWeighing = IgnoreManualWeighingCheck.Checked;
            if (pay.SaveDBOptions() > 0)
            {
                MessageBox.Show("设置成功！");
            }
            else
            {
                MessageBox.Show("设置失败！");
            }
        }

    }
}

/*
 * Settings dialog that copies three SysOptions values into its controls on load. On save it writes
 * them back, persists all options through OptionsHelper, reports the result and closes.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.美的小地磅
{
    public partial class FormSetting : Form
    {
        private Dalbera _main = Dalbera.Instance;
        private SysOptions _options = SysOptions.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormDeviceSetting_Load(object sender, EventArgs e)
        {
            cb_ShowZtWeight.Checked = _options.ShowWeightAfterStable;
            cb_SetDefaultCarNumber.Checked = _options.IsSetDefaultCarNumber;
            tb_defaultCarNumber.Text = _options.DefaultCarNumber;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _options.ShowWeightAfterStable = cb_ShowZtWeight.Checked;
            _options.IsSetDefaultCarNumber = cb_SetDefaultCarNumber.Checked;
            _options.DefaultCarNumber = tb_defaultCarNumber.Text;
            // The save counts as successful when SaveAllOptions returns more than zero; the form
            // closes in both cases.
            MessageBox.Show(OptionsHelper.SaveAllOptions(_options) > 0 ? "更新成功" : "更新失败");
            this.Close();
        }
    }
}

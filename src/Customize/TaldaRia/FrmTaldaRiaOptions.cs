/*
 * Shows the truck-status API address from the shared TaldaRia instance when the form loads, and on
 * save writes the edited text back and persists it.
 */
using System;
using System.Windows.Forms;

namespace Customize.TaldaRia
{
    public partial class FrmTaldaRiaOptions : Form
    {
        private readonly TaldaRia customer = TaldaRia.Instance;

        public FrmTaldaRiaOptions()
        {
            InitializeComponent();
        }
        void FrmTaldaRiaOptions_Load(object sender, EventArgs e)
        {
            tbApiGetTruckStatus.Text = customer.ApiGetTruckStatus;
        }
        private void Button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void ButtonSave_Click(object sender, EventArgs e)
        {
            // The query part ('?' and TOKEN) is kept: CheckGateOpenPermition appends its parameters with '&'.
            customer.ApiGetTruckStatus = tbApiGetTruckStatus.Text;
            // The new address stays on the shared instance even if saving fails; a save result
            // above zero is reported as success, and zero or less as failure.
            var ret = customer.SaveDBOptions() > 0 ? "成功" : "失败";

            MessageBox.Show("保存" + ret);
        }
    }
}

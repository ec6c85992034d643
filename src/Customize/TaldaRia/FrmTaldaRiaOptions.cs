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
            customer.ApiGetTruckStatus = tbApiGetTruckStatus.Text.Split('?')[0]; //保留问号前面的部分
            var ret = customer.SaveDBOptions() > 0 ? "成功" : "失败";

            MessageBox.Show("保存" + ret);
        }
    }
}

/*
 * Edits the four API settings held by the shared MelsaVia instance. Loading copies them into the
 * text boxes; the OK button writes them back and saves them to the database.
 */
using System;
using System.Windows.Forms;

namespace Customize.MelsaVia
{
    public partial class FrmMelsaVia : Form
    {
        private MelsaVia melsaVia = MelsaVia.Instance;

        public FrmMelsaVia()
        {
            InitializeComponent();
        }

        private void FrmOption_Load(object sender, EventArgs e)
        {
            textBox1.Text = melsaVia.ApiDomain;
            textBox3.Text = melsaVia.ApiWeight;
            textBox5.Text = melsaVia.ApiPrint;
            textBox7.Text = melsaVia.ApiOrderInformation;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            melsaVia.ApiDomain = textBox1.Text;
            melsaVia.ApiWeight = textBox3.Text;
            melsaVia.ApiPrint = textBox5.Text;
            melsaVia.ApiOrderInformation = textBox7.Text;
            // The settings are already changed in memory before saving. A result above zero counts
            // as success and closes the form; otherwise the form stays open.
            bool isSuccess = melsaVia.SaveDBOptions() > 0;
            MessageBox.Show(isSuccess ? "保存成功" : "保存失败");
            if (isSuccess)
            {
                Close();
            }
        }
    }
}

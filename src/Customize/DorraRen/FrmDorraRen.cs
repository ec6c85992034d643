/*
 * A settings dialog for the shared DorraRen options. On load it copies TimerInterval, ApiDomain,
 * ApiToken and ApiPushWeighBill into the text boxes. On save it writes them back, persists them
 * with SaveDBOptions and closes.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

namespace Customize.DorraRen
{
    public partial class FrmDorraRen : Form
    {
        /// <summary>
        /// Both the load and save handlers read and write through this one options reference.
        /// </summary>
        private DorraRen options = DorraRen.Instanse;

        public FrmDorraRen()
        {
            InitializeComponent();
        }

        private void FrmDorraRen_Load(object sender, EventArgs e)
        {
            this.txt_timerInterval.Text = this.options.TimerInterval.ToString();
            // The txt_token box carries ApiDomain, which sits in the row labelled as the interface
            // address.
            this.txt_token.Text = this.options.ApiDomain;
            this.txt_ApiToken.Text = this.options.ApiToken;
            this.txt_ApiPushWeighBill.Text = this.options.ApiPushWeighBill;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            this.options.TimerInterval = this.txt_timerInterval.Text.ToInt32();
            this.options.ApiDomain = this.txt_token.Text;
            this.options.ApiToken = this.txt_ApiToken.Text;
            this.options.ApiPushWeighBill = this.txt_ApiPushWeighBill.Text;
            // A positive return from SaveDBOptions is reported as success, and the dialog closes
            // after the message either way.
            MessageBox.Show(this.options.SaveDBOptions() > 0 ? "保存成功" : "保存失败");
            this.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

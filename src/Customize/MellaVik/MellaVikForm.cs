/*
 * Settings dialog that loads the singleton's URL, reupload flag and timer interval into its
 * controls, then writes them back and saves when Save is clicked.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.MellaVik
{
    public partial class MellaVikForm : Form
    {
        /// <summary>
        /// It binds to Instance, the same object whose ApiUrl the API client reads.
        /// </summary>
        private MellaVik mellaVik = MellaVik.Instance;

        public MellaVikForm()
        {
            InitializeComponent();
            InitData();
        }

        private void InitData()
        {
            tbURL.Text = mellaVik.ApiUrl;
            chbUploadFail.Checked = mellaVik.ReuploadEnable;
            textBox1.Text = mellaVik.TimerInterval.ToString();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            mellaVik.ApiUrl = tbURL.Text.Trim();
            mellaVik.ReuploadEnable = chbUploadFail.Checked;
            // Text that does not parse saves the default of 20.
            mellaVik.TimerInterval = Utils.StrToInt(textBox1.Text, 20);
            // The dialog closes only when the save reports at least one affected item.
            var isSuccess = mellaVik.SaveDBOptions() > 0;
            MessageBox.Show(isSuccess ? "保存成功！" : "保存失败！");

            if (isSuccess)
            {
                Close();
            }
        }
    }
}

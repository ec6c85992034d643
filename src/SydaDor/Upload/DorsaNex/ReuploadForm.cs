/*
 * Settings dialog that shows the stored UploadHour and, on save, parses the text back into it and
 * persists all options.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    public partial class ReuploadForm : Form
    {
        private UploadModel opt = OptionsHelper<UploadModel>.Options;
        public ReuploadForm()
        {
            InitializeComponent();
            txtHour.Text = opt.UploadHour.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Parsing goes through Utils.StrToInt with 24 as its second argument.
            opt.UploadHour = Utils.StrToInt(txtHour.Text, 24);
            OptionsHelper<UploadModel>.SaveAllOptions();
            MessageBox.Show("保存成功");
        }
    }
}

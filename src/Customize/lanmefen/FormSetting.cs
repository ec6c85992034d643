/*
 * Lets the user edit the axle-upload address held by the shared VeldaRia instance: the constructor
 * shows the current value, confirm writes it back and saves it, and cancel closes without saving.
 */
using System;
using System.Windows.Forms;

namespace Customize.lanmefen
{
    public partial class FormSetting : Form
    {
        private readonly VeldaRia _instance = VeldaRia.Instance;
        public FormSetting()
        {
            InitializeComponent();
            this.TxtApiSaveTrkAxles.Text = _instance.ApiSaveTrkAxles;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            _instance.ApiSaveTrkAxles = TxtApiSaveTrkAxles.Text;
            // A save count above zero counts as success; on failure the form stays open for
            // another try.
            var result = _instance.SaveDBOptions() > 0;
            MessageBox.Show(result ? "保存成功" : "保存失败");
            if (result)
            {
                this.Close();
            }
        }
    }
}

/*
 * Edits the two DQCyneRex options. On load it shows the current timeout and paints the color
 * button with the current highlight color. The button's background holds the picked color until
 * save, which writes both values onto the shared singleton and persists them.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.CyneRex
{
    public partial class FormSetting : Form
    {
        private readonly DQCyneRex customer = DQCyneRex.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }
        private void FormSetting_Load(object sender, EventArgs e)
        {
            tb_timeout.Text = customer.WeightTimeout.ToString();
            btn_foreColor.BackColor = System.Drawing.Color.FromArgb(customer.TimeoutForeColor);
        }
        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        void Btn_confirm_Click(object sender, EventArgs e)
        {
            customer.WeightTimeout = tb_timeout.Text.ToInt32();
            // The singleton is changed before persisting, so the new values are in effect in
            // memory even when saving reports failure.
            customer.TimeoutForeColor = btn_foreColor.BackColor.ToArgb();

            if (customer.SaveDBOptions() > 0) MessageBox.Show("保存成功");
            else MessageBox.Show("保存失败");
        }
        void Btn_foreColor_Click(object sender, EventArgs e)
        {
            var obj = sender as Control;

            using (ColorDialog colorDlg = new ColorDialog())
            {
                colorDlg.Color = obj.BackColor;
                if (colorDlg.ShowDialog() == DialogResult.OK)
                    obj.BackColor = colorDlg.Color;
            }
        }
    }
}

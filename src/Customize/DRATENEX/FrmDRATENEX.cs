/*
 * Settings dialog for the queue-check option: on load the checkbox mirrors
 * DRATENEX.Instanse.HYJCISChekQueue, and Confirm copies the value back and persists it through
 * SaveDBOptions.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
namespace Customize.DRATENEX
{
    public partial class FrmDRATENEX : Form
    {
        DRATENEX _cll = DRATENEX.Instanse;
        public FrmDRATENEX()
        {
            InitializeComponent();
        }

        private void FrmDRATENEX_Load(object sender, EventArgs e)
        {
            checkBox控箱.Checked = _cll.HYJCISChekQueue;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            _cll.HYJCISChekQueue = checkBox控箱.Checked;
            // Any result above zero is shown as success; the form closes either way.
            MessageBox.Show(_cll.SaveDBOptions() > 0 ? "保存成功！" : "保存失败！");
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}

using System;
using System.Windows.Forms;
using Weighing;
using Customize.dalrira;

namespace Customize.BraneRen
{
    public partial class XinNengYuan
    {
        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMultiWeighState_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new FrmMultiWeighState())
                {
                    // The state is kept only when the dialog is not cancelled; it becomes
                    // the state checked before saving.
                    if (form.ShowDialog() != DialogResult.Cancel)
                        _multiWeighState = form.WeighState;
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }
    }
}

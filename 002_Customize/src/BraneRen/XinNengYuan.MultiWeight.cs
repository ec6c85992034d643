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
                    form.ShowDialog();
                    // The state is kept even when the dialog is cancelled, so whatever the form
                    // holds then becomes the state checked before saving.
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

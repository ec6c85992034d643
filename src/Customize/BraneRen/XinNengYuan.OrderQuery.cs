/*
 * Lets the operator pick an MES order for the plate on screen and copies that order into the
 * current weighing fields. The click handler opens or reuses the selector, preloads it with the
 * plate and listens for it to close. The close handler takes the selected order, refuses it when
 * its plate differs from the current one, and otherwise fills the fields through
 * SetCurWeightByOrder. The saving steps and the car-plan check also use SetCurWeightByOrder.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;
using Customize.dalrira;

namespace Customize.BraneRen
{
    public partial class XinNengYuan
    {
        /// <summary>
        /// 按钮点击
        /// 弹出查询窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrderSelect_Click(object sender, EventArgs e)
        {
            try
            {
                var plate = IMain?.GetFieldText<string>(m => m.car_number);
                var selector = FormHelper.ActivateOrCreateForm<FrmOrderSelector>(false, plate);
                // With an empty plate the selector opens without running a query.
                if (!string.IsNullOrWhiteSpace(plate))
                {
                    selector.QueryDataForWeighing(plate);
                }
                selector.FormClosed += OrderSelector_FormClosed;
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// 采购订单选择窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderSelector_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                var order = (sender as FrmOrderSelector)?.SelectedOrder;
                if (order != null)
                {
                    var plate = order.carNumber;
                    var curPlate = IMain.GetFieldText<string>(m => m.car_number);
                    // Plates are compared as exact strings, so 'A123' and 'A123 ' count as
                    // different.
                    if (plate != curPlate)
                    {
                        IMain.ShowMsg("车牌号码不一致，不能输入");
                        return;
                    }
                    SetCurWeightByOrder(order);
                }
            }
            catch (Exception ex)
            {
                // Errors on close are only logged, while errors on click are shown to the
                // operator.
                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 按订单设置当前称重数据
        /// </summary>
        /// <param name="order"></param>
        private void SetCurWeightByOrder(MesOrderEntity order)
        {
            if (order != null)
            {
                var fieldValues = order.ToDictionary();
                IMain.SetFieldText(fieldValues, true);
            }
        }
    }
}

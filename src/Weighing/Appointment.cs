/*
 * Keeps the car_planEntity handed to the constructor and, in InitForm, fills the form from it: the
 * weight viewer gets the shared ClientData.WeightMessage and five text boxes get plate, consigner,
 * consignee, variety and specification. The disabled first, second and net weight boxes and the
 * remark box are not filled here.
 */
using Weighing.UserControls;
using Sunny.UI;
using System;
using System.Windows.Forms;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;

namespace Weighing
{
    public partial class Appointment : BaseForm
    {
        //过磅业务记录信息类
        private car_planEntity weightInfo = null;

        #region 窗口初始化

        /// <summary>
        /// 预约窗口构造函数（构造预约记录传入信息）
        /// </summary>
        /// <param name="model">预约记录信息</param>
        public Appointment(car_planEntity model)
        {
            InitializeComponent();
            // InitForm reads this field, so it must be set before InitForm runs; a null model
            // makes those reads throw.
            this.weightInfo = model;
        }

        /// <summary>
        /// 初始化窗口数据
        /// </summary>
        protected override void InitForm()
        {
            // Base setup runs first, before this form fills its own controls.
            base.InitForm();

            this.viewer.ShowMessage(ClientData.WeightMessage);

            // Only these five fields are copied, and edits made in the boxes are not written back
            // to weightInfo here.
            this.txtPlateNumber.Text = weightInfo.car_number;
            this.txtSender.Text = weightInfo.consigner;
            this.txtReceiver.Text = weightInfo.consignee;
            this.txtVariety.Text = weightInfo.variety;
            this.txtSpec.Text = weightInfo.specification;
        }

        #endregion-----


        #region 保存--打印--缴费

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 继续缴费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPay_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
    }
}

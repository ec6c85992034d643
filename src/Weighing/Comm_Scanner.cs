/*
 * Lets a scanner read a plan id, looks that plan up through car_planBLL and, if it has not
 * expired, fills the plate, sender, receiver, variety and spec boxes. The listener is subscribed
 * in the constructor, started on Load and stopped on FormClosing, so scans are handled only while
 * the form is open. lblMessage reports the outcome of each lookup. Both navigation buttons lead to
 * the Nav_Go form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using Weighing.UserControls;
using Sunny.UI;
using System.Speech.Synthesis;

namespace Weighing
{
    /// <summary>
    ///  扫描匹配 过磅计重
    /// </summary>
    public partial class Comm_Scanner : BaseForm
    {
        /// <summary>
        /// 扫描监听
        /// </summary>
        private SydaDor.Plugin.CodeScanListener _codeScanListener = new SydaDor.Plugin.CodeScanListener();
        public Comm_Scanner()
        {
            InitializeComponent();
            // Subscribing before Load calls Start means the handler is already attached when the
            // first scan can arrive.
            _codeScanListener.ScanerEvent += new SydaDor.Plugin.CodeScanListener.ScanerHandle(this.CodeScanListener_ScanerEvent);
            lblMessage.Text = string.Empty;
        }


        /// <summary>
        /// 初始化窗体
        /// </summary>
        protected override void InitForm()
        {
            // The base setup runs first. Then the weight viewer shows ClientData.WeightMessage and
            // both navigation buttons are wired.
            base.InitForm();
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += PrevHome_HomeClick; ;
            prevHome.PrevClick += PrevHome_PrevClick;
        }



        /// <summary>
        /// Home按钮 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            // Home and Prev both open the form created from the name Nav_Go, so they behave the
            // same here.
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.CreatForm("Nav_Go"), true);
        }


        /// <summary>
        /// 前进后退跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.CreatForm("Nav_Go"), true);
        }

        /// <summary>
        /// 查询 车辆是否存在授权
        /// </summary>
        /// <param name="planId"></param>
        private SydaDor.Entity.car_planEntity CheckCarPlan(int planId)
        {
            // Returns the plan only when a row with this id exists and its expire_time, parsed
            // with DateTime.Now as the second argument, is not earlier than now. Every path writes
            // a status into lblMessage, and both failure paths return null.
            var query = car_planBLL.Instance.Select.Where(p => p.id == planId).ToOne();
            if (query != null)
            {
                // Only a strictly earlier expiry counts as expired, so a plan that expires exactly
                // now still passes.
                if (Utils.StrToDateTime(query.expire_time, DateTime.Now) < DateTime.Now)
                {
                    lblMessage.Text = "授权已过期！";
                }
                else {
                    lblMessage.Text = "授权可用，验证通过！";
                    return query;
                }
            }
            else {
                lblMessage.Text = "查不到该条授权记录！";
            }
            return null;
        }

        /// <summary>
        /// 扫码结果：扫到的码是授权（车辆计划）编号，授权可用时显示车牌、发货、收货、品种、规格
        /// </summary>
        /// <param name="codes"></param>
        private void CodeScanListener_ScanerEvent(SydaDor.Plugin.CodeScanListener.CodeScanEventArgs codes)
        {
            // The scanned text is converted to an int, with 0 as the fallback argument, before
            // lookup. For example, the code "42" queries the plan with id 42.
            var plan = CheckCarPlan(Utils.StrToInt(codes.Code, 0));
            // When the lookup fails, nothing here is cleared, so the boxes keep the values from
            // the last successful scan while lblMessage shows the failure.
            if (plan != null)
            {
                txtPlateNumber.Text = plan.car_number;
                txtSender.Text = plan.consigner;
                txtReceiver.Text = plan.consignee;
                txtVariety.Text = plan.variety;
                txtSpec.Text = plan.specification;
            }
        }


        /// <summary>
        /// 窗体加载 开始扫码监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Comm_Scanner_Load(object sender, EventArgs e)
        {

            // Scanning begins only once the form has loaded. This pairs with Stop in FormClosing.
            _codeScanListener.Start();
        }
        /// <summary>
        /// 窗口关闭方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Comm_Scanner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping here keeps the listener running only while this form is open.
            _codeScanListener.Stop();
        }
    }
}

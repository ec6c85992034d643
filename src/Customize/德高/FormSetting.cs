/*
 * Edits the weighing system's stored options through a dialog. On load, each box is filled from
 * the shared IxriLix instance. On save, each box is written back to that same instance and then
 * SaveDBOptions is called. The test button posts an empty body to the domain box text joined with
 * the get-order box text, so it uses what is typed rather than what is saved, and shows the URL,
 * body and response.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;

namespace Customize.德高
{
    /// <summary>
    /// 保存设置
    /// </summary>
    public partial class FormSetting : Form
    {
        /// <summary>
        /// 计量系统
        /// </summary>
        private readonly IxriLix Sys = IxriLix.Instance;
        /// <summary>
        /// 保存设置对话框
        /// </summary>
        public FormSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击保存按钮
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            Sys.TimerInterval = this.tbxTimerInterval.Text.ToInt32();
            Sys.ApiDomain = this.tbxApiDomain.Text;
            Sys.ApiGetOpenOrder = this.tbxApiGetOpenOrder.Text;
            Sys.ApiConfrimOrder = this.tbxApiConfrimOrder.Text;
            Sys.ApiSaveData = this.tbxApiSaveData.Text;
            // Full-width commas become ASCII commas and ASCII spaces are removed, so "A01， A02" is
            // stored as "A01,A02".
            Sys.WarehouseCode = this.tbxWarehouseCode.Text.Replace('，', ',').Replace(" ", string.Empty);
            Sys.AppId = this.tbxAppId.Text;
            Sys.DeviceNum = this.tbxDeviceNum.Text;
            Sys.AppSecret = this.tbxAppSecret.Text;
            Sys.FacilityId = this.tbxFacilityId.Text;
            Sys.OrderRequiredInAutoWeigh = this.cbxOrderRequiredInAutoWeigh.Checked;
            Sys.OrderExpires = this.tbxOrderExpires.Text.ToInt32();
            // The dialog closes only on a positive result; otherwise an error is shown and the
            // dialog stays open with the entered values.
            if (Sys.SaveDBOptions() > 0)
            {
                Close();
            }
            else
            {
                TipHelper.ShowError("系统选项保存失败");
            }
        }

        /// <summary>
        /// 表单加载后
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.tbxTimerInterval.Text = Sys.TimerInterval.ToString();
            this.tbxApiDomain.Text = Sys.ApiDomain;
            this.tbxApiGetOpenOrder.Text = Sys.ApiGetOpenOrder;
            this.tbxApiConfrimOrder.Text = Sys.ApiConfrimOrder;
            this.tbxApiSaveData.Text = Sys.ApiSaveData;
            this.tbxWarehouseCode.Text = Sys.WarehouseCode;
            this.tbxAppId.Text = Sys.AppId;
            this.tbxDeviceNum.Text = Sys.DeviceNum;
            this.tbxAppSecret.Text = Sys.AppSecret;
            this.tbxFacilityId.Text = Sys.FacilityId;
            this.cbxOrderRequiredInAutoWeigh.Checked = Sys.OrderRequiredInAutoWeigh;
            this.tbxOrderExpires.Text = Sys.OrderExpires.ToString();
        }

        /// <summary>
        /// 点击测试按钮
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnTestButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The two boxes are plainly concatenated with no separator added, so domain "D"
                // and path "/p" give "D/p", while "D" and "p" give "Dp".
                string uri = this.tbxApiDomain.Text + this.tbxApiGetOpenOrder.Text;
                string json = string.Empty;
                string response = HttpHelper.PostText(uri, json, "application/json", null, null);
                MessageBox.Show("URL:" + uri + "\r\n" + "参数:" + json + "\r\n" + "响应:" + response);
            }
            catch (Exception ex)
            {
                // Any exception from building or sending the request is shown as its message
                // instead of propagating.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

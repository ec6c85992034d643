/*
 * Settings form for electronic payment. Values are copied from the options object into the
 * controls when the form is built, and the save handler copies them back and calls
 * OptionsHelper.SaveAllOptions(). The activate handler sends the terminal fields to
 * WoSaiPayUtil.Activate, writes the returned appid and appkey into the API boxes, and persists
 * them. The check-in handler asks for confirmation when the stored date is today, then calls
 * PayHelper.CheckIn.
 */
using SydaDor.BLL;
using SydaDor.Common;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;

namespace Weighing
{
    public partial class PayForm : SydaDor.Plugin.PluginForm
    {
        /// <summary>
        /// The save and activate handlers write their changes to this object;
        /// OptionsHelper.SaveAllOptions() is then called to persist them.
        /// </summary>
        private SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;

        public PayForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the controls it fills are only created
            // there.
            InitControl();
        }

        private void InitControl()
        {
            txtApiSecret.Text = opt.PaymentApiSecret;
            txtApiSN.Text = opt.PaymentApiSN;
            txtPrice.Text = opt.PaymentPrice.ToString();
            txtMinAmount.Text = opt.MinPaymentAmount.ToString();
            txtCode.Text = opt.PaymentCode;
            txtDeviceId.Text = opt.PaymentDeviceId;
            txtClientSN.Text = opt.PaymentTerminalSN;
            txtClientName.Text = opt.PaymentTerminalName;
            cbEnable.Checked = opt.PaymentEnabled;
            cbIsRound.Checked = opt.IsRound;
            // Digits is the number of places kept when cbIsRound is checked; the designer default
            // is 2.
            txtDigits.Text = opt.Digits.ToString();
            cbShowPaymentAmount.Checked = opt.ShowPaymentAmount;
            cbShowQRCode.Checked = opt.ShowQRCode;
            txtReturnUrl.Text = opt.PaymentReturnUrl;
            cbPlatformPaymentMode.Checked = opt.PlatformPaymentMode;
            cbSecondPayPrint.Checked = opt.SecondPayPrint;
            cbPayNetWeight.Checked = opt.PayNetWeight;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            opt.PaymentApiSecret = txtApiSecret.Text.Trim();
            opt.PaymentApiSN = txtApiSN.Text.Trim();
            opt.PaymentPrice = txtPrice.Text.ToDecimal();
            opt.MinPaymentAmount = txtMinAmount.Text.ToDecimal();
            opt.PaymentCode = txtCode.Text.Trim();
            opt.PaymentDeviceId = txtDeviceId.Text.Trim();
            opt.PaymentTerminalSN = txtClientSN.Text.Trim();
            opt.PaymentTerminalName = txtClientName.Text.Trim();
            opt.PaymentEnabled = cbEnable.Checked;
            // The second argument 2 matches the designer default for txtDigits.
            opt.Digits = Utils.StrToInt(txtDigits.Text, 2);
            opt.IsRound = cbIsRound.Checked;
            opt.ShowPaymentAmount = cbShowPaymentAmount.Checked;
            opt.ShowQRCode = cbShowQRCode.Checked;
            // Unlike the other text fields, the return URL is stored as typed, without Trim.
            opt.PaymentReturnUrl = txtReturnUrl.Text;

            opt.PlatformPaymentMode = cbPlatformPaymentMode.Checked;
            opt.SecondPayPrint = cbSecondPayPrint.Checked;
            opt.PayNetWeight = cbPayNetWeight.Checked;
            SydaDor.BLL.OptionsHelper.SaveAllOptions();
            this.ShowSuccessTip("保存成功");
        }

        /// <summary>
        /// 取消设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 限制输入为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is rejected unless it passes the test below: digits, '.', and backspace
            // (char 8). Each keystroke is checked on its own, not the resulting text, so "1.2.3"
            // can still be typed.
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        #region 支付激活与签到

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                var request = new ActivateRequest();
                request.client_sn = txtClientSN.Text.Trim();
                request.client_name = txtClientName.Text.Trim();
                request.device_id = txtDeviceId.Text.Trim();
                request.code = txtCode.Text.Trim();
                // One order number is made per click and used as the suffix for every blank field,
                // so with code "ABC" all three blank fields get "ABC" plus the same number.
                var str = Utils.GetOrderNumber();
                // The batch code is required and is checked before any defaults are built from it.
                if (request.code.IsEmpty())
                {
                    this.ShowErrorDialog("请输入批次码");
                    return;
                }
                if (request.device_id.IsEmpty())
                {
                    request.device_id = request.code + str;
                }
                if (request.client_sn.IsEmpty())
                {
                    request.client_sn = request.code + str;
                }
                if (request.client_name.IsEmpty())
                {
                    request.client_name = request.code + str;
                }

                // A result with no "Code" key counts as success. A result with a "Code" key
                // carries a "Message" that is shown to the user.
                var activate = WoSaiPayUtil.Activate(request);
                LogHelper.Debug($"激活结果：{SydaDor.Common.Json.ToJson(activate)}");
                if (activate != null)
                {
                    if (activate["Code"] == null)
                    {
                        var appid = activate["appid"].ToString();
                        var appkey = activate["appkey"].ToString();
                        // The returned appid goes into the API SN box and the appkey goes into the
                        // API secret box.
                        txtApiSN.Text = appid;
                        txtApiSecret.Text = appkey;
                        LogHelper.Debug($"商户账户APIID：{appid}");
                    }
                    else
                    {
                        this.ShowErrorDialog("激活失败：" + activate["Message"].ToString());
                        return;
                    }
                }
                else
                {
                    this.ShowErrorDialog("激活失败");
                    return;
                }
                // This point is reached only after a successful activation. The device and
                // terminal values are read from the text boxes, so a generated default that was
                // sent only in the request is not saved.
                opt.PaymentApiSecret = txtApiSecret.Text.Trim();
                opt.PaymentApiSN = txtApiSN.Text.Trim();
                opt.PaymentCode = txtCode.Text.Trim();
                opt.PaymentDeviceId = txtDeviceId.Text.Trim();
                opt.PaymentTerminalSN = txtClientSN.Text.Trim();
                opt.PaymentTerminalName = txtClientName.Text.Trim();
                // This is the only place in the form that sets PaymentActivate.
                opt.PaymentActivate = true;
                SydaDor.BLL.OptionsHelper.SaveAllOptions();
                this.ShowSuccessTip("激活成功");
            }
            catch (Exception ex)
            {
                LogHelper.Error("激活失败", ex);
                // The failure is logged and then shown to the user in an error dialog.
                this.ShowErrorDialog("激活失败：" + ex.Message);
            }
        }


        /// <summary>
        /// 签到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            // LastCheckIn is compared to today's date formatted as yyyy-MM-dd. A match means a
            // check-in already happened today, so the user must confirm before it is repeated.
            if (opt.LastCheckIn.Equals(DateTime.Now.ToString("yyyy-MM-dd")))
            {
                if (MessageBox.Show("今天已经上传过签到，重复上传？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    signIn();
                }
            }
            else
            {
                signIn();
            }
        }

        private void signIn()
        {
            // PayHelper.CheckIn returns a bool, and only that result chooses between the success
            // tip and the error dialog.
            if (PayHelper.CheckIn())
            {
                this.ShowSuccessTip("签到成功");
            }
            else
            {
                this.ShowErrorDialog("签到失败");
            }
        }
        #endregion
    }
}

/*
 * Runs the weighing fee payment screen in one of two modes chosen by opt.ShowQRCode. In QR mode,
 * InitForm draws a QR code and a background thread polls for the payment result. In barcode mode,
 * the scanner listener passes each scanned payment code to a worker thread, which submits it and
 * polls only while the result is still pending. Every path ends in OnPaySuccessed, which saves the
 * weighing record, copies it to the completed table and opens Second_Step6, or in OnPayFailed,
 * which writes a failure text. The _isPaying flag, written under _locker, blocks a new scan while
 * one is running, and all UI changes are posted back through BeginInvoke.
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using Weighing.UserControls;
using System.Threading;

namespace Weighing
{
    /// <summary>
    /// Reads settings through opt and the current weighing through ClientData.WeightInfo, and
    /// writes that weighing back when payment succeeds.
    /// </summary>
    public class Second_Step5_Pay : BaseForm
    {
        /// <summary>
        /// Set to true when a scan is accepted and false once the outcome is final or polling has
        /// ended; reads happen without the lock.
        /// </summary>
        private bool _isPaying;
        private System.ComponentModel.IContainer components;
        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Label lblPayMsg;
        private System.Windows.Forms.PictureBox picArrow;
        private System.Windows.Forms.Label lblScanText;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Label lblQRCodeText;
        /// <summary>
        /// Created with the form in both modes, but subscribed, started and stopped only when
        /// opt.ShowQRCode is false.
        /// </summary>
        private SydaDor.Plugin.CodeScanListener _codeScanListener = new SydaDor.Plugin.CodeScanListener();
        /// <summary>
        /// Guards the writes to _isPaying made from the scanner event and the worker threads.
        /// </summary>
        private readonly object _locker = new object();

        #region - 构造函数 -
        public Second_Step5_Pay()
        {
            InitializeComponent();

            // The scanner event is hooked only in barcode mode; listening starts in Load and stops
            // in FormClosing, under the same setting.
            if (!opt.ShowQRCode)
            {
                //启动扫描枪监听
                _codeScanListener.ScanerEvent += CodeScanListener_ScanerEvent;
            }
        }
        #endregion

        #region - 初始化窗口 -
        /// <summary>
        /// Runs base.InitForm before setting up this screen, then picks the layout and payment path
        /// from opt.ShowQRCode.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();

            // Sets this step's image in the side step control.
            step.SetStepImage = Resource.lp_funDactivated;
            viewer.ShowMessage(ClientData.WeightMessage);

            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;

            if (opt.ShowPaymentAmount)
            {
                // The amount shown here comes from memo21, but the QR order uses weighing_charges
                // and the barcode payment uses weighing_charges minus money. The three values can
                // differ; for example, charges of 30 and money of 10 make the barcode amount 20.
                lblPayMsg.Text = "您的费用 " + ClientData.WeightInfo.memo21 + " 元。";
            }
            else
            {
                lblPayMsg.Text = "缴费请联系无人值守司磅操作员。";
            }

            if (opt.ShowQRCode)
            {
                // 显示二维码

                lblPay.Visible = false;
                lblTitle.Visible = false;
                // Holds the text that is encoded into the QR image; the platform branch and the
                // other branch each fill it differently.
                string payCode = string.Empty;  //付款码Payld

                string serial_number = ClientData.WeightInfo.serial_number;
                // A dashless GUID gives 32 hex characters. In platform mode it is replaced by the
                // order number that CreateOrder returns.
                string paySerialNumber = Guid.NewGuid().ToString().Replace("-", string.Empty);
                decimal amount = ClientData.WeightInfo.weighing_charges.ToDecimal();

                if (opt.PlatformPaymentMode)
                {
                    string car_number = ClientData.WeightInfo.car_number; //车牌号， 不超过12字节
                    string platformId = opt.DordadorStationId; //台站编号，不超过6字节
                    decimal weight = ClientData.WeightInfo.gross_weight.ToDecimal();  //毛重，不超过6字节

                    // 生成缴费订单
                    paySerialNumber = WeightPaymentService.Instance.GetCRC(car_number, platformId, serial_number, weight, amount);
                    // In platform mode the QR content is this readable text made of amount,
                    // booking number and order number, not a payment link.
                    payCode = "缴费金额：" + amount.ToString() + "，预约单号：" + serial_number + "，缴费单号：" + paySerialNumber;
                    LogHelper.Debug("二维码：", payCode);
                }
                else
                {
                    // In non-platform mode the QR content comes from WeightPaymentBLL.GetQRCode
                    // for the GUID serial and amount, and QueryPaymentResult later polls with that
                    // same serial.
                    payCode = WeightPaymentBLL.Instance.GetQRCode(paySerialNumber, amount);
                    LogHelper.Debug("WoSai 二维码：", payCode);
                }

                //生成二维码
                picQRCode.Width = 500;
                picQRCode.Height = 500;
                // The picture box is resized to 500x500 so it matches the bitmap made here.
                picQRCode.Image = Weighing.Comm.QRCodeHelper.Make(payCode, 500, 500);
                picQRCode.Visible = true;
                lblQRCodeText.Visible = true;
                // The scanner arrow and hint are hidden, since no barcode is read in QR mode.
                picArrow.Visible = false;
                lblScanText.Visible = false;

                // Only the serial and type are set here; OnPaySuccessed later copies them into
                // memo11 and memo12 and marks PaidStatus as Success.
                var paylData = new WeightPayment()
                {
                    paySerialNumber = paySerialNumber,
                    PaymentType = "QRCode"
                };
                // The QR path polls on a background thread so the form stays responsive, and the
                // thread does not keep the process alive after the form is gone. It starts from
                // InitForm, before the scanner path's _isPaying flag is involved.
                Thread thread = new Thread(() =>
                {
                    if (opt.PlatformPaymentMode)
                    {
                        // Platform orders are polled through QueryPaymentStatus, which asks
                        // WeightPaymentService for the order state, for up to 60 tries.
                        QueryPaymentStatus(paylData, 60);
                    }
                    else
                    {
                        // Other QR orders are polled through QueryPaymentResult, which is the same
                        // polling routine the barcode path uses.
                        QueryPaymentResult(paylData, 60);
                    }
                })
                {
                    IsBackground = true
                };
                thread.Start();
            }
            else
            {
                picQRCode.Visible = false;
                // Barcode mode shows lblPay and lblTitle, which the designer hides; lblTitle then
                // carries the progress and failure messages.
                lblPay.Visible = true;
                lblTitle.Visible = true;
                // In barcode mode the amount text moves lower, and the scan hint and arrow take
                // their positions from the settings.
                lblPayMsg.Location = new Point(436, 450);
                lblScanText.Location = new Point(opt.ScanPointX, opt.ScanPointY);
                picArrow.Location = new Point(opt.ArrowPointX, opt.ArrowPointY);

                //与设置的箭头方向相关
                if (opt.IsArrowRight)
                {
                    picArrow.Image = Resource.lp_arrow_right;
                }
                else
                {
                    picArrow.Image = Resource.lp_arrow_left;
                }

                picArrow.Visible = true;
                lblScanText.Visible = true;
            }
        }

        /// <summary>
        /// Home opens whatever form CommonHelper.GetHomeForm returns, while Prev and the cancel
        /// picture both open a new Second_Step5.
        /// </summary>
        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, new Second_Step5(), true);
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, new Second_Step5(), true);
        }

        #endregion

        #region - 扫码支付 -

        /// <summary>
        /// 扫描枪监听事件
        /// </summary>
        private void CodeScanListener_ScanerEvent(SydaDor.Plugin.CodeScanListener.CodeScanEventArgs codes)
        {
            // Runs on the listener's event; codes.Code is passed on unchanged, and the empty case
            // is handled on the worker thread.
            try
            {
                // The flag check and the set are separate steps, so two scans arriving together
                // can both pass the check; the lock only guards the write.
                if (_isPaying)
                {
                    return;
                }
                lock (_locker)
                {
                    _isPaying = true;
                }

                // Each accepted scan gets its own thread, so the listener event returns at once
                // while payment and polling go on.
                var thread = new Thread(StartPaymentThread);
                thread.Start(codes.Code);
            }
            catch (Exception ex)
            {
                // A failure here is only logged; no message is shown on screen.
                LogHelper.Error("扫码支付异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 开始付款的线程
        /// </summary>
        private void StartPaymentThread(object state)
        {
            // res records whether the flow reached a final outcome; the finally block uses it to
            // decide whether to release _isPaying.
            var res = false;
            try
            {
                var payCode = state as string;
                // An empty scan shows a prompt to present the barcode and releases the flag at
                // once, so the next scan is accepted.
                if (string.IsNullOrEmpty(payCode))
                {
                    ShowPaymentMsg("请出示微信或支付宝下面的付款条码");
                    res = true;
                    return;
                }
                ShowPaymentMsg("正在获取支付状态，请稍候");

                // CodePayment catches its own exceptions and returns an Error code, so a failed
                // request arrives here as a non-Success result.
                ActionResult<WeightPayment> resModel = CodePayment(payCode);
                // A non-Success result code is taken as a final failure; only a Success result
                // whose status is neither Paid nor Failed leads to polling.
                if (resModel.Code == ResultCode.Success)
                {
                    if (resModel.Data.PaidStatus == (byte)PaymentStatus.Success)
                    {
                        res = true;
                        OnPaySuccessed(resModel.Data);
                        return;
                    }
                    else if (resModel.Data.PaidStatus == (byte)PaymentStatus.Faild)
                    {
                        res = true;
                        OnPayFailed();
                        return;
                    }
                    else
                    {
                        // Polling runs on this same worker thread with resModel.Data, so the
                        // serial returned by the payment call is the one that gets queried.
                        res = false;
                        // 查询支付结果
                        QueryPaymentResult(resModel.Data, 60);
                    }
                }
                else
                {
                    res = true;
                    OnPayFailed();
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("扫码支付异常：" + ex.ToString());
                // Any exception in this flow ends in the failure text and releases the flag.
                OnPayFailed();
                res = true;
            }
            finally
            {
                // _isPaying is cleared here only when the outcome is final; when polling starts,
                // QueryPaymentResult clears it after its loop, so a second scan stays blocked the
                // whole time.
                if (res)
                {
                    lock (_locker)
                    {
                        _isPaying = false;
                    }
                }
            }
        }

        /// <summary>
        /// 查询付款结果
        /// </summary>
        private void QueryPaymentResult(WeightPayment payData, int retries)
        {
            // 查询支付结果
            int tries = 0;
            // Trace with retries = 60: tries runs from 0 to 59, so the countdown shows 60 first
            // and 1 last.
            while (tries < retries)
            {
                try
                {
                    ShowPaymentMsg(string.Format("正在获取支付状态，请稍候...  {0}", retries - tries));
                    // Only Success and Faild end the loop early; the paid branch hands payData on
                    // to OnPaySuccessed.
                    PaymentStatus status = WeightPaymentBLL.Instance.QueryPaymentStatus(payData.paySerialNumber);
                    if (status == PaymentStatus.Success)
                    {
                        OnPaySuccessed(payData);
                        break;
                    }
                    else if (status == PaymentStatus.Faild)
                    {
                        OnPayFailed();
                        break;
                    }

                    // A Pending status, or any status that is neither Paid nor Failed, uses up one
                    // try; with 60 tries and a 1000 ms sleep between them, polling lasts about 59
                    // seconds plus the query time.
                    tries++;

                    // No sleep after the last try, so the loop ends as soon as the final query
                    // returns.
                    if (tries < retries)
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("扫码支付异常：" + ex.ToString());
                    // A failed query also counts as a try but does not sleep, so repeated
                    // exceptions use up the tries at once.
                    tries++;
                }
            }
            // The failure text is shown only when all tries are used up; a break after success or
            // failure skips it.
            if (tries >= retries)
            {
                // Reached only when all tries ran out without a final status, whether through
                // pending results or through exceptions.
                OnPayFailed();
            }
            // This release also runs in QR mode, where the flag was never set, and in that case it
            // has no effect.
            lock (_locker)
            {
                _isPaying = false;
            }
        }

        /// <summary>
        /// 付款成功
        /// </summary>
        private void OnPaySuccessed(WeightPayment data)
        {
            try
            {
                // The status is set before the database update, so the saved row and the copied
                // row both carry Unloaded.
                ClientData.WeightInfo.data_status = DataStatusEnum.Unloaded.ToString();
                // data is null when no payment record exists; then only the weighing row is
                // updated and no payment status is written.
                if (data != null)
                {
                    // memo11 receives the payment type, for example "QRCode", and memo12 receives
                    // the payment serial number.
                    ClientData.WeightInfo.memo11 = data.PaymentType;
                    ClientData.WeightInfo.memo12 = data.paySerialNumber;
                }

                // 更新数据
                Bus_WeightBLL.Instance.Update
                    .SetDto(ClientData.WeightInfo)
                    .Where(p => p.id == ClientData.WeightInfo.id)
                    .ExecuteAffrows();
                if (data != null)
                {
                    // The status is written into the same WeightPayment object that the polling
                    // code passed in, and is then saved through UpdatePaymentStatus.
                    data.PaidStatus = (byte)PaymentStatus.Success;
                    WeightPaymentBLL.Instance.UpdatePaymentStatus(data);
                }

                // The record is copied to the completed table only after the weighing row has been
                // saved with its Unloaded status and payment fields, so the copy carries them.
                ClientData.IsShow = true;
                //将数据转储到已完成司磅表中
                int resCount = weight_informationBLL.Instance.CopyTable(ClientData.WeightInfo.serial_number);
                // A count of zero is only logged; because no exception was thrown, the screen
                // still moves on to Second_Step6.
                if (resCount > 0)
                {
                    LogHelper.Debug("过磅完成转移到已过磅表中", ClientData.WeightInfo.serial_number);
                }
                else
                {
                    LogHelper.Debug("过磅完成转移到已过磅表中失败", ClientData.WeightInfo.serial_number);
                }
            }
            catch (Exception ex)
            {
                // A failure in saving or copying is shown, and the screen does not move on to
                // Second_Step6.
                LogHelper.Error("过磅完成转移到已过磅表中异常,错误信息: " + ex.ToString());
                ShowPaymentMsg("支付成功，数据保存失败，请联系工作人员!");
                return;
            }

            // The success text is queued before the form switch, so it may show only briefly.
            ShowPaymentMsg("付款成功，请稍等 ...");
            // Called from polling or payment threads, so the form switch is marshalled onto the UI
            // thread.
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the worker thread returns while the form switch is
                // still queued on the UI thread.
                BeginInvoke(new Action(() =>
                {
                    SydaDor.Plugin.App.OpenForm(this, new Second_Step6(), true);
                }));
                return;
            }

            SydaDor.Plugin.App.OpenForm(this, new Second_Step6(), true);
        }

        /// <summary>
        /// 付款失败
        /// </summary>
        private void OnPayFailed()
        {
            // The failure text goes to lblTitle, the same label used for progress messages, so it
            // stays until a later scan writes there.
            Action errorAction = () =>
            {
                lblTitle.Text = "付款失败，请让坐席工作人员帮助缴费";
            };

            if (InvokeRequired)
            {
                BeginInvoke(errorAction);
                return;
            }

            errorAction();
        }


        /// <summary>
        /// 查询支付结果
        /// </summary>
        private void QueryPaymentStatus(WeightPayment payModel, int retries)
        {
            // 查询支付结果
            int tries = 0;
            // The loop has the same shape as QueryPaymentResult, with the same try counting,
            // one-second sleep, final failure and flag release, but it reads the status from the
            // service responses directly.
            while (tries < retries)
            {
                try
                {
                    ShowPaymentMsg(string.Format("正在获取支付状态，请稍候...  {0}", retries - tries));

                    string status;
                    if (opt.PlatformPaymentMode)
                    {
                        // A null result, or an order state that is neither Paid nor PaidFailed,
                        // uses up one try and polling continues.
                        var result = WeightPaymentService.Instance.QueryPayment(payModel.paySerialNumber);
                        if (result != null)
                        {
                            // OrderStatus is compared as an int, because the service result holds
                            // the state as a number.
                            if (result.OrderStatus == (int)OrderStatus.Paid)
                            {
                                OnPaySuccessed(payModel);
                                break;
                            }
                            else if (result.OrderStatus == (int)OrderStatus.PaidFailed)
                            {
                                OnPayFailed();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Queries the payment by paySerialNumber, using the secret and SN from the
                        // settings; the full response is logged before it is read.
                        JObject jdata = WoSaiPayUtil.Query(opt.PaymentApiSecret, opt.PaymentApiSN, string.Empty, payModel.paySerialNumber, string.Empty);
                        LogHelper.Debug("WoSai Query Data: " + Json.ToJson(jdata));

                        // A missing code or result is not treated as failure; that try just counts
                        // toward the limit.
                        if (jdata["code"]?.ToString() == "OK")
                        {
                            var result = jdata["result"];
                            if (result != null)
                            {
                                // 查询支付状态 WoSai
                                status = result["status"]?.ToString();
                                if (status == "SUCCESS")
                                {
                                    OnPaySuccessed(payModel);
                                    break;
                                }
                                else if (status == "FAILED" || status == "PAYERROR" || status == "CLOSED" || status == "REFUND")
                                {
                                    OnPayFailed();
                                    break;
                                }
                            }
                        }
                    }

                    tries++;

                    if (tries < retries)
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("扫码支付异常：", ex);
                    tries++;
                }
            }
            if (tries >= retries)
            {
                OnPayFailed();
            }
            lock (_locker)
            {
                _isPaying = false;
            }
        }

        /// <summary>
        /// Builds the payment request from the current weighing and calls
        /// WeightPaymentBLL.CodePayment; an exception thrown during this is turned into an Error
        /// result instead of being raised.
        /// </summary>
        private ActionResult<WeightPayment> CodePayment(string payCode)
        {
            var resData = new ActionResult<WeightPayment>();
            try
            {
                var paymentDto = new WeightPaymentDto();
                // The amount due is the charge minus the money already recorded; both must have
                // values, or .Value throws and the catch returns Error.
                paymentDto.amount = ClientData.WeightInfo.weighing_charges.Value - ClientData.WeightInfo.money.Value;
                paymentDto.car_number = ClientData.WeightInfo.car_number;
                paymentDto.paymentCode = payCode;
                // ToDecimal is used for the price, while the amount and weight read .Value
                // directly.
                paymentDto.price = ClientData.WeightInfo.price.ToDecimal();
                // A fixed suffix is added so the payment order number differs from the weighing
                // serial number.
                paymentDto.serial_number = ClientData.WeightInfo.serial_number + "付款单";
                // The weight sent with a barcode payment is the tare weight, while the QR platform
                // order uses the gross weight.
                paymentDto.weight = ClientData.WeightInfo.tare_weight.Value;

                // The result from the payment layer is returned as it is; StartPaymentThread reads
                // its Code and Data.PaidStatus.
                resData = WeightPaymentBLL.Instance.CodePayment(paymentDto);
            }
            catch (Exception ex)
            {
                resData.Code = ResultCode.Error;
                resData.Msg = "付款失败：请联系工作人员";
                LogHelper.Error("扫码支付异常：" + ex.ToString());
            }
            return resData;
        }

        private void Second_Step5_Pay_Load(object sender, EventArgs e)
        {
            // Listening starts only after the form loads, so the scanner event that was hooked in
            // the constructor cannot fire before the controls are ready.
            if (!opt.ShowQRCode)
            {
                //启动扫描枪监听
                _codeScanListener.Start();
            }
        }

        private void Second_Step5_Pay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the listener under the same setting that started it, so no scan events arrive
            // after the form begins closing.
            if (!opt.ShowQRCode)
            {
                //停止扫描枪监听
                _codeScanListener.Stop();
            }
        }

        /// <summary>
        /// 显示付款消息
        /// </summary>
        private void ShowPaymentMsg(string msg)
        {
            // The closure captures msg, so every queued call shows its own text even if several
            // are posted quickly.
            Action act = () =>
            {
                lblTitle.Text = msg;
            };
            // BeginInvoke does not wait, so messages queued from a worker thread show in call
            // order but after the worker has moved on.
            if (lblTitle.InvokeRequired)
            {
                BeginInvoke(act);
                return;
            }

            // On the UI thread the label is set directly, with nothing queued.
            lblTitle.Text = msg;
        }

        #endregion

        /// <summary>
        /// Disposes components only when it is set, then lets BaseForm dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless 1280x1024 screen, hides lblTitle, lblPay, the QR image and the
        /// scan hint until InitForm picks a mode, and wires Load and FormClosing to start and stop
        /// the scanner listener.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(First_Step4_Pay));
            this.lblTitle = new System.Windows.Forms.Label();
            this.viewer = new WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.lblPayMsg = new System.Windows.Forms.Label();
            this.header = new SydaDor.Controls.HeaderControl();
            this.picArrow = new System.Windows.Forms.PictureBox();
            this.lblScanText = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.lblQRCodeText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(436, 621);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(650, 60);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new System.Windows.Forms.Padding(0);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // step
            // 
            this.step.Location = new System.Drawing.Point(20, 120);
            this.step.Margin = new System.Windows.Forms.Padding(0);
            this.step.Name = "step";
            this.step.Size = new System.Drawing.Size(220, 780);
            this.step.TabIndex = 1;
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // lblPayMsg
            // 
            this.lblPayMsg.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayMsg.ForeColor = System.Drawing.Color.White;
            this.lblPayMsg.Location = new System.Drawing.Point(436, 337);
            this.lblPayMsg.Name = "lblPayMsg";
            this.lblPayMsg.Size = new System.Drawing.Size(650, 50);
            this.lblPayMsg.TabIndex = 7;
            this.lblPayMsg.Text = "";
            this.lblPayMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // picArrow
            // 
            this.picArrow.Location = new System.Drawing.Point(0, 0);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(82, 82);
            this.picArrow.TabIndex = 9;
            this.picArrow.TabStop = false;
            // 
            // lblScanText
            // 
            this.lblScanText.AutoSize = true;
            this.lblScanText.Font = new System.Drawing.Font("", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScanText.ForeColor = System.Drawing.Color.Yellow;
            this.lblScanText.Location = new System.Drawing.Point(475, 807);
            this.lblScanText.Name = "lblScanText";
            this.lblScanText.Size = new System.Drawing.Size(200, 75);
            this.lblScanText.TabIndex = 10;
            this.lblScanText.Text = "";
            this.lblScanText.Visible = false;
            // 
            // lblPay
            // 
            this.lblPay.Font = new System.Drawing.Font("", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPay.ForeColor = System.Drawing.Color.Aqua;
            this.lblPay.Location = new System.Drawing.Point(436, 538);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(650, 60);
            this.lblPay.TabIndex = 11;
            this.lblPay.Text = "";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPay.Visible = false;
            // 
            // picQRCode
            // 
            this.picQRCode.Location = new System.Drawing.Point(500, 400);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(500, 500);
            this.picQRCode.TabIndex = 12;
            this.picQRCode.TabStop = false;
            this.picQRCode.Visible = false;
            // 
            // lblQRCodeText
            // 
            this.lblQRCodeText.Font = new System.Drawing.Font("", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQRCodeText.ForeColor = System.Drawing.Color.Yellow;
            this.lblQRCodeText.Location = new System.Drawing.Point(500, 900);
            this.lblQRCodeText.Name = "lblQRCodeText";
            this.lblQRCodeText.Size = new System.Drawing.Size(500, 75);
            this.lblQRCodeText.TabIndex = 13;
            this.lblQRCodeText.Text = "";
            this.lblQRCodeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQRCodeText.Visible = false;
            // 
            // Second_Step5_Pay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.lblQRCodeText);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.lblScanText);
            this.Controls.Add(this.picArrow);
            this.Controls.Add(this.lblPayMsg);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.Controls.Add(this.picQRCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Second_Step5_Pay";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Second_Step5_Pay_FormClosing);
            this.Load += new System.EventHandler(this.Second_Step5_Pay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the weighing fee and collects payment in one of two modes chosen by opt.ShowQRCode. In QR
 * mode, InitForm builds a payment link, renders it as a QR code and starts a background thread
 * that polls QueryPaymentStatus for the order's status. In scanner mode, the code scan listener
 * raises ScanerEvent, which starts StartPaymentThread to charge the scanned code through
 * CodePayment and, if the result is still pending, poll it with QueryPaymentResult. Both paths end
 * in OnPaySuccessed, which saves the weighing record and opens First_Step5, or in OnPayFailed,
 * which shows a retry message. The _isPaying flag keeps a second scan from starting a payment
 * while one is still being charged or polled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using Weighing.UserControls;
using Weighing.Properties;

namespace Weighing
{
    public partial class First_Step4_Pay : BaseForm
    {
        /// <summary>
        /// Set when a scanned payment starts and cleared only when that attempt reaches a final
        /// outcome, including after polling, so scans arriving in between are ignored.
        /// </summary>
        private bool _isPaying;

        /// <summary>
        /// Used only in scanner mode: events are subscribed in the constructor, the listener is
        /// started in Load and stopped in FormClosing, all under the same opt.ShowQRCode check.
        /// </summary>
        SydaDor.Plugin.CodeScanListener _codeScanListener = new SydaDor.Plugin.CodeScanListener();
        /// <summary>
        /// Guards the writes to _isPaying made from the UI thread and from the payment threads.
        /// </summary>
        readonly object _locker = new object();
        public First_Step4_Pay()
        {
            InitializeComponent();

            // The handler is attached here, before Load starts the listener, so no scan event is
            // raised without a subscriber.
            if (!opt.ShowQRCode)
            {
                //注册扫描事件
                _codeScanListener.ScanerEvent += CodeScanListener_ScanerEvent;
            }
        }

        protected override void InitForm()
        {
            // The base setup runs first, then this form fills in its step image, weight message
            // and navigation handlers.
            base.InitForm();
            step.SetStepImage = Resources.第二步_绿;
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;

            // With the option on, the fee is formatted to two decimals, e.g. a charge of 12.5
            // shows as 12.50; otherwise a fixed zero fee is shown.
            if (opt.ShowPaymentAmount)
                lblPayMsg.Text = $"您的称计费为 {ClientData.WeightInfo.weighing_charges:F2} 元";
            else
                lblPayMsg.Text = "您的称重费为 0 元";

            //显示缴费二维码
            if (opt.ShowQRCode)
            {
                lblPay.Visible = false;
                lblTitle.Visible = false;
                var qrCodeUrl = string.Empty;

                var serialNumber = ClientData.WeightInfo.serial_number;
                // A GUID with its dashes removed gives a 32-character order number; platform mode
                // replaces it with the value from GetCRC.
                var paySerialNumber = Guid.NewGuid().ToString().Replace("-", string.Empty);
                var amount = ClientData.WeightInfo.weighing_charges.ToDecimal();
                if (opt.PlatformPaymentMode)
                {
                    //遇上项目中特殊这样些代码
                    var stationNo = ClientData.WeightInfo.car_number;
                    var stationId = opt.DordadorStationId;
                    var weight = ClientData.WeightInfo.gross_weight.ToDecimal();
                    // The value from GetCRC becomes the deviceNum in the link and also the number
                    // polled later through payData.
                    paySerialNumber = WeightPaymentService.Instance.GetCRC(stationNo, stationId, serialNumber, weight, amount);
                    // The link carries the amount, the weighing serial number as outOrderNo and
                    // the pay serial number as deviceNum.
                    qrCodeUrl = "http://payment.example/closeTools/payment.html?" +
                                $"amount={amount}&outOrderNo={serialNumber}&deviceNum={paySerialNumber}";
                    LogHelper.Debug("支付二维码内容:{0}", qrCodeUrl);

                }
                else
                {
                    // Outside platform mode the QR content comes from the payment BLL for the
                    // generated order number and amount.
                    qrCodeUrl = WeightPaymentBLL.Instance.GetQRCode(paySerialNumber, amount);
                    LogHelper.Debug("支付二维码内容:{0}", qrCodeUrl);
                }
                picQRCode.Width = 500;
                picQRCode.Height = 500;
                picQRCode.Image = Weighing.Comm.QRCodeHelper.Make(qrCodeUrl, 500, 500);
                picQRCode.Visible = true;
                lblQRCodeText.Visible = true;
                picArrow.Visible = false;
                lblScanText.Visible = false;

                // Only the pay serial number and payment type are needed: polling looks up the
                // order by the former, and OnPaySuccessed stores both in the weighing record.
                var payData = new WeightPayment
                {
                    paySerialNumber = paySerialNumber,
                    PaymentType = "微信"
                };

                // A background thread keeps the window responsive during about a minute of polling
                // and does not keep the process alive once the app exits.
                new Thread(delegate ()
                {
                    LogHelper.Debug("开始查询支付结果");
                    QueryPaymentStatus(payData, 60);
                })
                { IsBackground = true }.Start();

                // Returning here skips the scanner layout below, so the arrow and scan prompt stay
                // hidden in QR mode.
                return;
            }

            picQRCode.Visible = false;
            lblPay.Visible = true;
            lblTitle.Visible = true;
            // In scanner mode the fee message moves down, and the scan prompt and arrow take their
            // positions from the options.
            lblPayMsg.Location = new Point(436, 450);
            lblScanText.Location = new Point(opt.ScanPointX, opt.ScanPointY);
            picArrow.Location = new Point(opt.ArrowPointX, opt.ArrowPointY);
            if (opt.IsArrowRight)
            {
                picArrow.Image = Resources.右箭头;
            }
            else
            {
                picArrow.Image = Resources.左箭头;
            }

            picArrow.Visible = true;
            lblScanText.Visible = true;
        }
        /// <summary>
        /// Both navigation buttons leave this form through App.OpenForm, going either to the home
        /// form or back to First_Step4.
        /// </summary>
        private void PrevHome_HomeClick(object sender, EventArgs e) => SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        private void PrevHome_PrevClick(object sender, EventArgs e) => SydaDor.Plugin.App.OpenForm(this, new First_Step4(), true);
        private void CodeScanListener_ScanerEvent(SydaDor.Plugin.CodeScanListener.CodeScanEventArgs codes)
        {
            try
            {
                //当状态为支付中时，不进行任何操作
                if (_isPaying)
                    return;

                lock (_locker)
                {
                    _isPaying = true;
                }

                // Charging and polling block for up to about a minute, so they run off the UI
                // thread; the scanned code is passed as the thread's state object.
                var thread = new Thread(StartPaymentThread);
                thread.Start(codes.Code);
            }
            catch (Exception ex)
            {
                LogHelper.Error("处理未知异常", ex);
            }
        }
        /// <summary>
        /// 开始执行支付的逻辑
        /// </summary>
        private void StartPaymentThread(object state)
        {
            // Left false on the pending path so the finally block does not release _isPaying;
            // QueryPaymentResult clears it itself once polling ends.
            bool isReleasePayStatus = false;
            try
            {
                var scanCode = state as string;

                LogHelper.Trace("支付宝/微信，支付码：" + scanCode);

                // An empty code fails at once and frees the form for the next scan.
                if (scanCode.IsEmpty())
                {
                    this.ShowPaymentMsg("无效的支付码");
                    isReleasePayStatus = true;
                    return;
                }

                this.ShowPaymentMsg("支付中");

                var result = CodePayment(scanCode);
                if (result.Code == ResultCode.OK)
                {
                    //已经成功支付
                    if (result.Data.PaidStatus == (int)PaymentStatusEnum.Successed)
                    {
                        isReleasePayStatus = true;
                        OnPaySuccessed(result.Data);
                    }
                    //支付失败
                    else if (result.Data.PaidStatus == (int)PaymentStatusEnum.Failed)
                    {
                        isReleasePayStatus = true;
                        OnPayFailed();
                    }
                    else
                    {
                        // A charge that is neither successful nor failed is still pending, so the
                        // flag stays held while its status is polled for up to 60 attempts.
                        isReleasePayStatus = false;
                        //查询支付状态
                        QueryPaymentResult(result.Data, 60);
                    }
                }
                else
                {
                    // A non-OK result, including the Fail result CodePayment builds from an
                    // exception, counts as a failed payment.
                    isReleasePayStatus = true;
                    OnPayFailed();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("处理未知异常", ex);
                // Any unexpected error is shown as a failed payment and releases the flag so the
                // customer can scan again.
                OnPayFailed();
                isReleasePayStatus = true;
            }
            finally
            {
                if (isReleasePayStatus)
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
            // Each attempt counts down the shown remaining time, e.g. with 60 retries the display
            // runs from 60 to 1, one second apart.
            int retry = 0;
            while (retry < retries)
            {
                try
                {
                    this.ShowPaymentMsg($"查询支付状态,剩余超时时间：{retries - retry}");

                    /// 2：支付成功
                    /// 3：支付失败
                    PaymentStatus status = WeightPaymentBLL.Instance.QueryPaymentStatus(payData.paySerialNumber);
                    // Success or failure ends polling at once; any other status leads to another
                    // attempt.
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

                    ++retry;
                    // No sleep follows the last attempt, so a timeout is reported as soon as the
                    // final query still shows the payment pending.
                    if (retry < retries)
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("查询支付状态异常", ex);
                    // A failed query uses up an attempt just like a pending one.
                    ++retry;
                }
            }

            //支付超时时执行此代码
            if (retry >= retries)
            {
                OnPayFailed();
            }
            // Releasing here, after the outcome has been handled, lets StartPaymentThread leave
            // the flag held on the pending path.
            lock (_locker)
            {
                _isPaying = false;
            }
        }

        /// <summary>
        /// 用户扫码支付
        /// </summary>
        private ActionResult<WeightPayment> CodePayment(string payCode)
        {
            // Starts as an empty result so the catch block has an object to mark as failed.
            ActionResult<WeightPayment> result = new ActionResult<WeightPayment>();

            try
            {
                // The charge is built from the current weighing record: its money, price, gross
                // weight and car and serial identifiers, plus the scanned code.
                var payModel = new WeightPaymentDto
                {
                    amount = ClientData.WeightInfo.money.Value,
                    car_number = ClientData.WeightInfo.car_number,
                    paymentCode = payCode,
                    price = ClientData.WeightInfo.price.ToDecimal(),
                    serial_number = ClientData.WeightInfo.serial_number,
                    weight = ClientData.WeightInfo.gross_weight.Value,
                    car_serial = ClientData.WeightInfo.car_serial
                };
                result = WeightPaymentBLL.Instance.CodePayment(payModel);
            }
            catch (Exception ex)
            {
                // Errors are turned into a Fail result instead of propagating, so the caller
                // handles them as a failed payment.
                result.Code = ResultCode.Fail;
                result.Msg = "支付异常";
                LogHelper.Error("支付异常", ex);
            }

            return result;
        }

        /// <summary>
        /// Polls the QR-mode order once per second for up to retries attempts, with the same
        /// countdown, timeout and flag release as QueryPaymentResult.
        /// </summary>
        private void QueryPaymentStatus(WeightPayment payModel, int retries)
        {
            int retry = 0;
            while (retry < retries)
            {
                try
                {
                    this.ShowPaymentMsg($"查询支付状态,剩余超时时间：{retries - retry}");

                    if (opt.PlatformPaymentMode)
                    {
                        var payment = WeightPaymentService.Instance.QueryPayment(payModel.paySerialNumber);
                        // A missing payment record or any other order status counts as still
                        // pending.
                        if (payment != null && payment.OrderStatus == (int)OrderStatus.Paid)
                        {
                            OnPaySuccessed(payModel);
                            break;
                        }
                        if (payment != null && payment.OrderStatus == (int)OrderStatus.PaidFailed)
                        {
                            OnPayFailed();
                            break;
                        }
                    }
                    else
                    {
                        // Outside platform mode the order is queried by its pay serial number with
                        // the configured API secret and SN.
                        var result = WoSaiPayUtil.Query(opt.PaymentApiSecret, opt.PaymentApiSN, string.Empty, payModel.paySerialNumber, string.Empty);
                        LogHelper.Debug("查询结果:" + Json.ToJson(result));
                        // Only a response with code 1 and a result object is checked; payStatus 1
                        // means paid, 2 to 5 mean failed, and anything else keeps polling.
                        if (result["code"]?.ToString() == "1")
                        {
                            var data = result["result"];
                            if (data != null)
                            {
                                var status = data["payStatus"]?.ToString();
                                if (status == "1")
                                {
                                    OnPaySuccessed(payModel);
                                    break;
                                }
                                else if (status == "2" || status == "3" || status == "4" || status == "5")
                                {
                                    OnPayFailed();
                                    break;
                                }
                            }
                        }
                    }

                    ++retry;
                    if (retry < retries)
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("查询支付状态异常", ex);
                    ++retry;
                }
            }

            //支付超时时执行此代码
            if (retry >= retries)
            {
                OnPayFailed();
            }
            lock (_locker)
            {
                _isPaying = false;
            }
        }
        private void OnPaySuccessed(WeightPayment data)
        {
            //设置支付状态及支付方式
            try
            {
                //判断称重登记的数据状态,有皮重已退磅，没有皮重已卸货状态.
                if (ClientData.WeightInfo.InputWeight.ToDecimal() > 0)
                {
                    // A positive InputWeight marks the record OffWeighed, otherwise Transshiped.
                    ClientData.WeightInfo.data_status = DataStatusEnum.OffWeighed.ToString();
                }
                else
                {
                    ClientData.WeightInfo.data_status = DataStatusEnum.Transshiped.ToString();
                }

                if (data != null)
                {
                    // The payment type and pay serial number are kept in memo11 and memo12 of the
                    // weighing record.
                    ClientData.WeightInfo.memo11 = data.PaymentType;
                    ClientData.WeightInfo.memo12 = data.paySerialNumber;
                }

                //保存数据
                Bus_WeightBLL.Instance.Update
                    .SetDto(ClientData.WeightInfo)
                    .Where(p => p.id == ClientData.WeightInfo.id)
                    .ExecuteAffrows();

                if (data != null)
                {
                    data.PaidStatus = (int)PaymentStatusEnum.Successed;
                    WeightPaymentBLL.Instance.UpdatePaymentStatus(data);
                    //更新显示
                    ClientData.IsShow = true;

                    // CopyTable is called with the record's serial number, and its count only
                    // decides which log line is written.
                    if (weight_informationBLL.Instance.CopyTable(ClientData.WeightInfo.serial_number) > 0)
                    {
                        LogHelper.Debug("Copy外理中称重单[{0}]成功!", ClientData.WeightInfo.serial_number);
                    }
                    else
                    {
                        LogHelper.Debug("Copy外理中称重单[{0}]失败!", ClientData.WeightInfo.serial_number);
                    }

                }
            }
            catch (Exception ex)
            {
                // When saving fails the customer is told to contact staff, and the form stays open
                // instead of moving on.
                LogHelper.Error("处理支付成功提交数据库异常", ex);
                this.ShowPaymentMsg("支付成功，数据保存失败，请联系工作人员!");
                return;
            }

            // Reached only when the database work above completed.
            this.ShowPaymentMsg("查询支付状态成功!");
            // Success is reached from worker threads, so opening First_Step5 is sent to the UI
            // thread when needed.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    //显示完成
                    SydaDor.Plugin.App.OpenForm(this, new First_Step5(), true);
                }));
            }
            else
            {
                //显示完成
                SydaDor.Plugin.App.OpenForm(this, new First_Step5(), true);
            }
        }
        /// <summary>
        /// 支付失败执行的事件
        /// </summary>
        private void OnPayFailed()
        {
            // The failure text replaces any progress message in lblTitle and does not clear
            // _isPaying; the callers do that.
            var action = new Action(delegate ()
            {
                lblTitle.Text = "支付失败，请尝试重新扫码支付!";
            });
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
                return;
            }
            action();
        }

        private void ShowPaymentMsg(string msg)
        {
            // Lets worker threads update the status label through BeginInvoke, which returns
            // without waiting for the UI thread.
            if (lblTitle.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    lblTitle.Text = msg;
                }));
            }
            else
            {
                lblTitle.Text = msg;
            }
        }

        private void First_Step4_Pay_Load(object sender, EventArgs e)
        {
            if (!opt.ShowQRCode)
            {
                _codeScanListener.Start();
            }
        }

        private void First_Step4_Pay_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!opt.ShowQRCode)
            {
                _codeScanListener.Stop();
            }
        }
    }
}

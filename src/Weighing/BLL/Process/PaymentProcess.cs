/*
 * Drives one payment for an outbound weighing as a state machine on PaymentStatus. Reset sets
 * Closed. BeginPayment moves Closed to Paying and shows the amount. ReceivePayCode moves Paying to
 * CodeScan while it submits the scanned code, and the result sets Successed or returns to Paying
 * for another scan. QueryPaymentResult polls the payment service by serial number, and
 * GetPaymentResult polls DownloadData for each client sn registered through AddClient. _qty counts
 * BeginPayment calls toward the 180 limit in _paymentQueryTimeout, and every message goes through
 * the IMain progress display when one was supplied.
 */
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Collections.Generic;

namespace Weighing.BLL.Process
{
    /// <summary>
    /// _lastPromptTime starts at construction time and is shared by ShowPaymentState and
    /// GetPaymentResult, so one five-second prompt throttle covers both. _clientCarPlanDic maps
    /// each client sn to its plan and is emptied by BeginPayment and Reset.
    /// </summary>
    public class PaymentProcess
    {

        #region 变量定义
        /// <summary>
        /// 界面消息提示接口
        /// </summary>
        private readonly IMain _processMessage;

        /// <summary>
        /// 缴费查询超时时间
        /// </summary>
        private readonly int _paymentQueryTimeout = 180;

        /// <summary>
        /// 系统配置项
        /// </summary>
        private static SysOptions _opt = SysOptions.Instance;

        /// <summary>
        /// 计数
        /// </summary>
        private int _qty = 0;

        /// <summary>
        /// 支付过程中，上次提示的时间
        /// </summary>
        private DateTime _lastPromptTime = DateTime.Now;

        /// <summary>
        /// 当前支付的称重
        /// </summary>
        private WeightPaymentModel _paymentInfo;

        /// <summary>
        /// 缴费时，支付状态标志
        /// </summary>
        private PaymentStatusEnum _paymentStatus;

        /// <summary>
        /// 缴费时，希望不要显示称重信息
        /// </summary>
        private bool _isHideWeight = false;

        /// <summary>
        /// 各个客户端的 sn 对应的计划信息
        /// </summary>
        private Dictionary<string, ModifyCarPlanModel> _clientCarPlanDic = new Dictionary<string, ModifyCarPlanModel>();


        /// <summary>
        /// 多语言
        /// </summary>
        private readonly MultiLanguage _multiLanguage = MultiLanguage.Instance;
        #endregion

        public PaymentProcess(IMain processMessage)
        {
            _processMessage = processMessage;
        }
        /// <summary>
        /// 当前支付状态
        /// </summary>
        public PaymentStatusEnum PaymentStatus
        {
            get { return _paymentStatus; }
            set { _paymentStatus = value; }
        }

        /// <summary>
        /// 缴费时的出门称重
        /// </summary>
        public WeightPaymentModel PayingWeight
        {
            get { return _paymentInfo; }
        }

        /// <summary>
        /// 当有称重上传时，就添加到列表中
        /// </summary>
        public void AddClient(string client_sn, ModifyCarPlanModel model)
        {
            // The first model stored for an sn is kept; later calls with the same sn are ignored
            // instead of throwing from Dictionary.Add.
            if (!_clientCarPlanDic.ContainsKey(client_sn))
            {
                _clientCarPlanDic.Add(client_sn, model);
            }
        }

        /// <summary>
        /// 是否希望在进度条出来时，隐藏屏幕上的称重数据
        /// </summary>
        public bool HideWeight
        {
            get { return _isHideWeight; }
            set { _isHideWeight = value; }
        }

        /// <summary>
        /// 发起缴费
        /// </summary>
        public void BeginPayment(WeightPaymentModel paymentInfo)
        {
            try
            {
                // Cleared on every call, before the null and amount checks, so each call drops the
                // clients registered since the previous one.
                _clientCarPlanDic.Clear();
                LogHelper.Trace("发起缴费：" + Json.ToJson(paymentInfo, "yyyy-MM-dd"));
                if (paymentInfo == null)
                {
                    // With 10 as the divisor, the message shows only when _qty is a multiple of
                    // ten, for example at _qty 20 but not at 21. The zero-amount branch below
                    // works the same way.
                    SetProgressBar(_multiLanguage.Trans("Norecordsthispayment", "本次缴费无记录！") ?? string.Empty, 10);
                    return;
                }
                if (paymentInfo.amount <= 0)
                {
                    SetProgressBar(_multiLanguage.Trans("Theamountiszero", "缴费金额为0，无需缴费！") ?? string.Empty, 10);
                    return;
                }
                //如果支付状态是未支付，才能继续支付
                if (this.PaymentStatus == PaymentStatusEnum.Closed)
                {
                    _paymentInfo = paymentInfo;

                    _qty = 0;

                    this.PaymentStatus = PaymentStatusEnum.Paying;

                    if (!_opt.ManualPay)
                    {
                        SetProgressBar(_multiLanguage.Trans("Theamountiszero", "缴费进行中，请扫码支付") + " " + paymentInfo.amount.ToString("0.00") + _multiLanguage.Trans("yuan", "元"), true);
                    }
                    else
                    {
                        SetProgressBar(_multiLanguage.Trans("Inpayment", "缴费进行中") ?? string.Empty, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("开始缴费时发生异常,", ex);
                SetProgressBar(_multiLanguage.Trans("Paycodeisnull", "缴费进行中") ?? string.Empty, true);
                // Raises _qty to at least 170, so about ten more calls reach the limit checked in
                // finally.
                SetProgressBar(10);
            }
            finally
            {
                // Runs on every path, including early returns and exceptions, and adds one to _qty
                // until the payment succeeds. Passing 180 sets Failed. For example, the first call
                // sets _qty to 0 and then to 1, so the 181st call without success brings it to 181
                // and fails the payment.
                if (PaymentStatus != PaymentStatusEnum.Successed)
                {
                    _qty += 1;
                    if (_qty > _paymentQueryTimeout)
                    {
                        PaymentStatus = PaymentStatusEnum.Failed;
                    }
                }
            }

        }

        /// <summary>
        /// 在扫码界面上接收到扫码结果
        /// </summary>
        public void ReceivePayCode(string payCode)
        {
            try
            {
                if (payCode.IsEmpty())
                {
                    // For any non-zero _qty, _qty % _qty is 0, so this message shows at once, with
                    // the flag set to false.
                    SetProgressBar(_multiLanguage.Trans("Paycodeisnull", "扫码结果为空，请联系管理员修改配置。") ?? string.Empty, _qty);
                    return;
                }
                if (this.PaymentStatus == PaymentStatusEnum.Paying)
                {
                    // The status moves to CodeScan before the server call, so a second scan that
                    // arrives in the meantime fails the Paying test and is dropped.
                    this.PaymentStatus = PaymentStatusEnum.CodeScan;
                    _paymentInfo.paymentCode = payCode;
                    var actionResult = global::Weighing.BLL.WeightPaymentBLL.Instance.CodePayment(_paymentInfo);
                    if (actionResult.Code == ResultCode.success)
                    {
                        if (actionResult.Data.PaidStatus == (int)PaymentStatusEnum.Successed)
                        {
                            //缴费成功
                            this.PaymentStatus = PaymentStatusEnum.Successed;

                        }
                        else if (actionResult.Data.PaidStatus == (int)PaymentStatusEnum.Failed)
                        {
                            //缴费失败
                            SetProgressBar(_multiLanguage.Trans("Paymentfailed", "缴费失败，请扫码重试。") ?? string.Empty, true);
                            // Returning to Paying lets the next scanned code be submitted.
                            this.PaymentStatus = PaymentStatusEnum.Paying;
                        }
                        else
                        {
                            //接口返回缴费中，则继续扫码查询结果
                            QueryPaymentResult(actionResult.Data.paySerialNumber, _opt.PaymentTimeout);
                        }
                    }
                    else
                    {
                        //整个提交到服务器过程中发生异常
                        SetProgressBar(_multiLanguage.Trans("Paymentfailed", "缴费失败，请扫码重试。") ?? string.Empty, true);
                        this.PaymentStatus = PaymentStatusEnum.Paying;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("开始缴费时发生异常,", ex);
                SetProgressBar(_multiLanguage.Trans("Paycodeisnull", "缴费进行中") ?? string.Empty, true);
                SetProgressBar(10);
            }

        }

        /// <summary>
        /// 重置状态
        /// </summary>
        public void Reset()
        {
            _clientCarPlanDic.Clear();
            _qty = 0;
            _paymentInfo = null;
            // BeginPayment starts a new payment only from Closed.
            this.PaymentStatus = PaymentStatusEnum.Closed;
            if (_processMessage != null)
            {
                _processMessage.HideProcessMsg();
            }
        }

        /// <summary>
        /// 首次发送一次提示信息
        /// </summary>
        public void ShowPaymentState(string item = "ConfrimResult")
        {
            DateTime resultTime = DateTime.Now;
            // Shows the prompt at most once every five seconds. With the last prompt at t=0, a
            // call at t=4 shows nothing, and a call at t=6 shows the prompt and moves the mark.
            if (resultTime.AddSeconds(-5) > _lastPromptTime)
            {
                _lastPromptTime = resultTime;
                SetProgressBar(_multiLanguage.Trans(item, "正在确认结果...") ?? string.Empty, true);
            }
        }

        /// <summary>
        /// 查询最终缴费结果
        /// </summary>
        public void GetPaymentResult(ModifyCarPlanModel planModel, int qty)
        {
            // Runs up to qty rounds, one second apart, and asks DownloadData about each registered
            // client sn. Every early exit is a return, so the code after the loop runs only when
            // all rounds finish.
            int i = 0;
            for (; i < qty; i++)
            {
                DateTime resultTime = DateTime.Now;
                if (resultTime.AddSeconds(-5) > _lastPromptTime)
                {
                    _lastPromptTime = resultTime;
                    SetProgressBar(_multiLanguage.Trans("ConfrimResult", "正在确认结果...") ?? string.Empty, true);
                }

                foreach (var item in _clientCarPlanDic)
                {
                    LogHelper.Debug(string.Format("getPaymentResult --->>>{0}---Len:{1},{2}sn:{3},Count:{4}",
                        _multiLanguage.Trans("Query", "查询"),
                        planModel.carNumber,
                        _multiLanguage.Trans("Device", "设备"),
                        item.Key,
                        _clientCarPlanDic.Count)
                        );

                    var model = DownloadData.Instance.QueryPayment(item.Key);
                    if (model != null)
                    {
                        // On success the reported Amount is copied into the caller's planModel,
                        // which is how the paid amount reaches the caller.
                        if (model.OrderStatus == (int)PaymentStatusEnum.Successed) //支付成功
                        {
                            planModel.amount = model.Amount;
                            this.PaymentStatus = PaymentStatusEnum.Successed;
                            SetProgressBar(_multiLanguage.Trans("Paysuccess", "缴费成功!") ?? string.Empty, true);
                            return;
                        }
                        else if (model.OrderStatus == (int)PaymentStatusEnum.Failed)//支付失败
                        {
                            SetProgressBar(_multiLanguage.Trans("Paymentfailed", "缴费失败，请扫码重试。") ?? string.Empty, true);
                            this.PaymentStatus = PaymentStatusEnum.Failed;
                            return; // 支付失败的话 退出查询
                        }
                        else if (model.OrderStatus == (int)PaymentStatusEnum.Paying)//支付中 查询超时
                        {
                            SetProgressBar(_multiLanguage.Trans("PaymentTimeout", "查询支付超时") + " ", true);
                            this.PaymentStatus = PaymentStatusEnum.Failed;
                            return;
                        }
                        else
                        {
                            // Any other status keeps polling, and with several clients the next sn
                            // in the same round can still settle the result.
                            this.PaymentStatus = PaymentStatusEnum.Paying;//恢复为支付中  等待下次查询
                        }
                    }
                }
                // There is no sleep after the last round, so qty rounds wait about qty-1 seconds
                // in total. An empty client map just waits out the rounds and ends with the
                // timeout message.
                if (i + 1 < qty)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            if (i >= qty)
            {
                // A timeout leaves the status at Paying instead of Failed, so ReceivePayCode will
                // accept another code.
                this.PaymentStatus = PaymentStatusEnum.Paying;
                SetProgressBar(_multiLanguage.Trans("Querypaymentresultstimeout", "缴费结果确认超时。") ?? string.Empty, true);
            }
        }
        /// <summary>
        /// 查询最终缴费结果
        /// </summary>
        public void QueryPaymentResult(string paymentCode, int retrys)
        {
            // A failure returns to Paying so another code can be scanned. Break leaves i below
            // retrys, which skips the timeout branch. With retrys 3 the service is asked at about
            // 0, 1 and 2 seconds. With retrys 0 or less the loop is skipped and the timeout
            // message shows at once.
            int i = 0;
            for (; i < retrys; i++)
            {
                SetProgressBar(_multiLanguage.Trans("ConfrimResult", "正在确认结果...") ?? string.Empty, true);

                var result = global::Weighing.BLL.WeightPaymentBLL.Instance.QueryPaymentStatus(paymentCode);
                if (result == PaymentStatusEnum.Successed)
                {
                    this.PaymentStatus = PaymentStatusEnum.Successed;
                    SetProgressBar(_multiLanguage.Trans("Paysuccess", "缴费成功!") ?? string.Empty, true);
                    break;
                }
                else if (result == PaymentStatusEnum.Failed)
                {
                    SetProgressBar(_multiLanguage.Trans("Paymentfailed", "缴费失败，请重试。") ?? string.Empty, true);
                    this.PaymentStatus = PaymentStatusEnum.Paying;
                    break; // 支付失败的话 退出查询
                }
                if (i + 1 < retrys)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            if (i >= retrys)
            {
                this.PaymentStatus = PaymentStatusEnum.Paying;
                SetProgressBar(_multiLanguage.Trans("Querypaymentresultstimeout", "结果确认超时。") ?? string.Empty, true);
            }
        }

        /// <summary>
        /// 设置超时时间，单位：秒
        /// </summary>
        private void SetProgressBar(int seconds)
        {
            // Moves _qty up to the point that leaves the given number of counts before the 180
            // limit, and never lowers it. With seconds 10 the target is 170, so _qty 50 becomes
            // 170 while _qty 175 stays as it is.
            int oldQty = _paymentQueryTimeout - seconds;
            if (_qty < oldQty)
            {
                _qty = oldQty;
            }
        }
        /// <summary>
        /// 在界面中设置缴费进度条
        /// </summary>
        private void SetProgressBar(string s, bool b)
        {
            // With a null IMain, messages are silently skipped instead of throwing.
            if (_processMessage != null)
            {
                _processMessage.ShowProcessMsg(s, b);
            }
        }
        /// <summary>
        /// 在界面中设置缴费进度条
        /// </summary>
        private void SetProgressBar(string s, int qty)
        {
            // Shows s only when _qty is an exact multiple of qty, with the flag set to false. A
            // _qty of 0 counts as a multiple.
            if (_qty % qty == 0)
            {
                SetProgressBar(s, false);
            }
        }
    }
}

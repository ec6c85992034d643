/*
 * Decides whether a weighed vehicle may leave, based on payment. BeforeSavingInProcess records
 * whether the current weighing is manual, and BeforeLeaving reads that flag later, so the two must
 * run in that order for each vehicle. BeforeLeaving then lets manual weighings pass when
 * IgnoreManualWeighing is on. For records in the 待缴费 state, it sets Cancel unless successful
 * payments cover the record's money.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Linq;

namespace Customize.卓成自助机
{
    [CustomizeKey("E5A0900D-E5A0-4917-9622-572B6B280939", "卓成自助机付款")]
    public class JalreRenPay : CustomizerBase
    {
        /// <summary>
        /// PaidStatus value that IsPaid counts as a successful payment.
        /// </summary>
        public const int PAY_SUCCESS = 2;
        /// <summary>
        /// Shared between calls: set in BeforeSavingInProcess and read in BeforeLeaving, it keeps
        /// its last value until the next save.
        /// </summary>
        private bool isManualWeighing;

        private readonly weight_informationBLL weightInfoBLL = weight_informationBLL.Instance;
        private readonly WeightPaymentBLL paymentBLL = WeightPaymentBLL.Instance;
        /// <summary>
        /// Defaults to true, so manual weighings skip the payment check unless this is set to
        /// false.
        /// </summary>
        private bool ignoreManualWeighing = true;

        private JalreRenPay()
        {
            IMain.IsGateOpenDelay = true;
        }

        //必须定义一个 名称为 Instance 的 对象
        public static readonly JalreRenPay Instance = new JalreRenPay();

        [Option("JalreRenPay_IgnoreManualWeighing")]
        public bool IgnoreManualWeighing
        {
            get => ignoreManualWeighing;
            set => ignoreManualWeighing = value;
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            try
            {
                isManualWeighing = !IMain.IsAutoWeighing;
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }

            return null;
        }

        /// <summary>
        ///     离开称重位置
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeLeaving(string sn)
        {
            var response = new CustomizeSavedResponse();
            try
            {
                var model = weightInfoBLL.GetModelByNo(sn);
                //手动忽略 手动称重
                if (isManualWeighing && IgnoreManualWeighing)
                {
                    response.Cancel = false;
                    return response;
                }

                if (model?.data_status == "待缴费")
                {
                    var isPaid = IsPaid(sn);
                    // Cancel is true exactly when payment is short. A record in any other state
                    // keeps the response's default.
                    response.Cancel = !isPaid;
                    if (!isPaid)
                    {
                        response.LEDMessage = "缴费退车";
                        response.VoiceMessage = "缴费退车";
                        response.NotifyMessage = "缴费退车";
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("卓成自助机出错" + ex.Message);
            }

            return response;
        }

        public override void Reset()
        {
            base.Reset();
        }


        private bool IsPaid(string sn)
        {
            var isPaid = false;
            try
            {
                var modelByNo = weightInfoBLL.GetModelByNo(sn);
                if (modelByNo != null)
                {
                    var paymentBySn = paymentBLL.GetPaymentBySn(sn);
                    // No payment rows means unpaid.
                    if (paymentBySn != null && paymentBySn.Count() > 0)
                    {
                        // Only payments with PaidStatus 2 count. E.g. money 50 with paid amounts
                        // 30 and 20, plus a 10 in another status, sums to 50, which counts as
                        // paid.
                        var paySum = paymentBySn?.Where(p => p.PaidStatus == PAY_SUCCESS)
                            ?.Sum(p => p.PayAmount);
                        var sum = paySum;
                        isPaid = sum >= modelByNo.money;
                    }
                }
                else
                {
                    TraceLog("未检测到该车辆过磅记录：" + sn);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("卓成自助机称重出错" + ex.Message);
            }

            return isPaid;
        }
    }
}

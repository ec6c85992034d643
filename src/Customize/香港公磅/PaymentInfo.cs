/*
 * Records the details of one successful payment for the current vehicle. QRCodePaying fills it
 * after a charge succeeds. Its PaymentCode is compared with later scans so repeats are ignored,
 * ClientOrder links the local payment row to the weigh record after saving, and PayWay and
 * PaymentId are copied into the saved data.
 */
namespace Customize.香港公磅
{
    /// <summary>
    /// 支付凭证
    /// </summary>
    public class PaymentInfo
    {
        private string m_paymentCode;
        private string m_payWay;
        private string m_paymentId;
        private string m_clientOrder;

        public PaymentInfo()
        {
        }

        /// <summary>
        /// 付款碼
        /// </summary>
        public string PaymentCode
        {
            get
            {
                return m_paymentCode;
            }
            set
            {
                m_paymentCode = value;
            }
        }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayWay
        {
            get
            {
                return m_payWay;
            }
            set
            {
                m_payWay = value;
            }
        }

        /// <summary>
        /// 付款服务商的識別
        /// </summary>
        public string PaymentId
        {
            get
            {
                return m_paymentId;
            }
            set
            {
                m_paymentId = value;
            }
        }

        /// <summary>
        /// 客戶訂單號
        /// </summary>
        public string ClientOrder
        {
            // Holds the same value as the payment row's paySerialNumber, which is how both update
            // queries find that row.
            get
            {
                return m_clientOrder;
            }
            set
            {
                m_clientOrder = value;
            }
        }
    }
}

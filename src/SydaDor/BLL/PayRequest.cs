/*
 * Holds the fields of a payment request as a plain property bag. Every property only reads and
 * writes its private backing field, and nothing is validated, converted or computed here. The
 * order number, the amount and the other values stay as text, exactly as the caller sets them.
 */
using System.Web;

namespace SydaDor.BLL
{
    public class PayRequest
    {
        public PayRequest() { }

        /// <summary>
        /// 设备秘钥
        /// </summary>
        public string terminal_key { get => _terminal_key; set => _terminal_key = value; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string terminal_sn { get => _terminal_sn; set => _terminal_sn = value; }

        /// <summary>
        /// 系统订单号
        /// </summary>
        public string client_sn { get => _client_sn; set => _client_sn = value; }

        /// <summary>
        /// 交易金额(元)
        /// </summary>
        public string total_amount { get => _total_amount; set => _total_amount = value; }

        /// <summary>
        /// 二维码
        /// </summary>
        public string dynamic_id { get => _dynamic_id; set => _dynamic_id = value; }

        /// <summary>
        /// 交易标题
        /// </summary>
        public string subject { get => _subject; set => _subject = value; }

        /// <summary>
        /// 操作员
        /// </summary>
        public string _operator { get => __operator; set => __operator = value; }

        /// <summary>
        /// 固定值
        /// </summary>
        public PayWay payWay { get => _payWay; set => _payWay = value; }

        /// <summary>
        /// 商品描述
        /// </summary>
        public string description { get => _description; set => _description = value; }

        /// <summary>
        /// 回调地址
        /// </summary>
        public string notify_url { get => _notify_url; set => _notify_url = value; }

        /// <summary>
        /// Left uninitialized, so payWay returns the default value of PayWay until a caller assigns
        /// one.
        /// </summary>
        PayWay _payWay;
        /// <summary>
        /// Each string field starts as string.Empty, so a property that was never set reads as an
        /// empty string rather than null. A setter still accepts null.
        /// </summary>
        string _terminal_key = string.Empty;
        string _terminal_sn = string.Empty;
        string _client_sn = string.Empty;
        string _total_amount = string.Empty;
        string _dynamic_id = string.Empty;
        string _subject = string.Empty;
        string __operator = string.Empty;
        string _description = string.Empty;
        string _notify_url = string.Empty;

    }
}

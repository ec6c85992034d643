/*
 * Holds the fields for pre-creating a payment order: terminal credentials, merchant order number,
 * amount, title, operator, channel, sub-channel, payer code, description and callback address.
 * String properties read their backing fields through ??, so an unset or null value comes back as
 * an empty string. The enum properties start at None.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 预创建支付订单 请求
    /// </summary>
    public class PrecreateRequest
    {
        public PrecreateRequest() { }

        private string _terminal_key;
        private string _terminal_sn;
        private string _client_sn;
        /// <summary>
        /// The amount is kept as text in fen, so 12.50 yuan is written as 1250.
        /// </summary>
        private string _total_amount;
        private string _subject;
        /// <summary>
        /// Backs the _operator property under a different name; the null-to-empty rule is the same
        /// as for the other fields.
        /// </summary>
        private string _operatorName;
        private string _payer_uid;
        private string _description;
        private string _notify_url;

        /// <summary>
        /// 设备认证秘钥
        /// </summary>
        public string terminal_key { get => _terminal_key ?? string.Empty; set => _terminal_key = value; }

        /// <summary>
        /// 设备SN
        /// </summary>
        public string terminal_sn { get => _terminal_sn ?? string.Empty; set => _terminal_sn = value; }
        /// <summary>
        /// 三方流水号 终端支付订单唯一标识
        /// </summary>
        public string client_sn { get => _client_sn ?? string.Empty; set => _client_sn = value; }
        /// <summary>
        /// 订单金额，单位是分
        /// </summary>
        public string total_amount { get => _total_amount ?? string.Empty; set => _total_amount = value; }
        /// <summary>
        /// 订单标题
        /// </summary>
        public string subject { get => _subject ?? string.Empty; set => _subject = value; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string _operator { get => _operatorName ?? string.Empty; set => _operatorName = value; }
        /// <summary>
        /// 支付渠道
        /// </summary>
        public PayWay payWay { get; set; }
        /// <summary>
        /// 微信子渠道
        /// </summary>
        public SubPayWay subPayWay { get; set; }
        /// <summary>
        /// 支付识别码
        /// </summary>
        public string payer_uid { get => _payer_uid ?? string.Empty; set => _payer_uid = value; }
        /// <summary>
        /// 订单描述
        /// </summary>
        public string description { get => _description ?? string.Empty; set => _description = value; }
        /// <summary>
        /// 支付成功后的异步回调地址
        /// </summary>
        public string notify_url { get => _notify_url ?? string.Empty; set => _notify_url = value; }
    }
}

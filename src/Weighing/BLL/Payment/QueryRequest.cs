/*
 * Holds the fields for querying a payment or refund: terminal credentials, the system order number
 * sn, the merchant order number client_sn and a refund request number. Unset strings read as
 * empty, since each getter falls back to string.Empty when its field is null.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 支付查询请求
    /// </summary>
    public class QueryRequest
    {
        public QueryRequest() { }

        private string _terminal_key;
        private string _terminal_sn;
        private string _sn;
        private string _client_sn;
        private string _refund_request_no;

        /// <summary>
        /// 设备认证秘钥
        /// </summary>
        public string terminal_key { get => _terminal_key ?? string.Empty; set => _terminal_key = value; }

        /// <summary>
        /// 设备SN
        /// </summary>
        public string terminal_sn { get => _terminal_sn ?? string.Empty; set => _terminal_sn = value; }
        /// <summary>
        /// 沃赛系统订单号
        /// </summary>
        public string sn { get => _sn ?? string.Empty; set => _sn = value; }
        /// <summary>
        /// 三方商户支付订单号
        /// </summary>
        public string client_sn { get => _client_sn ?? string.Empty; set => _client_sn = value; }
        /// <summary>
        /// 查询退款单号
        /// </summary>
        public string refund_request_no { get => _refund_request_no ?? string.Empty; set => _refund_request_no = value; }
    }
}

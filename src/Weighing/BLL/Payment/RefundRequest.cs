/*
 * Holds the fields for a refund request: terminal credentials, the order identified by sn or
 * client_sn, a refund request number, the operator and the refund amount. Each string getter
 * substitutes an empty string for a null field, so a property left unset, such as
 * refund_request_no, reads as empty rather than null.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 退款请求
    /// </summary>
    public class RefundRequest
    {
        public RefundRequest() { }

        private string _terminal_key;
        private string _terminal_sn;
        private string _sn;
        private string _client_sn;
        private string _refund_request_no;
        /// <summary>
        /// Backs the _operator property under a different name.
        /// </summary>
        private string _operatorName;
        private string _refund_amount;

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
        /// 该笔退款的唯一编号，如果不填写则平台自动给订单号后面加上日期后缀
        /// </summary>
        public string refund_request_no { get => _refund_request_no ?? string.Empty; set => _refund_request_no = value; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string _operator { get => _operatorName ?? string.Empty; set => _operatorName = value; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string refund_amount { get => _refund_amount ?? string.Empty; set => _refund_amount = value; }
    }
}

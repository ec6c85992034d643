/*
 * Holds the fields for cancelling a payment order: terminal credentials plus the order's system
 * number sn and merchant number client_sn. Each getter returns an empty string in place of a null
 * field, so unset values never read as null.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 只支持支付宝/微信被扫，如果二维码不能自动在主动扫描中消失，请开发者主动调用撤销接口去撤销
    /// </summary>
    public class CancelRequest
    {
        public CancelRequest() { }

        private string _terminal_key;
        private string _terminal_sn;
        private string _sn;
        private string _client_sn;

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
    }
}

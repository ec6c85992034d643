/*
 * Holds the fields of a precreate request as a plain property bag. It has the same shape as
 * PayRequest, minus dynamic_id and plus subPayWay and payer_uid. Every property only reads and
 * writes its private backing field. No value is validated or converted, and the amount stays as
 * text.
 */
using System.Web;

namespace SydaDor.BLL
{
    public class PrecreateRequest
    {
        public PrecreateRequest() { }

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
        /// 微信子支付方式
        /// </summary>
        public SubPayWay subPayWay { get => _subPayWay; set => _subPayWay = value; }

        /// <summary>
        /// 付款方标识
        /// </summary>
        public string payer_uid { get => _payer_uid; set => _payer_uid = value; }

        /// <summary>
        /// 商品描述
        /// </summary>
        public string description { get => _description; set => _description = value; }

        /// <summary>
        /// 回调地址
        /// </summary>
        public string notify_url { get => _notify_url; set => _notify_url = value; }


        /// <summary>
        /// Neither payWay nor subPayWay is initialized, so each reads as the default value of its
        /// type until it is assigned.
        /// </summary>
        PayWay _payWay;
        SubPayWay _subPayWay;
        /// <summary>
        /// String fields start empty, so unset values such as payer_uid read as an empty string
        /// rather than null. The setters still accept null.
        /// </summary>
        string _terminal_key = string.Empty;
        string _terminal_sn = string.Empty;
        string _client_sn = string.Empty;
        string _total_amount = string.Empty;
        string _subject = string.Empty;
        string __operator = string.Empty;
        string _payer_uid = string.Empty;
        string _description = string.Empty;
        string _notify_url = string.Empty;


    }
}

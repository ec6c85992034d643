namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 支付请求
    /// </summary>
    public class PayRequest
    {
        /// <summary>
        /// String members start as empty strings rather than null, so serializing gives "" for
        /// unset fields.
        /// </summary>
        public PayRequest() { }


        /// <summary>
        /// 设备认证秘钥
        /// </summary>
        public string terminal_key { get; set; } = string.Empty;
        /// <summary>
        /// 设备SN
        /// </summary>
        public string terminal_sn { get; set; } = string.Empty;
        /// <summary>
        /// 三方流水号 终端支付订单唯一标识
        /// </summary>
        public string client_sn { get; set; } = string.Empty;
        /// <summary>
        /// 订单金额，单位是分；如果该参数为空则动态码返回的金额会插入语音播报的play_text中；如果该参数不为空，则使用该参数金额插入语音播报
        /// </summary>
        public string total_amount { get; set; } = string.Empty;
        /// <summary>
        /// 实时动态码
        /// </summary>
        public string dynamic_id { get; set; } = string.Empty;
        /// <summary>
        /// 订单标题
        /// </summary>
        public string subject { get; set; } = string.Empty;
        /// <summary>
        /// 操作员
        /// </summary>
        public string _operator { get; set; } = string.Empty;
        /// <summary>
        /// 支付渠道
        /// </summary>
        public PayWay payWay { get; set; }
        /// <summary>
        /// 订单描述
        /// </summary>
        public string description { get; set; } = string.Empty;
        /// <summary>
        /// 支付成功后的异步回调地址
        /// </summary>
        public string notify_url { get; set; } = string.Empty;
    }
}

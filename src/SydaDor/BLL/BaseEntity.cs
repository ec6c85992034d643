namespace SydaDor.BLL
{
    /// <summary>
    /// 排序枚举类型
    /// </summary>
    public enum OrderEnum
    {
        /// <summary>
        /// 升序
        /// </summary>
        Asc = 0,

        /// <summary>
        /// 降序
        /// </summary>
        Desc = 1,
    }

    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayWay
    {
        /// <summary>
        /// Values are stored as numbers, so existing members must keep their values; 2 is not
        /// assigned.
        /// </summary>
        Default = 0,
        AliPay = 1,
        WeChatPay = 3,
        BaiDuWallet = 4,
        JDWallet = 5,
        QqWallet = 6
    }

    /// <summary>
    /// 支付平台
    /// </summary>
    public enum SubPayWay
    {
        /// <summary>
        /// wap端
        /// </summary>
        WAP = 3,
        /// <summary>
        /// 小程序
        /// </summary>
        Applet = 4
    }
    /// <summary>
    /// Starts at 1, so a default zero value matches no named status.
    /// </summary>
    public enum PaymentStatus
    {
        /// <summary>
        /// 支付中
        /// </summary>
        Paying = 1,

        /// <summary>
        /// 支付成功
        /// </summary>
        Success = 2,

        /// <summary>
        /// 支付失败
        /// </summary>
        Faild = 3
    }
}

/*
 * Defines the payment channel and sub-channel choices.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 微信子渠道
    /// </summary>
    public enum SubPayWay
    {
        None,
        公众号付款,
        原生JS普通支付,
        原生JS聚合支付,
    }

    /// <summary>
    /// 支付渠道
    /// </summary>
    public enum PayWay
    {
        /// <summary>
        /// Values follow declaration order from 0, so None is 0 and 微信条码动态 is 8; an unset PayWay
        /// property is None.
        /// </summary>
        None,
        微信刷卡,
        支付宝刷卡,
        微信扫码,
        支付宝扫码,
        京东扫码,
        银联扫码,
        翼支付扫码,
        微信条码动态,
    }
}

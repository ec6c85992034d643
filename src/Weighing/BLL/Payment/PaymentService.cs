using System.Security.Cryptography;

namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayWay
    {
        //默认
        Default,
        /// <summary>
        /// 支付宝支付
        /// </summary>
        AliPay,
        /// <summary>
        /// 微信支付
        /// </summary>
        WeChatPay = 3,
        /// <summary>
        /// 百度钱包
        /// </summary>
        BaiDuWallet,
        /// <summary>
        /// 京东钱包
        /// </summary>
        JDWallet,
        /// <summary>
        /// Q币钱包
        /// </summary>
        QqWallet
    }

    /// <summary>
    /// 子支付方式
    /// </summary>
    public enum SubPayWay
    {
        /// <summary>
        /// 移动端浏览器发起的支付
        /// </summary>
        WAP = 3,
        /// <summary>
        /// 在应用程序(包括APP和小程序)内发起的支付
        /// </summary>
        Applet = 4
    }
}

/*
 * Extends PayRequest with a return_url string, empty by default, that the doc comment calls the
 * redirect after payment.
 */
namespace SydaDor.BLL
{
    /// <summary>
    /// 微信H5支付
    /// </summary>
    public class WapPayRequest : PayRequest
    {
        private string _return_url = string.Empty;

        /// <summary>
        /// 跳转地址，支付成功后跳转
        /// </summary>
        public string return_url
        {
            get { return _return_url; }
            set { _return_url = value; }
        }
    }
}

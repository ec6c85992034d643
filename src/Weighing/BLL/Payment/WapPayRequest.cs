namespace Weighing.BLL.Payment
{
    /// <summary>
    /// h5 收银台支付
    /// </summary>
    public class WapPayRequest : PayRequest
    {
        /// <summary>
        /// The getter turns null into an empty string, so return_url never reads as null.
        /// </summary>
        private string _return_url;

        /// <summary>
        /// 支付成功后的跳转页面
        /// </summary>
        public string return_url { get => _return_url ?? string.Empty; set => _return_url = value; }
    }
}

using Weighing;

namespace Customize.talrono
{
    public partial class TelteTix
    {
        /// <summary>
        /// Posts the request object as JSON and returns the reply text (null when the request fails).
        /// </summary>
        private string PostJson(string url, object body)
        {
            return HttpHelper.PostText(url, JsonExt.SerializeObject(body, false));
        }
    }

    /// <summary>
    /// 作废入参
    /// </summary>
    public class CancelDto : RequestBase
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNo { get; set; }
    }
}

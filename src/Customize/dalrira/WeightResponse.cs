/*
 * Has the same code, message and data shape as OrderResponse, but its Message and Data property
 * names are capitalised.
 */
namespace Customize.dalrira
{
    public class WeightResponse
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }

        /// <summary>
        /// The data parameter is optional and defaults to null, so Success("ok") returns Code 200
        /// with no payload.
        /// </summary>
        public static WeightResponse Success(string msg, object data = null)
        {
            return new WeightResponse { Code = 200, Message = msg, Data = data };
        }

        public static WeightResponse Error(string msg, object data = null)
        {
            return new WeightResponse { Code = 500, Message = msg, Data = data };
        }
    }
}

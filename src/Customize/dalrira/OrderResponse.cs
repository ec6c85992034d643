/*
 * Wraps an order result as a code, a message and a payload; Success sets Code to 200 and Error
 * sets it to 500.
 */
namespace Customize.dalrira
{
    public class OrderResponse
    {
        public int Code { get; set; }
        public string message { get; set; }
        public object data { get; set; }

        public static OrderResponse Success(string msg, object data)
        {
            return new OrderResponse { Code = 200, message = msg, data = data };
        }

        /// <summary>
        /// Unlike in WeightResponse, data has no default here, so every call must pass it, even if
        /// only as null.
        /// </summary>
        public static OrderResponse Error(string msg, object data)
        {
            return new OrderResponse { Code = 500, message = msg, data = data };
        }
    }
}

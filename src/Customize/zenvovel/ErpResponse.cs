/*
 * A generic reply envelope with a code, a message and typed data; the non-generic form carries
 * data as object.
 */
namespace Customize.zenvovel
{
    public class ErpResponse : ErpResponse<object>
    {
    }

    public class ErpResponse<T>
    {
        /// <summary>
        /// Starts at -1 so a new, unfilled instance carries a code different from any value set by
        /// the reply.
        /// </summary>
        public int code { get; set; } = -1;
        public string msg { get; set; } = string.Empty;

        public T data { get; set; }
    }
}

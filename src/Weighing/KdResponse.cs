/*
 * Generic response envelope that carries a numeric status code, a message and a typed data
 * payload, plus a non-generic subclass whose payload is a plain object.
 */
namespace Weighing
{
    public class KdResponse<T> : IDordadorResponse
    {
        /// <summary>
        /// 成功为 0 否则为 -1
        /// </summary>
        private int _code = -1;

        /// <summary>
        /// 返回错误时的信息描述信息
        /// </summary>
        private string _msg;

        /// <summary>
        /// 返回的数据
        /// </summary>
        private T _data;

        /// <summary>
        /// The backing field starts at -1, so an instance whose code is never assigned reports the
        /// failure value rather than success.
        /// </summary>
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public T data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

    /// <summary>
    /// Non-generic form for callers that need no typed payload, with data held as an untyped
    /// object.
    /// </summary>
    public class KdResponse : KdResponse<object>
    {
    }
}

/*
 * Generic response envelope that carries a string status code, a message, a payload of type T, and
 * a string success flag.
 */
namespace Customize.velvinex
{
    public class Response<T>
    {

        /**
         * code:200 成功 500 失败 405 系统使用请求方式和系统说需要的请求方法不匹配
         */
        public string code { get; set; }
        public string msg { get; set; }

        public T data { get; set; }

        public string success { get; set; }
    }
}

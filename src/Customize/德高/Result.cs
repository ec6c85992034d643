/*
 * Holds a success flag, a numeric error code and a message. Each property reads and writes its own
 * backing field with no checks, and OrderResult extends it with a Data field.
 */
namespace Customize.德高
{
    /// <summary>
    /// 表示一个返回结果
    /// </summary>
    public class Result
    {
        /// <summary>
        /// These start as false, 0 and null until set.
        /// </summary>
        bool _success;
        int _errorCode;
        string _msg;
        /// <summary>
        /// 表示结果对象
        /// </summary>
        public Result()
        {
        }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool Success
        {
            get { return this._success; }
            set { _success = value; }
        }
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        /// <summary>
        /// 操作的提示信息
        /// </summary>
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}

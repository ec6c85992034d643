/*
 * Holds two reply shapes for QR-code addresses, each as plain get/set properties over private
 * fields. ReturnMsg carries an integer code, a string data, a DyResult result and a message.
 * ReturnMsgHb has the same code, data and message but no result object.
 */
namespace Weighing
{
    /// <summary>
    /// dy返回的二维码地址
    /// </summary>
    public class ReturnMsg
    {
        private int _code;
        private string _data;
        /// <summary>
        /// Only ReturnMsg has this field; ReturnMsgHb leaves it out.
        /// </summary>
        private DyResult _result;
        private string _msg;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        public DyResult result
        {
            get { return _result; }
            set { _result = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
    /// <summary>
    /// hb返回二维码地址
    /// </summary>
    public class ReturnMsgHb
    {
        /// <summary>
        /// Unlike ReturnMsg, _code here has no initializer, but an int field still starts at 0.
        /// </summary>
        private int _code;
        private string _data;
        private string _msg;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }


}

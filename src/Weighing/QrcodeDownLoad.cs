/*
 * Holds the reply to a request: an integer code that starts at 0, a text message, and a QrcodeList
 * payload. Each is a plain get/set property over a private field.
 */
namespace Weighing
{
    /// <summary>
    /// 请求的返回类
    /// </summary>
    public class QrcodeDownLoad
    {
        private int _code = 0;
        private string _msg;
        private QrcodeList _data;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        public QrcodeList data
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

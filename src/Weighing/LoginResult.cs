/*
 * Login response envelope with a code that defaults to -1, an untyped data payload and a message
 * that defaults to an empty string.
 */
namespace Weighing
{
    public class LoginResult
    {
        private int _code = -1;

        private object _data;

        private string _msg=string.Empty;

        public int code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        /// <summary>
        /// GetTokenV1 reads this through ToString, accepting either a JSON object with a token
        /// field or a bare token string.
        /// </summary>
        public object data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }

        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }
    }
}

/*
 * Models a user message as a request flag, eight strings and a UserPayload, each a plain get/set
 * over its own field. Reaching the user records goes through payload, then _params, then users,
 * and any link in that chain may be null.
 */
namespace Weighing
{
    public class UserResponse
    {
        /// <summary>
        /// This is the only value type here, so it reads false when unset while every other
        /// property reads null.
        /// </summary>
        private bool _isRequest;

        private string _code;

        private string _message;

        private string _lang;

        private string _sid;

        private string _sn;

        /// <summary>
        /// data is a raw string kept beside the structured payload, and nothing in this class keeps
        /// the two in step.
        /// </summary>
        private string _data;

        private string _mid;

        /// <summary>
        /// funcId, sid, sn and lang are stored as given, with no parsing or checks.
        /// </summary>
        private string _funcId;

        private UserPayload _payload;

        public bool isRequest
        {
            get
            {
                return this._isRequest;
            }
            set
            {
                this._isRequest = value;
            }
        }

        /// <summary>
        /// code and message share names with NormalResponse and SearchResponse, but the classes
        /// have no common base here.
        /// </summary>
        public string code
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

        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        public string lang
        {
            get
            {
                return this._lang;
            }
            set
            {
                this._lang = value;
            }
        }

        public string sid
        {
            get
            {
                return this._sid;
            }
            set
            {
                this._sid = value;
            }
        }

        public string sn
        {
            get
            {
                return this._sn;
            }
            set
            {
                this._sn = value;
            }
        }

        public string data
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

        public string mid
        {
            get
            {
                return this._mid;
            }
            set
            {
                this._mid = value;
            }
        }

        public string funcId
        {
            get
            {
                return this._funcId;
            }
            set
            {
                this._funcId = value;
            }
        }

        public UserPayload payload
        {
            get
            {
                return this._payload;
            }
            set
            {
                this._payload = value;
            }
        }
    }
}

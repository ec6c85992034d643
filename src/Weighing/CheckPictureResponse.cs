/*
 * Plain property holders for a picture-check message. CheckPictureResponse is the outer envelope
 * with status fields, identifiers and a payload, and CheckPicturePayload wraps one
 * CheckPictureParams. CheckPictureParams carries the picture, its fileName, channelId, ip, cmpId,
 * clientId and a level. No accessor validates or converts anything, so each value is returned
 * exactly as set, with null strings until assigned.
 */
namespace Weighing
{
    public class CheckPictureParams
    {
        string _fileName;

        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        string _picture;

        public string picture
        {
            get { return _picture; }
            set { _picture = value; }
        }
        string _channelId;

        public string channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        string _ip;

        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        string _cmpId;

        public string cmpId
        {
            get { return _cmpId; }
            set { _cmpId = value; }
        }

        string _clientId;

        public string clientId
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        int _level;

        /// <summary>
        /// level is a value type, so an unset level reads as 0 rather than null.
        /// </summary>
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

    }

    public class CheckPicturePayload
    {
        /// <summary>
        /// The public property is named _params with one leading underscore, and its backing field
        /// has two.
        /// </summary>
        CheckPictureParams __params;

        public CheckPictureParams _params
        {
            get { return __params; }
            set { __params = value; }
        }
    }

    /// <summary>
    /// code and data are held as strings, and isRequest is false until set, so a fresh instance
    /// reads as a non-request with no code.
    /// </summary>
    public class CheckPictureResponse
    {
        private bool _isRequest;
        private string _code;
        private string _message;
        private string _lang;
        private string _sid;
        private string _sn;
        private string _data;
        private string _mid;
        private string _funcId;
        CheckPicturePayload _payload;

        public bool isRequest
        {
            get { return _isRequest; }
            set { _isRequest = value; }
        }

        public string code
        {
            get { return _code; }
            set { this._code = value; }
        }

        public string message
        {
            get { return _message; }
            set { this._message = value; }
        }

        public string lang
        {
            get { return _lang; }
            set { this._lang = value; }
        }

        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }

        public string sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string mid
        {
            get { return _mid; }
            set { _mid = value; }
        }

        public string funcId
        {
            get { return _funcId; }
            set { _funcId = value; }
        }

        public CheckPicturePayload payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
    }
}

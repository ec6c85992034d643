/*
 * Holds four string values for an activation call; each starts as an empty string rather than
 * null, so an unset property never reads as null unless null was assigned.
 */
namespace Alvimex.Pay.WoSai
{
    public class ActivateRequest
    {
        /// <summary>
        /// Property names keep the lowercase underscore spelling of these fields, so renaming one
        /// changes the name other code sees.
        /// </summary>
        private string _code        = string.Empty;
        private string _device_id   = string.Empty;
        private string _client_sn   = string.Empty;
        private string _client_name = string.Empty;

        public ActivateRequest()
        {
        }

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string device_id
        {
            get { return _device_id; }
            set { _device_id = value; }
        }

        public string client_sn
        {
            get { return _client_sn; }
            set { _client_sn = value; }
        }

        public string client_name
        {
            get { return _client_name; }
            set { _client_name = value; }
        }
    }
}

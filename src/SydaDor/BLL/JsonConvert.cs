/*
 * Two plain data holders whose properties are all strings with lower-case, underscore-separated
 * names, kept exactly as they stand so that any mapping by property name sees those exact keys.
 * Each property is backed by a field that starts as an empty string, so unset values read as ""
 * and never as null.
 */
namespace SydaDor.BLL
{
    /// <summary>
    /// Holds five string keys. None of them is validated or required here.
    /// </summary>
    public class QueryRequest
    {
        private string _terminal_key = string.Empty;
        private string _terminal_sn = string.Empty;
        private string _sn = string.Empty;
        private string _client_sn = string.Empty;
        private string _refund_request_no = string.Empty;

        public QueryRequest()
        {
        }

        public string terminal_key { get => _terminal_key; set => _terminal_key = value; }
        public string terminal_sn { get => _terminal_sn; set => _terminal_sn = value; }
        public string sn { get => _sn; set => _sn = value; }
        public string client_sn { get => _client_sn; set => _client_sn = value; }
        public string refund_request_no { get => _refund_request_no; set => _refund_request_no = value; }
    }

    /// <summary>
    /// Carries the same five keys as QueryRequest plus two more. The amount is kept as text, so no
    /// numeric range or format is checked here.
    /// </summary>
    public class RefundRequest
    {
        private string _terminal_key = string.Empty;
        private string _terminal_sn = string.Empty;
        private string _sn = string.Empty;
        private string _client_sn = string.Empty;
        private string _refund_request_no = string.Empty;
        private string __operator = string.Empty;
        private string _refund_amount = string.Empty;

        public RefundRequest()
        {
        }

        public string terminal_key { get => _terminal_key; set => _terminal_key = value; }
        public string terminal_sn { get => _terminal_sn; set => _terminal_sn = value; }
        public string sn { get => _sn; set => _sn = value; }
        public string client_sn { get => _client_sn; set => _client_sn = value; }
        public string refund_request_no { get => _refund_request_no; set => _refund_request_no = value; }
        /// <summary>
        /// operator is a C# keyword and cannot be a bare property name, so the property is exposed
        /// as _operator, leading underscore included; any name-based mapping will see that
        /// underscore.
        /// </summary>
        public string _operator { get => __operator; set => __operator = value; }
        public string refund_amount { get => _refund_amount; set => _refund_amount = value; }
    }
}

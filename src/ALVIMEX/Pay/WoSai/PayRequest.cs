/*
 * Collects the values for one pay call as settable strings that all start empty rather than null,
 * so an unset field reads as an empty string. terminal_sn and terminal_key share names with
 * TerminalInfo, and the amount is text here, unlike the decimal Amount on PaymentRequest, so any
 * conversion between them happens outside this class.
 */
namespace Alvimex.Pay.WoSai
{
    public class PayRequest
    {
        private string _terminal_key = string.Empty;
        private string _terminal_sn  = string.Empty;
        private string _client_sn    = string.Empty;
        /// <summary>
        /// Stored as text with no format check; any assigned string, including one that is not a
        /// number, is kept as is.
        /// </summary>
        private string _total_amount = string.Empty;
        private string _dynamic_id   = string.Empty;
        private string _subject      = string.Empty;
        private string _operatorName = string.Empty;
        private string _payWay       = string.Empty;
        private string _description  = string.Empty;
        private string _notify_url   = string.Empty;

        public PayRequest()
        {
        }

        public string terminal_key
        {
            get { return _terminal_key; }
            set { _terminal_key = value; }
        }

        public string terminal_sn
        {
            get { return _terminal_sn; }
            set { _terminal_sn = value; }
        }

        public string client_sn
        {
            get { return _client_sn; }
            set { _client_sn = value; }
        }

        public string total_amount
        {
            get { return _total_amount; }
            set { _total_amount = value; }
        }

        public string dynamic_id
        {
            get { return _dynamic_id; }
            set { _dynamic_id = value; }
        }

        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Public name is _operator, backed by _operatorName, the same pairing used in BizData.
        /// </summary>
        public string _operator
        {
            get { return _operatorName; }
            set { _operatorName = value; }
        }

        /// <summary>
        /// payWay is camel-cased, unlike the other lowercase underscore names here.
        /// </summary>
        public string payWay {
            get { return _payWay; }
            set { _payWay = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string notify_url
        {
            get { return _notify_url; }
            set { _notify_url = value; }
        }
    }
}

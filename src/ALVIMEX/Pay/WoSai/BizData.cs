/*
 * Holds the data part of a Biz_Response as 21 settable fields, all strings except payment_list,
 * and every field starts null. Amounts and times are kept as text, so no parsing, arithmetic or
 * time-zone handling happens here, and a caller must convert them and handle null or malformed
 * text. The class is reached through PayResponse.biz_response.data, and each level of that chain
 * can be null.
 */
namespace Alvimex.Pay.WoSai
{
    public class BizData
    {
        private string _sn             = null;
        private string _client_sn      = null;
        private string _client_tsn     = null;
        private string _trade_no       = null;
        private string _finish_time    = null;
        private string _channel_finish_time = null;
        private string _status         = null;
        private string _order_status   = null;
        private string _payway         = null;
        private string _payway_name    = null;
        private string _sub_payway     = null;
        private string _payer_uid      = null;
        private string _payer_login    = null;
        /// <summary>
        /// total_amount, net_amount and settlement_amount are separate strings; nothing here
        /// derives one from another or checks that they match.
        /// </summary>
        private string _total_amount   = null;
        private string _net_amount     = null;
        private string _settlement_amount = null;
        private string _subject           = null;
        /// <summary>
        /// The backing field is _operatorName while the public property is named _operator, so code
        /// that works by property name sees the underscore form.
        /// </summary>
        private string _operatorName = null;
        private string _reflect     = null;
        /// <summary>
        /// Typed object[], so element shapes are not checked and callers must cast each entry; null
        /// and an empty array are both possible.
        /// </summary>
        private object[] _payment_list = null;
        private string _payer_currency = null;
        
        public BizData()
        {
        }

        public string sn
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public string client_sn
        {
            get { return _client_sn; }
            set { _client_sn = value; }
        }

        public string client_tsn
        {
            get { return _client_tsn; }
            set { _client_tsn = value; }
        }

        public string trade_no
        {
            get { return _trade_no; }
            set { _trade_no = value; }
        }

        /// <summary>
        /// finish_time and channel_finish_time are independent strings whose format is whatever the
        /// setter received.
        /// </summary>
        public string finish_time
        {
            get { return _finish_time; }
            set { _finish_time = value; }
        }

        public string channel_finish_time
        {
            get { return _channel_finish_time; }
            set { _channel_finish_time = value; }
        }

        /// <summary>
        /// status and order_status are separate values that can hold different text; code reading
        /// one should not assume the other.
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string order_status
        {
            get { return _order_status; }
            set { _order_status = value; }
        }

        /// <summary>
        /// payway, payway_name and sub_payway are stored as given, with no lookup between code and
        /// name.
        /// </summary>
        public string payway
        {
            get { return _payway; }
            set { _payway = value; }
        }

        public string payway_name
        {
            get { return _payway_name; }
            set { _payway_name = value; }
        }

        public string sub_payway
        {
            get { return _sub_payway; }
            set { _sub_payway = value; }
        }

        public string payer_uid
        {
            get { return _payer_uid; }
            set { _payer_uid = value; }
        }

        public string payer_login
        {
            get { return _payer_login; }
            set { _payer_login = value; }
        }

        public string total_amount
        {
            get { return _total_amount; }
            set { _total_amount = value; }
        }

        public string net_amount
        {
            get { return _net_amount; }
            set { _net_amount = value; }
        }

        public string settlement_amount
        {
            get { return _settlement_amount; }
            set { _settlement_amount = value; }
        }

        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        public string _operator
        {
            get { return _operatorName; }
            set { _operatorName = value; }
        }

        public string reflect
        {
            get { return _reflect; }
            set { _reflect = value; }
        }

        public object[] payment_list
        {
            get { return _payment_list; }
            set { _payment_list = value; }
        }

        public string payer_currency
        {
            get { return _payer_currency; }
            set { _payer_currency = value; }
        }
    }
}

/*
 * Outer level of a pay response: three strings plus biz_response, a Biz_Response that in turn
 * holds a BizData. Every member starts null, so reaching data means checking biz_response and then
 * biz_response.data for null.
 */
namespace Alvimex.Pay.WoSai
{
    public class PayResponse
    {
        private string _result_code   = null;
        private string _error_code    = null;
        private string _error_message = null;
        private Biz_Response _biz_response = null;

        public PayResponse()
        {
        }

        public string result_code
        {
            get { return _result_code; }
            set { _result_code = value; }
        }

        public string error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }

        public string error_message
        {
            get { return _error_message; }
            set { _error_message = value; }
        }

        public Biz_Response biz_response
        {
            get { return _biz_response; }
            set { _biz_response = value; }
        }
    }
}

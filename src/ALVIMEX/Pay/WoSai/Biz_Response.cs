/*
 * Middle level of a pay response: result_code, error_code and error_message sit beside data, a
 * BizData that stays null until assigned. PayResponse has its own set of the same three strings,
 * and nothing here links the two sets.
 */
namespace Alvimex.Pay.WoSai
{
    public class Biz_Response
    {
        private string _result_code   = null;
        private string _error_code    = null;
        private string _error_message = null;
        private BizData _data = null;
        
        public Biz_Response()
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

        public BizData data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}

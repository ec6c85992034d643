/*
 * Pairs an activation result_code with a TerminalInfo holding terminal_sn and terminal_key; both
 * start null, so check biz_response before reading from it.
 */
namespace Alvimex.Pay.WoSai
{
    /// <summary>
    /// 设备激活响应
    /// </summary>
    public class ActivateResponse
    {
        private string _result_code   = null;
        private TerminalInfo _biz_response = null;

        public ActivateResponse()
        {
        }

        public string result_code
        {
            get { return _result_code; }
            set { _result_code = value; }
        }

        public TerminalInfo biz_response
        {
            get { return _biz_response; }
            set { _biz_response = value; }
        }
    }
}

/*
 * Holds terminal_sn and terminal_key, both null until set; ActivateResponse returns one in
 * biz_response, and PayRequest has properties of the same names.
 */
namespace Alvimex.Pay.WoSai
{
    public class TerminalInfo
    {
        private string _terminal_sn  = null;
        private string _terminal_key = null;

        public TerminalInfo()
        {
        }

        public string terminal_sn
        {
            get { return _terminal_sn; }
            set { _terminal_sn = value; }
        }

        public string terminal_key
        {
            get { return _terminal_key; }
            set { _terminal_key = value; }
        }
    }
}

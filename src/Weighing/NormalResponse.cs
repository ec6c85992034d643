/*
 * Carries a reply as three strings, code, message and mid, each a plain get/set over a private
 * field with no checks, so an unset value reads as null.
 */
namespace Weighing
{
    public class NormalResponse
    {
        private string _code;

        private string _message;

        private string _mid;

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
    }
}

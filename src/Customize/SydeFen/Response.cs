/*
 * Holds a numeric code and a message as plain read/write properties with no validation, so both
 * start at their defaults, 0 and null.
 */
namespace Customize.SydeFen
{
    public class Response
    {
        private int _code;

        private string _msg;

        public Response()
        {
        }

        public int code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public string msg
        {
            get
            {
                return _msg;
            }
            set
            {
                _msg = value;
            }
        }
    }
 


}

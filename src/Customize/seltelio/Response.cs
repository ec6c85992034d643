/*
 * Reply body of the upload API; ElleBex treats code 200 as success and any other code as failure.
 */
namespace Customize.seltelio
{

    public class Response
    {
        private int _code;
        private string _msg;

        public int code
        {
            get => _code;
            set => _code = value;
        }

        public string msg
        {
            get => _msg;
            set => _msg = value;
        }
    }
}

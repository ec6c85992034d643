/*
 * Reply envelope for the push and delete calls: a Code of 200 counts as success, and message is
 * logged when a push is rejected.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class Response
        {
            private int _code;
            public int Code
            {
                get => _code;
                set => _code = value;
            }



            private string _message;
            public string message
            {
                get => _message;
                set => _message = value;
            }
        }
    }
}

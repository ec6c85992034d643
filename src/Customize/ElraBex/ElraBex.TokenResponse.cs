/*
 * Token reply; GetToken serializes body again and reads it as LoginResponse.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class TokenResponse : Response
        {
            private object _body;
            public object body { get => _body; set => _body = value; }
        }
    }
}

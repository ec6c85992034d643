/*
 * Holds the token reply's body; GetToken serializes TokenResponse.body again, parses it as this
 * type and then reads only token.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class LoginResponse
        {
            private string _expiresIn;
            private string _token;

            public string expiresIn { get => _expiresIn; set => _expiresIn = value; }
            public string token
            {
                get => _token;
                set => _token = value;
            }
        }
    }
}

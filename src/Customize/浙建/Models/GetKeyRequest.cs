/*
 * Carries a system number and an authorization code as two string properties, each backed by a
 * private field.
 */
namespace Customize.浙建.Models
{
    public class GetKeyRequest
    {
        private string _system_no;
        private string _auth_code;

        public string system_no { get => this._system_no; set => this._system_no = value; }
        public string auth_code { get => this._auth_code; set => this._auth_code = value; }
    }
}

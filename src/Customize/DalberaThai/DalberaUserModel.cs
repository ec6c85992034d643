/*
 * Carries the account name and secret that GetToken serializes as the body of the token request.
 * Both properties simply store and return their values.
 */
namespace Customize.DalberaThai
{
    public class DalberaUserModel
    {
        private string user;

        private string password;

        /// <summary>
        /// 企业账号
        /// </summary>
        public string mlsUser
        {
            get
            {
                return this.user;
            }
            set
            {
                this.user = value;
            }
        }

        /// <summary>
        /// 企业密钥
        /// </summary>
        public string mlsPwd
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

    }
}

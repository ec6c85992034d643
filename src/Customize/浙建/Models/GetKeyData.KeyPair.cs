/*
 * Holds a key pair as two string properties, each backed by a private field; GetKeyResponse
 * carries it as its data.
 */
namespace Customize.浙建.Models
{
    public class GetKeyData
    {

        /// <summary>
        /// 请保管好私钥
        /// </summary>
        private string _private_key;

        private string _public_key;

        /// <summary>
        /// 请保管好私钥
        /// </summary>
        public string private_key { get => _private_key; set => _private_key = value; }

        public string public_key { get => _public_key; set => _public_key = value; }
    }
}

/*
 * Holds a single key string behind a field-backed property.
 */
namespace Customize.浙建.Models
{
    public class GetKeyData
    {
        private string _key;

        public string key { get => this._key; set => this._key = value; }
    }
}

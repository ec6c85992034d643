/*
 * Wraps a settings reply as code and mid strings plus a SettingsPayload. Unlike SearchResponse it
 * has mid but no message. Every property is a plain get/set that reads null until set.
 */
namespace Weighing
{
    public class SettingsResponse
    {
        private string _code;

        private string _mid;

        private SettingsPayload _payload;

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

        public SettingsPayload payload
        {
            get
            {
                return this._payload;
            }
            set
            {
                this._payload = value;
            }
        }
    }
}

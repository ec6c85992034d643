/*
 * Wraps a search reply as code and message strings plus a SearchPayload holding the results. All
 * three are plain get/set properties that read null until set, so callers check payload before
 * reaching results.
 */
namespace Weighing
{
    public class SearchResponse
    {
        private string _code;

        private string _message;

        private SearchPayload _payload;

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

        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        public SearchPayload payload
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

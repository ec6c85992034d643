/*
 * Holds a search result as a dataFmt string and a DeviceInfo array, which SearchResponse carries
 * as its payload. Both values read null until set.
 */
namespace Weighing
{
    public class SearchPayload
    {
        private string _dataFmt;

        private DeviceInfo[] _results;

        public string dataFmt
        {
            get
            {
                return this._dataFmt;
            }
            set
            {
                this._dataFmt = value;
            }
        }

        public DeviceInfo[] results
        {
            get
            {
                return this._results;
            }
            set
            {
                this._results = value;
            }
        }
    }
}

/*
 * Pairs a dataFmt string with a SettingsResults object in the same shape as SearchPayload.
 * SettingsResponse carries it as payload, and both values read null until set.
 */
namespace Weighing
{
    public class SettingsPayload
    {
        private string _dataFmt;

        private SettingsResults _results;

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

        public SettingsResults results
        {
            get => this._results;
            set
            {
                this._results = value;
            }
        }
    }
}

/*
 * Wraps a single serial number string in a lower-case property.
 */
namespace Weighing.Entity
{
    public class WeighingRecord
    {
        private string _serialNumber;

        public string serialNumber
        {
            get => _serialNumber;
            set => _serialNumber = value;
        }
    }
}

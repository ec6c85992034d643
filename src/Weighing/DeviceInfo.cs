/*
 * Carries a device's sn, IP address, name and version as plain string properties with no
 * validation, and every value starts as null. ConnectedDeviceInfo holds these same four fields
 * plus status and counts.
 */
namespace Weighing
{
    public class DeviceInfo
    {
        private string _sn;
        private string _ipAdress;
        private string _deviceName;
        private string _version;
        public string sn
        {
            get { return _sn; }
            set { _sn = value; }
        }
        public string ipAdress
        {
            get { return _ipAdress; }
            set { _ipAdress = value; }
        }
        public string deviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }
    }
}

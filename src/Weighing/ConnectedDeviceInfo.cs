/*
 * Holds a connected device's identity, status and count fields as plain get/set string properties
 * with no validation, and every value starts as null. It carries the same four identity fields as
 * DeviceInfo (sn, ipAdress, deviceName, version) and adds status, license and count fields, but
 * the two classes are not related by inheritance, so values must be copied field by field between
 * them.
 */
namespace Weighing
{
    public  class ConnectedDeviceInfo
    {
        private string _sn;
        private string _ipAdress;
        private string _deviceName;
        private string _version;
        private string _online;
        private string _mac;
        private string _license;
        /// <summary>
        /// The counts and online are stored as text, so no numeric range or format is enforced
        /// here; parsing is left to whoever reads them.
        /// </summary>
        private string _userCount;
        private string _faceCount;
        private string _fpCount;
        private string _machineCode;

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
        public string online
        {
            get { return _online; }
            set { _online = value; }
        }
        public string mac
        {
            get { return _mac; }
            set { _mac = value; }
        }
        public string license
        {
            get { return _license; }
            set { _license = value; }
        }
        public string userCount
        {
            get { return _userCount; }
            set { _userCount = value; }
        }
        public string faceCount
        {
            get { return _faceCount; }
            set { _faceCount = value; }
        }
        public string fpCount
        {
            get { return _fpCount; }
            set { _fpCount = value; }
        }
        public string machineCode
        {
            get { return _machineCode; }
            set { _machineCode = value; }
        }
    }
}

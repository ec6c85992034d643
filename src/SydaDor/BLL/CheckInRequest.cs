/*
 * Request body for a device check-in that carries the terminal key and terminal number returned by
 * activation, plus the device number; every field starts as an empty string.
 */
namespace SydaDor.BLL
{
    public class CheckInRequest
    {
        private string _terminal_key = string.Empty;
        //设备Key 由激活时返回
        public string terminal_key { get => _terminal_key; set => _terminal_key = value; }

        private string _terminal_sn = string.Empty;
        //设备编号 由激活时返回
        public string terminal_sn { get => _terminal_sn; set => _terminal_sn = value; }

        private string _deviceid = string.Empty;
        //const string device_id	设备号
        public string device_id { get => _deviceid; set => _deviceid = value; }

    }
}

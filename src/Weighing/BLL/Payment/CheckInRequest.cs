/*
 * Carries the terminal key, terminal serial and device number for checking a payment device in.
 * Every getter maps a null backing field to an empty string, so unset values read as empty.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 进件请求
    /// </summary>
    public class CheckInRequest
    {
        public CheckInRequest() { }

        private string _terminal_key;
        private string _terminal_sn;
        private string _device_id;

        /// <summary>
        /// 设备认证秘钥
        /// </summary>
        public string terminal_key { get => _terminal_key ?? string.Empty; set => _terminal_key = value; }

        /// <summary>
        /// 设备SN
        /// </summary>
        public string terminal_sn { get => _terminal_sn ?? string.Empty; set => _terminal_sn = value; }

        /// <summary>
        /// 设备号
        /// </summary>
        public string device_id { get => _device_id ?? string.Empty; set => _device_id = value; }
    }
}

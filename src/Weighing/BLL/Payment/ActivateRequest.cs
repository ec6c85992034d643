/*
 * Carries the fields for activating a payment device with an activation code: the code, device
 * number, vendor serial and vendor name. Each getter turns a null backing field into an empty
 * string, so a property never reads as null, even when unset or set to null.
 */
namespace Weighing.BLL.Payment
{
    /// <summary>
    /// 设备激活请求
    /// 注：如果控制台配置了动态key ，则直接使用check/in动态激活即可。如果没有配置动态key，则可使用本接口自主激活设备
    /// </summary>
    public class ActivateRequest
    {
        public ActivateRequest() { }

        private string _code;
        private string _device_id;
        private string _client_sn;
        private string _client_name;

        /// <summary>
        /// 激活码
        /// </summary>
        public string code { get => _code ?? string.Empty; set => _code = value; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string device_id { get => _device_id ?? string.Empty; set => _device_id = value; }
        /// <summary>
        /// 厂商序列号
        /// </summary>
        public string client_sn { get => _client_sn ?? string.Empty; set => _client_sn = value; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string client_name { get => _client_name ?? string.Empty; set => _client_name = value; }
    }
}

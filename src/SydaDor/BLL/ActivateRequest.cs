namespace SydaDor.BLL
{
    /// <summary>
    /// Request body for device activation; property names are lowercase with underscores so that
    /// they serialize as the exact wire field names.
    /// </summary>
    public class ActivateRequest
    {
        /// <summary>
        /// Every field starts as an empty string, so an unset value serializes as "" rather than
        /// null.
        /// </summary>
        private string _code = string.Empty;
        //Source const string	密钥 激活码
        public string code { get => _code; set => _code = value; }

        private string _deviceid = string.Empty;
        //const string device_id	设备编号 设备唯一编号如 PLC 序列号或AndroidID 等
        public string device_id { get => _deviceid; set => _deviceid = value; }

        private string _clientsn = string.Empty;
        //const string client_sn	请求系统流水号 客户端流水号
        public string client_sn { get => _clientsn; set => _clientsn = value; }

        private string _clientname = string.Empty;
        //const string client_name	客户端名设备名称
        public string client_name { get => _clientname; set => _clientname = value; }

    }
}

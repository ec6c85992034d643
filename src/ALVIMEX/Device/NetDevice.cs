namespace ALVIMEX.Device
{
    /// <summary>
    /// 网络设备
    /// </summary>
    public class NetDevice
    {
        /// <summary>
        /// ip地址
        /// </summary>
        public string Ip { get; set; }
        /// <summary> 
        /// 端口
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}

namespace Customize.DrasaZa
{
    /// <summary>
    /// Platform reply body; only code is checked, 200 counting as success, and msg is logged.
    /// </summary>
    public class UploadResponse
    {
        /// <summary>
        /// 返回消息 
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }
    }
}

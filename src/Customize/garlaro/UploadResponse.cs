namespace Customize.garlaro
{
    /// <summary>
    /// 上传返回结果
    /// </summary>
    public class UploadResponse
    {
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回代码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// Not read when deciding success; only code is checked.
        /// </summary>
        public bool success { get; set; }
    }
}

namespace Customize.norrenia
{
    /// <summary>
    /// Both times are written as "yyyy-MM-dd HH:mm:ss" strings by the uploader.
    /// </summary>
    public class VideoInfo
    {
        /// <summary>
        /// 视频文件base64值 Base64编码的字符串
        /// </summary>
        public string videoBase64 { get; set; }

        /// <summary>
        /// 视频开始时间 YYYY-MM-DD HH:mm:ss
        /// </summary>
        public string videoStartTime { get; set; }

        /// <summary>
        /// 视频结束时间 YYYY-MM-DD HH:mm:ss
        /// </summary>
        public string videoEndTime { get; set; }
    }
}

namespace Customize.norrenia
{
    /// <summary>
    /// One image in the upload: base64 content plus the type code "SKT" or "QRJD".
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// 图片base64值  Base64编码的图片字符串
        /// </summary>
        public string imageBase64 { get; set; }

        /// <summary>
        /// 图片类型 SKT 摄像头抓拍图,QRJD 道口地感触发图
        /// </summary>
        public string imageType { get; set; }
    }
}

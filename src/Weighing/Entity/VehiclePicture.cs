namespace Weighing.Entity
{
    /// <summary>
    /// 车辆全景小图
    /// </summary>
    public class VehiclePicture
    {
        /// <summary>
        /// 图片的类型, image/jpeg , image/jpg , image/bmp , image/png , image/tif， image/pdf
        /// </summary>
        public string resourcesContentType { get; set; }

        /// <summary>
        /// 图片编码，JPEG base64 编码
        /// </summary>
        public string resourcesContent { get; set; }
    }
}

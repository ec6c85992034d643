/*
 * Defines two image carriers: HVImage holds a path, a name and the raw bytes in memory, while Imgs
 * describes an image by name, type, feature text and URL rather than by its data.
 */
using Aliyun.OSS;
using Newtonsoft.Json;
using Weighing.Comm;

namespace Weighing.Pribera
{
    public class HVImage
    {
        /// <summary>
        /// 图片全目录
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string imageName { get; set; }
        /// <summary>
        /// 图片数据
        /// </summary>
        public byte[] imageBytes { get; set; }
    }
    public class Imgs {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string imgName { get; set; }
        public string imgType { get; set; }
        public string imgFeature { get; set; }
        public string imgUrl { get; set; }
    }
}

using Customize.albevex;
using System.Security.Cryptography;

namespace Customize.norrenia
{
    /// <summary>
    /// 图片类型枚举
    /// </summary>
    public enum ImageType
    {
        /// <summary>
        /// The numbers are fixed explicitly, so a stored or cast value keeps its meaning if members
        /// are reordered.
        /// </summary>
        VF = 0,     // 正面图像
        VS = 1,     // 侧面图像
        CS = 2      // 抓拍图像
    }
}

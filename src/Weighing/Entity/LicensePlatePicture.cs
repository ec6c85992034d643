/*
 * Holds one picture as two strings, its content and the type of that content, with no checks.
 */
namespace Weighing.Entity
{
    public class LicensePlatePicture
    {
        public LicensePlatePicture() { }
        /// <summary>
        /// 图片的类型（resourcesContent的类型）
        /// </summary>
        public string resourcesContentType { get; set; }
        /// <summary>
        /// 图片的资源内容
        /// </summary>
        public string resourcesContent { get; set; }
    }
}

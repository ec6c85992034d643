/*
 * Carries one image for upload as an identifier, a file name and the raw image bytes, with no
 * validation.
 */
namespace Weighing.Overload
{
    ///用于上传图片信息
    public class HVImage
    {
        private string _uuid;
        private string _imageName;
        private byte[] _imageBytes;

        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        public string imageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }
        /// <summary>
        /// The array is stored by reference, so later changes to it show through.
        /// </summary>
        public byte[] imageBytes
        {
            get { return _imageBytes; }
            set { _imageBytes = value; }
        }
    }
}

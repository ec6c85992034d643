/*
 * Holds the name, type and address of a monitoring video as three string properties, each a direct
 * read and write of its own private field.
 */
namespace Weighing
{
    public class Videos
    {
        /// <summary>
        /// 监控视频名称
        /// </summary>
        private string _videoname;
        /// <summary>
        /// 监控视频类型
        /// </summary>
        private string _videoType;
        /// <summary>
        /// 监控视频地址
        /// </summary>
        private string _videoUrl;
        public string videoName
        {
            get { return _videoname; }
            set { _videoname = value; }
        }

        public string videoType
        {
            get { return _videoType; }
            set { _videoType = value; }
        }

        /// <summary>
        /// The address is stored exactly as given, with no format check, so null or empty values
        /// pass through.
        /// </summary>
        public string videoUrl
        {
            get { return _videoUrl; }
            set { _videoUrl = value; }
        }
    }
}

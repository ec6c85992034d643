/*
 * Plain holders for values from the face SDK: SDKVersion keeps three version strings and formats
 * them as text, and SingleFaceInfo groups one face's rectangle, orientation and feature data.
 * Every property has a public setter with no checks, so callers fill the objects after
 * construction, and any value, null included, is stored as given.
 */
using System.Text;
using static ArcSoft.Pro.AFR_FSDKStruct;

namespace ArcSoft.Pro
{
    /// <summary>
    /// SDK版本信息
    /// </summary>
    public class SDKVersion
    {
        /// <summary>
        /// 版本号
        /// </summary>
        private string m_version;
        /// <summary>
        /// 编译时间
        /// </summary>
        private string m_buildDate;
        /// <summary>
        /// 版权信息
        /// </summary>
        private string m_copyRight;

        public SDKVersion()
        {
        }

        public string version
        {
            set { m_version = value; }
            get { return m_version; }
        }

        public string buildDate
        {
            set { m_buildDate = value; }
            get { return m_buildDate; }
        }

        public string copyRight
        {
            set { m_copyRight = value; }
            get { return m_copyRight; }
        }

        /// <summary>
        /// Writes a header and then three "label:value" lines, each ended with CRLF; a field that
        /// was never set prints as an empty value, because AppendFormat turns null into an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Arcfacerecognition_Ver:");
            sb.AppendFormat("{0}:{1}\r\n", "版本号", version);
            sb.AppendFormat("{0}:{1}\r\n", "编译时间", buildDate);
            sb.AppendFormat("{0}:{1}\r\n", "版权信息", copyRight);
            return sb.ToString();
        }

    }

    /// <summary>
    /// 人脸框、角度信息、特征
    /// </summary>
    public class SingleFaceInfo
    {

        /// <summary>
        /// 人脸框
        /// </summary>
        private MRECT m_faceRect;

        /// <summary>
        ///  人脸角度信息
        /// </summary>
        private int m_faceOrient;

        /// <summary>
        ///  人脸特征信息
        /// </summary>
        private FaceDataInfo m_faceDataInfo;

        public SingleFaceInfo()
        {
        }

        /// <summary>
        /// 人脸框
        /// </summary>
        public MRECT faceRect
        {
            set { m_faceRect = value; }
            get { return m_faceRect; }
        }
        /// <summary>
        /// The orientation is kept as the caller's raw int; nothing here maps it or limits its
        /// range.
        /// </summary>
        public int faceOrient
        {
            set { m_faceOrient = value; }
            get { return m_faceOrient; }
        }
        public FaceDataInfo faceDataInfo
        {
            set { m_faceDataInfo = value; }
            get { return m_faceDataInfo; }
        }
    }
}

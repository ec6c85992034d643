/*
 * Holds the endpoint, credentials and signing settings that AWSS3Helper copies into its S3 client.
 * The signature version defaults to "v4" and path-style addressing defaults to on, so a typical
 * setup only needs the endpoint and keys.
 */
namespace Alvimex.AWS
{
    /// <summary>
    /// S3服务配置选项。
    /// </summary>
    public class S3Option
    {
        private string m_serviceURL;
        private string m_AccessKey;
        private string m_SecretKey;

        private string m_SignatureVersion = "v4";
        /// <summary>
        /// Backs ForcePathStyle; when true, the bucket name goes in the URL path instead of the
        /// host name, which endpoints without per-bucket host names need.
        /// </summary>
        private bool m_isNeedReplacePathStyle = true;


        public S3Option()
        {
        }

        /// <summary>
        /// 服务端点URL。
        /// </summary>
        public string ServiceURL
        {
            get
            {
                return m_serviceURL;
            }
            set
            {
                m_serviceURL = value;
            }
        }

        /// <summary>
        /// 账户的Access Key。
        /// </summary>
        public string AccessKey
        {
            get
            {
                return m_AccessKey;
            }
            set
            {
                m_AccessKey = value;
            }
        }

        /// <summary>
        /// 账户的Secret Key。
        /// </summary>
        public string SecretKey
        {
            get
            {
                return m_SecretKey;
            }
            set
            {
                m_SecretKey = value;
            }
        }

        public string SignatureVersion
        {
            get
            {
                return m_SignatureVersion;
            }
            set
            {
                m_SignatureVersion = value;
            }
        }

        public bool ForcePathStyle
        {
            get
            {
                return m_isNeedReplacePathStyle;
            }
            set
            {
                m_isNeedReplacePathStyle = value;
            }
        }
    }
}

using Weighing;

namespace Customize.行达码头
{
    /// <summary>
    /// The options that FormSetting edits (re-upload on or off, the platform's domain and upload
    /// path), saved with the other customize options by SaveDBOptions. Written from FormSetting,
    /// its only caller.
    /// </summary>
    public class IxvaDor : CustomizerBase
    {
        private static readonly IxvaDor _instance = new IxvaDor();

        public static IxvaDor Instance => _instance;

        private IxvaDor()
        {
        }

        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("IxvaDorDomain")]
        public string Domain { get; set; }

        /// <summary>
        /// 上传接口
        /// </summary>
        [Option("IxvaDorUploadApi")]
        public string UploadApi { get; set; }
    }
}

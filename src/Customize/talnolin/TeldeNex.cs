using Weighing;

namespace Customize.talnolin
{
    /// <summary>
    /// The options that FrmSetting edits (company name and code, the platform's domain), saved
    /// with the other customize options by SaveDBOptions. Written from FrmSetting, its only
    /// caller.
    /// </summary>
    public class TeldeNex : CustomizerBase
    {
        private static readonly TeldeNex _instanse = new TeldeNex();

        public static TeldeNex Instanse => _instanse;

        private TeldeNex()
        {
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        [Option("ELVIRELCompanyName")]
        public string ELVIRELCompanyName { get; set; }

        /// <summary>
        /// 公司编码
        /// </summary>
        [Option("ELVIRELCompanyCode")]
        public string ELVIRELCompanyCode { get; set; }

        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("TeldeNexApiDomain")]
        public string ApiDomain { get; set; }
    }
}

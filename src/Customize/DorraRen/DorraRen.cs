using Weighing;

namespace Customize.DorraRen
{
    /// <summary>
    /// The options that FrmDorraRen edits (the push interval, the platform's domain, token and
    /// weigh-bill push path), saved with the other customize options by SaveDBOptions.
    /// Written from FrmDorraRen, its only caller.
    /// </summary>
    public class DorraRen : CustomizerBase
    {
        private static readonly DorraRen _instanse = new DorraRen();

        public static DorraRen Instanse => _instanse;

        private DorraRen()
        {
        }

        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("DorraRenApiDomain")]
        public string ApiDomain { get; set; }

        /// <summary>
        /// 接口令牌
        /// </summary>
        [Option("DorraRenApiToken")]
        public string ApiToken { get; set; }

        /// <summary>
        /// 推送磅单接口
        /// </summary>
        [Option("DorraRenApiPushWeighBill")]
        public string ApiPushWeighBill { get; set; }
    }
}

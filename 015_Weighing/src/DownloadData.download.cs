using System;
using System.Collections.Generic;
using NLog;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// The part of DownloadData (the SyraLixBase version, DownloadData.3.cs to .11.cs) that no file
    /// holds: the fields those files use, the singleton, and the entries that forward to the
    /// [Execution] bodies of DownloadData.11.cs. Endpoint paths are hidden in the original code and
    /// are left unset here; the two loggers write to the program's trace log.
    /// </summary>
    public partial class DownloadData
    {
        private static object djq;
        private static object djr;

        private static DownloadData _instance;
        public static DownloadData Instance
        {
            get
            {
                return _instance = _instance ?? new DownloadData();
            }
        }

        /// <summary>
        /// dgu and dgy stand where DorsaNexUpload (the other SyraLixBase class) uses
        /// Options.DordadorURL and Options.DordadorStationId; DownloadData.4.cs sets the same
        /// stationId of a StationDownSignRequest from dgy in one place and from
        /// Options.DordadorStationId in another.
        /// </summary>
        private DownloadData()
        {
            dgu = Options.DordadorURL;
            dgy = Options.DordadorStationId;
        }

        /// <summary>平台地址</summary>
        private string dgu;
        /// <summary>磅站编号</summary>
        private string dgy;
        private string dgt;
        private string dim;
        private string dju;
        private string dhj;

        private string body_ReceiveUrl;
        private string dha, dhb, dhc, dhd, dhe, dhf, dhg, dhh, dhi, dhk, dhl, dhm, dhn, dho, dhp, dhq, dhr, dhs, dht, dhu, dhv, dhw, dhx, dhy, dhz;
        private string dia, dib, did, die, dif, dig, dih, dii, dij, dik, dil, djt;
        private string Uploadordersummaryurl, GetToken_V1;

        private Logger djo = LogManager.GetLogger("Trace_Nlog");
        private Logger djp = LogManager.GetLogger("Trace_Nlog");

        /// <summary>各下载项是否开启</summary>
        private Dictionary<DownloadType, bool> din = new Dictionary<DownloadType, bool>();
        /// <summary>各设备最后一次报警上传成功的时间</summary>
        private Dictionary<string, DateTime> djz = new Dictionary<string, DateTime>();
        private System.Windows.Forms.Timer dio;

        /// <summary>下载进行中标志</summary>
        private bool dip, diq, dis, dit, diu, div, diw, dix, diy, diz, dja, djb, djc, djd, dje, djw, djx, djy, dkb;
        /// <summary>计数</summary>
        private int djf, djg, djh, dji, djj, djk, djl, djm, djn, djs;

        private PresetInfoBLL dgq = new PresetInfoBLL();
        private PresetInfoBLL dgr = new PresetInfoBLL();
        private PresetInfoBLL dgs = new PresetInfoBLL();
        private PresetInfoBLL djv = new PresetInfoBLL();
        private PresetInfo<PresetInfo10Entity> dka = new PresetInfo<PresetInfo10Entity>();

        private string SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        /// <summary>V1 令牌（SyraLixBase.TokenV1）; DownloadData.6/.7 read and clear it as Token.</summary>
        private string Token
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>V1 令牌，请求头用 (DownloadData.4/.5/.9, and .10 as GetTokenForHeader).</summary>
        private string dkc()
        {
            return _Code;
        }

        private string GetTokenForHeader()
        {
            return _Code;
        }

        /// <summary>V2 令牌 (DownloadData.9 reads it after CheckTokenV2).</summary>
        private string dkd()
        {
            return _CodeV2;
        }

        private void SetToken(string value)
        {
            _Code = value;
        }

        /// <summary>重新获取 V1 令牌（请求失败后）.</summary>
        private void GetToken()
        {
            GetTokenV1();
        }

        /// <summary>The station's authorize key that the requests carry (see _Authorize).</summary>
        public string AuthorizeKey
        {
            get { return _Authorize(); }
        }

        /// <summary>
        /// 下载计划图片（code 为磅单号，planId 为计划编号）; the body is DownImage in DownloadData.11.cs.
        /// </summary>
        public void downloadPic(string code, string planId)
        {
            DownImage(code, planId);
        }

        /// <summary>
        /// Downloads one plan picture to fileName, then marks the plan the same way DownImage does
        /// for a picture that is already there.
        /// </summary>
        private void DownImage(string url, string fileName, string planId)
        {
            try
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                using (var wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(url, fileName);
                }
                car_planBLL.Instance.Execute("是否启用:1是0否", planId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("下载图片失败", url, ex);
            }
        }
    }
}

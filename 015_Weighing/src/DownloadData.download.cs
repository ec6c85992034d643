using System;
using NLog;
using Weighing.BLL;

namespace Weighing
{
    /// <summary>
    /// The part of DownloadData (the SyraLixBase version; DownloadData.11.cs is in the build) that no
    /// file holds: the fields .11 uses, the singleton, and the entries that forward to the
    /// [Execution] bodies of DownloadData.11.cs. Endpoint paths are hidden in the original code and
    /// are left unset here; the logger writes to the program's trace log.
    /// </summary>
    public partial class DownloadData
    {
        private static DownloadData _instance;
        public static DownloadData Instance
        {
            get
            {
                return _instance = _instance ?? new DownloadData();
            }
        }

        /// <summary>
        /// dgu stands where DorsaNexUpload (the other SyraLixBase class) uses Options.DordadorURL.
        /// </summary>
        private DownloadData()
        {
            dgu = Options.DordadorURL;
        }

        /// <summary>平台地址</summary>
        private string dgu;
        private string dim;
        private string dju;
        private string dhj;
        private string djt;

        private Logger djo = LogManager.GetLogger("Trace_Nlog");

        private string SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        /// <summary>The station's authorize key that the requests carry (see _Authorize).</summary>
        public string AuthorizeKey
        {
            get { return _Authorize(); }
        }

        /// <summary>货单下载 (the car plan path that a customization sets, e.g. RentaLia)</summary>
        public string CarPlanUrl { get; set; }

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

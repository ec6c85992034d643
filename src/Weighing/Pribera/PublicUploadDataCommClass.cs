/*
 * Holds process-wide upload settings in public static fields and provides a lookup for weighing
 * records. GetPublicUploadDataCommSysSetting fills the fields from SysOptions in one pass. Code
 * that reads them before that call sees the initializers instead: empty strings, "1" for siteName
 * and laneNum, and false for IsUpLoadData. PublicUploadGetDataRow asks weight_informationBLL for
 * the record of a given SN and returns a single DataRow.
 */
using System;
using System.Linq;
using Weighing.BLL;
using System.Data;
using System.Net.Http;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Net.Http.Headers;

namespace Weighing.Pribera
{
    public class PublicUploadDataCommClass
    {
        public PublicUploadDataCommClass()
        {
        }

        public static int count = 1;
        //平台数据服务器
        public static string dataServerUrl = String.Empty;
        //数据表前缀
        public static string DataUrl = string.Empty;
        //图片服务器
        public static string pictureUrl = string.Empty;
        //平台http与tcp 端口
        public static string UploadUrlFile = string.Empty;
        //图片本地路径
        public static string PicturePath = "";
        //视频本地路径
        public static string videoPath = "";
        /// <summary>
        /// 日志
        /// </summary>
        public static NLog.Logger logTrace = null;
        //磅站Id
        public static string stationId = String.Empty;
        //磅站名
        public static string stationName = String.Empty;
        //站点
        public static string siteId = String.Empty;
        //站点名
        public static string siteName = "1";
        //系统开关
        public static Boolean IsUpLoadData = false;
        //磅道
        public static string laneNum = "1";
        /// <summary>
        /// 是否强制对接数据传输
        /// </summary>
        public static Boolean isDataLoading = false;
        /// <summary>
        /// 心跳超时次数
        /// </summary>
        public static int dataTimeOutCount = 0;
        /// <summary>
        /// 站点
        /// </summary>
        public static string sid = String.Empty;

        /// <summary>
        /// This is bound to SysOptions.Instance at type initialization and is never reassigned,
        /// since the field is readonly.
        /// </summary>
        private static readonly SysOptions Options = SysOptions.Instance;
        public static void GetPublicUploadDataCommSysSetting()
        {
            // The fields are assigned at call time, so options that change afterwards show up here
            // only after another call.
            dataServerUrl = Options.CzUploadUrl;
            stationId = Options.stationid;
            stationName = Options.StationName;
            siteId = Options.StationSite;
            laneNum = Options.LaneNum;
            IsUpLoadData = Options.IsUpLoadData;
            // Slashes are turned into backslashes, so "pic/out" becomes "pic\out". If PicturePath
            // or VideoPath is null, Replace throws and the remaining assignments are skipped.
            PicturePath = Options.PicturePath.Replace('/', '\\');
            videoPath = Options.VideoPath.Replace('/', '\\');
            sid = Options.StationSite;
            // UploadUrlFile receives CzUploadUrlFile, the same option that UpLoadCityIoTData
            // parses as its port.
            UploadUrlFile = Options.CzUploadUrlFile;
        }

        public static Boolean GetPublicCheckLink()
        {
            return true;
        }

        /// <summary>
        /// 平台数据上传初始化设置
        /// </summary>
        public static Boolean GetPublicLoginRegisterEx()
        {
            //调用包
            GetPublicCheckLink();
            return false;
        }

        /// <summary>
        /// 获取传入进出场数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public static DataRow PublicUploadGetDataRow(string SN)
        {
            DataTable dataTable = weight_informationBLL.Instance.GetWeightInfo(SN);
            // A row count of zero returns null instead of throwing. When several rows match, only
            // Rows[0] is returned.
            if (dataTable.Rows.Count <= 0)
            {
                return null;
            }
            return dataTable.Rows[0];
        }
    }
}

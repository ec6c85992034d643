/*
 * Keeps upload settings in public static fields shared across the program and fetches weighing
 * records by serial number. GetPublicUploadDataCommSysSetting copies station, site, lane, upload
 * switch, URLs and media paths from the shared options into these fields, so it has to run before
 * they are read. Until then they hold their initial defaults.
 */
using System;



using System.Windows.Forms;

using System.Data;
using NLog;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing.UpDownLoad
{
    /// <summary>
    ///  数据服务器上传公共类
    /// </summary>
    public class PublicUploadDataCommClass
    {

        public PublicUploadDataCommClass()
        {

        }

        public static int count = 1;

        public static string dataServerUrl = string.Empty;

        public static string DataUrl = string.Empty;

        public static string pictureUrl = string.Empty;

        public static string UploadUrlFile = string.Empty;

        public static string PicturePath = @"d:\picture";


        public static string videoPath = @"d:\video";

        public static Logger logTrace = null;

        public static string stationId = string.Empty;

        public static string stationName = string.Empty;

        public static string siteId = string.Empty;

        public static string siteName = "1";

        public static bool IsUpLoadData = false;

        public static string laneNum = "001";

        public static bool isDataLoading = false;

        public static int dataTimeOutCount = 0;

        public static string sid = string.Empty;

        /// <summary>
        /// Initialized once on first use of the class, so a later reassignment of
        /// OptionsHelper.Options is not picked up, though changes made to the same object are.
        /// </summary>
        private static SysOptions option = OptionsHelper.Options;

        /// <summary>
        /// 取得公共上传的数据服务器系统设置
        /// </summary>
        public static void GetPublicUploadDataCommSysSetting()
        {
            // data server
            dataServerUrl = option.CzUploadUrl;

            stationId = option.stationid;

            stationName = option.StationName;

            siteId = option.StationSite;

            laneNum = option.LaneNum;

            IsUpLoadData = option.IsUpLoadData;

            // Slashes become backslashes, e.g. "e:/pic" turns into "e:\pic".
            PicturePath = option.PicturePath.Replace('/', '\\');

            videoPath = option.VideoPath.Replace('/', '\\');

            // sid gets the same StationSite value as siteId.
            sid = option.StationSite;

            UploadUrlFile = option.CzUploadUrlFile;

        }
        /// <summary>
        /// 检查Link接口是否正常
        /// </summary>
        /// <returns></returns>
        public static bool GetPublicCheckLink()
        {
            return true;
        }
        /// <summary>
        /// 取得登记接口
        /// </summary>
        /// <returns></returns>
        public static bool GetPublicLoginRegisterEx()
        {

            GetPublicCheckLink();
            return false;
        }
        /// <summary>
        /// 称重记录查找
        /// </summary>
        /// <returns></returns>
        public static DataRow PublicUploadGetDataRow(string SN)
        {

            DataTable dataTable = weight_informationBLL.Instance.GetWeightInfo(SN);
            // Only the first matching row is returned; null means there is no record for SN.
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0];
            }
            else
                return null;
        }

    }
}

/*
 * Builds a JSON weighing record from a weight_information row and posts it to a remote weighing
 * API, then marks the row as uploaded when the reply reports success. One shared instance is
 * reached through Instance. UpLoadDataThread runs UpLoadData on a background thread, and
 * UploadTest first looks a row up by serial number. UpLoadData copies row columns into a
 * WeightInfo, attaches the images that GetImageVideo finds, wraps them in an envelope with the
 * token and upload type, and sends the result. Images are stored as gzip-compressed text files in
 * a three-level folder tree keyed by prefixes of the serial number.
 */
using ArxOne.MrAdvice.Annotation;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Weighing.BLL;
using System.Threading;
using NLog;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadGdData_YaZhuYun : PostBase
    {
        public UpLoadGdData_YaZhuYun() { }
        #region 属性

        /// <summary>
        /// Sent as the envelope's Type field.
        /// </summary>
        private string _UploadType = "0";

        /// <summary>
        /// Sent as the envelope's Secret field with every upload.
        /// </summary>
        private string _apiToken = String.Empty;

        private string weightTimeApiUrl = String.Empty;

        /// <summary>
        /// Endpoint that UpLoadData posts the JSON envelope to.
        /// </summary>
        private string weightApiUrl = String.Empty;

        private weight_informationBLL weightInformationBLL;

        private SysOptions sys;

        /// <summary>
        /// Root folder for stored images. GetImageVideo appends folder names directly, so the value
        /// needs a trailing separator.
        /// </summary>
        private string imagePath = String.Empty;

        /// <summary>
        /// Receives the trace messages from GetImageVideo when an image lookup fails.
        /// </summary>
        private Logger HisLogger;
        private Logger SerLogger;

        #endregion

        #region 单例方法

        /// <summary>
        /// 定义静态(私有)实例对象
        /// </summary>
        private static UpLoadGdData_YaZhuYun instance = null;

        private static readonly object syncRoot = new object();

        public static UpLoadGdData_YaZhuYun Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once the instance
                // exists, and the second test inside the lock stops two racing threads from each
                // creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new UpLoadGdData_YaZhuYun();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region 上传数据到崖州湾地磅
        /// <summary>
        /// 开启线程上传数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(DataRow dr)
        {
            // Each call starts its own thread. UpLoadData catches its own exceptions, so a failed
            // upload does not end the thread with an unhandled error.
            Thread thread = new Thread(() => UpLoadData(dr));
            // A background thread does not keep the process alive if the application exits during
            // an upload.
            thread.IsBackground = true;
            thread.Start();
        }

        public void UploadTest(string sn)
        {
            // Doubling single quotes keeps the value inside the SQL literal. A null sn becomes an
            // empty literal, so no row matches.
            string sql = $"SELECT * FROM dbo.weight_information WHERE SerialNumber='{sn?.Replace("'", "''")}'";

            DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);

            // An empty result makes Rows[0] throw, and that exception is not caught here.
            UpLoadData(dataTable.Rows[0]);
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadData(DataRow dr)
        {
            try
            {
                WeightInfo weightInfo = new WeightInfo();

                string serialNumber = dr["SerialNumber"].ToString();

                weightInfo.ProjectCode = dr["ProjectCode"].ToString();

                weightInfo.ProjectName = dr["ProjectName"].ToString();

                weightInfo.DeviceID = sys.stationid;

                weightInfo.SerialNumber = serialNumber;

                weightInfo.CarNumber = dr["CarNumber"].ToString();

                weightInfo.SupplierName = dr["UnitName"].ToString();

                weightInfo.Brand = dr["GoodsCode"].ToString();

                weightInfo.MaterialName = dr["GoodsName"].ToString();

                weightInfo.Specifications = dr["Specifications"].ToString();

                weightInfo.GrossWeight = dr["GrossWeight"].ToString().ToDecimal();

                weightInfo.Tare = dr["Tare"].ToString().ToDecimal();

                weightInfo.NetWeight = dr["NetWeight"].ToString().ToDecimal();

                weightInfo.Unit = dr["Expand1"].ToString();

                // Gross weighing time comes from Expand2 and tare time from Expand4.
                weightInfo.GrossWeightTime = Utils.StrToDateTime(dr["Expand2"].ToString());

                weightInfo.TareTime = Utils.StrToDateTime(dr["Expand4"].ToString());

                List<ImgList> imageArray = new List<ImgList>();

                // The bool result is not checked. The upload goes ahead with whatever images were
                // added, possibly none.
                GetImageVideo(serialNumber, imagePath, ref imageArray);

                weightInfo.ImgList = imageArray;

                weightInfo.Remarks = dr["Remarks"].ToString();

                var postData = new
                {
                    Data = weightInfo,

                    ProjectCode = dr["ProjectCode"].ToString(),

                    PushSeq = DateTime.UtcNow.ToString(),

                    Secret = _apiToken,

                    Type = _UploadType,

                    Version = 6,

                    XstechServiceName = "XsAPIweighServer",

                    XstechServicePart = "XsPlatform"
                };

                string postJsonData = Json.ToJson(postData, "yyyy-MM-dd HH:mm:ss");

                // postJsonData already holds the base64 images, and postData refers to this same
                // list. Clearing it here means the debug log below serializes the envelope without
                // the image text.
                weightInfo.ImgList.Clear();

                LogHelper.Debug("崖州湾过磅数据上传->{0}", Json.ToJson(postData, "yyyy-MM-dd HH:mm:ss"));

                var responseText = Post(weightApiUrl, postJsonData, true);

                LogHelper.Debug("上传过磅数据返回->{0}", responseText);

                // An empty reply leaves the row's status unchanged.
                if (!responseText.IsEmpty())
                {
                    var jobject = Json.ToJObject(responseText);
                    // Only a Result value whose text is "true", ignoring case, counts as success; if
                    // Result is absent, indexing gives null and the resulting exception is logged
                    // by the catch below.
                    if (string.Equals(jobject["Result"].ToString(), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        LogHelper.Debug("数据确认返回成功");
                        // Status 1 is written only after the remote side confirms success.
                        weightInformationBLL.UpdateZCStatus(serialNumber, 1, string.Empty);
                    }
                    else
                    {
                        LogHelper.Debug("数据往数据库插入失败->{0}", responseText);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a missing column in dr, is logged here and leaves the
                // row's status unchanged.
                LogHelper.Error("UpLoadGdData_WuHaNanHai-UpLoadData", ex);
            }
        }

        #endregion

        #region 获取抓拍图片和视频
        /// <summary>
        /// 获取图片子库
        /// </summary>
        /// <param name="serialNumber">过磅编号</param>
        /// <returns></returns>
        public bool GetImageVideo(string serialNumber, string picPath, ref List<ImgList> imageArray)
        {
            try
            {
                if (string.IsNullOrEmpty(serialNumber))
                {
                    HisLogger.Trace("获取图片失败，参数为空，serialNumber=" + serialNumber);
                    return false;
                }

                // For serial "ABCDEFGH01" the folder is picPath + "ABCD\ABCDEF\ABCDEFGH\". A
                // serial shorter than 8 characters makes Substring throw, which the catch turns
                // into false.
                string imgSavePath = picPath + serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8) + "\\";

                if (!Directory.Exists(imgSavePath))
                {
                    return false;
                }

                // Only files whose names start with the serial number, in that folder alone, are
                // read.
                string[] files = FileHelper.GetFiles(imgSavePath, serialNumber + "*", SearchOption.TopDirectoryOnly);

                if (files == null || files.Length < 1)
                {
                    return false;
                }

                foreach (string file in files)
                {
                    // If this returns null, the method returns false, but images added earlier
                    // stay in imageArray.
                    byte[] buf = StaticClass.FileToByte(file);

                    if (buf == null)
                    {
                        return false;
                    }

                    // Each file holds gzip-compressed UTF-8 text, and that text is used directly
                    // as the Base64 image value.
                    byte[] bufSource = GZipUtils.Decompress(buf);

                    string strbuf = System.Text.Encoding.UTF8.GetString(bufSource);

                    imageArray.Add(new ImgList() { Base64 = strbuf, Type = 1 });
                }

                return true;
            }
            catch (Exception ex)
            {
                HisLogger.Trace("获取图片失败，serialNumber=" + serialNumber + "，.ex=" + ex.Message);
                return false;
            }
        }

        #endregion
    }
}

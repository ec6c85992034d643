/*
 * Sends one weighing record to a remote platform and marks it uploaded when the reply accepts it.
 * A DataRow, either passed in by a caller or fetched by serial for testing, is copied into a
 * WeightInfo. Images found on disk under a folder built from the serial are added, and the whole
 * is wrapped in a RootObject and posted as JSON. A reply "Code" of "200" updates that serial's
 * status, while any other reply, an empty one or an exception is only logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Weighing.BLL;
using System.IO;
using System.Text;
using System.Threading;

namespace Weighing
{
    /// <summary>
    /// 广东-杨柱云平台数据上报
    /// </summary>
    [AopAttribute]
    public class UpLoadGdData_YaZhuYun:PostBase
    {
        #region 字段
        // 项目名称
        private string mProjectName;
        // 站点ID
        private string mStationId;
        // 项目ID
        private string mProjectId;
        // 上传地址
        private string mUploadWeightUrl;
        // 数据业务
        private weight_informationBLL mWeightBll;
        // 系统参数
        private SysOptions mSysOptions;
        // 图片地址
        private string mImgVideoPath;
        // 上报日志
        private NLog.Logger mLog = NLog.LogManager.GetLogger("UploadLog");
        // 状态日志
        private NLog.Logger mStatusLog = NLog.LogManager.GetLogger("Status");
        #endregion

        #region 单例对象
        // 单例对象
        private static UpLoadGdData_YaZhuYun _Instance;

        /// <summary>
        /// 单例对象
        /// </summary>
        public static UpLoadGdData_YaZhuYun Instance
        {
            // Double-checked locking: the outer null test skips the lock once the instance exists,
            // and the inner test keeps two threads that both saw null from each creating one.
            get
            {
                if (_Instance == null)
                {
                    lock (m_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new UpLoadGdData_YaZhuYun();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Static lock used only by the Instance getter to guard creation of the shared instance.
        /// </summary>
        private static readonly object m_lock = new object();
        #endregion

        #region 构造方法
        /// <summary>
        /// 广东-杨柱云平台数据上报-无参构造
        /// </summary>
        public UpLoadGdData_YaZhuYun()
        {

        }
        #endregion

        #region 开线程上报数据，并更新上报状态
        /// <summary>
        /// 开线程上报数据，并更新上报状态
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(DataRow dr)
        {
            // Each call starts its own thread with no limit or join, so the caller returns at once
            // and uploads for several rows can run side by side on this one instance.
            Thread thread = new Thread(() => UpLoadData(dr));
            // Background threads do not keep the process alive, so an upload still in flight at
            // shutdown is dropped.
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region 调试接口
        /// <summary>
        /// 调试接口
        /// </summary>
        /// <param name="sn"></param>
        public void UploadTest(string sn)
        {       
            // Single quotes in sn are doubled and a quote is appended, so the serial sits inside a
            // SQL string literal; a null sn becomes an empty string.
            string sql = CommandText.SelectWeightMsgSerial + (sn ?? string.Empty).Replace("'", "''") + "'";
            var dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);
            // Only the first matching row is sent; no match makes Rows[0] throw here, outside the
            // try in UpLoadData.
            this.UpLoadData(dt.Rows[0]);
        }
        #endregion


        #region 上报数据
        /// <summary>
        /// 上报数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadData(DataRow dr)
        {
            try
            {
                WeightInfo _ObjData = new WeightInfo();

                string _serial = dr["SerialNumber"].ToString();
                _ObjData.ProjectCode = dr["ProjectCode"].ToString();
                _ObjData.ProjectName = dr["ProjectName"].ToString();
                _ObjData.DeviceID = mSysOptions.stationid;
                _ObjData.SerialNumber = _serial;
                _ObjData.CarNumber = dr["CarNumber"].ToString();
                _ObjData.SupplierName = dr["SupplierName"].ToString();
                _ObjData.Brand = dr["Brand"].ToString();
                _ObjData.MaterialName = dr["MaterialName"].ToString();
                _ObjData.Specifications = dr["Specifications"].ToString();
                _ObjData.GrossWeight = BaseTypeExt.ToDecimal(dr["GrossWeight"].ToString());
                _ObjData.Tare = BaseTypeExt.ToDecimal(dr["Tare"].ToString());
                _ObjData.NetWeight = BaseTypeExt.ToDecimal(dr["NetWeight"].ToString());
                _ObjData.Unit = dr["Unit"].ToString();
                _ObjData.GrossWeightTime = Utils.StrToDateTime(dr["GrossWeightTime"].ToString());
                _ObjData.TareTime = Utils.StrToDateTime(dr["TareTime"].ToString());
                List<ImgList> imgs = new List<ImgList>();
                // The bool result is ignored, and images added before a failure stay in the list
                // and are sent.
                GetImageVideo(_serial, mImgVideoPath, ref imgs);
                _ObjData.ImgList = imgs;
                _ObjData.Remarks = dr["Remark"].ToString();

                RootObject _rawData = new RootObject(_ObjData, dr["DateTimes"].ToString(), System.DateTime.UtcNow.ToString(), mStationId, "YOUR_HARD_CODE", 6, "YOUR_APP_CODE", "YOUR_APP_SECRET");

                string json = Json.ToJson(_rawData);
                // Runs after the JSON string is built, so the posted body still holds the images
                // while the logged copy below leaves out the large base64 text.
                _ObjData.ImgList.Clear();

                LogHelper.Debug("上报数据" , Json.ToJson(_ObjData));
                string resMsg = base.Post(mUploadWeightUrl, json, true);

                LogHelper.Debug("收到返回：", resMsg);
                // An empty reply ends the method without changing the status.
                if (!Weighing.Comm.Extensions.IsEmpty(resMsg))
                {
                    var obj = Json.ToJObject(resMsg);

                    // A reply lacking a Code field throws here and lands in the catch below, so
                    // the record stays unmarked.
                    if (obj["Code"].ToString() == "200")
                    {
                        LogHelper.Debug("数据上报成功");
                        // Status 1 is written only on this path; every other outcome leaves the
                        // stored status as it was.
                        mWeightBll.UpdateZCStatus(_serial,1,string.Empty);
                    }
                    else
                    {
                        LogHelper.Debug("数据上报失败：", resMsg);
                    }
                        
                }                
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据上报失败：", ex);
            }
        }

        #endregion

        #region 获取图片
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="picPath"></param>
        /// <param name="imageArray"></param>
        /// <returns></returns>
        public bool GetImageVideo(string serialNumber, string picPath, ref List<ImgList> imageArray)
        {
            try
            {
                //图片路径根据流水号
                if (string.IsNullOrEmpty(serialNumber))
                {
                    mLog.Trace("传入序列号为空："+ serialNumber);
                    return false;
                }
                // The folder nests three prefixes of the serial: for "ABCDEFGH01" it is picPath +
                // "ABCD/ABCDEF/ABCDEFGH/". No separator is added before the first prefix, so
                // picPath must end with one. A serial shorter than eight characters makes
                // Substring throw, which the catch turns into false.
                string dir = picPath + serialNumber.Substring(0, 4) + @"/";
                dir += @serialNumber.Substring(0, 6) + @"/";
                dir += @serialNumber.Substring(0, 8) + @"/";

                if (!Directory.Exists(dir))
                    return false;

                // Takes only top-level files named as the serial, an underscore, anything, then
                // .jpg, such as "ABCDEFGH01_1.jpg".
                var img_paths = FileHelper.GetFiles(dir, serialNumber + "_*.jpg", SearchOption.TopDirectoryOnly);

                if (img_paths == null || img_paths.Length < 1)
                {
                    return false;
                }
                foreach (var item in img_paths)
                {
                    var img_path = Path.GetFileNameWithoutExtension(item);
                    var buffer = StaticClass.FileToByte(item);

                    // Returning here leaves any images already added in the caller's list.
                    if (buffer == null)
                        return false;

                    // Each file is gunzipped, and its bytes are read as UTF-8 text that goes
                    // unchanged into Base64. The files are therefore expected to hold compressed
                    // base64 text rather than raw JPEG data.
                    var imgBytes = GZipUtils.Decompress(buffer);

                    string base64 = Encoding.UTF8.GetString(imgBytes);

                    // Every image is tagged Type 1 whatever its file name.
                    imageArray.Add(new ImgList { Base64 = base64, Type = 1 });
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a short serial or a failed decompress, is logged with
                // the serial and reported as false.
                mLog.Trace($"传入序列号{serialNumber}出现异常"+ex.Message);
                return false;
            }
        }

        #endregion

    }
}

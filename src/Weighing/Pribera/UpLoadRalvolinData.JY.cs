/*
 * Uploads weighbridge records and out-vehicle gate records, with their snapshot images and video
 * files, as JSON to remote HTTP endpoints, and also sends a heartbeat. Each upload reads a
 * DataRow, fills defaults and scales weights, collects media files from a nested folder named
 * after the record key, then posts the payload with timestamp and MD5 headers through PostHeaders.
 * The response code decides which upload status is written back through weight_informationBLL or
 * EntranceGuardInfoBLL. Two static counters, each under its own lock, count consecutive failures
 * to find media and set status 4 on the record once more than three occur in a row. A lazily
 * created shared Instance holds the endpoint, key and path fields the methods read.
 */
using ArxOne.MrAdvice.Annotation;
using Weighing.BLL;
using Weighing.Comm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Weighing.Entity;
using Weighing.Pribera;
using static Weighing.Pribera.UpLoadRalvolinDataModel;
using System.Drawing.Drawing2D;
using System.Runtime.Caching;
using System.Collections.Concurrent;
using System.IO;

namespace Weighing.Pribera
{
    /// <summary>
    /// Marked with the MrAdvice Aop attribute; the upload helpers PostHeaders comes from the
    /// PostBase base type.
    /// </summary>
    [Aop]
    public class UpLoadRalvolinData_JY : PostBase
    {
        private string weigh_platform_no; //磅唯一code
        private string project_id; //工程id
        private string company_id; //单位编码
        /// <summary>
        /// Sent unchanged as the company_code header on every upload and heartbeat request.
        /// </summary>
        private string weigh_platform_no_key; //密钥
        /// <summary>
        /// Prefixed to the timestamp string in GetMd5 before hashing, so the receiver must know the
        /// same key to check the timestamp_md5 header.
        /// </summary>
        private string timeStampKey; //时间戳对比密钥
        private int weigh_platform_code; //磅唯一code
        private string attendance_call_back_url; //过磅信息推送ERP接口地址（单行为）
        private string attendance_call_back_url_batch; //过磅信息推送ERP接口地址（批量）
        private string device_status_call_back_url; //心跳接口地址
        /// <summary>
        /// The four media roots are used as folder prefixes in GetFiles, which appends sub-folder
        /// names directly, so each must end with a path separator.
        /// </summary>
        private string picSavePath; //抓拍图片保存路径
        private string videoSavePath; //视频录像保存路径
        private string picSavePath_OutVehicle; //外出车辆抓拍图片保存路径
        private string videoSavePath_OutVehicle; //外出车辆视频录像保存路径
        /// <summary>
        /// When true, request URLs, serialized payloads and responses are traced to uploadLogger;
        /// failures are logged whether or not it is set.
        /// </summary>
        private bool isLog;

        #region 单例实例化
        private static object lockobj = new object();
        private static object lockobj2 = new object();
        private NLog.Logger uploadLogger;
        private NLog.Logger errorLogger;
        /// <summary>
        /// Static, so the failure count is shared by every instance and every upload thread; it is
        /// only read or written inside lock (lockobj).
        /// </summary>
        private static int timeOutCount = 0;
        /// <summary>
        /// Counterpart of timeOutCount for out-vehicle uploads, guarded by lockobj2 so the two
        /// upload kinds never block each other.
        /// </summary>
        private static int timeOutCount2 = 0;
        private static UpLoadRalvolinData_JY instance = null;
        private static readonly object lockHelper = new object();
        public UpLoadRalvolinData_JY()
        {
        }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from each creating one.
        /// </summary>
        public static UpLoadRalvolinData_JY Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                        {
                            instance = new UpLoadRalvolinData_JY();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        //测试接口
        public void UploadTest(string sn)
        {
            // The record's sn is bound to @0. If no row matches, dt.Rows[0] throws, because
            // UpLoadData is only called on the first row.
            string sql = "select * from t_weight_information where sn =@0";
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql, sn);
            UpLoadData(dt.Rows[0]);
        }

        // 实时过车数据
        public void UpLoadDataThread(DataRow dr)
        {
            // The upload runs on its own thread and the bool result is discarded, so callers get
            // no success signal; status is only visible through the database update inside
            // UpLoadData.
            Thread upLoadDataThread = new Thread(delegate ()
            {
                UpLoadData(dr);
            });
            // Background threads do not keep the process alive, so an upload still in progress is
            // cut off if the application exits.
            upLoadDataThread.IsBackground = true;
            upLoadDataThread.Start();
        }
        /// <summary>
        /// Builds and posts one weighing record. Returns true only when the server answers code "0"
        /// and the local status row update affects at least one row; every other path, including
        /// exceptions, ends in UpdateNetType and false.
        /// </summary>
        public bool UpLoadData(DataRow dr)
        {

            string carCode = ConvertHelper.GetString(dr["VehicleCode"]);

            DateTime tareDate = ConvertHelper.GetDateTime(dr["tare_weight_date"]);
            string projectName = ConvertHelper.GetString(dr["Direction"]);
            // Blank text fields are replaced by fixed defaults so the payload never carries an
            // empty car_num or an empty plate colour lookup key.
            projectName = string.IsNullOrEmpty(projectName) ? "过磅" : projectName;
            string customName = ConvertHelper.GetString(dr["ProductName"]);
            customName = !string.IsNullOrEmpty(customName) ? customName : "未知";
            string carType = ConvertHelper.GetString(dr["VehicleType"]);
            carType = !string.IsNullOrEmpty(carType) ? carType : "其他";
            // NetType is stored with the character 表 attached, so it is stripped before parsing;
            // for example "2表" becomes 2.
            int netDirection = ConvertHelper.GetInt(ConvertHelper.GetString(dr["NetType"]).Replace("表", string.Empty)); //1:毛 2: 皮
            int feeSeconds = Utils.StrToInt(dr["netWeight"].ToString(), 1);
            // A direction that parses to 0 triggers the conditional net-type rewrite in
            // UpdateNetType before the upload continues.
            if (netDirection == 0)    //若称重过程中无过磅
            {
                LogHelper.Debug("更新称重类型为：毛重");
                UpdateNetType(carCode);
            }

            double tareWeight = ConvertHelper.GetDouble(dr["tare_weight"]) ; //皮重
            double netWeight = ConvertHelper.GetDouble(dr["net_weight"]) ;
            // A zero net weight also triggers UpdateNetType. The local tareWeight and netWeight
            // values are not reloaded afterwards, so the payload still carries the values read
            // from dr.
            if (netWeight == 0.00)
            {
                LogHelper.Debug("更新称重类型为：毛重");
                UpdateNetType(carCode);
            }
            double grossWeight = ConvertHelper.GetDouble(dr["gross_weight"]) ;
            double thisValue1 = ConvertHelper.GetDouble(dr["ThisValue1"]); //本次测量1
            double thisValue2 = ConvertHelper.GetDouble(dr["ThisValue2"]); //本次测量2

            int netType;//净重是否默认选中，1:选中 0:未选中
            // Only a strictly larger first reading selects 1. For example, 12.4 vs 12.1 gives 1,
            // while equal readings give 0; the result is sent as isCancle.
            if (thisValue1 > thisValue2)
            {
                netType = 1;
            }
            else
            {
                netType = 0;
            }
            // The "0.##" format keeps at most two decimals and drops trailing zeros, so 12.345
            // becomes "12.35" and 12.0 becomes "12".
            string ceiling = thisValue1.ToString("0.##");//磅顶
            // The unit check is trimmed and case-insensitive. For "h" or " H " every weight is
            // multiplied by 1000, so 12.5 becomes 12500; other units are sent as stored.
            if (ConvertHelper.GetString(dr["WeightUnit"]).Trim().ToLower() == "h")
            {
                tareWeight = tareWeight * 1000;
                netWeight = netWeight * 1000;
                grossWeight = grossWeight * 1000;
            }

            try
            {
                List<Imgs> imageArray = new List<Imgs>();
                List<Videos> videoArray = new List<Videos>();
                // Images and videos are looked up by the vehicle code under the date-nested
                // folders built in GetFiles.
                string[] picFiles = GetFiles(carCode, picSavePath, false);
                string[] videoFiles = GetFiles(carCode, videoSavePath, true);
                bool ret = GetImageVideo(picFiles, videoFiles, ref imageArray, ref videoArray);
                if (isLog)
                {
                    if (imageArray != null && videoArray != null)
                    {
                        uploadLogger.Trace(string.Format("{0}+抓拍图片：{1}张，录像：{2}段", carCode, imageArray.Count, videoArray.Count));
                    }
                    else
                    {
                        uploadLogger.Trace(carCode + "+上的图片或视频读取失败");
                    }
                }

                // Missing media counts as a failure. The fourth and each later consecutive failure
                // sets status 4 through UpdateZCStatus, and the method returns before anything is
                // posted.
                if (!ret || imageArray == null || imageArray.Count < 1)
                {
                    lock (lockobj)
                    {
                        timeOutCount++;
                        if (timeOutCount > 3)
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(carCode, 4, string.Empty);//通知过磅管理软件中断上传
                        }
                    }
                    return false;
                }
                else
                {
                    lock (lockobj)
                    {
                        // Finding media resets the shared counter, so only an unbroken run of
                        // failures reaches the threshold.
                        timeOutCount = 0;
                    }
                }
                // The same timestamp value goes into the headers and into the status update on
                // success, which ties the stored status to this request.
                string timeStamp = GetTimestamp();
                Dictionary<string, object> dicPostData = new Dictionary<string, object>
                {
                    {"weigh_task_id", project_id + company_id + carCode },
                    {"company_id", company_id }, //传砼搅拌站企业代码
                    {"project_id", project_id }, //工程id（同companyid）
                    {"car_num", customName },//车号
                    {"car_num_color", EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(carType) },
                    {"is_modify", 99 },
                    {"remark", ""},
                    {"material_name", "" },
                    {"isSmallBill", 0 },
                    {"weigh_platform_code", weigh_platform_code }, //道磅唯一code
                    {"isCancle", netType },
                    {"net_type", netDirection },//当前是净重模式还是皮重模式，1：毛 2：皮（以净重计费）
                    {"gross_weight", grossWeight }, //毛重
                    {"tare_weight", tareWeight }, //皮重
                    {"net_weight", netWeight }, //净重
                    {"fee_time", tareDate },
                    {"bgy_code", "0" },
                    {"smallBillID", "9999" },
                    {"contractor_id", "0" },
                    {"receiver_id", "0" },
                    {"boss_id", "" },
                    {"boss_name", "" },
                    {"weigh_value", ceiling },
                    {"tpp", 0d },
                    {"pf_value", 0d },
                    {"ym", 0d },
                    {"weigh_unit", "" },
                    {"weigh_value_2", 0d },
                    {"weigh_value_3", 0d },
                    {"small_weigh", 0d },
                    {"thisValue1", 0d },
                    {"thisValue2", 0d },
                    {"ysb", 0d },
                    {"run_state", "" }
                };

                // Serialized before photos and videos are added, so this copy used for the trace
                // log leaves out the large media payload; the full body is serialized again at the
                // post.
                string data = Json.ToJson(dicPostData, "yyyy-MM-dd HH:mm:ss");
                dicPostData.Add("photos", imageArray);
                dicPostData.Add("videos", videoArray);
                // The timestamp_md5 header is MD5(timeStampKey + timestamp) from GetMd5.
                Dictionary<string, string> dicHeaders = new Dictionary<string, string> {
                    {"company_code", weigh_platform_no_key },
                    { "timestamp", timeStamp },
                    { "timestamp_md5", GetMd5(timeStamp) }
                };

                if (isLog)
                {
                    uploadLogger.Trace(string.Format("{0}：{1}，接口序列化之后{2}，抓拍图片：{3}张，录像：{4}段", carCode, attendance_call_back_url, data, imageArray.Count, videoArray.Count));
                }
                string ret1 = PostHeaders(attendance_call_back_url, dicHeaders, Json.ToJson(dicPostData, "yyyy-MM-dd HH:mm:ss"), 2);
                if (isLog)
                {
                    uploadLogger.Trace("上传" + carCode + "：" + attendance_call_back_url + "，返回结果" + ret1);
                }
                if (!ret1.IsEmpty())
                {
                    // The response must be a JSON object with message and code fields; a missing
                    // field makes ToString throw, which the catch below logs and turns into false.
                    Newtonsoft.Json.Linq.JObject objCode = Json.ToJObject(ret1);
                    string message = objCode["message"].ToString();
                    string code = objCode["code"].ToString();
                    // Code "0" is success and marks the record as uploaded with status 1; code "1"
                    // only logs a duplicate, and any other code falls through to the failure path.
                    if (code == "0")
                    {
                        int update = weight_informationBLL.Instance.UpdateZCStatus(carCode, 1, timeStamp);
                        if (update > 0) //更新上传状态成功
                        {
                            uploadLogger.Trace(carCode + "：数据成功上传到web");
                            return true;
                        }
                        else
                        {
                            uploadLogger.Trace(carCode + "：数据上传成功，但是更新状态失败");
                        }
                    }
                    else if (code == "1")
                    {
                        LogHelper.Debug("已经上传到WEB，该单号已上传过{0}:{1}", carCode, message);
                    }
                }

            }
            catch (Exception ex)
            {
                uploadLogger.Trace(carCode + "：数据上传是吧" + ex.Message);
            }

            // Reached after any non-success outcome, including exceptions, so the conditional
            // net-type rewrite runs even when the failure was a network or parse error.
            UpdateNetType(carCode);

            return false;
        }


        #region 外出车辆过车数据上传
        /// <summary>
        /// Same background-thread pattern as UpLoadDataThread, running the out-vehicle UpLoad and
        /// discarding its result.
        /// </summary>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            Thread upLoadDataThread = new Thread(
            delegate ()
            {
                UpLoad(dr);
            }
            );
            upLoadDataThread.IsBackground = true;
            upLoadDataThread.Start();
        }
        /// <summary>
        /// Uploads one gate record. Media is gathered under both the vehicle code (out-vehicle
        /// folders) and the record sn (weighing folders), and the result is posted to the batch
        /// URL. Status 1 is written on a code "0" response and status 2 on every other path that
        /// gets past the media check.
        /// </summary>
        private bool UpLoad(DataRow dr)
        {
            LogHelper.Debug("外出车辆数据上传");
            string carCode = ConvertHelper.GetString(dr["VehicleCode"]);
            // An empty vehicle code returns false at once, before any timestamp, file lookup or
            // status write.
            if (carCode.IsEmpty())
            {
                LogHelper.Debug("空的车牌{0}", carCode);
                return false; //车辆code为空
            }
            string timeStamp = GetTimestamp();
            // eyid is passed to every UploadStatus call below and is also added as seconds to
            // fee_time; 1 is the fallback value given to Utils.StrToInt.
            int eyid = Utils.StrToInt(dr["eyid"].ToString(), 1);

            DateTime weighTime = ConvertHelper.GetDateTime(dr["VehicleInTime"]);
            string sn = ConvertHelper.GetString(dr["sn"]);
            DateTime tareDate = ConvertHelper.GetDateTime(dr["tare_weight_date"]);
            DateTime registerTime = ConvertHelper.GetDateTime(dr["WaitTime"]); //登记时间
            string projectName = ConvertHelper.GetString(dr["Direction"]);
            projectName = string.IsNullOrEmpty(projectName) ? "过磅" : projectName;
            string customName = ConvertHelper.GetString(dr["ProductName"]);
            customName = !string.IsNullOrEmpty(customName) ? customName : "未知";
            string carType = ConvertHelper.GetString(dr["VehicleType"]);
            carType = !string.IsNullOrEmpty(carType) ? carType : "其他";
            int netDirection = ConvertHelper.GetInt(ConvertHelper.GetString(dr["NetType"]).Replace("表", string.Empty)); //1:毛 2: 皮
            double tareWeight = ConvertHelper.GetDouble(dr["tare_weight"]); //皮重
            double netWeight = ConvertHelper.GetDouble(dr["net_weight"]); //净重
            double grossWeight = ConvertHelper.GetDouble(dr["gross_weight"]); //毛重
            double thisValue1 = ConvertHelper.GetDouble(dr["ThisValue1"]); //本次测量1
            double thisValue2 = ConvertHelper.GetDouble(dr["ThisValue2"]); //本次测量2
            int netType = thisValue1 > thisValue2 ? 1 : 0;//净重是否默认选中，1:选中 0:未选中
            string ceiling = thisValue1.ToString("0.##");//磅顶
            if (ConvertHelper.GetString(dr["WeightUnit"]).Trim().ToLower() == "h")
            {
                tareWeight = tareWeight * 1000;
                netWeight = netWeight * 1000;
                grossWeight = grossWeight * 1000;
            }

            try
            {
                List<Imgs> imageArray = new List<Imgs>();
                List<Videos> videoArray = new List<Videos>();
                string[] picFiles = GetFiles(carCode, picSavePath_OutVehicle, false);
                string[] vedioFiles = GetFiles(carCode, videoSavePath_OutVehicle, true);
                string[] photofiles1 = GetFiles(sn, picSavePath, false);
                string[] vedioFiles1 = GetFiles(sn, videoSavePath, true);
                // Out-vehicle and weighing media are merged into one list each, so a record with
                // files in only one place still uploads.
                picFiles = picFiles.Concat(photofiles1).ToArray();
                vedioFiles = vedioFiles.Concat(vedioFiles1).ToArray();
                bool ret = GetImageVideo(picFiles, vedioFiles, ref imageArray, ref videoArray);

                // Same consecutive-failure rule as UpLoadData, but on timeOutCount2, and status 4
                // is written through EntranceGuardInfoBLL with this call's timestamp and eyid.
                if (!ret || imageArray == null || imageArray.Count < 1)
                {
                    lock (lockobj2)
                    {
                        timeOutCount2++;
                        if (timeOutCount2 > 3)
                        {
                            EntranceGuardInfoBLL.Instance.UploadStatus(carCode, 4, timeStamp, eyid);//通知过磅管理软件中断上传
                        }
                    }
                    return false;
                }
                else
                {
                    LogHelper.Debug(string.Format("抓拍结果：{0}，抓拍图片：{1}张，录像：{2}段", ret, imageArray?.Count, videoArray?.Count));
                    lock (lockobj2)
                    {
                        timeOutCount2 = 0;
                    }
                    // On the success path status 4 is also written before posting; it is later
                    // overwritten with 1 on a code "0" response or with 2 at the end of the
                    // method.
                    EntranceGuardInfoBLL.Instance.UploadStatus(carCode, 4, timeStamp, eyid);
                }
                Dictionary<string, object> dicPostData = new Dictionary<string, object>
                {
                    {"weigh_task_id", project_id + company_id + sn },
                    {"company_id", company_id }, //传砼搅拌站企业代码
                    {"project_id", project_id }, //工程id（同companyid）
                    { "smallBillID","9999"},
                    {"car_num", customName },//车号
                    {"car_num_color", EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(carType) },
                    {"is_modify", 99 },
                    {"remark", ""},
                    {"material_name", "" },
                    { "isSmallBill",0},
                    {"weigh_platform_code", weigh_platform_code }, //道磅唯一code
                    {"isCancle", netType },
                    {"net_type", netDirection },
                    {"gross_weight", grossWeight }, //毛重
                    {"tare_weight", tareWeight }, //皮重
                    {"net_weight", netWeight }, //净重
                    {"fee_time", tareDate.AddSeconds(eyid) },
                    {"bgy_code", "0" },
                    {"contractor_id", "0" },
                    {"receiver_id", "0" },
                    {"boss_id",""},
                    {"boss_name", ""},
                    { "weigh_value", ceiling },
                    { "tpp", 0d },
                    {"pf_value", 0d },
                    {"ym", 0d },
                    {"weigh_unit", "" },
                    { "weigh_value_2", 0d },
                    { "weigh_value_3", 0d },
                    {"small_weigh", 0d },
                    { "thisValue1", 0d },
                    { "thisValue2", 0d },
                    { "ysb", 0d },
                    {"run_state", "" }
                };

                string data = Json.ToJson(dicPostData, "yyyy-MM-dd HH:mm:ss");
                dicPostData.Add("photos", imageArray);
                dicPostData.Add("videos", videoArray);
                Dictionary<string, string> dicHeaders = new Dictionary<string, string> {
                    {"company_code", weigh_platform_no_key },
                    { "timestamp", timeStamp },
                    { "timestamp_md5", GetMd5(timeStamp) }
                };

                if (isLog)
                {
                    uploadLogger.Trace(string.Format("准备上传进出门卡数据：{0}：{1}，参数为:{2}，抓拍图片：{3}张，录像：{4}段", carCode, attendance_call_back_url_batch, data, imageArray.Count, videoArray.Count));
                }

                string result = PostHeaders(attendance_call_back_url_batch, dicHeaders, Json.ToJson(dicPostData, "yyyy-MM-dd HH:mm:ss"), 2);
                if (!result.IsEmpty())
                {
                    Newtonsoft.Json.Linq.JObject objCode = Json.ToJObject(result);
                    // The batch endpoint's response is read for erpNo and code; a missing field
                    // throws and ends in the catch, then status 2.
                    string erpNo = objCode["erpNo"].ToString();
                    string code = objCode["code"].ToString();
                    if (code == "0")
                    {
                        uploadLogger.Trace("进厂上传成功了");
                        if (EntranceGuardInfoBLL.Instance.UploadStatus(carCode, 1, timeStamp, eyid) > 0)
                        {
                            // After a successful upload, VehicleInTime is pulled back to WaitTime
                            // for rows of this vehicle and sn whose entry time is later than the
                            // registration time.
                            string sql = "update t_EntranceGuardInfo set VehicleInTime=WaitTime where VehicleCode = @0 and VehicleInTime > WaitTime and sn = @1";
                            weight_informationBLL.Instance.Execute(sql, carCode, sn);
                            return true;
                        }
                        else
                        {
                            errorLogger.Trace("更新上传状态失败了：" + carCode);
                        }
                    }
                    else if (code == "1")
                    {
                        errorLogger.Trace("erp重复上传了：" + carCode + "，code:" + erpNo);
                    }
                }
            }
            catch (Exception ex)
            {
                uploadLogger.Trace("外出车辆数据上传出现异常：" + carCode+"--"+ex.Message);
            }
            // Reached on a non-"0" code, an empty response, a failed status update or an
            // exception, and marks the record with status 2.
            EntranceGuardInfoBLL.Instance.UploadStatus(carCode, 2, timeStamp, eyid);

            return false;
        }
        #endregion

        /// <summary>
        /// Runs SendHeartbeat once on a background thread; any repetition has to come from the
        /// caller.
        /// </summary>
        public void SendHeartbeatThread()
        {
            Thread driverThread = new Thread(SendHeartbeat);
            driverThread.IsBackground = true;
            driverThread.Start();
        }
        /// <summary>
        /// Posts project_id and a fixed bgy_code to the device status URL with the same signed
        /// headers as the uploads. An empty response or a non-zero code in ReturnMsg is logged to
        /// errorLogger; exceptions are caught and logged, so the method never throws.
        /// </summary>
        public void SendHeartbeat()
        {
            try
            {
                Dictionary<string, object> dicData = new Dictionary<string, object>
                {
                    {"project_id", project_id },
                    { "bgy_code", "1" }
                };
                string timeSpace = GetTimestamp();
                Dictionary<string, string> dicheaders = new Dictionary<string, string> {
                    {"company_code", weigh_platform_no_key },
                    { "timestamp",timeSpace},
                    { "timestamp_md5" , GetMd5(timeSpace) }
                };
                // Uses the PostHeaders overload that takes the dictionary itself rather than a
                // pre-serialized JSON string.
                string ret = PostHeaders(device_status_call_back_url, dicheaders, dicData, true, false, 2);
                LogHelper.Debug("发送心跳数据：{0}", Json.ToJson(dicData, "yyyy-MM-dd HH:mm:ss"));
                if (isLog)
                {
                    uploadLogger.Trace("心跳返回结果：" + ret + "，地址：" + device_status_call_back_url);
                }
                if (string.IsNullOrEmpty(ret))
                {
                    errorLogger.Trace("心跳数据返回为空");
                    return;
                }
                ReturnMsg msg = JsonConvert.DeserializeObject<ReturnMsg>(ret);
                if (msg.code != 0)
                {
                    errorLogger.Trace(string.Format("心跳数据返回错误，code:{0}，msg:{1}", msg.code, msg.msg));
                }
            }
            catch (Exception ex)
            {
                errorLogger.Trace("心跳数据发送失败" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the Base64 of the UTF-8 bytes of code; if the conversion throws, the input
        /// string is returned unchanged.
        /// </summary>
        protected virtual string EncodeBase64(string code)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            try
            {
                code = Convert.ToBase64String(bytes);
            }
            catch { }
            return code;
        }
        /// <summary>
        /// Appends one entry per file to the caller's lists. It returns false at the first file
        /// whose bytes read as null, and on any exception, leaving the entries already added in the
        /// lists; callers treat false as a media failure.
        /// </summary>
        protected virtual bool GetImageVideo(string[] picFiles, string[] videoFiles, ref List<Imgs> imageArray, ref List<Videos> videoArray)
        {
            try
            {
                foreach (string f in picFiles)
                {
                    string imgName = Path.GetFileNameWithoutExtension(f);
                    byte[] photo_bs = StaticClass.FileToByte(f);
                    if (photo_bs == null)
                    {

                        return false;
                    }
                    // The first matching name fragment wins, tested in the order front, side (both
                    // 侧 and 拍), rear, top; names matching none keep "其他".
                    string photoFeature = "其他";
                    if (imgName.Contains("地磅_前向"))
                    {
                        photoFeature = "前向";
                    }
                    else if (imgName.Contains("侧") && imgName.Contains("拍"))
                    {
                        photoFeature = "左右侧";
                    }
                    else if (imgName.Contains("地磅_后向"))
                    {
                        photoFeature = "后向";
                    }
                    else if (imgName.Contains("地秤_顶"))
                    {
                        photoFeature = "地磅顶";
                    }
                    // Image files are read as GZip data whose decompressed bytes are UTF-8 text,
                    // and that text is sent as imgUrl without further encoding.
                    byte[] gzipbytes = GZipUtils.Decompress(photo_bs);
                    string result = Encoding.UTF8.GetString(gzipbytes);
                    imageArray.Add(new Imgs() { imgName = imgName + ".jpg", imgFeature = photoFeature, imgType = "jpg", imgUrl = result });
                }
                foreach (string f in videoFiles)
                {
                    string videoNanme = Path.GetFileName(f);
                    byte[] video_bs = StaticClass.FileToByte(f);

                    if (video_bs == null)
                    {
                        return false;
                    }
                    // Video bytes are sent raw as Base64 in videoUrl, labelled with videoType
                    // "mp4".
                    videoArray.Add(new Videos() {
                        videoName=videoNanme,
                        videoType="mp4",
                        videoUrl= Convert.ToBase64String(video_bs)
                    });
                }
                return true;
            }
            catch (Exception ex)
            {

                uploadLogger.Trace("获取录像数据出现异常:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds three nested folders from the first 4, 6 and 8 characters of the key. For
        /// example, key "ABCDEFGH01" searches savepath + "ABCD\ABCDEF\ABCDEFGH\" for
        /// "ABCDEFGH01*.jpg", or for "*.avi" when isVedio is true. A key shorter than 8 characters
        /// makes Substring throw, which is logged and yields an empty array.
        /// </summary>
        private string[] GetFiles(string VehicleCode, string savepath, bool isVedio)
        {
            try
            {
                string monthpath = savepath + VehicleCode.Substring(0, 4) + @"\" + VehicleCode.Substring(0, 6) + @"\" + VehicleCode.Substring(0, 8) + @"\";
                string searchpatten = @"*.jpg";
                if (isVedio)
                {
                    searchpatten = @"*.avi";
                }
                return FileHelper.GetFiles(monthpath, VehicleCode + searchpatten, SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取地磅图片失败", ex);
            }
            return new string[] { };
        }
        /// <summary>
        /// 获取Md5
        /// </summary>
        /// <returns></returns>
        private string GetMd5(string companyid)
        {
            // The parameter receives the timestamp string at every call in this class; the hash
            // input is timeStampKey followed by it.
            string str = timeStampKey + companyid;
            return Weighing.Comm.Md5Helper.Md5(str);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTimestamp()
        {
            // The current local time converted by DateTimeHelper, as a string; each upload calls
            // it once and reuses the value for the headers and the status write.
            return DateTimeHelper.ConvertDateTimeInt(System.DateTime.Now).ToString();
        }

        /// <summary>
        /// Sets net_type to '2' and recomputes netWeight (gross minus PIG_CANCLE when CancleQs is
        /// 0, otherwise gross) only for the row whose sn equals the given code and that passes
        /// every listed filter, including a gross-minus-PIG_CANCLE threshold of 50000 for 水泥罐车 and
        /// 30000 for other vehicle types.
        /// </summary>
        private void UpdateNetType(string code)
        {
            string sql = "update t_weight_information set net_type='2',netWeight=(case when CancleQs = 0 then (grossWeight - PIG_CANCLE) else grossWeight end) where status !=1 and greenWeight=0 and not Is_Adjust=0 and sn=@1 and (qsjl = 0 or corQS=9999) and ((VehicleType='水泥罐车' and(grossWeight - pig_cancle)>50000) or(VehicleType!='水泥罐车' and(grossWeight - pig_cancle)>30000))";
            // Arguments bind by position: the formatted time goes to @0 and the vehicle code to
            // @1, which the statement compares with sn.
            weight_informationBLL.Instance.Execute(sql, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), code);
        }
    }
}

/*
 * Uploads weighbridge records, each read from a DataRow, to a remote HTTP service: loaded-truck
 * records through UpLoadData and empty-truck exit records through UpLoadOutVehicleData, either
 * directly or on a background thread. Each upload finds .jpg and .mp4 files named after the
 * record's serial number, turns them into Imgs and Videos entries, builds a JSON body and posts it
 * with headers that carry a timestamp and an MD5 sign of appsecret plus that timestamp. A reply
 * whose msg is "访问成功" marks the local record as uploaded, and other outcomes write a retry status.
 * Static counters shared across threads count consecutive media failures and write status 4 once
 * they pass three. SendHeartbeat posts a bind request that uses the same header scheme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Weighing.BLL;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;
using Weighing.Comm;
using NLog;
using System.Net.Http;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Weighing
{
    /// <summary>
    /// 钢铜原土重车数据上传
    /// </summary>
    [Aop]
    public class UpLoadRalvolinData_JY:PostBase
    {
        #region 全局
        private string gw_token;//获取root_token
        private string g_project_number;//项目编号
        /// <summary>
        /// Sent as the pcd_house_no field and used as the middle part of work_order_num.
        /// </summary>
        private string g_pcd_house_no;//磅房编号
        /// <summary>
        /// Sent in the header under the name "g_project_number", not in the JSON body.
        /// </summary>
        private string g_pcd_house_key;//磅房验证key
        /// <summary>
        /// Prefixed to the timestamp before hashing in Md5, so the server must hold the same secret
        /// to check the sign.
        /// </summary>
        private string appsecret;//APPSECRET
        /// <summary>
        /// Sent in the goods_id field of both upload bodies.
        /// </summary>
        private int weigh_no;//地磅编号
        private string inAddr;//重车上传地址
        private string outAddr;//空车上传地址
        private string getImgAddr;//地磅图片接口获取地址
        /// <summary>
        /// Root folder for loaded-truck images; FindFiles appends three subfolders taken from the
        /// serial number, so this value must end with a path separator.
        /// </summary>
        private string fileHisy;//文件存储地址
        private string fileHisyVideo;//视频文件存储地址
        /// <summary>
        /// Image root searched for empty-truck records, together with fileHisy.
        /// </summary>
        private string readFileMsg;//文件存储地址
        private string readFileMsgVideo;//视频文件存储地址
        /// <summary>
        /// Gates the Trace calls that log payloads and replies; other log calls run regardless.
        /// </summary>
        private bool writeLog;//开启日记
        /// <summary>
        /// Guards heavyFailCount, because several upload threads can run UpLoadData at the same
        /// time.
        /// </summary>
        private static readonly object heavyLock = new object();
        /// <summary>
        /// Guards emptyFailCount for concurrent UpLoadOutVehicleData threads.
        /// </summary>
        private static readonly object emptyLock = new object();
        private Logger uploadLogger;
        private Logger errorLogger;
        /// <summary>
        /// Counts consecutive loaded-truck uploads that found no usable image, across all records
        /// rather than per serial. It is static, so every instance shares it, and it returns to 0
        /// only when some later record loads its images.
        /// </summary>
        private static int heavyFailCount = 0;
        private static int emptyFailCount = 0;
        private SysOptions sysOptions;
        #endregion

        /// <summary>
        /// Public, so instances can be created outside Instance as well; the counters and their
        /// locks are static and shared by all of them.
        /// </summary>
        public UpLoadRalvolinData_JY()
        {
        }

        #region 对象实例
        private static UpLoadRalvolinData_JY instance = null;
        private static readonly object instanceLock = new object();
        //对象实例
        public static UpLoadRalvolinData_JY Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
                if (instance == null)
                {
                    lock (instanceLock)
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

        /// <summary>
        /// 测试code
        /// </summary>
        /// <param name="sn"></param>
        public void UploadTest(string sn)
        {
            // Picks records with this sn whose zcStatus is -1 and uploads only the first row; with
            // no match, Rows[0] throws.
            string sql = "select * from weight_information where sn = " + sn + " and zcStatus=-1";
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            UpLoadData(dt.Rows[0]);
        }
        /// <summary>
        /// 线程上传重车数据
        /// </summary>
        public void UpLoadDataThread(DataRow dr)
        {
            // One thread per call; IsBackground keeps it from holding the process open. The bool
            // result is discarded, so the outcome shows only in the database status and the logs.
            Thread thread = new Thread(() =>
            {
                UpLoadData(dr);
            });
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 上传重车(新增)
        /// </summary>
        public bool UpLoadData(DataRow dr)
        {
            Dictionary<string, Object> jsonObj;
            string sn = ConvertHelper.GetString(dr["sn"]);//流水单号
            DateTime weighingDate = ConvertHelper.GetDateTime(dr["weighingDate"]);//上传地磅数据时间
            string weight_mode = ConvertHelper.GetString(dr["weight_mode"]);//模式
            weight_mode = string.IsNullOrEmpty(weight_mode) ? "工厂模式" : weight_mode;

            string license_number = ConvertHelper.GetString(dr["license_number"]);//车牌号
            license_number = !string.IsNullOrEmpty(license_number) ? license_number : "无车牌";//为空则赋上默认值
            string carColour = ConvertHelper.GetString(dr["carColour"]);//车牌颜色
            carColour = !string.IsNullOrEmpty(carColour) ? carColour : "其他颜色";//为空则赋上默认值
            // Strips the prefix "过磅区" from isin and converts the rest, so "过磅区3" gives 3. A result
            // of 0 rejects the record, and any other value is sent as pri_def_id.
            int data_type = ConvertHelper.GetInt(ConvertHelper.GetString(dr["isin"]).Replace("过磅区", string.Empty));
            // Parsed with a default of 1 and later added as seconds to weighingDate for
            // pri_first_oper_date.
            int sourceCodeType = Utils.StrToInt(dr["sourceCode_type"].ToString(), 1);
            if (data_type == 0)
            {
                LogHelper.Debug("isin不合规");
                ResetUploadStatus(sn);
                return false;
            }//错误数据进入这里

            double kg = ConvertHelper.GetDouble(dr["weighingTotal"]);//毛重

            double weighingReel = ConvertHelper.GetDouble(dr["weighingReel"]);//皮重
            // A tare of 0 rejects the record before any file access and writes weighIsUp = -1
            // through ResetUploadStatus.
            if (weighingReel == 0)
            {
                LogHelper.Debug("上传的皮重等于0");
                ResetUploadStatus(sn);
                return false;
            }

            double netWeight = ConvertHelper.GetDouble(dr["netWeight"]); //净重
            double firstTime = ConvertHelper.GetDouble(dr["firstTime"]);//首次计量时间
            double secondTime = ConvertHelper.GetDouble(dr["secondTime"]);//二次计量时间
            // 1 only when firstTime is strictly greater than secondTime, so equal times give 0.
            int TimeStatus = firstTime > secondTime ? 1 : 0;//计量状态
            string Time = firstTime.ToString("yyyy-MM-dd HH:mm:ss");
            // A unit of "t", in any case and with surrounding spaces, scales all three weights by
            // 1000, so 12.5 t becomes 12500. Any other unit is sent unchanged.
            if (ConvertHelper.GetString(dr["unit_of_measurement"]).Trim().ToLower() == "t")
            {
                kg *= 1000;
                weighingReel *= 1000;
                netWeight *= 1000;
            }
            try
            {
                List<Imgs> imageArray = new List<Imgs>();
                List<Videos> videoArray = new List<Videos>();
                // Loaded-truck media comes only from the fileHisy and fileHisyVideo folders,
                // matched on this record's sn.
                string[] picFiles = FindFiles(sn, fileHisy, false);
                string[] videoFiles = FindFiles(sn, fileHisyVideo, true);
                bool getImageVideo = GetImageVideo(picFiles, videoFiles, ref imageArray, ref videoArray);
                if (writeLog)
                {
                    if ((imageArray != null) && (videoArray != null))
                    {
                        uploadLogger.Trace($"待上传单号：{sn}，图片[{imageArray.Count}]，视频[{videoArray.Count}]");
                    }
                    else
                    {
                        uploadLogger.Trace("待上传单号: " + sn + "，图片视频都为Null");
                    }
                }
                // Videos are optional, but at least one image is required. On the fourth
                // consecutive failure and each one after it, status 4 is written for the current
                // sn. This path returns without calling ResetUploadStatus.
                if (!getImageVideo || imageArray == null || imageArray.Count < 1)
                {
                    lock (heavyLock)
                    {
                        heavyFailCount++;
                        if (heavyFailCount > 3)
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(sn, 4, string.Empty);
                        }
                    }
                    return false;
                }
                // Any record whose images load clears the shared counter, even if its post then
                // fails.
                lock (heavyLock)
                {
                    heavyFailCount = 0;
                }
                //获取时间戳
                var ts = GetTimestamp();
                jsonObj = new Dictionary<string, Object>();
                // Concatenates project number, house number and sn with no separator; the
                // empty-truck upload builds the same key from weighSn.
                jsonObj.Add("work_order_num", g_project_number + g_pcd_house_no + sn);
                jsonObj.Add("pcd_house_no", g_pcd_house_no);
                jsonObj.Add("pcd_house_key", g_project_number);
                jsonObj.Add("pri_write_type", 2);
                jsonObj.Add("license_number", license_number);
                jsonObj.Add("plate_color", EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(carColour));
                jsonObj.Add("carrier_id", 99);
                jsonObj.Add("carrier_name", "示例运输公司");
                jsonObj.Add("driver_name", "默认司机");
                jsonObj.Add("goods_class", 0);
                jsonObj.Add("goods_id", weigh_no);
                jsonObj.Add("data_type", TimeStatus);
                jsonObj.Add("pri_def_id", data_type);
                jsonObj.Add("pri_weigth_net", netWeight);
                jsonObj.Add("pri_first_oper_time", kg);
                jsonObj.Add("pri_second_oper_time", weighingReel);
                jsonObj.Add("pri_first_oper_date", weighingDate.AddSeconds(sourceCodeType));
                jsonObj.Add("pic_data_one", "");
                jsonObj.Add("pic_data_two", "");
                jsonObj.Add("pic_data_three", "");
                jsonObj.Add("truck_position", "");
                jsonObj.Add("is_allow", "1");
                jsonObj.Add("barrage", Time);
                jsonObj.Add("mounted", 0d);
                jsonObj.Add("allowed_max", 0d);
                jsonObj.Add("allowed_min", 0d);
                jsonObj.Add("nopm_reason_id", "");
                jsonObj.Add("nopm_reason", 0d);
                jsonObj.Add("nopm_reason_contens", 0d);
                jsonObj.Add("out_min_val", 0d);
                jsonObj.Add("out_max_val", 0d);
                jsonObj.Add("out_val", 0d);
                jsonObj.Add("out_type", 0d);
                jsonObj.Add("dealer_id", "");
                // Serialized before images and videos are added, so the logged JSON leaves out the
                // large Base64 media. The post below serializes the dictionary again with the
                // media included.
                string jsonStr = Json.ToJson(jsonObj);
                jsonObj.Add("images", imageArray);
                jsonObj.Add("videos", videoArray);
                // The sign is MD5(appsecret + ts) through Md5, and the same ts is sent as the
                // timestamp header and later written with the success status, so all three must
                // use one value.
                var dic = new Dictionary<string, string>() { { "g_project_number", g_pcd_house_key }, { "timestamp", ts }, { "sign", Md5(ts) } };
                if (writeLog)
                {
                    uploadLogger.Trace($"重车{sn}准备向{inAddr}上传，jsonObj={jsonStr}，携带图片[{imageArray.Count}]，视频[{videoArray.Count}]");
                }
                string resultMessage = PostHeaders(inAddr, dic, Json.ToJson(jsonObj), 2);
                if (writeLog)
                {
                    uploadLogger.Trace($"上传服务器返回结果：重车单号[{sn}]，{inAddr}，{resultMessage}");
                }
                // Success depends only on msg being exactly "访问成功"; code is read only for logging.
                // An empty reply, any other msg or an exception falls through to
                // ResetUploadStatus.
                if (!resultMessage.IsEmpty())
                {
                    JObject jo = Json.ToJObject(resultMessage);
                    string code = jo["code"].ToString();
                    string msg = jo["msg"].ToString();
                    if (msg == "访问成功")
                    {
                        // Returns true only if the local update changed at least one row.
                        // Otherwise the record is reset to -1 even though the server accepted it.
                        if (weight_informationBLL.Instance.UpdateZCStatus(sn, 1, ts) > 0)
                        {
                            uploadLogger.Trace($"单号【{sn}】上传成功");
                            return true;
                        } else
                        {
                            uploadLogger.Trace($"单号【{sn}】上传本地成功，但反写本地状态异常");
                        }
                    }
                    else if (msg == "错误数据")
                    {
                        LogHelper.Debug("重车上传返回结果错误数据", sn, code);
                    }
                }
            }
            catch (Exception ex)
            {
                uploadLogger.Trace($"单号【{sn}】上传服务器异常 " + ex.Message);
            }
            //纠错
            ResetUploadStatus(sn);
            return false;
        }
        /// <summary>
        /// 上传空车(新增)
        /// </summary>
        /// <param name="dr"></param>
        private bool UpLoadOutVehicleData(DataRow dr)
        {
            LogHelper.Debug("进入空车上传方法");
            Dictionary<string, Object> jsonObj;
            string sn = ConvertHelper.GetString(dr["sn"]);//流水单号
            // An empty sn returns at once and writes no status.
            if (sn.IsEmpty())
            {
                LogHelper.Debug("未拿到sn：", sn);
                return false;
            }
            //获取时间戳
            var ts = GetTimestamp();
            // Defaults to 1 when delay_time doesn't parse; added as seconds to weighingDate and
            // stored with every status write.
            int delayTime = Utils.StrToInt(dr["delay_time"].ToString(), 1);
            DateTime weighingDate = ConvertHelper.GetDateTime(dr["weighingDate"]); //上传地磅数据时间
            object beforeVehicleDate = ConvertHelper.GetString(dr["beforeVehicleDate"]);//空车初始进磅时间，空车出磅上传要使用
            // Reads the same sn column as sn, so both hold one serial, and both the file lookups
            // and the final weighIsUp update match that serial.
            string weighSn = ConvertHelper.GetString(dr["sn"]);//地磅流水单号
            DateTime beforeTime = ConvertHelper.GetDateTime(dr["beforeVehicleDate"]);//空车初始进磅时间，空车出磅上传要使用
            DateTime afterTime = ConvertHelper.GetDateTime(dr["weighingDate"]); //上传地磅数据时间
            TimeSpan sp = afterTime.Subtract(beforeTime); //只能估算,算出之间有多少分钟
            int minutes;
            // Whole minutes between entry and exit, rounded down: entering at 10:00:00 and leaving
            // at 10:07:45 gives 7.75, which becomes 7. A beforeTime of DateTime.MinValue gives 0
            // instead of a huge span.
            if (!(beforeTime == DateTime.MinValue))
            {
                minutes = ConvertHelper.GetInt(Math.Floor(sp.TotalMinutes));
            }
            else
            {
                minutes = 0;
            }

            string weight_mode = ConvertHelper.GetString(dr["weight_mode"]);//模式
            weight_mode = string.IsNullOrEmpty(weight_mode) ? "工厂模式" : weight_mode;

            string license_number = ConvertHelper.GetString(dr["license_number"]);//车牌号
            license_number = !string.IsNullOrEmpty(license_number) ? license_number : "无牌号";
            string carColour = ConvertHelper.GetString(dr["carColour"]);//车牌颜色
            carColour = !string.IsNullOrEmpty(carColour) ? carColour : "其他颜色";//为空则赋上默认值
            int data_type = ConvertHelper.GetInt(ConvertHelper.GetString(dr["isin"]).Replace("过磅区", string.Empty));
            double kg = ConvertHelper.GetDouble(dr["weighingTotal"]);//总重量
            double weighingReel = ConvertHelper.GetDouble(dr["weighingReel"]);//皮重
            double netWeight = ConvertHelper.GetDouble(dr["netWeight"]); //净重
            double firstTime = ConvertHelper.GetDouble(dr["firstTime"]);//首次计量时间
            double secondTime = ConvertHelper.GetDouble(dr["secondTime"]);//二次计量时间
            int TimeStatus = firstTime > secondTime ? 1 : 0;//计量状态
            string Time = firstTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Same tonne-to-kilogram scaling as the loaded-truck upload.
            if (ConvertHelper.GetString(dr["unit_of_measurement"]).Trim().ToLower() == "t")
            {
                kg *= 1000;
                weighingReel *= 1000;
                netWeight *= 1000;
            }

            try
            {
                List<Imgs> imageArray = new List<Imgs>();
                List<Videos> videoArray = new List<Videos>();
                // Searches four places, two folders each for images and videos. The empty-truck
                // folders come first, and the weighbridge folders are appended by Concat.
                string[] carPicFiles = FindFiles(sn, readFileMsg, false);
                string[] carVideoFiles = FindFiles(sn, readFileMsgVideo, true);
                string[] picFiles = FindFiles(weighSn, fileHisy, false);
                string[] videoFiles = FindFiles(weighSn, fileHisyVideo, true);

                carPicFiles = carPicFiles.Concat(picFiles).ToArray();
                carVideoFiles = carVideoFiles.Concat(videoFiles).ToArray();

                bool getImageVideo = GetImageVideo(carPicFiles, carVideoFiles, ref imageArray, ref videoArray);
                // Same counting as the loaded-truck path under emptyLock, but the status-4 write
                // goes to EntranceGuardInfoBLL with ts and delayTime.
                if (!getImageVideo || imageArray == null || imageArray.Count < 1)
                {
                    lock (emptyLock)
                    {
                        emptyFailCount++;
                        if (emptyFailCount > 3)
                        {
                            EntranceGuardInfoBLL.Instance.UploadStatus(sn, 4, ts, delayTime);
                        }
                    }
                    return false;
                }
                LogHelper.Debug($"{getImageVideo}的图片{imageArray?.Count}和视频{videoArray?.Count}");
                lock (emptyLock)
                {
                    emptyFailCount = 0;
                }
                // Writes status 4 before posting even on this path. It is overwritten with 1 on
                // success or with 2 when the method ends in failure.
                EntranceGuardInfoBLL.Instance.UploadStatus(sn, 4, ts, delayTime);
                jsonObj = new Dictionary<string, Object>();
                jsonObj.Add("work_order_num", g_project_number + g_pcd_house_no + weighSn);
                jsonObj.Add("pcd_house_no", g_pcd_house_no);
                jsonObj.Add("pcd_house_key", g_project_number);
                jsonObj.Add("pri_write_type", 3);
                jsonObj.Add("license_number", license_number);//车牌号
                jsonObj.Add("plate_color", EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(carColour));

                jsonObj.Add("carrier_id", 99);
                jsonObj.Add("carrier_name", "示例运输公司");
                jsonObj.Add("driver_name", "默认司机");

                jsonObj.Add("goods_class", 0);
                jsonObj.Add("goods_id", weigh_no);

                jsonObj.Add("data_type", TimeStatus);// 试衡类型：第一次或第二次；0：一次；1：二次
                jsonObj.Add("pri_def_id", data_type);

                jsonObj.Add("pri_weigth_net", netWeight);
                jsonObj.Add("pri_first_oper_time", kg);
                jsonObj.Add("pri_second_oper_time", weighingReel);
                // Offset by delayTime seconds, where the loaded-truck upload uses sourceCode_type.
                jsonObj.Add("pri_first_oper_date", weighingDate.AddSeconds(delayTime));

                jsonObj.Add("pic_data_one", "");
                jsonObj.Add("pic_data_two", "");
                jsonObj.Add("pic_data_three", "");

                jsonObj.Add("truck_position", "");
                jsonObj.Add("is_allow", "1");
                jsonObj.Add("barrage", Time);
                jsonObj.Add("mounted", 0d);
                jsonObj.Add("allowed_max", 0d);
                jsonObj.Add("allowed_min", 0d);
                jsonObj.Add("nopm_reason_id", "");
                jsonObj.Add("nopm_reason", 0d);
                jsonObj.Add("nopm_reason_contens", 0d);
                jsonObj.Add("out_min_val", 0d);
                jsonObj.Add("out_max_val", 0d);
                jsonObj.Add("out_val", 0d);
                jsonObj.Add("out_type", 0d);
                jsonObj.Add("dealer_id", "");
                string jsonStr = Json.ToJson(jsonObj);
                jsonObj.Add("images", imageArray);
                jsonObj.Add("videos", videoArray);

                Dictionary<string, string> dic = new Dictionary<string, string>() { { "g_project_number", g_pcd_house_key }, { "timestamp", ts }, { "sign", Md5(ts) } };
                string result_Json;
                if (writeLog)
                {
                    uploadLogger.Trace($"空车{sn}准备向{outAddr}上传，jsonObj={jsonStr}，携带图片[{imageArray.Count}]，视频[{videoArray.Count}]");
                }
                result_Json = PostHeaders(outAddr, dic, Json.ToJson(jsonObj),2);
                if (!result_Json.IsEmpty())
                {
                    JObject jo = Json.ToJObject(result_Json);
                    string code = jo["code"].ToString();
                    string msg = jo["msg"].ToString();
                    // On success the entrance status becomes 1. Only if that update changed a row
                    // does the method set weighIsUp = 1 on rows whose sn equals sn or weighSn, and
                    // then return true.
                    if (msg == "访问成功")
                    {
                        uploadLogger.Trace("空车上传成功");
                        if (EntranceGuardInfoBLL.Instance.UploadStatus(sn, 1, ts, delayTime) > 0)
                        {
                            string strsql = "update " + weight_informationBLL.Instance.TableName + " set weighIsUp=1 where sn=@0 or sn=@1";
                            weight_informationBLL.Instance.Execute(strsql, sn, weighSn);
                            return true;
                        }
                        else
                        {
                            errorLogger.Trace("空车本地状态反写异常：" + sn);
                        }
                    }
                    else if (msg == "错误数据")
                    {
                        errorLogger.Trace("空车数据上传失败:" + sn + ",code返回：" + code);
                    }
                }
            }
            catch (Exception ex)
            {
                uploadLogger.Trace("空车数据上传失败:" + sn + ",重试中。。。 " + ex.Message);
            }
            //重新上传
            EntranceGuardInfoBLL.Instance.UploadStatus(sn, 2, ts, delayTime);
            return false;
        }
        /// <summary>
        /// 空车异步上传
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            Thread thread = new Thread(() =>
            {
                UpLoadOutVehicleData(dr);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 地磅重车状态反写
        /// </summary>
        /// <param name="sn"></param>
        private void ResetUploadStatus(string sn)
        {
            // Marks the record for a later upload and stamps updateTime with the current local
            // time formatted as text.
            string strsql = "update " + weight_informationBLL.Instance.TableName + " set weighIsUp = -1, updateTime = @0 where sn = @1";
            weight_informationBLL.Instance.Execute(strsql, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sn);
        }

        #region 共用方法
        //获取图片
        private string[] FindFiles(string sn,string fs,bool isVideo)
        {
            try
            {
                // Builds fs plus folders made from the first 4, 6 and 8 characters of sn. For sn
                // "ABCDEFGH12" this searches fs + "ABCD\ABCDEF\ABCDEFGH\" for "ABCDEFGH12*.jpg".
                // An sn shorter than 8 characters makes Substring throw, which is logged and
                // yields an empty array.
                string picUrl = fs + $"{sn.Substring(0, 4)}\\{sn.Substring(0, 6)}\\{sn.Substring(0, 8)}\\";
                string picType = "*.jpg";
                if (isVideo)
                {
                    picType = "*.mp4";
                }
                var files = FileHelper.GetFiles(picUrl, sn + picType, SearchOption.TopDirectoryOnly);
                return files;
            }
            catch (Exception ex)
            {
                LogHelper.Error("空车图片获取异常", ex);
            }
            return new string[] { };
        }

        /// <summary>
        /// Appends to the caller's lists through ref. It returns false when any file reads as null
        /// or an exception occurs, and the entries added before that point stay in the lists. Empty
        /// input arrays return true with nothing added.
        /// </summary>
        protected virtual bool GetImageVideo(string[] picFiles, string[] videoFiles,ref List<Imgs> imageArray,ref List<Videos> videoArray)
        {
            try
            {
                //照片
                foreach (string imgPath in picFiles)
                {
                    string imgName = Path.GetFileNameWithoutExtension(imgPath);
                    byte[] imgFile = StaticClass.FileToByte(imgPath);
                    if (imgFile == null)
                    {
                        return false;
                    }
                    string hash = string.Empty;
                    // The first matching name keyword picks imgFeature, so the order of these
                    // tests matters. Names that match none get an empty string.
                    if (imgName.Contains("汽车尾部照片"))
                    {
                        hash = "20b41be2acdaa0f2bd45be2fff535668";
                    }
                    else if (imgName.Contains("倾翻车厢") && imgName.Contains("有可能出现的撒漏物"))
                    {
                        hash = "9039d262257391eea27c12b07bc51bda";
                    }
                    else if (imgName.Contains("物料照片"))
                    {
                        hash = "fbff2a3d58e531da0660ec52b10baa67";
                    }
                    else if (imgName.Contains("发车车头牌照照片"))
                    {
                        hash = "c84072906501db46a5971280edb1cde6";
                    }

                    // Image files are GZip-decompressed and the bytes are read as UTF-8 text that
                    // becomes imgUrl as-is, so these files must hold compressed text rather than
                    // raw JPEG bytes.
                    byte[] data = GZipUtils.Decompress(imgFile);
                    string base64 = System.Text.Encoding.UTF8.GetString(data);
                    imageArray.Add(new Imgs() { imgName = imgName + ".jpg", imgFeature = hash, imgType = "jpg", imgUrl = base64 });
                }
                //视频
                foreach (string videoPath in videoFiles)
                {
                    string videoName = Path.GetFileName(videoPath);
                    byte[] imgFile = StaticClass.FileToByte(videoPath);
                    if (imgFile == null)
                    {
                        return false;
                    }
                    // Videos, by contrast, are Base64-encoded straight from the file bytes.
                    videoArray.Add(new Videos() { videoName = videoName, videoType = "MP4", videoUrl = Convert.ToBase64String(imgFile) });
                }
                return true;
            }catch(Exception ex)
            {
                uploadLogger.Trace("获取图片文件异常:" + ex.Message);
                return false;
            }
        }
        //签名
        private string Md5(string key)
        {
            // Concatenates secret then timestamp before hashing, so swapping the order would
            // change every sign.
            return Comm.Md5Helper.Md5(appsecret + key);
        }
        //时间戳
        protected virtual string GetTimestamp()
        {
            // Current local time passed through DateTimeHelper.ConvertDateTimeInt; the string is
            // used both as the timestamp header and as the input to Md5.
            return DateTimeHelper.ConvertDateTimeInt(DateTime.Now).ToString();
        }
        //base64
        protected virtual string EncodeBase64(string code)
        {
            // Returns the Base64 text of the UTF-8 bytes, so "ab" gives "YWI=". If encoding
            // throws, the input comes back unchanged.
            byte[] bstr = Encoding.UTF8.GetBytes(code);
            try
            {
                code = Convert.ToBase64String(bstr);
            }
            catch { }
            return code;
        }
        #endregion

        #region 绑定
        //线程发送绑定请求
        public void SendHeartbeatThread()
        {
            // Starts a single background bind request; the worker calls SendHeartbeat once and
            // does not repeat it.
            Thread thread = new Thread(SendHeartbeatWorker);
            thread.IsBackground = true;
            thread.Start();
        }

        private void SendHeartbeatWorker()
        {
            SendHeartbeat();
        }

        /// <summary>
        /// 发送绑定请求
        /// </summary>
        public void SendHeartbeat()
        {
            try
            {
                // The body carries the project number under "project_number" and a fixed "bind
                // value" entry, posted to getImgAddr.
                var jsonObj = new Dictionary<string, Object>() { { "project_number", g_project_number }, { "bind value", "bind" } };
                var ts = GetTimestamp();
                var header = new Dictionary<string, string>() { { "g_project_number", g_pcd_house_key }, { "timestamp", ts }, { "sign", Md5(ts) } };
                String result_Json = PostHeaders(getImgAddr, header, jsonObj, true, false, 2);
                LogHelper.Debug("绑定请求：", Json.ToJson(jsonObj));
                if (writeLog)
                {
                    uploadLogger.Trace("返回结果：" + result_Json + " 绑定请求地址：" + getImgAddr);
                }
                // An empty reply is logged as a failure and ends the call with no retry.
                if (string.IsNullOrEmpty(result_Json))
                {
                    errorLogger.Trace("重车绑定返回失败");
                    return;
                }
                // A reply that fails to deserialize is caught below and logged as an exception. A
                // code of 0 counts as success and logs nothing further.
                ReturnMsg rtMsg = JsonConvert.DeserializeObject<ReturnMsg>(result_Json);
                if (rtMsg.code != 0)
                {
                    errorLogger.Trace(string.Format("重车绑定返回错误，错误代码：{0} 错误描述：{1}", rtMsg.code, rtMsg.msg));
                }
            }
            catch (Exception ex)
            {
                errorLogger.Trace("重车绑定返回异常:" + ex.Message);
            }
        }
        #endregion
    }
}

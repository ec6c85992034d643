/*
 * Uploads vehicle weighing records from the [weight_information] table to a remote service. One
 * path sends the weighing itself, a second sends the vehicle's exit record, and a third sends a
 * heartbeat. Each public ...Thread method starts a background thread that reads a DataRow and
 * collects the record's jpg images and zip videos through UploadMedia. It then builds a model,
 * serializes it to JSON, Base64-encodes and URL-encodes it into one encipherData field, and posts
 * it with a token header through PostHeaders. The server's reply code decides which status columns
 * are written back. Static failure counters, guarded by locks, are shared by every thread of the
 * same path, so media failures from different records count together.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using Weighing.BLL;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;

namespace Weighing
{
    /// <summary>
    /// 称重数据上传
    /// </summary>
    [Aop]
    public class UpLoadRalvolinData_SZ : PostBase
    {
        /// <summary>
        /// Endpoint for weighing posts. Exit records go to reportHttpUrl and heartbeats to
        /// HeartbeatHttpUrl, and every post sends token as a "token" header.
        /// </summary>
        private string httpUrl;
        private string reportHttpUrl;
        private string HeartbeatHttpUrl;
        private string token;

        /// <summary>
        /// These static values are read from config once, when the type is initialized. code is
        /// IndexCode followed by Code. In the payloads indexCode is sent as checkId and code is
        /// sent as indexCode.
        /// </summary>
        private static string indexCode = ConfigHelper.GetAppConfig("IndexCode");
        private static string code = indexCode + ConfigHelper.GetAppConfig("Code");
        /// <summary>
        /// dataIdPrefix is joined to the serial number to form dataId and checkDataId. A
        /// reportMethod of "url" makes UploadMedia send media as URLs instead of embedded Base64.
        /// </summary>
        private static string dataIdPrefix = ConfigHelper.GetAppConfig("DataIdPrefix");
        private static string reportMethod = ConfigHelper.GetAppConfig("ReportMethod");
        /// <summary>
        /// Base address of the media service used in "url" mode; a trailing '/' is trimmed before a
        /// path is appended.
        /// </summary>
        private static string urlPrefix = string.Empty;
        /// <summary>
        /// Root folders for weighing media; the out* pair serves exit records. Year-style
        /// subfolders are appended by plain concatenation, so each root must end with a separator.
        /// </summary>
        private string imageFilePath;
        private string videoFilePath;
        /// <summary>
        /// Sent as laneNo, padded on the left to two characters, so "3" becomes "03".
        /// </summary>
        private string deviceCode;
        /// <summary>
        /// Gates the verbose request and reply traces only; success, duplicate and error messages
        /// are logged regardless.
        /// </summary>
        private bool UploadLog;
        private string outImageFilePath;
        private string outVideoFilePath;
        /// <summary>
        /// Retry count passed to PostHeaders on the weighing path; the exit and heartbeat posts
        /// pass a fixed 2.
        /// </summary>
        private int retries;


        private NLog.Logger LoggerTrace;
        private NLog.Logger LoggerException;

        /// <summary>
        /// These locks guard the static failure counters below, which every instance and thread
        /// shares.
        /// </summary>
        private static object UploadVehicleDataLockObject = new object();
        private static object UploadOutVehicleDataLockObject = new object();
        /// <summary>
        /// Counts media failures in a row per path and resets to 0 once media is found. Past 3 the
        /// counter is not reset, so every later failure repeats the bulk status update until a
        /// success occurs.
        /// </summary>
        private static int UploadVehicleDataFailNum = 0;
        private static int UploadOutVehicleDataFailNum = 0;

        public UpLoadRalvolinData_SZ()
        {

        }
        /// <summary>
        /// 上传称重数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(DataRow dr)
        {
            // The bool result of UploadVehicleData is dropped; the outcome shows only in the
            // database columns and the logs.
            Thread thread = new Thread(() => UploadVehicleData(dr));
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 上传称重数据
        /// </summary>
        private bool UploadVehicleData(DataRow dr)
        {
            // The serial number drives the media folder lookup, the dataId, and every SQL where
            // clause below.
            string weightNum = ConvertHelper.GetString(dr["SerialNumber"]);
            DateTime recordTime = ConvertHelper.GetDateTime(dr["weightingTime"]);
            string goodsType = ConvertHelper.GetString(dr["weightCategoriesCode"]);
            // An empty category, plate number or plate color is replaced with a fixed default, so
            // these fields are never sent empty.
            goodsType = string.IsNullOrEmpty(goodsType) ? "习近平新时代中国特色社会主义思想" : goodsType;
            string plateNo = ConvertHelper.GetString(dr["PlateNumber"]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "粤FTKX16";
            string plateColor = ConvertHelper.GetString(dr["VehicleColor"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "黄色";
            // The "轴" suffix is stripped before parsing, so "6轴" gives 6.
            int axles = ConvertHelper.GetInt(ConvertHelper.GetString(dr["VehicleAxleCount"]).Replace("轴", ""));
            // Axle counts map to vehicleType: 5 or 6 give "3", 3 or 4 give "4", 2 gives "5".
            // Anything else, including 0 from an unparsable value, keeps the default "4".
            string vehicleType = "4";
            if (axles == 5 || axles == 6)
            {
                vehicleType = "3";
            }
            else if (axles == 3 || axles == 4)
            {
                vehicleType = "4";
            }
            else if (axles == 2)
            {
                vehicleType = "5";
            }
            double vehicleWeight = ConvertHelper.GetDouble(dr["TotalWeight"]);
            double limitWeight = ConvertHelper.GetDouble(dr["RegularWeight"]);
            double overWeight = ConvertHelper.GetDouble(dr["OverWeight"]);
            double axleWeightSum = ConvertHelper.GetDouble(dr["axleWeightSum"]);
            double legalWeightSum = ConvertHelper.GetDouble(dr["legalWeightSum"]);
            // A database null in Tires becomes 12.
            int tyreNums = dr["Tires"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["Tires"]);
            // Overload is judged on axleWeightSum against legalWeightSum, not on the total and
            // regular weights. loadRate is axleWeightSum as whole-number text, so 48.6 gives "49".
            int isOverWeight = axleWeightSum > legalWeightSum ? 1 : 0;
            string loadRate = axleWeightSum.ToString("f0");
            // A unit of "t" (case and spaces ignored) scales only the three reported weights: 49.5
            // becomes 49500. The axle sums used above stay in source units.
            if(ConvertHelper.GetString(dr["WeightUnit"]).Trim().ToLower() == "t")
            {
                vehicleWeight = vehicleWeight * 1000;
                limitWeight = limitWeight * 1000;
                overWeight = overWeight * 1000;
            }

            //获取图片

            try
            {
                // UploadMedia fills these lists through ref.
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Sending needs at least one image and at least one video. If either is missing or
                // UploadMedia returns false, the failure branch runs.
                if (!UploadMedia(weightNum, imageFilePath, videoFilePath, "WeightingTime", ref imageArray, ref videoArray)
                    || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    // On the fourth media failure in a row and every one after it, other pending
                    // rows are bulk-marked before returning false. The current record's own
                    // columns are left untouched, because this return skips the fallback update at
                    // the end.
                    lock(UploadVehicleDataLockObject)
                    {
                        UploadVehicleDataFailNum++;
                        if (UploadVehicleDataFailNum > 3)
                        {
                            // The subquery picks up to 10 rows, oldest WeightingTime first, with
                            // weightReportStatus 0, weighed no later than now, and not the current
                            // serial. It sets their weightReportStatus to 1.
                            string sql = String.Format("update [weight_information] set weightReportStatus=1 where SerialNumber in ({0}) and weightReportStatus=0"
                                , $@"SELECT TOP 10 SerialNumber FROM [weight_information] WHERE weightReportStatus = 0 and WeightingTime<= '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' and SerialNumber!='{SqlEscape(weightNum)}' ORDER BY [WeightingTime]");
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                    return false;
                }

                // Finding media ends the run of failures, so the counter resets.
                lock (UploadVehicleDataLockObject)
                {
                    UploadVehicleDataFailNum = 0;
                }


                // Before the post is attempted, up to 10 other oldest rows still at
                // upweighingToCannToCloudWeight 0 are set to 2. This happens on every call that
                // finds media, whatever the post later returns.
                string sql1 = String.Format("update [weight_information] set upweighingToCannToCloudWeight=2 where SerialNumber in ({0}) and upweighingToCannToCloudWeight=0"
                    , $@"SELECT TOP 10 SerialNumber FROM [weight_information] WHERE upweighingToCannToCloudWeight = 0 and WeightingTime<= '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' and SerialNumber!='{SqlEscape(weightNum)}' ORDER BY [WeightingTime]");
                weight_informationBLL.Instance.Execute(sql1);


                //上传数据
                string timeStamp = GetTimeStamp();

                // Several fields are constants: plateType 1, vehicleColor "99", vehicleBrand,
                // isDangerous 0, axleModel "1155" and speed 0. plateColor text is mapped to a
                // PlateColor value through EnumHelper.
                UpLoadRalvolinDataModel.VehicleData param = new UpLoadRalvolinDataModel.VehicleData
                {
                    dataId = dataIdPrefix + weightNum,
                    checkId = indexCode,
                    indexCode = code,
                    checkTime = recordTime,
                    goodsType = goodsType,//载货类型
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 1,
                    vehicleColor = "99",//暂未收集，无法填写
                    vehicleType = vehicleType,
                    vehicleBrand = "黄色", //暂未收集，无法填写
                    laneNo = deviceCode.PadLeft(2, '0'),
                    isDangerous = 0,//0否1是
                    axleNum = axles,
                    axleModel = "1155",//车轴模式未知 1155 暂时写死
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,//有无超载 0未超载 1超载
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0, // 速度暂无
                    imageArray = imageArray,
                    videoArray = videoArray

                };
                // Serializes checkTime as "yyyy-MM-dd HH:mm:ss" instead of the default ISO form.
                IsoDateTimeConverter isoDateTimeConverter = new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };

                string json = JsonConvert.SerializeObject(param, new JsonConverter[] {
                    isoDateTimeConverter
                });
                // The JSON is turned into UTF-8 bytes, then Base64, then URL-encoded, and sent as
                // the single form field encipherData.
                Dictionary<string, object> keys = new Dictionary<string, object>
                {
                    { "encipherData", HttpUtility.UrlEncode(EncodeBase64(json), System.Text.Encoding.UTF8) }
                };
                // The counts are captured before the lists are nulled; afterwards .Count would
                // throw. Nulling them keeps the logged JSON free of large media data, and this
                // must happen after the payload string is built.
                int imageCount = param.imageArray.Count;
                int videoCount = param.videoArray.Count;
                param.imageArray = null;
                param.videoArray = null;
                string logJson = JsonConvert.SerializeObject(param, new JsonConverter[] {
                    isoDateTimeConverter
                });
                if (UploadLog)
                {
                    LoggerTrace.Trace(string.Format("称重数据上传：车辆：{0}, URL:{1}, 数据:{2}, 图片数:{3}, 视频数:{4}", weightNum, httpUrl, logJson, imageCount, videoCount));
                }

                string text = PostHeaders(httpUrl, new Dictionary<string, string> { { "token", token } }, keys, false, false, retries);
                if (UploadLog)
                {
                    LoggerTrace.Trace("称重数据上传返回：车辆：" + weightNum + ", URL:" + httpUrl + ", 返回:" + text);
                }
                // An empty reply skips the status write and goes to the fallback update at the
                // end.
                if (!string.IsNullOrEmpty(text))
                {
                    ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(text);
                    // && binds tighter than ||, so a reply is accepted when the code is 0, or when
                    // it is 500 with a message containing "重复". A null msg with code 500 throws,
                    // and the catch below handles it.
                    if (returnMsg.code == 0 || returnMsg.code == 500 && returnMsg.msg.Contains("重复"))
                    {
                        int reportStatus = 0;
                        switch (returnMsg.code)
                        {
                            case 0:
                                LoggerTrace.Trace(string.Format("称重数据上传成功! 车辆：{0}, 返回Code({1})", weightNum, returnMsg.code));
                                reportStatus = 1;
                                break;
                            case 500:
                                LoggerTrace.Trace("称重数据重复上传! 车辆：" + weightNum + ", 描述：" + returnMsg.msg);
                                // For a duplicate, the status is 2 if the record was weighed less
                                // than 10 minutes ago, else 4. Weighed at 10:00 and answered at
                                // 10:05 gives 2; answered at 10:15 gives 4.
                                reportStatus = recordTime.AddMinutes(10) > DateTime.Now ? 2 : 4;
                                break;
                        }
                        // Of the format arguments only {1}, the status, is placed. The serial is
                        // appended with its quotes doubled.
                        string sql = string.Format("update [weight_information] set upweighingToCannToCloudWeight=2,weightReportStatus={1}", timeStamp, reportStatus, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                            + " where SerialNumber='" + SqlEscape(weightNum) + "'";
                        // Returns true only when a row was actually updated; zero rows falls
                        // through to the fallback update.
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            return true;
                        }
                        else
                        {
                            LoggerTrace.Trace("称重数据和上传状态修改失败！ 车辆：" + weightNum + "，修改失败");
                        }
                    }
                    else
                    {
                        // Other reply codes are only logged, then the fallback update runs.
                        LoggerTrace.Trace(string.Format("错误：{0}，描述：{1}", returnMsg.code, returnMsg.msg));
                    }
                }
            }
            catch(Exception ex)
            {
                LoggerTrace.Trace("地磅数据上传, 异常:" + ex.Message);
            }
            // Reached after an empty or rejected reply, an exception, or a status write that
            // touched no rows. It sets the same upweighingToCannToCloudWeight value, 2, as the
            // success path, so only weightReportStatus tells the outcomes apart. The method
            // returns false whatever happens here.
            try
            {
                string sql = $@"update [weight_information] set upweighingToCannToCloudWeight=2 where SerialNumber='{SqlEscape(weightNum)}'";
                if (weight_informationBLL.Instance.Execute(sql) > 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerTrace.Trace("地磅数据上传上传状态修改失败！ ,异常:" + ex.Message);
            }
            return false;

        }

        /// <summary>
        /// 上传称重数据(出场记录)
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            // As with the weighing thread, the bool result is dropped.
            Thread thread = new Thread(() => UploadOutVehicleData(dr));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 上传称重数据(出场记录)
        /// </summary>
        public void UpLoadOutVehicleDataByCode(string sn)
        {
        }

        /// <summary>
        /// 上传称重数据(出场记录)
        /// </summary>
        private bool UploadOutVehicleData(DataRow dr)
        {
            // An empty serial returns before any database change.
            string weightNum = ConvertHelper.GetString(dr["SerialNumber"]);
            if (string.IsNullOrEmpty(weightNum)) return false;
            DateTime outDate = ConvertHelper.GetDateTime(dr["accessWeightTime"]);
            ConvertHelper.GetString(dr["fileSN"]);
            // Read from the same SerialNumber column as weightNum. checkDataId therefore equals
            // dataId, and the later fileSN update targets this same row.
            string checkSerialNumber = ConvertHelper.GetString(dr["SerialNumber"]);
            DateTime checkTime = ConvertHelper.GetDateTime(dr["weightingTime"]);
            DateTime recevieTime = ConvertHelper.GetDateTime(dr["RecevieTime"]);
            // costTime is the whole minutes from RecevieTime to accessWeightTime, or 0 when
            // RecevieTime converts to DateTime.MinValue. For example, 10:00 to 10:45:30 gives 45,
            // and isOverTime is 1 because 45 > 30. Exactly 30 minutes gives 0.
            TimeSpan span = outDate.Subtract(recevieTime);
            int costTime = recevieTime== DateTime.MinValue?0: ConvertHelper.GetInt(Math.Floor(span.TotalMinutes));
            int isOverTime = costTime > 30 ? 1 : 0;
            string goodsType = ConvertHelper.GetString(dr["weightCategoriesCode"]);
            goodsType = string.IsNullOrEmpty(goodsType) ? "习近平新时代中国特色社会主义思想" : goodsType;
            string plateNo = ConvertHelper.GetString(dr["PlateNumber"]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "粤FFFK86";
            string plateColor = ConvertHelper.GetString(dr["VehicleColor"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "黄色";
            // Same axle parsing and vehicleType mapping as the weighing path.
            int axles = ConvertHelper.GetInt(ConvertHelper.GetString(dr["VehicleAxleCount"]).Replace("轴", ""));
            string vehicleType = "4";
            if (axles == 5 || axles == 6)
            {
                vehicleType = "3";
            }
            else if (axles == 3 || axles == 4)
            {
                vehicleType = "4";
            }
            else if (axles == 2)
            {
                vehicleType = "5";
            }
            // Same weight, tyre, overload and unit rules as the weighing path; only the reported
            // weights are scaled for "t".
            double vehicleWeight = ConvertHelper.GetDouble(dr["TotalWeight"]);
            double limitWeight = ConvertHelper.GetDouble(dr["RegularWeight"]);
            double overWeight = ConvertHelper.GetDouble(dr["OverWeight"]);
            double axleWeightSum = ConvertHelper.GetDouble(dr["axleWeightSum"]);
            double legalWeightSum = ConvertHelper.GetDouble(dr["legalWeightSum"]);
            int tyreNums = dr["Tires"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["Tires"]);
            int isOverWeight = axleWeightSum > legalWeightSum ? 1 : 0;
            string loadRate = axleWeightSum.ToString("f0");
            if (ConvertHelper.GetString(dr["WeightUnit"]).Trim().ToLower() == "t")
            {
                vehicleWeight = vehicleWeight * 1000;
                limitWeight = limitWeight * 1000;
                overWeight = overWeight * 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Uses the exit media folders. "accessWeightTime" is passed through as the
                // recordTime value sent to the media service.
                if (!UploadMedia(weightNum, outImageFilePath, outVideoFilePath,"accessWeightTime", ref imageArray, ref videoArray)
                    || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    // This counter is separate from the weighing path's. Past 3 failures, up to 10
                    // oldest other exit rows still at 0, ordered by accessWeightTime, get
                    // upOutweighingToCannToCloudWeight 1, the same value the success path writes.
                    lock (UploadOutVehicleDataLockObject)
                    {
                        UploadOutVehicleDataFailNum++;
                        if (UploadOutVehicleDataFailNum > 3)
                        {
                            string sql = String.Format("update [weight_information] set upOutweighingToCannToCloudWeight=1 where SerialNumber in ({0}) and upOutweighingToCannToCloudWeight=0"
                                , $@"SELECT TOP 10 SerialNumber FROM [weight_information] WHERE upOutweighingToCannToCloudWeight = 0 and accessWeightTime<= '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' and SerialNumber!='{SqlEscape(weightNum)}' ORDER BY [accessWeightTime]");
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                    return false;
                }
                lock (UploadOutVehicleDataLockObject)
                {
                    UploadOutVehicleDataFailNum = 0;
                }
                // Before posting, up to 10 other oldest pending exit rows are set to 1 on every
                // call that finds media.
                string sql1 = String.Format("update [weight_information] set upOutweighingToCannToCloudWeight=1 where SerialNumber in ({0}) and upOutweighingToCannToCloudWeight=0"
                    , $@"SELECT TOP 10 SerialNumber FROM [weight_information] WHERE upOutweighingToCannToCloudWeight = 0 and accessWeightTime<= '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' and SerialNumber!='{SqlEscape(weightNum)}' ORDER BY [accessWeightTime]");
                weight_informationBLL.Instance.Execute(sql1);

                //上传数据
                string timeStamp = GetTimeStamp();

                // The exit payload adds outPlateNo (same as plateNo), a preformatted outTime
                // string, costTime, isOverTime and checkDataId to the weighing fields.
                UpLoadRalvolinDataModel.OutVehicleData param = new UpLoadRalvolinDataModel.OutVehicleData
                {
                    dataId = dataIdPrefix + weightNum,
                    checkId = indexCode,
                    indexCode = code,
                    outPlateNo = plateNo,
                    isOverTime = isOverTime,
                    costTime = costTime,
                    outTime = outDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = dataIdPrefix + checkSerialNumber,
                    checkTime = checkTime,
                    goodsType = goodsType,// 载货类型暂未收集	无法填写
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 1,
                    vehicleColor = "99",//暂未收集，无法填写
                    vehicleType = vehicleType,
                    vehicleBrand = "黄色", //暂未收集，无法填写
                    laneNo = deviceCode.PadLeft(2, '0'),
                    isDangerous = 0,//0否1是
                    axleNum = axles,
                    axleModel = "1155",//车轮模式暂时写死
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,//有无超载 0未超载 1超载
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0, // 速度暂无
                    imageArray = imageArray,
                    videoArray = videoArray

                };
                IsoDateTimeConverter isoDateTimeConverter = new IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };

                string json = JsonConvert.SerializeObject(param, new JsonConverter[] {
                    isoDateTimeConverter
                });
                Dictionary<string, object> keys = new Dictionary<string, object>
                {
                    { "encipherData", HttpUtility.UrlEncode(EncodeBase64(json), System.Text.Encoding.UTF8) }
                };
                // Counts are taken before the lists are nulled so the log line excludes media data
                // without throwing.
                int imageCount = param.imageArray.Count;
                int videoCount = param.videoArray.Count;
                param.imageArray = null;
                param.videoArray = null;
                string logJson = JsonConvert.SerializeObject(param, new JsonConverter[] {
                    isoDateTimeConverter
                });
                if (UploadLog)
                {
                    LoggerTrace.Trace(string.Format("称重数据(出场记录)上传：车辆：{0}, URL:{1}, 数据:{2}, 图片数:{3}, 视频数:{4}", weightNum, reportHttpUrl, logJson, imageCount, videoCount));
                }
                // Posts with a fixed 2 as the retry count instead of the retries field.
                string text = PostHeaders(reportHttpUrl, new Dictionary<string, string> { { "token", token } }, keys, false, false, 2);
                if (UploadLog)
                {
                    LoggerTrace.Trace("称重数据(出场记录)上传返回：URL:" + reportHttpUrl + ", 返回:" + text);
                }
                if (!string.IsNullOrEmpty(text))
                {
                    ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(text);
                    // Accepted codes are 0, 110002, or 500 with a message containing "重复"; &&
                    // again binds before ||.
                    if (returnMsg.code == 0 || returnMsg.code == 110002 || returnMsg.code == 500 && returnMsg.msg.Contains("重复"))
                    {
                        int reportStatus = 0;
                        switch (returnMsg.code)
                        {
                            case 0:
                                LoggerTrace.Trace("称重数据(出场记录)上传成功!");
                                reportStatus = 1;
                                break;
                            case 500:
                                LoggerTrace.Trace("称重数据(出场记录)重复上传! 车辆：" + weightNum + ", 描述：" + returnMsg.msg);
                                // A duplicate always gets status 4, with no time window; codes 0
                                // and 110002 both give 1.
                                reportStatus = 4;
                                break;
                            case 110002:
                                reportStatus = 1;
                                LoggerTrace.Trace("称重数据(出场记录)已上传! 车辆：" + weightNum);
                                break;
                        }

                        // Only {1}, the status, and {4}, the escaped serial, appear in the
                        // template; the other arguments are ignored.
                        string sql = string.Format("update [weight_information] set upOutweighingToCannToCloudWeight=1,outweightReportStatus={1} where SerialNumber='{4}'",
                            timeStamp, reportStatus, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlEscape(weightNum));
                        LoggerTrace.Trace("称重数据(出场记录)上传状态修改：" + sql);
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            // Except for duplicates, fileSN on the checkSerialNumber row is set to
                            // this serial. That update's result is not checked, and true is
                            // returned either way.
                            if (returnMsg.code != 500)
                            {
                                sql = "update [weight_information] set fileSN='" + SqlEscape(weightNum) + "' where SerialNumber='" + SqlEscape(checkSerialNumber) + "'";
                                LoggerTrace.Trace("称重数据关联出场记录：" + sql);
                                weight_informationBLL.Instance.Execute(sql);
                            }
                            return true;
                        }
                        else
                        {
                            // A status write that touched no rows is logged, then the fallback
                            // update runs.
                            LoggerException.Trace("称重数据(出场记录)和上传状态修改失败！ 车辆：" + weightNum);
                        }
                    }
                    else
                    {
                        LoggerException.Trace(string.Format("车辆：{0}, 错误：{1}，描述：{2}", weightNum, returnMsg.code, returnMsg.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerTrace.Trace("称重数据(出场记录)上传,车辆：" + weightNum + ",异常:" + ex.Message);

            }
            try
            {
                // The fallback writes 2, unlike the value 1 from success and bulk marking, so
                // failed exit uploads stay distinguishable.
                string sql = $"update [weight_information] set upOutweighingToCannToCloudWeight=2 where SerialNumber='{SqlEscape(weightNum)}'";
                if (weight_informationBLL.Instance.Execute(sql) > 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggerTrace.Trace("称重数据(出场记录)上传上传状态修改失败！ ,异常:" + ex.Message);
            }
            return false;

        }

        /// <summary>
        /// 上传视频或图片
        /// </summary>
        private bool UploadMedia(string weightNum, string pPath, string vPath, string recordTimeSql, ref List<UpLoadRalvolinDataModel.ImageArray> imageArray, ref List<UpLoadRalvolinDataModel.VideoArray> videoArray)
        {
            // Returns true only when the image folder has at least one matching jpg, the video
            // folder has at least one matching zip, and every file read returns bytes. In "url"
            // mode a failed image upload is skipped, not fatal, so true can come back with an
            // empty imageArray; callers therefore also check the counts.
            try
            {

            
            if (string.IsNullOrEmpty(weightNum))
            {
                LoggerTrace.Trace($"WeightNum为{weightNum},无法获取");
                return false;
            }
            //获取图片
            string picFilePath = pPath + weightNum.Substring(0, 4) + "\\" + weightNum.Substring(0, 6) + "\\" + weightNum.Substring(0, 8) + "\\";
            // The folder is the root plus the serial's first 4, 6 and 8 characters as nested
            // folders: serial 12345678901 gives root\1234\123456\12345678\. A serial shorter than
            // 8 characters throws, and the catch returns false.
            if (!Directory.Exists(picFilePath)) { return false; }
            // Matches files named with the serial, then anything, then .jpg, in that folder only.
            string[] pPaths = FileHelper.GetFiles(picFilePath, weightNum + "*.jpg", SearchOption.TopDirectoryOnly);
            if (pPaths == null || pPaths.Length < 1)
            {
                return false;
            }
            foreach (var pPath1 in pPaths)
            {
                string weightNum1 = System.IO.Path.GetFileNameWithoutExtension(pPath1);
                byte[] imgBytes = StaticClass.FileToByte(pPath1);
                // One unreadable file ends the whole call with false; entries already added stay
                // in the list.
                if (imgBytes == null)
                {
                    return false;
                }


                // The feature code is chosen from the whole file name, serial included, by tests
                // in order. A "1" gives "1"; else "2" with "P" gives "16"; else "3" gives "4";
                // else "4" gives "10"; otherwise "12". For example, "5550_P2" gives "16", but any
                // serial containing 1 gives "1" for every image.
                string imageFeatureCode = "12";

                if (weightNum1.Contains("1"))
                {
                    imageFeatureCode = "1";
                }
                else if (weightNum1.Contains("2") && weightNum1.Contains("P"))
                {
                    imageFeatureCode = "16";
                }
                else if (weightNum1.Contains("3"))
                {
                    imageFeatureCode = "4";
                }
                else if (weightNum1.Contains("4"))
                {
                    imageFeatureCode = "10";
                }


                // In "url" mode the raw bytes are posted to /img/getImgUrl with the file name and
                // the recordTime string. The reply must be JSON with code 200, and its info field
                // becomes imageUrl. Empty replies, other codes and exceptions skip just that
                // image.
                if (reportMethod == "url")
                {
                    try
                    {
                        string imageUrl = this.Post(urlPrefix.TrimEnd('/') + "/img/getImgUrl", imgBytes, new Dictionary<string, object>() { { "fileName", System.IO.Path.GetFileName(pPath1) }, { "recordTime", recordTimeSql } });
                        if (string.IsNullOrEmpty(imageUrl))
                        {
                            continue;
                        }
                        JObject obj = JObject.Parse(imageUrl);
                        if (Convert.ToInt32(obj["code"]) != 200)
                        {
                            LoggerException.Trace(string.Format("图片上传报错：{0}", obj["info"]));
                            continue;
                        }
                        imageArray.Add(new UpLoadRalvolinDataModel.ImageArray
                        {
                            imageName = weightNum1 + ".jpg",
                            imageFeature = imageFeatureCode,
                            imageUrl = obj["info"].ToString(),
                        });
                        continue;
                    }
                    catch (Exception e)
                    {
                        LoggerException.Trace(string.Format("上传图片异常:{0}", e));
                        continue;
                    }

                }
                // In embed mode the file bytes are gzip-decompressed, and the UTF-8 text is used
                // directly as imageBase64. The stored jpg is therefore expected to hold
                // gzip-compressed Base64 text, not plain image bytes.
                byte[] dbt2 = GZipUtils.Decompress(imgBytes);

                string sDataIn = System.Text.Encoding.UTF8.GetString(dbt2);

                imageArray.Add(new UpLoadRalvolinDataModel.ImageArray
                {
                    imageName = weightNum1 + ".jpg",
                    imageFeature = imageFeatureCode,
                    imageBase64 = sDataIn,
                });
            }

            //获取视频
            string videoFilePath = vPath + weightNum.Substring(0, 4) + "\\" + weightNum.Substring(0, 6) + "\\" + weightNum.Substring(0, 8) + "\\";
            // Videos use the same folder layout under their own root and match the serial followed
            // by "_" and anything ending in .zip.
            if (!Directory.Exists(videoFilePath)) { return false; }
            string[] videoPaths = FileHelper.GetFiles(videoFilePath, weightNum + "_*.zip", SearchOption.TopDirectoryOnly);
            if (videoPaths == null || videoPaths.Length < 1)
            {
                return false;
            }
            foreach (var vPath1 in videoPaths)
            {
                string weightNum1 = Path.GetFileName(vPath1);
                byte[] videoBytes = StaticClass.FileToByte(vPath1);
                if (videoBytes == null)
                {
                    return false;
                }
                // In "url" mode nothing is uploaded. The entry is a streamMedia URL built from the
                // file name and the recordTime string.
                if (reportMethod == "url")
                {
                    videoArray.Add(new UpLoadRalvolinDataModel.VideoArray
                    {
                        videoName = weightNum1,
                        videoUrl = urlPrefix.TrimEnd('/') + "/monitor/device/streamMedia?fileName=" + weightNum1 + "&recordTime=" + recordTimeSql,
                    });
                    continue;
                }
                // In embed mode the zip bytes are sent whole as Base64.
                videoArray.Add(new UpLoadRalvolinDataModel.VideoArray
                {
                    videoName = weightNum1,
                    videoBase64 = Convert.ToBase64String(videoBytes),
                });
            }
            return true;
             }
            catch (Exception e)
            {
                // Exceptions, such as a short serial or an IO error, are logged and reported as
                // false.
                LoggerTrace.Trace($"文件:{weightNum} 异常:{e.Message}");
                return false;
            }
}

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        private static string GetTimeStamp()
        {
            // Current Unix time in whole seconds, taken from UTC, as text.
            return Convert.ToInt64(new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds()).ToString();
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        private static string EncodeBase64(string data)
        {
            // Encodes the text as UTF-8 and then Base64. If encoding fails, the input string is
            // returned unchanged.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            try
            {
                data = Convert.ToBase64String(bytes);
            }
            catch
            {
            }
            return data;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal. Null
            // stays null, which concatenation renders as empty.
            return value?.Replace("'", "''");
        }


        /// <summary>
        /// 发送心跳
        /// </summary>
        public void SendHeartbeatThread()
        {
            // Each call sends exactly one heartbeat on a background thread; no loop runs here, so
            // the caller decides how often.
            Thread thread = new Thread(RunHeartbeat);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void RunHeartbeat()
        {
            SendHeartbeat();
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendHeartbeat()
        {
            try
            {
                // The payload is code as indexCode plus the local time. It is Base64-encoded but,
                // unlike the upload paths, not URL-encoded.
                string data = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    {  "indexCode", code},
                    { "occurTime" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
                });
                Dictionary<string, object> keys = new Dictionary<string, object>
                {
                    { "encipherData", EncodeBase64(data) }
                };
                string text = PostHeaders(HeartbeatHttpUrl, new Dictionary<string, string> { { "token", token } }, keys, false, false, 2);
                if (UploadLog)
                {
                    LoggerTrace.Trace("心跳推送发送：" + text + "  URL:" + HeartbeatHttpUrl);
                }
                // An empty reply or a non-zero code is only logged; nothing is retried beyond
                // PostHeaders' own 2 attempts.
                if (string.IsNullOrEmpty(text))
                {
                    LoggerException.Trace("心跳推送无返回");
                    return;
                }
                else
                {
                    ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(text);
                    if (returnMsg.code != 0)
                    {
                        LoggerException.Trace(string.Format("心跳推送返回错误Code:{0},Msg:{1}", returnMsg.code, returnMsg.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerException.Trace("发送心跳错误：" + ex.Message);
            }
        }
    }
}

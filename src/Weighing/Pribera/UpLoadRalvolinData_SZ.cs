/*
 * Builds vehicle weighing records from database rows and posts them to a remote platform:
 * UpLoadData sends weigh-in records, UpLoadOutVehicleData sends exit records and SendHeartbeat
 * sends a keep-alive. Each upload reads the row, converts weights to kilograms when the unit is
 * "t", collects images and videos from folders derived from the record ID through GetImagesVideos,
 * serialises the model to JSON, Base64-encodes it as content_data and posts it with an
 * Authorization header through PostHeaders inherited from PostBase. The response code decides
 * which upload status is written back through weight_informationBLL. Configuration is read in the
 * instance constructor, but checkId, indexCode and deviceCode are static and shared by every
 * instance. The static failure counters are shared by all threads and guarded by locker and
 * locker2, and the *Thread methods run the same work on background threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Weighing.Entity;
using NLog;
using Weighing.BLL;
using System.Web;
using ArxOne.MrAdvice.Annotation;
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Runtime.Caching;
using HslCommunication;
using Weighing.Pribera;

namespace Weighing.Pribera
{
    /// <summary>
    /// Posting goes through PostHeaders and Post from PostBase; every setting except the static
    /// ones is per instance and fixed at construction.
    /// </summary>
    [Aop]
    public class UpLoadRalvolinData_SZ : PostBase
    {
        /// <summary>
        /// 上传车辆称重数据webserice地址
        /// </summary>
        private string czChSoapUrl;
        /// <summary>
        /// Endpoint for exit records posted by UpLoadOutVehicleData.
        /// </summary>
        private string czCkSoapUrl;
        /// <summary>
        /// Endpoint for the keep-alive posted by SendHeartbeat.
        /// </summary>
        private string hbDataSoapUrl;
        /// <summary>
        /// 授权id
        /// </summary>
        private string czAuthorizeId;

        /// <summary>
        /// These static values are given defaults by the static constructor, but each instance
        /// constructor overwrites checkId, indexCode and deviceCode from configuration (an empty
        /// string when the key is missing), so the last instance constructed decides them for all
        /// instances.
        /// </summary>
        private static string checkId;
        private static string indexCode;
        private static string deviceCode;
        /// <summary>
        /// uploadMode "1" makes GetImagesVideos send media to fileServerUrl and pass on URLs; any
        /// other value embeds media as Base64 in the payload.
        /// </summary>
        private static string uploadMode;
        private static string fileServerUrl;

        private string cloudImagePath;
        private string worklocalVideoDir;
        private string laneNo;
        /// <summary>
        /// Read with Convert.ToBoolean, so a missing key gives false and a value other than "True"
        /// or "False" throws while the object is being constructed.
        /// </summary>
        private bool isWriteLog; //是否输出详细的日志信息
        private string cloudImagePathCK;
        private string returnlocalVideoDir;
        /// <summary>
        /// Passed as the last argument of PostHeaders for weigh-in posts only; exit and heartbeat
        /// posts pass 2 instead.
        /// </summary>
        private int cz_RejectCacheday;
        private NLog.Logger logger_UpLoad;
        private NLog.Logger logger_UpLoadExCp;
        /// <summary>
        /// locker guards upload_err_count (weigh-in) and locker2 guards upload_err_count2 (exit);
        /// the counters are static, so they count consecutive media failures across all records and
        /// instances, not per record.
        /// </summary>
        private static object locker;
        private static object locker2;
        private static int upload_err_count;//上传失败计数器
        private static int upload_err_count2;//上传失败计数器

        /// <summary>
        /// indexCode is built from the default checkId here; both are later replaced by the
        /// instance constructor.
        /// </summary>
        static UpLoadRalvolinData_SZ()
        {
            checkId = "440300004285";//过磅站
            indexCode = checkId + "000318000026";
            deviceCode = "023";
            uploadMode = "0";
            fileServerUrl = string.Empty;
            locker = new object();
            locker2 = new object();
            upload_err_count = 0;
            upload_err_count2 = 0;//上传失败计数器
        }

        /// <summary>
        /// Every setting is trimmed and a missing key becomes an empty string, so a missing URL is
        /// only noticed when a post is attempted.
        /// </summary>
        public  UpLoadRalvolinData_SZ()
        {
            this.isWriteLog = Convert.ToBoolean(ConfigHelper.GetAppConfig("IsWriteInfo"));
            // 获取配置文件中的数据
            this.czChSoapUrl = (ConfigHelper.GetAppConfig("CzChSoapUrl") ?? "").Trim();
            this.czCkSoapUrl = (ConfigHelper.GetAppConfig("CzCkSoapUrl") ?? "").Trim();
            this.hbDataSoapUrl = (ConfigHelper.GetAppConfig("HbDataSoapUrl") ?? "").Trim();

            this.czAuthorizeId = (ConfigHelper.GetAppConfig("CzAuthorizeId") ?? "").Trim();

            this.cloudImagePath = (ConfigHelper.GetAppConfig("CloudImagePath") ?? "").Trim();
            this.worklocalVideoDir = (ConfigHelper.GetAppConfig("WorkLocalVideoDir") ?? "").Trim();
            this.laneNo = (ConfigHelper.GetAppConfig("LaneNo") ?? "").Trim();
            this.cloudImagePathCK = (ConfigHelper.GetAppConfig("CloudImagePathCK") ?? "").Trim();
            this.returnlocalVideoDir = (ConfigHelper.GetAppConfig("ReturnLocalVideoDir") ?? "").Trim();

            deviceCode = (ConfigHelper.GetAppConfig("DeviceCode") ?? "").Trim();
            indexCode = (ConfigHelper.GetAppConfig("IndexCode") ?? "").Trim();
            checkId = (ConfigHelper.GetAppConfig("BoundCode") ?? "").Trim();

            // A positive value is used as is, the literal "0" gives 0, and anything else gives 30;
            // for example "7" gives 7, "0" gives 0, and "" or "-5" gives 30.
            this.cz_RejectCacheday = ConvertHelper.GetInt(ConfigHelper.GetAppConfig("CzRejectCacheday")) > 0 ? ConvertHelper.GetInt(ConfigHelper.GetAppConfig("CzRejectCacheday")) : (ConfigHelper.GetAppConfig("CzRejectCacheday") == "0" ? 0 : 30);

            logger_UpLoad = LogManager.GetLogger("UpLoad");
            logger_UpLoadExCp = LogManager.GetLogger("UpLoadExCp");
        }

        /// <summary>
        /// 上传过磅数据(多线程执行)
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(DataRow dr)
        {
            // The bool result of UpLoadData is discarded; the caller gets no signal of success or
            // completion.
            Thread thread = new Thread(delegate ()
            {
                this.UpLoadData(dr);
            });
            thread.IsBackground = true;
            thread.Start();
        }


        /// <summary>
        /// 上传过磅数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool UpLoadData(DataRow dr)
        {
            // 称重ID
            var weightId = ConvertHelper.GetString(dr["WEIGHING_NUM"]);
            //生产日期
            var measureDate = ConvertHelper.GetDateTime(dr["CKDATE"]);
            // 单据号码
            var careful = ConvertHelper.GetString(dr["CAREFUL"]);
            // An empty waybill number is replaced by a fixed placeholder text so the payload never
            // carries an empty goodsType.
            careful = string.IsNullOrEmpty(careful) ? "无运单" : careful;
            // 车牌号
            var plateNum = ConvertHelper.GetString(dr["PLATE_NUM1"]);
            // A missing plate is replaced by a fixed placeholder plate so the platform still
            // receives a value.
            plateNum = !string.IsNullOrEmpty(plateNum) ? plateNum : "京A66666";
            // 车牌颜色
            var plateColor = ConvertHelper.GetString(dr["PLATECOLOR1"]);
            // The default text is passed to EnumHelper below, which maps it to the PlateColor
            // value sent.
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "大型货车";
            // 车辆类型
            var ckTypeS = ConvertHelper.GetInt(ConvertHelper.GetString(dr["TYPE_ID"]).Replace("轴",string.Empty));
            // Only 5 or 6 axles give "2B"; every other count, including an unparsed value, keeps
            // "2A".
            var vehicleType = "2A";
            if (ckTypeS == 5 || ckTypeS == 6)
            {
                vehicleType = "2B";
            }
            else if (ckTypeS == 3 || ckTypeS == 4)
            {
                vehicleType = "2A";
            }
            else if (ckTypeS == 2)
            {
                vehicleType = "2A";
            }
            // 实测重量
            var sxZz = ConvertHelper.GetDouble(dr["RESULTWEIGHT"]);
            // 车辆核定载质量
            var zkTon = ConvertHelper.GetDouble(dr["DUNWEIGHT"]);
            // 超限量
            var cxWeight = ConvertHelper.GetDouble(dr["OVERWEIGHT"]);
            // 载货率
            var zhd = ConvertHelper.GetDouble(dr["FLOWWEIGHT"]);
            // 超限率限值
            var limitRate = ConvertHelper.GetDouble(dr["LIMITRATE"]);
            // 轮胎数
            int tyreNums = dr["TYRENUMS"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["TYRENUMS"]);
            // 是否超限
            int cxz = zhd > limitRate ? 1 : 0;
            // Formatted with four decimals in the current culture before any unit conversion, for
            // example 1.2 becomes "1.2000"; the rates are ratios, so they are not scaled below.
            string loadRate = zhd.ToString("f4");
            // A unit of "t" (case and surrounding spaces ignored) multiplies the three weights by
            // 1000, for example 49.5 becomes 49500; any other unit leaves them unchanged.
            if (ConvertHelper.GetString(dr["WEIGHTUNIT"]).Trim().ToLower() == "t")
            {
                sxZz *= 1000;
                zkTon *= 1000;
                cxWeight *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // ptype "00" marks weigh-in media for the file server; a false result or an empty
                // image or video list are all treated as the same failure.
                if (!GetImagesVideos(weightId, this.cloudImagePath, this.worklocalVideoDir, "00", ref imageArray, ref videoArray)
                    || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (locker)
                    {
                        upload_err_count++;
                        // The first three consecutive failures only return false; from the fourth
                        // onward, each failing record is given status 4, until a record with media
                        // resets the counter.
                        if (upload_err_count > 3)
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(weightId, 4, string.Empty);
                        }
                    }

                    return false;
                }
                else
                {
                    lock (locker)
                    {
                        upload_err_count = 0;
                    }
                }

                // Status 2 is written before posting, so a record that fails later without another
                // status update stays at 2, which the log text below calls pending.
                weight_informationBLL.Instance.UpdateZCStatus(weightId, 2, string.Empty);

                // Unix seconds, stored with the status when the platform accepts the record.
                var wordId = GetWordId();

                // dataId is deviceCode followed by the weighing ID; laneNo is left-padded to two
                // characters, so "3" becomes "03" and longer values stay as they are.
                UpLoadRalvolinDataModel.VehicleData jsonObj = new UpLoadRalvolinDataModel.VehicleData()
                {
                    dataId = deviceCode + weightId,
                    checkId = checkId,
                    indexCode = indexCode,
                    checkTime = measureDate,
                    goodsType = careful,
                    plateNo = plateNum,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 1,
                    vehicleColor = "白色",
                    vehicleType = vehicleType,
                    vehicleBrand = "大型货车",
                    laneNo = laneNo.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = ckTypeS,
                    axleModel = "直辆",
                    tyreNums = tyreNums,
                    limitWeight = zkTon,
                    vehicleWeight = sxZz,
                    isOverWeight = cxz,
                    overWeight = cxWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                // GzipEncode only turns the UTF-8 JSON into Base64; the encoded string is stored
                // in dic before the media lists are removed below.
                string egizp = GzipEncode(Json.ToJson(jsonObj, "yyyy-MM-dd HH:mm:ss"));

                Dictionary<string, object> dic = new Dictionary<string, object>
                {
                    { "content_data",egizp }
                };

                // The counts are taken and the lists set to null so the logged JSON leaves out the
                // large media data; the posted body is unaffected because it was already encoded.
                var imageCount = jsonObj.imageArray.Count;
                var videoCount = jsonObj.videoArray.Count;
                jsonObj.imageArray = null;
                jsonObj.videoArray = null;
                var isStr = Json.ToJson(jsonObj, "yyyy-MM-dd HH:mm:ss");

                if (Options.IsWritePriberaBase64Log)
                {
                    // The authorization value is masked in this log line; only the encoded request
                    // body is written.
                    LogHelper.Write(weightId, string.Format("授权密钥[{0}]\r\n请求入参[{1}]", "******", dic["content_data"]), true);
                }
                if (this.isWriteLog)
                {
                    logger_UpLoad.Trace(string.Format("称重数据[{0}]上传地址[{1}]\r\n请求入参[{2}]，图片数量[{3}]，视频数量[{4}]", weightId, this.czChSoapUrl, isStr, imageCount, videoCount));
                }
                var authorizeId = this.czAuthorizeId;
                // The authorization value is URL-encoded only when Options.CzAuthorizeIdEnCode is
                // set.
                if (Options.CzAuthorizeIdEnCode)
                {
                    authorizeId = System.Web.HttpUtility.UrlEncode(this.czAuthorizeId, Encoding.UTF8);
                }
                // The response text is parsed below; an empty or null response falls through to
                // status 2.
                var callBackMessage1 = PostHeaders(this.czChSoapUrl, new Dictionary<string, string>() { { "Authorization", authorizeId } }, dic, false, false, this.cz_RejectCacheday);
                if (this.isWriteLog)
                {
                    logger_UpLoad.Trace("称重数据[" + weightId + "]\r\n返回地址[" + this.czChSoapUrl + "]\r\n返回结果[" + callBackMessage1);
                }
                if (!string.IsNullOrEmpty(callBackMessage1))
                {
                    var retObj = Json.ToObject<ReturnMsg>(callBackMessage1);

                    // Code 0, or code 500 whose message contains "Duplicate entry", means the
                    // platform already holds or has just taken the record.
                    if (retObj.code == 0 || (retObj.code == 500 && retObj.msg.Contains("Duplicate entry")))
                    {
                        int uploadState = 0;

                        switch (retObj.code)
                        {
                            case 0:
                                logger_UpLoad.Trace(string.Format("称重数据[{0}]上传成功！运管平台返回成功状态码[{1}]", weightId, retObj.code));
                                uploadState = 1;
                                break;
                            case 500:
                                logger_UpLoad.Trace("称重数据[" + weightId + "]上传成功！运管平台返回状态[" + retObj.msg);
                                // A duplicate within ten minutes of the measurement time gets
                                // status 2, later ones get 4; for example, measured at 10:00, a
                                // reply at 10:05 gives 2 and one at 10:15 gives 4.
                                uploadState = measureDate.AddMinutes(10) > DateTime.Now ? 2 : 4;
                                break;
                        }

                        // Success is reported only if the status update reports more than zero;
                        // otherwise the record stays at the status written earlier.
                        if (weight_informationBLL.Instance.UpdateZCStatus(weightId, uploadState, wordId) > 0)
                        {
                            return true;
                        }

                        logger_UpLoad.Trace("称重数据[" + weightId + "]上传成功,数据更改状态异常！");
                        return false;
                    }

                    // A reply whose message contains the platform's success text is treated as
                    // accepted even though its code is not 0 or a duplicate.
                    if (retObj.msg.Contains("称重数据上传成功"))
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(weightId, 1, string.Empty);
                        this.logger_UpLoad.Trace("运管平台返回相同记录消息！");

                        return true;
                    }

                    logger_UpLoad.Trace(string.Format("称重数据[{0}]上传失败,运管平台返回状态：[{1}]，消息：[{2}]", weightId, retObj.code, retObj.msg));

                    // Only positive codes set status 3 with the platform message; zero and
                    // negative codes that reach this point leave status 2 in place.
                    if (retObj.code > 0)
                    {
                        weight_informationBLL.Instance.SetZcUploadState(weightId, 3, retObj?.msg);

                        logger_UpLoad.Trace("称重数据[" + weightId + "]的状态更改为[3-禁止上传]成功！");
                    }

                    return false;
                }

                // An empty response puts the record back to status 2 so it can be tried again.
                weight_informationBLL.Instance.UpdateZCStatus(weightId, 2, string.Empty);

                logger_UpLoad.Trace("称重数据[" + weightId + "]上传返回数据为空，状态更改为[2-待上传]！");
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the record keeps the last status written, normally
                // 2.
                logger_UpLoad.Trace("称重数据[" + weightId + "]上传失败！" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 上传出厂数据(多线程执行)
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            Thread thread = new Thread(delegate ()
            {
                this.UpLoadOutVehicleData(dr);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 上传出厂数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool UpLoadOutVehicleData(DataRow dr)
        {
            // Exit records are keyed by OUTID; a row without one is skipped before the failure
            // counter is touched.
            var weightId = ConvertHelper.GetString(dr["OUTID"]);
            if (string.IsNullOrEmpty(weightId))
            {
                return false;
            }

            //完整出厂时间
            var returnTime = ConvertHelper.GetDateTime(dr["OUTTIME"]);

            ConvertHelper.GetString(dr["PLATE_NUM"]);

            // 上磅数据ID
            var upweightId = ConvertHelper.GetString(dr["WEIGHING_NUM"]);

            // 上磅业务时间（完整）
            var upTimepoint = ConvertHelper.GetDateTime(dr["CKDATE"]);

            // 进场时间
            var inTime = ConvertHelper.GetDateTime(dr["INTIME"]);

            var overTimeSpan = returnTime.Subtract(inTime);

            // Stay time is the whole minutes between entry and exit, floored; a missing entry time
            // (DateTime.MinValue) gives 0. For example, entry 08:00:00 and exit 08:31:40 give 31.
            var overMinute = inTime == DateTime.MinValue ? 0 : ConvertHelper.GetInt(Math.Floor(overTimeSpan.TotalMinutes)); //去除小数部分
            // Only more than 30 minutes counts as overtime, so exactly 30 gives 0.
            int isOverTime = (overMinute > 30) ? 1 : 0;

            // 单据号码
            var careful = ConvertHelper.GetString(dr["CAREFUL"]);
            careful = string.IsNullOrEmpty(careful) ? "无运单" : careful;

            // 上磅车牌号
            var upPlateNum = ConvertHelper.GetString(dr["PLATE_NUM1"]);
            // A different placeholder plate from the weigh-in path; the same value fills both
            // outPlateNo and plateNo.
            upPlateNum = !string.IsNullOrEmpty(upPlateNum) ? upPlateNum : "京A88888";

            // 车牌颜色
            var plateColor = ConvertHelper.GetString(dr["PLATECOLOR1"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "大型货车";

            // 车辆类型
            var ckTypeS = ConvertHelper.GetInt(ConvertHelper.GetString(dr["TYPE_ID"]).Replace("轴", string.Empty));
            var vehicleType = "2A";
            if (ckTypeS == 5 || ckTypeS == 6)
            {
                vehicleType = "2B";
            }
            else if (ckTypeS == 3 || ckTypeS == 4)
            {
                vehicleType = "2A";
            }
            else if (ckTypeS == 2)
            {
                vehicleType = "2A";
            }

            // 实测重量
            var sxZz = ConvertHelper.GetDouble(dr["RESULTWEIGHT"]);

            // 车辆核定载质量
            var zkTon = ConvertHelper.GetDouble(dr["DUNWEIGHT"]);

            // 超限量
            var cxWeight = ConvertHelper.GetDouble(dr["OVERWEIGHT"]);

            // 载货率
            var zhd = ConvertHelper.GetDouble(dr["FLOWWEIGHT"]);

            // 超限率限值
            var limitRate = ConvertHelper.GetDouble(dr["LIMITRATE"]);

            // 轮胎数
            int tyreNums = dr["TYRENUMS"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["TYRENUMS"]);

            // 是否超限
            int cxz = zhd > limitRate ? 1 : 0;

            string loadRate = zhd.ToString("f4");

            if (ConvertHelper.GetString(dr["WEIGHTUNIT"]).Trim().ToLower() == "t")
            {
                sxZz *= 1000;
                zkTon *= 1000;
                cxWeight *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Exit media come from the exit image and video folders, keyed by OUTID, with
                // ptype "50".
                if (!GetImagesVideos(weightId, this.cloudImagePathCK, this.returnlocalVideoDir, "50", ref imageArray, ref videoArray)
                    || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (locker2)
                    {
                        upload_err_count2++;
                        if (upload_err_count2 > 3)
                        {
                            // From the fourth consecutive failure onward, the exit record gets
                            // status 4, unless it is already 3, which is kept; T_SCALE_DATA rows
                            // are matched by DLR_ID, which holds the OUTID.
                            var strUpdate = "UPDATE T_SCALE_DATA SET PRIBERA_STATUS=(CASE WHEN PRIBERA_STATUS=3 THEN 3 ELSE 4 END),PRIBERA_UPLOAD_MSG='状态为已过磅或图片或视频上传失败',PRIBERA_TIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE DLR_ID = '" + weightId + "'";

                            weight_informationBLL.Instance.Execute(strUpdate);
                        }
                    }

                    return false;
                }
                else
                {
                    lock (locker2)
                    {
                        upload_err_count2 = 0;
                    }
                }

                // Assigning PRIBERA_STATUS to itself leaves the status unchanged; only the message
                // and time are rewritten before posting.
                var strUp = "UPDATE T_SCALE_DATA SET PRIBERA_STATUS= PRIBERA_STATUS,PRIBERA_UPLOAD_MSG='状态为已过磅或图片或视频上传失败',PRIBERA_TIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE DLR_ID = '" + weightId + "'";

                weight_informationBLL.Instance.Execute(strUp);

                var wordId = GetWordId();

                UpLoadRalvolinDataModel.OutVehicleData jsonObj = new UpLoadRalvolinDataModel.OutVehicleData()
                {
                    dataId = deviceCode + weightId,
                    checkId = checkId,
                    indexCode = indexCode,
                    outPlateNo = upPlateNum,
                    isOverTime = isOverTime,
                    costTime = overMinute,
                    outTime = returnTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId= deviceCode + upweightId,
                    checkTime = upTimepoint,
                    goodsType = careful,
                    plateNo = upPlateNum,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 1,
                    vehicleColor = "白色",
                    vehicleType = vehicleType,
                    vehicleBrand = "大型货车",
                    laneNo = laneNo.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = ckTypeS,
                    axleModel = "直辆",
                    tyreNums = tyreNums,
                    limitWeight = zkTon,
                    vehicleWeight = sxZz,
                    isOverWeight = cxz,
                    overWeight = cxWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                // Date fields are written in the same format the weigh-in payload uses.
                var jsonStr = Json.ToJson(jsonObj, "yyyy-MM-dd HH:mm:ss");

                Dictionary<string, object> dic = new Dictionary<string, object>
                {
                    { "content_data",GzipEncode(jsonStr) }
                };

                var imageCount = jsonObj.imageArray.Count;
                var videoCount = jsonObj.videoArray.Count;
                jsonObj.imageArray = null;
                jsonObj.videoArray = null;
                var isStr = Json.ToJson(jsonObj, "yyyy-MM-dd HH:mm:ss");

                if (this.isWriteLog)
                {
                    logger_UpLoad.Trace(string.Format("出场称重数据[{0}]上传地址[{1}]\r\n请求入参[{2}]，图片数量[{3}]，视频数量[{4}]", weightId, this.czCkSoapUrl, isStr, imageCount, videoCount));
                }
                var authorizeId = this.czAuthorizeId;
                if (Options.CzAuthorizeIdEnCode)
                {
                    authorizeId = System.Web.HttpUtility.UrlEncode(this.czAuthorizeId, Encoding.UTF8);
                }
                // Exit posts pass a fixed 2 as the last argument instead of cz_RejectCacheday.
                var callBackMessage1 = PostHeaders(this.czCkSoapUrl, new Dictionary<string, string>() { { "Authorization", authorizeId } }, dic, false, false, 2);
                if (this.isWriteLog)
                {
                    logger_UpLoad.Trace("出场称重数据返回地址[" + this.czCkSoapUrl + "]\r\n返回结果[" + callBackMessage1);
                }
                if (!string.IsNullOrEmpty(callBackMessage1))
                {
                    var retObj = Json.ToObject<ReturnMsg>(callBackMessage1);

                    // Four replies are accepted: code 0, code 110002, code 110003 whose message
                    // contains the given text, and code 500 whose message contains "Duplicate
                    // entry".
                    if (retObj.code == 0 || retObj.code == 110002 || (retObj.code == 110003 && retObj.msg.Contains("不存在")) || (retObj.code == 500 && retObj.msg.Contains("Duplicate entry")))
                    {
                        int uploadState = 0;

                        // Code 0 and the two 110xxx codes give status 1, and a duplicate gives
                        // status 4.
                        switch (retObj.code)
                        {
                            case 0:
                                logger_UpLoad.Trace("出场称重数据[" + weightId + "]上传成功！");
                                uploadState = 1;
                                break;
                            case 500:
                                logger_UpLoad.Trace("出场称重数据[" + weightId + "]上传失败！运管平台返回状态[" + retObj.msg);
                                uploadState = 4;
                                break;
                            default:
                                if (retObj.code == 110002 || retObj.code == 110003)
                                {
                                    uploadState = 1;
                                    logger_UpLoad.Trace("出场称重数据[" + weightId + "]上传失败！运管平台返回状态[" + retObj.msg);
                                }

                                break;
                        }

                        // One command updates both tables: {0} is wordId, {1} the status, {2} and
                        // {3} the current time, {4} the OUTID, matched against DLR_ID and also
                        // against WEIGHING_NUM in T_WEIGHT_INFORMATION.
                        var cmdTxt = string.Format(@"update  T_SCALE_DATA set PRIBERA_STATUS={1},PRIBERA_UPLOAD_MSG='{0}',PRIBERA_TIME='{2}' where DLR_ID = '{4}' 
update  T_WEIGHT_INFORMATION set UPLOADTYQZSTATE = {1},UPLOADTYQZMSG='{0}',UPLOADTYQZEIGHTTIME = '{3}' where WEIGHING_NUM = '{4}'", wordId, uploadState, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), weightId);
                        logger_UpLoad.Trace("[出场管理相关称重信息程序]-更新上传状态！" + cmdTxt);

                        // The follow-up remark update runs only when Execute reports a positive
                        // result for the status update.
                        if (weight_informationBLL.Instance.Execute(cmdTxt) > 0)
                        {
                            // For every accepted reply except a duplicate, the linked weigh-in row
                            // (matched by OUTID and its own WEIGHING_NUM) has its remark advanced,
                            // but only if it still holds the earlier remark value.
                            if (retObj.code != 500)
                            {
                                cmdTxt = "UPDATE T_WEIGHT_INFORMATION SET remark1='已过上传过磅信息' WHERE remark1='已过磅信息' AND OUTID='" + weightId + "' AND WEIGHING_NUM='" + upweightId + "'";
                                logger_UpLoad.Trace("[出场管理相关称重信息程序]-已过上传过磅信息！" + cmdTxt);
                                weight_informationBLL.Instance.Execute(cmdTxt);
                            }

                            return true;
                        }

                        // The platform accepted the record but the status update reported nothing,
                        // so the method falls through to return false.
                        logger_UpLoadExCp.Trace("出场称重数据上传成功,数据更改状态异常！" + weightId);
                    }
                    else
                    {
                        // A rejected exit record is only logged; its status is not changed, unlike
                        // the weigh-in path, which sets status 3.
                        logger_UpLoad.Trace(string.Format("出场称重数据[{0}]上传失败！运管平台返回状态[{1}]，消息[{2}]", weightId, retObj?.code, retObj?.msg));
                        logger_UpLoadExCp.Trace(string.Format("出场称重数据[{0}]上传失败！状态码[{1}]，消息[{2}]", weightId, retObj.code, retObj.msg));
                    }
                }
                else
                {
                    // An empty response leaves the status as it is and refreshes the message and
                    // time only when the stored time is earlier than now.
                    var cmdTxt = "UPDATE T_SCALE_DATA SET PRIBERA_STATUS= PRIBERA_STATUS,PRIBERA_UPLOAD_MSG='状态为已过磅或图片或视频上传失败',PRIBERA_TIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE PRIBERA_TIME<'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' AND DLR_ID = '" + weightId + "'";
                    weight_informationBLL.Instance.Execute(cmdTxt);
                    logger_UpLoad.Trace("出场称重数据[" + weightId + "]上传返回状态为null！");
                }
            }
            catch (Exception ex)
            {
                logger_UpLoad.Trace("出场称重数据[" + weightId + "]上传失败！报错信息=" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 上传心跳(多线程执行)
        /// </summary>
        public void SendHeartbeatThread()
        {
            Thread thread = new Thread(delegate ()
            {
                this.SendHeartbeat();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 上传心跳
        /// </summary>
        public void SendHeartbeat()
        {
            try
            {
                // machineId is the shared static indexCode; sendTime is local time.
                var data_str = Json.ToJson(new Dictionary<string, object>()
                {
                    { "machineId",$"{indexCode}"},
                    {"sendTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                }, "yyyy-MM-dd HH:mm:ss");

                Dictionary<string, object> dic = new Dictionary<string, object>
                {
                    { "content_data",GzipEncode(data_str) }
                };

                // The heartbeat always sends the raw authorization value; the URL-encoding option
                // is not applied here.
                var callBackMessage1 = PostHeaders(this.hbDataSoapUrl, new Dictionary<string, string>() { { "Authorization", this.czAuthorizeId } }, dic,false,false,2);
                if (this.isWriteLog)
                {
                    logger_UpLoad.Trace("发送心跳返回结果[" + callBackMessage1 + "]\r\n返回地址[" + this.hbDataSoapUrl);
                }
                if (string.IsNullOrEmpty(callBackMessage1))
                {
                    this.logger_UpLoadExCp.Trace("发送心跳返回数据为空！");
                    return;
                }

                var retObj = Json.ToObject<ReturnMsg>(callBackMessage1);

                // A non-zero code is only logged; the heartbeat is not retried.
                if (retObj.code != 0)
                {
                    this.logger_UpLoadExCp.Trace(string.Format("发送心跳失败！运管平台返回code:[{0}],content:[{1}]", retObj.code, retObj.msg));
                }
            }
            catch (Exception ex)
            {
                logger_UpLoadExCp.Trace("发送心跳失败" + ex.Message);
            }
        }

        /// <summary>
        /// Produces Base64 of the UTF-8 bytes with no compression, for example "ab" becomes "YWI=";
        /// if encoding throws, the original text is returned, and a null input throws from GetBytes
        /// before the try.
        /// </summary>
        private static string GzipEncode(string decode_string)
        {
            byte[] s = Encoding.UTF8.GetBytes(decode_string);
            try
            {
                decode_string = Convert.ToBase64String(s);
            }
            catch { }

            return decode_string;
        }


        /// <summary>
        /// 获取图片和视频文件数据
        /// </summary>
        /// <returns></returns>
        private bool GetImagesVideos(string weightId, string cloudImagePath, string localVideoDir, string ptype, ref List<UpLoadRalvolinDataModel.ImageArray> imageArray, ref List<UpLoadRalvolinDataModel.VideoArray> videoArray)
        {
            try
            {
                if (string.IsNullOrEmpty(weightId))
                {
                    logger_UpLoad.Trace($"获取称重(图片、视频)出错：缺称重ID为[{weightId}]的数据！");

                    return false;
                }

                // Media folders are nested by prefixes of the ID, for example ID "ABCDEFGH99"
                // gives base\ABCD\ABCDEF\ABCDEFGH\; the base path is joined as is, so it must end
                // with a separator, and an ID shorter than eight characters throws inside the try
                // and gives false.
                string _search_folder = string.Format("{0}{1}{2}{3}{2}{4}{2}{5}", cloudImagePath, weightId.Substring(0, 4), "\\", weightId.Substring(0, 6), weightId.Substring(0, 8), "\\");

                if (!Directory.Exists(_search_folder))
                {
                    return false;
                };

                //检索特定文件(CH_xxx-1.jpg，CH_xxx-2.jpg，CH_xxx-3.jpg)，返回一个目录和文件名的数组
                var filenames2 = FileHelper.GetFiles(_search_folder, $"{weightId}-*.jpg", SearchOption.TopDirectoryOnly);

                // Images must be named with the ID, a hyphen and any suffix, ending in .jpg,
                // directly inside the folder.
                if (filenames2 == null || filenames2.Length < 1)
                {
                    return false;
                }

                //检索的文件全路径
                foreach (string tmpFile in filenames2)
                {
                    string tmpFile_Name = Path.GetFileNameWithoutExtension(tmpFile);
                    // A single unreadable image ends the whole lookup with false, even if images
                    // were already added.
                    byte[] fileByte = StaticClass.FileToByte(tmpFile);
                    if (fileByte == null)
                    {
                        return false;
                    }

                    // The camera value is picked from substrings of the file name, checked in
                    // order with the first match winning; "06" also needs "02", no match keeps the
                    // default, and since the name contains the ID, the ID's own digits can cause a
                    // match.
                    var cameraMac = "90-2E-16-1B-BA-77";
                    if (tmpFile_Name.Contains("03"))
                    {
                        cameraMac = "90-2E-16-1B-BA-77";
                    }
                    else if (tmpFile_Name.Contains("06") && tmpFile_Name.Contains("02"))
                    {
                        cameraMac = "90-2E-16-1B-B9-8F";
                    }
                    else if (tmpFile_Name.Contains("05"))
                    {
                        cameraMac = "90-2E-16-1B-BA-2E";
                    }
                    else if (tmpFile_Name.Contains("08"))
                    {
                        cameraMac = "90-2E-16-1B-D8-1D";
                    }

                    // In file-server mode each image is posted with its name and ptype, and a code
                    // of 200 returns its URL in msg; an empty reply, a different code or an
                    // exception skips only that image, so the list can end up empty.
                    if (uploadMode == "1")
                    {
                        try
                        {
                            var uploadResult = this.Post(fileServerUrl.TrimEnd('/') + "/file/upload", fileByte, new Dictionary<string, object>()
                            {
                                { "fileName", Path.GetFileName(tmpFile) },
                                { "ptype", ptype }
                            });
                            if (string.IsNullOrEmpty(uploadResult))
                            {
                                continue;
                            }

                            var uploadRet = Json.ToObject<ReturnMsg>(uploadResult);
                            if (uploadRet.code != 200)
                            {
                                logger_UpLoadExCp.Trace("上传图片到文件服务器失败：" + uploadRet.msg);
                                continue;
                            }

                            imageArray.Add(
                                new UpLoadRalvolinDataModel.ImageArray()
                                {
                                    imageName = tmpFile_Name + ".jpg",
                                    imageFeature = cameraMac,
                                    imageUrl = uploadRet.msg
                                }
                             );
                            continue;
                        }
                        catch (Exception ex)
                        {
                            logger_UpLoadExCp.Trace(string.Format("上传图片到文件服务器出错：{0}", ex));
                            continue;
                        }
                    }

                    // In embedded mode the stored file is treated as GZip data whose decompressed
                    // bytes are UTF-8 Base64 text, and that text is sent as is.
                    byte[] imageData = GZipUtils.Decompress(fileByte);
                    string imageBase64 = Encoding.UTF8.GetString(imageData);
                    imageArray.Add(
                        new UpLoadRalvolinDataModel.ImageArray()
                        {
                            imageName = tmpFile_Name + ".jpg",
                            imageFeature = cameraMac,
                            imageBase64 = imageBase64
                        }
                     );
                }

                // Videos use the same nested layout under their own base folder; the pattern has
                // no hyphen, so any .mp4 whose name starts with the ID matches.
                string _video_folder = string.Format("{0}{1}{2}{3}{2}{4}{2}{5}", localVideoDir, weightId.Substring(0, 4), "\\", weightId.Substring(0, 6), weightId.Substring(0, 8), "\\");

                if (!Directory.Exists(_video_folder))
                {
                    return false;
                }

                //检索特定文件，返回一个目录和文件名的数组
                var filenames3 = FileHelper.GetFiles(_video_folder, $"{weightId}*.mp4", SearchOption.TopDirectoryOnly);

                if (filenames3 == null || filenames3.Length < 1)
                {
                    return false;
                }
                //检索的文件全路径
                foreach (string tmpFile in filenames3)
                {
                    var tmpFile_Name = Path.GetFileName(tmpFile);

                    byte[] fileByte = StaticClass.FileToByte(tmpFile);
                    if (fileByte == null)
                    {
                        return false;
                    }

                    // In file-server mode the video URL is built from the name and ptype without
                    // any upload, but the file is still read and must be readable.
                    if (uploadMode == "1")
                    {
                        videoArray.Add(
                            new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = tmpFile_Name,
                                videoUrl = fileServerUrl.TrimEnd('/') + "/file/video/" + tmpFile_Name + "?ptype=" + ptype
                            }
                         );
                    }
                    else
                    {
                        // Videos are Base64-encoded straight from the file bytes, with no
                        // decompression step as for images.
                        videoArray.Add(
                            new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = tmpFile_Name,
                                videoBase64 = Convert.ToBase64String(fileByte)
                            }
                         );
                    }
                }

                // True means both folders held matching files and were read; in file-server mode
                // the image list can still be empty, which the callers check separately.
                return true;
            }
            catch (Exception ex)
            {
                logger_UpLoad.Trace($"获取称重图片出错：ID为[{weightId}]过磅数据获取出错--" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取称重记录文书ID
        /// </summary>
        /// <returns></returns>
        private static string GetWordId()
        {
            // Whole Unix seconds in UTC, so two calls within the same second return the same ID.
            return Convert.ToInt64(new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds()).ToString();
        }
    }
}

/*
 * Sends weighbridge records to an emergency platform over HTTP as entry and exit messages, and
 * posts a camera-status heartbeat, by overriding hooks of UpLoadRalvolinData. Each upload reads
 * one DataRow, fills blanks with defaults, scales weights when the unit is tonnes, and requires at
 * least one image and one video from GetImageVideo. It then serialises a model to JSON,
 * Base64-encodes it and posts it with the authorize id. The outcome is written back to
 * WeightInformation: entry rows through Upload, exit rows through EfUpload, plus extra flags when
 * the platform accepts. Static fail counters, guarded by static locks, are shared by all instances
 * and count consecutive rows without media.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.Comm;
using Weighing.Pribera;
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Security.Cryptography;
using MQTTnet;
using System.Collections.Concurrent;
using ArxOne.MrAdvice.Annotation;
using ArxOne.MrAdvice.Advice;

using UpLoadEnum = Weighing.Pribera.UpLoadEnum;
using System.Diagnostics;

namespace Weighing.Pribera
{
   /// <summary>
   /// Only the three URLs and two loggers live here; the ids, prefix, paths, timeout, Post and
   /// EncodeBase64 it uses are inherited.
   /// </summary>
   [Aop]
   public class UpLoadZhytzcData : UpLoadRalvolinData
   {
       /// <summary>
       /// Starts empty and is passed to Post as it stands, so it has to be assigned before the
       /// matching upload or heartbeat runs.
       /// </summary>
       protected string _inVehicleUrl = "";
       protected string _outVehicleUrl = "";
       protected string _monitorHeartbeatUrl = "";

       /// <summary>
       /// Start null; logTrace is used on every upload path and logError by the heartbeat and exit
       /// failures, so both need assigning before use.
       /// </summary>
       protected NLog.Logger logTrace = null;
       protected NLog.Logger logError = null;

       public UpLoadZhytzcData()
       {
          
       }

       /// <summary>
       /// Entry hook: returns true only when the platform accepted the record and the follow-up
       /// flag update touched at least one row.
       /// </summary>
       protected override bool UpLoadData(DataRow dr)
       {
            return UpLoadEnterData(dr);
        }


       /// <summary>
       /// Exit hook: returns true only when the platform accepted the exit record and the flag
       /// update touched at least one row.
       /// </summary>
       protected override bool UpLoadOutVehicleData(DataRow dr)
       {
            return UpLoadOutData(dr);
       }

       /// <summary>
       /// Posts indexCode and the current local time, then only logs the reply; every exception is
       /// caught, so a failed heartbeat never reaches the caller.
       /// </summary>
       protected override void SendHeartbeat()
       {
            try
            {
                string dataStr = JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    { "indexCode", _indexCode},
                    { "monitorTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
                });

                // Unlike the vehicle uploads, these values are not URL-encoded before Post, and
                // this call uses the five-argument overload with an object-valued dictionary.
                Dictionary<string, object> parameters = new Dictionary<string, object>()
                    {
                        {"authorizeId", _authorizeId},
                        { "dataStr", EncodeBase64(dataStr)},
                    };

                string retData = this.Post(_monitorHeartbeatUrl, string.Empty, parameters, false, false);

                if(_isWritePriberaLog)
                    logTrace.Trace("客户端发送监控摄像头状态的数据：" + retData + "，发送地址：" + _monitorHeartbeatUrl);

                // An empty reply is logged and ends the heartbeat; there is no retry.
                if (string.IsNullOrEmpty(retData))
                {
                    logError.Trace("从应急平台接收到的返回值是NULL");
                    return;
                }

                // The heartbeat reply uses ReturnMsg with code and msg, where 0 means accepted;
                // any other code is only logged.
                ReturnMsg retMsg = JsonConvert.DeserializeObject<ReturnMsg>(retData);
                if (retMsg.code != 0)
                    logError.Trace(string.Format("从应急平台接收到的心跳返回值错误，错误编号为：{0}，错误消息：{1}", retMsg.code, retMsg.msg));
            }
            catch (Exception ex)
            {
                logError.Trace("客户端发送监控摄像头状态的数据异常：" + ex.Message);
            }
       }
        /// <summary>
        /// Static, so one lock per direction is shared by every instance and thread that runs these
        /// uploads.
        /// </summary>
        private static object _enterLock = new object();
        private static object _outLock = new object();
        /// <summary>
        /// Count consecutive rows whose media lookup failed, one counter per direction; a row with
        /// media resets it to 0. Being static, the count spans rows and instances, not a single
        /// record.
        /// </summary>
        private static int _enterFailCount = 0;
        private static int _outFailCount = 0;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Normalises the row, checks for media, marks Upload='1', posts the entry model and, on
        /// acceptance, sets the safety-check flags too. Every path past the media check ends with
        /// Upload='1'.
        /// </summary>
        private bool UpLoadEnterData(DataRow dr)
        {


                // These reads sit outside the try block, so an exception raised while reading the
                // row reaches the caller instead of being logged.
                string jlid = ConvertHelper.GetString(dr["jlid"]);

                DateTime jlsj = ConvertHelper.GetDateTime(dr["jlsj"]);

                string hwmc = ConvertHelper.GetString(dr["hwmc"]);
                hwmc = string.IsNullOrEmpty(hwmc) ? "其他" : hwmc;
                string cph = ConvertHelper.GetString(dr["cph"]);
                cph = !string.IsNullOrEmpty(cph) ? cph : "-";

                string cpys = ConvertHelper.GetString(dr["cpys"]);
                cpys = !string.IsNullOrEmpty(cpys) ? cpys : "其它";

                // Strips the axle suffix before parsing, e.g. "6轴" becomes 6.
                int ckzs = ConvertHelper.GetInt(ConvertHelper.GetString(dr["ckzs"]).Replace("轴", string.Empty));

                double zlz = ConvertHelper.GetDouble(dr["zlz"]);
                double xzz = ConvertHelper.GetDouble(dr["xzz"]);
                double cjz = ConvertHelper.GetDouble(dr["cjz"]);

                double ckz = ConvertHelper.GetDouble(dr["ckz"]);
                double kz = ConvertHelper.GetDouble(dr["kz"]);

                // A DBNull tyre count falls back to 12.
                int tyreNums = dr["lts"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["lts"]);

                // Overweight and load rate use ckz and kz as stored, before any tonne scaling;
                // e.g. ckz 1.234 gives loadRate "1.23", and ckz 50 with kz 49 gives isOverWeight
                // 1.
                int isOverWeight = (ckz > kz) ? 1 : 0;
                string loadRate = ckz.ToString("f2");
                // Unit text is trimmed and compared case-insensitively, so "t" or " T " both scale
                // the gross, limit and over weights by 1000, e.g. 49.5 becomes 49500.
                if (ConvertHelper.GetString(dr["dwmc"]).Trim().ToLower() == "t")
                {
                    zlz = zlz * 1000;
                    xzz = xzz * 1000;
                    cjz = cjz * 1000;
                }

                try
                {
                    List<UpLoadRalvolinDataModel.ImageArray> imageArr = new List<UpLoadRalvolinDataModel.ImageArray>();
                    List<UpLoadRalvolinDataModel.VideoArray> videoArr = new List<UpLoadRalvolinDataModel.VideoArray>();

                    // "1" selects entry media here, while the exit upload passes "2".
                    bool isGetImgAndVideo = GetImageVideo(jlid, _picturePath, _videoPath, "1", ref imageArr, ref videoArr);
                    if (_isWritePriberaLog)
                    {
                        if (imageArr != null && videoArr != null)
                        {
                            logTrace.Trace(string.Format("{0} GetImageVideo 图片数量：{1}，视频数量：{2}", jlid, imageArr.Count, videoArr.Count));
                        }
                        else
                        {
                            logTrace.Trace("进厂数据："+jlid+" 有图片或视频为空");
                        }
                    }
                        

                    // Missing or empty image or video lists count as a failure. Example: the first
                    // three consecutive failures return false and leave Upload untouched; the
                    // fourth marks the row Upload='1' so it stops being picked up.
                    if (!isGetImgAndVideo || imageArr == null || imageArr.Count < 1 || videoArr == null || videoArr.Count < 1)
                    {
                        lock (_enterLock)
                        {
                            _enterFailCount++;
                            // The counter is not reset after marking, so every further failure
                            // also marks its row until a row with media resets it.
                            if (_enterFailCount > 3)
                            {
                                string upEnterSql = "update WeightInformation set Upload='1' where Jlid ='" + EscapeSql(jlid) + "'";// 上传状态（0:未上传；1:已上传）
                                weight_informationBLL.Instance.Execute(upEnterSql);
                            }
                        }
                        return false;
                    }

                    // A row with both media kinds clears the consecutive-failure count.
                    lock (_enterLock)
                    {
                        _enterFailCount = 0;
                    }

                    // The row is marked uploaded before the post, so the platform reply only
                    // decides the extra flags and the return value.
                    string upEnterSql1 = "update WeightInformation set Upload='1' where Jlid ='" + EscapeSql(jlid) + "'";// 上传状态（0:未上传；1:已上传）
                    weight_informationBLL.Instance.Execute(upEnterSql1);

                    GetTimestamp();

                    #region 共享应急平台

                    // dataId is the configured prefix plus jlid, laneNo is left-padded to two
                    // digits (e.g. "3" becomes "03"), the plate colour is mapped from cpys, and
                    // the colour, type, brand, danger flag and speed are fixed values.
                    var vehicleData = new UpLoadRalvolinDataModel.VehicleData
                    {
                        dataId = _prefix + jlid,
                        checkId = _checkId,
                        indexCode = _indexCode,
                        checkTime = jlsj,
                        goodsType = hwmc,
                        plateNo = cph,
                        plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(cpys),
                        plateType = (int)PlateType.Other,
                        vehicleColor = "其他",
                        vehicleType = "其他",
                        vehicleBrand = "其它",

                        laneNo = _laneNum.PadLeft(2, '0'),
                        isDangerous = 0,
                        axleNum = ckzs,
                        axleModel = UpLoadEnum.AxleModel,
                        tyreNums = tyreNums,

                        limitWeight = xzz,
                        vehicleWeight = zlz,
                        isOverWeight = isOverWeight,
                        overWeight = cjz,
                        loadRate = loadRate,
                        vehicleSpeed = 0,

                        imageArray = imageArr,
                        videoArray = videoArr
                    };

                    // Makes DateTime fields such as checkTime serialise as yyyy-MM-dd HH:mm:ss.
                    IsoDateTimeConverter dateTimeConvert = new IsoDateTimeConverter();
                    dateTimeConvert.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

                    string vehicleJson = string.Empty;
                    string vehicleJson2 = string.Empty;

                    // This JSON, media arrays included, is what gets posted.
                    vehicleJson = JsonConvert.SerializeObject(vehicleData, dateTimeConvert);

                    // The payload is Base64-encoded first and then URL-encoded as UTF-8, and the
                    // authorize id is URL-encoded as well.
                    Dictionary<string, string> parameters = new Dictionary<string, string>()
                    {
                        { "authorizeId",  HttpUtility.UrlEncode(_authorizeId,Encoding.UTF8)},
                        { "dataStr", HttpUtility.UrlEncode(EncodeBase64(vehicleJson), Encoding.UTF8)}
                    };

                    // Counts are taken now because the arrays may be nulled just below.
                    var picCount = vehicleData.imageArray.Count;
                    var videoCount = vehicleData.videoArray.Count;

                    // Nulling the arrays only changes vehicleJson2, which is used for logging; the
                    // posted parameters already hold the full JSON.
                    if (_fileUploadMode != UpLoadEnum.FileUploadService)
                    {
                        vehicleData.imageArray = null;
                        vehicleData.videoArray = null;
                    }

                    vehicleJson2 = JsonConvert.SerializeObject(vehicleData, dateTimeConvert);
                    if (_isWritePriberaLog)
                    {
                        logTrace.Trace(string.Format("要上传的车辆：[{0}],地址：{1}，参数：{3}，图片数量：{4},视频数量：{5}",
                                   jlid, _inVehicleUrl, _authorizeId, vehicleJson2, picCount, videoCount));
                    }
                  

                    // The request waits up to _zcReqTimeout as handled by the inherited Post.
                    string retData = this.Post(_inVehicleUrl, parameters, false, _zcReqTimeout);

                    if (_isWritePriberaLog)
                        logTrace.Trace("进厂数据：" + jlid + " 发送地址:" + _inVehicleUrl + " ,接收到的数据:" + retData);

                    // An empty reply skips parsing and falls through to the final Upload update
                    // and a false result.
                    if (!string.IsNullOrEmpty(retData))
                    {
                        UpLoadRalvolinDataModel.ReturnMsg retMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(retData);

                        // Accepted when the code is 200 and the message lacks 上一辆, or when the
                        // code is 500 and the message contains 上一条 or 已过磅; anything else is logged
                        // as a failure.
                        if ((retMsg.rscode == 200 && !retMsg.rsmsg.Contains("上一辆")) ||
                            (retMsg.rscode == 500 && (retMsg.rsmsg.Contains("上一条") || retMsg.rsmsg.Contains("已过磅"))))
                        {
                            // Sets all three flags in one statement; true is returned only if at
                            // least one row changed.
                            string updateSql = "update WeightInformation set Upload='1',IsExternalSafetyCheckingFlag='1',SendExternalSafetyCheckingFlag='1' where Jlid ='" + EscapeSql(jlid) + "'";

                            if (weight_informationBLL.Instance.Execute(updateSql) > 0)
                            {
                                logTrace.Trace(string.Format("数据库更新成功，将进厂数据[{0}] (新版应急平台 - 综合云平台) 上传成功！", jlid, retMsg.rscode));
                                return true;
                            }
                            else
                            {
                                logTrace.Trace("车辆[" + jlid + "]数据至(新版应急平台 - 综合云平台) 上传成功，但更新数据库失败！");
                            }
                        }
                        else
                        {
                            logTrace.Trace("车辆数据至(新版应急平台 - 综合云平台) 上传失败，返回状态码：" + retMsg.errorCode + "，返回消息：" + retMsg.rsmsg);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Failures in serialising, posting or parsing land here, are logged, and still
                    // fall through to the final update.
                    logTrace.Trace("进厂数据[" + jlid + "]异常：" + ex.Message);
                }

                try
                {
                    // Runs on every path that did not return earlier, so the row leaves with
                    // Upload='1' even when the platform rejected it.
                    string updateEnterSql = "update WeightInformation set Upload='1' where Jlid ='" + EscapeSql(jlid) + "'";
                    weight_informationBLL.Instance.Execute(updateEnterSql);
                }
                catch (Exception ex)
                {
                    logTrace.Trace("进厂的应急平台数据更新本地数据库出现错误：" + ex.Message);
                }
                
            return false;
        }

        /// <summary>
        /// Same flow as the entry upload, but keyed by nzmjlid and tracked in EfUpload, with the
        /// exit time and time on site added to the payload.
        /// </summary>
        private bool UpLoadOutData(DataRow dr)
        {
            // The exit record is keyed by nzmjlid; when it is empty the method returns false with
            // no database write and no change to the fail counter.
            string jlid = ConvertHelper.GetString(dr["nzmjlid"]);
            if (string.IsNullOrEmpty(jlid))
                return false;

            // The row's own jlid and jlsj become checkDataId and checkTime, linking the exit
            // message to its weighing record.
            string jlid2 = ConvertHelper.GetString(dr["jlid"]);
            DateTime jlsj2 = ConvertHelper.GetDateTime(dr["jlsj"]);
            DateTime enterTime = ConvertHelper.GetDateTime(dr["nzmjlsj"]);
            DateTime jlsj3 = ConvertHelper.GetDateTime(dr["cjsj"]);

            // Whole minutes from nzmjlsj to cjsj, rounded down: entry 08:00:00 and exit 08:45:30
            // give 45.5, then 45, so isOverTime is 1; exactly 30 minutes gives 0.
            int time = ConvertHelper.GetInt(Math.Floor(jlsj3.Subtract(enterTime).TotalMinutes));
            int isOverTime = (time) > 30 ? 1 : 0;

            string hwmc2 = ConvertHelper.GetString(dr["hwmc"]);
            hwmc2 = string.IsNullOrEmpty(hwmc2) ? "其他" : hwmc2;
            string cph = ConvertHelper.GetString(dr["cph"]);
            cph = !string.IsNullOrEmpty(cph) ? cph : "-";

            string cpys = ConvertHelper.GetString(dr["cpys"]);
            cpys = !string.IsNullOrEmpty(cpys) ? cpys : "其它";

            int ckzs = ConvertHelper.GetInt(ConvertHelper.GetString(dr["ckzs"]).Replace("轴", string.Empty));

            double zlz = ConvertHelper.GetDouble(dr["zlz"]);
            double xzz = ConvertHelper.GetDouble(dr["xzz"]);
            double cjz = ConvertHelper.GetDouble(dr["cjz"]);

            double ckz = ConvertHelper.GetDouble(dr["ckz"]);
            double kz = ConvertHelper.GetDouble(dr["kz"]);

            int tyreNums = dr["lts"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["lts"]);

            int isOverWeight = (ckz > kz) ? 1 : 0;
            string loadRate = ckz.ToString("f2");
            if (ConvertHelper.GetString(dr["dwmc"]).Trim().ToLower() == "t")
            {
                zlz = zlz * 1000;
                xzz = xzz * 1000;
                cjz = cjz * 1000;
            }

            try
            {
                //上传图片与视频信息
                List<UpLoadRalvolinDataModel.ImageArray> imageArr = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArr = new List<UpLoadRalvolinDataModel.VideoArray>();

                // Exit media comes from the ef picture and video paths with "2", looked up by
                // nzmjlid.
                if (!GetImageVideo(jlid, _efPictruePath, _efVideoPath, "2", ref imageArr, ref videoArr) ||
                       imageArr == null || imageArr.Count < 1 || videoArr == null || videoArr.Count < 1)
                {
                    // Same fourth-consecutive-failure rule as the entry upload, but with its own
                    // counter and the EfUpload column.
                    lock (_outLock)
                    {
                        _outFailCount++;
                        if (_outFailCount > 3)
                        {
                            string upOutSql = "update WeightInformation set EfUpload='1' where Jlid='" + EscapeSql(jlid) + "'";
                            weight_informationBLL.Instance.Execute(upOutSql);
                        }
                    }
                    return false;
                }

                lock (_outLock)
                {
                    _outFailCount = 0;
                }

                // EfUpload is set before the post, so the reply only decides DepartureFlag, the
                // safety-check flags and the return value.
                string upOutSql1 = "update WeightInformation set EfUpload='1' where Jlid='" + EscapeSql(jlid) + "'";
                weight_informationBLL.Instance.Execute(upOutSql1);

                GetTimestamp();

                #region 共享应急平台
               
                // outTime is preformatted as text, so the converter only affects checkTime;
                // outPlateNo and plateNo both carry cph.
                var outvehicleData = new UpLoadRalvolinDataModel.OutVehicleData
                {
                    dataId = _prefix+jlid,
                    checkId = _checkId,
                    indexCode = _indexCode,

                    outPlateNo = cph,                             //出厂车牌号
                    isOverTime = isOverTime,                                                                                          //出现是否超时，1超时 0不超时
                    costTime = time,                                                                                                     //出厂时间耗时
                    outTime = jlsj3.ToString("yyyy-MM-dd HH:mm:ss"),

                    checkDataId = _prefix+jlid2,
                    checkTime = jlsj2,
                    goodsType = hwmc2,
                    plateNo = cph,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(cpys),
                    plateType = (int)PlateType.Other,
                    vehicleColor = "其他",
                    vehicleType = "其他",
                    vehicleBrand = "其它",

                    laneNo = _laneNum.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = ckzs,
                    axleModel = UpLoadEnum.AxleModel,
                    tyreNums = tyreNums,

                    limitWeight = xzz,
                    vehicleWeight = zlz,
                    isOverWeight = isOverWeight,
                    overWeight = cjz,
                    loadRate = loadRate,
                    vehicleSpeed = 0,

                    imageArray = imageArr,
                    videoArray = videoArr
                };

                IsoDateTimeConverter dateTimeConvert = new IsoDateTimeConverter();
                dateTimeConvert.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

                string outVehicleJson = string.Empty;
                // This JSON, media arrays included, is the one encoded and posted.
                outVehicleJson = JsonConvert.SerializeObject(outvehicleData, dateTimeConvert);

                Dictionary<string, string> parameters = new Dictionary<string, string>()
                {
                    { "authorizeId",  HttpUtility.UrlEncode(_authorizeId,Encoding.UTF8)},
                    { "dataStr", HttpUtility.UrlEncode(EncodeBase64(outVehicleJson), Encoding.UTF8)}
                };

                var picCount = outvehicleData.imageArray.Count;
                var videoCount = outvehicleData.videoArray.Count;

                // As with entry, nulling the arrays only affects the logged outVehicleJson2.
                if (_fileUploadMode != UpLoadEnum.FileUploadService)
                {
                    outvehicleData.imageArray = null;
                    outvehicleData.videoArray = null;
                }

                string outVehicleJson2 = string.Empty;
                outVehicleJson2 = JsonConvert.SerializeObject(outvehicleData, dateTimeConvert);

                if (_isWritePriberaLog)
                {
                    logTrace.Trace(string.Format("要出厂的车辆：[{0}],地址：{1}，参数：{2}，图片数量：{3},视频数量：{4}",
                           jlid, _outVehicleUrl, outVehicleJson2, picCount, videoCount));
                }

                string retData = this.Post(_outVehicleUrl, parameters, false, _zcReqTimeout);

                if (_isWritePriberaLog)
                    logTrace.Trace("出厂数据[" + jlid + "]接收的返回值：" + retData);

                if (!string.IsNullOrEmpty(retData))
                {
                    UpLoadRalvolinDataModel.ReturnMsg retMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(retData);

                    // The same acceptance rule as the entry upload applies to exit replies.
                    if ((retMsg.rscode == 200 && !retMsg.rsmsg.Contains("上一辆")) ||
                        (retMsg.rscode == 500 && (retMsg.rsmsg.Contains("上一条") || retMsg.rsmsg.Contains("已过磅"))))
                    {
                        logTrace.Trace(string.Format("出厂数据[{0}]上传应急平台(新版综合云平台)ftp成功！", jlid));

                        // On acceptance, DepartureFlag and both safety-check flags are set
                        // alongside EfUpload; true needs at least one affected row.
                        string updateoutSql = "update WeightInformation set EfUpload='1',DepartureFlag='1',IsExternalSafetyCheckingFlag = '1', SendExternalSafetyCheckingFlag = '1' where Jlid='" + EscapeSql(jlid) + "'";
                        if (weight_informationBLL.Instance.Execute(updateoutSql) > 0)
                        {
                            return true;
                        }
                        else
                        {
                            logError.Trace("出厂数据上传应急平台(新版综合云平台)成功后，更新数据库失败：" + jlid);
                        }
                    }
                    else
                    {
                        logError.Trace(string.Format("出厂数据[{0}]上传应急平台(新版综合云平台)ftp失败，" +
                            "返回值为[errorCode:{1},msg:{2}]", jlid, retMsg.errorCode, retMsg.rsmsg));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                logTrace.Trace(string.Format("出厂数据[{0}]上传应急平台(新版综合云平台)时程序出错：{1}。", jlid, ex.Message));
            }

            try
            {
                // Runs on every path that did not return earlier, leaving EfUpload='1' whatever
                // the platform replied.
                string updateeOutSql = "update WeightInformation set EfUpload='1' where Jlid='" + EscapeSql(jlid) + "'";
                weight_informationBLL.Instance.Execute(updateeOutSql);
            }
            catch (Exception ex)
            {
                logTrace.Trace("出厂的应急平台数据更新本地数据库出现错误：" + ex.Message);
            }
            return false;
        }
    }
}

/*
 * Uploads weighing records from weight_information rows to a remote vehicle-data service, as
 * either entry or exit vehicle data, and also sends a periodic heartbeat. Each upload reads and
 * normalises the row, converts tonnes to kilograms, then collects images and videos through
 * GetImageVideo. If no media is found, a static counter of consecutive misses grows and the row
 * may be marked stalled. Otherwise the row's step_remark is set to an in-progress value before the
 * model is serialised, Base64-encoded and posted. On an accepted reply the row gets a final
 * step_remark; every other outcome resets it to the in-progress value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog;
using Weighing.DB;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;

namespace Weighing
{
    /// <summary>
    /// 综合云运输车系统数据上传
    /// </summary>
    [Aop]
    public class UpLoadZhytzcData : UpLoadRalvolinData
    {
        protected string _inVehicleUrl;  //入场车辆上送接口URL
        protected string _outVehicleUrl; //出场车辆上送接口URL
        protected string _monitorHeartbeatUrl;  //心跳接口
        protected Logger logTrace;
        protected Logger logError;
        private static object _obj1 = new object();  //入场计数锁
        private static object _obj2 = new object();  //出场计数锁
        /// <summary>
        /// Consecutive entry uploads that found no media, counted across all records rather than
        /// per wjbm. It is static, so every instance shares it, and it is only touched under _obj1.
        /// </summary>
        private static int _dirNoWeighedCount = 0;
        /// <summary>
        /// Exit-side counterpart of _dirNoWeighedCount, shared the same way and guarded by _obj2.
        /// </summary>
        private static int _efNoWeighedCount = 0;
        private SysOptions _sysOptions;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b. Null is passed through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 计量数据上送
        /// </summary>
        /// <param name="dr">一行数据</param>
        /// <returns></returns>
        protected override bool UpLoadData(DataRow dr)
        {
            //粤通云物质量指标
            string wjbm = ConvertHelper.GetString(dr["wjbm"]);  //文件编码

            // Field values are read before the try block, so a conversion failure here propagates
            // to the caller instead of being logged and turned into false.
            DateTime checkTime = ConvertHelper.GetDateTime(dr["wzsj"]);  //止皮时间
            string goodsType = ConvertHelper.GetString(dr["hzmc"]);//货物类型，多个“，”分割
            goodsType = string.IsNullOrEmpty(goodsType) ? "其他" : goodsType;
            string plateNo = ConvertHelper.GetString(dr["ch"]);  //车牌号
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "无车牌";
            string plateColor = ConvertHelper.GetString(dr["chys"]);  //车牌颜色
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "其他";
            // Strips the axle suffix before parsing the number, for example "6轴" becomes "6",
            // which becomes 6.
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr["zcs"]).Replace("轴", string.Empty));
            double limitWeight = ConvertHelper.GetDouble(dr["hdz"]);
            double vehicleWeight = ConvertHelper.GetDouble(dr["jl"]);  //单位吨
            double zdz = ConvertHelper.GetDouble(dr["zdz"]);  //单车总重

            double overWeight = ConvertHelper.GetDouble(dr["zlx"]);
            double sz = ConvertHelper.GetDouble(dr["sz"]);
            // Tyre count defaults to 12 only when the column is DBNull. Any other value goes
            // through GetInt.
            int tyreNums = dr["st"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["st"]);
            // Compares sz with zdz before any unit scaling, and neither value is ever scaled. For
            // example, sz 50 against zdz 49 gives 1.
            int isOverWeight = sz > zdz ? 1 : 0;
            // Formats sz with at most two decimals and drops trailing zeros, so 12.5 becomes
            // "12.5" and 3.0 becomes "3".
            string loadRate = sz.ToString("0.##");    //空载率

            //毛重、偏差和超载停车场使用的单位为千克
            if (ConvertHelper.GetString(dr["dwmc"]).Trim().ToLower() == "吨")
            {
                // Only the three weights sent as weight fields are scaled, for example 31.5 t
                // becomes 31500. This happens when dwmc, trimmed and lowercased, equals the tonne
                // unit.
                vehicleWeight *= 1000;
                limitWeight *= 1000;
                overWeight *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // Fills both lists by ref, using the jlfjm column key and the entry picture and
                // video paths. Both the return value and the list contents decide whether the
                // upload can proceed.
                bool hasWeighed = GetImageVideo(wjbm, _picturePath, _videoPath, "jlfjm", ref imageArray, ref videoArray);

                //写图片类型判断记录
                if (_isWritePriberaLog)
                {
                    if (imageArray != null && videoArray != null)
                    {
                        logTrace.Trace(string.Format("上送计量数据-识别文件编码：{0}，图片资源：{1}，视频资源：{2}", wjbm, imageArray.Count, videoArray.Count));
                    }
                    else
                    {
                        logTrace.Trace("上送计量数据-识别文件编码：" + wjbm + "，图片资源：0，视频资源：0");
                    }
                }

                // Missing media aborts the upload without posting. The counter check uses "> 3",
                // so with three misses in a row nothing changes, and from the fourth miss onward
                // this row is marked 'd'.
                if (!hasWeighed || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_obj1)
                    {
                        _dirNoWeighedCount++;
                        if (_dirNoWeighedCount > 3)
                        {
                            string recordSql = "update weight_information set step_remark = 'd' where dwzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                            BLL.weight_informationBLL.Instance.Execute(recordSql);
                        }
                    }
                    return false;
                }
                else
                {
                    lock (_obj1)
                    {
                        // Any record that has its media resets the shared miss streak to zero.
                        _dirNoWeighedCount = 0;
                    }
                }

                // Marks the row 'q' before posting. If the attempt then fails, the same value is
                // written again at the end, so the row stays 'q' unless the reply is accepted.
                string recordSql1 = "update weight_information set step_remark = 'q' where dwzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                BLL.weight_informationBLL.Instance.Execute(recordSql1);

                //更新文件更新时的系统时间戳为当前值
                GetTimestamp();

                // dataId prefixes wjbm with _prefix. laneNo is left-padded to two digits, so "3"
                // becomes "03" and "12" stays "12".
                UpLoadRalvolinDataModel.VehicleData model = new UpLoadRalvolinDataModel.VehicleData()
                {
                    dataId = _prefix + wjbm,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = WF.Bt(),
                    vehicleType = WF.Rg,
                    vehicleBrand = "其他",
                    laneNo = _laneNum.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = axleNum,
                    axleModel = WF.It,
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                // The converter makes checkTime serialise as "yyyy-MM-dd HH:mm:ss" rather than the
                // default ISO form.
                IsoDateTimeConverter timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };

                string postData = string.Empty;

                string reData = string.Empty;
                postData = JsonConvert.SerializeObject(model, timeConverter);
                // The posted payload is the full model JSON, media included. It is Base64-encoded,
                // then URL-encoded as UTF-8 together with authorizeId.
                var dicParams = new Dictionary<string, string>()
                {
                    { "authorizeId", System.Web.HttpUtility.UrlEncode(this._authorizeId, System.Text.Encoding.UTF8) },
                    { "encryptData", System.Web.HttpUtility.UrlEncode(EncodeBase64(postData), System.Text.Encoding.UTF8) }
                };

                // The counts are taken before the arrays may be nulled, so the log still reports
                // how many files were sent.
                int imageCount = model.imageArray.Count;
                int videoCount = model.videoArray.Count;

                // Nulling the arrays affects only reData, which is used just for logging.
                // dicParams was already built from postData, so the sent payload keeps the media.
                if (_fileUploadMode != "1")
                {
                    model.imageArray = null;
                    model.videoArray = null;
                }

                reData = JsonConvert.SerializeObject(model, timeConverter);

                if (_isWritePriberaLog)
                {
                    logTrace.Trace(string.Format("推送入场数据上送—文件编码：{0}，URL：{1}，param：{2}，参数(图片：{3}，视频：{4})", wjbm, _inVehicleUrl, reData, imageCount, videoCount));
                }

                //回调接口返回信息
                string rsr = this.Post(this._inVehicleUrl, dicParams, false, _zcReqTimeout); //回调接口返回信息
                if (_isWritePriberaLog)
                {
                    logTrace.Trace("推送入场数据接口返回—文件编码：" + wjbm + "，URL：" + _inVehicleUrl + "，返回：" + rsr);
                }

                // An empty reply skips to the final block, which resets the row to 'q' and returns
                // false.
                if (!string.IsNullOrEmpty(rsr))
                {
                    UpLoadRalvolinDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(rsr);
                    // A reply is accepted in two cases: rscode 200 whose message lacks the
                    // "表示已经存在" phrase, or rscode 500 whose message contains "已存在" or "已有入场". Both
                    // count as done for this record.
                    if ((returnMsg.rscode == 200 && !returnMsg.rsmsg.Contains("表示已经存在")) ||
                       (returnMsg.rscode == 500 && (returnMsg.rsmsg.Contains("已存在") || returnMsg.rsmsg.Contains("已有入场"))))

                    {
                        string recordSql = "update weight_information set step_remark = 'a' where dwzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                        // True is returned only when the 'a' update changes at least one row. That
                        // requires the row to still have dwzt = 1.
                        if (BLL.weight_informationBLL.Instance.Execute(recordSql) > 0)
                        {
                            logTrace.Trace(string.Format("入场数据上送成功—文件编码：{0}，返回编码：{1}", wjbm, returnMsg.rscode));
                            return true;
                        }
                        else
                        {
                            logTrace.Trace("入场数据更新失败—文件编码：" + wjbm);
                        }
                    }
                    else
                    {
                        logTrace.Trace("入场数据推送失败【" + returnMsg.errorCode + "】—返回信息：" + returnMsg.rsmsg);
                    }
                }
            }
            catch (Exception ee)
            {
                logTrace.Trace("入场数据上送失败—文件编码：" + wjbm + "，入场数据上送异常：" + ee.Message);
            }

            // Reached after a rejected reply, an empty reply, a failed status update or an
            // exception. It restores 'q' so the record keeps that value after the attempt. Errors
            // are logged, not rethrown.
            try
            {
                string recordSql1 = "update weight_information set step_remark = 'q' where dwzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                BLL.weight_informationBLL.Instance.Execute(recordSql1);
            }
            catch (Exception ex)
            {
                logTrace.Trace("更新数据库数据上传记录异常：" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        /// <returns></returns>
        protected override void SendHeartbeat()
        {
            try
            {
                // Heartbeat body: the index code plus the local time as "yyyy-MM-dd HH:mm:ss".
                var obj = new
                {
                    indexCode = UpLoadRalvolinData._indexCode,
                    nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                string postData = JsonConvert.SerializeObject(obj);

                // Unlike the uploads, these values are passed as objects without URL-encoding, and
                // sent through a different Post overload with an empty second argument.
                var dicParams = new Dictionary<string, object>()
                {
                    { "authorizeId", this._authorizeId},
                    { "encryptData", EncodeBase64(postData) }
                };

                string rsr = this.Post(this._monitorHeartbeatUrl, string.Empty, dicParams, false, false); //回调接口返回信息
                if (_isWritePriberaLog)
                {
                    logTrace.Trace(string.Format("推送心跳数据接口返回—返回：{0}，URL：{1}", rsr, this._monitorHeartbeatUrl));
                }

                // An empty reply and a nonzero code are both only logged to logError. The
                // heartbeat never throws to its caller, because any exception is caught below.
                if (string.IsNullOrEmpty(rsr))
                {
                    logError.Trace("异常-推送心跳返回数据为空");
                }
                else
                {
                    // Parsed into the unqualified ReturnMsg type, which uses code and msg fields,
                    // not the rscode and rsmsg fields of the upload replies.
                    ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(rsr);
                    if (returnMsg.code != 0)
                    {
                        logError.Trace(string.Format("异常-推送心跳返回数据 【返回编码：{0}，返回信息：{1}】", returnMsg.code, returnMsg.msg));
                    }
                }
            }
            catch (Exception ee)
            {
                logError.Trace("推送心跳异常:" + ee.Message);
            }
        }

        /// <summary>
        /// 出场数据上送
        /// </summary>
        /// <param name="dr">一行数据</param>
        /// <returns></returns>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            string wjbm = ConvertHelper.GetString(dr["wjbm"]);
            // An empty wjbm returns false before any database update.
            if (string.IsNullOrEmpty(wjbm))
            {
                return false;
            }

            // Read from the same column as wjbm, so checkDataId always equals dataId.
            string checkWjbm = ConvertHelper.GetString(dr["wjbm"]);

            //粤通云
            DateTime checkTime = ConvertHelper.GetDateTime(dr["wzsj"]);  //止皮时间
            DateTime zpsj = ConvertHelper.GetDateTime(dr["zpsj"]);//过磅时间
            DateTime outTime = ConvertHelper.GetDateTime(dr["ccsj"]);  //出场时间
            int isOverTime = 0;
            //计算出场与入场时间是否相差大于30分钟
            int costTimeMin = ConvertHelper.GetInt(Math.Floor(outTime.Subtract(zpsj).TotalMinutes));
            isOverTime = costTimeMin > 30 ? 1 : 0;
            string goodsType = ConvertHelper.GetString(dr["hzmc"]);//货物类型，多个“，”分割
            goodsType = string.IsNullOrEmpty(goodsType) ? "其他" : goodsType;
            string plateNo = ConvertHelper.GetString(dr["ch"]);  //车牌号
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "无车牌";
            string plateColor = ConvertHelper.GetString(dr["chys"]);  //车牌颜色
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "其他";
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr["zcs"]).Replace("轴", string.Empty));
            double limitWeight = ConvertHelper.GetDouble(dr["hdz"]);
            double vehicleWeight = ConvertHelper.GetDouble(dr["jl"]);  //单位吨
            double zdz = ConvertHelper.GetDouble(dr["zdz"]);  //单车总重

            double overWeight = ConvertHelper.GetDouble(dr["zlx"]);
            double sz = ConvertHelper.GetDouble(dr["sz"]);
            int tyreNums = dr["st"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["st"]);
            int isOverWeight = sz > zdz ? 1 : 0;
            string loadRate = sz.ToString("0.##");    //空载率

            //毛重、偏差和超载停车场使用的单位为千克
            if (ConvertHelper.GetString(dr["dwmc"]).Trim().ToLower() == "吨")
            {
                // Same tonne-to-kilogram scaling as the entry upload, for the same three weight
                // fields.
                vehicleWeight *= 1000;
                limitWeight *= 1000;
                overWeight *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // Uses the exit picture and video paths and the bglj column key.
                bool hasWeighed = GetImageVideo(wjbm, _efPictruePath, _efVideoPath, "bglj", ref imageArray, ref videoArray);

                // Same streak rule as the entry side, using _efNoWeighedCount under _obj2. From
                // the fourth consecutive miss, rows with efzt = 1 are marked 'f'.
                if (!hasWeighed || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_obj2)
                    {
                        _efNoWeighedCount++;
                        if (_efNoWeighedCount > 3)
                        {
                            string recordSql = "update weight_information set step_remark = 'f' where efzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                            BLL.weight_informationBLL.Instance.Execute(recordSql);
                        }
                    }
                    return false;
                }
                else
                {
                    lock (_obj2)
                    {
                        _efNoWeighedCount = 0;
                    }
                }

                // The exit in-progress value is 'h', matched on efzt = 1 instead of dwzt = 1.
                string recordSql1 = "update weight_information set step_remark = 'h' where efzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                BLL.weight_informationBLL.Instance.Execute(recordSql1);
                //更新文件更新时的系统时间戳为当前值
                GetTimestamp();

                // Carries the entry fields plus outPlateNo, isOverTime, costTime and outTime.
                // outTime is pre-formatted as a string, while checkTime relies on the converter.
                UpLoadRalvolinDataModel.OutVehicleData model = new UpLoadRalvolinDataModel.OutVehicleData()
                {
                    dataId = _prefix + wjbm,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    outPlateNo = plateNo,
                    isOverTime = isOverTime,
                    costTime = costTimeMin,    //停车时长
                    outTime = outTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = _prefix + checkWjbm,
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = WF.Bt(),
                    vehicleType = WF.Rg,
                    vehicleBrand = "其他",
                    laneNo = _laneNum.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = axleNum,
                    axleModel = WF.It,
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                IsoDateTimeConverter timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
                string postData = string.Empty;
                string reData = string.Empty;
                postData = JsonConvert.SerializeObject(model, timeConverter);

                // Built before the arrays may be nulled, so the posted exit payload includes the
                // media lists.
                var dicParams = new Dictionary<string, string>()
                {
                    { "authorizeId", System.Web.HttpUtility.UrlEncode(this._authorizeId, System.Text.Encoding.UTF8) },
                    { "encryptData", System.Web.HttpUtility.UrlEncode(EncodeBase64(postData), System.Text.Encoding.UTF8) }
                };

                int imageCount = model.imageArray.Count;
                int videoCount = model.videoArray.Count;

                if (_fileUploadMode != "1")
                {
                    model.imageArray = null;
                    model.videoArray = null;
                }
                // As on the entry side, reData is only a log copy and may lack the arrays when
                // _fileUploadMode is not "1".
                reData = string.Empty;
                reData = JsonConvert.SerializeObject(model, timeConverter);

                if (_isWritePriberaLog)
                {
                    logTrace.Trace(string.Format("推送出场数据上送—文件编码：{0}，URL：{1}，param：{2}，参数(图片：{3}，视频：{4})", wjbm, _outVehicleUrl, reData, imageCount, videoCount));
                }
                //回调接口返回信息
                string rsr = this.Post(this._outVehicleUrl, dicParams, false, _zcReqTimeout); //回调接口返回信息
                if (_isWritePriberaLog)
                {
                    logTrace.Trace("推送出场数据接口返回—文件编码：" + wjbm + "，返回：" + rsr);
                }

                if (!string.IsNullOrEmpty(rsr))
                {
                    UpLoadRalvolinDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(rsr);
                    // Uses the same acceptance rule as the entry upload.
                    if ((returnMsg.rscode == 200 && !returnMsg.rsmsg.Contains("表示已经存在")) ||
                        (returnMsg.rscode == 500 && (returnMsg.rsmsg.Contains("已存在")  || returnMsg.rsmsg.Contains("已有入场"))))
                    {
                        logTrace.Trace("出场数据上送返回成功—文件编码：" + wjbm);

                        // The final exit status 'c' requires efzt = 1. A zero-row update is logged
                        // to logError and falls through to the reset.
                        string recordSql = "update weight_information set step_remark = 'c' where efzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                        if (BLL.weight_informationBLL.Instance.Execute(recordSql) > 0)
                            return true;
                        else
                            logError.Trace("出场数据更新失败—文件编码：" + wjbm);
                    }
                    else
                    {
                        logError.Trace("出场数据打印失败—文件编码：" + wjbm + "【" + returnMsg.errorCode + "】—返回信息：" + returnMsg.rsmsg);
                    }
                }

            }
            catch (Exception ee)
            {
                logTrace.Trace("出场数据上送异常—文件编码：" + wjbm + "，出场数据上送异常：" + ee.Message);
            }

            // Restores 'h' after every unsuccessful exit attempt. A failure of this update is only
            // logged.
            try
            {
                string recordSql1 = "update weight_information set step_remark = 'h' where efzt = 1 and wjbm = '" + EscapeSql(wjbm) + "'";
                BLL.weight_informationBLL.Instance.Execute(recordSql1);
            }
            catch(Exception ee)
            {
                logTrace.Trace("更新数据库数据上传记录异常：" + ee.Message);
            }
            return false;
        }
    }
}

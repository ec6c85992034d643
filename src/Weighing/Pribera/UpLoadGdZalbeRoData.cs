/*
 * Pushes weighing records, with their captured pictures and videos, to a remote vehicle-weighing
 * HTTP endpoint as entry or exit events, and sends a separate heartbeat. A record is looked up by
 * SN, its row fields are turned into an entry or exit model, and pictures and videos are gathered
 * from date-like folders derived from the SN. The model JSON is Base64-encoded, wrapped with the
 * access token under a "params" field and posted. The outcome is then written back to
 * weight_information through up_load, is_showData, up_load_time and msg. Entry and exit each keep
 * a static failure counter behind their own lock, shared by every instance and thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace Weighing.Pribera
{
    /// <summary>
    /// 广东贸名互联
    /// </summary>
    [Aop]
    public class UpLoadGdZalbeRoData : PostBase
    {
        #region 字段
        /// <summary>
        /// Endpoint URLs for entry, exit and heartbeat posts; the constructor sets the two data
        /// URLs to empty strings.
        /// </summary>
        string gdZalbeRo_CheckData_Url;
        string gdZalbeRo_OutData_Url;
        string gdZalbeRo_Heartbeat_Url;
        string gdZalbeRo_AccessToken;
        /// <summary>
        /// Static identifiers shared by all instances; the index code is the check id followed by
        /// "-001", and every dataId is the prefix "dataId_" plus the record SN.
        /// </summary>
        static string gdZalbeRo_CheckId = "ffffffff-ffff-ffff-ffff-ffffffffffff";
        static string gdZalbeRo_IndexCode = gdZalbeRo_CheckId + "-001";
        static string gdZalbeRo_DataId = "dataId_";
        static string gdZalbeRo_Api_Url = "/v1/vehicle/weighBridge/access";
        /// <summary>
        /// Base address for the "decloud" branch of media gathering; picture uploads post to this
        /// address with "/DataUpload.ashx" appended after trailing slashes are trimmed.
        /// </summary>
        static string gdZalbeRo_VideoDefaultPath = string.Empty;
        string gdZalbeRo_RemoteUpPath = "";
        string gdZalbeRo_RemoteBakUpPath = "";
        string gdZalbeRo_LaneNo = "";
        /// <summary>
        /// When true, the request summary and the raw response of each post are traced; the success
        /// traces and error traces are written regardless.
        /// </summary>
        bool IsDebug = false;
        string gdZalbeRo_RemoteUpPath_Out = "/seldelor/HttpServices/Videos";
        string gdZalbeRo_RemoteBakUpPath_Out = "/seldelor/HttpServices/Videos";
        int _HeaderId = 0;
        NLog.Logger logDebug;
        NLog.Logger logCheck;
        /// <summary>
        /// Separate locks guard the entry counter and the exit counter, so entry and exit failures
        /// are counted independently.
        /// </summary>
        static object LockForVar = new object();
        static object LockForVar_Out = new object();
        /// <summary>
        /// Counts consecutive media-gathering failures across all records, not per SN; it is reset
        /// to 0 whenever media is found, and the record is marked failed only once the count passes
        /// 3.
        /// </summary>
        static int _gdZalbeRo_Suc_Count = 0;
        static int _gdZalbeRo_Suc_Count_Out = 0;
        int API_VER = 0;
        #endregion

        public UpLoadGdZalbeRoData()
        {
            gdZalbeRo_CheckData_Url = "";
            gdZalbeRo_OutData_Url = "";
        }

        /// <summary>
        /// Loads the weight_information row for the SN and pushes it synchronously as an entry
        /// event; returns false and logs when no row matches, and pushes only the first row if
        /// several match.
        /// </summary>
        public bool UploadText(string SN)
        {
            // The SN is escaped by SqlValue before being placed inside the quoted literal.
            string sql = "select * from `weight_information` where `SN`='" + SqlValue(SN) + "';";

            System.Data.DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);

            if (dt.Rows.Count < 1) { LogHelper.Error("推送过衡无数据-" + SN); return false; }

            return UploadData(dt.Rows[0]);
        }

        /// <summary>
        /// Exit counterpart of UploadText: the same lookup, then UpLoadOutVehicleData on the first
        /// row.
        /// </summary>
        public bool UploadOut(string SN)
        {
            string sql = "select * from `weight_information` where `SN`='" + SqlValue(SN) + "';";

            System.Data.DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);

            if (dt.Rows.Count < 1) { LogHelper.Error("推送过衡无数据-" + SN); return false; }

            return UpLoadOutVehicleData(dt.Rows[0]);
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted MySQL
        /// literal; null becomes an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }

        #region 放行
        /// <summary>
        /// 发送出场数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadOutVehicleDataThread(System.Data.DataRow dr)
        {
            // Fire-and-forget background thread: the bool result is discarded, and the thread does
            // not keep the process alive at shutdown.
            new System.Threading.Thread(() =>
            {
                UpLoadOutVehicleData(dr);
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 发送出场数据
        /// </summary>
        /// <param name="dr"></param>
        private bool UpLoadOutVehicleData(System.Data.DataRow dr)
        {
            // An empty SN ends the exit push at once, with no database update.
            string SN = ConvertHelper.GetString(dr["SN"]);

            if (string.IsNullOrEmpty(SN))
            {
                return false;
            }

            DateTime outTime = ConvertHelper.GetDateTime(dr["weight_endTime"]);
            // Both SN and checkSN read the same SN column, so checkDataId equals dataId and the
            // later weight_informationout update matches on this same SN.
            string checkSN = ConvertHelper.GetString(dr["SN"]);
            DateTime checkTime = ConvertHelper.GetDateTime(dr["check_Time"]);
            DateTime startTime = ConvertHelper.GetDateTime(dr["weight_startTime"]);
            // Whole minutes between weighing start and end, floored; for example, a start at
            // 10:00:00 and an end at 10:45:30 give 45. A missing start (DateTime.MinValue) gives
            // 0.
            int costTime = startTime == DateTime.MinValue ? 0 : ConvertHelper.GetInt(Math.Floor(outTime.Subtract(startTime).TotalMinutes));
            // Anything above 30 minutes counts as overtime, so 45 gives 1 and exactly 30 gives 0.
            int isOverTime = costTime > 30 ? 1 : 0;
            string goodsType = ConvertHelper.GetString(dr["goods_type"]);
            goodsType = string.IsNullOrEmpty(goodsType) ? enumPiXing.AxleGroup.ToString() : goodsType;
            string outPlateNo = ConvertHelper.GetString(dr["weight_licensePlate"]);
            // An exit with no recognized plate is sent with the fixed text "无车牌"; the entry path
            // uses "未识别" instead.
            outPlateNo = !string.IsNullOrEmpty(outPlateNo) ? outPlateNo : "无车牌";

            string plateColor = ConvertHelper.GetString(dr["plate_color"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : enumVehicleColor.WHITE.ToString();
            // Dashes are stripped and the remaining characters are parsed as one integer, so "6"
            // gives 6 and "1-2" gives 12.
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr["axle_String"]).Replace("-", string.Empty));
            double vehicleWeight = ConvertHelper.GetDouble(dr["weight_overWeight"]);
            double limitWeight = ConvertHelper.GetDouble(dr["weight_cancel"]);
            double overWeight = ConvertHelper.GetDouble(dr["weight_overLoadWeight"]);
            double outGrossWeight = ConvertHelper.GetDouble(dr["weight_detectionGrossWeight"]);
            double outTaputGrosWeight = ConvertHelper.GetDouble(dr["weight_inspectionQuality"]);
            // Flags overweight when the detected gross weight exceeds the inspection quality
            // value; equal values give 0.
            int isOverWeight = outGrossWeight > outTaputGrosWeight ? 1 : 0;//是否超限
            // The load rate is the detected gross weight formatted to two decimals, taken before
            // any unit scaling; for example, 49.5 becomes "49.50".
            string loadRate = outGrossWeight.ToString("F2");//装载率
            // When the row's unit is "t" (case- and space-insensitive), the three weights are
            // scaled to kilograms; for example, 49.5 becomes 49500. The gross and inspection
            // values are not scaled.
            if (ConvertHelper.GetString(dr["weigh_unit"]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000;
                limitWeight *= 1000;
                overWeight *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();

                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // The push needs at least one picture and one video; if gathering fails or either
                // list is empty, it returns false without posting.
                if (!GetImageAndVideo(SN, gdZalbeRo_RemoteUpPath_Out, gdZalbeRo_RemoteBakUpPath_Out, "Out", ref imageArray, ref videoArray) || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (LockForVar_Out)
                    {
                        _gdZalbeRo_Suc_Count_Out++;

                        // Only after more than three consecutive failures, that is on the fourth,
                        // is the current row marked failed and made visible (is_showData=1).
                        // Earlier failures leave the row untouched for a later retry.
                        if (_gdZalbeRo_Suc_Count_Out > 3)
                        {
                            string sql = "update `weight_information` set `up_load` =2 , `up_load_time`='" + DateTime.Now.ToString("yyyyMMdd") + "', `is_showData`=1,`msg`='广东贸名【出场】推送失败" + DateTime.Now.ToString("yyyyMMdd") + "' where `SN`='" + SqlValue(SN) + "';";

                            Weighing.BLL.weight_informationBLL.Instance.Execute(sql);
                        }
                    }

                    return false;
                }
                else
                {
                    lock (LockForVar_Out)
                    {
                        _gdZalbeRo_Suc_Count_Out = 0;
                    }

                    // Once media is found, the row is marked pending with is_showData=0 before the
                    // post, so a crash mid-post leaves it hidden in the pending state.
                    string sql = "update `weight_information` set `up_load` =2 , `up_load_time`='" + DateTime.Now.ToString("yyyyMMdd") + "', `is_showData`=0,`msg`='广东贸名【出场】推送准备中' where `SN`='" + SqlValue(SN) + "';";

                    Weighing.BLL.weight_informationBLL.Instance.Execute(sql);
                }

                // Unix seconds taken before the post; it goes only into the success message text.
                string timestamp = GetTimestamp();

                // Fields not read from the row are fixed constants: unit id 145, plate type 99, 12
                // tyres, speed 0, not dangerous, and a fixed axle model, vehicle type, brand and
                // color. The lane number is left-padded to two digits, so "3" becomes "03" and an
                // empty value becomes "00".
                UpLoadRalvolinDataModel.ZalbeRoOutVehicleData model = new UpLoadRalvolinDataModel.ZalbeRoOutVehicleData()
                {
                    dwid = 145,//单位ID（绿证发证单位）
                    dataId = (gdZalbeRo_DataId + SN),//记录唯一标识
                    checkId = gdZalbeRo_CheckId,//企业唯一编码
                    indexCode = gdZalbeRo_IndexCode,//编号 唯一编号
                    outPlateNo = outPlateNo,//出场车辆车牌号
                    isOverTime = isOverTime,//是否超时入场（0：未超时，1：超时）
                    costTime = costTime,//入场用时（单位：分）
                    outTime = outTime.ToString("yyyy-MM-dd HH:mm:ss"),//出场时间
                    checkDataId = gdZalbeRo_DataId + checkSN,//对应入场记录dataId
                    checkTime = checkTime,//入场时间
                    goodsType = goodsType,//货物类型
                    plateNo = outPlateNo,//车牌号
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),//车牌颜色
                    plateType = 99,//车牌类型
                    vehicleColor = enumVehicleColor.UnKnow.ToString(),
                    vehicleType = enumVehicleType.Normal.ToString(),
                    vehicleBrand = enumVehicleBrand.Other.ToString(),
                    laneNo = this.gdZalbeRo_LaneNo.PadLeft(2, '0'),//入场车道号
                    isDangerous = 0,//是否危险品车辆
                    axleNum = axleNum,//轴数
                    axleModel = enumAxleType.FXFXFX.ToString(),
                    tyreNums = 12,
                    limitWeight = limitWeight,//总限载重量
                    vehicleWeight = vehicleWeight,//总质量
                    isOverWeight = isOverWeight,//是否超限
                    overWeight = overWeight,//超限量
                    loadRate = loadRate,//装载率
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray,
                };

                // The model is serialized with the picture and video arrays still attached, so the
                // Base64 media is part of the payload.
                var jsonData = Json.ToJson(model, "yyyy-MM-dd HH:mm:ss");

                // The payload is nested: model JSON, then UTF-8 Base64, then a JSON object with
                // access_token and data, which is finally sent as the string value of the single
                // "params" field.
                Dictionary<string, object> postData = new Dictionary<string, object>()
                {
                    {"access_token",this.gdZalbeRo_AccessToken },
                    { "data", EncodeBase64(jsonData) },
                };

                Dictionary<string, object> data = new Dictionary<string, object>()
                {
                    { "params", Json.ToJson(postData, "yyyy-MM-dd HH:mm:ss") }
                };

                int imageCount = model.imageArray.Count;

                int videoCount = model.videoArray.Count;

                // The arrays are cleared only after the payload is built, so the debug log omits
                // the large Base64 media while the request still carries it.
                model.imageArray = null;

                model.videoArray = null;

                string logJson = Json.ToJson(model, "yyyy-MM-dd HH:mm:ss");

                if (IsDebug)
                {
                    logDebug.Trace(string.Format("【地址出场】{0}-{1}-{2}图片数量：{3};视频数量：{4}", SN, gdZalbeRo_OutData_Url, logJson, imageCount, videoCount));
                }

                string URL = gdZalbeRo_OutData_Url;

                Dictionary<string, string> headers = new Dictionary<string, string>();

                // Exit posts pass a header id of 2, while entry posts pass _HeaderId, which is 0
                // unless changed.
                string result = PostHeaders(URL, headers, data, false, false, 2);

                if (IsDebug)
                {
                    logDebug.Trace("【地址出场返回】" + URL + "-" + result);
                }

                if (!result.IsEmpty())
                {
                    Newtonsoft.Json.Linq.JObject resJo = Json.ToJObject(result);

                    // A response without "code" throws here, and the exception handler sends the
                    // record down the shared failure update below.
                    string up_loadCode = resJo["code"].ToString();
                    if (up_loadCode == "200")
                    {
                        logDebug.Trace("【地址出场】推送成功");

                        // On code "200" the row is marked uploaded (up_load=1) and visible, with
                        // the timestamp and the current day in its message.
                        string sql = string.Format("update `weight_information` set `up_load` ={1},`is_showData`=1,`up_load_time`='{2}',`msg`='广镜推送成功{0}", timestamp, 1, DateTime.Now.ToString("yyyyMMdd"))
                            + "，" + DateTime.Now.ToString("yyyyMMdd") + "' where `SN`='" + SqlValue(SN) + "';";

                        if (Weighing.BLL.weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            // The matching weight_informationout row is marked uploaded and linked
                            // back through weigh_id; true is returned only if the first update
                            // changed a row.
                            sql = "update `weight_informationout` set `up_load` =1,`is_showData`=1,`weigh_id`='" + SqlValue(SN) + "' where `SN`='" + SqlValue(checkSN) + "';";

                            Weighing.BLL.weight_informationBLL.Instance.Execute(sql);

                            return true;
                        }
                        logCheck.Trace("【地址出场】更新本地上传状态失败，编号：" + SN);
                    }
                    else
                    {
                        logCheck.Trace("【地址出场】" + SN + "返回错误：" + result);
                    }
                }
            }
            catch (Exception ex)
            {
                logDebug.Trace("【地址出场】" + SN + "推送错误：" + ex.Message);
            }

            // Reached after an empty response, a non-200 code, a failed local update or an
            // exception; it marks the row failed (up_load=2) and visible. The early media-failure
            // return does not reach this point.
            string sql1 = "update `weight_information` set `up_load` =2 , `is_showData`=1,`up_load_time`='" + DateTime.Now.ToString("yyyyMMdd") + "',`msg`='广镜【出场】推送失败" + DateTime.Now.ToString("yyyyMMdd") + "' where `SN`='" + SqlValue(SN) + "';";

            Weighing.BLL.weight_informationBLL.Instance.Execute(sql1);

            return false;

        }


        #endregion
        #region 进场推送
        /// <summary>
        /// 发送进场数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(System.Data.DataRow dr)
        {
            new System.Threading.Thread(() =>
            {
                UploadData(dr);
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Entry push: it follows the same steps as the exit push, but without the timing fields or
        /// the empty-SN guard. An empty SN still fails, inside GetImageAndVideo.
        /// </summary>
        private bool UploadData(System.Data.DataRow dr)
        {
            string SN = ConvertHelper.GetString(dr["SN"]);

            DateTime checkTime = ConvertHelper.GetDateTime(dr["check_Time"]);

            string goodsType = ConvertHelper.GetString(dr["goods_type"]);
            goodsType = string.IsNullOrEmpty(goodsType) ? enumPiXing.AxleGroup.ToString() : goodsType;

            string licensePlate = ConvertHelper.GetString(dr["weight_licensePlate"]);

            // An entry with no recognized plate is sent with the fixed text "未识别".
            licensePlate = !string.IsNullOrEmpty(licensePlate) ? licensePlate : "未识别";

            string plateColor = ConvertHelper.GetString(dr["plate_color"]);

            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : enumVehicleColor.WHITE.ToString();

            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr["axle_String"]).Replace("-", string.Empty));

            double vehicleWeight = ConvertHelper.GetDouble(dr["weight_overWeight"]);

            double limitWeight = ConvertHelper.GetDouble(dr["weight_cancel"]);

            double overWeight = ConvertHelper.GetDouble(dr["weight_overLoadWeight"]);

            double outGrossWeight = ConvertHelper.GetDouble(dr["weight_detectionGrossWeight"]);

            double outTaputGrosWeight = ConvertHelper.GetDouble(dr["weight_inspectionQuality"]);

            int isOverWeight = outGrossWeight > outTaputGrosWeight ? 1 : 0;//是否超限

            string loadRate = outGrossWeight.ToString("F2");//装载率

            if (ConvertHelper.GetString(dr["weigh_unit"]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000;

                limitWeight *= 1000;

                overWeight *= 1000;
            }
            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();

                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // Media for entry comes from the entry folders with an empty channel suffix; the
                // same one-picture, one-video minimum applies as for exit.
                if (!GetImageAndVideo(SN, gdZalbeRo_RemoteUpPath, gdZalbeRo_RemoteBakUpPath, "", ref imageArray, ref videoArray) || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (LockForVar)
                    {
                        _gdZalbeRo_Suc_Count++;

                        // The entry counter gives the same fourth-failure rule as exit, using its
                        // own lock and counter.
                        if (_gdZalbeRo_Suc_Count > 3)
                        {
                            string sql = "update `weight_information` set `up_load` =2 , `is_showData`=1,`up_load_time`='" + DateTime.Now.ToString("yyyyMMdd") + "',`msg`='广镜【进场】推送失败' where `SN`='" + SqlValue(SN) + "';";

                            Weighing.BLL.weight_informationBLL.Instance.Execute(sql);
                        }
                    }

                    return false;
                }
                else
                {
                    lock (LockForVar)
                    {
                        _gdZalbeRo_Suc_Count = 0;

                    }

                    string sql = ("update `weight_information` set `up_load` =2 , `is_showData`=0,`up_load_time`='" + DateTime.Now.ToString("yyyyMMdd") + "',`msg`='广镜【进场】推送准备中' where `SN`='" + SqlValue(SN) + "';");

                    Weighing.BLL.weight_informationBLL.Instance.Execute(sql);
                }

                string timestamp = GetTimestamp();

                UpLoadRalvolinDataModel.ZalbeRoVehicleData model = new UpLoadRalvolinDataModel.ZalbeRoVehicleData()
                {
                    dwid = 145,
                    dataId = gdZalbeRo_DataId + SN,//记录唯一标识
                    checkId = gdZalbeRo_CheckId,//企业唯一编码
                    indexCode = gdZalbeRo_IndexCode,
                    plateNo = licensePlate,//车牌号
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),//车牌颜色
                    plateType = 99,//车牌类型
                    vehicleColor = enumVehicleColor.UnKnow.ToString(),
                    vehicleType = enumVehicleType.Normal.ToString(),
                    vehicleSpeed = 0,
                    laneNo = this.gdZalbeRo_LaneNo.PadLeft(2, '0'),//入场车道号
                    isOverWeight = isOverWeight,//是否超限
                    axleNum = axleNum,//轴数
                    limitWeight = limitWeight,//总限载重量
                    overWeight = overWeight,//超限量
                    vehicleWeight = vehicleWeight,//总质量
                    loadRate = loadRate,//装载率
                    checkTime = checkTime,//入场时间
                    goodsType = goodsType,//货物类型
                    isDangerous = 0,//是否危险品车辆
                    tyreNums = 12,
                    axleModel = enumAxleType.FXFXFX.ToString(),
                    vehicleBrand = enumVehicleBrand.Other.ToString(),
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                var jsonData = Json.ToJson(model, "yyyy-MM-dd HH:mm:ss");

                // The token wrapper is serialized with Newtonsoft directly here, whereas exit uses
                // Json.ToJson; either way, "params" carries a JSON string.
                string postData = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    {"access_token",this.gdZalbeRo_AccessToken },
                    { "data", EncodeBase64(jsonData) },
                });

                Dictionary<string, object> data = new Dictionary<string, object>()
                {
                    { "params", postData }
                };

                int imageCount = model.imageArray.Count;

                int videoCount = model.videoArray.Count;

                model.imageArray = null;

                model.videoArray = null;

                string logJson = Json.ToJson(model, "yyyy-MM-dd HH:mm:ss");

                if (IsDebug)
                {
                    logDebug.Trace(string.Format("【处罚进场】{0}-{1}-{2}图片数量：{3};视频数量：{4}", SN, gdZalbeRo_CheckData_Url, logJson, imageCount, videoCount));
                }

                string URL = gdZalbeRo_CheckData_Url;

                Dictionary<string, string> headers = new Dictionary<string, string>();

                string result = PostHeaders(URL, headers, data, false, false, this._HeaderId);

                if (IsDebug)
                {
                    logDebug.Trace("【处罚进场返回】" + SN
                                + "-" + URL
                                + "-" + result);
                }

                if (!result.IsEmpty())
                {
                    Newtonsoft.Json.Linq.JObject resJo = Json.ToJObject(result);

                    string up_loadCode = resJo["code"].ToString();
                    if (up_loadCode == "200")
                    {
                        logDebug.Trace("【处罚进场】" + SN + ",推送成功，返回代码" + up_loadCode);

                        string sql = string.Format("update `weight_information` set `up_load`={1}, `is_showData`=1 , `msg`='广镜推送成功{0}',`up_load_time`='{2}'", timestamp, 1, DateTime.Now.ToString("yyyyMMdd"))
                            + " where `SN` = '" + SqlValue(SN) + "';";

                        if (Weighing.BLL.weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            return true;
                        }
                        logDebug.Trace("【处罚进场】" + SN + ",更新本地上传状态失败!");
                    }
                    else
                    {
                        // The error trace reads "status"; if the response lacks it, the exception
                        // handler logs the error and the failure update still runs.
                        string message = resJo["status"].ToString();

                        logDebug.Trace("【处罚进场】返回错误代码" + up_loadCode + "-原因：" + message);
                    }
                }

            }
            catch (Exception ex)
            {
                logDebug.Trace("【处罚进场】推送错误：" + ex.Message);
            }

            // The entry failure message embeds the full date and time and, unlike exit, leaves
            // up_load_time unchanged.
            string msg = "update `weight_information` set `up_load` =2 , `is_showData`=1,`msg`='广镜【进场】推送失败，{0}' where `SN`='{1}';";

            string sql1 = String.Format(msg, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlValue(SN));

            Weighing.BLL.weight_informationBLL.Instance.Execute(sql1);

            return false;
        }




        /// <summary>
        /// Returns the UTF-8 bytes of the text as Base64; if the conversion throws, the original
        /// text is returned unchanged.
        /// </summary>
        private static string EncodeBase64(string baseStr)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(baseStr);
            try
            {
                baseStr = Convert.ToBase64String(bytes);
            }
            catch { }
            return baseStr;
        }
        /// <summary>
        /// 获取指定过磅记录图片和视频资源
        /// </summary>
        private bool GetImageAndVideo(string imageName, string remoteUpPath, string remoteBakUpPath, string suffix, ref List<UpLoadRalvolinDataModel.ImageArray> imageArray, ref List<UpLoadRalvolinDataModel.VideoArray> videoArray)
        {
            try
            {
                if (string.IsNullOrEmpty(imageName))
                {
                    logDebug.Trace("图片视频文件未获取到Sn=" + imageName + "，跳过");
                    return false;
                }

                // Builds a three-level relative folder from the first 4, 6 and 8 characters of the
                // SN; for example, "ABCDEFGH01" gives "ABCD\ABCDEF\ABCDEFGH\". An SN shorter than
                // 8 characters throws, which is caught, and the method returns false.
                string subStr = imageName.Substring(0, 4) + "\\" + imageName.Substring(0, 6) + "\\" + imageName.Substring(0, 8) + "\\";
                string imageFiles = remoteUpPath + subStr;

                if (!System.IO.Directory.Exists(imageFiles))
                {
                    return false;
                }

                // Pictures are matched by SN prefix with a .jpg extension, in the top folder only.
                string[] files = FileHelper.GetFiles(imageFiles, imageName + "*.jpg", System.IO.SearchOption.TopDirectoryOnly);

                if (files == null || files.Length < 1) { return false; }

                foreach (var fn in files)
                {
                    var fName = System.IO.Path.GetFileNameWithoutExtension(fn);

                    var datacomp = StaticClass.FileToByte(fn);
                    // One unreadable picture abandons the whole gathering, even if entries were
                    // already added.
                    if (datacomp == null) { return false; }
                    string imageFeature = "0";
                    // The checks run in order, so the first match wins: "_Cp" gives 1, "_C"
                    // together with any "F" gives 2, "_CB" gives 3, "_CO" gives 4, and anything
                    // else gives 0. A "_CB" name that also contains "F" therefore gets 2.
                    if (fName.Contains("_Cp"))
                    {
                        imageFeature = "1";
                    }
                    else if (fName.Contains("_C") && fName.Contains("F")) { imageFeature = "2"; }
                    else if (fName.Contains("_CB")) { imageFeature = "3"; }
                    else if (fName.Contains("_CO")) { imageFeature = "4"; }

                    // This branch runs only when the static API path holds exactly "decloud". It
                    // uploads each picture and records the returned URL instead of embedding the
                    // image.
                    if (gdZalbeRo_Api_Url == "decloud")
                    {

                        try
                        {
                            string rst = this.Post(gdZalbeRo_VideoDefaultPath.TrimEnd('/') + "/DataUpload.ashx", datacomp, new Dictionary<string, object>() {
                                { "fileName" ,System.IO.Path.GetFileName(fn)},
                                {"channel",suffix }
                            });

                            if (string.IsNullOrEmpty(rst))
                            {
                                continue;
                            }
                            Newtonsoft.Json.Linq.JObject resJo = Newtonsoft.Json.Linq.JObject.Parse(rst);
                            // The "IsSuccess" value must equal 200. A failed or empty upload skips
                            // only that picture, which can leave the list empty; callers reject an
                            // empty list.
                            if (Convert.ToInt32(resJo["IsSuccess"]) != 200)
                            {
                                logCheck.Trace(string.Format("过磅图片上传失败：{0}", resJo["Msg"]));
                                continue;
                            }

                            imageArray.Add(new UpLoadRalvolinDataModel.ImageArray()
                            {
                                imageName = fName + ".jpg",//图片名(唯一)
                                imageFeature = imageFeature,
                                imageUrl = resJo["Msg"].ToString()
                            });
                            continue;
                        }
                        catch (Exception ex)
                        {
                            logCheck.Trace(string.Format("过磅图片上传异常:{0}", ex));
                            continue;
                        }

                    }

                    // Without "decloud", each file is gzip-decompressed and its bytes are read as
                    // UTF-8 text, which is used as the picture's Base64 string. The stored files
                    // therefore hold compressed Base64 text, not raw JPEG bytes.
                    byte[] jpg = GZipUtils.Decompress(datacomp);

                    string imageBase64 = Encoding.UTF8.GetString(jpg);
                    imageArray.Add(new UpLoadRalvolinDataModel.ImageArray()
                    {
                        imageName = fName + ".jpg",//图片名(唯一)
                        imageFeature = imageFeature,
                        imageBase64 = imageBase64,//图片BASE64码流
                    });

                }

                //视频
                string videoFiles = remoteBakUpPath + subStr;

                if (!System.IO.Directory.Exists(videoFiles))
                {
                    return false;
                }

                // Videos come from the second root with the same sub-folders and must match
                // SN*_Video.mp4.
                string[] videofiles = FileHelper.GetFiles(videoFiles, imageName + "*" + "_Video.mp4", System.IO.SearchOption.TopDirectoryOnly);

                if (videofiles == null || videofiles.Length < 1) { return false; }

                foreach (var item in videofiles)
                {
                    string fileName = System.IO.Path.GetFileName(item);

                    var datacomp = StaticClass.FileToByte(item);

                    if (datacomp == null) { return false; }

                    // With "decloud", only a download URL built from the file name and suffix is
                    // recorded; the file bytes read above are not sent. Otherwise the raw file
                    // bytes are Base64-encoded into the payload.
                    if (gdZalbeRo_Api_Url == "decloud")
                    {
                        videoArray.Add(new UpLoadRalvolinDataModel.VideoArray()
                        {
                            videoName = fileName,

                            videoUrl = gdZalbeRo_VideoDefaultPath.TrimEnd('/') + "/DataUpload.ashx?fileName=" + fileName + "&imageUrl=" + suffix
                        });
                    }
                    else
                    {
                        videoArray.Add(new UpLoadRalvolinDataModel.VideoArray()
                        {
                            videoName = fileName,//视频名(唯一)

                            videoBase64 = Convert.ToBase64String(datacomp),//视频BASE64码流
                        });
                    }
                }
                // True means both folders existed, each had at least one match, and every file was
                // readable; the lists may still be empty under "decloud", so callers check their
                // counts.
                return true;
            }
            catch (Exception ex)
            {
                logDebug.Trace("文件异常" + imageName + ":" + ex.Message);
                return false;
            }


        }

        private static string GetTimestamp()
        {
            // Current UTC time as whole Unix seconds, returned as decimal text.
            return Convert.ToInt64((new DateTimeOffset(DateTime.UtcNow)).ToUnixTimeSeconds()).ToString();

        }
        #endregion

        #region 心跳

        /// <summary>
        /// Sends one heartbeat on a background thread. Repeated sending, if any, depends on the
        /// caller calling this again.
        /// </summary>
        public void SendHeartbeatThread()
        {
            new System.Threading.Thread(() =>
              {
                  SendHeartbeat();
              })
            { IsBackground = true }.Start();
        }


        void SendHeartbeat()
        {
            try
            {
                // The heartbeat body is a JSON string holding the index code and the local send
                // time, posted as the single "data" field.
                var headersData = new Dictionary<string, object>()
                {
                      {"APICD",gdZalbeRo_IndexCode },
                      {"UpLoadTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
                };

                var dt = new Dictionary<string, object>()
                {
                    {"data",(Json.ToJson(headersData,"yyyy-MM-dd HH:mm:ss"))}
                };

                var post = new Dictionary<string, string>();

                string re = PostHeaders(gdZalbeRo_Heartbeat_Url, post, dt, false, false, 2);
                if (IsDebug)
                {
                    logDebug.Trace("心跳返回数据：" + re + "URL:" + gdZalbeRo_Heartbeat_Url);
                }

                if (!re.IsEmpty())
                {
                    Newtonsoft.Json.Linq.JObject jObject = Json.ToJObject(re);

                    var status = jObject["status"].ToString();

                    // Success here is status "0000", unlike the "200" code checked by the data
                    // pushes. A missing "status" throws and is logged by the handler below.
                    if (status == "0000")
                    {
                        logCheck.Trace("心跳发送成功");
                    }
                    else
                    {
                        logCheck.Trace("心跳发送失败，返回：Msg" + re);
                    }
                }
                else
                {
                    logCheck.Trace("心跳发送返回为空，请留意。");
                }

            }
            catch (Exception ex)
            {
                // Heartbeat failures are only logged; nothing is retried or written to the
                // database.
                logCheck.Trace("心跳发送失败，异常：" + ex.Message);
            }

        }
        #endregion
    }
}

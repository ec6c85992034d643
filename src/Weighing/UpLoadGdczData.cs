/*
 * Turns weighing-record DataRows into JSON reports for a remote platform and posts them, one path
 * for weigh-check records and another for vehicle-out records. Each path reads and normalises the
 * row's fields, collects images and videos, and stamps a processing time on the weight_information
 * row. It then builds a model, Base64-encodes and URL-encodes the JSON into a form post, parses
 * the reply, and writes the outcome back to the row. Two static retry counters, each guarded by
 * its own lock, are shared by every instance and every waybill. Text-to-code lookup helpers supply
 * the coded vehicle fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Policy;

using System.Text;
using System.Timers;
using System.Web;
using System.Linq;
using Weighing.BLL;

using ArxOne.MrAdvice.Annotation;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;
using UpLoadGdczDataModel = Weighing.Pribera.UpLoadGdczDataModel;

namespace Weighing
{
    /// <summary>
    /// Relies on inherited settings and helpers: upload URLs, _authorizeId, _prefix, _checkId,
    /// media paths, Post, GetImageVideo, EncodeBase64 and GetTimestamp. The two overrides route
    /// each row to its private upload method.
    /// </summary>
    [Aop]
    public class UpLoadGdczData: UpLoadRalvolinData
    {
        // 违规数据上传锁
        static object _illealSnLock=new object();

        // 违规数据上传失败重试次数
        static int _illealSnRetry=0;

        // 超限数据上传锁
        static object _exceptionSnLock=new object();

        // 超限数据上传失败重试次数
        static int _exceptionSnRetry=0;


        /// <summary>
        /// Plates here select the check batch in UploadWeightAreaData: an even index gives batch 1
        /// and an odd index gives batch 2. When a plate appears more than once, the last matching
        /// index wins.
        /// </summary>
        string[] _localModeVehicleList;

        // 无车牌时上报的默认车牌，以及平台返回信息中表示数据无效、数据已添加的文字（隐藏字符串）
        private static readonly string DEFAULT_PLATE_NUMBER = Weighing.Comm.Extensions.JoinStr();
        private static readonly string CONNT_RETURNMSG_INVALID = Weighing.Comm.Extensions.JoinStr();
        private static readonly string CONNT_RETURNMSG_HASADD = Weighing.Comm.Extensions.JoinStr();

        public UpLoadGdczData()
        {
           
        }

        /// <summary>
        /// Returns true only when the platform accepts the weigh-check record and the local row
        /// update matches a row.
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return UploadWeightAreaData(dr);
        }

        /// <summary>
        /// Same contract as UpLoadData, applied to the vehicle-out record.
        /// </summary>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return UpSnOutData(dr);
        }

        /// <summary>
        /// Looks up the licence vehicle-type text by exact match, for example "小型货车" gives "A07".
        /// Unmatched text gives "0", the same code as "未知", and both three-wheel motorcycle names
        /// share "A10". A null argument throws from ContainsKey.
        /// </summary>
        public string GetVehicleType(string vehicleType)
        {
            string strType = "0";

            //行驶证车辆类型转浙江车辆类型
            Dictionary<string, string> dictVehicleType = new Dictionary<string, string>
            {
                { "大型客车", "A01" },
                { "中型客车", "A02" },
                { "小型客车", "A03" },
                { "微型客车","A04" },
                { "低速载货汽车", "A05" },
                { "大型货车", "A06" },
                { "小型货车", "A07" },
                { "微型货车", "A08" },
                { "挂车", "A09" },
                { "正三轮摩托车", "A10" },
                { "三轮摩托车", "A10" },
                { "其它", "A99" },
                { "未知", "0" }
            };
            if (dictVehicleType.ContainsKey(vehicleType))
            {
                strType = dictVehicleType[vehicleType];
            }

            return strType;
        }

        /// <summary>
        /// Removes every "颜色" before an exact lookup, so "蓝色" gives "A03". Unmatched text gives
        /// "@@". A null argument throws at Replace.
        /// </summary>
        public string GetVehicleColor(string strColor)
        {
            strColor = strColor.Replace("颜色", string.Empty);

            string result = "@@";
            Dictionary<string, string> dictVehColor = new Dictionary<string, string>
            {
                { "黑色", "A01" },
                { "白色", "A02" },
                { "蓝色", "A03" },
                { "绿色", "A04" },
                { "黄色", "A05" },
                { "红色", "A06" },
                { "橙色", "A07" },
                { "紫色", "A08" },
                { "灰色", "A09" },
                { "棕色", "A10" },
                { "未知", "@@" },
            };
            if (dictVehColor.ContainsKey(strColor))
            {
                result = dictVehColor[strColor];
            }

            return result;
        }

        /// <summary>
        /// Maps plate-type text to a number by exact match, for example "挂车号牌" gives 15. Unmatched
        /// text gives 99, the same value as "未知".
        /// </summary>
        public int GetPlateType(string plateType)
        {
            int result = 99;   // 其它
            Dictionary<string, int> dictVehColor = new Dictionary<string, int>
            {
                { "大型汽车号牌", 1 },
                { "小型汽车号牌", 2 },
                { "使馆汽车号牌", 3 },
                { "领馆汽车号牌", 4 },
                { "境外汽车号牌", 5 },
                { "外籍汽车号牌", 6 },
                { "两、三轮摩托车号牌", 7 },
                { "轻便摩托车号牌", 8 },
                { "使馆摩托车号牌", 9 },
                { "领馆摩托车号牌", 10 },
                { "境外摩托车号牌", 11 },
                { "外籍摩托车号牌", 12 },
                { "农用运输车", 13 },
                { "拖拉机号牌", 14 },
                { "挂车号牌", 15 },
                { "教练汽车号牌", 16 },
                { "教练摩托车号牌", 17 },
                { "试验汽车号牌", 18 },
                { "试验摩托车号牌", 19 },
                { "临时人境汽车号牌", 20 },
                { "临时人境摩托车号牌", 21 },
                { "临时行驶车号牌", 22 },
                { "警用汽车号牌", 23 },
                { "警用摩托号牌", 24 },
                { "未知", 99 }
            };
            if (dictVehColor.ContainsKey(plateType))
            {
                result = dictVehColor[plateType];
            }

            return result;
        }

        /// <summary>
        /// "黄底" gives 3. The explicit "其他" entry gives 5, while unmatched text falls back to 9.
        /// </summary>
        public int GetPlateColor(string strColor)
        {
            int result = 9;   // 其它
            Dictionary<string, int> dictVehColor = new Dictionary<string, int>
            {
                { "白底", 1 },
                { "蓝底", 2 },
                { "黄底", 3 },
                { "黑底", 4 },
                { "其他", 5 },
                { "未知", 9 }
            };
            if (dictVehColor.ContainsKey(strColor))
            {
                result = dictVehColor[strColor];
            }

            return result;
        }

        /// <summary>
        /// Reads and normalises the row, then stops early if media is missing. Otherwise it stamps
        /// UpProsessTime, resolves the batch and the first-check id, posts the record, and on
        /// acceptance writes SerialNumber and UpPlateTime. Every other failure that reaches the end
        /// stamps UpProsessTime again and returns false.
        /// </summary>
        private bool UploadWeightAreaData(DataRow dr)
        {
            #region 数据验证
           
            // The f_WaybillId column serves as the record id for the media lookup, for dataId, and
            // for the f_Id of every UPDATE in this method.
            string strWaybillId = ConvertHelper.GetString(dr[ugdMapping.f_WaybillId]);
            DateTime weighTime = ConvertHelper.GetDateTime(dr[ugdMapping.WeighTime]);

            string vehicleNo = ConvertHelper.GetString(dr[ugdMapping.f_VehicleNo]);
            // Defaults to batch 1. Example: if vehicleNo sits at indexes 0 and 3, the last match
            // sets 3 % 2 + 1 = 2.
            int checkBatch = 1;
            // Reads _localModeVehicleList.Length, so the array must be assigned before this method
            // runs.
            for (int i = 0; i < _localModeVehicleList.Length; i++)
            {
                if (_localModeVehicleList[i] == vehicleNo)
                {
                    _logger.Trace("本地模式车辆:" + vehicleNo);
                    checkBatch = i % 2 + 1;
                }
            }

            string plateNo = ConvertHelper.GetString(dr[ugdMapping.PlateNumber]);
            // An empty plate falls back to DEFAULT_PLATE_NUMBER. The resulting plate is also the
            // key for the batch-2 serial lookup.
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : DEFAULT_PLATE_NUMBER;
            string plateColor = ConvertHelper.GetString(dr[ugdMapping.PlateColor]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "未知";

            // The axle text loses "轴" before parsing, so "6轴" becomes 6.
            int axleNum = ConvertHelper.GetInt((ConvertHelper.GetString(dr[ugdMapping.WeighNum]).Replace("轴", string.Empty)));
            double vehicleWeight = ConvertHelper.GetDouble(dr[ugdMapping.TotalWeigh]);
            double limitWeight = ConvertHelper.GetDouble(dr[ugdMapping.NetWeight]);
            double overWeight = ConvertHelper.GetDouble(dr[ugdMapping.OverloadWeight]);

            // The comparison is strict, so equal rates give 0. loadRate is the same overloadrate
            // value formatted to two decimals, for example 15.5 becomes "15.50".
            int isOverWeight = ConvertHelper.GetDouble(dr[ugdMapping.overloadrate]) > ConvertHelper.GetDouble(dr[ugdMapping.stdoverrate]) ? 1 : 0;
            string loadRate = ConvertHelper.GetDouble(dr[ugdMapping.overloadrate]).ToString("F2");

            // The "cm" suffix is stripped here, and the values are multiplied by 100 when the
            // model is built.
            double vehicleLong = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[ugdMapping.f_ReallengthStr]).Replace("cm", string.Empty));
            double vehicleWidth = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[ugdMapping.f_realWidthStr]).Replace("cm", string.Empty));
            double vehicleHeight = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[ugdMapping.f_realHeightStr]).Replace("cm", string.Empty));
            string vehicleColor = ConvertHelper.GetString(dr[ugdMapping.f_VehicleColor]);
            string vehicleType = ConvertHelper.GetString(dr[ugdMapping.VehicleType]);

            int tyreNums = ConvertHelper.GetInt(dr[ugdMapping.f_tireNumbers]);

            // Matches "kg" in any case after trimming, and the three weights are multiplied by
            // 1000, so 49.5 becomes 49500. Any other unit leaves the weights unscaled.
            if (ConvertHelper.GetString(dr[ugdMapping.WeighUtil]).Trim().ToLower() == "KG".ToLower())
            {
                limitWeight = limitWeight * 1000;
                vehicleWeight = vehicleWeight * 1000;
                overWeight = overWeight * 1000;
            }
            #endregion

            #region 图片、视频
            // Exceptions from media lookup, posting or reply parsing are logged below, and control
            // falls through to the final UpProsessTime stamp.
            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();

                // Fills both lists through ref. The fourth argument is passed as an empty string.
                bool isgetimage = GetImageVideo(strWaybillId, _picturePath, _videoPath, "", ref imageArray, ref videoArray);
                if (_isWritePriberaLog)
                {
                    if (imageArray != null && videoArray != null)
                    {
                        _logger.Trace(string.Format("运政重超本地上传获取图片视频数据阶段,运单号:{0},imageArray.Count:{1},videoArray.Count:{2},", strWaybillId, imageArray.Count, videoArray.Count));
                    }
                    else
                    {
                        _logger.Trace("运单号：" + strWaybillId + "获取图片视频失败");
                    }
                }
                // A false result, a null list or an empty list counts as a failure, and the method
                // returns without posting.
                if ((!isgetimage) || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_illealSnLock)
                    {
                        // The counter is shared across all waybills. Only the fourth consecutive
                        // failure, and each one after it until a reset, stamps UpProsessTime on
                        // this waybill. The first three failures leave the row untouched.
                        _illealSnRetry=_illealSnRetry+1;
                        if(_illealSnRetry>3){
                            string strUpdateUpProsessTime=$"update weight_information set UpProsessTime = '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
                            weight_informationBLL.Instance.Execute(strUpdateUpProsessTime);
                        }
                    }
                    return false;
                }
                lock (_illealSnLock)
                {
                    // Any row that finds both images and videos resets the shared count.
                    _illealSnRetry=0;
                }
                DateTime  illegalRecordTime=DateTime.Now;

                // UpProsessTime is stamped before the post. The row carries this time even if a
                // later step fails or returns early.
                string strIllegalRecordTime=$"update weight_information set UpProsessTime = '{illegalRecordTime.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
                weight_informationBLL.Instance.Execute(strIllegalRecordTime);

                // This timestamp becomes the row's SerialNumber, but only if the platform accepts
                // the record.
                string strCheckDataId = GetTimestamp();
                string strFirstCheckId = "";

                // Batch 1 sends an empty firstCheckId. Batch 2 looks up a key by plate and weigh
                // time and adds _prefix to it. An empty key returns false before the final stamp,
                // though the stamp above has already been written.
                if(checkBatch==1) strFirstCheckId = "";
                else
                {
                    string strTimestampKey = weight_informationBLL.Instance.GetSerialNumber(plateNo, weighTime);
                    if (Weighing.Comm.Extensions.IsEmpty(strTimestampKey))
                    {
                        return false;
                    }
                    strFirstCheckId = UpLoadRalvolinData._prefix + strTimestampKey;
                }

                _logger.Trace("确定首次称重检测记录编号");
                // plateType is fixed at 99, and isDangerous, vehicleSpeed and dataIsCredible are
                // fixed at 0. plateColor comes from EnumHelper rather than GetPlateColor. A tyre
                // count of 0 becomes twice the axles, so 6 axles give 12. Dimensions are
                // multiplied by 100, so 12.5 becomes 1250.
                UpLoadGdczDataModel.VehicleData vehicleData = new UpLoadGdczDataModel.VehicleData
                {

                    dataId = UpLoadRalvolinData._prefix + strWaybillId,
                    checkId = UpLoadRalvolinData._checkId,
                    checkBatch = checkBatch,
                    firstCheckId = strFirstCheckId,
                    checkTime = weighTime,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = GetVehicleColor(vehicleColor),
                    vehicleType = GetVehicleType(vehicleType),
                    isDangerous = 0,
                    axleNum = axleNum,
                    tyreNums = tyreNums == 0 ? axleNum * 2 : tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleLong = vehicleLong * 100.0d,
                    vehicleWidth = vehicleWidth * 100.0d,
                    vehicleHeight = vehicleHeight * 100.0d,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray,
                    dataIsCredible = 0
                };

                // Dates such as checkTime are written as "yyyy-MM-dd HH:mm:ss", not ISO 8601 with
                // a T.
                IsoDateTimeConverter dtFormat = new IsoDateTimeConverter
                {
                    DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
                };

                string jsonStr = string.Empty;
                string sendData = string.Empty;

                // jsonStr is serialised while the image and video arrays are still set, and it is
                // the string that gets posted.
                jsonStr = JsonConvert.SerializeObject(vehicleData, dtFormat);

                // The form carries the URL-encoded authorize id and the URL-encoded Base64 of
                // jsonStr.
                Dictionary<string, string> postData = new Dictionary<string, string>
                {
                    [HTTP_POST_FIELD_NAME_AUTH] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8),
                    [HTTP_POST_FIELD_NAME_CONTENT] = HttpUtility.UrlEncode(EncodeBase64(jsonStr), Encoding.UTF8)
                };
                // When _isSave2Gdzc is set, an upload-mode field with the match value is added to
                // the form.
                if (_isSave2Gdzc)
                {
                    postData[HTTP_POST_FIELD_FILE_UPLOAD_MODE] = HTTP_POST_FIEL_FILE_UPLOAD_MODE_MATCH;
                }

                // The counts are taken before the arrays may be cleared, so the log still reports
                // them.
                int nPicCount = vehicleData.imageArray.Count;
                int nVidCount = vehicleData.videoArray.Count;

                //大文件模式兼容  
                if (_fileUploadMode != HTTP_POST_FIEL_FILE_UPLOAD_MODE_MATCH)
                {
                    // Clearing the arrays changes only sendData, which is used just for logging.
                    // postData was already built from jsonStr.
                    vehicleData.imageArray = null;
                    vehicleData.videoArray = null;
                }

                sendData = JsonConvert.SerializeObject(vehicleData, dtFormat);
                if (_isWritePriberaLog)
                {
                    _logger.Trace(String.Format("运政重超本地上传数据发送 运单号:{0} 目的URL:{1} data={2} imagesCount:{3} videosCount:{4}", strWaybillId, _uploadUrl, sendData, nPicCount, nVidCount));
                }
                // An empty reply skips parsing, stamps UpProsessTime below and returns false.
                string returnValue = Post(_uploadUrl, postData, false, _zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    _logger.Trace("运政重超本地上传  运单号：" + strWaybillId + " 接受URL=" + _uploadUrl + " 请求返回结果：" + returnValue);
                }
                if (!string.IsNullOrEmpty(returnValue))
                {
                    // A non-JSON reply, or a null rsmsg reaching Contains, throws and is caught
                    // below.
                    UpLoadGdczDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadGdczDataModel.ReturnMsg>(returnValue);
                    // Counts as accepted when rscode is 200, errorCode is 0 and rsmsg lacks the
                    // invalid marker, or when rscode is 500 and rsmsg has the already-added
                    // marker. A duplicate is therefore treated as success.
                    if ((returnMsg.rscode == 200 && returnMsg.errorCode == 0 && !returnMsg.rsmsg.Contains(CONNT_RETURNMSG_INVALID)) || (returnMsg.rscode == 500 && returnMsg.rsmsg.Contains(CONNT_RETURNMSG_HASADD)))
                    {
                        // Returns true only if this update matches a row. If it affects zero rows,
                        // the method logs and falls through to return false.
                        string strUpdateSql = "update weight_information set SerialNumber = '" + strCheckDataId + "', UpPlateTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where f_Id = '" + strWaybillId + "';";
                        if (weight_informationBLL.Instance.Execute(strUpdateSql) > 0)
                        {
                            _logger.Trace(string.Format("UpdatePlateTime 成功， f_Id:{0} returnMsg.rscode:{1} returnMsg.errorCode:{2}", strWaybillId, returnMsg.rscode, returnMsg.errorCode));
                            return true;
                        }
                        else
                        { 
                            _logger.Trace("UpdatePlateTime fail, f_Id: " + strWaybillId);
                        }
                    }
                    else
                    {
                        _logger.Trace(string.Format("UpdatePlateTime retun code wrong, returnMsg.rscode: {0} returnMsg.errorCode: {1} returnMsg.rsmsg: {2}", returnMsg.rscode, returnMsg.errorCode, returnMsg.rsmsg));
                    }
                }
            }
            catch (Exception ex)
            {

                _logger.Trace("UpdatePlateTime fail, f_Id: " + strWaybillId + " information" + ex.Message);

            }
            // Reached after a rejected reply, an empty reply, a zero-row update or an exception.
            // It stamps UpProsessTime again.
            string strUpdateUpProsessTime4ret =$"update weight_information set UpProsessTime = '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
            weight_informationBLL.Instance.Execute(strUpdateUpProsessTime4ret);
            return false;
            #endregion
        }

        /// <summary>
        /// Follows the same pattern as the weigh-check upload, but is keyed by f_Id and stamps
        /// UpOutTime. On a fresh acceptance it also links the weigh-check row to this out record.
        /// </summary>
        private bool UpSnOutData(DataRow dr)
        {
            #region 数据验证

            // An empty f_Id returns false before anything is written.
            string strWaybillId = ConvertHelper.GetString(dr[ugdMapping.f_Id]);
            if (string.IsNullOrEmpty(strWaybillId))
            {
                return false;
            }
            
            // Here f_WaybillId holds the weigh-check record's id. It is sent as checkDataId with
            // _prefix and used as the target row when linking.
            string strCheckDataId = ConvertHelper.GetString(dr[ugdMapping.f_WaybillId]);
            DateTime weighTime = ConvertHelper.GetDateTime(dr[ugdMapping.WeighTime]);
            DateTime checkTime = ConvertHelper.GetDateTime(dr[ugdMapping.f_CheckTime]);
            DateTime leaveTime = ConvertHelper.GetDateTime(dr[ugdMapping.OutTime]);
            // Counts whole minutes from check to leave, rounded down, so 10:00 to 10:47:50 gives
            // 47.
            int lRealityTime = ConvertHelper.GetInt(Math.Floor(leaveTime.Subtract(checkTime).TotalMinutes));

            string goodsType = ConvertHelper.GetString(dr[ugdMapping.GoodsName]);
            // Empty goods text is sent as "其它".
            goodsType = string.IsNullOrEmpty(goodsType) ? "其它" : goodsType;
            string plateNo = ConvertHelper.GetString(dr[ugdMapping.PlateNumber]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : DEFAULT_PLATE_NUMBER;

            string plateColor = ConvertHelper.GetString(dr[ugdMapping.PlateColor]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "未知";

            int axleNum = ConvertHelper.GetInt((ConvertHelper.GetString(dr[ugdMapping.WeighNum]).Replace("轴", string.Empty)));
            double vehicleWeight = ConvertHelper.GetDouble(dr[ugdMapping.TotalWeigh]);
            double limitWeight = ConvertHelper.GetDouble(dr[ugdMapping.NetWeight]);
            double overWeight = ConvertHelper.GetDouble(dr[ugdMapping.OverloadWeight]);

            int isOverWeight = ConvertHelper.GetDouble(dr[ugdMapping.overloadrate]) > ConvertHelper.GetDouble(dr[ugdMapping.stdoverrate]) ? 1 : 0;
            string loadRate = ConvertHelper.GetDouble(dr[ugdMapping.overloadrate]).ToString("F2");

            // Applies the same kg scaling as the weigh-check path, for example 49.5 becomes 49500.
            if (ConvertHelper.GetString(dr[ugdMapping.WeighUtil]).Trim().ToLower() == "KG".ToLower())
            {
                limitWeight = limitWeight * 1000;
                vehicleWeight = vehicleWeight * 1000;
                overWeight = overWeight * 1000;
            }
            #endregion

            #region 图片、视频
            try
            {
                var imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                var videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();


                // Media comes from the out-specific paths _efPictruePath and _efVideoPath.
                bool isgetimage = GetImageVideo(strWaybillId, _efPictruePath, _efVideoPath, "", ref imageArray, ref videoArray);
                if ((!isgetimage) || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_exceptionSnLock)
                    {
                        // Uses a separate shared counter. The fourth consecutive media failure,
                        // and each one after it, stamps UpOutTime on this row.
                        _exceptionSnRetry=_exceptionSnRetry+1;
                        if(_exceptionSnRetry>3){
                            string strUpdateOutTime=$"update weight_information set UpOutTime = '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
                            weight_informationBLL.Instance.Execute(strUpdateOutTime);
                        }
                    }
                    return false;
                }
                lock (_exceptionSnLock)
                {
                    _exceptionSnRetry=0;
                }
                DateTime illegalRecordTime=DateTime.Now;
                // UpOutTime is stamped before the post, in the same way as UpProsessTime on the
                // weigh-check path.
                string strIllegalRecordTime=$"update weight_information set UpOutTime = '{illegalRecordTime.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
                weight_informationBLL.Instance.Execute(strIllegalRecordTime);

                string strCheckDataId2 = GetTimestamp();
                // vehicleColor, vehicleType, vehicleBrand and tyreNums are fixed here, and
                // tyreNums is 12 whatever the axle count. outPlateNo and plateNo carry the same
                // plate.
                UpLoadGdczDataModel.OutVehicleData vehicleData = new UpLoadGdczDataModel.OutVehicleData
                {
                    dataId = _prefix + strWaybillId,
                    checkId = _checkId,
                    outPlateNo = plateNo,
                    outTime = leaveTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = _prefix + strCheckDataId,
                    checkTime = weighTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = "@@",
                    vehicleType = "0",
                    vehicleBrand = "未知",
                    isDangerous = 0,
                    axleNum = axleNum,
                    tyreNums = 12,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                IsoDateTimeConverter dtFormat = new IsoDateTimeConverter
                {
                    DateTimeFormat = "yyyy-MM-dd HH:mm:ss"
                };

                string jsonStr = string.Empty;
                // This serialisation still includes the media arrays and is the content that gets
                // posted.
                jsonStr = JsonConvert.SerializeObject(vehicleData, dtFormat);

                Dictionary<string, string> postData = new Dictionary<string, string>
                {
                    [HTTP_POST_FIELD_NAME_AUTH] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8),
                    [HTTP_POST_FIELD_NAME_CONTENT] = HttpUtility.UrlEncode(EncodeBase64(jsonStr), Encoding.UTF8)
                };
                if (_isSave2Gdzc)
                {
                    postData[HTTP_POST_FIELD_FILE_UPLOAD_MODE] = HTTP_POST_FIEL_FILE_UPLOAD_MODE_MATCH;
                }

                int nPicCount = vehicleData.imageArray.Count;
                int nVidCount = vehicleData.videoArray.Count;

                //大文件模式兼容              
                if (_fileUploadMode != HTTP_POST_FIEL_FILE_UPLOAD_MODE_MATCH)
                {
                    // Clearing the arrays affects only jsonFormStr, which is used just for
                    // logging.
                    vehicleData.imageArray = null;
                    vehicleData.videoArray = null;
                }

                string jsonFormStr = string.Empty;
                jsonFormStr = JsonConvert.SerializeObject(vehicleData, dtFormat);
                if (_isWritePriberaLog)
                {
                    _logger.Trace(String.Format("运政重超本地上传离开数据发送 运单号:{0} 目的URL:{1} jsonStr={2} nPicCount={3} nVidCount={4}", strWaybillId, _outUploadUrl, jsonFormStr, nPicCount, nVidCount));
                }
                string returnValue = Post(_outUploadUrl, postData, false, _zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    _logger.Trace("运政重超本地上传离开数据 f_Id:" + strWaybillId + " 请求返回结果:" + returnValue);
                }
                if (!string.IsNullOrEmpty(returnValue))
                {
                    UpLoadGdczDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadGdczDataModel.ReturnMsg>(returnValue);
                    // Unlike the weigh-check path, a 200 reply is not checked for the invalid
                    // marker.
                    if ((returnMsg.rscode == 200 && returnMsg.errorCode == 0) || (returnMsg.rscode == 500 && returnMsg.rsmsg.Contains(CONNT_RETURNMSG_HASADD)))
                    {
                        _logger.Trace("UpdateLeaveTime 数据入库成功,f_Id:" + strWaybillId + " 更新上传时间");
                        

                        // When the reply is not 500, meaning it is not an already-added duplicate,
                        // f_OutDataId on the weigh-check row is set to this record's f_Id. The
                        // method returns true even if that linking update matches no row.
                        string strUpdateSql = "update weight_information set UpOutTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where f_Id = '" + strWaybillId + "';";
                        if (weight_informationBLL.Instance.Execute(strUpdateSql) > 0)
                        {
                            if (returnMsg.rscode != 500)
                            {
                                strUpdateSql = "update weight_information set f_OutDataId = '" + strWaybillId + "' where f_Id = '" + strCheckDataId + "';";
                                weight_informationBLL.Instance.Execute(strUpdateSql);
                            }
                            return true;
                        }
                        else
                        {
                            _logger.Trace("UpdateLeaveTime 数据入库成功, f_Id: " + strWaybillId);
                        }
                    }
                    else
                    {
                        _logger.Trace(String.Format("UpdateLeaveTime 返回失败, f_Id: {0} returnMsg.errorCode: {1} returnMsg.rsmsg: {2}", strWaybillId, returnMsg.errorCode, returnMsg.rsmsg));
                    }
                }
            }
            catch (Exception ex)
            {

                _logger.Trace("UpdateLeaveTime数据失败, f_Id: " + strWaybillId + "  information: " + ex.Message);


            }
            // Every failure that reaches this point stamps UpOutTime again and returns false.
            string strUpdateUpProsessTime4ret =$"update weight_information set UpOutTime = '{  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' where f_Id = '{strWaybillId}';";
            weight_informationBLL.Instance.Execute(strUpdateUpProsessTime4ret);
            return false;
            #endregion
        }
    }
}

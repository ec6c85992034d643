/*
 * Uploads weighing records, given as DataRow objects, to a remote platform. Inbound check rows go
 * through UpLoadData to UpLoadDataIn, and exit rows go through UpLoadOutVehicleData to
 * UpLoadDataOut. Each path reads and normalises the row's fields, then asks the base-class
 * GetImageVideo for pictures and videos. If either is missing, it bumps a static miss counter for
 * that direction; once the counter passes three, it marks the row IsSelect = 1 in
 * weight_information. When media is present, it builds an entry, serialises it to JSON,
 * Base64-encodes it into a form with authorizeId, posts it, and records the outcome in
 * weight_information. The lookup helpers turn description text into platform codes, with fallbacks
 * for unknown text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Weighing.BLL;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadIxreriaData : UpLoadRalvolinData
    {
        /// <summary>
        /// Static, so one lock per direction is shared by every instance and thread that runs
        /// uploads; it guards the matching miss counter.
        /// </summary>
        private static object _lockObjDirectionIn;
        private static object _lockObjDirectionOut;
        /// <summary>
        /// Counts consecutive media misses for inbound rows across all records, not per record, so
        /// misses on different rows add up until any row finds its media and resets it to 0.
        /// </summary>
        private static int _threadConnctDirectionIn;
        private static int _threadConnctDirectionOut;
        /// <summary>
        /// UpLoadDataIn compares each entry with the row's weight_code, and the parity of the
        /// matching index chooses weigh unit 1 or 2.
        /// </summary>
        private string[] _stArrPlateNo;
        // The file source tags UpLoadRalvolinData.GetImageVideo is given: "A" for check (inbound) records, "B" for exit records.
        private const string FILE_PREFIX_DIRECTIOIN = "A";
        private const string FILE_PREFIX_DIRECTIOUT = "B";
        static UpLoadIxreriaData()
        {
            _lockObjDirectionIn = new object();
            _lockObjDirectionOut = new object();
            _threadConnctDirectionIn = 0;
            _threadConnctDirectionOut = 0;
        }

        /// <summary>
        /// Base-class hook for inbound rows; the result is true only when the post succeeds and the
        /// follow-up database update touches at least one row.
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return this.UpLoadDataIn(dr);
        }

        /// <summary>
        /// Base-class hook for exit rows; true has the same meaning as for inbound rows, otherwise
        /// false.
        /// </summary>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return this.UpLoadDataOut(dr);
        }

        /// <summary>
        /// Builds the table on every call and looks the text up by exact match; unknown text falls
        /// back to the same code as the "其他" entry. Several descriptions share one code, and a null
        /// argument makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public string GetVehicleType(string vehicleType)
        {
            string vehicleTypecode = "149";
            Dictionary<string, string> dicTestMapping = new Dictionary<string, string>();
            dicTestMapping.Add("低速载货车", "179");
            dicTestMapping.Add("低速三轮车", "182");
            dicTestMapping.Add("摩托车", "141");
            dicTestMapping.Add("重型挂车", "150");
            dicTestMapping.Add("重型非封闭货车", "162");
            dicTestMapping.Add("重型非封闭平板货车", "151");
            dicTestMapping.Add("重型非封闭仓栅式货车", "152");
            dicTestMapping.Add("重型厢式(封闭)货车", "154");
            dicTestMapping.Add("重型集装箱车", "153");
            dicTestMapping.Add("重型自卸货车", "153");
            dicTestMapping.Add("重型混凝土搅拌车", "176");
            dicTestMapping.Add("重型混凝土搅拌运输车", "176");
            dicTestMapping.Add("重型罐式货车", "159");
            dicTestMapping.Add("重型槽罐车", "159");
            dicTestMapping.Add("重型牵引挂车", "155");
            dicTestMapping.Add("轻型挂车", "140");
            dicTestMapping.Add("轻型非封闭仓栅式货车", "172");
            dicTestMapping.Add("轻型非封闭货车", "171");
            dicTestMapping.Add("轻型非封闭平板货车", "175");
            dicTestMapping.Add("轻型厢式(封闭)货车", "174");
            dicTestMapping.Add("轻型集装箱车", "161");
            dicTestMapping.Add("轻型自卸货车", "181");
            dicTestMapping.Add("轻型混凝土搅拌车", "168");
            dicTestMapping.Add("轻型混凝土搅拌运输车", "168");
            dicTestMapping.Add("轻型罐式货车", "160");
            dicTestMapping.Add("轻型槽罐车", "160");
            dicTestMapping.Add("其他", "149");

            if (dicTestMapping.ContainsKey(vehicleType)) { vehicleTypecode = dicTestMapping[vehicleType]; }
            return vehicleTypecode;
        }
        /// <summary>
        /// The "车身" prefix is stripped first, so "车身白色" and "白色" give the same code; unknown
        /// colours get the "其他" code, and a null argument throws at Replace.
        /// </summary>
        public string GetVehicleColor(string strColor)
        {
            strColor = strColor.Replace("车身", string.Empty);
            string strColorCode = "149";
            Dictionary<string, string> dicTestMapping = new Dictionary<string, string>();
            dicTestMapping.Add("白色", "141");
            dicTestMapping.Add("灰色", "161");
            dicTestMapping.Add("黄色", "183");
            dicTestMapping.Add("粉色", "181");
            dicTestMapping.Add("红色", "171");
            dicTestMapping.Add("紫色", "182");
            dicTestMapping.Add("绿色", "174");
            dicTestMapping.Add("蓝色", "168");
            dicTestMapping.Add("棕色", "155");
            dicTestMapping.Add("黑色", "140");
            dicTestMapping.Add("其他", "149");
            if (dicTestMapping.ContainsKey(strColor)) { strColorCode = dicTestMapping[strColor]; }
            return strColorCode;
        }

        /// <summary>
        /// Exact-match lookup; text not in the table returns 99, the same value as the last entry.
        /// </summary>
        public int GetPlateType(string plateType)
        {
            int _retType = 99;
            Dictionary<string, int> dictCpys = new Dictionary<string, int>() {
                { "大型汽车", 1 },
                { "小型汽车", 2 },
                { "使馆汽车", 3 },
                { "领馆汽车", 4 },
                { "港澳汽车", 5 },
                { "境外汽车", 6 },
                { "外籍汽车", 7 },
                { "两/三轮摩托车", 8 },
                { "轻便摩托车", 9 },
                { "使馆摩托车", 10 },
                { "领馆摩托车", 11 },
                { "境外摩托车", 12 },
                { "外籍摩托车", 13 },
                { "农用运输车", 14 },
                { "拖拉机", 15 },
                { "挂车", 16 },
                { "教练汽车", 17 },
                { "教练摩托车", 18 },
                { "试验汽车", 19 },
                { "试验摩托车", 20 },
                { "临时人境汽车", 21 },
                { "临时人境摩托车", 22 },
                { "临时行驶车", 23 },
                { "警用汽车", 24 },
                { "新能源车", 99 }
            };
            if (dictCpys.ContainsKey(plateType)) { _retType = dictCpys[plateType]; }
            return _retType;
        }
        /// <summary>
        /// Values are stored as bytes and widened to int on return; unknown text returns 9, the
        /// same as "其他".
        /// </summary>
        public int GetPlateColor(string strColor)
        {
            int strColorCode = 9;
            Dictionary<string, byte> dicColor = new Dictionary<string, byte>();
            dicColor.Add("蓝牌", 1);
            dicColor.Add("黄牌", 2);
            dicColor.Add("白牌", 3);
            dicColor.Add("黑牌", 4);
            dicColor.Add("绿牌", 5);
            dicColor.Add("其他", 9);
            if (dicColor.ContainsKey(strColor)) { strColorCode = dicColor[strColor]; }
            return strColorCode;
        }

        /// <summary>
        /// 异构数据上传进场数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool UpLoadDataIn(DataRow dr)
        {
            // Never set to true; every path that returns it reports failure, and success is
            // reported only by the explicit return true after the database update.
            bool bReturn = false;
            #region[基本信息]
            string strCheckId = ConvertHelper.GetString(dr["CheckId"]);
            DateTime dtCheckTime = ConvertHelper.GetDateTime(dr["CheckTime"]);
            string strWeighId = ConvertHelper.GetString(dr["weight_code"]);
            int intWeighUnit = 1;
            // The unit defaults to 1; a match at an even index gives 1 and at an odd index gives
            // 2, and a later match overwrites an earlier one. For example, a weight_code equal to
            // the entry at index 3 gives unit 2.
            for (int ii = 0; ii < _stArrPlateNo.Length; ii++)
            {
                if (_stArrPlateNo[ii] == strWeighId)
                {
                    _processLogger.Trace("称重单元：" + strWeighId);
                    intWeighUnit = ii % 2 + 1;
                }
            }
            //2、	称重数据-车牌号码
            string strPlateNo = ConvertHelper.GetString(dr["PlateNo"]);
            // An empty plate is replaced by placeholder text, so the uploaded plateNo is never
            // empty.
            strPlateNo = !string.IsNullOrEmpty(strPlateNo) ? strPlateNo : "无车牌";
            //3、	称重数据-车牌颜色
            string strPlateColor = ConvertHelper.GetString(dr["StrPlateColor"]);
            // The fallback "其他" is then converted through EnumHelper into the platform plate
            // colour value.
            strPlateColor = !string.IsNullOrEmpty(strPlateColor) ? strPlateColor : "其他";

            //11、	称重数据-车辆轴数
            int intVehicleAxles = ConvertHelper.GetInt(ConvertHelper.GetString(dr["VehicleAxles"]).Replace(" ", string.Empty));
            //18、	称重数据-毛重
            double dbGrossWeight = ConvertHelper.GetDouble(dr["MaoWeight"]);
            //24、	称重数据-限载重量
            double dbLimitWeighd = ConvertHelper.GetDouble(dr["LimitWeight"]);

            //13、	称重数据-是否超载
            double dbOverWeight = ConvertHelper.GetDouble(dr["WeightSG"]);
            double dbWeightIn = ConvertHelper.GetDouble(dr["WeightIn"]);
            double dbWeightOut = ConvertHelper.GetDouble(dr["WeightOut"]);
            // The overload flag is 1 only when WeightIn is strictly greater than WeightOut;
            // loadRate is WeightIn with one decimal, for example 12.34 gives "12.3".
            int intIsOverLoad = dbWeightIn > dbWeightOut ? 1 : 0;

            string strLoadingRate = dbWeightIn.ToString("f1");
            //28	车辆信息-长
            double dbCardLong = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["CarLong"]).Replace("米", string.Empty));
            //29	车辆信息-宽
            double dbCardWidth = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["carWidth"]).Replace("米", string.Empty));
            //30	车辆信息-高
            double dbCarHeight = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["CarHeight"]).Replace("米", string.Empty));

            //14	车辆信息-颜色
            string strColor = ConvertHelper.GetString(dr["CarColor"]);
            //15	车辆信息-型号
            string strCarType = ConvertHelper.GetString(dr["CarType"]);
            //23	称重数据-轮胎数
            int intTyreNum = ConvertHelper.GetInt(dr["WheelNumber"]);


            // Trimmed and compared without case, so " KG" also matches. Only gross, limit and over
            // weight are scaled, for example 49.5 becomes 49500; WeightIn and WeightOut, and so
            // loadRate and the overload flag, keep the row's unit.
            if (ConvertHelper.GetString(dr["UnitMode"]).Trim().ToLower() == "kg")
            {
                dbGrossWeight = dbGrossWeight * 1000;
                dbLimitWeighd = dbLimitWeighd * 1000;
                dbOverWeight = dbOverWeight * 1000;

            }
            #endregion
            // Any exception from media lookup, the database, posting or parsing is logged in the
            // catch block, and the method then falls through to the final IsSelect = 2 update.
            try
            {
                #region[图片录像处理]
                List<UpLoadRalvolinDataModel.ImageArray> lstPic = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> lstVideo = new List<UpLoadRalvolinDataModel.VideoArray>();
                // The lists are filled by ref from the check id and the configured inbound picture
                // and video paths.
                bool hasFile = GetImageVideo(strCheckId, this._picturePath, this._videoPath, FILE_PREFIX_DIRECTIOIN, ref lstPic, ref lstVideo);
                if (_isWritePriberaLog)
                {
                    if (lstPic != null && lstVideo != null)
                    {
                        _processLogger.Trace($"进场已抓拍id:{strCheckId};图片数量:{lstPic.Count};视频数量:{lstVideo.Count}");
                    }
                    else { _processLogger.Trace("进场没有抓拍id:" + strCheckId + "图片或视频"); }
                }
                // At least one picture and at least one video are both required; a null list
                // counts as missing.
                if (hasFile == false || lstPic == null || lstPic.Count < 1 || lstVideo == null || lstVideo.Count < 1)
                {
                    // The counter starts at 0 and is reset after any successful media fetch. The
                    // first three misses in a row only count; the fourth and every later one
                    // (counter 4, 5, …) write the skip remark for the current row until a fetch
                    // succeeds again.
                    lock (_lockObjDirectionIn)
                    {
                        //影像超时自动跳过
                        _threadConnctDirectionIn++;
                        if (_threadConnctDirectionIn > 3)
                        {
                            string strSql = "update weight_information set IsSelect = 1,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "：预置地磅影像等待超时，自动跳过影像等待，上传数据到云平台！' where weight_code = '" + SqlText(strCheckId) + "' ";
                            BLL.weight_informationBLL.Instance.Execute(strSql);
                        }
                    }
                    // This early return skips the final IsSelect = 2 update, so the row keeps its
                    // current state unless the skip update above ran.
                    return bReturn;
                }
                #endregion
                lock (_lockObjDirectionIn)
                {
                    // Resetting here means only unbroken runs of misses reach the skip threshold.
                    _threadConnctDirectionIn = 0;
                }
                // The row is marked IsSelect = 2 before posting; only the success update further
                // down changes it to 1.
                string strSql1 = "update weight_information set IsSelect = 2,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "：http地磅影像已获取，上传数据到云平台！' where weight_code = '" + SqlText(strCheckId) + "' ";
                BLL.weight_informationBLL.Instance.Execute(strSql1);

                // Taken before the post and saved as CertiNo if the upload succeeds.
                string strTimestamp = GetTimestamp();

                // Rows on weigh unit 2 need a serial number found by plate and check time; if none
                // is found the method returns false, and the row keeps the IsSelect = 2 mark
                // written just above.
                if (intWeighUnit != 1)
                {
                    string strSerialNumber = BLL.weight_informationBLL.Instance.GetSerialNumber(strPlateNo, dtCheckTime);
                    if (Weighing.Comm.Extensions.IsEmpty(strSerialNumber))
                    {
                        return bReturn;
                    }
                }
                _processLogger.Trace("已获取进场图片录像，准备数据");
                #region[进场数据上传]
                // dataId is the configured prefix plus the check id. When WheelNumber is 0,
                // tyreNums becomes axles × 2, for example 6 axles give 12. Dimensions in metres
                // become ×100 values, and plateType and vehicleSpeed are fixed.
                UpLoadIxreriaDataEntry upEntry = new UpLoadIxreriaDataEntry
                {
                    dataId = _prefix + strCheckId,
                    checkId = _checkId,
                    checkTime = dtCheckTime,
                    plateNo = strPlateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(strPlateColor),
                    plateType = 99,
                    vehicleColor = GetVehicleColor(strColor),
                    vehicleType = GetVehicleType(strCarType),
                    isDangerous = 0,
                    axleNum = intVehicleAxles,
                    tyreNums = intTyreNum == 0 ? intVehicleAxles * 2 : intTyreNum,
                    limitWeight = dbLimitWeighd,
                    vehicleWeight = dbGrossWeight,
                    isOverWeight = intIsOverLoad,
                    overWeight = dbOverWeight,
                    loadRate = strLoadingRate,
                    vehicleLong = dbCardLong * 100,
                    vehicleWidth = dbCardWidth * 100,
                    vehicleHeight = dbCarHeight * 100,
                    vehicleSpeed = 0,
                    imageArray = lstPic,
                    videoArray = lstVideo,
                    isDirect = FILE_PREFIX_DIRECTIOIN
                };
                // Makes every DateTime in the entry serialise as "yyyy-MM-dd HH:mm:ss" rather than
                // the default ISO form.
                var timeConvert = new Newtonsoft.Json.Converters.IsoDateTimeConverter()
                {
                    DateTimeFormat = "yyyy-MM-dd HH:mm:ss",
                };
                //序列
                var strAllInfo = string.Empty;
                var strCompactInfo = string.Empty;
                // Serialised while the media lists are still attached; this full JSON is the only
                // form Base64-encoded into the posted "data" field.
                strAllInfo = Newtonsoft.Json.JsonConvert.SerializeObject(upEntry, timeConvert);
                //处理数据
                Dictionary<string, object> dicPostParameter = new Dictionary<string, object>();
                dicPostParameter.Add("authorizeId", _authorizeId);
                dicPostParameter.Add("data", EncodeBase64(strAllInfo));
                // With the option on, the raw authorizeId is replaced by its UTF-8 URL-encoded
                // form; accreditId below still gets the raw value.
                if (Options.CzAuthorizeIdEnCode)
                {
                    dicPostParameter["authorizeId"] = HttpUtility.UrlEncode(_authorizeId, System.Text.Encoding.UTF8);
                }
                if (_isSave2Gdzc)
                {
                    dicPostParameter.Add("accreditId", _authorizeId);
                }
                // The counts are taken before the lists may be nulled so the trace line can still
                // report them. Nulling changes only strCompactInfo, which is written to the log,
                // because "data" was already encoded from strAllInfo.
                int intImagesCount = upEntry.imageArray.Count;
                int intVideosCount = upEntry.videoArray.Count;
                if (_fileUploadMode != "1")
                {
                    upEntry.imageArray = null;
                    upEntry.videoArray = null;
                }
                strCompactInfo = Newtonsoft.Json.JsonConvert.SerializeObject(upEntry, timeConvert);
                if (Options.IsWritePriberaBase64Log)
                {
                    LogHelper.Write(strCheckId, string.Format("已抓拍记录进场base64库url:{0},data:{1}", _uploadUrl, dicPostParameter["data"]), true);
                }
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace($"已抓拍记录进场base64库cnt:{strCheckId},url:{_uploadUrl},data:{strCompactInfo},img:{intImagesCount},video:{intVideosCount}");
                }
                // An empty reply skips parsing and falls through to the final IsSelect = 2 update.
                string strResult = Post(_uploadUrl, "", dicPostParameter, true, false);
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace($"已抓拍记录进场base64库ret:{strCheckId},url:{_uploadUrl},resp:{strResult}");
                }
                if (!string.IsNullOrEmpty(strResult))
                {
                    UpLoadGdczDataModel.FSReturnMsg resModel = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadGdczDataModel.FSReturnMsg>(strResult);
                    // Success is rscode 200 with a message that does not contain "未监听", or rscode
                    // 500 with a message containing "重复". A null rsmsg throws here and lands in
                    // the catch block.
                    if ((resModel.rscode == 200 && !resModel.rsmsg.Contains("未监听")) || (resModel.rscode == 500 && resModel.rsmsg.Contains("重复")))
                    {
                        DateTime dtTimeNow1 = System.DateTime.Now;
                        string strUploadTime11 = dtTimeNow1.ToString("yyyy-MM-dd HH:mm:ss");
                        // Sets IsUpZhongTai = 1, IsSelect = 1 and CertiNo to the timestamp; true
                        // is returned only if at least one row was updated.
                        string strSql11 = "update weight_information set IsUpZhongTai = 1,IsSelect=1,CertiNo='" + strTimestamp + "',RemarkByOp='" + strUploadTime11 + "' where weight_code = '" + SqlText(strCheckId) + "' ";
                        if (BLL.weight_informationBLL.Instance.Execute(strSql11) > 0)
                        {
                            _processLogger.Trace(string.Format("进场数据上传成功UpLoadRalvolinDataModel返回wt_id:{0},retcode:{1}", strCheckId, resModel.rscode));
                            return true;
                        }
                        else
                        {
                            _processLogger.Trace("更新数据库出错，请检查！" + strCheckId + "！");
                        }
                    }
                    else
                    {
                        _processLogger.Trace(string.Format("进场数据上传云平台失败UpLoadRalvolinDataModel返回 Result:{0},errInfo:{1}", resModel.rscode, resModel.rsmsg));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                _processLogger.Trace("更新数据库出错，请检查！" + strCheckId + "----" + ex.Message);
            }
            // Reached on every failure that did not return early: an empty reply, a rejected
            // reply, no row updated, or an exception. The row is left as IsSelect = 2 with the
            // current time as its remark.
            string strSql2 = "update weight_information set IsSelect = 2,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where weight_code = '" + SqlText(strCheckId) + "' ";
            BLL.weight_informationBLL.Instance.Execute(strSql2);
            return bReturn;
        }


        /// <summary>
        /// 异构数据上传出场数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool UpLoadDataOut(DataRow dr)
        {
            // Exit rows are keyed by wt_id; an empty id returns false at once without any database
            // update.
            string wtid = ConvertHelper.GetString(dr["wt_id"]);
            if (string.IsNullOrEmpty(wtid)) { return false; }
            string strFreeImgPath1 = ConvertHelper.GetString(dr["my_ImageFree"]);
            bool bReturn = false;
            #region[基本信息]
                    string checkId = ConvertHelper.GetString(dr["CheckId"]);
                    DateTime dtCheckTime = ConvertHelper.GetDateTime(dr["CheckTime"]);
                    DateTime dtEnterTime = ConvertHelper.GetDateTime(dr["EnterTime"]);
                    //2、	称重数据-车牌号码
                    string strPlateNo = ConvertHelper.GetString(dr["PlateNo"]);
                    DateTime dtOutTime = ConvertHelper.GetDateTime(dr["OutTime"]);
                    int intEnterTime = ConvertHelper.GetInt(Math.Floor(dtOutTime.Subtract(dtEnterTime).TotalMinutes));
                    //10、	称重数据-货物类型
                    string strGoodsType = ConvertHelper.GetString(dr["goods_name"]);
                    // An empty goods name falls back to "default", as the base class does.
                    strGoodsType = string.IsNullOrEmpty(strGoodsType) ? "default" : strGoodsType;
                    strPlateNo = !string.IsNullOrEmpty(strPlateNo) ? strPlateNo : "无车牌";
                    //3、	称重数据-车牌颜色
                    string strPlateColor = ConvertHelper.GetString(dr["StrPlateColor"]);
                    strPlateColor = !string.IsNullOrEmpty(strPlateColor) ? strPlateColor : "其他";

                    //11、	称重数据-车辆轴数
                    int intVehicleAxles = ConvertHelper.GetInt(ConvertHelper.GetString(dr["VehicleAxles"]).Replace(" ", string.Empty));
                    //18、	称重数据-毛重
                    double dbGrossWeight = ConvertHelper.GetDouble(dr["MaoWeight"]);
                    //24	称重数据-限载重量
                    double dbLimitWeighd = ConvertHelper.GetDouble(dr["LimitWeight"]);

                    //13、	称重数据-是否超载
                    double dbOverWeight = ConvertHelper.GetDouble(dr["WeightSG"]);
                    double dbWeightIn = ConvertHelper.GetDouble(dr["WeightIn"]);
                    double dbWeightOut = ConvertHelper.GetDouble(dr["WeightOut"]);
                    // Same overload and load-rate rule as the inbound path, from WeightIn and
                    // WeightOut.
                    int intIsOverLoad = dbWeightIn > dbWeightOut ? 1 : 0;

                    string strLoadingRate = dbWeightIn.ToString("f1");


                    // Same kg scaling as the inbound path; WeightIn and WeightOut are not scaled.
                    if (ConvertHelper.GetString(dr["UnitMode"]).Trim().ToLower() == "kg")
                    {
                        dbGrossWeight = dbGrossWeight * 1000;
                        dbLimitWeighd = dbLimitWeighd * 1000;
                        dbOverWeight = dbOverWeight * 1000;

                    }

            #endregion
            try
            {
                #region[图片录像处理]
                List<UpLoadRalvolinDataModel.ImageArray> lstPic = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> lstVideo = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Uses wt_id, the exit picture and video paths and the exit source tag, so exit
                // media is found apart from inbound media.
                bool hasFile = GetImageVideo(wtid, this._efPictruePath, this._efVideoPath, FILE_PREFIX_DIRECTIOUT, ref lstPic, ref lstVideo);
                if (hasFile == false || lstPic == null || lstPic.Count < 1 || lstVideo == null || lstVideo.Count < 1)
                {

                    // Uses the exit counter and lock, so inbound and exit misses never add to each
                    // other; the skip rule is the same, firing from the fourth miss in a row.
                    lock (_lockObjDirectionOut)
                    {
                        //影像超时自动跳过
                        _threadConnctDirectionOut++;
                        if (_threadConnctDirectionOut > 3)
                        {
                            string strSql11 = "update weight_information set IsSelect = 1,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "：预置地磅影像等待超时，自动跳过影像等待，上传数据到飞华云平台！' where weight_code = '" + SqlText(wtid) + "' ";
                            BLL.weight_informationBLL.Instance.Execute(strSql11);
                        }
                    }
                    // As on the inbound path, this return skips the final IsSelect = 2 update.
                    return bReturn;
                }
                #endregion
                lock (_lockObjDirectionOut)
                {
                    _threadConnctDirectionOut = 0;
                }

                // The row is marked IsSelect = 2 before posting, and only a successful reply
                // changes it.
                string strSql1 = "update weight_information set IsSelect = 2,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "：http飞华影像已获取，上传数据到飞华云平台！' where weight_code = '" + SqlText(wtid) + "' ";
                BLL.weight_informationBLL.Instance.Execute(strSql1);
                string strTimestamp = GetTimestamp();
                #region[出场数据上传]
                // dataId is the prefix plus wt_id, while checkDataId is the prefix plus the row's
                // CheckId, which ties the exit record to its check record. outPlateNo and plateNo
                // carry the same plate; colour, type, brand and tyre count are fixed values.
                // outTime is formatted here, whereas checkTime is formatted by the converter.
                UpLoadGdczDataModel.OutVehicleData upEntry = new UpLoadGdczDataModel.OutVehicleData
                {
                    dataId = _prefix + wtid,
                    checkId = _checkId,
                    outPlateNo = strPlateNo,
                    outTime = dtOutTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = _prefix + checkId,
                    checkTime = dtCheckTime,
                    goodsType = strGoodsType,
                    plateNo = strPlateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(strPlateColor),
                    plateType = 99,
                    vehicleColor = "149",
                    vehicleType = "149",
                    vehicleBrand = "其他",
                    isDangerous = 0,
                    axleNum = intVehicleAxles,//--12
                    tyreNums = 12,//--13
                    limitWeight = dbLimitWeighd,//--14
                    vehicleWeight = dbGrossWeight,//--15
                    isOverWeight = intIsOverLoad,//--16
                    overWeight = dbOverWeight,//--17
                    loadRate = strLoadingRate,//--18
                    imageArray = lstPic,
                    videoArray = lstVideo,
                };
                var timeConvert = new Newtonsoft.Json.Converters.IsoDateTimeConverter()
                {
                    DateTimeFormat = "yyyy-MM-dd HH:mm:ss",
                };
                //序列
                var serAllInfo = string.Empty;
                var serCompactInfo = string.Empty;
                // The full JSON, media included, is what gets Base64-encoded into "data";
                // serCompactInfo below is only logged.
                serAllInfo = Newtonsoft.Json.JsonConvert.SerializeObject(upEntry, timeConvert);
                //处理数据
                Dictionary<string, string> dicPostParameter = new Dictionary<string, string>();
                dicPostParameter.Add("authorizeId", _authorizeId);
                dicPostParameter.Add("data", EncodeBase64(serAllInfo));
                if (Options.CzAuthorizeIdEnCode)
                {
                    dicPostParameter["authorizeId"] = HttpUtility.UrlEncode(_authorizeId, System.Text.Encoding.UTF8);
                }
                if (_isSave2Gdzc)
                {
                    dicPostParameter.Add("accreditId", _authorizeId);
                }
                // Counted before the optional nulling so the trace line reports the real numbers.
                int intImagesCount = upEntry.imageArray.Count;
                int intVideosCount = upEntry.videoArray.Count;
                if (_fileUploadMode != "1")
                {
                    upEntry.imageArray = null;
                    upEntry.videoArray = null;
                }
                serCompactInfo = Newtonsoft.Json.JsonConvert.SerializeObject(upEntry, timeConvert);
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace($"已抓拍记录出场基础信息cnt:{wtid},url:{_outVehicleUploadUrl},data:{serCompactInfo},img:{intImagesCount},video:{intVideosCount}");
                }
                // Posts to the exit endpoint with the configured request timeout and the
                // "application/json" content type.
                string strResult = Post(_outVehicleUploadUrl, dicPostParameter, false, _zcReqTimeout, "application/json");
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace($"已抓拍记录出场基础信息ret:{wtid},resp:{strResult}");
                }
                if (!string.IsNullOrEmpty(strResult))
                {
                    UpLoadGdczDataModel.ReturnMsg resModel = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadGdczDataModel.ReturnMsg>(strResult);
                    // Unlike the inbound check, success here needs rscode 200 and errorCode 0;
                    // rscode 500 with "重复" in the message also counts.
                    if ((resModel.rscode == 200 && resModel.errorCode == 0) || (resModel.rscode == 500 && resModel.rsmsg.Contains("重复")))
                    {
                        _processLogger.Trace("出场地磅数据上传云平台成功：" + wtid + "。");
                        DateTime dtTimeNow1 = System.DateTime.Now;
                        string strUploadTime11 = dtTimeNow1.ToString("yyyy-MM-dd HH:mm:ss");
                        // Sets IsZCout = 1, IsSelect = 1 and SelectType = 0; the method returns
                        // true only if at least one row changed.
                        string strSql11 = "update weight_information set IsZCout = 1,IsSelect=1,SelectType=0,RemarkByOp='" + strUploadTime11 + "地磅数据基础信息上传飞华成功' where weight_code = '" + SqlText(wtid) + "' ";
                        if (BLL.weight_informationBLL.Instance.Execute(strSql11) > 0)
                        {
                            // IsLocalOutData is set only for a 200 reply, and only on a row whose
                            // RemarkYin equals the CheckId. Its affected-row count is not checked,
                            // so true is returned whether or not that update matched.
                            if (resModel.rscode != 500)
                            {
                                strSql11 = "update [weight_information] set IsLocalOutData=1 where weight_code = '" + SqlText(wtid) + "' and RemarkYin='" + SqlText(checkId) + "' ";
                                BLL.weight_informationBLL.Instance.Execute(strSql11);
                            }
                            return true;
                        }
                        else
                        {
                            _exceptionLogger.Trace("更新数据库出错，请检查！" + wtid);
                        }
                    }
                    else
                    {
                        _exceptionLogger.Trace(string.Format("出场数据上传云平台失败UpLoadRalvolinDataModel返回 Result:{0},errInfo:{1}", wtid, resModel.errorCode, resModel.rsmsg));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                _processLogger.Trace("出场地磅数据上传飞华有异常：" + wtid + "流水号：" + ex.Message);
            }
            // Reached when the reply is empty or rejected, when no row was updated, or after an
            // exception; it leaves the row at IsSelect = 2 with the current time as its remark.
            string strSql = "update weight_information set IsSelect = 2,RemarkByOp = N'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where weight_code = '" + SqlText(wtid) + "' ";
            BLL.weight_informationBLL.Instance.Execute(strSql);
            return bReturn;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b; null is returned as null, which string concatenation turns
        /// into an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}

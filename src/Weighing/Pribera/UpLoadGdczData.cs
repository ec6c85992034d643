/*
 * Sends weighing records and exit records from the weight_information table to a remote HTTP
 * endpoint, then writes the outcome back onto the table. Each upload method reads one DataRow and
 * normalises its units and defaults. It then fetches images and videos through the base class
 * GetImageVideo, builds a model, base64-encodes its JSON, form-posts it with the base Post, parses
 * the reply and updates the row's status columns. Two static failure counters, each under its own
 * lock, are shared by every instance and count media-fetch failures across rows. Lookup helpers
 * turn vehicle type, body colour, plate type and plate colour text into the values the models
 * carry.
 */
using HslCommunication;
using Newtonsoft.Json.Converters;
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using HslCommunication.LogNet;
using Weighing.Entity;
using Weighing.BLL;
using Newtonsoft.Json.Linq;
using HslCommunication.Core;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Weighing.Comm;

namespace Weighing.Pribera
{
    /// <summary>
    /// Overrides the base class's two upload hooks, one for weighing data and one for exit data,
    /// and reuses its paths, URLs, logging flags and HTTP helpers.
    /// </summary>
    [Aop]
    public class UpLoadGdczData : UpLoadRalvolinData
    {
        /// <summary>
        /// Guards count_wz; being static, one lock serves every instance and thread that runs
        /// UpLoadData.
        /// </summary>
        private static object _lockObject_wz = new object();
        /// <summary>
        /// Guards count_sz for UpLoadOutVehicleData in the same way.
        /// </summary>
        private static object _lockObject_sz = new object();
        /// <summary>
        /// Counts media-fetch failures in UpLoadData across all rows, not per row. Any fetch that
        /// returns both images and videos resets it to 0. Once it exceeds 3, each further failing
        /// row is marked with status 2.
        /// </summary>
        private static int count_wz = 0;
        /// <summary>
        /// Same failure counter as count_wz, but for UpLoadOutVehicleData.
        /// </summary>
        private static int count_sz = 0;
        /// <summary>
        /// Lane serial numbers compared with each row's lane field in UpLoadData; the index of a
        /// match selects the check batch.
        /// </summary>
        private string[] _wzylanenumbers;
        public UpLoadGdczData() : base() { }

        /// <summary>
        /// 转义 SQL 字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. A'B
            // becomes A''B; null yields an empty string. Used for every record id and timestamp
            // spliced into the update statements below.
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /// <summary>
        /// 过超限车辆数据上传 (调用超标接口)
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            #region 生成检测数据
            // This id keys every status update in this method and, with _prefix, becomes the
            // payload's dataId.
            string dataid = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_id]);//id

            DateTime checkTime = ConvertHelper.GetDateTime(dr[Weighing.Entity.weight_informationEntity.field_passTime]);//采集时间
            string strluno = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_lanenumber]);//车道对应序列号
            int checkBath = 1;
            // Every entry is scanned, so with several matches the last one wins; no match leaves
            // checkBath at 1.
            for (int i = 0; i < _wzylanenumbers.Length; i++)
            {
                if (_wzylanenumbers[i] == strluno)
                {
                    _processLogger.Trace("委直流车道："+ strluno);
                    // Even indexes give batch 1 and odd give batch 2, e.g. index 0 gives 1 and
                    // index 3 gives 2.
                    checkBath = i % 2 + 1;
                }
            }

            // Batch 1 keeps this fixed value; batch 2 replaces it with a looked-up serial number
            // further down.
            string firstCheckId = "1";
            string plateNo = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleNo]);
            // An empty plate is sent as the literal unplated-vehicle text rather than left blank.
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "无牌车";
            string plateColor = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_licenseColor]);
            // "99" is the fallback plate colour code, later resolved through EnumHelper into the
            // model's enum value.
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "99";
            // Strips the axle suffix before parsing, e.g. "6轴" becomes 6.
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_axles]).Replace("轴", string.Empty));
            double limitWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_limitWeight]);//限重
            double vehicleWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_vehicleWeight]);//车重
            double overWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_overload]);//超重
            double grossWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_superefactWeight]);//总重
            double limitGrossWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_maxGrossWeight]);//总重限值
            // Compared in the row's original unit, before the tonne conversion below, so both
            // sides share one unit.
            int isOverWeight = grossWeight > limitGrossWeight ? 1 : 0; //是否超重
            // The value sent as loadRate is the gross weight itself with two decimals, e.g. 49.5
            // becomes "49.50".
            string loadRate = grossWeight.ToString("f2"); //载货率
            // The unit suffix is stripped here and the value is multiplied by 100 when the model
            // is built, e.g. "12.5米" becomes 1250.
            double vehicleLong = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleLength]).Replace("米", string.Empty));//车长度
            double vehicleWidth = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleWidth]).Replace("米", string.Empty));//车宽度
            double vehicleHeight = ConvertHelper.GetDouble(ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleHeight]).Replace("米", string.Empty));//车高
            string vehicleColor = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleColor]);
            string vehicleType = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleType]);
            //轮胎数
            int tyreNums = ConvertHelper.GetInt(dr[Weighing.Entity.weight_informationEntity.field_axleInfo]);
            // When the unit is "t", only vehicle, limit and over weight are scaled, e.g. 2.5
            // becomes 2500. Gross weight and its limit keep the raw unit, so loadRate and
            // isOverWeight are unaffected.
            if (ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_weightUnit]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000d;
                limitWeight *= 1000d;
                overWeight *= 1000d;
            }
            #endregion
            #region 获取图像与视频
            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> _imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> _videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                //图片
                bool isok = GetImageVideo(dataid, _picturePath, _videoPath, "1", ref _imageArray, ref _videoArray);
                // Logging only; the counts come from the lists filled by GetImageVideo with type
                // "1" and the weighing media paths.
                if (_isWritePriberaLog)
                {
                    if (_imageArray != null && _videoArray != null)
                    {
                        _processLogger.Trace(string.Format("超限数据获取图片{0}-完成，图片数量{1}，视频数量{2}", dataid, _imageArray.Count, _videoArray.Count));
                    }
                    else
                    {
                        _processLogger.Trace("超限数据获取图片" + dataid + "失败");
                    }
                }
                // Both an image and a video are required; an empty list counts as failure just
                // like isok being false.
                if (!isok || _imageArray == null || _imageArray.Count < 1 || _videoArray == null || _videoArray.Count < 1)
                {
                    // Returns false without touching the row until the shared counter passes 3.
                    // From then on, each failure marks the current row with status 2 until some
                    // fetch succeeds.
                    lock (_lockObject_wz)
                    {
                        count_wz += 1;
                        if (count_wz > 3)
                        {
                            string sql = " update weight_information set [PRIBERA_UPSTATUS]=2,[PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'";
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                    return false;
                }
                // A successful fetch clears the shared failure streak.
                lock (_lockObject_wz)
                {
                    count_wz = 0;
                }
                // Records the attempt time before posting, so the row shows an upload time even if
                // the post later fails.
                string timeSql = " update weight_information set [PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'";
                weight_informationBLL.Instance.Execute(timeSql);
                // Stored in PRIBERA_TIMESTAMP only when the upload is accepted.
                string timestamp = GetTimestamp();
                if (checkBath == 1)
                {
                    firstCheckId = "1";
                }
                else
                {
                    // Batch 2 must reference a first check found by plate and time. An empty
                    // result returns false before the final status update, leaving the status as
                    // it was while the upload time has already been written.
                    string serialNumber = weight_informationBLL.Instance.GetSerialNumber(plateNo, checkTime);
                    if (serialNumber.IsEmpty())
                    {
                        return false;
                    }
                    firstCheckId = _prefix + serialNumber;
                }
                _processLogger.Trace("组装检测数据");
                // tyreNums falls back to two per axle when the row has none, e.g. 6 axles gives
                // 12. Dimensions are multiplied by 100 here.
                UpLoadGdczDataModel.VehicleData checkdata = new UpLoadGdczDataModel.VehicleData
                {
                    dataId = _prefix + dataid,
                    checkId = UpLoadRalvolinData._checkId,
                    checkBatch = checkBath,
                    firstCheckId = firstCheckId,
                    checkTime = checkTime,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = GetVehicleColor(vehicleColor),//车身颜色
                    vehicleType = GetVehicleType(vehicleType),//车辆类型
                    isDangerous = 0,
                    axleNum = axleNum,
                    tyreNums = tyreNums == 0 ? axleNum * 2 : tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleLong = vehicleLong * 100d,
                    vehicleWidth = vehicleWidth * 100d,
                    vehicleHeight = vehicleHeight * 100d,
                    vehicleSpeed = 0,
                    imageArray = _imageArray,
                    videoArray = _videoArray,
                    dataIsCredible = 0
                };
                // With IsoDateTimeConverter, DateTime fields such as checkTime serialise in this
                // pattern instead of the ISO default.
                string timeFormat = "yyyy-MM-dd HH:mm:ss";
                var convert = new IsoDateTimeConverter() { DateTimeFormat = timeFormat };
                string strJson = string.Empty;
                string dataForm = string.Empty;
                //报文
                strJson = JsonConvert.SerializeObject(checkdata, convert);
                // base64data carries the full JSON, media arrays included, encoded by the base
                // EncodeBase64 helper.
                Dictionary<string, string> pars = new Dictionary<string, string>
                {
                    { "b6nncode", _authorizeId },
                    { "base64data", EncodeBase64(strJson) }
                };
                // When the option is on, the authorisation id is URL-encoded as UTF-8 before being
                // put in the form.
                if (Options.CzAuthorizeIdEnCode)
                {
                    pars["b6nncode"] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8);
                }
                // The appkey field is added only when _isSave2Gdzc is set.
                if (_isSave2Gdzc)
                {
                    pars["appkey"] = "YOUR_APP_KEY";
                }
                // The counts are taken before the arrays may be nulled, so the log still reports
                // how many media items were sent.
                int countimg = checkdata.imageArray.Count;
                int countvid = checkdata.videoArray.Count;
                // The arrays are nulled after base64data was built, so this only shortens the
                // logged dataForm text; the posted payload still contains the media arrays.
                if (UpLoadRalvolinData._fileUploadMode != "minio")
                {
                    checkdata.imageArray = null;
                    checkdata.videoArray = null;
                }
                dataForm = JsonConvert.SerializeObject(checkdata, convert);
                if (Options.IsWritePriberaBase64Log)
                {
                    // Writes the encoded payload to the per-record log when that option is
                    // enabled.
                    LogHelper.Write(dataid, "地址：" + _uploadUrl + "   base64数据：" + pars["base64data"], true);
                }
                //打印出各个请求
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace(string.Format("检测数据 PRIBERA 上传请求：\r\nDataId:{0}\r\n地址:{1}\r\n数据：{2}\r\n图片数{3}，视频数{4}", dataid, _uploadUrl, dataForm, countimg, countvid));
                }
                // Posts form-urlencoded data with the configured timeout. An empty body skips the
                // success check and leads to status 2.
                string responseBody = Post(_uploadUrl, pars, false, _zcReqTimeout, "application/x-www-form-urlencoded");

                //请求响应
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("检测数据 PRIBERA 上传返回：" + dataid + "--地址:" + _uploadUrl + "--" + responseBody);
                }
                if (!string.IsNullOrEmpty(responseBody))
                {
                    var msgModel = JsonConvert.DeserializeObject<UpLoadGdczDataModel.ReturnMsg>(responseBody);
                    // Accepted when the reply has code 200, error code 0 and no failure word in
                    // its message. A 500 whose message reports a duplicate ID is also taken as
                    // already uploaded.
                    if ((msgModel.rscode == 200 && msgModel.errorCode == 0 && !msgModel.rsmsg.Contains("失败")) || (msgModel.rscode == 500 && msgModel.rsmsg.Contains("ID重复")))
                    {
                        string sql = " update weight_information set [PRIBERA_UPSTATUS]=1,[PRIBERA_TIMESTAMP]='" + EscapeSqlString(timestamp) + "',[PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'";
                        // Returns true only if the status update changed a row; otherwise it logs
                        // and falls through to the failure update.
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            _processLogger.Trace(string.Format("检测数据 PRIBERA 上传成功：{0}---{1}--{2}", dataid, msgModel.rscode, msgModel.errorCode));
                            return true;
                        }
                        _processLogger.Trace("检测数据 PRIBERA 上传：" + dataid + "--sql 执行异常");
                    }
                    else
                    {
                        _processLogger.Trace(string.Format("检测数据 PRIBERA 上传失败：{0}--{1}--{2}", msgModel.rscode, msgModel.errorCode, msgModel.rsmsg));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from parsing the reply or reading a null message,
                // is logged here and the row is then marked failed.
                _processLogger.Trace("检测数据 PRIBERA 上传：" + dataid + "--异常:" + ex.Message);
            }
            #endregion
            // Reached after an empty reply, a rejected reply, a zero-row status update or an
            // exception; each of these sets status 2.
            weight_informationBLL.Instance.Execute(" update weight_information set [PRIBERA_UPSTATUS]=2,[PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'");
            return false;
        }

        /// <summary>
        /// 过车辆超限超限数据上传 (调用出门接口)
        /// </summary>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            #region 获取基础数据
            // The pass order number identifies the exit record. When it is empty, the method
            // returns false with no database write at all.
            string dataid = ConvertHelper.GetString(dr["PASSORDERNUM"]);//通行单流水号
            if (string.IsNullOrEmpty(dataid))
            {
                return false;
            }
            // The weighing record id is sent as checkDataId and receives the link update after a
            // success.
            string checkdataid = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_id]);//id

            DateTime checkTime = ConvertHelper.GetDateTime(dr[Weighing.Entity.weight_informationEntity.field_passTime]);//采集时间
            // outTime is formatted into a string here, while checkTime is formatted by the
            // converter during serialisation.
            DateTime outTime = ConvertHelper.GetDateTime(dr["PASSTIME"]);//出门时间
            string goodsType = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleGoodsType]);
            // "00" is the fallback goods type when the row has none.
            goodsType = !string.IsNullOrEmpty(goodsType) ? goodsType : "00";
            string plateNo = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_vehicleNo]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : "无牌车";
            string plateColor = ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_licenseColor]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "99";
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_axles]).Replace("轴", string.Empty));
            double limitGrossWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_maxGrossWeight]);//总重限值
            double limitWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_limitWeight]);//限重
            double vehicleWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_vehicleWeight]);//车重
            double overWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_overload]);//超重
            double grossWeight = ConvertHelper.GetDouble(dr[Weighing.Entity.weight_informationEntity.field_superefactWeight]);//总重
            int isOverWeight = grossWeight > limitGrossWeight ? 1 : 0; //是否超重
            string loadRate = grossWeight.ToString("f2"); //载货率
            if (ConvertHelper.GetString(dr[Weighing.Entity.weight_informationEntity.field_weightUnit]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000d;
                limitWeight *= 1000d;
                overWeight *= 1000d;
            }
            #endregion
            #region 获取图像与视频
            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> _imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> _videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                //图片
                bool isok = GetImageVideo(dataid, _efPictruePath, _efVideoPath, "2", ref _imageArray, ref _videoArray);
                // Fetches with type "2" from the exit media paths keyed by the pass order number.
                // The failure-streak rule matches UpLoadData but uses count_sz.
                if (!isok || _imageArray == null || _imageArray.Count < 1 || _videoArray == null || _videoArray.Count < 1)
                {
                    lock (_lockObject_sz)
                    {
                        count_sz += 1;
                        if (count_sz > 3)
                        {
                            string sql = " update weight_information set [PRIBERA_UPSTATUS]=2,[PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'";
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                    return false;
                }
                lock (_lockObject_sz)
                {
                    count_sz = 0;
                }
                // Every update in this method is keyed on the pass order number, not on the
                // weighing record id.
                string timeSql = "update weight_information set PRIBERA_UPTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where ID = '" + EscapeSqlString(dataid) + "'";
                weight_informationBLL.Instance.Execute(timeSql);

                // Colour, type, brand and tyre count are fixed values here rather than taken from
                // the row.
                UpLoadGdczDataModel.OutVehicleData checkdata = new UpLoadGdczDataModel.OutVehicleData
                {
                    dataId = _prefix + dataid,
                    checkId = UpLoadRalvolinData._checkId,
                    outPlateNo = plateNo,
                    outTime = outTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = _prefix + checkdataid,
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),//车牌颜色	
                    plateType = 99,//车牌类型
                    vehicleColor = "未知",//车身颜色
                    vehicleType = "其它",
                    vehicleBrand = "99",
                    isDangerous = 0,
                    axleNum = axleNum,
                    tyreNums = 12,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    imageArray = _imageArray,
                    videoArray = _videoArray
                };
                string timeFormat = "yyyy-MM-dd HH:mm:ss";
                var convert = new IsoDateTimeConverter() { DateTimeFormat = timeFormat };
                string strJson = string.Empty;
                //报文
                strJson = JsonConvert.SerializeObject(checkdata, convert);
                Dictionary<string, string> pars = new Dictionary<string, string>
                {
                    { "b6nncode", _authorizeId },
                    { "base64data", EncodeBase64(strJson) }
                };
                if (Options.CzAuthorizeIdEnCode)
                {
                    pars["b6nncode"] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8);
                }
                if (_isSave2Gdzc)
                {
                    pars["appkey"] = "YOUR_APP_KEY";
                }
                // Counted before nulling so the log reports what was sent.
                int countimg = checkdata.imageArray.Count;
                int countvid = checkdata.videoArray.Count;
                // As in UpLoadData, this happens after base64data was built and only affects the
                // logged dataForm.
                if (UpLoadRalvolinData._fileUploadMode != "minio")
                {
                    checkdata.imageArray = null;
                    checkdata.videoArray = null;
                }
                string dataForm = "";
                dataForm = JsonConvert.SerializeObject(checkdata, convert);
                //打印出各个请求
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace(string.Format("出门数据 PRIBERA 上传请求：\r\nDataId:{0}\r\n地址:{1}\r\n数据：{2}\r\n图片数{3}，视频数{4}", dataid, _outVehicleUploadUrl, dataForm, countimg, countvid));
                }
                // Posts to the exit endpoint with the same form fields and timeout as the weighing
                // upload.
                string responseBody = Post(_outVehicleUploadUrl, pars, false, _zcReqTimeout, "application/x-www-form-urlencoded");

                //请求响应
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("出门数据 PRIBERA 上传返回：" + dataid + "--" + responseBody);
                }
                if (!string.IsNullOrEmpty(responseBody))
                {
                    var msgModel = JsonConvert.DeserializeObject<UpLoadGdczDataModel.ReturnMsg>(responseBody);
                    // Unlike UpLoadData, a 200 reply is accepted here without checking the message
                    // for a failure word.
                    if ((msgModel.rscode == 200 && msgModel.errorCode == 0) || (msgModel.rscode == 500 && msgModel.rsmsg.Contains("ID重复")))
                    {
                        _processLogger.Trace("出门数据 PRIBERA 上传关联成功：" + dataid + "，更新状态");
                        string sql = " update weight_information set [PRIBERA_UPSTATUS]=1,[PRIBERA_UPTIME]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where id='" + EscapeSqlString(dataid) + "'";
                        // The exit row must update before the link step runs; otherwise the error
                        // is logged and the row is marked failed below.
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            // Only a fresh acceptance links the weighing row to this exit by
                            // setting PRIBERA_OUTSTATUS=1 and PRIBERA_OUTID; a duplicate-ID reply
                            // skips the link.
                            if (msgModel.rscode != 500)
                            {//msgModel.rscode=500：ID已重复
                                sql = "update weight_information set PRIBERA_OUTSTATUS=1,PRIBERA_OUTID='" + EscapeSqlString(dataid) + "' where ID = '" + EscapeSqlString(checkdataid) + "'";
                                weight_informationBLL.Instance.Execute(sql);
                            }
                            return true;
                        }
                        else
                        {
                            _exceptionLogger.Trace("sql 执行异常" + dataid);
                        }
                    }
                    else
                    {
                        // Rejections go to the exception logger, unlike UpLoadData, which logs
                        // them on the process logger.
                        _exceptionLogger.Trace(string.Format("出门数据YTZC 上传关联失败,异常：{0}--{1}--{2}", dataid, msgModel.errorCode, msgModel.rsmsg));
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, control continues to the failure update below.
                _processLogger.Trace("出门数据 PRIBERA 上传异常：" + dataid + "--" + ex.Message);
            }
            // Failures mark PRIBERA_OUTSTATUS as 2 on the exit row rather than PRIBERA_UPSTATUS.
            weight_informationBLL.Instance.Execute("update weight_information set PRIBERA_OUTSTATUS=2,PRIBERA_UPTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where ID = '" + EscapeSqlString(dataid) + "'");
            return false;
            #endregion

        }
        /// <summary>
        /// 车种
        /// </summary>
        /// <param name="vehicleType"></param>
        /// <returns></returns>
        public string GetVehicleType(string vehicleType)
        {
            // Looks up the exact input string in a table rebuilt on each call. Unmatched text
            // returns "其它", and each mapped value is a '#'-joined string.
            string checkTypeStr = "其它";
            Dictionary<string, string> checkTypedic = new Dictionary<string, string>()
            {
 {"小型客车","货车#1"}
                ,{"中型客车","货车#2"}
                ,{"大型客车","货车#3"}
                ,{"二轴货车","载货汽车#民用车#东风#EQ1090F"}
                ,{"三轴货车","载货汽车#CA1141P2K2#S4#ES5#国产P2037#民用车#东风#EQ1090F"}
                ,{"四轴货车","载货汽车#民用车#二轴货车"}
                ,{"五轴货车","三轴货车#载货汽车#CF4183CCQ#P/K4#民用车#东风#EQ1090F"}
                ,{"六轴货车","四轴货车#二轴货车#载货汽车"}
                ,{"七轴以上货车","三轴货车#载货汽车#CA1132PK2#民用车#东风#EQ1090F"}
                ,{"拖拉机","  "}
                ,{"摩托车","  "}
                ,{"99","其它"}
            };
            // A null argument would make ContainsKey throw ArgumentNullException.
            if (checkTypedic.ContainsKey(vehicleType))
            {
                checkTypeStr = checkTypedic[vehicleType];
            }
            return checkTypeStr;
        }
        /// <summary>
        /// 车身颜色
        /// </summary>
        /// <param name="strColor"></param>
        /// <returns></returns>
        public string GetVehicleColor(string strColor)
        {
            // Strips the colour suffix first, so "白色" is looked up as "白" and returns "包白". A null
            // argument throws at Replace.
            strColor = strColor.Replace("色", string.Empty);
            string strChangeVehicleColor = "未知";
            Dictionary<string, string> ColorDic = new Dictionary<string, string>()
            {
                {"白","包白"}
                ,{"银","银灰"}
                ,{"灰","麋鹿#驼#银灰#古铜"}
                ,{"黑","墨玉"}
                ,{"红","棕#栗#枣红色#朱#绯#华#檀"}
                ,{"橙","荷花#杏"}
                ,{"黄","米#蒽#苍色#麦秆黄#芥末黄#金黄#蛋黄#柠檬#灰菜褐#棕橙#橙黄#金色"}
                ,{"绿","淡绿#松柏绿#嫩绿#苹果绿#橙绿#青绿#砖绿#翠绿"}
                ,{"蓝","淡蓝#靛蓝#深蓝#天蓝"}
                ,{"紫","茄子"}
                ,{"99","未知"},
            };
            // Unmatched colours keep the "未知" default.
            if (ColorDic.ContainsKey(strColor))
            {
                strChangeVehicleColor = ColorDic[strColor];
            }
            return strChangeVehicleColor;
        }
        /// <summary>
        /// 车牌类型
        /// </summary>
        /// <param name="plateType"></param>
        /// <returns></returns>
        public int GetPlateType(string plateType)
        {
            // Maps plate type names to numeric codes by exact match; unknown names return 99, the
            // same code as the last entry.
            int nplateType = 99;
            Dictionary<string, int> VehiplttypeDic = new Dictionary<string, int>()
            {
                {"蓝色", 1}
                ,{"绿色", 2}
                ,{"新能源车牌", 3}
                ,{"白色校车牌", 4}
                ,{"粉红厢式专用车牌", 5}
                ,{"军用车牌", 6}
                ,{"耀字军牌", 7}
                ,{"警车车牌", 8}
                ,{"消防车牌", 9}
                ,{"教练车非营运牌", 10}
                ,{"公安车牌", 11}
                ,{"粉红牌", 12}
                ,{"特种车-红头车牌", 13}
                ,{"演习车牌", 14}
                ,{"婚车车牌", 15}
                ,{"领事车牌", 16}
                ,{"挂车车牌", 17}
                ,{"汽车总队车牌", 18}
                ,{"台湾车牌", 19}
                ,{"二轮摩托", 20}
                ,{"香港车牌", 21}
                ,{"澳门车牌", 22}
                ,{"学字军牌", 23}
                ,{"无牌车", 24}
                ,{"其他", 99}
            };
            // The default 99 stays for any key not in the table.
            if (VehiplttypeDic.ContainsKey(plateType))
            {
                nplateType = VehiplttypeDic[plateType];
            }
            return nplateType;
        }
        /// <summary>
        ///车牌颜色 
        /// </summary>
        /// <param name="strColor"></param>
        public int GetPlateColor(string strColor)
        {
            // Codes "1" to "5" map to themselves, while "99" and any unknown code both give 9,
            // e.g. "3" gives 3 and "7" gives 9.
            int newstrColor = 9;
            Dictionary<string, byte> vehipltcolorDic = new Dictionary<string, byte>()
            {
                {"1", 1 }
                ,{"2", 2 }
                ,{"3", 3 }
                ,{"4", 4 }
                ,{"5", 5 }
                ,{"99", 9 }
            };
            // The byte value from the table widens to int on assignment.
            if (vehipltcolorDic.ContainsKey(strColor))
            {
                newstrColor = vehipltcolorDic[strColor];
            }
            return newstrColor;
        }
    }
}

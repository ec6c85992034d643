/*
 * Uploads a weighing record row to the ZZ platform as one JSON post and writes the outcome back to
 * the database. UpLoadData, overriding the base class method, hands the DataRow to UploadDatasZZ.
 * That method first gathers gzip-compressed picture text and a Base64 video from folders named by
 * serial-number prefixes via GetImageVideo. It then builds a ZZDataModel, posts it to _uploadUrl
 * and updates temp_up_data and t_weigh_information. The static lock object and counter are shared
 * by every instance and track consecutive media-gathering failures.
 */
using ArxOne.MrAdvice.Advice;
using System;
using System.Data;
using System.IO;
using System.Text;
using Weighing.BLL;

namespace Weighing
{
    [Aop()]
    public class UpLoadZZData : UpLoadRalvolinData
    {
        /// <summary>
        /// Shared across all instances and threads; it guards checkZzCount so that concurrent
        /// uploads count media failures consistently.
        /// </summary>
        private static object checkZzObj = new object();
        /// <summary>
        /// Number of consecutive GetImageVideo failures across all records since the last success.
        /// It is reset to zero on any success.
        /// </summary>
        private static int checkZzCount;
        private SysOptions _sys = SysOptions.Instance;

        public UpLoadZZData()
        {
        }

        /// <summary>
        /// Returns true only when the platform answered code 200 and the local status row was
        /// actually updated.
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return UploadDatasZZ(dr);
        }

        /// <summary>
        /// 获取图片、视频
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="picPath"></param>
        /// <param name="vPath"></param>
        /// <param name="rearPic"></param>
        /// <param name="frontPic"></param>
        /// <param name="panoramicPic"></param>
        /// <param name="carCodePic"></param>
        /// <param name="weightVideo"></param>
        /// <returns></returns>
        protected bool GetImageVideo(string serialNumber, string picPath, string vPath, ref string rearPic, ref string frontPic, ref string panoramicPic, ref string carCodePic, ref string weightVideo)
        {
            // Returns true only when at least one matching .jpg and one matching .mp4 exist and
            // every file read succeeds. On false, the ref arguments may already hold values from
            // files read before the failure.
            if (string.IsNullOrEmpty(serialNumber)) return false;
            try
            {
                // Folders come from prefixes of the serial: with picPath "P\\" and serial
                // "12345678901" the folder is "P\\1234\\123456\\12345678\\". The paths are
                // concatenated directly, so they must end with a separator. A serial shorter than
                // eight characters makes Substring throw, and the catch returns false.
                string folderPath = picPath + serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8) + "\\";
                if (!Directory.Exists(folderPath)) return false;
                // Only files whose names start with the serial number are taken, so other records'
                // files in the same folder are skipped.
                string[] weightPic = FileHelper.GetFiles(folderPath, serialNumber + "*.jpg", System.IO.SearchOption.TopDirectoryOnly);
                if (weightPic == null || weightPic.Length < 1) return false;
                foreach (string tmpPic in weightPic)
                {
                    string fileName = Path.GetFileNameWithoutExtension(tmpPic);
                    byte[] weightPicBytes = StaticClass.FileToByte(tmpPic);
                    // One unreadable picture aborts the whole call with false, even if other
                    // pictures were already assigned.
                    if (weightPicBytes == null) return false;
                    //车牌图片
                    if (fileName.Contains("车牌"))
                    {
                        // Picture files are gzip-compressed text, so they are decompressed and
                        // decoded as UTF-8 rather than Base64-encoded like the video. The checks
                        // run in this order and a match skips the rest, so a name matching several
                        // markers goes to the first. Names matching none are ignored, and when
                        // several files share a marker the last one enumerated wins.
                        carCodePic = Encoding.UTF8.GetString(GZipUtils.Decompress(weightPicBytes));
                        continue;
                    }
                    //称重全景图
                    if (fileName.Contains("称重") && fileName.Contains("全景"))
                    {
                        panoramicPic = Encoding.UTF8.GetString(GZipUtils.Decompress(weightPicBytes));
                        continue;
                    }
                    //校验不通过的
                    if (fileName.Contains("校验不通过"))
                    {
                        frontPic = Encoding.UTF8.GetString(GZipUtils.Decompress(weightPicBytes));
                        continue;
                    }
                    //过程图片
                    if (fileName.Contains("过程"))
                    {
                        rearPic = Encoding.UTF8.GetString(GZipUtils.Decompress(weightPicBytes));
                        continue;
                    }
                }

                //视频
                string videoPath = vPath + serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8) + "\\";
                if (!Directory.Exists(videoPath)) return false;
                // The video folder uses the same prefix layout under vPath. A missing folder or no
                // .mp4 fails the whole call, even when pictures were found.
                string[] weightVideos = FileHelper.GetFiles(videoPath, serialNumber + "*.mp4", System.IO.SearchOption.TopDirectoryOnly);
                if (weightVideos == null || weightVideos.Length < 1) return false;
                foreach (string tmpPath in weightVideos)
                {
                    string fileName = Path.GetFileName(tmpPath);
                    byte[] videoBytes = StaticClass.FileToByte(tmpPath);
                    if (videoBytes == null) return false;
                    // Only the first .mp4 returned is used, and its raw bytes are Base64-encoded.
                    weightVideo = Convert.ToBase64String(videoBytes);
                    break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Also reached when the serial is too short for the Substring calls or when
                // decompression fails.
                _logger.Trace("上传部平台获取图片、视频 serialNumber=" + serialNumber + ",错误：" + ex.Message);
                return false;
            }
        }

        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return UploadOutVehicleInformationDataZZ(dr);
        }

        protected override void SendHeartbeat()
        {
            UploadHeartbeatData();
        }

        #region 上传数据
        /// <summary>
        /// Restores the shared failure-tracking state: a fresh lock object and a zero count.
        /// </summary>
        private static void InitZzObj()
        {
            checkZzObj = new object();
            checkZzCount = 0;
        }

        private void UploadHeartbeatData()
        {
        }

        private bool UploadDatasZZ(DataRow dr)
        {
            // Columns are read by name outside the try block, so a row missing any of them throws
            // to the caller before anything is uploaded.
            string serialNumber = ConvertHelper.GetString(dr["SERIAL_NUMBER"]);
            string unit = ConvertHelper.GetString(dr["UNIT"]);
            string cameraOnePath = ConvertHelper.GetString(dr["CAMERA_ONE_PATH"]);
            string cameraTwoPath = ConvertHelper.GetString(dr["CAMERA_TWO_PATH"]);
            string cameraType = ConvertHelper.GetString(dr["CAMERA_TYPE"]);
            string carNo = ConvertHelper.GetString(dr["CAR_NO"]);
            string vinno = ConvertHelper.GetString(dr["VINNO"]);
            string stationNo = ConvertHelper.GetString(dr["STATION_NO"]);
            string station = ConvertHelper.GetString(dr["STATION"]);
            string destination = ConvertHelper.GetString(dr["DESTINATION"]);
            string varietyName = ConvertHelper.GetString(dr["VARIETY_NAME"]);
            // Rows without a variety name are sent with a fixed default label.
            varietyName = string.IsNullOrEmpty(varietyName) ? "普通过称" : varietyName;
            string packageWeight = ConvertHelper.GetString(dr["PACKAGE_WEIGHT"]);
            double grossVol = ConvertHelper.GetDouble(dr["GROSS_VOL"]);
            double taresVol = ConvertHelper.GetDouble(dr["TARES_VOL"]);
            double suttleVol = ConvertHelper.GetDouble(dr["SUTTLE_VOL"]);
            double unitPrice = ConvertHelper.GetDouble(dr["UNIT_PRICE"]);
            double totalPrice = ConvertHelper.GetDouble(dr["TOTAL_PRICE"]);
            string putMan = ConvertHelper.GetString(dr["PUT_MAN"]);
            string maoredMan = ConvertHelper.GetString(dr["MAORED_MAN"]);
            string putNo = ConvertHelper.GetString(dr["PUT_NO"]);
            string maoredNo = ConvertHelper.GetString(dr["MAORED_NO"]);
            string putTime = ConvertHelper.GetString(dr["PUT_TIME"]);
            string maoredTime = ConvertHelper.GetString(dr["MAORED_TIME"]);
            string firstWeighingTime = ConvertHelper.GetString(dr["FIRST_WEIGHING_TIME"]);
            string secondWeighingTime = ConvertHelper.GetString(dr["SECOND_WEIGHING_TIME"]);
            string updateUser = ConvertHelper.GetString(dr["UPDATE_USER"]);
            string updateTime = ConvertHelper.GetString(dr["UPDATE_TIME"]);
            string remarks = ConvertHelper.GetString(dr["REMARKS"]);
            string dataStatus = ConvertHelper.GetString(dr["DATA_STATUS"]);
            double meterRun = ConvertHelper.GetDouble(dr["METER_RUN"]);
            double meterRunDeduction = ConvertHelper.GetDouble(dr["METER_RUN_DEDUCTION"]);
            string orderSerial = ConvertHelper.GetString(dr["ORDER_SERIAL"]);
            string carSerial = ConvertHelper.GetString(dr["CAR_SERIAL"]);
            string currentAmount = ConvertHelper.GetString(dr["CURRENT_AMOUNT"]);
            string unitType = ConvertHelper.GetString(dr["UNIT_TYPE"]);
            // Single quotes are doubled so the serial can sit inside the quoted SQL literals
            // below, e.g. A'1 becomes A''1; a null serial becomes empty.
            string sqlSerialNumber = (serialNumber ?? string.Empty).Replace("'", "''");

            // A unit type of "t", in any case and with surrounding spaces ignored, scales the five
            // weight figures by 1000, e.g. a gross of 12.5 is sent as 12500. Price and money are
            // left unscaled.
            if (unitType.Trim().ToLower() == "t")
            {
                grossVol *= 1000;
                taresVol *= 1000;
                suttleVol *= 1000;
                meterRun *= 1000;
                meterRunDeduction *= 1000;
            }

            try
            {
                //获取图片视频
                string rearPic = string.Empty;
                string frontPic = string.Empty;
                string panoramicPic = string.Empty;
                string carCodePic = string.Empty;
                string weightVideo = string.Empty;
                // Media are gathered before anything is posted. A failure here returns false from
                // inside the try, so the UPLOAD_KD=-1 update at the end is not run in this case.
                if (!GetImageVideo(serialNumber, _picturePath, _videoPath, ref rearPic, ref frontPic, ref panoramicPic, ref carCodePic, ref weightVideo))
                {
                    lock (checkZzObj)
                    {
                        // The count is shared by all records rather than kept per serial. The
                        // fourth consecutive failure and every later one, whatever record they
                        // belong to, set UP_STATE=-7 and bump UP_TRY_COUNT; the first three leave
                        // the row untouched.
                        checkZzCount++;
                        if (checkZzCount > 3)
                        {
                            string sql = "UPDATE temp_up_data SET UP_STATE=-7,UP_STATE_TIME=" +
                                System.DateTime.Now.ToString("yyyyMMddHHmmss") + ",UP_TRY_COUNT=UP_TRY_COUNT+1 " +
                                "WHERE SERIAL_NUMBER='" + sqlSerialNumber + "'";
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                    return false;
                }
                else
                {
                    lock (checkZzObj)
                    {
                        // A success clears the shared failure streak. The row is then marked
                        // UP_STATE=-8 before the post is attempted, so it keeps -8 whatever the
                        // post's outcome.
                        checkZzCount = 0;
                    }
                    string sql = "UPDATE temp_up_data SET UP_STATE=-8,UP_STATE_TIME=" +
                        System.DateTime.Now.ToString("yyyyMMddHHmmss") + ",UP_TRY_COUNT=UP_TRY_COUNT+1 " +
                        "WHERE SERIAL_NUMBER='" + sqlSerialNumber + "'";
                    weight_informationBLL.Instance.Execute(sql);
                }
                //生成时间戳
                string strTimestamp = GetTimestamp();
                //定义模型
                var model = new ZZDataModel()
                {
                    id = cameraOnePath,
                    serialNumber = serialNumber,
                    stationId = stationNo,
                    stationName = station,
                    carNumber = carNo,
                    vinNumber = vinno,
                    poundType = cameraType,
                    consigner = unit,
                    consignee = destination,
                    variety = varietyName,
                    specification = packageWeight,
                    grossWeight = grossVol,
                    tareWeight = taresVol,
                    netWeight = suttleVol,
                    price = unitPrice,
                    money = totalPrice,
                    grossWeighman = putMan,
                    tareWeighman = maoredMan,
                    grossPoundNumber = putNo,
                    tarePoundNumber = maoredNo,
                    grossWeightTime = putTime,
                    tareWeightTime = maoredTime,
                    firstWeighingTime = firstWeighingTime,
                    secondWeighingTime = secondWeighingTime,
                    weighingTime = cameraTwoPath,
                    updateUser = updateUser,
                    updateTime = updateTime,
                    remarks = remarks,
                    dataStatus = dataStatus,
                    weighingType = cameraType,
                    uploadKdState = 1,
                    uploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    unit1 = unitType,
                    orderSerial = orderSerial,
                    carSerial = carSerial,
                    currentAmount = currentAmount,
                    actualWeight = meterRun,
                    deductionWeight = meterRunDeduction,

                    weightVideo = weightVideo,
                    rearPic = rearPic,
                    frontPic = frontPic,
                    panoramicPic = panoramicPic,
                    carCodePic = carCodePic
                };
                string jsonStr = string.Empty;
                string jsonStrRecord = string.Empty;
                //序列化成json串
                jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(model);
                // When the file upload mode is anything other than "http", the logged JSON omits
                // the large picture and video strings; in "http" mode they are logged in full.
                if (_fileUploadMode != "http")
                {
                    model.weightVideo = null;
                    model.rearPic = null;
                    model.frontPic = null;
                    model.panoramicPic = null;
                    model.carCodePic = null;
                }
                jsonStrRecord = Newtonsoft.Json.JsonConvert.SerializeObject(model);
                if (_isWritePriberaLog)
                {
                    _logger.Trace("下发销售数据 serialNumber=" + serialNumber +
                    ",uploadUrl=" + _uploadUrl + ",下发信息=" + jsonStrRecord + "");
                }

                // The post uses the _zcReqTimeout setting. An empty or null result skips straight
                // to the failure update below.
                string result = PostJson(_uploadUrl, jsonStr, true, true, _zcReqTimeout);

                if (_isWritePriberaLog)
                {
                    _logger.Trace("下发销售数据 serialNumber=" + serialNumber +
                        ",uploadUrl=" + _uploadUrl + ",返回信息=" + result);
                }

                if (!string.IsNullOrEmpty(result))
                {
                    var stateModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ZZReturnMsg>(result);
                    // Only code 200 counts as accepted, and success is reported only if the UPDATE
                    // changed at least one row. Otherwise control falls through and the record is
                    // marked as failed.
                    if (stateModel.code == 200)
                    {
                        string sql = "UPDATE t_weigh_information SET UPLOAD_KD=1,UPLOAD_KD_TIME_ONE=" + strTimestamp +
                            ",UPLOAD_KD_MSG='1',UPLOAD_KD_TIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                            "',UPLOAD_KD_SIGN=1 WHERE SERIAL_NUMBER = '" + sqlSerialNumber + "'";
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            _logger.Trace(string.Format("ZZ平台接收成功，serialNumber:{0}，msg:{1}！", serialNumber, stateModel.code));
                            return true;
                        }
                        else
                        {
                            _logger.Trace(string.Format("上传数据数据保存至数据库，依然失败！ serialNumber:{0}。", serialNumber));
                        }
                    }
                    else
                    {
                        _logger.Trace(string.Format("ZZ平台接收返回信息:{0}，{1}。", stateModel.code, stateModel.message));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a reply that deserializes to null, lands here and falls
                // through to the failure marking.
                _logger.Trace("上传数据数据保存至数据库，依然失败！ serialNumber:" + serialNumber + ",msg:" + ex.Message);
            }

            // Reached after an empty response, a non-200 code, a zero-row update or an exception.
            // It has its own try, so a database error here is only logged and false is still
            // returned.
            try
            {
                string sql = "UPDATE t_weigh_information SET UPLOAD_KD=-1" +
                    ",UPLOAD_KD_MSG='-1',UPLOAD_KD_SIGN=1 WHERE SERIAL_NUMBER = '" + sqlSerialNumber + "'";
                weight_informationBLL.Instance.Execute(sql);
            }
            catch (Exception ex)
            {
                _logger.Trace("ZZ平台销售数据状态更新失败msg：" + ex.Message);
            }
            return false;
        }

        private bool UploadOutVehicleInformationDataZZ(DataRow dr)
        {
            return false;
        }
        #endregion
    }
}

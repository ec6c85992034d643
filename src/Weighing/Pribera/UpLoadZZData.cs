/*
 * Uploads inbound weighing records with their media to a remote endpoint as JSON and records the
 * outcome in ZCBA.Data_Weight. UpLoadData passes each row to UploadInBoundData, which collects
 * images and video through GetImageVideo, marks the row as retrying, posts, and then writes a
 * success or failure remark. A static lock and counter shared by every instance track consecutive
 * media failures, and after more than three failures the row is flagged with upload_flag 2.
 * Outbound rows go to UploadOutBoundData, and the heartbeat override does nothing.
 */
using System;
using System.Data;
using System.IO;
using Weighing.BLL;

namespace Weighing.Pribera
{
    /// <summary>
    /// 专用衡器数据上传
    /// </summary>
    [Aop]
    public class UpLoadZZData : UpLoadRalvolinData
    {
        /// <summary>
        /// Guards uploadSuccessCount, which is static and therefore shared by all instances and
        /// threads using this class.
        /// </summary>
        private static object lastSuccessLock;

        /// <summary>
        /// Counts consecutive GetImageVideo failures across all instances; any successful media
        /// fetch sets it back to 0.
        /// </summary>
        private static int uploadSuccessCount;

        static UpLoadZZData()
        {
            lastSuccessLock = new object();
            uploadSuccessCount = 0;
        }

        /// <summary>
        /// 上传磅单数据
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return UploadInBoundData(dr);
        }

        /// <summary>
        /// 获取图片和视频文件
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="picPath"></param>
        /// <param name="vPath"></param>
        /// <param name="rearPic"></param>
        /// <param name="frontPic"></param>
        /// <param name="panoramicPic"></param>
        /// <param name="carCodePic"></param>
        /// <param name="weightVideo"></param>
        protected bool GetImageVideo(string serialNumber, string picPath, string vPath, ref string rearPic, ref string frontPic, ref string panoramicPic, ref string carCodePic, ref string weightVideo)
        {
            // Returns false without touching the ref values when there is no serial number.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            try
            {
                // The serial's leading 4, 6 and 8 characters form a three-level folder, e.g.
                // ABCDEFGH12 gives ABCD/ABCDEF/ABCDEFGH/. A serial shorter than 8 characters
                // throws here and ends in the catch with false.
                var folder = serialNumber.Substring(0, 4) + "/" + serialNumber.Substring(0, 6) + "/" + serialNumber.Substring(0, 8) + "/";
                //取视频
                var videoDirPath = picPath + folder;
                if (!Directory.Exists(videoDirPath)) return false;
                // Files are looked up under picPath with the serial as a prefix, so names carrying
                // extra text after the serial all match.
                var vFiles = FileHelper.GetFiles(videoDirPath, serialNumber + "*", SearchOption.TopDirectoryOnly);
                if (vFiles == null || vFiles.Length < 1) return false;
                foreach (var vfile in vFiles)
                {
                    var noExFileName = Path.GetFileNameWithoutExtension(vfile);
                    var vfBuff = StaticClass.FileToByte(vfile);
                    // One unreadable file aborts the whole lookup, even if other media were
                    // already read.
                    if (vfBuff == null) return false;
                    // Each file is gzip-decompressed and its bytes are read as UTF-8 text, so the
                    // ref values receive stored text rather than raw file bytes. The keyword
                    // checks run in order: a name containing both weight and front fills only
                    // weightVideo, a name matching no keyword is skipped, and a later file with
                    // the same keyword overwrites an earlier one.
                    if (noExFileName.Contains("weight"))
                        weightVideo = System.Text.Encoding.UTF8.GetString(GZipUtils.Decompress(vfBuff));
                    else if (noExFileName.Contains("car") && noExFileName.Contains("code"))
                        carCodePic = System.Text.Encoding.UTF8.GetString(GZipUtils.Decompress(vfBuff));
                    else if (noExFileName.Contains("front"))
                        frontPic = System.Text.Encoding.UTF8.GetString(GZipUtils.Decompress(vfBuff));
                    else if (noExFileName.Contains("rear"))
                        rearPic = System.Text.Encoding.UTF8.GetString(GZipUtils.Decompress(vfBuff));
                }


                // The second lookup uses vPath and the pattern serial plus an extension, and only
                // its first match is used.
                var picDirPath = vPath + folder;
                if (!Directory.Exists(picDirPath)) return false;
                var pFiles = FileHelper.GetFiles(picDirPath, serialNumber + ".*", SearchOption.TopDirectoryOnly);
                if (pFiles == null || pFiles.Length < 1) return false;
                var fileName = Path.GetFileName(pFiles[0]);

                var pfBuff = StaticClass.FileToByte(pFiles[0]);
                if (pfBuff == null) return false;

                // Unlike the first group, this file is sent as Base64 of its raw bytes, without
                // decompression.
                panoramicPic = Convert.ToBase64String(pfBuff);

                // Returns true only when both folders exist and each has at least one match; the
                // caller treats false as a media failure.
                return true;
            }
            catch (Exception ex)
            {
                _processLogger.Trace("图片视频文件读取异常 " + serialNumber + ",exception:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 【出厂】上传数据
        /// </summary>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return UploadOutBoundData(dr);
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        protected override void SendHeartbeat()
        {

        }

        /// <summary>
        /// 上传入厂数据
        /// </summary>
        /// <param name="b"></param>
        private bool UploadInBoundData(DataRow b)
        {
            var weighingNumber = ConvertHelper.GetString(b["weighing_Number"]);
            var xlh = ConvertHelper.GetString(b["serialNumber"]);
            var zlTime = ConvertHelper.GetString(b["updatetime"]);
            var product = ConvertHelper.GetString(b["product"]);
            // An empty product falls back to the default variety text.
            product = string.IsNullOrEmpty(product) ? "煤炭" : product;
            var carNumber = ConvertHelper.GetString(b["CarNumber"]);
            var vin = ConvertHelper.GetString(b["vin"]);
            var unitGb = ConvertHelper.GetString(b["Unit_gb"]);
            var drivername = ConvertHelper.GetString(b["drivername"]);
            var checkCarId = ConvertHelper.GetString(b["check_car_id"]);
            var checkFlag = ConvertHelper.GetString(b["check_flag"]);
            var checkDname = ConvertHelper.GetString(b["check_dname"]);
            var maoz = ConvertHelper.GetDouble(b["maoz"]);
            var piz = ConvertHelper.GetDouble(b["piz"]);
            var jingz = ConvertHelper.GetDouble(b["jingz"]);
            var zlPrice = ConvertHelper.GetDouble(b["price"]);
            var zlMoney = ConvertHelper.GetDouble(b["money"]);
            var grosswighman = ConvertHelper.GetString(b["grosswighman"]);
            var pizweighman = ConvertHelper.GetString(b["pizweighman"]);
            var grosspoundnumber = ConvertHelper.GetString(b["grosspoundnumber"]);
            var tarepoundnumber = ConvertHelper.GetString(b["tarepoundnumber"]);
            var updatetimem = ConvertHelper.GetString(b["updatetimem"]);
            var updatetimep = ConvertHelper.GetString(b["updatetimep"]);
            var tareflag = ConvertHelper.GetString(b["tare_flag"]);
            var tareuser = ConvertHelper.GetString(b["tareUser"]);
            var tareupdatetime = ConvertHelper.GetString(b["tareupdatetime"]);
            var lastUpdateTime = ConvertHelper.GetString(b["lastupdatetime"]);
            var remark = ConvertHelper.GetString(b["remark"]);
            var flag = ConvertHelper.GetString(b["flag"]);
            var weighingType = ConvertHelper.GetString(b["weighingtype"]);
            var realWeight = ConvertHelper.GetDouble(b["real_weight"]);
            var kCweight = ConvertHelper.GetDouble(b["kcweight"]);
            var appointmentcode = ConvertHelper.GetString(b["appointmentcode"]);
            var carserial = ConvertHelper.GetString(b["carserial"]);
            var currentamount = ConvertHelper.GetString(b["currentamount"]);
            var unit = ConvertHelper.GetString(b["unit"]);

            // Weights stored in tonnes are converted to kilogram-scale numbers, e.g. unit " T "
            // with maoz 35.2 gives 35200. Price and money are not scaled.
            if (unit.Trim().ToLower() == "t")
            {
                maoz *= 1000d;
                piz *= 1000d;
                jingz *= 1000d;
                realWeight *= 1000d;
                kCweight *= 1000d;
            }
            // The serial is embedded in SQL text, so single quotes are doubled, e.g. A'B becomes
            // A''B. Every update below matches Weighing_Number against this serial, not against
            // weighingNumber.
            var sqlXlh = (xlh ?? string.Empty).Replace("'", "''");
            try
            {
                var rearPic = string.Empty;
                var frontPic = string.Empty;
                var panoramicPic = string.Empty;
                var carCodePic = string.Empty;
                var weightVideo = string.Empty;
                if (!GetImageVideo(xlh, _picturePath, _videoPath, ref rearPic, ref frontPic, ref panoramicPic, ref carCodePic, ref weightVideo))
                {
                    // The counter is shared, so failures on different rows add up. Once it exceeds
                    // 3, every further failure sets upload_flag 2 on its row until a media fetch
                    // succeeds; e.g. the fourth consecutive failure is the first one flagged.
                    lock (lastSuccessLock)
                    {
                        uploadSuccessCount++;
                        if (uploadSuccessCount > 3)
                        {
                            string sQL = $"update ZCBA.Data_Weight SET upload_flag = 2,remark='{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}，【入厂】上传状态修改为重试但仍上传失败' WHERE Weighing_Number='{sqlXlh}'";
                            Weighing.BLL.weight_informationBLL.Instance.Execute(sQL);
                        }
                    }
                    // This path returns before the final failure update, so the row's remark
                    // changes only when the counter is above 3.
                    return false;
                }

                lock (lastSuccessLock)
                {
                    uploadSuccessCount = 0;
                }
                // The row is set to the retry state before posting. upload_flag 1 is used for
                // retrying, success and failure alike, and only the remark tells them apart.
                string sQL2 = $"update ZCBA.Data_Weight SET upload_flag = 1,remark='{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}【入厂】上传状态修改为重试中' WHERE Weighing_Number='{sqlXlh}'";
                weight_informationBLL.Instance.Execute(sQL2);

                var timestamp = GetTimestamp();

                // Several fields take values from columns with other names, e.g. stationName from
                // drivername and firstWeighingTime from tare_flag, so changes here must match what
                // the receiver expects.
                var dataObj = new ZZDataModel
                {
                    id = weighingNumber,
                    serialNumber = xlh,
                    stationId = unitGb,
                    stationName = drivername,
                    carNumber = carNumber,
                    vinNumber = vin,
                    poundType = weighingType,
                    consigner = checkCarId,//预约单号
                    consignee = checkFlag,//预约明细编号
                    variety = product,
                    specification = checkDname,
                    grossWeight = maoz,
                    tareWeight = piz,
                    netWeight = jingz,
                    price = zlPrice,
                    money = zlMoney,
                    grossWeighman = grosswighman,
                    tareWeighman = pizweighman,
                    grossPoundNumber = grosspoundnumber,
                    tarePoundNumber = tarepoundnumber,
                    grossWeightTime = updatetimem,
                    tareWeightTime = updatetimep,
                    firstWeighingTime = tareflag,//第一次称重时间
                    secondWeighingTime = tareupdatetime,//第二次称重时间
                    weighingTime = zlTime,
                    updateUser = tareuser,
                    updateTime = lastUpdateTime,
                    remarks = remark,
                    dataStatus = flag,
                    uploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    weighingType = weighingType,
                    uploadKdState = 1,
                    unit1 = unit,
                    orderSerial = appointmentcode,
                    carSerial = carserial,
                    currentAmount = currentamount,
                    actualWeight = realWeight,
                    deductionWeight = kCweight,
                    weightVideo = weightVideo,
                    rearPic = rearPic,
                    frontPic = frontPic,
                    panoramicPic = panoramicPic,
                    carCodePic = carCodePic
                };

                var json = string.Empty;
                // The posted body is this json, serialized before the block below; clearing the
                // media fields only affects sJson, which is used for the log.
                json = Newtonsoft.Json.JsonConvert.SerializeObject(dataObj);
                if (_fileUploadMode != "base64")
                {
                    dataObj.weightVideo = null;
                    dataObj.rearPic = null;
                    dataObj.frontPic = null;
                    dataObj.panoramicPic = null;
                    dataObj.carCodePic = null;
                }
                var sJson = Newtonsoft.Json.JsonConvert.SerializeObject(dataObj);

                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("单号：" + xlh + "，【入厂】接口参数，{postUrlIn}：" + _uploadUrl + "，参数：" + sJson + "，");
                }
                var rRes = PostJson(_uploadUrl, json, true, true, _zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("单号：" + xlh + "，【入厂】接口返回值，{postUrlIn}：" + _uploadUrl + "，" + rRes);
                }
                if (!string.IsNullOrEmpty(rRes))
                {
                    // A non-empty reply that is not valid ZZReturnMsg JSON throws and is handled
                    // by the catch below, which leads to the failure update.
                    var zcRe = Newtonsoft.Json.JsonConvert.DeserializeObject<ZZReturnMsg>(rRes);
                    if (zcRe.code == 200)
                    {
                        string sql = $"update ZCBA.Data_Weight SET upload_flag = 1,remark='{timestamp}，【入厂】上传成功，上传时间：{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}' WHERE Weighing_Number='{sqlXlh}'";
                        // Success is reported only when the remark update touches at least one
                        // row. Otherwise control falls through to the failure update, and false is
                        // returned even though the post was accepted.
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            _processLogger.Trace($"入厂上传成功，单号：{xlh}，返回状态码：{zcRe.code}");
                            return true;
                        }
                        else
                        {
                            _processLogger.Trace($"入厂上传成功，单号：{xlh}，修改数据状态失败");
                        }
                    }
                    else
                    {
                        _processLogger.Trace($"入厂上传失败code={zcRe.code}，message={zcRe.message}");
                    }
                }

            }
            catch (Exception ex)
            {
                _processLogger.Trace("入厂上传失败 单号：" + xlh + "，exception:" + ex.Message);
            }

            try
            {
                // Reached on an empty reply, a non-200 code, a failed success update or any
                // exception inside the upload step. It overwrites the earlier retrying remark, and
                // its own try keeps a database error here from escaping.
                string sql = $"update ZCBA.Data_Weight SET upload_flag = 1,remark='【入厂】上传失败，请等待重试' WHERE Weighing_Number='{sqlXlh}'";
                weight_informationBLL.Instance.Execute(sql);
            }
            catch (Exception ex)
            {
                _processLogger.Trace("入厂上传失败异常 " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 上传出厂数据
        /// </summary>
        /// <param name="dr"></param>
        private bool UploadOutBoundData(DataRow dr)
        {
            return false;
        }

    }
}

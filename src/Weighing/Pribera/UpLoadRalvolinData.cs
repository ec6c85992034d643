/*
 * Sends weighing records and exit-vehicle records, with their pictures and videos, to remote HTTP
 * endpoints and tracks each record's progress in the Weight_Information table. Each public *Thread
 * method starts a background thread that runs the matching worker. UpLoadData or
 * UpLoadOutVehicleData reads a DataRow, gathers media through GetImageVideo, serializes the
 * payload to JSON and posts it with the Base64 of that JSON in a "secret" header. The row's
 * isnewcz is set to 1 before the post, then to 2 (5 for exit records) on an accepted reply, or to
 * 3 when the post or the status update fails. A timer handler sends a heartbeat every 300 ticks,
 * and several settings are static fields shared by every instance.
 */
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using Weighing.BLL;
using Weighing.DB;
using Weighing.Entity;
using static Weighing.Pribera.UpLoadRalvolinDataModel;

namespace Weighing.Pribera
{
    /// <summary>
    /// 上传数据
    /// </summary>
    [Aop]
    public class UpLoadRalvolinData : PostBase
    {
        protected string _uploadUrl; // 车辆数据提交地址
        protected string _outVehicleUploadUrl; // 出场车辆数据提交地址
        protected string _aliveUrl; // 心跳地址
        protected string _authorizeId; // 用于sec-key
        /// <summary>
        /// Static, so _checkId, _indexCode, _prefix and the file-upload settings below hold one
        /// value for every instance in the process; setting them through one instance changes them
        /// for all.
        /// </summary>
        protected static string _checkId; //检测点ID
        protected static string _indexCode;//检测点唯一编码

        //设备预置字段
        protected static string _prefix;

        //文件上传方式
        protected static string _fileUploadMode;//文件上传方式
        /// <summary>
        /// Only read when _fileUploadMode is "1": GetImageVideo appends "/upload" for pictures and
        /// "/file?fileName=..." for video links after trimming any trailing '/'. It starts as an
        /// empty string, so TrimEnd is never called on null even when no address is set.
        /// </summary>
        protected static string _fileUploadUrl = string.Empty;//文件上传地址

        //图片、视频文件路径
        protected string _picturePath;//图片文件存储路径
        protected string _videoPath;  //视频文件存储路径

        //外部图片图片、视频文件路径
        protected string _efPictruePath;//图片文件存储路径
        protected string _efVideoPath;  //视频文件存储路径

        /// <summary>
        /// Left-padded to two characters with '0' for laneNo, so "3" becomes "03" while "12" or
        /// longer values pass unchanged.
        /// </summary>
        protected string _laneNum; // 出入口编号
        protected bool _isWritePriberaLog;	//是否写日志
        protected bool _isSave2Gdzc; //是否保存到高速中超处理
        /// <summary>
        /// Passed as the timeout argument of both the vehicle and exit-vehicle posts; the heartbeat
        /// post does not use it.
        /// </summary>
        protected int _zcReqTimeout;//超时时间.比较快的网络10000以内即可

        protected NLog.Logger _processLogger = NLog.LogManager.GetLogger(GlobalContext.NLogPribera + "_Process");
        protected NLog.Logger _exceptionLogger = NLog.LogManager.GetLogger(GlobalContext.NLogPribera + "_Exception");
        /// <summary>
        /// Heartbeat bookkeeping for Timer_Elapsed. count is the tick counter, timeOutCount counts
        /// heartbeat slots passed while isLoading is true, and isLoading suppresses new heartbeats
        /// while it is set.
        /// </summary>
        protected bool isLoading = false;
        protected int timeOutCount = 0;
        protected int count = 0;
        /// <summary>
        /// Static locks guard the static consecutive-failure counters below, since several upload
        /// threads may run at once. Inbound and exit records keep separate counters, so a run of
        /// failures in one does not advance the other.
        /// </summary>
        private static object _imageLock = new object();
        private static object _outImageLock = new object();
        private static int _imageFailCount = 0;
        private static int _outImageFailCount = 0;
        /// <summary>
        /// 定时1s.
        /// </summary>
        public System.Timers.Timer timer;
        /// <summary>
        /// Supplies IsWritePriberaBase64Log and PostContentType for the inbound upload; the exit
        /// upload uses a fixed "JSON" content type instead.
        /// </summary>
        private readonly SysOptions _sysOptions = SysOptions.Instance;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpLoadRalvolinData()
        {
        }

        /// <summary>
        /// 定时服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Wraps the counter at 36000 so it does not grow without bound. Because 36000 is a
            // multiple of 300, the reset keeps heartbeat slots evenly spaced: 35700, then 36000
            // which becomes 0, then 300.
            if (count == 36000)
            {
                count = 0;
            }
            // Every 300th tick is a heartbeat slot. When isLoading is false, the timeout count is
            // cleared and a heartbeat thread starts. While it stays true, timeOutCount climbs by
            // one per slot, and once it exceeds 10 isLoading is forced back to false so that the
            // next slot sends again.
            if (count % 300== 0)
            {
                if (!isLoading)
                {
                    timeOutCount = 0;
                    SendHeartbeatThread();
                }

                if (timeOutCount > 10)
                {
                    timeOutCount = 0;
                    isLoading = false;
                }
                // Runs in every slot, so after a normal heartbeat timeOutCount is 1, not 0.
                timeOutCount++;
            }

            count++;
        }

        /// <summary>
        /// 定时1s
        /// </summary>
        public void Start()
        {
            // timer must already be created and given its interval and Elapsed handler before
            // Start or Stop is called; neither method creates it.
            timer.Enabled = true;
        }

        public void Stop()
        {
            timer.Enabled = false;
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadDataThread(DataRow dr)
        {
            // Runs the upload on a background thread, so the caller returns at once. The boolean
            // result of UpLoadData is discarded, and the thread does not keep the process alive at
            // shutdown.
            Thread t = new Thread(delegate () { UpLoadData(dr); });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected virtual bool UpLoadData(DataRow dr)
        {
            // Reads one weighing row, normalises its fields, gathers media for the serial number
            // from _picturePath and _videoPath, posts the record to _uploadUrl and writes the
            // outcome to the row with the same serial number. Returns true only when the reply is
            // accepted and the success update changes at least one row. After the media check,
            // every other path ends in the isnewcz=3 update.
            string serialNumber = ConvertHelper.GetString(dr["SerialNumber"]);

            DateTime weightTime = ConvertHelper.GetDateTime(dr["WeightTime"]);
            string goodsType = ConvertHelper.GetString(dr["GoodsType"]);
            // Empty values get fallbacks: goods type "default", plate "无牌车" and colour "黄". The
            // colour is taken from the Summary column.
            goodsType = string.IsNullOrEmpty(goodsType) ? "default" : goodsType;
            string plateNumber = ConvertHelper.GetString(dr["PlateNumber"]);
            plateNumber = !string.IsNullOrEmpty(plateNumber) ? plateNumber : "无牌车";
            string plateColor = ConvertHelper.GetString(dr["Summary"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "黄";
            // AxleCount may hold the text prefix "汽车轴数,", which is removed before conversion, so
            // "汽车轴数,6" gives 6.
            int axleCount = ConvertHelper.GetInt(ConvertHelper.GetString(dr["AxleCount"]).Replace("汽车轴数,", string.Empty));
            double weightLimit = ConvertHelper.GetDouble(dr["WeightLimit"]);
            double totalWeight = ConvertHelper.GetDouble(dr["TotalWeight"]);
            double overWeight = ConvertHelper.GetDouble(dr["OverWeight"]);
            double exceedWeight = ConvertHelper.GetDouble(dr["ExceedWeight"]);
            double fullWeight = ConvertHelper.GetDouble(dr["TyreWeight2"]);
            // A null TyreCount2 defaults to 12 tyres; any other value goes through
            // ConvertHelper.GetInt.
            int tyreCount = dr["TyreCount2"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["TyreCount2"]);

            // The overweight flag and the load rate use ExceedWeight and TyreWeight2 as read,
            // before any kg scaling. For example, ExceedWeight 12.34 and TyreWeight2 10 give
            // isOverWeight 1 and loadRate "12.3".
            int isOverWeight = (exceedWeight > fullWeight) ? 1 : 0;
            string loadRate = exceedWeight.ToString("#0.0");

            //检测单位 1t 2kg
            if (ConvertHelper.GetString(dr["UnitName"]).Trim().ToLower() == "kg")
            {
                // When UnitName is "kg" after trimming and lowercasing, only the limit, total and
                // over weights are multiplied by 1000, so 49.5 becomes 49500. ExceedWeight and
                // TyreWeight2 keep their values.
                weightLimit = weightLimit * 1000;
                totalWeight = totalWeight * 1000;
                overWeight = overWeight * 1000;
            }

            try
            {
                //超限图片图片编码
                List<ImageArray> imageArray = new List<ImageArray>();
                List<VideoArray> videoArray = new List<VideoArray>();

                // The source tag "A" goes to GetImageVideo, which sends it as the file path for
                // uploaded pictures and video links.
                bool success = GetImageVideo(serialNumber, _picturePath, _videoPath, "A", ref imageArray, ref videoArray);
                if (_isWritePriberaLog)
                {
                    if (imageArray != null && videoArray != null)
                        _processLogger.Trace(string.Format("获取图片视频完成.流水号:{0},图片数量:{1},视频数量:{2}", serialNumber, imageArray.Count, videoArray.Count));
                    else
                        _processLogger.Trace("获取图片视频完成." + serialNumber + ",图片视频对象为空");
                }

                // A record needs at least one picture and one video. A false result or an empty
                // list ends the upload here, and isnewcz=3 is written only after the shared
                // failure count passes 3.
                if (!success || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_imageLock)
                    {
                        _imageFailCount++;
                        // The counter is shared by all inbound uploads, so the fourth and each
                        // later consecutive media failure, of any record, writes isnewcz=3 for the
                        // record in hand. The first three failures only return false.
                        if (_imageFailCount > 3)
                        {
                            string failSql = "update Weight_Information set [isnewcz]=3,[cz_err_msg]='获取图片视频出错,连续超过3次'"
                                    + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(serialNumber) + "'";
                            weight_informationBLL.Instance.Execute(failSql);
                        }
                    }
                    return false;//图片或者视频不存在.退出检测登记
                }

                lock (_imageLock)
                {
                    // A single successful media fetch resets the run of failures.
                    _imageFailCount = 0;
                }

                // isnewcz=1 with an empty message marks the record as registered before the
                // network call is made.
                string registerSql = "update Weight_Information set [isnewcz]=1,[cz_err_msg]=''"
                                        + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(serialNumber) + "'";
                weight_informationBLL.Instance.Execute(registerSql);
                //1--检测登记

                //获取时间戳
                string timestamp = GetTimestamp();

                // dataId prefixes the serial number with _prefix. The plate colour text is mapped
                // through EnumHelper to the PlateColor enum, and the remaining vehicle descriptors
                // are fixed values.
                VehicleData vehicleData = new VehicleData()
                {
                    dataId = _prefix + serialNumber,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    checkTime = weightTime,
                    goodsType = goodsType,
                    plateNo = plateNumber,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = "whiteCar",
                    vehicleType = "smallCar",
                    vehicleBrand = "AU",
                    laneNo = _laneNum.PadLeft(2, '0'),//2位
                    isDangerous = 0,
                    axleNum = axleCount,
                    axleModel = "oneAxleModel",
                    tyreNums = tyreCount,
                    limitWeight = totalWeight,
                    vehicleWeight = weightLimit,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray,
                };

                //创建时间格式化格式--yyyy-MM-dd HH:mm:ss
                var dateTimeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter();
                // checkTime is written as "yyyy-MM-dd HH:mm:ss" instead of the ISO default, in
                // both the sent and the logged JSON.
                dateTimeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

                string json = string.Empty;
                string logJson = string.Empty;
                // This serialization, with the media lists still attached, is what gets sent: its
                // UTF-8 bytes are Base64-encoded into the "secret" header.
                json = JsonConvert.SerializeObject(vehicleData, dateTimeConverter);

                Dictionary<string, string> headers = new Dictionary<string, string>() {
                    { "sec-key",_authorizeId },
                    { "secret",EncodeBase64(json)}
                };
                // When Options.CzAuthorizeIdEnCode is set, the sec-key is URL-encoded as UTF-8, so
                // characters outside URL-safe ASCII are percent-encoded in the header.
                if (Options.CzAuthorizeIdEnCode)
                {
                    headers["sec-key"] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8);
                }

                #region 根据配置是否上传至高速中超数据
                // The isSave2GDZC: Y header is added only when _isSave2Gdzc is true; otherwise the
                // header is absent rather than set to N.
                if (_isSave2Gdzc)//是否保存到中超
                {
                    headers.Add("isSave2GDZC", "Y");
                }
                #endregion
                #region 2020.12.07 批次组合过磅数据--因为组合过磅批次检测报错,取消上传图片列表.以第一次获取的列表为准
                // Counts are taken before the lists are cleared so that the log still reports
                // them. The clearing happens after json was built, so it only shortens logJson:
                // the request carries media in every mode, while the log shows them only when
                // _fileUploadMode is "2".
                int imageCount = vehicleData.imageArray.Count;
                int videoCount = vehicleData.videoArray.Count;
                if (_fileUploadMode != "2")
                {
                    vehicleData.imageArray = null;
                    vehicleData.videoArray = null;
                }
                #endregion

                logJson = JsonConvert.SerializeObject(vehicleData, dateTimeConverter);
                if (_sysOptions.IsWritePriberaBase64Log)
                {//列出URL地址+SecKey+Base64编码字符串
                    // Logs the address and the full Base64 secret but masks the sec-key.
                    LogHelper.Write(serialNumber, "请求地址" + _uploadUrl + "&SecKey:" + "******" + "&SecKeyBase64Value:" + headers["secret"], true);
                }
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace(string.Format("osz上传车辆id{0}{1}请求地址:{2},\r\nsec-key:{3},body:\r\n{4}\r\n图片数量:{5},视频数量:{6}"
                        , serialNumber
                        , _sysOptions.PostContentType
                        , _uploadUrl
                        , "******"
                        , logJson
                        , imageCount, videoCount));
                }
                // The payload travels only in the headers. This Post overload gets the URL, the
                // headers, a false flag, the timeout and the content type, and an empty response
                // text counts as failure below.
                string response = this.Post(_uploadUrl, headers, false, _zcReqTimeout, _sysOptions.PostContentType);
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("osz上传流水号" + serialNumber + "的车辆,请求地址:" + _uploadUrl + ",返回报文:" + response);
                }
                if (!string.IsNullOrEmpty(response))
                {
                    UpLoadRalvolinDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(response);

                    // A reply is accepted when its code is 200 and its message lacks "车辆已检测", or
                    // when its code is 500 and its message contains "重复". A null rsmsg throws
                    // here, which leads to the catch and then the failure update.
                    if ((returnMsg.rscode == 200 && !returnMsg.rsmsg.Contains("车辆已检测")) || (returnMsg.rscode == 500 && returnMsg.rsmsg.Contains("重复")))
                    {
                        string successSql = "update Weight_Information set [isnewcz]=2,[cz_err_msg]='上传成功" + timestamp + "'"
                                    + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(serialNumber) + "'";
                        // Success is reported only when the isnewcz=2 update touches a row. If no
                        // row has this serial number, control falls through to the isnewcz=3
                        // update and false.
                        if (weight_informationBLL.Instance.Execute(successSql) > 0)
                        {
                            _processLogger.Trace(string.Format("uz上传车辆数据成功.流水号:{0},返回码:{1},更新数据库成功.准备删除..图片.", serialNumber, returnMsg.rscode));
                            return true; //成功或者其它客服端已上传，以此作为成功
                        }
                        else
                        {
                            _processLogger.Trace("uz流水号" + serialNumber + "的车辆" + "上传车辆数据成功.更新数据库失败");
                        }
                    }
                    else
                    {
                        _processLogger.Trace("msg上传车辆数据失败.返回码:" + returnMsg.errorCode
                            + "--msg:" + returnMsg.rsmsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in building, posting, parsing or updating lands here, and control
                // then continues to the failure update below.
                _processLogger.Trace("uz流水号" + serialNumber + "的车辆" + "上传车辆数据成功.更新数据库失败,异常:" + ex.Message);
            }
            //检测错误，更新数据
            string errorSql;
            try
            {
                // Runs for an empty reply, a rejected reply, a success update that changed no
                // rows, or an exception, and it sets isnewcz=3 with the same message whatever the
                // cause. If this update itself fails, the failure is only logged.
                errorSql = "update Weight_Information set [isnewcz]=3,[cz_err_msg]='上传数据接口超时3次'" + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(serialNumber) + "'";
                weight_informationBLL.Instance.Execute(errorSql);
            }
            catch (Exception ex)
            {
                _processLogger.Trace("上传车辆数据异常:" + ex.Message);
            }

            return false; //失败标志
        }

        /// <summary>
        /// 上传外部称重数据
        /// </summary>
        /// <param name="dr"></param>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            // Same pattern as UpLoadDataThread: the result is discarded and the background thread
            // does not hold the process open.
            Thread t = new Thread(delegate () { UpLoadOutVehicleData(dr); });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 上传外部称重数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected virtual bool UpLoadOutVehicleData(DataRow dr)
        {
            // Exit records are keyed by MaterialNo, which names the media files, forms dataId and
            // selects the Weight_Information row whose serialnumber equals it. SerialNumber serves
            // only as the link to the inbound record. An empty MaterialNo stops the upload before
            // any database write.
            string materialNo = ConvertHelper.GetString(dr["MaterialNo"]);
            if (string.IsNullOrEmpty(materialNo))
            {
                _exceptionLogger.Error("[出场车辆] 物料编码为空.退出上传");
                return false;
            }
            _processLogger.Trace(string.Format("[出场车辆] 开始处理车辆数据记录,物料编码:{0},是否记录日志:{1}", materialNo, _isWritePriberaLog));

            ConvertHelper.GetString(dr["MaterialType"]);

            string serialNumber = ConvertHelper.GetString(dr["SerialNumber"]);//关联流水号

            DateTime checkTime = ConvertHelper.GetDateTime(dr["CheckTime"]);//检测时间
            DateTime startTime = ConvertHelper.GetDateTime(dr["StartTime"]);//入场时间
            DateTime outTime = ConvertHelper.GetDateTime(dr["OutTime"]);//出场时间
            // Stay time is whole minutes from StartTime to OutTime, rounded down, so 08:00:00 to
            // 08:45:30 gives 45. Only values above 30 set isOverTime: exactly 30 gives 0 and 31
            // gives 1. If OutTime is earlier than StartTime the value is negative and isOverTime
            // is 0.
            int costTime = ConvertHelper.GetInt(Math.Floor(outTime.Subtract(startTime).TotalMinutes));//停留时长(分钟)
            int isOverTime = costTime > 30 ? 1 : 0;//是否超时

            string goodsType = ConvertHelper.GetString(dr["MaterialName"]);
            goodsType = string.IsNullOrEmpty(goodsType) ? "default" : goodsType;

            string plateNumber = ConvertHelper.GetString(dr["PlateNumber"]);//出场车牌
            plateNumber = !string.IsNullOrEmpty(plateNumber) ? plateNumber : "无牌车";

            string plateColor = ConvertHelper.GetString(dr["Summary"]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "黄";

            // Parsed the same way as in UpLoadData.
            int axleCount = ConvertHelper.GetInt(ConvertHelper.GetString(dr["AxleCount"]).Replace("汽车轴数,", string.Empty));
            double weightLimit = ConvertHelper.GetDouble(dr["WeightLimit"]);
            double netWeight = ConvertHelper.GetDouble(dr["NetWeight"]);
            double overWeight = ConvertHelper.GetDouble(dr["OverWeight"]);
            double exceedWeight = ConvertHelper.GetDouble(dr["ExceedWeight"]);
            double fullWeight = ConvertHelper.GetDouble(dr["TyreWeight2"]);
            int tyreCount = dr["TyreCount2"] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr["TyreCount2"]);

            // As for inbound records, the flag and the load rate use the unscaled ExceedWeight and
            // TyreWeight2, and the kg branch scales only the limit, net and over weights.
            int isOverWeight = (exceedWeight > fullWeight) ? 1 : 0;
            string loadRate = exceedWeight.ToString("#0.0");

            //检测单位 1t 2kg
            if (ConvertHelper.GetString(dr["UnitName"]).Trim().ToLower() == "kg")
            {
                weightLimit = weightLimit * 1000;
                netWeight = netWeight * 1000;
                overWeight = overWeight * 1000;
            }
            try
            {
                //超限图片图片编码
                List<ImageArray> imageArray = new List<ImageArray>();
                List<VideoArray> videoArray = new List<VideoArray>();

                // Media come from the external paths _efPictruePath and _efVideoPath, searched by
                // MaterialNo, with source tag "B".
                bool success = GetImageVideo(materialNo, _efPictruePath, _efVideoPath, "B", ref imageArray, ref videoArray);
                if (!success || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_outImageLock)
                    {
                        // Uses its own static counter and lock, so exit-record media failures are
                        // counted apart from inbound ones. Again, only the fourth and later
                        // consecutive failures write isnewcz=3.
                        _outImageFailCount++;
                        if (_outImageFailCount > 3)
                        {
                            string failSql = "update Weight_Information set [isnewcz]=3,[cz_err_msg]='获取图片视频出错,连续超过3次'" + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(materialNo) + "'";
                            weight_informationBLL.Instance.Execute(failSql);
                        }
                    }
                    _processLogger.Trace("[出场车辆] 上传流水号" + materialNo + "的车辆" + "获取图片视频失败.退出上传!");
                    return false;//图片或者视频不存在.退出检测登记
                }
                lock (_outImageLock)
                {
                    _outImageFailCount = 0;
                }

                // Registers the material row with isnewcz=1 before posting, as the inbound path
                // does.
                string registerSql = "update Weight_Information set [isnewcz]=1,[cz_err_msg]=''" + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(materialNo) + "'";
                weight_informationBLL.Instance.Execute(registerSql);
                //1--检测登记

                //获取时间戳
                GetTimestamp();

                // checkDataId links to the inbound record by prefixing SerialNumber with _prefix.
                // outTime is preformatted as text, while checkTime goes through the date
                // converter. plateNo and outPlateNo both carry the same plate.
                OutVehicleData outVehicleData = new OutVehicleData()
                {
                    dataId = _prefix + materialNo,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    outPlateNo = plateNumber,
                    isOverTime = isOverTime,
                    costTime = costTime,
                    outTime = outTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    checkDataId = _prefix + serialNumber, //关联流水号入库--
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNumber,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = "whiteCar",
                    vehicleType = "smallCar",
                    vehicleBrand = "AU",
                    laneNo = _laneNum.PadLeft(2, '0'),//2位
                    isDangerous = 0,
                    axleNum = axleCount,
                    axleModel = "oneAxleModel",
                    tyreNums = tyreCount,
                    limitWeight = netWeight,
                    vehicleWeight = weightLimit,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray,
                };

                //创建时间格式化格式--yyyy-MM-dd HH:mm:ss
                var dateTimeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter();
                dateTimeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

                string json = string.Empty;

                // As in UpLoadData, this is the JSON that is sent, Base64-encoded into "secret"
                // with the media lists still attached.
                json = JsonConvert.SerializeObject(outVehicleData, dateTimeConverter);
                Dictionary<string, string> headers = new Dictionary<string, string>() {
                    { "sec-key",_authorizeId},
                    { "secret",EncodeBase64(json)},
                };
                if (Options.CzAuthorizeIdEnCode)
                {
                    headers["sec-key"] = HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8);
                }

                #region 根据配置是否上传至高速中超数据
                if (_isSave2Gdzc)//是否保存到中超
                {
                    headers.Add("isSave2GDZC", "Y");
                }
                #endregion
                #region 2020.12.07 批次组合过磅数据--因为组合过磅批次检测报错,取消上传图片列表.以第一次获取的列表为准
                // The clearing runs after json was built, so when _fileUploadMode is not "2" only
                // the logged body loses the media lists.
                int imageCount = outVehicleData.imageArray.Count;
                int videoCount = outVehicleData.videoArray.Count;
                if (_fileUploadMode != "2")
                {
                    outVehicleData.imageArray = null;
                    outVehicleData.videoArray = null;
                }
                #endregion
                string logJson = string.Empty;
                logJson = JsonConvert.SerializeObject(outVehicleData, dateTimeConverter);
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace(string.Format("[出场车辆] 上传车辆id{0}请求地址:{1},\r\nbody:\r\n{2}\r\n图片数量:{3},视频数量:{4}"
                        , materialNo
                        , _outVehicleUploadUrl
                        , logJson
                        , imageCount
                        , videoCount));
                }
                // Unlike the inbound post, the content type here is the fixed string "JSON" rather
                // than _sysOptions.PostContentType.
                string response = this.Post(_outVehicleUploadUrl, headers, false, _zcReqTimeout, "JSON");
                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("[出场车辆] 上传流水号" + materialNo + "的车辆,返回报文:" + response);
                }
                if (!string.IsNullOrEmpty(response))
                {
                    // Besides code 200 without "车辆已检测", code 500 is accepted when its message
                    // contains "重复" or "关联数据不存在". A null rsmsg throws into the catch.
                    UpLoadRalvolinDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(response);
                    //重复上传视为成功.500且包含7天内重复数据
                    if ((returnMsg.rscode == 200 && !returnMsg.rsmsg.Contains("车辆已检测")) || (returnMsg.rscode == 500 && (returnMsg.rsmsg.Contains("重复") || returnMsg.rsmsg.Contains("关联数据不存在"))))
                    {
                        _processLogger.Trace("[出场车辆] 上传流水号" + materialNo + "的车辆" + "上传车辆数据成功.更新数据库,准备删除..图片,视频对象.");

                        // Accepted exit records get isnewcz=5 on the material row. If that update
                        // changes no rows, control falls through to the isnewcz=3 update.
                        string successSql = "update Weight_Information set [isnewcz]=5,[cz_err_msg]='上传成功'" + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(materialNo) + "'";
                        if (weight_informationBLL.Instance.Execute(successSql) > 0)
                        {
                            // Only a code-200 acceptance also marks the linked inbound row, found
                            // by SerialNumber, as isnewcz=2 with a message naming the material
                            // number. A 500 acceptance leaves the linked row alone, and the result
                            // of this second update does not affect the return value.
                            if (returnMsg.rscode != 500)
                            {
                                string relatedSql = "update Weight_Information set [isnewcz]=2,[cz_err_msg]='使用关联流水" + EscapeSql(materialNo) + "，上传成功' where serialnumber='" + EscapeSql(serialNumber) + "'";
                                weight_informationBLL.Instance.Execute(relatedSql);
                            }
                            return true; //成功或者其它客服端已上传，以此作为成功
                        }
                        else
                        {
                            _exceptionLogger.Trace("[出场车辆] 上传车辆数据成功.更新数据库失败,流水号:" + materialNo);
                        }
                    }
                    else
                    {
                        _exceptionLogger.Trace("[出场车辆] 车辆" + materialNo + "上传车辆数据失败.返回码:" + returnMsg.errorCode + "--msg:" + returnMsg.rsmsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end up here, and control then continues to the failure update keyed
                // by MaterialNo.
                _processLogger.Trace("[出场车辆] 流水号" + materialNo + "的车辆" + "上传车辆数据成功.更新数据库失败,异常:" + ex.Message);
            }

            try
            {
                // Writes the same failure status as the inbound path, applied to the material row.
                string errorSql = "update Weight_Information set [isnewcz]=3,[cz_err_msg]='上传数据接口超时3次'" + ",[cz_err_time]='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where serialnumber='" + EscapeSql(materialNo) + "'";
                weight_informationBLL.Instance.Execute(errorSql);
            }
            catch (Exception ex)
            {
                _processLogger.Trace("[出场车辆] 上传车辆数据异常:" + ex.Message);
            }

            return false; //失败标志
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        public void SendHeartbeatThread()
        {
            // Called from Timer_Elapsed. Each call starts a new background thread, so a slow
            // heartbeat does not delay the timer, but several heartbeats can overlap.
            Thread t = new Thread(delegate () { SendHeartbeat(); });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        protected virtual void SendHeartbeat()
        {
            try
            {
                // The heartbeat body holds only indexCode and the local time as "yyyy-MM-dd
                // HH:mm:ss", carried Base64-encoded in the "secret" header like the uploads. This
                // path applies neither the sec-key URL-encoding option nor the request timeout.
                string json = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "indexCode", _indexCode },
                    { "liveTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                });
                Dictionary<string, object> headers = new Dictionary<string, object>() {
                    { "sec-key",_authorizeId},
                    { "secret",EncodeBase64(json)},
                };
                // Uses a different Post overload from the uploads: an empty string argument and
                // two false flags, with headers typed as object values.
                string response = this.Post(_aliveUrl, string.Empty, headers, false, false);

                if (_isWritePriberaLog)
                {
                    _processLogger.Trace("osz发送心跳响应:" + response + "--地址:" + _aliveUrl);
                }

                if (string.IsNullOrEmpty(response))
                {
                    _exceptionLogger.Trace("发送心跳失败");
                    return;
                }
                // Heartbeat replies are judged by code and msg, not by the rscode and rsmsg fields
                // used for uploads, and any value other than 0 is logged as a failure. Failures
                // are only logged; they are never retried or returned to the caller.
                ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(response);

                if (returnMsg.code != 0)
                {
                    _exceptionLogger.Trace(string.Format("发送心跳失败.返回码:{0}--msg:{1}", returnMsg.code, returnMsg.msg));
                }
            }
            catch (Exception ex)
            {
                _exceptionLogger.Trace("发送心跳失败." + ex.Message);
            }
        }

        /// <summary>
        /// base64编码
        /// </summary>
        /// <returns></returns>
        protected virtual string EncodeBase64(string code)
        {
            // The string is converted to UTF-8 bytes before the try, so a null input throws to the
            // caller. If the Base64 conversion throws, the original text is returned unchanged.
            // Example: "ab" gives bytes 0x61 0x62 and returns "YWI=".
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            try
            {
                code = Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {

            }
            return code;
        }

        /// <summary>
        /// 获取当前时间戳(UTC)
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTimestamp()
        {
            // Returns seconds since the Unix epoch in UTC as decimal text; ten seconds after the
            // epoch gives "10".
            return Convert.ToInt64(new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds()).ToString();
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
            // becomes a''b. Null stays null, and concatenating null into the SQL yields an empty
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 获取并转换图片视频
        /// <summary>
        /// 获取并转换图片视频-(base64格式或者http地址格式)
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="picPath"></param>
        /// <param name="vPath"></param>
        /// <param name="source"></param>
        /// <param name="imageArray"></param>
        /// <param name="videoArray"></param>
        /// <returns></returns>
        protected virtual bool GetImageVideo(string serialNumber, string picPath, string vPath, string source, ref List<ImageArray> imageArray, ref List<VideoArray> videoArray)
        {
            // Fills the two ref lists with entries for the given serial number and returns true
            // only when both the picture scan and the video scan finish. Entries already added
            // stay in the lists even when the method later returns false. An empty serial number
            // returns false at once.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false; //检测日志记录
            }

            try
            {
                // Files sit in nested folders named by the first 4, 6 and 8 characters of the
                // serial number, so "ABCDEFGH01" is looked up under picPath in
                // ABCD\ABCDEF\ABCDEFGH\. picPath must end with a separator. A serial number
                // shorter than 8 characters throws in Substring, and the catch turns that into
                // false.
                string directory = picPath + serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8) + "\\";//文件目录
                if (!Directory.Exists(directory))
                {
                    LogHelper.Error("图片目录不存在!" + directory);
                    return false; //检测日志记录
                }
                //文件夹存在
                string[] files = FileHelper.GetFiles(directory, serialNumber + "*.*", SearchOption.TopDirectoryOnly);
                // Every file in that folder whose name starts with the serial number is taken,
                // whatever its extension.
                LogHelper.Trace(string.Format("文件夹:{0}包含图片文件搜索模式:{1}共查找到文件数量:{2}", directory, serialNumber, files.Length));
                if (files == null || files.Length < 1)
                {
                    return false;
                }
                // One unreadable file, with null bytes, aborts the whole scan with false.
                foreach (string file in files)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    byte[] bytes = StaticClass.FileToByte(file);
                    if (bytes == null)
                    {
                        return false;
                    }
                    // Codes are chosen by name markers, and the first match wins: _Panorama, then
                    // _DriverPlate together with _Front, then _AfterPlate, then _Special,
                    // _FrontDown or _BackDown, then _Front, then _Back. The order matters:
                    // "X_FrontDown" also matches _Front, but the earlier branch gives it "16". A
                    // name with no marker keeps "1".
                    string imageFeature = "1";
                    if (fileName.Contains("_Panorama"))
                    {
                        imageFeature = "8";
                    }
                    else if (fileName.Contains("_DriverPlate") && fileName.Contains("_Front"))
                    {
                        imageFeature = "2";
                    }
                    else if (fileName.Contains("_AfterPlate"))
                    {
                        imageFeature = "4";
                    }
                    else if (fileName.Contains("_Special") || fileName.Contains("_FrontDown") || fileName.Contains("_BackDown"))
                    {
                        imageFeature = "16";
                    }
                    else if (fileName.Contains("_Front"))
                    {
                        imageFeature = "1";
                    }
                    else if (fileName.Contains("_Back"))
                    {
                        imageFeature = "0";
                    }

                    // Mode "1" uploads each picture's bytes to the "/upload" endpoint with the
                    // file name and source tag, and stores the returned data as imageUrl. Any
                    // other mode embeds the picture text in imageBase64.
                    if (_fileUploadMode == "1")//url链接
                    {
                        try
                        {
                            string response = this.Post(_fileUploadUrl.TrimEnd('/') + "/upload", bytes, new Dictionary<string, object>() {
                                { "file_name",Path.GetFileName(file) },
                                { "file_path",source}
                            });
                            LogHelper.Error("上传图片文件!成功");
                            // An empty reply, a code other than 200 or an exception skips only
                            // this picture. The list can therefore end up shorter than the file
                            // list, or empty, and in the empty case the caller rejects the record.
                            if (!string.IsNullOrEmpty(response))
                            {
                                JObject result = JObject.Parse(response);
                                if (Convert.ToInt32(result["code"]) != 200)//上传报错了问题？
                                {
                                    _exceptionLogger.Trace(string.Format("上传图片接口返回异常消息:{0}", result["msg"]));
                                    continue;
                                }
                                imageArray.Add(new ImageArray()
                                {
                                    imageName = fileName + ".jpg",
                                    imageFeature = imageFeature,
                                    imageUrl = result["data"].ToString(),
                                });
                            }
                            continue;
                        }
                        catch (Exception ex)
                        {
                            _exceptionLogger.Trace(string.Format("图片文件流:{0}", ex));
                            continue;
                        }
                    }
                    else//base64编码后上传
                    {
                        // Stored picture files hold gzip-compressed text: the decompressed bytes
                        // are read as UTF-8 and used directly as the Base64 image data. imageName
                        // always gets ".jpg", whatever the file's extension.
                        byte[] decompressed = GZipUtils.Decompress(bytes);
                        string base64 = System.Text.Encoding.UTF8.GetString(decompressed);

                        imageArray.Add(new ImageArray()
                        {
                            imageName = fileName + ".jpg",
                            imageFeature = imageFeature,
                            imageBase64 = base64,
                        });
                    }
                }
                #region 捕获视频数据-视频数据为base64编码后上传
                {
                    //获取视频.把第一个视频文件搜索出来.
                    {
                        // Videos use the same folder layout under vPath. A missing folder, no
                        // matching files or an unreadable file returns false, even though the
                        // pictures were already collected.
                        string videoDirectory = vPath + serialNumber.Substring(0, 4) + "\\" + serialNumber.Substring(0, 6) + "\\" + serialNumber.Substring(0, 8) + "\\";//文件目录
                        if (!Directory.Exists(videoDirectory))
                        {
                            return false;
                        }
                        //文件夹存在
                        string[] videoFiles = FileHelper.GetFiles(videoDirectory, serialNumber + "*.474", SearchOption.TopDirectoryOnly);
                        // The search pattern keeps only names that start with the serial number
                        // and end in ".474"; no match means false.
                        if (videoFiles == null || videoFiles.Length < 1)
                        {
                            return false;
                        }
                        foreach (string videoFile in videoFiles)
                        {
                            string videoName = Path.GetFileName(videoFile);
                            byte[] videoBytes = StaticClass.FileToByte(videoFile);
                            if (videoBytes == null)
                            {
                                return false;
                            }
                            // In mode "1" no upload happens here: the video entry gets only a
                            // download link built from the upload base, the file name and the
                            // source tag. In every other mode, the raw file bytes are
                            // Base64-encoded into the entry.
                            if (_fileUploadMode == "1")
                            {
                                videoArray.Add(new VideoArray()
                                {
                                    videoName = videoName,
                                    videoUrl = _fileUploadUrl.TrimEnd('/') + "/file?fileName=" + videoName + "&filePath=" + source,
                                });
                            }
                            else
                            {
                                videoArray.Add(new VideoArray()
                                {
                                    videoName = videoName,
                                    videoBase64 = Convert.ToBase64String(videoBytes),
                                });
                            }
                        }
                    }
                }
                #endregion

                // Reached only when both scans have completed; the caller still checks that each
                // list has at least one entry.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from path building, file search or decompression are logged and
                // reported as false.
                _processLogger.Trace("serialNumber:" + serialNumber + "获取图片或者视频:" + ex.Message);
                return false;
            }
        }
        #endregion
    }
}

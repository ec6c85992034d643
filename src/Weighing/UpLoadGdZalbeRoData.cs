/*
 * Uploads one weighing record at a time to a remote platform, in two flavours: an entry record,
 * sent to one endpoint, and an exit record, sent to a second endpoint with dwell time added. Each
 * upload first gathers the ticket's images and videos from dated folders through SaveFiles, then
 * builds a vehicle model and wraps its Base64-encoded JSON in a signed message. It posts the
 * message and writes the outcome back to the ticket's row as a ZalbeRo_state code. Callers start
 * an upload either on a fire-and-forget background thread from a DataRow, or synchronously by
 * ticket number. Configuration-derived identifiers and the file-failure counters are static, so
 * every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Weighing.BLL;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;
using WeighingComm;

namespace Weighing
{
    /// <summary>
    /// The class is marked with the Aop attribute and inherits the PostHeaders and Post HTTP
    /// helpers from PostBase.
    /// </summary>
    [Aop]
    public class UpLoadGdZalbeRoData : PostBase
    {
        /// <summary>
        /// Endpoint that Upload posts entry records to.
        /// </summary>
        private string ip;
        /// <summary>
        /// Endpoint that UploadOut posts exit records to.
        /// </summary>
        private string ip2;
        /// <summary>
        /// Endpoint used by SendHeartbeat.
        /// </summary>
        private string heartbeatUrl;
        /// <summary>
        /// Sent unchanged as the "secsign" field beside each encoded payload.
        /// </summary>
        private string secSign;
        /// <summary>
        /// Static identifiers are filled once by the static constructor and used as prefixes and
        /// ids in every payload.
        /// </summary>
        private static string indexCode;
        private static string checkId;
        private static string dataId;
        private static string vechileModel;
        private static string token;
        /// <summary>
        /// Base folders for entry images (path) and entry videos (path1); SaveFiles adds the
        /// ticket's dated subfolders to each.
        /// </summary>
        private string path;
        private string path1;
        /// <summary>
        /// Lane number; it is left-padded to two digits before sending, so "3" becomes "03".
        /// </summary>
        private string position;
        /// <summary>
        /// Despite its name, this flag only switches on the verbose trace logging of payload
        /// summaries and raw responses.
        /// </summary>
        private bool ignoreRepeat;
        /// <summary>
        /// Base folders for exit images and exit videos, used the same way as path and path1.
        /// </summary>
        private string outPath;
        private string outPath1;
        /// <summary>
        /// Request timeout passed to PostHeaders, but only for the entry upload; the exit upload
        /// and the heartbeat pass 2 instead.
        /// </summary>
        private int timeout;

        NLog.Logger log;
        NLog.Logger log2;

        /// <summary>
        /// Runs once per process. checkId is the configured indexCode followed by the configured
        /// checkId, so with indexCode "A1" and checkId "07" it becomes "A107". token starts empty,
        /// and the two failure counters start at zero.
        /// </summary>
        static UpLoadGdZalbeRoData()
        {
            indexCode = ConfigHelper.GetStringValue("indexCode");
            checkId = indexCode + ConfigHelper.GetStringValue("checkId");
            dataId = ConfigHelper.GetStringValue("dataId");
            vechileModel = ConfigHelper.GetStringValue("vechileModel");
            token = string.Empty;
            objLock = new object();
            objLock2 = new object();
            iFailCount = 0;
            iFailCount2 = 0;
        }

        public UpLoadGdZalbeRoData()
        {
            
        }
        /// <summary>
        /// 异步上传单条数据
        /// </summary>
        public void UpLoadDataThread(DataRow dr)
        {
            // Fire-and-forget: the bool result of Upload is discarded, and as a background thread
            // it won't keep the process alive at shutdown.
            Thread th = new Thread(() =>
            {
                Upload(dr);
            });
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// objLock guards iFailCount for entry uploads, and objLock2 guards iFailCount2 for exit
        /// uploads. Both counters are static, so they count consecutive file-gathering failures
        /// across all tickets and instances, not per ticket.
        /// </summary>
        static object objLock;
        static object objLock2;
        static int iFailCount;
        static int iFailCount2;
        private int status;
        /// <summary>
        /// Returns true only when the server answers returncode "1" and the row update touches at
        /// least one row. Rows that fail file gathering return false early and stay unmarked unless
        /// the shared counter has passed 3. Every other failure (empty response, other return code,
        /// zero rows updated, exception) falls through and is marked ZalbeRo_state=-2.
        /// </summary>
        private bool Upload(DataRow dr)
        {
            string ticketNumber = ConvertHelper.GetString(dr[Sys_Constant.FIELD_TICKET_NUMBER]);
            //系统时间
            DateTime checkTime = ConvertHelper.GetDateTime(dr[Sys_Constant.FIELD_SYS_TIME]);

            string goodsName = ConvertHelper.GetString(dr[Sys_Constant.FIELD_GOOD_NAME]);
            // Missing values get fixed defaults: goods "其他", plate "无", colour "蓝色".
            goodsName = string.IsNullOrEmpty(goodsName) ? "其他" : goodsName;
            string plateNumber = ConvertHelper.GetString(dr[Sys_Constant.FIELD_VEHICLE_NUMBER]);
            plateNumber = !string.IsNullOrEmpty(plateNumber) ? plateNumber : "无";
            string plateColor = ConvertHelper.GetString(dr[Sys_Constant.FIELD_VEHICLE_COLOR]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "蓝色";
            // Strips the axle suffix before parsing, so "6轴" becomes 6.
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[Sys_Constant.FIELD_AXIS_NUMBER]).Replace("轴", string.Empty));
            //毛重
            double vehicleWeight = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_GROSS_WEIGHT]);
            //核定载质量
            double limitWeight = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_CERTAINLY_LOAD]);
            double overLoad = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_OVER_LOAD]);
            double total = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_WEIGHING_TOTAL_WEIGHT]);
            double limitTotal = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_LIMIT_TOTAL]);
            // Both isOverWeight and loadRate come from the total before any unit scaling. For
            // example, total 55 with limitTotal 49 gives isOverWeight 1, and a total of 49.27
            // gives the text "49.3".
            int isOverWeight = total > limitTotal ? 1 : 0;
            string loadRate = total.ToString("0.0");
            // When the unit is "t", only the three weights sent in kilograms are scaled, so 31.5
            // becomes 31500; total and limitTotal keep their original unit.
            if (ConvertHelper.GetString(dr[Sys_Constant.FIELD_WEIGHT_UNIT]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000;
                limitWeight *= 1000;
                overLoad *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imgs = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videos = new List<UpLoadRalvolinDataModel.VideoArray>();
                // SaveFiles fills imgs and videos. The upload only goes ahead when it succeeds and
                // both lists hold at least one item.
                if (!SaveFiles(ticketNumber, path, path1, "all",ref imgs, ref videos)
                    || imgs == null || imgs.Count < 1 || videos == null || videos.Count < 1)
                {
                    lock (objLock)
                    {
                        iFailCount++;
                        // The counter reaches 4 on the fourth consecutive failure; from then on,
                        // each failing ticket gets ZalbeRo_state=-1 until a success resets the
                        // counter.
                        if (iFailCount > 3)
                        {
                            string sql = "UPDATE " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " SET " + Weighing.Entity.weight_informationEntity.IS_UPLOAD + "='" + DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT) + "',ZalbeRo_state=-1 WHERE " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                  
                    return false;
                }
                // Any ticket whose files were gathered resets the shared counter, even if its
                // later post fails.
                lock (objLock)
                {
                    iFailCount = 0;
                }
                
                // Stamps the upload time on the row before posting, so the row shows an attempt
                // even if the process stops mid-request.
                string sql1 = "UPDATE " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " SET " + Weighing.Entity.weight_informationEntity.IS_UPLOAD + "='" + DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT) + "' WHERE " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                weight_informationBLL.Instance.Execute(sql1);
                
                string timestamp = Getimestamp();
                UpLoadRalvolinDataModel.ZalbeRoVehicleData vehicleData = new UpLoadRalvolinDataModel.ZalbeRoVehicleData()
                {
                    dataId = dataId + ticketNumber,
                    dwid = 145,
                    checkId = indexCode,
                    indexCode = checkId,
                    plateNo = plateNumber,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    vehicleColor = "黄",
                    plateType = 99,
                    vehicleType = "普货",
                    vehicleSpeed = 0,
                    laneNo = position.PadLeft(2, '0'),
                    isOverWeight = isOverWeight,
                    axleNum = axleNum,
                    limitWeight = limitWeight,
                    overWeight = overLoad,
                    vehicleWeight = vehicleWeight,
                    loadRate = loadRate,
                    checkTime = checkTime,
                    goodsType = goodsName,
                    isDangerous = 0,
                    tyreNums = 12,
                    axleModel = vechileModel,
                    vehicleBrand = "无",
                    imageArray = imgs,
                    videoArray = videos
                };
                // The whole model, media included, is serialized to JSON, Base64-encoded by
                // Encode, and paired with secSign. That pair is serialized again as the string
                // value of "message", so the server receives JSON that holds JSON.
                string msg = Json.ToJson(vehicleData);
                Dictionary<string, object> message = new Dictionary<string, object>()
                {
                    { "secsign", secSign },
                    { "venderreqmessage", Encode(msg) }
                };

                Dictionary<string, object> body = new Dictionary<string, object>(){
                    {"message",JsonConvert.SerializeObject(message) }
                };
                // The body was already built above, so clearing the media lists here only shrinks
                // the copy serialized for the trace log; the request still carries the images and
                // videos.
                var imageCount = vehicleData.imageArray.Count;
                var videoCount = vehicleData.videoArray.Count;
                //设置为赋空值
                vehicleData.imageArray = null;
                vehicleData.videoArray = null;
                string exdata = Json.ToJson(vehicleData);
                if (this.ignoreRepeat)
                {
                    log.Trace($"追加上传{ticketNumber}, ip:{ip}, data:${exdata}, imageargcount:{imageCount}, videoargcount:{videoCount}");
                }

                //上传
                Dictionary<string, string> heads = new Dictionary<string, string>();

                // Entry records go to ip with the configurable timeout.
                string res = PostHeaders(ip, heads, body, false, false, timeout);
                if (ignoreRepeat)
                {
                    log.Trace($"追加上传{ticketNumber}, ip:${ip}, result:${res}");
                }

                if (!res.IsEmpty())
                {
                    var jsonResult = Json.ToJObject(res);
                    // A response without a "returncode" key throws here, and the catch below turns
                    // that into ZalbeRo_state=-2.
                    string returnCode = jsonResult["returncode"].ToString();
                    if (returnCode == "1")
                    {
                        log.Trace($"************上传模块 上传成功: {ticketNumber}, retcode:${returnCode}*************");
                        //更新上传时间
                        string sql = string.Format("UPDATE " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " SET " + Weighing.Entity.weight_informationEntity.IS_UPLOAD + "='{2}', " + Weighing.Entity.weight_informationEntity.ZalbeRo_state + "={1}", timestamp, 1, DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT)) + " WHERE " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                        int row = weight_informationBLL.Instance.Execute(sql);
                        if (row > 0)
                        {
                            return true;
                        }

                        // A successful post whose row update matched nothing still ends as -2
                        // below.
                        log.Trace($"{ticketNumber} 没有更新上传状态");
                    }
                    else
                    {
                        string returnErr = jsonResult["returnerr"].ToString();
                        log.Trace($"上传失败, retcode:{returnCode}, reterr:{returnErr}");
                    }
                }

            }
            catch (Exception ex)
            {
                log.Trace($"************上传出错:{ex.Message}");

            }
            // This failure stamp uses a millisecond format written inline rather than
            // Sys_Constant.DATE_TIME_FORMAT.
            string s = $"UPDATE {Weighing.Entity.weight_informationEntity.TABLE_NAME} SET {Weighing.Entity.weight_informationEntity.IS_UPLOAD}='{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}', {Weighing.Entity.weight_informationEntity.ZalbeRo_state}=-2 WHERE {Weighing.Entity.weight_informationEntity.TICKET_NUMBER}='{ticketNumber}'";
            weight_informationBLL.Instance.Execute(s);
            return false;
        }

        /// <summary>
        /// 异步上传单条数据
        /// </summary>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            // Fire-and-forget like UpLoadDataThread; the bool result of UploadOut is discarded.
            Thread th = new Thread(() =>
            {
                UploadOut(dr);
            });
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// Exit-record counterpart of Upload. It uses the IS_UPLOAD_STATE column, the out folders,
        /// objLock2 and iFailCount2. ZalbeRo_state goes to 2 before the post, then to 1 and 3 on
        /// success, -3 on failure, and -1 after more than 3 consecutive file failures.
        /// </summary>
        private bool UploadOut(DataRow dr)
        {
            string ticketNumber = ConvertHelper.GetString(dr[Sys_Constant.FIELD_TICKET_NUMBER]);
            // An empty ticket number ends here before any database write.
            if (string.IsNullOrEmpty(ticketNumber))
            {
                return false;
            }
            //系统时间，采集时间
            DateTime time = ConvertHelper.GetDateTime(dr[Sys_Constant.FIELD_OUT_TIME]);
            DateTime sysTime = ConvertHelper.GetDateTime(dr[Sys_Constant.FIELD_SYS_TIME]);
            DateTime inTime = ConvertHelper.GetDateTime(dr[Sys_Constant.FIELD_TIME]);

            TimeSpan ts = time.Subtract(inTime);
            // Dwell time in whole minutes, rounded down. Entry at 10:00 and exit at 10:45:30 give
            // 45.5, so 45, and isOverTime 1 because 45 > 30. A missing entry time converts to
            // DateTime.MinValue and forces 0.
            int minute = inTime == DateTime.MinValue ? 0 : ConvertHelper.GetInt(Math.Floor(ts.TotalMinutes));
            int isOverTime = minute > 30 ? 1 : 0;

            string goodsName = ConvertHelper.GetString(dr[Sys_Constant.FIELD_GOOD_NAME]);
            goodsName = string.IsNullOrEmpty(goodsName) ? "其他" : goodsName;
            // The card number forms checkDataId, prefixed with dataId the same way the ticket
            // number forms dataId.
            string cardNumber = ConvertHelper.GetString(dr[Sys_Constant.FIELD_CARD_NUMBER]);

            string plateNumber = ConvertHelper.GetString(dr[Sys_Constant.FIELD_VEHICLE_NUMBER]);
            plateNumber = !string.IsNullOrEmpty(plateNumber) ? plateNumber : "无";
            string plateColor = ConvertHelper.GetString(dr[Sys_Constant.FIELD_VEHICLE_COLOR]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : "蓝色";
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[Sys_Constant.FIELD_AXIS_NUMBER]).Replace("轴", string.Empty));
            //毛重
            double vehicleWeight = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_GROSS_WEIGHT]);
            //核定载质量
            double limitWeight = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_CERTAINLY_LOAD]);
            double overLoad = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_OVER_LOAD]);
            double total = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_WEIGHING_TOTAL_WEIGHT]);
            double limitTotal = ConvertHelper.GetDouble(dr[Sys_Constant.FIELD_LIMIT_TOTAL]);
            int isOverWeight = total > limitTotal ? 1 : 0;
            string loadRate = total.ToString("0.0");
            // The same unit scaling as Upload: only the kilogram fields are multiplied, and
            // isOverWeight and loadRate keep the unscaled total.
            if (ConvertHelper.GetString(dr[Sys_Constant.FIELD_WEIGHT_UNIT]).Trim().ToLower() == "t")
            {
                vehicleWeight *= 1000;
                limitWeight *= 1000;
                overLoad *= 1000;
            }

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imgs = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videos = new List<UpLoadRalvolinDataModel.VideoArray>();
                if (!SaveFiles(ticketNumber, outPath, outPath1, "out", ref imgs, ref videos)
                    || imgs == null || imgs.Count < 1 || videos == null || videos.Count < 1)
                {
                    lock (objLock2)
                    {
                        iFailCount2++;
                        // Same shared-counter rule as Upload: on the fourth consecutive file
                        // failure across exit tickets, the row is marked -1.
                        if (iFailCount2 > 3)
                        {
                            string sql = "UPDATE " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " SET " + Weighing.Entity.weight_informationEntity.IS_UPLOAD_STATE + "='" + DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT) + "',"+ Weighing.Entity.weight_informationEntity.ZalbeRo_state + "=-1 WHERE " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                            weight_informationBLL.Instance.Execute(sql);
                        }
                    }
                 
                    return false;
                }
                lock (objLock2)
                {
                    iFailCount2 = 0;
                }
                
                // State 2 marks a row whose files were gathered and whose exit post is about to be
                // sent.
                string sql1 = "update " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " set " + Weighing.Entity.weight_informationEntity.IS_UPLOAD_STATE + "='" + DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT) + "'," + Weighing.Entity.weight_informationEntity.ZalbeRo_state + "=2 where " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                    weight_informationBLL.Instance.Execute(sql1);
                string timestamp = Getimestamp();
                UpLoadRalvolinDataModel.ZalbeRoOutVehicleData vehicleData = new UpLoadRalvolinDataModel.ZalbeRoOutVehicleData()
                {
                    dwid = 145,
                    dataId = dataId + ticketNumber,
                    checkId = indexCode,
                    indexCode = checkId,
                    outPlateNo = plateNumber,
                    isOverTime = isOverTime,
                    costTime = minute,
                    outTime = time.ToString(Sys_Constant.USER_DATE_TIME_FORMAT),
                    checkDataId = dataId + cardNumber,
                    checkTime = sysTime,
                    goodsType = goodsName,
                    plateNo = plateNumber,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = "黄",
                    vehicleType = "普货",
                    vehicleBrand = "无",
                    laneNo = position.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = axleNum,
                    axleModel = vechileModel,
                    tyreNums = 12,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overLoad,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imgs,
                    videoArray = videos
                };
                string msg = Json.ToJson(vehicleData);
                Dictionary<string, object> message = new Dictionary<string, object>()
                {
                    { "secsign", secSign },
                    { "venderreqmessage", Encode(msg) }
                };

                // Same double wrapping as Upload, serialized with Json.ToJson instead of
                // JsonConvert.
                Dictionary<string, object> body = new Dictionary<string, object>(){
                    {"message",Json.ToJson(message) }
                };
                var imageCount = vehicleData.imageArray.Count;
                var videoCount = vehicleData.videoArray.Count;
                //设置为赋空值
                vehicleData.imageArray = null;
                vehicleData.videoArray = null;
                string exdata = Json.ToJson(vehicleData);
                if (this.ignoreRepeat)
                {
                    log.Trace($"追加上传{ticketNumber}, ip:{ip2}, data:${exdata}, imageargcount:{imageCount}, videoargcount:{videoCount}");
                }

                //上传
                Dictionary<string, string> heads = new Dictionary<string, string>();

                // Exit records go to ip2 with a fixed timeout of 2, not the timeout field.
                string res = PostHeaders(ip2, heads, body, false, false, 2);
                if (ignoreRepeat)
                {
                    log.Trace($"追加上传, ip:${ip2}, result:${res}");
                }

                if (!res.IsEmpty())
                {
                    var jsonResult = Json.ToJObject(res);
                    string returnCode = jsonResult["returncode"].ToString();
                    if (returnCode == "1")
                    {
                        log.Trace("************上传模块 上传成功*************");
                        //更新上传时间
                        string sql = string.Format("update " + Weighing.Entity.weight_informationEntity.TABLE_NAME + " set " + Weighing.Entity.weight_informationEntity.IS_UPLOAD_STATE + "='{2}', " + Weighing.Entity.weight_informationEntity.ZalbeRo_state + "={1}", timestamp, 1, DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT)) + " where " + Weighing.Entity.weight_informationEntity.TICKET_NUMBER + "='" + ticketNumber + "'";
                        // On success the row first goes to state 1 with a fresh stamp, then
                        // straight to 3. A return of true therefore means the row ends at 3,
                        // unless that second update fails to apply.
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            sql1 = $"update {Weighing.Entity.weight_informationEntity.TABLE_NAME} set {Weighing.Entity.weight_informationEntity.ZalbeRo_state} = 3 where {Weighing.Entity.weight_informationEntity.TICKET_NUMBER}='{ticketNumber}'";
                            weight_informationBLL.Instance.Execute(sql1);
                            return true;
                        }
                        log2.Trace($"{ticketNumber} 没有更新上传状态");
                    }
                    else
                    {
                        log2.Trace($"上传失败:{ticketNumber}, res:{res}");
                    }
                }

            }
            catch (Exception ex)
            {
                log.Trace($"上传失败:{ticketNumber}, 上传出错:{ex.Message}");

            }
            // Reached on an empty response, a non-"1" code, a zero-row update or an exception; all
            // of them end at -3.
            string s = $"update {Weighing.Entity.weight_informationEntity.TABLE_NAME} set {Weighing.Entity.weight_informationEntity.IS_UPLOAD_STATE}='{DateTime.Now.ToString(Sys_Constant.DATE_TIME_FORMAT)}', {Weighing.Entity.weight_informationEntity.ZalbeRo_state}=-3 where {Weighing.Entity.weight_informationEntity.TICKET_NUMBER}='{ticketNumber}'";
            weight_informationBLL.Instance.Execute(s);
            return false;
        }

        /// <summary>
        /// Starts one background thread that sends a single heartbeat and then ends; nothing here
        /// repeats it.
        /// </summary>
        public  void SendHeartbeatThread()
        {
            new Thread(new ThreadStart(HeartbeatProc)) { IsBackground = true }.Start();
        }

        private void SendHeartbeat()
        {
            try
            {
                // The heartbeat identifies the site by the combined checkId and the current local
                // time, wrapped as JSON text under "venderreqmessage", without Base64 and without
                // secSign.
                Dictionary<string, object> message1 = new Dictionary<string, object>()
                {
                    { "app_id", checkId},
                    { "timestamp", DateTime.Now.ToString(Sys_Constant.USER_DATE_TIME_FORMAT)}
                };

                Dictionary<string, object> message2 = new Dictionary<string, object>()
                {

                    { "venderreqmessage", Json.ToJson(message1)}
                };

                string heartbeatResult = PostHeaders(heartbeatUrl, new Dictionary<string, string>() { }, message2, false, false, 2);
                if (ignoreRepeat)
                {
                    log.Trace($"发送心跳信息结果:{heartbeatResult}, {heartbeatUrl}");
                }

                if (!heartbeatResult.IsEmpty())
                {
                    // Success is read from "result" equal to "1". A missing key throws and is
                    // logged by the catch below.
                    string ticket = Json.ToJObject(heartbeatResult)["result"].ToString();
                    if (ticket == "1")
                    {
                        log2.Trace($"注册成功" );
                    }
                    else
                    {
                        log2.Trace($"注册发送失败:  {heartbeatResult}");
                    }
                }
                else
                {
                    log2.Trace($"发送心跳信息失败");
                }


            }
            catch (Exception ex)
            {
                log2.Trace($"发送心跳信息出错: {ex.Message}");
            }
        }
        private void HeartbeatProc()
        {
            SendHeartbeat();
        }
        /// <summary>
        /// Current UTC time as whole seconds since the Unix epoch, in decimal text.
        /// </summary>
        private static string Getimestamp()
        {
            DateTimeOffset dto = new DateTimeOffset(DateTime.UtcNow);
            long unixTime = Convert.ToInt64(dto.ToUnixTimeSeconds());
            return unixTime.ToString();
        }

        /// <summary>
        /// UTF-8 bytes of the JSON, encoded as Base64.
        /// </summary>
        private static string Encode(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            try
            {
                data = Convert.ToBase64String(bytes);
            }
            catch { }
            return data;
        }

        /// <summary>
        /// Builds the media lists for a ticket from two folder trees. Images (*.jpg) come from
        /// basePath and videos (*.mp4) from basePath2, both under subfolders named after the first
        /// 4, 6 and 8 characters of the ticket. It returns false if either folder or file set is
        /// missing, if any file can't be read, or on any exception. type ("all" or "out") travels
        /// to the remote file service.
        /// </summary>
        private bool SaveFiles(string ticketNumber, string basePath, string basePath2, string type, ref List<UpLoadRalvolinDataModel.ImageArray> imgs, ref List<UpLoadRalvolinDataModel.VideoArray> videos)
        {
            try
            {
                if (string.IsNullOrEmpty(ticketNumber))
                {
                    log.Trace($"上传文件出错, 磅单id错误:{ticketNumber}");
                    return false;
                }
                //取得文件地址
                string fileBasePath = basePath + ticketNumber.Substring(0, 4) + "\\" + ticketNumber.Substring(0, 6) + "\\" + ticketNumber.Substring(0, 8) + "\\";

                if (!System.IO.Directory.Exists(fileBasePath))
                {
                    return false;
                }
                // Only files directly in the folder whose names start with the ticket number are
                // taken.
                string[] allFiles = FileHelper.GetFiles(fileBasePath, ticketNumber + "*.jpg", SearchOption.TopDirectoryOnly);
                if (allFiles == null || allFiles.Length < 1)
                {
                    return false;
                }

                foreach (var filePath in allFiles)
                {
                    string fileName = Path.GetFileNameWithoutExtension(filePath);
                    //图片特征（ 1-11 序 列 ）： WC-称重 CR-车辆侧面视频截图 CB-车辆后面视频截图 FR-车辆正面截图 LS-车牌识别
                    byte[] bytes = StaticClass.FileToByte(filePath);
                    // One unreadable image aborts the whole set, even after other images were
                    // added.
                    if (bytes == null)
                    {
                        return false;
                    }
                    
                    // The feature code is picked by the first name match, in order; names that
                    // match none keep the default "YMWC". For example, "…SideVideoScreenshot"
                    // gives "CRSide" even if the name also holds "Tail".
                    string imageFeature = "YMWC";
                    if (fileName.Contains("SideVideoScreenshot"))
                    {
                        imageFeature = "CRSide";
                    }
                    else if (fileName.Contains("Tail") && fileName.Contains("Screenshot"))
                    {
                        imageFeature = "CBTail";
                    }
                    else if (fileName.Contains("HeadScreenshot"))
                    {
                        imageFeature = "FRHead";
                    }
                    else if (fileName.Contains("licenselpr"))
                    {
                        imageFeature = "LSLpr";
                    }
                    // When vechileModel equals this fixed literal, images are uploaded to a file
                    // service whose base address is token, and only the returned URL is kept.
                    // Otherwise the image content itself is embedded.
                    if (vechileModel == "https://203.0.113.10:8100")
                    {
                        try
                        {
                            string uploadResult = Post(token.TrimEnd('/') + "/image/upload/stream", bytes, new Dictionary<string, object>()
                                {
                                    {"name",Path.GetFileName(filePath)},
                                    {"token",type}
                                }
                            );
                            // An empty reply, a returnCode other than 200, or an exception skips
                            // just this image. The method can then still return true with fewer
                            // images, or with none, in which case the callers reject the list as
                            // empty.
                            if (string.IsNullOrEmpty(uploadResult))
                            {
                                continue;
                            }
                            JObject json = JObject.Parse(uploadResult);
                            if (Convert.ToInt32(json["returnCode"]) != 200)
                            {
                                log2.Trace($"上传图片失败:{json["returnStr"]}");
                                continue;
                            }
                            imgs.Add(new UpLoadRalvolinDataModel.ImageArray()
                            {
                                imageName = fileName + ".JPEG",
                                imageFeature = imageFeature,
                                imageUrl = json["returnStr"].ToString()
                            });

                        }
                        catch (Exception ex)
                        {
                            log2.Trace($"上传图片出错:{ex}");
                            continue;
                        }
                    }
                    else
                    {
                        // In this branch the .jpg file is expected to hold GZip-compressed text.
                        // The decompressed UTF-8 text goes in as imageBase64 unchanged.
                        byte[] deCompress = GZipUtils.Decompress(bytes);
                        string base64str = Encoding.UTF8.GetString(deCompress);
                        imgs.Add(new UpLoadRalvolinDataModel.ImageArray()
                        {
                            imageName = fileName + ".JPEG",
                            imageFeature = imageFeature,
                            imageBase64 = base64str
                        });
                    }


                }
                {

                    //取得文件地址
                    string fileBasePath2 = basePath2 + ticketNumber.Substring(0, 4) + "\\" + ticketNumber.Substring(0, 6) + "\\" + ticketNumber.Substring(0, 8) + "\\";
                    if (!System.IO.Directory.Exists(fileBasePath2))
                    {
                        return false;
                    }
                    string[] allFiles2 = FileHelper.GetFiles(fileBasePath2, ticketNumber + "*.mp4", SearchOption.TopDirectoryOnly);
                    if (allFiles2 == null || allFiles2.Length < 1)
                    {
                        return false;
                    }

                    foreach (var filePath in allFiles2)
                    {
                        string fileName = Path.GetFileName(filePath);
                        // The file is read even in the URL branch, so an unreadable video still
                        // fails the whole call.
                        byte[] bytes = StaticClass.FileToByte(filePath);
                        if (bytes == null)
                        {
                            return false;
                        }
                        if (vechileModel == "https://203.0.113.10:8100")
                        {
                            videos.Add(new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = fileName,
                                videoUrl = token.TrimEnd('/') + "/fileRead/" + fileName + "/" + type
                            });
                        }
                        else
                        {
                            videos.Add(new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = fileName,
                                videoBase64 = Convert.ToBase64String(bytes)
                            });
                        }

                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Trace($"上传文件出错, {ticketNumber}:{ex.Message}");
            }
            return false;
        }
        /// <summary>
        /// 上传文本
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UploadText(string SN)
        {
            // Single quotes in SN are doubled before it is placed in the literal. A null SN
            // becomes an empty literal.
            string strSql = $"select * from {Entity.weight_informationEntity.TABLE_NAME} where weight_information.ticket_number='{SN?.Replace("'", "''")}'";

            DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(strSql);
            if (dt.Rows.Count < 1)
            {
                LogHelper.Error("未找到对应SN数据，SN为：" + SN);
                return false;
            }
            else//找到
            {
                // Runs Upload synchronously on the first matching row and returns its result,
                // unlike UpLoadDataThread.
                return Upload(dt.Rows[0]);
            }

        }

        public bool UploadOut(string SN)
        {
            string strSql = $"select * from {Entity.weight_informationEntity.TABLE_NAME} where weight_information.ticket_number='{SN?.Replace("'", "''")}'";

            DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(strSql);
            if (dt.Rows.Count < 1)
            {
                LogHelper.Error("未找到对应SN数据，SN为：" + SN);
                return false;
            }
            else//找到
            {
                // Synchronous exit upload of the first matching row; it returns the result of the
                // DataRow overload.
                return UploadOut(dt.Rows[0]);
            }

        }
    }
}

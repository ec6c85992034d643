/*
 * Uploads weighing tickets, with their pictures, videos and container details, to a remote HTTP
 * platform, and sends a periodic heartbeat there. A saved ticket is uploaded in the background by
 * ProcessAfterSaving. A timer callback, OnTimer, runs the heartbeat, resets failed upload states
 * and retries pending tickets, in that order. Each upload goes from GetGateData, which builds the
 * request body, to PostData, which posts it and records the outcome through SetUploadState. All
 * requests carry ApiToken as the Authorization header and are skipped unless PrepareUpload finds
 * domain, token and gate code set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using static System.DateTime;
using Timer = System.Timers.Timer;

namespace Customize.Gddc
{
    [CustomizeKey("246F5D39-9696-4672-AE8E-7AC61DD8AB7A", "norrenia", IsPublic = true)]
    public partial class GdDomesticContainer : CustomizerBase
    {
        /// <summary>
        /// Time of the last heartbeat attempt. It starts at DateTime.MinValue, so the first timer
        /// tick always sends a heartbeat.
        /// </summary>
        DateTime _heartbeatDt;

        // 每隔5分钟， 将上传错误状态重置
        DateTime _errorResetDt = Now.AddHours(-1);

        /// <summary>
        /// Data-access singleton shared by every method here for reading tickets and for reading
        /// and writing their upload state.
        /// </summary>
        private readonly weight_informationBLL _bll = weight_informationBLL.Instance;


        /// 服务器域名或者IP地址和端口号
        private string _apiDomain = "http://203.0.113.10:8181/eas_data_platform";

        // 登录所需口令
        private string _apiToken;


        /// 磅站编号
        private string _gateCode;

        /// 过磅数据 api
        private string _apiGateData = "/jx/weight/receiveWeightData";

        /// 心跳 api
        private string _apiHeartBeat = "/heart/receive";
        
        /// <summary>
        /// Heartbeat period in seconds, because DoHeartBeat compares it against TotalSeconds.
        /// </summary>
        private int _heartBeatInterval = 300;

        /// <summary>
        /// Text encoding used before Base64-encoding the licence plate, the gate code and the
        /// heartbeat payload.
        /// </summary>
        private Encoding _encoding = Encoding.UTF8;


        #region 定义单例

        /// <summary>
        /// Lock object used only for the first creation of the singleton instance.
        /// </summary>
        private static readonly object myLock = new object();
        public static GdDomesticContainer _instance;

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain an object.
        /// </summary>
        private GdDomesticContainer()
        {
            // Sets the base-class timer interval that schedules OnTimer; the unit is defined by
            // CustomizerBase.
            TimerInterval = 30;
        }

        /// <summary>
        /// 获取实例（程序运行期间，只存在一个Singleton实例对象）
        /// </summary>
        public static GdDomesticContainer Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating an object.
                if (_instance == null)
                {
                    lock (myLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new GdDomesticContainer();
                        }
                    }
                }
                return _instance;

            }
        }

        #endregion




        #region 自定义参数及对应属性

        /// <summary>
        /// Both ends of this value are trimmed of '/' before an endpoint path is appended, so
        /// ApiGateData and ApiHeartBeat must begin with their own '/'.
        /// </summary>
        [Option("GddcApiDomain")]
        public string ApiDomain
        {
            get => _apiDomain;
            set => _apiDomain = value;
        }

        /// <summary>
        /// Sent unchanged as the Authorization header value on every request.
        /// </summary>
        [Option("GddcApiToken")]
        public string ApiToken
        {
            get => _apiToken;
            set => _apiToken = value;
        }

        /// <summary>
        /// Sent Base64-encoded in each ticket, and prefixed to weightingSerial as plain text.
        /// </summary>
        [Option("GddcApiGateCode")]
        public string GateCode
        {
            get => _gateCode;
            set => _gateCode = value;
        }


        [Option("GddcApiGateData")]
        public string ApiGateData
        {
            get => _apiGateData;
            set => _apiGateData = value;
        }

        [Option("GddcApiHeartBeat")]
        public string ApiHeartBeat
        {
            get => _apiHeartBeat;
            set => _apiHeartBeat = value;
        }


        public int HeartBeatInterval => _heartBeatInterval;

        private void SetHeartBeatInterval(int interval)
        {
            _heartBeatInterval = interval;
        }


        public Encoding Encoding
        {
            get => _encoding;
            set => _encoding = value;
        }

        #endregion

        /// <summary>
        /// Only adjusts which ticket fields are shown; it reports success even if SetDisplayOption
        /// returns false.
        /// </summary>
        public override bool InitUI()
        {
            SetDisplayOption();

            return true;
        }

        public override Form SettingForm => new FrmGdDomesticContainer();


        /// <summary>
        /// The retry job sees states that ResetErrorUploadState has just cleared in the same tick,
        /// because the reset runs before ReUpload.
        /// </summary>
        protected override void OnTimer()
        {
            DoHeartBeat();
            ResetErrorUploadState();
            ReUpload();
        }

        public override void ReUpload()
        {
            // Gets the serial numbers of tickets waiting to be uploaded, in one batch per timer
            // tick.
            var reuploadSerialNumbers = _bll.GetZcUploadSerialNumbers(100, true, false);


            // The count is a nullable int. If the query returns null, c is null and the comparison
            // `c > 0` is false, so nothing runs.
            var c = reuploadSerialNumbers?.Count();
            if (c > 0)
            {
                TraceLog($"查询到 {c} 条待上传数据");

                // 添加授权参考
                if (PrepareUpload())
                {
                    foreach (var serial in reuploadSerialNumbers)
                    {
                        UploadWeighInfo(serial);
                    }
                }
                else
                {
                    TraceLog("没有获取到系统授权，请联系软件服务商");
                }
            }
        }



        /// <summary>
        /// Returns null at once and uploads on a thread-pool thread, so saving never waits on the
        /// network. The upload starts at least 200 ms after this call.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            Task.Run(() =>
            {
                Thread.Sleep(200.Milliseconds());
                UploadWeighInfo(serialNumber);
            });
            return null;
        }

        
        #region 具体实现方法

        /// <summary>
        /// 上传称重信息
        /// </summary>
        /// <param name="sn">单号主键</param>
        public void UploadWeighInfo(string sn)
        {
            try
            {
                // Tickets of other data_status values are skipped without any state change, so
                // they are not marked as invalid.
                var weighEntity = _bll.GetModelByNo(sn);
                // 只上传磅单数据
                if (weighEntity?.data_status?.ToLower() == PicType.weightSheel)
                {
                    // 添加许可控制
                    if (weighEntity != null && weighEntity.net_weight.GetValueOrDefault() > 0)
                    {
                        var gateInfo = GetGateData(weighEntity);
                        // A null result means building the request failed and was logged; the
                        // state is left as it was, so a later retry can pick the ticket up again.
                        if (gateInfo != null)
                        {
                            TraceLog(
                                $"待上传数据: {sn} 图片个数： {gateInfo.imageList?.Count} 视频个数：{gateInfo.videoList?.Count} 集装箱信息： {gateInfo.containerInfoList?.Count ?? 0} 集装箱数： {gateInfo.containerInfoList?.Sum(data => data.containerCount ?? 0)}");
                            PostData(sn, gateInfo);
                        }
                    }
                    else
                    {
                        // 无效单据不再上传
                        SetUploadState(sn, 4);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog("上传单据出错" + sn + ",错误信息：" + e.Message);
            }
        }

        /// <summary>
        /// 准备过磅，检查参数是否设置
        /// </summary>
        /// <returns></returns>
        private bool PrepareUpload()
        {
            // Only the first missing setting is logged, checked in the order domain, token, gate
            // code.
            var state = true;

            if (string.IsNullOrWhiteSpace(ApiDomain))
            {
                state = false;
                TraceLog("没有设置服务器域名或 IP地址");
            }
            else if (string.IsNullOrWhiteSpace(ApiToken))
            {
                state = false;
                TraceLog("没有设置服务器口令信息");
            }
            else if (string.IsNullOrWhiteSpace(GateCode))
            {
                state = false;

                TraceLog("没有设置磅站编码");
            }

            return state;
        }

        private string PostText(string url, string jsonData)
        {
            // The raw token is the whole header value, with no scheme prefix added.
            var headers = new Dictionary<string, string>
            {
                ["Authorization"] = ApiToken
            };

            return HttpHelper.PostText(url, jsonData, HttpContentType.app_json, headers);
        }

        /// <summary>
        /// 仅上传
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="gateData"></param>
        private void PostData(string sn, GateData gateData)
        {
            // Outcome codes written to the ticket: 1 when the response code is 200, 3 for any
            // other parsed code, and 2 when the response cannot be parsed.
            if (gateData != null)
            {
                // 添加授权参考
                if (PrepareUpload())
                {
                    // Trim removes slashes at both ends. For example, a domain "host/app/" becomes
                    // "host/app", and appending "/jx/weight/receiveWeightData" gives
                    // "host/app/jx/weight/receiveWeightData".
                    var requestUrl = $"{ApiDomain.Trim('/')}{ApiGateData}";

                    var jsonData = gateData.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");

                    var result = PostText(requestUrl, jsonData);


                    // ShowImageInfo replaces every Base64 payload in gateData with its length. It
                    // must stay after PostText, or the server would receive "len:N" strings
                    // instead of images. The second SerializeObject in the log therefore prints
                    // only lengths.
                    ShowImageInfo(gateData);
                    TraceLog($"请求 URL: {requestUrl}\n 请求数据：{gateData.SerializeObject(false, "yyyy-MM-dd HH:mm:ss")}\n 返回结果：{result}");


                    var r = result.DeserializeObject<Response>();

                    if (r != null)
                    {
                        // Only the numeric code is checked; the success flag and message in
                        // Response are ignored.
                        if (r.code == 200)
                        {
                            TraceLog($"{sn} 上传成功");
                            SetUploadState(sn, 1);
                        }
                        else
                        {
                            TraceLog($"{sn} 上传失败");
                            SetUploadState(sn, 3);
                        }
                    }
                    else
                    {
                        TraceLog($"{sn} 返回值无法解析");
                        SetUploadState(sn, 2);
                    }
                }
                else
                {
                    TraceLog("没有获取到系统授权，请联系软件服务商");
                }
            }
        }

        private void DoHeartBeat()
        {
            try
            {
                // For example, with the default 300 seconds, a tick at 301 seconds after the last
                // attempt sends a heartbeat, and a tick at 299 seconds does nothing.
                if ((Now - _heartbeatDt).TotalSeconds > HeartBeatInterval)
                {
                    // The timestamp is set before anything is sent, so a failed or skipped
                    // heartbeat still waits a full interval before the next try.
                    _heartbeatDt = Now;



                    // 添加授权参考
                    if (PrepareUpload())
                    {
                        // hearTime is filled in when the object is created, so it holds the
                        // current local time.
                        var res = new HeartBeatData { gateCode = GateCode };
                        var dataStr = res.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");

                        // The body is double-wrapped: the JSON of HeartBeatData is Base64-encoded
                        // and then placed as a string in HeartBeat.data, which is itself
                        // serialised to JSON.
                        var dataBase64 = dataStr.ToBase64(Encoding);

                        var heartBeat = new HeartBeat { data = dataBase64 };
                        
                        var json = heartBeat.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        
                        var url = ApiDomain.Trim('/') + ApiHeartBeat;
                        
                        var result = PostText(url, json);

                        
                        if ((Now - _heartbeatDt).TotalMinutes>30)
                        {
                            TraceLog($"心跳请求 URL: {url}\n 请求数据：{json}\n 返回结果：{result}");
                        }

                        
                        // A null result or an unparseable reply counts as a failure and is only
                        // logged. Heartbeats set no upload state.
                        if (result?.DeserializeObject<Response>()?.code == 200)
                        {
                            TraceLog("心跳上传成功");
                        }
                        else
                        {
                            TraceLog("心跳上传失败");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog("DoHeartBeat 时，出现异常 " + e.Message);
            }
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var timer = sender as Timer;
            try
            {
                timer.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorLog("定时任务执行时出现异常 " + ex.Message);
            }
            finally
            {
                timer.Enabled = true;
            }
        }

        #endregion


        #region 辅助方法

        /// <summary>
        /// Builds the upload body from a ticket: container info, a GateDetection record, up to
        /// three pictures and every readable video. Any exception is logged, and whatever gateData
        /// holds at that point is returned.
        /// </summary>
        private GateData GetGateData(weight_informationEntity weightInfoEntity)
        {
            GateData gateData = null;
            try
            {
                var time = weightInfoEntity.weighing_time.ToDateTime();

                if (weightInfoEntity != null)
                {
                    gateData = new GateData();

                    // 磅单数据的添加
                    var containerInfoList = GetCtnInfoList(weightInfoEntity);
                    // Container entries are copied in only when the list has items; an empty or
                    // null list leaves containerInfoList as the GateData default.
                    if (containerInfoList?.Count > 0)
                    {
                        gateData.containerInfoList.AddRange(containerInfoList);
                    }

                    // tare_weight.Value and gross_weight.Value throw if either weight is null, and
                    // the catch below handles that.
                    var gateDetection = new GateDetection
                    {
                        /// 称重单流水号
                        weightingSerial =
                            $"{GateCode}_{time.ToMillisecondTimestamp()}",
                        /// 车牌
                        licensePlate = weightInfoEntity.car_number.ToBase64(Encoding),
                        /// 车轴数
                        axleNum = weightInfoEntity.memo2.MatchBeginInt(),
                        /// 皮重
                        vehicleWeight = weightInfoEntity.tare_weight.Value,
                        /// 毛重
                        totalWeight = weightInfoEntity.gross_weight.Value,
                        /// 磅站编码（地磅设备编码）
                        gateCode = GateCode.ToBase64(Encoding),
                        /// 检查点(D-称重 2-称重；S-安检 4-安检；G-过人通道1；Q-其他）
                        gateWay = 2,
                        /// 过磅时间
                        gateTime = weightInfoEntity.weighing_time,
                        /// 集装箱个数
                        containerNum = containerInfoList?.Count() ?? 1
                    };

                    gateData.gateDetection = gateDetection;
                    // This is a lazy query, so the file listing and the "_2" filter run again each
                    // time it is enumerated below. Any path containing "_2" is never uploaded.
                    var picList = PictureManager
                        .GetFileListBySerial(weightInfoEntity.serial_number, Options.PicturePath)
                        .Where(path => !path.Contains("_2"));

                    // 磅单
                    var weightPic = picList.FirstOrDefault(p => p.Contains("weightSheel"));
                    // The first path containing "weightSheel" is sent as imageType "0". At most
                    // one such picture is sent.
                    if (weightPic != null)
                    {
                        var imageInfo = new ImageInfo
                        {
                            imageType = "0",
                            imageBase64 = KDImage.DecodeToBase64(weightPic)
                        };

                        gateData.imageList.Add(imageInfo);
                    }

                    var otherPics = picList.Where(p => !p.Contains("weightSheel"));


                    // At most two other pictures are sent as imageType "1". For example, with five
                    // other pictures, cnt is 2 and only the first two in listing order are sent.
                    var cnt = Math.Min(2, otherPics.Count());

                    if (cnt > 0)
                    {
                        otherPics = otherPics.Take(cnt);


                        foreach (var path in otherPics)
                        {
                            var imageInfo = new ImageInfo
                            {
                                imageType = "1",
                                imageBase64 = KDImage.DecodeToBase64(path)
                            };

                            gateData.imageList.Add(imageInfo);
                        }
                    }

                    TraceLog(
                        $"称重单{weightInfoEntity.serial_number}   上传图片个数 ：{gateData.imageList?.Count ?? 0}");
                    // Videos are not filtered the way pictures are: every file listed for the
                    // serial is tried.
                    var videoPaths = PictureManager.GetFileListBySerial(weightInfoEntity.serial_number,
                        Options.VideoPath);

                    if (videoPaths != null && videoPaths.Count() > 0)
                    {
                        TraceLog($"称重单：{weightInfoEntity.serial_number}   获取到视频个数 ：{videoPaths?.Count()}");

                        // All videos get the same window, from the weighing time to 30 seconds
                        // after it, whatever their real length.
                        var startTime = weightInfoEntity.weighing_time.ToDateTime();
                        var endTime = startTime.AddSeconds(30);

                        foreach (var path in videoPaths)
                        {
                            var base64 = ReadVideoFileBase64(path);
                            // A missing or unreadable file gives null and is left out, so
                            // videoList can be shorter than the number of paths.
                            if (base64?.Length > 0)
                            {
                                var videoInfo = new VideoInfo
                                {
                                    videoStartTime = startTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                    videoEndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                    videoBase64 = base64
                                };

                                gateData.videoList.Add(videoInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog("拆装称重数据为待上传数据时抛出异常" + e.Message);
            }

            return gateData;
        }


        /// <summary>
        /// Reads the whole file into memory and returns its Base64 text, or null if the file does
        /// not exist or reading throws.
        /// </summary>
        private string ReadVideoFileBase64(string path)
        {
            string res = null;
            try
            {
                if (FileHelper.FileExists(path))
                {
                    res = Convert.ToBase64String(File.ReadAllBytes(path));
                }
            }
            catch (Exception e)
            {
                ErrorLog("读取视频文件" + path + "时抛出异常" + e.Message);
            }

            return res;
        }

        /// <summary>
        /// The state value goes to the data layer with an empty third argument; the callers here
        /// pass 1, 2, 3 or 4.
        /// </summary>
        private void SetUploadState(string sn, int state)
        {
            _bll.SetZcUploadState(sn, state, string.Empty);
        }

        /// <summary>
        /// 每隔5分钟，重置错误信息的库房称重单（原因为可能在未达到重上传上限次数时，流程被中断）
        /// </summary>
        private void ResetErrorUploadState()
        {
            // _errorResetDt starts one hour in the past, so the first timer tick always resets the
            // states and later resets are more than 5 minutes apart.
            if ((Now - _errorResetDt).TotalMinutes > 5)
            {
                _errorResetDt = Now;
                _bll.ResetErrorZcUploadState();
            }
        }


        /// <summary>
        /// 隐藏显示图片的部分， 单纯的用于日志记录
        /// </summary>
        /// <param name="res"></param>
        private void ShowImageInfo(GateData res)
        {
            if (res != null)
            {
                try
                {
                    for (int i = 0; i < res.imageList.Count; i++)
                    {
                        res.imageList[i].imageBase64 =
                            $"len:{res.imageList[i].imageBase64?.Length ?? 0}";
                    }

                    for (int i = 0; i < res.videoList.Count; i++)
                    {
                        res.videoList[i].videoBase64 =
                            $"len:{res.videoList[i].videoBase64?.Length ?? 0}";
                    }

                    // Images nested inside each container entry are shortened too, so none of the
                    // payloads reach the log.
                    for (int i = 0; i < res.containerInfoList.Count; i++)
                    {
                        for (int j = 0; j < res.containerInfoList[i].imageList.Count; j++)
                        {
                            res.containerInfoList[i].imageList[j].imageBase64 =
                                $"len:{ res.containerInfoList[i].imageList[j].imageBase64?.Length ?? 0}";
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorLog("隐藏图片时抛出异常" + e.Message);
                }
            }
        }
        #endregion

        #region 界面扩展 隐藏不需要显示的字段


        /// <summary>
        /// Registers serial_number as a displayed field with its label, marks it shown in the field
        /// view, and passes the label to the language table.
        /// </summary>
        private bool SetDisplayOption()
        {
            var fields = new List<FieldDefinitionEntity>
            {
                new FieldDefinitionEntity {FieldName = "serial_number", Ficyvirensname = "磅单号", is_dispaly = true}
            };
            var res = FieldDefinitionBLL.Instance.SetDisplayFields(fields);
            var quertOptions = fields.Select(c => new ShowFieldsViewEntity() {FieldsName = c.FieldName});
            ShowFieldsViewBLL.Instance.SetShowFlag(quertOptions);

            MultiLanguage.Instance.UpdateCustLang(fields.ToKeyValuePairs(c => c.FieldName, c => c.Ficyvirensname));
            // The main window field box is refreshed only when SetDisplayFields reports more than
            // zero affected fields, and that same result is returned.
            var b = res > 0;
            if (b)
            {
                IMain?.RefreshFieldBox();
            }

            return b;
        }
        #endregion
    }

    /// <summary>
    /// A picture entry in the upload body. GetGateData sets imageType to "0" for the ticket picture
    /// and "1" for the other pictures.
    /// </summary>
    public class ImageInfo
    {
        public string imageBase64 { get; set; }

        public string imageType { get; set; }
    }

    /// <summary>
    /// A video entry. Its times are local time strings in "yyyy-MM-dd HH:mm:ss" form.
    /// </summary>
    public class VideoInfo
    {
        public string videoBase64 { get; set; }

        public string videoStartTime { get; set; }

        public string videoEndTime { get; set; }
    }

    /// <summary>
    /// The server reply. Only code is read, and 200 is treated as success.
    /// </summary>
    public class Response
    {
        public bool success { get; set; }

        public int code { get; set; }

        public string message { get; set; }

        public object data { get; set; }
    }


    /// <summary>
    /// The outer heartbeat body, whose data field holds the Base64 text of a serialised
    /// HeartBeatData.
    /// </summary>
    public class HeartBeat
    {
        public string data { get; set; }
    }

    public class HeartBeatData
    {
        public string gateCode { get; set; }

        /// <summary>
        /// Set from the local clock when the object is constructed, not when it is serialised.
        /// </summary>
        public string hearTime { get; set; } = Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}

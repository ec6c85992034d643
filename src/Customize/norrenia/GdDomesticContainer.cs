/*
 * Uploads weighing records and heartbeats for one gate to a provincial platform as JSON over HTTP,
 * driven by a periodic timer. Each OnTimer tick sends a heartbeat once the interval has passed,
 * resets errored upload states at most every five minutes, then fetches a batch of pending serial
 * numbers and uploads each one. For each record, UploadWeighInfo filters by time, status and net
 * weight, ToGateData builds the payload with base64 images and videos, and UploadGateData posts it
 * and stores the platform's answer as the record's upload state. The heartbeat and reset throttles
 * are instance fields shared through the single static Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using GateDetection = Customize.Gddc.GateDetection;

namespace Customize.norrenia
{
    [CustomizeKey("246F5D39-9696-4672-AE8E-7AC61DD8AB7A", "norrenia")]
    public partial class GdDomesticContainer : CustomizerBase
    {
        /// <summary>
        /// The only instance, because the constructor is private.
        /// </summary>
        public static readonly GdDomesticContainer Instance = new GdDomesticContainer();

        private GdDomesticContainer()
        {
            // Sets the base class timer period that drives OnTimer.
            TimerInterval = 30;
        }

        /// <summary>
        /// Starts at default(DateTime), so the first timer tick always sends a heartbeat.
        /// </summary>
        private DateTime _heartBeatTime;

        /// <summary>
        /// 省级平台域名
        /// </summary>
        [Option("GddcApiDomain")]
        public string ApiDomain { get; set; } = @"http://203.0.113.10:8188";

        /// <summary>
        /// AccessToken
        /// </summary>
        [Option("GddcApiToken")]
        public string ApiToken { get; set; }

        /// <summary>
        /// 道口编码
        /// </summary>
        [Option("GddcApiGateCode")]
        public string GateCode { get; set; }

        /// <summary>
        /// 抬杆数据上传接口
        /// </summary>
        [Option("GddcApiGateData")]
        public string ApiGateData { get; set; } = @"/api/zdk/business/trashcan31/weighing";

        /// <summary>
        /// 道口心跳上传接口
        /// </summary>
        [Option("GddcApiHeartBeat")]
        public string ApiHeartBeat { get; set; } = @"/api/zdk/business/trashcan1/heartbeat";

        /// <summary>
        /// 每次补传数量
        /// </summary>
        [Option("UploadLimit")]
        public int UploadLimit { get; set; } = 10;

        /// <summary>
        /// 心跳间隔秒
        /// </summary>
        public int HeartBeatInterval { get; private set; } = 300;

        #region Implementation of CustomizerBase

        /// <summary>
        /// HeartBeatInterval has a private setter, so this is the only way to change it.
        /// </summary>
        private void SetHeartBeatInterval(int second)
        {
            HeartBeatInterval = second;
        }

        /// <summary>
        /// 系统编码
        /// </summary>
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        /// <summary>
        /// 计时器
        /// </summary>
        protected override void OnTimer()
        {
            // The heartbeat and the reset throttle themselves, so they are cheap to call on every
            // tick. The reset runs before ReUpload fetches its batch.
            UploadHeartBeat();
            ClearZcState();
            ReUpload();
        }

        /// <summary>
        /// Starts one hour in the past, so the first ClearZcState call resets errored states at
        /// once instead of waiting five minutes.
        /// </summary>
        private DateTime _lastClearZcSourceTime = DateTime.Now.AddHours(-1);
        private readonly weight_informationBLL dal = weight_informationBLL.Instance;

        /// <summary>
        /// 重传
        /// </summary>
        public override void ReUpload()
        {
            // Fetches at most UploadLimit serial numbers. With the default of 10, each tick
            // uploads no more than ten records.
            IEnumerable<string> re = dal.GetZcUploadSerialNumbers(UploadLimit, true);
            int? count = re?.Count();
            // A null result makes count null, and null > 0 is false, so an empty or missing batch
            // does nothing and logs nothing.
            if (count > 0)
            {
                TraceLog($"获取到{count}条待上传数据");
                // The configuration is checked once per batch. When it fails, no record in the
                // batch is touched and their states stay unchanged.
                if (IsConfigOk())
                {
                    foreach (var no in re)
                    {
                        UploadWeighInfo(no);
                    }
                }
                else
                {
                    TraceLog("参数配置不正确或者不完整，请检查配置");
                }
            }
        }

        /// <summary>
        /// 上传过磅记录
        /// </summary>
        public void UploadWeighInfo(string sn)
        {
            try
            {
                var model = dal.GetModelByNo(sn);

                //时间上的判断，将时间明细的15秒后上传
                DateTime.TryParse(model?.weighing_time, out var dt);
                // If weighing_time does not parse, dt stays DateTime.MinValue and the upload goes
                // ahead. Example: a record weighed at 10:00:00 is skipped until 10:00:15, and its
                // state is left unchanged.
                if (DateTime.Now < dt.AddSeconds(15))
                {
                    TraceLog($"{sn} 时间未到，将时间明细的15秒后上传，if (DateTime.Now < weighing_time.AddSeconds(15))");
                    return;
                }

                //只上传有皮的数据，否则会出现为“遥控开闸”数据的情况
                if (model?.data_status?.ToLower() == ZcType.WeightWithTare.Key.ToLower())
                {
                    // Records with other statuses return here without any state change. A net
                    // weight that is not above zero marks the record DataInvalid.
                    if (model?.net_weight > 0)
                    {
                        GateData data = ToGateData(model);
                        if (data != null)
                        {
                            TraceLog(
                                $"待上传{sn},集装箱数量{data.containerInfoList?.Count()},图片数量{data.imageList?.Count()},集装箱图片数量{data.containerInfoList?.Sum(q => q.imageList?.Count ?? 0)},视频数量{data.videoList?.Count()}");
                            // A null payload, returned when ToGateData fails, leaves the record's
                            // state unchanged.
                            UploadGateData(sn, data);
                        }
                    }
                    else
                    {
                        //称重数据如果净重小于等于0，则不上传
                        SetZcUploadState(sn, ThirdUploadState.DataInvalid);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("上传过磅记录错误:" + sn + ",error:" + ex.Message);
            }
        }

        private void UploadGateData(string b, GateData data)
        {
            if (data != null)
            {
                if (IsConfigOk())
                {
                    string url = string.Concat(ApiDomain.Trim('/'), ApiGateData);
                    var str = data.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                    string re = PostApi(url, str);
                    // LogData overwrites the base64 fields of data in place, so it must run after
                    // the payload has been serialized and posted. The trace on the next line then
                    // logs only the lengths.
                    LogData(data);
                    TraceLog($"{url}{Environment.NewLine}data:{(data != null ? data.SerializeObject(false, "yyyy-MM-dd HH:mm:ss") : null)}{Environment.NewLine}{re}");
                    var obj = re.DeserializeObject<Response>(false);
                    // Three outcomes: code 200 marks the record Success, any other code marks it
                    // NoAnswer, and an unparseable or empty reply resets it to None to wait for
                    // retransmission.
                    if (obj != null)
                    {
                        if (obj.code == 200)
                        {
                            TraceLog($"{b}上传成功");
                            SetZcUploadState(b, ThirdUploadState.Success);
                        }
                        else
                        {
                            TraceLog(b + "上传失败");
                            SetZcUploadState(b, ThirdUploadState.NoAnswer);
                        }
                    }
                    else
                    {
                        TraceLog($"{b}上传异常，等待重传");
                        SetZcUploadState(b, ThirdUploadState.None);
                    }
                }
                else
                {
                    TraceLog("参数配置不正确或者不完整，请检查配置");
                }
            }
        }

        /// <summary>
        /// 上传心跳
        /// </summary>
        private void UploadHeartBeat()
        {
            try
            {
                // Default 300 seconds. The timestamp is updated before the configuration check, so
                // a misconfigured gate also waits a full interval before trying again.
                if ((DateTime.Now - _heartBeatTime).TotalSeconds > HeartBeatInterval)
                {
                    _heartBeatTime = DateTime.Now;
                    if (IsConfigOk())
                    {
                        // The heartbeat is double wrapped: the HeartBeatData JSON is
                        // base64-encoded with Encoding and sent as the data field of a HeartBeat
                        // JSON object.
                        var str = new HeartBeatData { gateCode = GateCode }.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        var base64 = str.ToBase64(Encoding);
                        str = new HeartBeat { data = base64 }.SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        var url = ApiDomain.Trim('/') + ApiHeartBeat;
                        var re = PostApi(url, str);
                        if ((DateTime.Now - _heartBeatTime).TotalMinutes > 30)
                        {
                            TraceLog($"{url}{Environment.NewLine}data:{str}{Environment.NewLine}{re}");
                        }

                        var obj = re?.DeserializeObject<Response>(false);
                        if (obj?.code == 200)
                        {
                            TraceLog("心跳正常");
                        }
                        else
                        {
                            TraceLog("心跳异常");
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorLog("上传心跳错误: " + err.Message);
            }
        }

        /// <summary>
        /// 检查参数配置
        /// </summary>
        /// <returns></returns>
        private new bool IsConfigOk()
        {
            // The checks run in order and stop at the first missing value, so only one problem is
            // logged per call. The new modifier hides the base class's IsConfigOk.
            var result = true;
            if (string.IsNullOrWhiteSpace(ApiDomain))
            {
                result = false;
                TraceLog("接口地址为空");
            }
            else if (string.IsNullOrWhiteSpace(ApiToken))
            {
                result = false;
                TraceLog("Token为空");
            }
            else if (string.IsNullOrWhiteSpace(GateCode))
            {
                result = false;
                TraceLog("道口编码为空");
            }

            return result;
        }

        private string PostApi(string url, string postData)
        {
            var heads = new Dictionary<string, string>();
            // The token is sent as the whole Authorization value, with no scheme prefix added.
            heads["Authorization"] = ApiToken;
            return HttpHelper.PostText(url,
                postData,
                "application/json",
                heads);
        }


        /// <summary>
        /// Returns null when building fails. Any exception is logged here and does not propagate to
        /// the caller.
        /// </summary>
        private GateData ToGateData(weight_informationEntity model)
        {
            GateData result = null;
            try
            {
                var dateTime = model.weighing_time.ToDateTime();
                if (model != null)
                {
                    result = new GateData();
                    // GetContainers is defined in another part of this partial class.
                    var containers = GetContainers(model);
                    if (containers?.Count > 0)
                    {
                        result.containerInfoList.AddRange(containers);
                    }

                    // weightingSerial combines the raw gate code with the millisecond timestamp of
                    // the weighing time. licensePlate and gateCode are base64-encoded with
                    // Encoding. containerNum is 1 only when containers is null; an empty list
                    // gives 0.
                    result.gateDetection = new GateDetection
                    {
                        weightingSerial = $"{GateCode}{dateTime.ToMillisecondTimestamp()}",
                        licensePlate = model.car_number.ToBase64(Encoding),
                        axleNum = model.memo2.MatchBeginInt(),
                        vehicleWeight = model.tare_weight.Value,
                        totalWeight = model.gross_weight.Value,
                        gateCode = GateCode.ToBase64(Encoding),
                        gateWay = 2,
                        gateTime = model.weighing_time,
                        containerNum = containers?.Count() ?? 1
                    };

                    // Only .jpg files for this serial are used as images.
                    var files = PictureManager.GetFileListBySerial(model.serial_number, Options.PicturePath).Where(p =>
                        p.EndsWith(".jpg"));
                    // Only the first file that matches becomes the single QRJD image.
                    var groundSensor = files.FirstOrDefault(f => f.ContainsAny(".qrjd1.", "qrjd1"));
                    if (groundSensor != null)
                    {
                        result.imageList.Add(new ImageInfo
                        {
                            imageType = "QRJD",
                            imageBase64 = Weighing.KDImage.DecodeToBase64(groundSensor)
                        });
                    }

                    var cameras = files.Where(a => a.ContainsAny(PictureManager.FromMid, "mid_1.", ".mid."));
                    const int MaxCameras = 2;
                    // Example: with three matching camera files, only the first two are sent as
                    // SKT images; with none, no SKT image is added.
                    var takeCount = Math.Min(MaxCameras, cameras.Count());
                    if (takeCount > 0)
                    {
                        cameras = cameras.Take(takeCount);
                        foreach (var cameraPath in cameras)
                        {
                            result.imageList.Add(new ImageInfo
                            {
                                imageType = "SKT",
                                imageBase64 = Weighing.KDImage.DecodeToBase64(cameraPath)
                            });
                        }
                    }

                    TraceLog($"待上传{model.serial_number}，图片数量{result.imageList?.Count() ?? 0}");

                    //视频
                    var videos = PictureManager.GetFileListBySerial(model.serial_number, Options.VideoPath);
                    if (videos != null && videos.Count() > 0)
                    {
                        TraceLog($"获取到{model.serial_number}视频数量 {videos?.Count()}");
                        // Every video gets the same window, from the weighing time to 30 seconds
                        // after it, whatever the file's actual length.
                        var tareMilliSeconds =
                            model.weighing_time.ToDateTime();
                        var sourceMilliSeconds = tareMilliSeconds.AddSeconds(30);
                        foreach (var path in videos)
                        {
                            var base64 = FileToBase64(path);
                            // Files that are missing or cannot be read return null and are left
                            // out of the payload.
                            if (base64?.Length > 0)
                            {
                                var video = new VideoInfo
                                {
                                    videoStartTime = tareMilliSeconds.ToString("yyyy-MM-dd HH:mm:ss"),
                                    videoEndTime = sourceMilliSeconds.ToString("yyyy-MM-dd HH:mm:ss"),
                                    videoBase64 = base64
                                };
                                result.videoList.Add(video);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("获取集装箱录入数据发生错误:" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns null for a blank path, a missing file or a read error. Errors are logged, not
        /// thrown.
        /// </summary>
        private string FileToBase64(string path)
        {
            string result = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                {
                    result = Convert.ToBase64String(File.ReadAllBytes(path));
                }
            }
            catch (Exception ex)
            {
                ErrorLog("文件转Base64错误:" + path + ",error:" + ex.Message);
            }

            return result;
        }

        private void ClearZcState()
        {
            // Throttles the reset to one call per five minutes, even though OnTimer calls it on
            // every tick.
            if ((DateTime.Now - _lastClearZcSourceTime).TotalMinutes > 5)
            {
                _lastClearZcSourceTime = DateTime.Now;
                dal.ResetErrorZcUploadState();
            }
        }

        #endregion

        /// <summary>
        /// Replaces each base64 field with a length marker. Example: a 1024-character image becomes
        /// "[image_base64_len:1024]". Callers must not reuse data for uploading after this call.
        /// </summary>
        private void LogData(GateData data)
        {
            if (data != null)
            {
                try
                {
                    for (var i = 0; i < data.imageList.Count; i++)
                    {
                        data.imageList[i].imageBase64 = $"[image_base64_len:{data.imageList[i].imageBase64?.Length ?? 0}]";
                    }

                    for (var i = 0; i < data.videoList.Count; i++)
                    {
                        data.videoList[i].videoBase64 = $"[image_base64_len:{data.videoList[i].videoBase64?.Length ?? 0}]";
                    }

                    for (var i = 0; i < data.containerInfoList.Count; i++)
                    {
                        for (var k = 0; k < data.containerInfoList[i].imageList.Count; k++)
                        {
                            data.containerInfoList[i].imageList[k].imageBase64
                                = $"[image_base64_len:{data.containerInfoList[i].imageList[k].imageBase64?.Length ?? 0}]";
                        }
                    }
                }
                catch (Exception err)
                {
                    ErrorLog("Trace Data:" + err.Message);
                }
            }
        }
    }
}

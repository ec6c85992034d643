/*
 * Pushes saved weighing tickets to an external HTTP platform and records each outcome on the
 * ticket. ProcessAfterSaving runs UploadWeight on a background task after a save, while ReUpload
 * resets old failures and retries a batch of pending serials in sequence. UploadWeight sends a
 * first record and, for tickets with a tare weight, a second one. Each send builds a WeightModel
 * (ticket number from GetNo, photo URLs from GetPicture), posts it as JSON and stores the
 * resulting state. All callers share the single Instance, its settings and the reset timestamp
 * guarded by _lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
namespace Customize.garlaro
{
    /// <summary>
    /// 称重数据上传平台对接
    /// </summary>
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377F312", "长安政数局物联")]
    [WebApi("api/sys")]
    public class ZhengShuJu : CustomizerBase
    {
        /// <summary>
        /// 最近一次失败重置时间
        /// </summary>
        public DateTime _lastFailureResetTime;

        /// <summary>
        /// Ticket reads, pending-serial queries and failure resets all go through this shared
        /// store.
        /// </summary>
        private readonly weight_informationBLL weightInformationBll = weight_informationBLL.Instance;

        /// <summary>
        /// 上传域名
        /// </summary>
        [Option("CAIoTDomain")]
        public string ApiDomain
        {
            // Slashes are trimmed at both ends, on set and again on get, so a value "host/" is
            // stored and read as "host".
            get { return apiDomain?.Trim('/'); }
            set { apiDomain = value?.Trim('/'); }
        }

        /// <summary>
        /// 称重数据上传路径
        /// </summary>
        [Option("CAIoTApiUploadWeight")]
        public string ApiUploadWeight
        {
            get { return apiUploadWeight; }
            set { apiUploadWeight = value; }
        }

        /// <summary>
        /// 图片地址前缀
        /// </summary>
        [Option("CAIoTPicturePathPrefix")]
        public string PicturePathPrefix
        {
            get { return picturePathPrefix; }
            set { picturePathPrefix = value; }
        }

        private ZhengShuJu()
        {

        }

        /// <summary>
        /// 线程锁
        /// </summary>
        public static readonly object _lock = new object();

        /// <summary>
        /// 单例实现
        /// </summary>
        public static readonly ZhengShuJu Instance = new ZhengShuJu();

        /// <summary>
        /// 上传域名
        /// </summary>
        private string apiDomain = "https://device.parking-platform.example";

        /// <summary>
        /// 称重数据上传路径
        /// </summary>
        private string apiUploadWeight = "/api/external/client/upload";

        /// <summary>
        /// 图片地址前缀
        /// </summary>
        private string picturePathPrefix = "http://will_be_replaced.com/api/media";
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            // The save returns null at once and the task is not awaited; UploadWeight catches its
            // own exceptions, so none escape the task.
            Task.Run(() =>
            {
                UploadWeight(sn);
            });
            return null;
        }

        /// <summary>
        /// 重传
        /// </summary>
        public override void ReUpload()
        {
            try
            {
                // Called on every ReUpload, but ResetFailureState only touches the database once
                // per 300 seconds.
                ResetFailureState();
                var reuploadList = weightInformationBll.GetZcUploadSerialNumbers(100, true);
                // The count stays null when the list is null, and null > 0 is false, so a null or
                // empty result uploads nothing.
                var reuploadCount = reuploadList?.Count();
                if (reuploadCount > 0)
                {
                    TraceLog($"主动上传模式-扫描到{reuploadCount}个上传计划任务");
                    foreach (var reupload in reuploadList)
                    {
                        // Uploads run one after another on the calling thread; UploadWeight logs
                        // and swallows its own errors, so one failing ticket does not stop the
                        // rest.
                        UploadWeight(reupload);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("主动上传任务失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        public void UploadWeight(string sn)
        {
            // A null model makes the tare comparison false, so at most the first send is tried.
            try
            {
                //获取单据信息
                var model = weightInformationBll.GetModelByNo(sn);

                //判断是单次称重还是循环称重的二次称重，二次称重需要推送两次
                bool isTwoWeighing = model?.tare_weight > 0;

                //第一次推送
                bool firstSent = UploadSingleData(model, false);

                //第二次推送
                if (isTwoWeighing && firstSent)
                {
                    // A ticket with a tare weight is sent a second time, this time with the full
                    // gross, tare and net weights, once the first send is accepted, so its success
                    // cannot hide a failed first send.
                    UploadSingleData(model, true);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"上传磅单[{sn}]数据失败：{ex}");
            }
        }

        /// <summary>
        /// 上传单条数据
        /// </summary>
        ///<param name="second">是否是二次推送</param>
        private bool UploadSingleData(weight_informationEntity model, bool second)
        {
            string serialNumber = model?.serial_number;
            try
            {
                WeightModel uploadModel = CreateUploadModel(model, second);

                // Plain concatenation: the domain getter drops any trailing slash, and the default
                // path starts with one.
                string uploadUrl = ApiDomain + ApiUploadWeight;

                string jsonBody = uploadModel.SerializeObject(datetimeFormat: "yyyy-MM-dd HH:mm:ss");
                string actualResult = HttpHelper.PostText(uploadUrl, jsonBody);

                TraceLog($"{uploadUrl}\r\n{jsonBody}\r\n{actualResult}");
                var result = actualResult.DeserializeObject<UploadResponse>();
                // Both the first and the second send write the same ticket's state; the second is
                // sent only after the first succeeded, so its result is the one that remains.
                SetZcUploadState(serialNumber, result, second);
                // Only code 200 counts as sent; a null response or any other code returns false,
                // which suppresses the second send in UploadWeight.
                return result?.code == 200;
            }
            catch (Exception ex)
            {
                ErrorLog($"上传[{serialNumber}]数据失败:{ex}");
                // When anything above throws, no upload state is written for the ticket; the
                // failure is only logged.
                return false;
            }
        }

        /// <summary>
        /// 设置单据状态
        /// </summary>
        private void SetZcUploadState(string sn, UploadResponse result, bool isTwiceUpload)
        {
            string tmpType = isTwiceUpload ? "二次推送" : "一次推送";
            // Each outcome maps to its own ThirdUploadState value: a response that did not
            // deserialize gives 2, code 200 gives 1 and any other code gives 3. tmpType only marks
            // in the log which send it was.
            if (result == null)
            {
                TraceLog(sn + $":{tmpType}失败,平台返回类型错误进入3次重试");
                SetZcUploadState(sn, (ThirdUploadState)2);
                return;
            }
            else if (result?.code == 200)
            {
                TraceLog(sn + $":{tmpType}成功:" + result?.msg);
                SetZcUploadState(sn, (ThirdUploadState)1);
                return;
            }
            else
            {
                TraceLog(sn + $":{tmpType}失败重新上传：" + result?.msg);
                SetZcUploadState(sn, (ThirdUploadState)3);
            }
        }

        /// <summary>
        /// 重设失败的状态
        /// </summary>
        private void ResetFailureState()
        {
            lock (_lock)
            {
                // _lastFailureResetTime starts at DateTime's default, so the first call always
                // resets. Later calls reset only after more than 300 seconds, even when nothing
                // was reset last time. The lock stops concurrent callers from resetting twice in
                // one window.
                if ((DateTime.Now - _lastFailureResetTime).TotalSeconds > 300)
                {
                    var affectrows = weightInformationBll.ResetErrorZcUploadState();
                    if (affectrows > 0)
                        TraceLog($"重置失败状态的数量:{affectrows}");
                    _lastFailureResetTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Serials longer than 13 characters keep their first 8 and last 5, then "-01" or "-02"
        /// marks the first or second send. For example, "ABCDEFGHIJKLMNOP" becomes
        /// "ABCDEFGHLMNOP-02" on the second send, and a null serial yields just "-01" or "-02".
        /// </summary>
        private string GetNo(string oldNo, bool secondTime)
        {
            if (oldNo?.Length > 13)
                oldNo = oldNo.Substring(0, 8) + oldNo.Substring(oldNo.Length - 5);
            int time = secondTime ? 2 : 1;//1:标识一次称重，2:标识二次称重

            oldNo = $"{oldNo}-0{time}";
            return oldNo;
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        void GetPicture(string serialNumber, WeightModel data, bool secondTime)
        {
            if (!string.IsNullOrWhiteSpace(serialNumber) && data != null)
            {
                try
                {
                    string path = PicturePathPrefix;
                    if (!string.IsNullOrWhiteSpace(path) && path.Last() != '/')
                    {
                        path += "/";
                    }

                    // Folder segments are the serial's first 4, 6 and 8 characters, so
                    // "ABCDEFGH01" gives "/ABCD/ABCDEF/ABCDEFGH". A serial shorter than 8
                    // characters throws here, and the catch leaves every photo field empty.
                    path += serialNumber.Substring(0, 4) + "/" + serialNumber.Substring(0, 6) + "/" + serialNumber.Substring(0, 8);//2024/05/17

                    var pathList = PictureManager.GetFileListBySerial(serialNumber, Options.PicturePath);
                    // Only paths containing "Key_" qualify. The second send prefers "2_" files but
                    // falls back to all key files when there are none, while the first send keeps
                    // only "1_" files.
                    pathList = pathList.Where(m => m.Contains("Key_"));
                    if (secondTime)
                    {
                        if (pathList.Any(m => m.Contains("2_")))
                            pathList = pathList.Where(m => m.Contains("2_"));
                    }
                    else
                    {
                        pathList = pathList.Where(m => m.Contains("1_"));
                    }


                    //车牌图片
                    var oneFile = pathList.FirstOrDefault(m => m.Contains("_" + (int)PictureTag.Plate));
                    // Each photo takes the first path containing "_" plus the tag number, and only
                    // its file name is appended to the remote folder path; a tag with no match
                    // leaves its field empty.
                    if (!string.IsNullOrWhiteSpace(oneFile))
                    {
                        string tmpPath = Path.GetFileName(oneFile);
                        data.photo_lorry_number = path + "/" + tmpPath;
                    }

                    //前方图片
                    oneFile = pathList.FirstOrDefault(m => m.Contains("_" + (int)PictureTag.Front));
                    if (!string.IsNullOrWhiteSpace(oneFile))
                    {
                        string tmpPath = Path.GetFileName(oneFile);
                        data.photo_front = path + "/" + tmpPath;
                    }

                    //后方图片
                    oneFile = pathList.FirstOrDefault(m => m.Contains("_" + (int)PictureTag.Back));
                    if (!string.IsNullOrWhiteSpace(oneFile))
                    {
                        string tmpPath = Path.GetFileName(oneFile);
                        data.photo_behind = path + "/" + tmpPath;
                    }

                    //正面图片
                    oneFile = pathList.FirstOrDefault(m => m.Contains("_" + (int)PictureTag.Default));
                    if (!string.IsNullOrWhiteSpace(oneFile))
                    {
                        string tmpPath = Path.GetFileName(oneFile);
                        data.photo_goods = path + "/" + tmpPath;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog($"获取图片发生异常:{ex}");
                }
            }
        }

        /// <summary>
        /// 创建上传模型
        /// </summary>
        /// <param name="model"></param>
        /// <param name="second">是否是二次上传</param>
        private WeightModel CreateUploadModel(weight_informationEntity model, bool second)
        {
            WeightModel result = default;
            string sn = model?.serial_number;
            try
            {
                if (model != null)
                {
                    // If building throws, for instance on a serial shorter than 5 characters in
                    // client_ticket_id, result is still null when returned.
                    result = new WeightModel()
                    {
                        lorry_number = model.car_number,
                        id = 71557,
                        station_name = this.Options.StationName,
                        station_id = this.Options.stationid,
                        ticket_sn = GetNo(model.serial_number, second),
                        client_ticket_id = $"{sn.Substring(sn.Length - 5).ToInt32()}",
                        add_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        upload_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    };

                    if (second)
                    {
                        // The second send carries gross, tare and net weights, timed by the second
                        // weighing or, failing that, the general weighing time.
                        result.rough_weight = model.gross_weight;
                        result.tare_weight = model.tare_weight;
                        result.net_weight = model.net_weight;
                        result.rough_time = model.second_weighing_time ?? model.weighing_time;
                    }
                    else
                    {
                        // On the first send, rough and net weight are 0 and tare_weight carries
                        // model.gross_weight, because second is false in this branch. The time is
                        // the first weighing time, or the general one when that is null.
                        result.rough_weight = 0;
                        result.net_weight = 0;
                        result.tare_weight = second ? model.tare_weight : model.gross_weight;
                        result.rough_time = model.first_weighing_time ?? model.weighing_time;
                    }
                    //上传图片
                    GetPicture(sn, result, second);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"值变号{sn},上传模型转换发生异常" + ex.Message);
            }
            return result;
        }
    }
}

/*
 * Pushes weighing tickets as JSON to a remote weight API and records the outcome per ticket. After
 * each save, ProcessAfterSaving runs UploadWeight(sn) on a background task. ReUpload first resets
 * failed states at most once every five minutes, then resends pending serial numbers.
 * UploadWeight(sn) loads the ticket and posts a queue record, followed by a second-weighing record
 * when there is a tare weight. Each post builds a WeightModel through CreateWeightModel, Detach
 * and AttachPhotoFiles, and UpdateWeighingDB stores Success, Rejected or NoAnswer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.DrasaZa
{
    /// <summary>
    ///     政数局 数据推送
    /// </summary>
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377F312", "示例政数局物联")]
    [WebApi("api/sys")]
    public class ZhengShuJu : CustomizerBase
    {
        /// <summary>
        /// Starts at DateTime.MinValue, so the first ReUpload call always resets failed states.
        /// </summary>
        public DateTime _lastFailureResetTime;
        readonly weight_informationBLL _weightInformationBll = weight_informationBLL.Instance;
        string _apiDomain = "http://cabgdb.evrilix.com";

        /// <summary>
        /// Private, so no code outside the class creates instances directly; callers use Instance.
        /// </summary>
        private ZhengShuJu()
        {
           
        }

        public static readonly object _lock = new object();

        public static ZhengShuJu Instance => Singleton<ZhengShuJu>.Instance;


        /// <summary>
        /// 政数局推送接口域名
        /// </summary>
        [Option("CAIoTDomain")]
        public string ApiDomain
        {
            // A domain ending in '/' loses that slash, so appending the upload path, which starts
            // with '/', leaves exactly one slash between them.
            get { return _apiDomain?.Trim('/'); }
            set { _apiDomain = value?.Trim('/'); }
        }


        /// <summary>
        /// 政数局推送  车辆数据接口
        /// </summary>
        [Option("CAIoTApiUploadWeight")]
        public string ApiUploadWeight { get; set; } = "/api/sys/AddWeightInfo";


        /// <summary>
        /// 图片前缀
        /// </summary>
        [Option("CAIoTPicturePathPrefix")]
        public string PicturePathPrefix { get; set; } = "http://cabgdb.evrilix.com/static/upload";

       
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            // The post runs off the saving thread and the method returns null at once, so the save
            // does not wait on the network; UploadWeight catches its own exceptions.
            Task.Run(() =>
            {
                UploadWeight(sn);
            });
            return null;
        }

        public override void ReUpload()
        {
            try
            {
                // Called before the query, so any states it resets are already written when the
                // pending list is read.
                RetryErrorWhenInterval();

                // 取需重传数据
                var list = _weightInformationBll.GetZcUploadSerialNumbers(100, true, false);

                if (list?.Count() > 0)
                {
                    TraceLog($"需重新上传 {list.Count()} 条记录，重传顺序【1->(第三方+第二次)->(第三方+第一次)】");

                    foreach (var sn in list)
                    {
                        UploadWeight(sn);
                    }
                }
            } catch (Exception ex) {
                ErrorLog("定时器上传过磅信息异常：" + ex.Message);
            }
           
        }

        /// <summary>
        /// 上传过车数据
        /// </summary>
        /// 
        /// <param name="sn">过磅单号</param>
        public void UploadWeight(string sn)
        {
            try {
                weight_informationEntity model = _weightInformationBll.GetModelByNo(sn);
                
                // A ticket with a tare weight is sent twice: first the queue record, then the
                // second-weighing record, which waits until the queue record is accepted so its
                // success cannot hide a failed queue record; a null model still goes through the
                // first call, which logs and sends nothing useful.
                bool uploadAgain = model != null && model.tare_weight > 0;
                bool queued = UploadWeight(model, uploadAgain: false); //过排队
                if (uploadAgain && queued)
                    UploadWeight(model, uploadAgain: true);
            }catch(Exception ex) {
                ErrorLog($"上传过磅信息异常：过磅单号[{sn}]  {ex}");
                return;
            } 
        }
        /// <summary>
        /// 上传过车数据
        /// </summary>
        /// <param name="model">过车记录model</param>
        /// <param name="uploadAgain">是否二次出站</param>
        bool UploadWeight(weight_informationEntity model, bool uploadAgain)
        {
            // Read before the try so the catch can name the ticket; it is null when the model is
            // null.
            string sn = model?.serial_number;
            try {
                
                // May be null when the entity is null or when building it failed before the model
                // was created.
                WeightModel uploadModel = CreateWeightModel(model, uploadAgain);  //传数数据
                string url = ApiDomain + ApiUploadWeight;
                string content = uploadModel.SerializeObject();

                string rp = HttpHelper.PostText(url, content, HttpContentType.app_json);

                TraceLog(url + $"\r\n--POST-BODY--\r\n{content}\r\n--RESPONSE--\r\n{rp}");

                UploadResponse response = JsonExt.DeserializeObject<UploadResponse>(rp);
                // Both calls for one ticket write to the same serial number, so the second call's
                // state replaces the first.
                UpdateWeighingDB(sn, response, uploadAgain);
                // Only code 200 counts as accepted; the success flag in the reply is not read.
                return response?.code == 200;
            } catch (Exception ex) {
                ErrorLog($"上传过磅单号[{sn}] " +(uploadAgain ? "再次出站信息" : "过排队信息") + ex);
                return false;
            }
        }

        /// <summary>
        /// Maps a reply to a stored state: a null reply gives NoAnswer, code 200 gives Success and
        /// any other code gives Rejected. Each case is also traced with its msg.
        /// </summary>
        void UpdateWeighingDB(string sn, UploadResponse response, bool uploadAgain)
        {
            string action = uploadAgain ? "再次出站" : "过排队";

            if (response == null)
            {
                TraceLog($"{sn}{action}的政数结果返回：null");

                SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                return;
            }
            if (response?.code == 200 )
            {
                TraceLog($"{sn}{action}的政数结果返回：成功 {response?.msg}");
                SetZcUploadState(sn, ThirdUploadState.Success);

            }
            else
            {
                TraceLog($"{sn}{action}的政数结果返回：失败 {response?.msg}");
                SetZcUploadState(sn, ThirdUploadState.Rejected);
            }
        }



        void RetryErrorWhenInterval()
        {
            // 300 seconds is five minutes. With the last reset at 10:00:00, a call at 10:04:59
            // does nothing and a call at 10:05:01 resets.
            if ((DateTime.Now - _lastFailureResetTime).TotalSeconds > 300)
            {
                int res = _weightInformationBll.ResetErrorZcUploadState();
                if (res > 0)
                {
                    TraceLog($"重置政数失败过车数据的上传状态，本次更新数量 {res} 条");
                }
                // Stamped even when nothing was reset, so the next attempt waits another full
                // interval.
                _lastFailureResetTime = DateTime.Now;
            }
        }


        /// <summary>
        /// Serial numbers longer than 13 characters keep their first 8 and last 5, then _1 or _2
        /// marks the first or second weighing. For example, "202305201234500012" becomes
        /// "2023052000012_2" for a second weighing. A 13-character number is only suffixed, and a
        /// null one becomes "_1" or "_2".
        /// </summary>
        string Detach(string sn, bool isSecondWeighing)
        {
            if (sn?.Length > 13)
                sn = sn.Substring(0, 8) + sn.Substring(sn.Length - 5);  //sn只保留前8位和最后5位
            int n = isSecondWeighing ? 2 : 1;
            sn = $"{sn}_{n}"; //一次过磅和两次过磅ID都是一样的，所以在原来的基础上+_n

            return sn;
        }

        /// <summary>
        /// 获取照片文件并设置图片地址
        /// </summary>
        /// <param name="sn"></param>
        void AttachPhotoFiles(string sn, WeightModel upMdl, bool isSecondWeighing)
        {
            // A blank serial number or a null model leaves every photo address at its empty
            // default.
            if (!string.IsNullOrWhiteSpace(sn) && upMdl != null)
            {
                try {
                    IEnumerable<string> photoFiles;

                    // ---------------------------照片地址-----------------------------
                    string remotePath = PicturePathPrefix;
                    // Adds a trailing slash unless the prefix is blank or already ends in one.
                    if (!string.IsNullOrWhiteSpace(remotePath) &&
                        remotePath.LastOrDefault() != '/')
                    {
                        remotePath += "/";
                    }

                    // Folders by year, month and day taken from the first 8 characters, so
                    // "20230520..." gives prefix/2023/202305/20230520. A serial number shorter
                    // than 8 characters throws, the exception is logged below and no photo is set.
                    string date_path = remotePath +
                                       sn.Substring(0, 4) + "/" +
                                       sn.Substring(0, 6) + "/" +
                                       sn.Substring(0, 8); //客户要求服务器上以年月日分类存图片
                    photoFiles = PictureManager.GetFileListBySerial(sn, Options.PicturePath);
                    photoFiles = photoFiles.Where(t => t != null); //需满足图片类别
                    // A second weighing prefers files ending in _2.jpg and falls back to all files
                    // when there are none; a first weighing drops every _2.jpg file.
                    if (isSecondWeighing) //过车
                    {
                        if (photoFiles.Any(c => c.EndsWith("_2.jpg")))
                        {
                            photoFiles = photoFiles.Where(path => path.EndsWith("_2.jpg"));
                        }
                    }
                    else
                    {
                        photoFiles = photoFiles.Where(c => !c.EndsWith("_2.jpg")); //过排队
                    }


                    // 通过前置摄像头拍照
                    string photoPath = photoFiles.FirstOrDefault(t => t.Contains($"CAM_01"));
                    // The first file whose path contains the camera tag wins; the same rule
                    // applies to the three lookups below.
                    if (!string.IsNullOrWhiteSpace(photoPath))
                    {
                        // Only the file name is kept; date_path takes the place of the local
                        // folder.
                        string photoName = Path.GetFileName(photoPath);

                        upMdl.photo_lorry_number = date_path + "/" + photoName;
                    }

                    // 过磅单-车上磅 （称重单前置图片，前置磅室雨篷的图片）
                    photoPath = photoFiles.FirstOrDefault(t => t.Contains($"CAM_11"));
                    if (!string.IsNullOrWhiteSpace(photoPath))
                    {
                        string filename = Path.GetFileName(photoPath);
                        upMdl.photo_front = date_path + "/" + filename;
                    }

                    // 过磅单-车下磅
                    photoPath = photoFiles.FirstOrDefault(t => t.Contains($"CAM_12"));
                    if (!string.IsNullOrWhiteSpace(photoPath))
                    {
                        string filename = Path.GetFileName(photoPath);
                        upMdl.photo_behind = date_path + "/" + filename;
                    }

                    // 皮重抓拍照
                    photoPath = photoFiles.FirstOrDefault(t => t.Contains($"CAM_09"));
                    if (!string.IsNullOrWhiteSpace(photoPath))
                    {
                        string filename = Path.GetFileName(photoPath);
                        upMdl.photo_goods = date_path + "/" + filename;
                    }

                } catch (Exception ex) {
                    // The error is logged and any photo addresses not yet set stay empty, while
                    // the upload still goes ahead.
                    ErrorLog($"读取并上传照片异常：{ex}");
                }
            }
        }

        /// <summary>
        /// Returns null for a null entity. If a step throws, the exception is logged and the model
        /// is returned with the fields set so far.
        /// </summary>
        WeightModel CreateWeightModel(weight_informationEntity weightEntity, bool isSecondWeighing)
        {
            WeightModel upMdl = null;
            string sn = weightEntity?.serial_number;
            try {
                if (weightEntity != null)//模板赋值
                {
                    upMdl = new WeightModel();

                    upMdl.lorry_number = weightEntity.car_number;
                    upMdl.id = 71557;
                    upMdl.station_name = Options.StationName; 
                    upMdl.station_id = Options.stationid;


                    upMdl.ticket_sn = Detach(weightEntity.serial_number, isSecondWeighing);//本磅单号
                    // The last five characters of the serial number are converted to a number and
                    // back, so "00012" becomes "12"; a serial number shorter than five characters
                    // throws.
                    upMdl.client_ticket_id = weightEntity.serial_number.Substring(weightEntity.serial_number.Length - 5).ToInt32().ToString(); 

                    upMdl.add_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    upMdl.upload_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    //二次过磅，需要上传一次过磅信息
                    if (isSecondWeighing)
                    {
                        upMdl.rough_weight = weightEntity.gross_weight;
                        upMdl.tare_weight = weightEntity.tare_weight;
                        upMdl.net_weight = weightEntity.net_weight;
                        upMdl.rough_time = weightEntity.first_weighing_time ?? weightEntity.weighing_time; //未第二次过磅之前,以上磅时间为准

                    }
                    else
                    {
                        // A first weighing reports the gross weight as tare, with gross and net
                        // set to zero. A stored gross of 35.2 goes out as tare 35.2, rough 0 and
                        // net 0.
                        upMdl.rough_weight = 0;
                        upMdl.net_weight = 0;
                        upMdl.tare_weight = (isSecondWeighing) ? weightEntity.tare_weight : weightEntity.gross_weight;
                        upMdl.rough_time = weightEntity.gross_weight_time;
                        // This assignment is the one kept: second_weighing_time, or weighing_time
                        // when that is null.
                        upMdl.rough_time = weightEntity.second_weighing_time ?? weightEntity.weighing_time;
                    }

                    // Passes the full serial number rather than ticket_sn, so the photo lookup and
                    // folders use the whole number.
                    AttachPhotoFiles(sn, upMdl, isSecondWeighing);
                }
            } catch (Exception ex) {
                ErrorLog("获取过磅单" +sn + $"的推送结构失败\r\n--EX--{ex.Message}");
            }

            return upMdl;
        }
    }
}

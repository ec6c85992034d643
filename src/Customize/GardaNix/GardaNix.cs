/*
 * Sends weighing records to a remote HTTP API and records the result of each upload in the local
 * database. ReUpload first runs CheckBLLRunCorrectly, which resets stuck records at most once
 * every ten minutes, then fetches pending serial numbers and passes each one to
 * UploadOverloadData. UploadOverloadData loads the record and posts it through GetDataUpload, then
 * sets the status to 1 on success or 2 on failure; on success it also posts up to two jpeg
 * pictures and, if flagged, the record's videos. GetDataUpload stores the illegalCode from the
 * response in the static _illegalCode, and the picture and video requests send that value, so a
 * record's media must be posted after its own data post and before any other. The nested classes
 * are the JSON request and response bodies.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;


namespace Customize.GardaNix
{
    [CustomizeKeyAttribute("51C47C90-FA5B-4115-A79E-2C4A6C3765F0", "示例客户")]
    public class GardaNix : CustomizerBase
    {
        /// <summary>
        /// 获取单例对象
        /// </summary>
        static GardaNix instance = new GardaNix();
        private readonly weight_informationBLL bll = weight_informationBLL.Instance;
        /// <summary>
        /// The singleton is created when the class is first used. The constructor is public, so
        /// other instances can exist; each has its own lastResetDateTime, but all share the static
        /// _illegalCode.
        /// </summary>
        public static GardaNix Instance { get { return instance; } }

        public GardaNix()
        {
            // The inherited ReuploadEnable flag is switched on for every instance, including the
            // singleton.
            base.ReuploadEnable = true;
        }

        /// <summary>
        /// Starts at construction time, so the first reset in CheckBLLRunCorrectly happens no
        /// sooner than ten minutes after the instance is created, not on the first ReUpload call.
        /// </summary>
        private DateTime lastResetDateTime = DateTime.Now;

        #region 配置项

        /// <summary>
        /// Each request URL is this domain followed directly by one of the paths below, which begin
        /// with "/", so a domain ending in "/" would produce a double slash.
        /// </summary>
        private string _apiDomain = "http://203.0.113.10:8181"; //API地址域名
        [OptionAttribute("LFApiDomain")]
        public string ApiDomain
        {
            get { return _apiDomain; }
            set { _apiDomain = value; }
        }

        private string _apiDataUpload = "/sac/apis/civ/global/overload"; //过车数据上传接口
        [OptionAttribute("LFApiDataUpload")]
        public string ApiDataUpload
        {
            get { return _apiDataUpload; }
            set { _apiDataUpload = value; }
        }

        private string _apiPicUpload = "/sac/apis/civ/global/overload_pic"; //图片上传接口
        [OptionAttribute("LFApiPicUpload")]
        public string ApiPicUpload
        {
            get { return _apiPicUpload; }
            set { _apiPicUpload = value; }
        }

        private string _apiVideoUpload = "/sac/apis/civ/global/overload_video"; //视频上传接口
        [OptionAttribute("LFApiVideoUpload")]
        public string ApiVideoUpload
        {
            get { return _apiVideoUpload; }
            set { _apiVideoUpload = value; }
        }

        /// <summary>
        /// Sent in the body of every data, picture and video request, and masked in the data
        /// request log.
        /// </summary>
        private string _token = "YOUR_API_TOKEN"; //token
        [OptionAttribute("LFApiToken")]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// Copied unchanged into siteId of every data upload; when no option value is set, it is
        /// sent as an empty string.
        /// </summary>
        private string _ID = string.Empty;//计量设备唯一标识   设备唯一标识，type 为 3 时只能取地磅的IP 地址
        [OptionAttribute("LFApiID")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        #endregion

        /// <summary>
        /// 初始化自定义字段名称
        /// </summary>
        public void InitFieldDefinition()
        {
            // Gives display names for memo1 to memo15 through MultiLanguage.UpdateCustLang.
            // GetDataUpload also reads memo16 to memo21, which have no entry here.
            var custLangDict = new Dictionary<string, string>()
            {
                { "memo1","示例客户专用字段1" },              // 1号车型中文
                { "memo2","示例客户专用字段2" },              // 2号违法时间类型,中文
                { "memo3","示例客户专用字段3" },              // 3号违法超限量,中文
                { "memo4","示例客户专用字段4" },              // 4号超载比例数字
                { "memo5","示例客户专用字段5" },              // 5号时间戳,中文
                { "memo6","示例客户专用字段6" },              // 6号车辆简图ic,抓拍图,检索图临时处理字段内容为图片视频文件的路径---(抓拍图3)
                { "memo7","示例客户专用字段7" },              // 7号备注2,中文
                { "memo8","示例客户专用字段8" },              // 8号今日抓拍次数,数字
                { "memo9","示例客户专用字段9" },              // 9号单轴重lj,中文
                { "memo10","示例客户专用字段10" },            // 10号双联x,中文
                { "memo11","示例客户专用字段11" },            // 11号三联s,中文
                { "memo12","示例客户专用字段12" },            // 12号多联d,中文
                { "memo13","示例客户专用字段13" },            // 13 超限路线
                { "memo14","示例客户专用字段14" },            // 14 超限评估               
                { "memo15","示例客户专用字段15" },            // 15 质量分布
            };
            MultiLanguage.Instance.UpdateCustLang(custLangDict);
        }

        public override void ReUpload()
        {
            // Stuck records are reset before the pending lists are read, so records moved back by
            // the reset can be picked up in this same pass.
            CheckBLLRunCorrectly();
            // Both lists are read before any upload starts, so status changes made during this
            // pass are seen only on the next call.
            IEnumerable<string> snList = bll.GetZcUploadSerialNumbers(100);
            IEnumerable<string> dataSourceNumbers = EntranceGuardInfoBLL.Instance.GetUploadStatusNumbers(100);
            if (snList != null)
            {
                foreach (var sn in snList)
                {
                    // Each overload record has its own try/catch, so an exception on one serial
                    // number is logged and the rest of the batch still runs. Entrance numbers
                    // below have no such guard.
                    try
                    {
                        UploadOverloadData(sn);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("数据上传异常SN" + sn + "-" + ex.Message);
                    }
                }
            }
            if (dataSourceNumbers != null)
            {
                foreach (var sn in dataSourceNumbers)
                {
                    UploadEntranceData(sn);
                }
            }
        }


        #region 接口请求部分内容


        public bool GetDataUpload(weight_informationEntity wi)
        {
            // Returns true only when the response code is 200. Any exception, including one from
            // serialization, the HTTP call or reading the response, is logged and returns false.
            var result = false;
            try
            {
                // Cleared first so that a failed or empty response leaves no earlier record's code
                // for the picture and video uploads that follow.
                _illegalCode = string.Empty;
                string url = ApiDomain + ApiDataUpload;
                DataUpload dataUpload = new DataUpload();
                DataInfo dataInfo = new DataInfo();
                List<DataInfo> dataInfos = new List<DataInfo>();
                dataUpload.dataSource = "SAC";
                dataUpload.token = Token;
                // A new random GUID is made on every call, so resending the same record gives a
                // different deviceCode each time.
                dataInfo.deviceCode = Guid.NewGuid().ToString();
                dataInfo.siteId = ID;//ID为上报数据的唯一标识,类型为整数,非必传，默认为'1'
                dataInfo.equipId = base.Options.LaneNum.ToInt32();
                // memo1 is turned into a plate type code by GetCarNumberType; any unknown value
                // becomes "0".
                dataInfo.plateType = GetCarNumberType(wi.memo1);
                dataInfo.plateNum = wi.car_number;
                dataInfo.illegalTime = wi.gross_weight_time;
                dataInfo.illegalLocation = wi.stationname;
                // Removes the "（重车）" marker from memo2. This changes the entity itself as well as
                // the payload, so later code reading wi.memo2 sees the stripped text.
                if (!string.IsNullOrEmpty(wi.memo2) && wi.memo2.Contains("（重车）"))
                {
                    wi.memo2 = wi.memo2.Replace("（重车）", string.Empty);
                }
                dataInfo.carAxleCount = wi.memo2;//违法时间类型
                // Converts kilograms to tonnes by dividing by 1000. For example, a memo3 of 2500
                // becomes "2.5". gross_weight is converted the same way on the next line.
                dataInfo.carryWeight = (wi.memo3.ToDecimal() / 1000m).ToString();//对接方需要，平台内违法超限量单位是kg
                dataInfo.nowWeight = (wi.gross_weight / 1000m).ToString();//平台内用Kg存储
                dataInfo.overRatio = wi.memo5;
                // A missing speed is sent as "0" rather than as an empty or null field.
                if (string.IsNullOrEmpty(wi.memo16))
                {
                    dataInfo.carSpeed = "0";
                }
                else
                {
                    dataInfo.carSpeed = wi.memo16;
                }
                //120-0
                dataInfo.crossingParameters = (wi.memo17 == "过车数据" ? "120" : "0");
                //120-0
                dataInfo.retrograde = (wi.memo18 == "过车数据" ? "120" : "0");
                //120-0
                dataInfo.processed = (wi.memo19 == "过车数据" ? "120" : "0");
                // Handler and time are passed straight from memo20 and memo21. The three flags
                // just above become "120" only when their memo text equals "过车数据" exactly; any
                // other value, including null, gives "0".
                dataInfo.processedHandler = wi.memo20;
                dataInfo.processedTime = wi.memo21;
                dataInfos.Add(dataInfo);
                dataUpload.data = dataInfos;
                //实例JSON
                var json = dataUpload.SerializeObject();
                //发送POST请求
                var ret = HttpHelper.PostText(url, json);
                // String.Replace throws when the value to replace is empty, so the mask is applied
                // only when a token is set.
                var logJson = string.IsNullOrEmpty(Token) ? json : json.Replace(Token, "***");
                Weighing.LogHelper.Trace("数据接口请求-" + wi.serial_number + "-返回" + ret + "-请求" + logJson);
                var response = ret.DeserializeObject<Response>();
                var returnData = response?.Data.ToList();
                if (returnData != null)
                {
                    if (returnData.Count > 0)
                    {
                        // Only the last item's code is kept. If the response lists two items, the
                        // second item's illegalCode is the one the following media uploads send.
                        foreach (var item in returnData)
                        {
                            _illegalCode = item.illegalCode;
                        }
                    }
                    else
                    {
                        LogHelper.Trace("数据接口返回-" + wi.serial_number + "-返回值为空");
                    }
                }
                // Success depends only on the response code, not on whether an illegalCode was
                // received.
                if (response?.Code == 200)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Trace("数据接口请求异常" + wi.serial_number + "-" + e.Message);
            }
            return result;
        }
        public bool GetPicUpload(string imgBase64, string imgType, string sn)
        {
            // Posts one base64 picture tagged with the current shared _illegalCode. sn is used
            // only in log text. Returns true only on response code 200, and any exception yields
            // false.
            bool result = false;
            try
            {
                string url = ApiDomain + ApiPicUpload;
                PicUpload dataUpload = new PicUpload();
                dataUpload.dataSource = "SAC";
                dataUpload.token = Token;
                dataUpload.illegalCode = _illegalCode;
                dataUpload.picBase64Data = imgBase64;
                dataUpload.picType = imgType;

                //实例JSON
                var json = dataUpload.SerializeObject();
                //发送POST请求
                var ret = HttpHelper.PostText(url, json);
                // Only the picture type is logged, not the request body, which holds the whole
                // image.
                Weighing.LogHelper.Trace("图片上传接口请求-" + sn + "-返回" + ret + "-请求" + imgType);
                var response = ret.DeserializeObject<Response>();
                if (response?.Code == 200)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Trace("图片上传接口请求-" + sn + "-" + e.Message);
            }
            return result;
        }
        public bool GetVideoUpload(string videoBase64, string videoType, string sn)
        {
            // Works like GetPicUpload, but for a video payload. The log line leaves out the
            // request body.
            bool result = false;
            try
            {
                string url = ApiDomain + ApiVideoUpload;
                VideoUpload dataUpload = new VideoUpload();
                dataUpload.dataSource = "SAC";
                dataUpload.token = Token;
                dataUpload.illegalCode = _illegalCode;
                dataUpload.videoBase64Data = videoBase64;
                dataUpload.videoType = videoType;

                //实例JSON
                var json = dataUpload.SerializeObject();
                //发送POST请求
                var ret = HttpHelper.PostText(url, json);
                Weighing.LogHelper.Trace("视频上传接口请求-" + sn + "-返回" + ret);
                var response = ret.DeserializeObject<Response>();
                if (response?.Code == 200)
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Trace("视频上传接口请求-" + sn + "-" + e.Message);
            }
            return result;
        }
        #endregion


        /// <summary>
        /// 上传超载数据  状态 1-原始数据 2-已超载 3-已报警 0-上传中
        /// </summary>
        /// <param name="sn"></param>
        public void UploadOverloadData(string sn)
        {
            // The record's status is set to 1 as soon as the data post succeeds, before any media
            // is sent. A later picture or video failure is only logged and does not change the
            // status.
            var wi = bll.Get(t => t.serial_number == sn);
            if (GetDataUpload(wi))
            {
                bll.UpdateZCStatus(sn, 1);
                LogHelper.Trace("数据接口上传完成-状态变更为" + sn);
                //执行图片上传
                string[] imgs = PictureManager.GetPicturesBySerialNumber(wi.serial_number);
                // Picture numbering runs across all successfully uploaded images. For example, the
                // first uploaded jpeg is sent as picture1 and the next as picture2.
                var imgsIndex = 1;
                int i = 1;
                // j counts every file returned, jpeg or not, and files after the second are
                // skipped. For example, if the first file is not a jpeg, only the second file can
                // be uploaded.
                int j = 0;
                foreach (string img in imgs)
                {
                    j++;
                    if (j > 2)
                    {
                        continue;
                    }
                    // Only paths containing the text "jpeg" are uploaded; other files still use up
                    // one of the two slots counted by j.
                    if (img.Contains("jpeg"))
                    {
                        i = 1;
                        int failCount = 0;
                        // i counts successful uploads of the current image, and failCount counts
                        // failed attempts. The loop ends after the first success or three failures. A
                        // failure does not advance i, so the same image is retried.
                        while (i <= 1)
                        {
                            // The image is read and encoded again on every attempt, including
                            // retries.
                            string base64 = KDImage.DecodeToBase64(img);
                            string type = "picture" + imgsIndex.ToString();
                            var resultPic = GetPicUpload(base64, type, sn);
                            if (!resultPic)
                            {
                                // The logged number is i, which stays at 1 during retries, so
                                // every retry log shows the same number.
                                LogHelper.Trace("图片上传接口请求-" + sn + "-返回失败-" + img + "-请求重试第" + (i));
                                failCount++;
                                // After three failed attempts this image is dropped and the loop
                                // moves to the next file. Its picture number is not used, so the
                                // next successful image takes it.
                                if (failCount >= 3)
                                {
                                    break;
                                }
                                continue;
                            }
                            else
                            {
                                // Every success moves the picture number on across all images. For
                                // example, the first jpeg is sent as picture1 and the next jpeg
                                // as picture2.
                                imgsIndex++;
                                i++;
                            }
                        }
                    }
                }
                //如果违法行为-是否抓拍为是
                if (wi.memo4.ToInt32() > 0)
                {
                    LogHelper.Trace("图片上传接口请求-" + sn + "-上传视频-开始");
                    // Runs only when memo4 converts to a number greater than zero. Every video
                    // found is sent with type "video1". A failed video is logged and skipped with
                    // no retry.
                    var videos = Customize.Comm.VideoManager.GetVideoBySerialNumber(wi.serial_number).ToList();
                    foreach (var video in videos)
                    {
                        string base64 = OverlayTextHelper.ViedoToBase64(video);
                        string type = "video" + 1;
                        var resultPic = GetVideoUpload(base64, type, sn);
                        if (!resultPic)
                        {
                            LogHelper.Trace("图片上传接口请求-" + sn + "-返回失败-" + video + "-请求重试第" + (1));
                            continue;
                        }
                    }
                }
            }
            else
            {
                // A failed data post sets status 2, and no media is sent. CheckBLLRunCorrectly
                // later moves such records back to 0 through ResetErrorZcUploadState.
                bll.UpdateZCStatus(sn, 2);
                LogHelper.Trace("数据接口上报异常!状态变更为2-" + sn + "-返回失败");
            }
        }

        public void UploadEntranceData(string sn)
        {
        }

        private void CheckBLLRunCorrectly()
        {
            // Runs the reset at most once per ten minutes. For example, with the last reset at
            // minute 0, calls at minute 5 do nothing and a call at minute 11 resets and restarts
            // the interval. The count returned by the reset is logged.
            if ((DateTime.Now) > lastResetDateTime.AddMinutes(10))
            {
                var c = bll.ResetErrorZcUploadState();
                lastResetDateTime = DateTime.Now;
                LogHelper.Trace(string.Format("由于长时间2状态下的视频和图片原始图片视频文件可能已经丢失，无法上传，修改本地数据库中【2状态】记录为【0状态】，共【{0}】条",c));
            }
        }

        #region 车牌类型


        public string GetCarNumberType(string carType)
        {
            //0	无,1	蓝牌小车,2	黄牌小车,3	黑牌小车”,4	白牌小车,5	教练车,6	使馆车,7	军牌（蓝）,8	非转此属（红）,9	警车,10	农用车属（绿）,11	港澳入境,12	大型客车(黄)
            string result;
            // Only three codes are mapped, to "1", "2" and "3". Every other value, including null,
            // falls to the default "0".
            switch (carType)
            {
                case "BESmall":
                    {
                        result = "1";
                        break;
                    }
                case "YESmall":
                    {
                        result = "2";
                        break;
                    }
                case "TinyXNY"://黑牌
                    {
                        result = "3";
                        break;
                    }
                default:
                    result = "0";
                    break;
            }
            return result;
        }

        #endregion

        #region 接口参数定义


        /// <summary>
        /// 上传数据信息体
        /// </summary>
        public class DataInfo
        {
            /// <summary>
            /// Request item serialized into DataUpload.data. GetDataUpload sets every property, so
            /// the defaults below apply only to instances built elsewhere. ReturnData also derives
            /// from this class.
            /// </summary>
            private string _deviceCode;           //设备唯一ID
            private string _siteId;           //ID为上报数据的唯一标识,类型为整数,非必传，默认为'1'
            private int? _equipId;          //  1，只有一个地磅和抓拍摄像头   
            private string _plateType = "0";        //0=无车牌，1=蓝牌小车，2=黄牌小车，3=黑牌小车、4=白牌小车，5=教练车，6=使馆车，7=军牌（蓝）、8=非转此属（红）、9=警车、10=农用车属（绿），11=港澳入境车辆
            private string _plateNum;         //对应计重单中的车牌,不用带车牌颜色字段
            private string _illegalTime;          //违法时间，日期格式：2020-01-01 15：12：13
            private string _illegalLocation;          //违法地点
            private string _carAxleCount;         //可以是：全挂车，1轴，2轴，3轴，4轴，5轴，6轴。汽车那边规定 全挂车、单挂车 传5.5→5  传5.9→6，单轴传0.3→0, 单轴传0.6→0，单轴传0.9→1 
            private string _carryWeight;          //违法超限量
            private string _nowWeight;            //轴重重量
            private string _overRatio;            //超重比例
            private string _carSpeed;             //触发-0 不触发-120 默认是0，触发是120
            private string _crossingParameters;
            private string _retrograde;           //默认是0：正常，120：异常
            private string _processed = "120";          //默认是0：正常，120：异常
            private string _processedHandler;         //处理人
            private string _processedTime;            //处理时间，日期格式：2020-01-01 15：12：13(可以传空)
            //传120默认无效数据
            public string deviceCode { get => _deviceCode; set => _deviceCode = value; }
            public string siteId { get => _siteId; set => _siteId = value; }
            public int? equipId { get => _equipId; set => _equipId = value; }
            public string plateType { get => _plateType; set => _plateType = value; }
            public string plateNum { get => _plateNum; set => _plateNum = value; }
            public string illegalTime { get => _illegalTime; set => _illegalTime = value; }
            public string illegalLocation { get => _illegalLocation; set => _illegalLocation = value; }
            public string carAxleCount { get => _carAxleCount; set => _carAxleCount = value; }
            public string carryWeight { get => _carryWeight; set => _carryWeight = value; }
            public string nowWeight { get => _nowWeight; set => _nowWeight = value; }
            public string overRatio { get => _overRatio; set => _overRatio = value; }
            public string carSpeed { get => _carSpeed; set => _carSpeed = value; }
            public string crossingParameters { get => _crossingParameters; set => _crossingParameters = value; }
            public string retrograde { get => _retrograde; set => _retrograde = value; }
            public string processed { get => _processed; set => _processed = value; }
            public string processedHandler { get => _processedHandler; set => _processedHandler = value; }
            public string processedTime { get => _processedTime; set => _processedTime = value; }
        }




        /// <summary>
        /// 数据信息体
        /// </summary>
        public class DataUpload
        {
            /// <summary>
            /// Request body for the data endpoint. GetDataUpload also sets dataSource to "SAC"
            /// explicitly and supplies a single-item data list.
            /// </summary>
            private string _dataSource = "SAC";//数据来源;过车数据上传数据需要传来源
            private string _token;//token，由提供方统一生成并提供

            private List<DataInfo> _data;
            //数据信息
            public string dataSource { get => _dataSource; set => _dataSource = value; }
            public string token { get => _token; set => _token = value; }
            public List<DataInfo> data { get => _data; set => _data = value; }
        }
        /// <summary>
        /// 图片信息体
        /// </summary>
        public class PicUpload
        {
            /// <summary>
            /// Request body for the picture endpoint. illegalCode must come from the data response
            /// for the same record.
            /// </summary>
            private string _dataSource = "SAC";//数据来源;过车数据上传数据需要传来源
            private string _token;//token，由提供方统一生成并提供

            private string _illegalCode;//违规记录编号//
            private string _picBase64Data;//base64 格式转码// 
            private string _picType;
            //数据信息
            public string dataSource { get => _dataSource; set => _dataSource = value; }
            public string token { get => _token; set => _token = value; }
            public string illegalCode { get => _illegalCode; set => _illegalCode = value; }
            public string picBase64Data { get => _picBase64Data; set => _picBase64Data = value; }
            public string picType { get => _picType; set => _picType = value; }
        }
        /// <summary>
        /// 视频信息体
        /// </summary>
        public class VideoUpload
        {
            /// <summary>
            /// Request body for the video endpoint, filled the same way as PicUpload.
            /// </summary>
            private string _dataSource = "SAC";//数据来源;过车数据上传数据需要传来源
            private string _token;//token，由提供方统一生成并提供

            private string _illegalCode;//违规记录编号//
            private string _videoBase64Data;//base64 格式转码// 
            private string _videoType; // 图片类型，意义同上
            //数据信息
            public string dataSource { get => _dataSource; set => _dataSource = value; }
            public string token { get => _token; set => _token = value; }
            public string illegalCode { get => _illegalCode; set => _illegalCode = value; }
            public string videoBase64Data { get => _videoBase64Data; set => _videoBase64Data = value; }
            public string videoType { get => _videoType; set => _videoType = value; }
        }
        public class Response
        {
            /// <summary>
            /// Shared response shape for all three endpoints. Picture and video uploads check only
            /// Code; GetDataUpload also reads illegalCode from each Data item.
            /// </summary>
            private int _code; // 响应码
            private string _msg;//响应信息
            private List<ReturnData> _data;// 响应数据
            public int Code { get => _code; set => _code = value; }
            public string Msg { get => _msg; set => _msg = value; }
            public List<ReturnData> Data { get => _data; set => _data = value; }
        }
        public class ReturnData:DataInfo
        {
            /// <summary>
            /// Inherits every DataInfo property and adds the two fields returned by the data
            /// endpoint.
            /// </summary>
            private string _illegalCode; //违规记录编号
            private string _dataSource; //数据来源
            public string illegalCode { get => _illegalCode; set => _illegalCode = value; }
            public string dataSource { get => _dataSource; set => _dataSource = value; }
        }


        #endregion

        #region 特殊处理


        /// <summary>
        /// Static, so it is shared by every instance and every call. GetDataUpload writes it and
        /// GetPicUpload and GetVideoUpload read it, which is why a record's media uploads must
        /// directly follow its data upload.
        /// </summary>
        static string _illegalCode = string.Empty;
        #endregion

    }


}

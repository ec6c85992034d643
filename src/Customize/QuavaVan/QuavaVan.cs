/*
 * Uploads weighing records, their pictures and their video to a remote HTTP platform, and sends a
 * site heartbeat on a timer. One instance is built during static initialization and exposed
 * through Instance. Its constructor sets process-wide TLS settings and starts the heartbeat timer.
 * ReUpload drives the main path: it resets stale upload states and fetches pending serial numbers.
 * For each one, UploadData gathers files through GetFile and posts the vehicle record with
 * GetDataUpload. Only if that succeeds does it post the pictures with GetPictureUpload and a
 * multipart real-time record with GetNowDataUpload. Status codes go back through the shared
 * weight_informationBLL, and the static time field ties both pre-check IDs together.
 */
using System;
using System.IO;
using System.Linq;
using Weighing;
using ALVIMEX.Device;
using Weighing.BLL;
using Customize.Comm;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using System.Timers;
using System.Collections.Generic;
using Weighing.Entity;
using Weighing.Comm;

namespace Customize.QuavaVan
{
    [CustomizeKey("23B2828C-99BF-4B94-87EF-70776CA9847B", "示例平台上传")]
    public class QuavaVan : CustomizerBase
    {
        /// <summary>
        /// The constructor is private, so the only instance is the one stored in _instance.
        /// Instance field initializers run before this body, so HeartTime still holds its 60000
        /// default when HeartTrack reads it. Options assigned later do not reach the timer. The TLS
        /// settings applied here are ServicePointManager statics, so they affect every
        /// ServicePointManager-based HTTP call in the process, not only this class.
        /// </summary>
        private QuavaVan()
        {
            TrustAllCertificates();
            ReuploadEnable = true;
            // The static flag guards against starting a second heartbeat timer when the
            // constructor runs again.
            if (!isTimer)
            {
                HeartTrack();
                isTimer = true;
            }
        }

        public static QuavaVan Instance
        {
            get
            {
                // Returns the instance built by the static initializer of _instance; there is no
                // lazy creation or locking here.
                return _instance;
            }
        }

        #region Option
        /// <summary>
        /// Site identifier. It is sent in every request body and is also embedded in every
        /// generated file name and pre-check ID.
        /// </summary>
        [Option("DGDLsid")]
        public string sid
        {
            get
            {
                return _sid;
            }
            set
            {
                _sid = value;
            }
        }

        /// <summary>
        /// Site name, sent as sHostName in both record posts and as siteName in the heartbeat.
        /// </summary>
        [Option("DGDLsiteName")]
        public string siteName
        {
            get
            {
                return _siteName;
            }
            set
            {
                _siteName = value;
            }
        }

        /// <summary>
        /// Heartbeat interval in milliseconds, because it is assigned directly to
        /// System.Timers.Timer.Interval. It is only read once, when the timer is created in the
        /// constructor.
        /// </summary>
        [Option("DGDHeartTime")]
        public int HeartTime
        {
            get
            {
                return _HeartTime;
            }
            set
            {
                _HeartTime = value;
            }
        }

        [Option("DGDLtxtUploadInterval")]
        public int txtUploadInterval
        {
            get
            {
                return _txtUploadInterval;
            }
            set
            {
                _txtUploadInterval = value;
            }
        }
        /// <summary>
        /// Base address that every endpoint path is appended to by plain concatenation. The default
        /// paths such as "api/AddVehicleData" have no leading slash, so this value must end with
        /// "/" for the URL to be well formed.
        /// </summary>
        [Option("DGDLApiDomain")]
        public string ApiDomain
        {
            get
            {
                return _ApiDomain;
            }
            set
            {
                _ApiDomain = value;
            }
        }
        /// <summary>
        /// This endpoint property and the ones below only hold relative paths. The defaults are set
        /// on the backing fields further down, and an assigned option replaces them.
        /// </summary>
        [Option("DGDLLoginRegisterEx")]
        public string LoginRegisterEx
        {
            get
            {
                return _LoginRegisterEx;
            }
            set
            {
                _LoginRegisterEx = value;
            }
        }
        [Option("DGDGetALLCriterions")]
        public string GetALLCriterions
        {
            get
            {
                return _GetALLCriterions;
            }
            set
            {
                _GetALLCriterions = value;
            }
        }
        [Option("DGDLAddVehicleData")]
        public string AddVehicleData
        {
            get
            {
                return _AddVehicleData;
            }
            set
            {
                _AddVehicleData = value;
            }
        }
        [Option("DGDLUploadPicture")]
        public string UploadPicture
        {
            get
            {
                return _UploadPicture;
            }
            set
            {
                _UploadPicture = value;
            }
        }
        [Option("DGDLGetDateTime")]
        public string GetDateTime
        {
            get
            {
                return _GetDateTime;
            }
            set
            {
                _GetDateTime = value;
            }
        }
        [Option("DGDLUploadVehicleData")]
        public string UploadVehicleData
        {
            get
            {
                return _UploadVehicleData;
            }
            set
            {
                _UploadVehicleData = value;
            }
        }

        [Option("DGDLSendSiteHeart")]
        public string SendSiteHeart
        {
            get
            {
                return _SendSiteHeart;
            }
            set
            {
                _SendSiteHeart = value;
            }
        }

        [Option("DGDLwebsocket")]
        public string websocket
        {
            get
            {
                return _websocket;
            }
            set
            {
                _websocket = value;
            }
        }
        #endregion
        #region Property
        public int LaneNum
        {
            // Converted from the base Options on every read. It appears in every file name and in
            // the pre-check ID, so it has to stay stable between GetFile and the upload methods.
            get { return Options.LaneNum.ToInt32(); }
        }
        #endregion

        #region

        public override void ReUpload()
        {
            // Stale states are reset before pending numbers are fetched, so records released by
            // that reset can be picked up in this same pass.
            ReUploadTimingOutData();
            // A null result ends the pass quietly. An empty list also does nothing.
            var serialNumbers = dal.GetZcUploadSerialNumbers(100, false, false);
            if (serialNumbers == null) return;
            foreach (var item in serialNumbers)
            {
                try
                {
                    // Each serial number is uploaded on its own. An exception is logged and the
                    // loop moves on, so one bad record does not block the rest.
                    UploadData(item);
                }
                catch (Exception e)
                {
                    LogHelper.Error("上传失败" + item + "数据,原因：" + e.Message);
                }
            }
        }

        #region 数据上传
        /// <summary>
        /// Built while static fields are being initialized, which runs the constructor and so
        /// starts the heartbeat and applies the TLS settings.
        /// </summary>
        private static QuavaVan _instance = new QuavaVan();
        private static bool isTimer = false;
        /// <summary>
        /// Shared data-access singleton. It is used to load records and to write upload status and
        /// picture status.
        /// </summary>
        private readonly weight_informationBLL dal = weight_informationBLL.Instance;
        /// <summary>
        /// Captured once when the single instance is built. ReUploadTimingOutData compares the
        /// clock against this moment plus ten minutes.
        /// </summary>
        private DateTime createTime = DateTime.Now;
        /// <summary>
        /// Static timestamp set at the start of every GetDataUpload call. GetNowDataUpload reuses
        /// it, so its pre-check ID matches the one in the preceding record post.
        /// </summary>
        private static DateTime time;
        private string _sid;
        private string _siteName;
        /// <summary>
        /// Default of one minute in timer milliseconds.
        /// </summary>
        private int _HeartTime = 60000;
        private int _txtUploadInterval;
        private string _ApiDomain;
        /// <summary>
        /// Default relative endpoint paths, combined with ApiDomain at call time.
        /// </summary>
        private string _LoginRegisterEx = "api/LoginRegisterEx";
        private string _GetALLCriterions = "api/GetALLCriterions";
        private string _AddVehicleData = "api/AddVehicleData";
        private string _UploadPicture = "api/UploadPicture";
        private string _GetDateTime = "api/GetDateTime";
        private string _UploadVehicleData = "api/UploadVehicleData";
        private string _SendSiteHeart = "api/SendSiteHeart";
        private string _websocket;
        /// <summary>
        /// 限定重量
        /// </summary>
        public static double weightLimit;
        /// <summary>
        /// 限长高宽速度
        /// </summary>
        public static double lengthLimit, heightLimit, wideLimit, speedLimit;
        /// <summary>
        /// 型式
        /// </summary>
        public static int vehicleType, vehicleTypeCode;
        /// <summary>
        /// 轮胎
        /// </summary>
        public static int tyre;
        /// <summary>
        /// 轴数
        /// </summary>
        public static int axle;
        /// <summary>
        /// 驱动轴数
        /// </summary>
        public static int driveShaft;
        /// <summary>
        /// 标准号
        /// </summary>
        public static string criterionID;
        /// <summary>
        /// 增加车辆过秤数据
        /// </summary>
        /// <param name="wi"></param>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public bool GetDataUpload(weight_informationEntity wi, List<GetUploadFile> fileList)
        {
            // Builds a VEHICLEDATA body and posts it as JSON. It returns true only when the reply
            // parses and its ret equals 1. It writes the upload status on each path: 1 on success,
            // 5 on a rejected reply, 2 on an unparsable reply or any exception, and 4 when no
            // video name was produced.
            bool isSuccess = false;
            VEHICLEDATA model;
            try
            {
                time = DateTime.Now;
                string serialNumber = wi.serial_number;
                string addVehicleDataUrl = ApiDomain + AddVehicleData;
                InsertVehicleDataBean sendData = new InsertVehicleDataBean();
                model = new VEHICLEDATA();
                // Trailing semicolons are trimmed from the length, width and height limit fields
                // before parsing. The trimmed values are also written back into wi, so
                // GetNowDataUpload sees the cleaned strings.
                wi.memo8 = DataIsNull(wi.memo8);
                wi.memo9 = DataIsNull(wi.memo9);
                wi.memo10 = DataIsNull(wi.memo10);
                model.dLimitHeight = wi.memo10.ToDouble();//限高
                model.dLimitLength = wi.memo8.ToDouble();
                model.dLimitSpeed = speedLimit;
                model.dLimitWidth = wi.memo9.ToDouble();
                model.dRatiorWidth = 0;//宽度超标率
                // Weights are divided by 1000 unless unit1 is a kilogram marker. For example, a
                // gross_weight of 45000 gives dWeight 45. With unit "KG", the same record sends
                // 45000 unchanged.
                model.dLimitWeight = wi.memo3.ToDouble() / 1000;
                model.dOverWeight = wi.memo4.ToDouble() / 1000;
                // The overweight ratio is sent rounded to two decimals and is never scaled by the
                // unit.
                model.dRatiorWeight = Math.Round(wi.memo5.ToDouble(), 2);//超重率
                model.dWeight = wi.gross_weight.ToDouble() / 1000;
                if (wi.unit1 == "千克" || wi.unit1 == "KG")
                {
                    model.dWeight = wi.gross_weight.ToDouble();
                    model.dLimitWeight = wi.memo3.ToDouble();
                    model.dOverWeight = wi.memo4.ToDouble();
                }
                model.nLaneID = LaneNum.ToInt32();
                model.sLaneName = wi.gross_pound_number;
                if (!string.IsNullOrEmpty(wi.memo2))
                {
                    // An axle text such as "6轴" has the axle character removed and is parsed as 6.
                    // Text without that character leaves nTotalAxle at its default.
                    if (wi.memo2.Contains("轴"))
                    {
                        model.nTotalAxle = wi.memo2.Replace("轴", string.Empty).ToInt32();
                    }
                }
                else
                {
                    // An empty axle field marks status 5 but does not stop the method. Later steps
                    // still run, and a successful post overwrites the status with 1.
                    dal.UpdateZCStatus(serialNumber, 5, string.Empty);
                    LogHelper.Customize("数据" + wi.serial_number + "不满足三十吨称重条件不进行数据上传");
                }
                model.nPlateColor = GetCarColor(wi.memo1);
                model.sDateTime = wi.weighing_time.ToString();
                model.videoStartTime = wi.weighing_time;
                // The video window starts at the weighing time and ends ten seconds later,
                // formatted to the second.
                model.videoEndTime = wi.weighing_time.ToDateTime().AddSeconds(10).ToString("yyyy-MM-dd HH:mm:ss");
                if (model.dOverWeight > 0)
                {
                    model.nWeightTrue = 1;//超重原因
                }
                model.sHostName = siteName;
                model.sPlateName = wi.car_number;
                // The ID is the 14-digit timestamp of this call, then the last three characters of
                // the serial number, then "P", the lane and the sid. For example, serial
                // "AB1234567" on lane 2 gives the timestamp followed by "567P2" and the sid. A
                // serial number shorter than three characters makes Substring throw, which the
                // catch turns into status 2.
                model.sPrecheckID = time.ToDateTime().ToString("yyyyMMddHHmmss") + serialNumber.Substring(wi.serial_number.Length - 3, 3) + "P" + LaneNum + sid;//地磅预检ID
                if (fileList != null)
                {
                    foreach (var item in fileList)
                    {
                        //3DPic=全景照片（抓拍图）
                        //DPic=车牌照片抓拍
                        //FFPic=前面照片
                        //SSPic=侧面照片
                        if (item.gFileName.Contains("3DPic"))
                        {
                            // "3DPic" must be tested before "DPic", since every name containing
                            // "3DPic" also contains "DPic". In the other order a panorama picture
                            // would be named as the plate picture. Only the field names are set
                            // here; the bytes are sent later by GetPictureUpload.
                            model.sPVImage = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$全景图.jpg", LaneNum, sid);
                        }
                        else if (item.gFileName.Contains("DPic"))
                        {
                            model.sV1Image = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$车牌.jpg", LaneNum, sid);
                        }
                        else if (item.gFileName.Contains("FFPic"))
                        {
                            model.sPaImage = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$违法.jpg", LaneNum, sid); ;
                        }
                        else if (item.gFileName.Contains("SSPic"))
                        {
                            model.sSVImage = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$侧面有效.jpg", LaneNum, sid);
                        }
                        else if (item.gFileName.Contains("Video"))
                        {
                            model.sV1Video = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$全景视频.mp4", LaneNum, sid);
                        }
                    }
                }
                // A record is only posted when a video entry exists. Without one, status 4 is
                // written and false is returned before any network call.
                if (string.IsNullOrWhiteSpace(model.sV1Video))
                {
                    dal.UpdateZCStatus(serialNumber, 4, string.Empty);
                    TraceLog(serialNumber + "数据上传失败，上传视频地址为空，停止上传");
                    return false;
                }
                sendData.sid = sid;
                sendData.gVehicleData = model;
                // The JSON is posted through HttpHelper.PostText. The raw reply is logged before
                // parsing, so rejected replies can still be inspected.
                var vSendJson = sendData.SerializeObject(false, "YYYYMMDDHHmmss");
                var res = HttpHelper.PostText(addVehicleDataUrl, vSendJson, "application/json", null, null);//添加车辆过秤数据
                LogHelper.Customize("数据上传" + vSendJson + "反馈" + res);
                var ret = res.DeserializeObject<Return>(false);
                if (ret != null)
                {
                    // A reply with any ret other than 1 counts as a rejection and gets status 5. A
                    // reply that cannot be parsed at all gets status 2.
                    if (ret.ret == 1)
                    {
                        isSuccess = true;
                        dal.UpdateZCStatus(serialNumber, 1, string.Empty);
                    }
                    else
                    {
                        LogHelper.Customize("数据上传失败,因为" + res);
                        dal.UpdateZCStatus(serialNumber, 5, string.Empty);
                        LogHelper.Customize("数据" + wi.serial_number + "不满足三十吨称重条件不进行数据上传");
                    }
                }
                else
                {
                    dal.UpdateZCStatus(serialNumber, 2, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据上传失败,因为" + ex.Message);
                // This uses wi.serial_number rather than the local, because the local is declared
                // inside the try block and is out of scope here.
                dal.UpdateZCStatus(wi.serial_number, 2, string.Empty);//上传数据失败
            }
            return isSuccess;
        }

        /// <summary>
        /// 如果数据为空则返回空字符串
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public string DataIsNull(string content)
        {
            // Null or empty input yields an empty string. If a semicolon appears anywhere, the
            // last character is dropped; for example, "4.2;" becomes "4.2". Otherwise the text is
            // returned as is.
            var data = string.Empty;
            if (!string.IsNullOrEmpty(content))
            {
                if (content.Contains(";"))
                {
                    data = content.Substring(0, content.Length - 1);
                }
                else
                {
                    data = content;
                }
            }
            return data;
        }

        /// <summary>
        /// 上传实时称重数据
        /// </summary>
        /// <param name="wi"></param>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public bool GetNowDataUpload(weight_informationEntity wi, List<GetUploadFile> fileList)
        {
            // Sends the record as multipart form data: picture bytes as file parts and every field
            // as a text part. It returns true only for a parsed reply with ret 1 and writes no
            // upload status itself, so UploadData ignores its result. A null fileList throws in
            // the loop and ends in the catch with false.
            bool isSuccess = false;
            Dictionary<string, string> textParams;
            HttpHelper.FormDataFile formDataFile;
            try
            {
                string serialNumber = wi.serial_number;
                string uploadUrl = ApiDomain + UploadVehicleData;
                List<HttpHelper.FormDataFile> formDataList = new List<HttpHelper.FormDataFile>();
                int isOverLoad = 0;
                string plateNumber = wi.car_number;
                // These names follow the same timestamp, lane and sid pattern as GetDataUpload.
                // The shared server names can then match the files sent by GetPictureUpload.
                string fFPic = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$全景图.jpg", LaneNum, sid);
                string sVImage=wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$车牌.jpg", LaneNum, sid);
                string pAImage=wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$违法.jpg", LaneNum, sid);
                string sSVImage=wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$侧面有效.jpg", LaneNum, sid);
                // Only the four picture kinds become file parts. Video entries match no branch and
                // are not sent here. As in GetDataUpload, "3DPic" is tested before "DPic".
                foreach (var item in fileList)
                {
                    formDataFile = new HttpHelper.FormDataFile();
                    if (item.gFileName.Contains("3DPic"))
                    {
                        formDataFile.ParamName = "FFPic";
                        formDataFile.FileName = fFPic;
                        formDataFile.Data = item.file;
                        formDataList.Add(formDataFile);
                    }
                    else if (item.gFileName.Contains("DPic"))
                    {
                        formDataFile.ParamName = "SVPic";
                        formDataFile.FileName = sVImage;
                        formDataFile.Data = item.file;
                        formDataList.Add(formDataFile);
                    }
                    else if (item.gFileName.Contains("FFPic"))
                    {
                        formDataFile.ParamName = "pAPic";
                        formDataFile.FileName = pAImage;
                        formDataFile.Data = item.file;
                        formDataList.Add(formDataFile);
                    }
                    else if (item.gFileName.Contains("SSPic"))
                    {
                        formDataFile.ParamName = "svPic";
                        formDataFile.FileName = sSVImage;
                        formDataFile.Data = item.file;
                        formDataList.Add(formDataFile);
                    }
                }
                if (wi.memo4.ToDouble() > 0)
                {
                    isOverLoad = 1;
                }
                // A plate reported as not yet recognized is replaced with the platform's
                // unregistered-plate text.
                if (wi.car_number == "暂未识别")
                {
                    plateNumber = "-2未上牌";
                }
                wi.memo8 = DataIsNull(wi.memo8);
                wi.memo9 = DataIsNull(wi.memo9);
                wi.memo10 = DataIsNull(wi.memo10);
                textParams = new Dictionary<string, string>();
                // Unlike GetDataUpload, the axle text keeps only the characters left after removal
                // and is sent as a string in sAxlesWeight, not parsed to a number.
                if (!string.IsNullOrEmpty(wi.memo2))
                {
                    if (wi.memo2.Contains("轴"))
                    {
                        wi.memo2 = wi.memo2.Replace("轴", string.Empty);
                    }
                }
                else
                {
                    dal.UpdateZCStatus(serialNumber, 5, string.Empty);
                    LogHelper.Customize("数据" + wi.serial_number + "不满足三十吨称重条件不进行数据上传");
                }
                // The same unit rule as GetDataUpload applies: tonnes by default, kilograms sent
                // unchanged. Overweight is rounded to two decimals in both cases, so 1234 kg
                // becomes 1.23 in tonnes.
                textParams.Add("dWeight", (wi.gross_weight.ToDouble() / 1000).ToString());
                textParams.Add("dOverWeight", (Math.Round(wi.memo4.ToDouble() / 1000, 2)).ToString());
                if (wi.unit1 == "千克" || wi.unit1 == "KG")
                {
                    textParams["dWeight"] = wi.gross_weight.ToString();
                    textParams["dOverWeight"] = (Math.Round(wi.memo4.ToDouble(), 2)).ToString();
                }
                textParams.Add("sAxlesWeight", wi.memo2);
                textParams.Add("nIsOverLoad", isOverLoad.ToString());
                // With a null memo5, the null-conditional yields a null value in the dictionary
                // rather than throwing.
                textParams.Add("dRatiorWeight", wi.memo5?.ToString());
                textParams.Add("sDateTime", wi.weighing_time.ToString());
                textParams.Add("sHostName", siteName.ToString());
                textParams.Add("fFPic", fFPic);
                textParams.Add("nPlateColor", GetCarColor(wi.memo1).ToString());
                textParams.Add("sPlateName", plateNumber);
                textParams.Add("sV1Image", sVImage);
                // Reads the static time set by the last GetDataUpload call. Called right after
                // that method, as UploadData does, the ID equals the one already posted.
                textParams.Add("sPrecheckID", time.ToDateTime().ToString("yyyyMMddHHmmss") + serialNumber.Substring(wi.serial_number.Length - 3, 3) + "P" + LaneNum + sid);//地磅预检ID
                // The remaining fields are sent as fixed values and do not depend on the record.
                textParams.Add("sCriterionID", "0");
                textParams.Add("nVehicleType", "0");
                textParams.Add("nVehicleCode", "0");
                textParams.Add("dLimitHeight", string.Format("{0}", wi.memo10.ToDouble()));
                textParams.Add("dLimitLength", string.Format("{0}", wi.memo8.ToDouble()));
                textParams.Add("nAxle", "0");
                textParams.Add("nTyre", "0");
                textParams.Add("dLimitWidth", string.Format("{0}", wi.memo9.ToDouble()));
                textParams.Add("nDriveShaft", "0");
                textParams.Add("dLimitWeight", "0");
                textParams.Add("dLimitSpeed", "0");
                textParams.Add("dLength", "0");
                textParams.Add("dWidth", "0");
                textParams.Add("dHeight", "0");
                textParams.Add("dSpeed", "0");
                textParams.Add("dWorkSpeed", "0");
                textParams.Add("vehiceTypeCode_Express", "0");
                textParams.Add("vehiceType_Express", "0");
                textParams.Add("vehiceTyre_Express", "0");
                textParams.Add("vehiceDriveAxle_Express", "0");
                textParams.Add("vehiceAxle_Express", "0");
                textParams.Add("param22", "0");
                textParams.Add("param23", "0");
                textParams.Add("param24", "1");
                textParams.Add("param25", "0");
                textParams.Add("param26", "2");
                textParams.Add("param27", "2");
                textParams.Add("param28", "0");
                textParams.Add("param29", "0");
                textParams.Add("param30", "0");
                textParams.Add("param31", "1");
                textParams.Add("param32", "0");
                textParams.Add("param33", "0");
                textParams.Add("videoStartTime", wi.weighing_time);
                DateTime videoEndTime = wi.weighing_time.ToDateTime().AddSeconds(10);
                textParams.Add("videoEndTime", videoEndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                LogHelper.Customize("实时上报:" + Json.ToJson(textParams, "yyyy-MM-dd HH:mm:ss"));
                // HttpHelper.PostFormDataCore sends the text fields and the file parts in one
                // request. Only the reply code decides the result.
                var res = HttpHelper.PostFormDataCore(uploadUrl, textParams, formDataList, null, null,100000);
                var ret = res.DeserializeObject<Return>(false);
                if (ret != null)
                {
                    if (ret.ret == 1)
                    {
                        LogHelper.Customize("上传实时数据成功" + res);
                        isSuccess = true;
                    }
                    else
                    {
                        LogHelper.Customize("上传实时数据失败" + res);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the base error log rather than LogHelper, and no status is written.
                base.ErrorLog("上传失败" + ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public bool GetPictureUpload(List<GetUploadFile> fileList)
        {
            // Posts each file in its own multipart request, with the name, the length in kilobytes
            // and the time as text fields. Only the reply to the last file is parsed, so the
            // result shows whether that final upload was accepted. An empty list leaves res empty
            // and returns false.
            bool isSuccess = false;
            Dictionary<string, string> textParams;
            string res = string.Empty;
            try
            {
                string uploadUrl = ApiDomain + UploadPicture;
                textParams = new Dictionary<string, string>();
                foreach (var item in fileList)
                {
                    List<HttpHelper.FormDataFile> formDataList = new List<HttpHelper.FormDataFile>();
                    // The field dictionary and the file list are rebuilt for every file, so each
                    // request carries exactly one file.
                    textParams = new Dictionary<string, string>();
                    HttpHelper.FormDataFile formDataFile = new HttpHelper.FormDataFile();
                    textParams.Add("gFileName", item.gFileName);
                    textParams.Add("gLength", item.gLength.ToString());
                    textParams.Add("sDateTime", item.sDateTime);
                    formDataFile.ParamName = "file";
                    formDataFile.FileName = item.gFileName;
                    formDataFile.Data = item.file;
                    formDataList.Add(formDataFile);
                    res = HttpHelper.PostFormDataCore(uploadUrl, textParams, formDataList, null, null,100000);
                    LogHelper.Customize("上传图片返回" + res);
                }
                LogHelper.Trace("上传图片" + uploadUrl);
                var ret = res.DeserializeObject<Return>(false);
                if (ret != null)
                {
                    if (ret.ret == 1)
                    {
                        isSuccess = true;
                    }
                    else
                    {
                        isSuccess = false;
                        LogHelper.Customize("图片上传失败" + res);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("图片上传失败" + ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendHeart(object source, ElapsedEventArgs e)
        {
            try
            {
                // Runs on each timer tick and reads ApiDomain, sid and siteName at that moment, so
                // options set after construction do take effect here. Every exception is caught,
                // so a failed beat is only logged and the timer keeps firing.
                var heartBeatUrl = ApiDomain + SendSiteHeart;
                var heat = new SendSiteHeartBean()
                {
                    sid = sid,
                    dateTime = DateTime.Now.ToString(),
                    siteName = siteName,
                };
                var sendJson = heat.SerializeObject(false, "YYYYMMDDHHmmss");
                LogHelper.Customize("发送心跳" + sendJson);
                var res = HttpHelper.PostText(heartBeatUrl, sendJson, "application/json", null, null);//发送站点心跳
                var ret = res.DeserializeObject<Return>(false);
                if (ret != null)
                {
                    if (ret.ret != 1)
                    {
                        LogHelper.Customize("发送心跳失败" + res);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("发送心跳失败" + ex.Message);
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="serialNumber"></param>
        private void UploadData(string serialNumber)
        {
            // Loads the record, then collects picture and video paths by serial number. Each path
            // is turned into a named, byte-loaded entry through GetFile.
            var wi = dal.Get(p => p.serial_number == serialNumber);
            var picList = PictureManager.GetPicturesBySerialNumber(serialNumber);
            var videoList = VideoManager.GetVideoBySerialNumber(serialNumber);
            var allFile = picList.Concat(videoList);
            List<GetUploadFile> fileList = new List<GetUploadFile>();
            foreach (var item in allFile)
            {
                // The picture tests form one else-if chain, so each path gets at most one picture
                // kind, chosen by the first matching marker. The video test below is a separate
                // if, so a path can add both a picture entry and a video entry.
                if (item.Contains("3D"))
                {
                    GetUploadFile fileInfo = GetFile(serialNumber, item, "3DPic");
                    fileList.Add(fileInfo);
                }
                else if (item.Contains("全景图"))
                {
                    GetUploadFile fileInfo = GetFile(serialNumber, item, "DPic");
                    fileList.Add(fileInfo);
                }
                else if (item.Contains("FF"))
                {
                    GetUploadFile fileInfo = GetFile(serialNumber, item, "FFPic");
                    fileList.Add(fileInfo);
                }
                else if (item.Contains("SS_"))
                {
                    GetUploadFile fileInfo = GetFile(serialNumber, item, "SSPic");
                    fileList.Add(fileInfo);
                }
                if (item.Contains("Video"))
                {
                    GetUploadFile fileInfo = GetFile(serialNumber, item, "Video");
                    fileList.Add(fileInfo);
                }
            }
            // Pictures and the real-time record are only sent after the vehicle record is
            // accepted. A failure leaves the status that GetDataUpload already wrote.
            if (GetDataUpload(wi, fileList))
            {
                dal.UpdateZCStatus(serialNumber, 1, string.Empty);
                bool pictureSuccess = false;
                if (fileList.Count > 0)
                {
                    pictureSuccess = GetPictureUpload(fileList);
                }
                // Its result is not checked. Picture status depends only on GetPictureUpload: 1
                // when the last picture reply was accepted, 2 otherwise.
                GetNowDataUpload(wi, fileList);
                if (pictureSuccess)
                {
                    dal.UpdateZCPictureStatus(serialNumber, 1, string.Empty);
                }
                else
                {
                    dal.UpdateZCPictureStatus(serialNumber, 2, string.Empty);
                }
            }
            else
            {
                LogHelper.Trace("数据" + serialNumber + "上传图片失败，停止上传");
            }
        }

        private GetUploadFile GetFile(string serialNumber, string file, string type)
        {
            // Loads the record again to get its weighing time. The time sets both the name prefix
            // and sDateTime.
            FileInfo fileInfo = null;
            GetUploadFile getFile1 = new GetUploadFile();
            var wi = dal.Get(p => p.serial_number == serialNumber);
            if (type == "Video")
            {
                // Video bytes are read directly from the file. Pictures go through
                // KDImage.DecodeToBytes instead.
                getFile1.file = StaticClass.FileToByte(file);
                getFile1.gFileName = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}$全景视频.mp4", LaneNum, sid);
            }
            else
            {
                getFile1.file = KDImage.DecodeToBytes(file);
                // The kind marker ends up in the name, for example "..._2_sid$3DPic.jpg".
                // GetDataUpload and GetNowDataUpload later find entries by looking for that
                // marker.
                getFile1.gFileName = wi.weighing_time.ToDateTime().ToString("yyyyMMddHHmmss") + "_" + string.Format("{0}_{1}${2}.jpg", LaneNum, sid, type);
            }
            getFile1.sDateTime = wi.weighing_time.ToString();
            fileInfo = new FileInfo(file);
            // The length is in kilobytes, rounded up: 1500 bytes gives 2. For a path that does not
            // exist, gLength stays at its default of 0.
            if (fileInfo.Exists && fileInfo != null)
                getFile1.gLength = (int)Math.Ceiling(((double)fileInfo.Length) / 1024);
            LogHelper.Customize(serialNumber + "路径" + file + "类型" + type);
            return getFile1;
        }
        #endregion

        #region 数据重传
        /// <summary>
        /// 重新上传超时的数据
        /// </summary>
        private void ReUploadTimingOutData()
        {
            // Once ten minutes have passed since the instance was built, every later ReUpload call
            // triggers the reset, not just one. The count returned by the reset is only logged.
            if (DateTime.Now > createTime.AddMinutes(10))
            {
                int count = dal.ResetErrorZcUploadState();
                LogHelper.Trace(string.Format("一共刷新{0}", count));
            }
        }
        #endregion
        #endregion


        #region 方法
        /// <summary>
        /// 获取车牌颜色
        /// </summary>
        /// <param name="carColor"></param>
        /// <returns></returns>
        public int GetCarColor(string carColor)
        {
            // Maps the plate color text to a numeric code: blue 0, yellow 1, black 2, white 3. Any
            // other value, including null, gives 255.
            var color = 255;
            if (carColor == "蓝")
            {
                color = 0;
            }
            else if (carColor == "黄")
            {
                color = 1;
            }
            else if (carColor == "黑")
            {
                color = 2;
            }
            else if (carColor == "白")
            {
                color = 3;
            }
            else
            {
                color = 255;
            }
            return color;
        }

        /// <summary>
        /// 设置证书校验与安全协议
        /// </summary>
        public void TrustAllCertificates()
        {
            // Despite the method name, the callback accepts a server certificate only when there
            // are no SSL policy errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
            new System.Net.Security.RemoteCertificateValidationCallback(
                (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None
            );
            // These are process-wide ServicePointManager settings. Setting SecurityProtocol to
            // Tls12 alone excludes every other protocol version for ServicePointManager-based
            // requests.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void HeartTrack()
        {
            // The timer is only held in a local. AutoReset repeats the tick, and Elapsed runs on
            // pool threads, so beats can overlap when a post takes longer than the interval.
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(SendHeart);
            timer.Interval = HeartTime;
            timer.AutoReset = true;
            timer.Enabled = true;
        }
        #endregion
    }
}

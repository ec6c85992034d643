/*
 * Uploads weighing records, with their capture pictures and videos, to a remote HTTP API and
 * records each upload's outcome through weight_informationBLL. ReUpload is the batch entry point:
 * it first runs ReCheck, then uploads the pending records, pictures and videos the BLL returns.
 * UploadOverloadData posts one record through GetDataUpload and, only if that succeeds, sends the
 * record's pictures and videos through GetPicUpload and GetVideoUpload. The two media methods set
 * per-item status codes from the server reply. GetDataUpload stores the record id in the static
 * upload_sn, and UploadOverloadData reads it afterwards to name the media files, so these calls
 * must stay in that order.
 */
using System;
using System.Drawing;
using System.Web;
using System.Collections.Generic;
using System.Linq;

using Weighing;
using Weighing.Entity;
using Weighing.BLL;
using Weighing.Comm;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Runtime.Remoting.Messaging;
using Customize.Comm;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using HslCommunication.BasicFramework;
using FluentFTP;

namespace Customize.TorsaFen
{
    [CustomizeKey("44F23B9B-ABA8-4532-A6A3-DE07F171820E", "misatec", IsPublic = true)]
    public class TorsaFen : CustomizerBase
    {
        /// <summary>
        /// Payload that GetDataUpload fills from a weight_informationEntity, serializes with
        /// SerializeObject and posts as the form field "info"; property names are kept as written.
        /// </summary>
        public class Weight
        {
            private string _id;

            private long _t;

            private string _p;

            private int? _cl;

            private int? _w;

            private int? _n;

            private int? _gn;

            private List<TW> _tw;

            private string _wh;

            private long? _did;

            public string id { get => _id; set => _id = value; }
            public long t { get => _t; set => _t = value; }
            public string p { get => _p; set => _p = value; }
            public int? cl { get => _cl; set => _cl = value; }
            public int? w { get => _w; set => _w = value; }
            public int? n { get => _n; set => _n = value; }
            public int? gn { get => _gn; set => _gn = value; }
            public List<TW> tw { get => _tw; set => _tw = value; }
            public string wh { get => _wh; set => _wh = value; }
            public long? did { get => _did; set => _did = value; }
        }

        /// <summary>
        /// Single entry of Weight.tw; GetDataUpload fills t from memo11 and w from memo12 parsed as
        /// an integer.
        /// </summary>
        public class TW
        {
            private string _t;

            private int _w;

            public string t { get => _t; set => _t = value; }
            public int w { get => _w; set => _w = value; }
        }

        /// <summary>
        /// Reply body of all three endpoints; the upload methods read only Code (1 means success)
        /// and Msg.
        /// </summary>
        public class Response
        {
            private int _code;

            private string _msg;

            private string _success;
            public int Code { get => _code; set => _code = value; }
            public string Msg { get => _msg; set => _msg = value; }
            public string success { get => _success; set => _success = value; }
        }

        public class Picture
        {
            private Image _image;
            public Image image { get => _image; set => _image = value; }
        }
        public class Video
        {
            private Image _video;
            public Image video { get => _video; set => _video = value; }
        }

        /// <summary>
        /// Shared BLL singleton used both to find pending items and to write their upload status
        /// back.
        /// </summary>
        private readonly weight_informationBLL bll = weight_informationBLL.Instance;
        /// <summary>
        /// Starts at construction time, so ReCheck does nothing until at least ten minutes after
        /// the instance is created.
        /// </summary>
        private DateTime lastCheckTime = DateTime.Now;
        /// <summary>
        /// Static, so every instance shares it; each GetDataUpload call overwrites it with the
        /// record id, and UploadOverloadData reads it after that call to build media file names.
        /// </summary>
        private static string upload_sn;

        public TorsaFen()
        {
            // Sets ReuploadEnable on the base class for every instance, including the static
            // singleton.
            this.ReuploadEnable = true;
        }

        /// <summary>
        /// Eagerly created singleton; the constructor is still public, so other instances can exist
        /// and would share upload_sn.
        /// </summary>
        static TorsaFen _Instance = new TorsaFen();
        public static TorsaFen Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Endpoint URLs are built by plain concatenation of this domain and a path below, so the
        /// domain keeps its trailing slash and the paths have no leading slash.
        /// </summary>
        private string ApiDomain_Field = "http://203.0.113.10:8188/";
        private string ApiWeightUpload_Field = "app/api/v1/cars/saveWeight";
        private string ApiPicUpload_Field = "app/api/v1/cars/savePicture";
        private string ApiVideoUpload_Field = "app/api/v1/cars/saveVideo";
        /// <summary>
        /// Sent as did after ToInt64, so it must be a value that method accepts.
        /// </summary>
        private string ZcStationId_Field = "31010105401320001";

        /// <summary>
        /// Each property exposes its backing field under an Option key, so the endpoint and station
        /// id can be set as options instead of using the defaults.
        /// </summary>
        [Option("NMGApiDomain")]
        public string ApiDomain
        {
            get { return ApiDomain_Field; }
            set { ApiDomain_Field = value; }
        }

        [Option("NMGApiWeightUpload")]
        public string ApiWeightUpload
        {
            get { return ApiWeightUpload_Field; }
            set { ApiWeightUpload_Field = value; }
        }

        [Option("NMGApiPicUpload")]
        public string ApiPicUpload
        {
            get { return ApiPicUpload_Field; }
            set { ApiPicUpload_Field = value; }
        }
        [Option("NMGApiVideoUpload")]
        public string ApiVideoUpload
        {
            get { return ApiVideoUpload_Field; }
            set { ApiVideoUpload_Field = value; }
        }

        [Option("NMGStationId")]
        public string ZcStationId
        {
            get { return ZcStationId_Field; }
            set { ZcStationId_Field = value; }
        }

        /// <summary>
        /// Picks which weighing fields are displayed and gives each one a custom caption; returns
        /// what FieldDefinitionBLL.SetDisplay returns. The keys in langDict match the displayed
        /// fields one for one.
        /// </summary>
        public int InitFieldDefinition()
        {
            string[] strArray = new string[]
            {
                "id",
                "weight_time",
                "validate_2",
                "memo3",
                "memo1",
                "memo2",
                "memo6",
                "memo5"
            };
            int result = FieldDefinitionBLL.Instance.SetDisplay(strArray);
            Dictionary<string, string> langDict = new Dictionary<string, string>
            {
                {
                    "id",
                    "过磅单号"
                },
                {
                    "weight_time",
                    "称重时间"
                },
                {
                    "validate_2",
                    "车辆状态"
                },
                {
                    "memo3",
                    "检查员编码"
                },
                {
                    "memo1",
                    "车牌类型"
                },
                {
                    "memo2",
                    "轴数"
                },
                {
                    "memo6",
                    "派出所编码"
                },
                {
                    "memo5",
                    "是否处罚 "
                }
            };
            MultiLanguage.Instance.UpdateCustLang(langDict, null);
            return result;
        }

        /// <summary>
        /// Runs ReCheck first, then three passes: data records, then pictures, then videos. Each
        /// item has its own try/catch, so one failing serial number is logged and the loop moves
        /// on. The picture and video lists are both fetched before the picture pass, so pictures
        /// uploaded in that pass do not change which videos are selected.
        /// </summary>
        public override void ReUpload()
        {
            ReCheck();

            IEnumerable<string> zcUploadSerialNumbers = bll.GetZcUploadSerialNumbers(100, false, false);
            foreach (string sn in zcUploadSerialNumbers)
            {
                try
                {
                    UploadOverloadData(sn);
                }
                catch (Exception ex)
                {
                    base.ErrorLog("运政上传车辆：" + sn + "  " + ex.Message);
                }
            }

            IEnumerable<string> zcUploadPicetures = bll.GetZcUploadPicetures(100, false);
            IEnumerable<string> zcUploadVideos = bll.GetZcUploadVideos(100, false);
            foreach (string sn in zcUploadPicetures)
            {
                try
                {
                    UploadOverloadPicture(sn);
                }
                catch (Exception ex2)
                {
                    base.ErrorLog("运政上传图片：" + sn + "  " + ex2.Message);
                }
            }

            foreach (string sn in zcUploadVideos)
            {
                try
                {
                    UploadOverloadVideo(sn);
                }
                catch (Exception ex2)
                {
                    base.ErrorLog("运政上传车辆：" + sn + "  " + ex2.Message);
                }
            }
        }

        //运政重传检查
        private void ReCheck()
        {
            // Throttle: the reset runs at most once per ten minutes, and only when ReUpload calls
            // it.
            if (DateTime.Now <= lastCheckTime.AddMinutes(10.0)) 
            { 
                return; 
            }

            // Resets upload states the BLL counts as errored so that later batch queries pick
            // those items up again; the returned count is only logged.
            int num = bll.ResetErrorZcUploadState();
            base.TraceLog($"ResetPictureStatus : {num} ", false);
            // The time is updated only after a reset, so the next reset is ten minutes after this
            // one.
            lastCheckTime = DateTime.Now;
        }

        //上传数据
        public bool GetDataUpload(weight_informationEntity wi)
        {
            // Reference point 1970-01-01 08:00 local time. If gross_weight_time is local time in a
            // UTC+8 zone, t is the Unix timestamp. Example: a gross time of 1970-01-01 09:00 gives
            // t = 3600.
            DateTime date1 = new DateTime(1970, 1, 1, 8, 00, 00);
            bool result = false;

            // Any exception in building, posting or parsing, including a null wi, is caught and
            // logged, and the method returns false.
            try
            {
                string url = ApiDomain + ApiWeightUpload;
                Weight obj = new Weight();
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                TW tw = new TW();
                List<TW> dynList = new List<TW>();

                obj.id = wi.id;
                // Must be set before UploadOverloadData names the pictures and videos that follow
                // this call.
                upload_sn = obj.id;
                // Convert.ToInt32 limits t to the Int32 range of seconds, although the property is
                // a long.
                obj.t = Convert.ToInt32((wi.gross_weight_time.ToDateTime() - date1).TotalSeconds);
                obj.p = wi.car_number;

                // GetCarNumberType falls back to "12" for an unknown or null plate type, so cl is
                // filled for every record.
                string data = GetCarNumberType(wi.memo1);
                if (data != null)
                {
                    obj.cl = data.ToInt32();
                }

                obj.w = wi.gross_weight.ToInt32();
                // Strips the axle character so that a value such as "6轴" parses to 6. The entity's
                // memo2 is changed in place, not only the payload.
                if (!string.IsNullOrEmpty(wi.memo2) && wi.memo2.Contains("轴"))
                {
                    wi.memo2 = wi.memo2.Replace("轴", string.Empty);
                }
                obj.n = wi.memo2.ToInt32();
                obj.gn = wi.gross_pound_number.ToInt32();
                // tw always holds exactly one entry, built from memo11 and memo12.
                tw.t = wi.memo11;
                tw.w = wi.memo12.ToInt32();
                dynList.Add(tw);
                obj.tw = dynList;
                // Joins three memo fields with "/", for example "a", "b", "c" becomes "a/b/c"; an
                // empty memo still leaves its separator.
                obj.wh = wi.memo8 + "/" + wi.memo9 + "/" + wi.memo10;
                obj.did = ZcStationId.ToInt64();

                string payload = obj.SerializeObject();
                dictionary["info"] = payload;
                // Posts the JSON as form data under the single key "info", with a 100000 timeout
                // passed to the helper.
                string response = HttpHelper.PostFormData(url, dictionary, null, null, null, 100000);
                base.TraceLog("运政上传车辆：" + wi.serial_number + "_data_url: " + url + "__data: " + payload + "__Response: " + response, false);
                Response data2 = response.DeserializeObject<Response>();
                // True only when the reply parses and Code is 1; a reply that is empty or does not
                // parse gives null here and therefore false.
                result = data2?.Code == 1;
            }
            catch (Exception ex)
            {
                base.ErrorLog("运政数据 " + wi?.serial_number + "失败: " + ex.Message);
            }

            return result;
        }

        //上传图片
        public void GetPicUpload(byte[] img, string path, string sn)
        {
            // A null img returns without uploading and without updating any status, so the
            // picture's status stays as it was.
            if (img != null)
            {
                string url = ApiDomain + ApiPicUpload;
                List<HttpHelper.FormDataFile> list = new List<HttpHelper.FormDataFile>();
                HttpHelper.FormDataFile item = new HttpHelper.FormDataFile
                {
                    ParamName = "upload",
                    FileName = path,
                    Data = img,
                    ContentType = HttpContentType.image_jpeg
                };
                list.Add(item);

                base.TraceLog($"图片 {sn} {path} 上传，文件数据大小 {img?.Length}", false);

                try
                {
                    string response = HttpHelper.PostFormDataCore(url, null, list, null, null, 100000);
                    // Blanks the file bytes before the trace log below serializes the list, so the
                    // log holds the image bytes only when SaveDebugLog is on.
                    if (!base.Options.SaveDebugLog)
                    {
                        RemoveFileData(list);
                    }
                    base.TraceLog($"上传图片 {url} 数据：{list?.SerializeObject()} 响应: {response}", false);
                    // Status outcomes: an empty reply gives Failed, a Msg saying the picture
                    // already exists gives 4, Code 1 gives Success, and any other reply gives 3.
                    // The Msg check runs first, so an "already exists" reply is never counted as
                    // Success.
                    int num = (int)UploadResponseType.Failed;
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        Response response2 = response.DeserializeObject<Response>();
                        if (response2.Msg.Contains("图片已经存在"))
                        {
                            num = 4; //图片已经存在
                        }
                        else if (response2.Code == 1)
                        {
                            num = (int)UploadResponseType.Success;
                        }
                        else
                        {
                            num = 3;
                        }
                    }
                    else
                    {
                        num = (int)UploadResponseType.Failed;
                    }

                    bll.UpdateZCPictureStatus(sn, num, string.Empty);
                }
                catch (Exception ex)
                {
                    // Any exception, including one thrown while parsing the reply, marks the
                    // picture Failed.
                    bll.UpdateZCPictureStatus(sn, (int)UploadResponseType.Failed, string.Empty);
                    base.ErrorLog("上传图片错误：" + ex.Message);
                }
            }
        }

        //上传一个视频
        public void GetVideoUpload(byte[] video, string path, string sn)
        {
            // Same status mapping as GetPicUpload, but the file bytes are always blanked before
            // logging, whatever SaveDebugLog is set to.
            try
            {
                string url = ApiDomain + ApiVideoUpload;
                HttpHelper.FormDataFile item = new HttpHelper.FormDataFile
                {
                    ParamName = "upload",
                    FileName = path,
                    Data = video,
                    ContentType = HttpContentType.video_mpeg4
                };
                List<HttpHelper.FormDataFile> list = new List<HttpHelper.FormDataFile>();

                list.Add(item);

                base.TraceLog($"文件 {item.FileName} 上传，文件数据大小 {video?.Length}", false);
                string response = HttpHelper.PostFormDataCore(url, null, list, null, null, 100000);
                RemoveFileData(list);
                base.TraceLog($"上传视频 {url} 数据：{list?.SerializeObject()} 响应: {response}", false);
                int num = (int)UploadResponseType.Failed;
                // The reply is parsed before the emptiness check below, so an unparseable reply
                // ends up in the catch and is marked Failed.
                Response data = response.DeserializeObject<Response>();
                if (!string.IsNullOrWhiteSpace(response))
                {
                    if (data.Msg.Contains("图片已经存在"))
                    {
                        num = 4;
                    }
                    else if (data.Code == 1)
                    {
                        num = (int)UploadResponseType.Success;
                    }
                    else
                    {
                        num = 3;
                    }
                }
                // An empty reply leaves num at Failed, and that is written here.
                bll.UpdateZCVideoStatus(sn, num, string.Empty);
            }
            catch (Exception ex)
            {
                bll.UpdateZCVideoStatus(sn, (int)UploadResponseType.Failed, string.Empty);
                base.ErrorLog("上传视频错误：" + ex.Message);
            }
        }

        //调用超限重新上传数据
        public void UploadOverloadData(string sn)
        {
            // Looks up the record by serial number; a missing record makes GetDataUpload fail and
            // sends control to the failure branch.
            weight_informationEntity weight_InformationEntity = bll.Get((weight_informationEntity p) => p.serial_number == sn);
            base.TraceLog(@"开始查询运政重新上传车辆", false);
            // Media is sent only after the data record is accepted, and the record is marked
            // Success before any picture or video goes up.
            if (GetDataUpload(weight_InformationEntity))
            {
                bll.UpdateZCStatus(sn, (int)UploadResponseType.Success, string.Empty);
                base.TraceLog("开始上传运政数据 " + sn, false);
                string[] picturesBySerialNumber = PictureManager.GetPicturesBySerialNumber(sn);
                int num = 0;
                // Only the front, left and right captures are sent, named id_1.jpg, id_2.jpg and
                // id_3.jpg. For example, a path containing "Capture_Left" for id "X9" becomes
                // "X9_2.jpg". Other pictures are skipped and are not counted in num.
                foreach (string picturePath in picturesBySerialNumber)
                {
                    string uploadName = picturePath;
                    if (uploadName.Contains("Capture_Front"))
                    {
                        uploadName = upload_sn + "_1.jpg";
                    }
                    else if (uploadName.Contains("Capture_Left"))
                    {
                        uploadName = upload_sn + "_2.jpg";
                    }
                    else if (uploadName.Contains("Capture_Right"))
                    {
                        uploadName = upload_sn + "_3.jpg";
                    }
                    else
                    {
                        continue;
                    }
                    num++;
                    byte[] imageData = KDImage.DecodeToBytes(picturePath);
                    // The branch is chosen by the length of the path string, not by imageData; a
                    // null imageData then reaches GetPicUpload, which skips it.
                    if (picturePath?.Length > 0)
                    {
                        GetPicUpload(imageData, uploadName, sn);
                    }
                    else
                    {
                        base.TraceLog("文件 " + sn + " 读取失败： " + picturePath, false);
                    }
                }
                base.TraceLog($"运政文件 {sn} 视频，开始上传，共【 {num} 】个", false);
                string[] videoBySerialNumber = VideoManager.GetVideoBySerialNumber(sn);
                base.TraceLog($"运政文件 {sn} 视频，开始上传，共【 {videoBySerialNumber?.Count()} 】个", false);
                // Every video of the record is sent under the same name, upload_sn followed by
                // "_0.mp4".
                foreach (string videoPath in videoBySerialNumber)
                {
                    string path = $"{upload_sn}_0.mp4";
                    base.TraceLog("运政文件 " + videoPath, false);
                    byte[] video = FileHelper.ReadAllBytes(videoPath);
                    GetVideoUpload(video, path, sn);
                }
            }
            else
            {
                // On failure the record is marked Failed and none of its pictures or videos are
                // uploaded.
                bll.UpdateZCStatus(sn, (int)UploadResponseType.Failed, "");
                base.TraceLog("运政数据 " + sn + " 上传失败！", false);
            }
        }

        /// <summary>
        /// Picture-only retry. It names files from the record's own id instead of upload_sn, so it
        /// does not need GetDataUpload to run first. The naming is the same _1, _2 and _3 scheme by
        /// capture position, and pictures with any other position are skipped.
        /// </summary>
        public void UploadOverloadPicture(string sn)
        {
            weight_informationEntity weight_InformationEntity = bll.Get((weight_informationEntity p) => p.serial_number == sn);
            string[] picturesBySerialNumber = PictureManager.GetPicturesBySerialNumber(sn);

            foreach (string picturePath in picturesBySerialNumber)
            {
                string uploadName = picturePath;
                if (uploadName.Contains("Capture_Front"))
                {
                    uploadName = weight_InformationEntity.id + "_1.jpg";
                }
                else if (uploadName.Contains("Capture_Left"))
                {
                    uploadName = weight_InformationEntity.id + "_2.jpg";
                }
                else if (uploadName.Contains("Capture_Right"))
                {
                    uploadName = weight_InformationEntity.id + "_3.jpg";
                }
                else
                {
                    continue;
                }
                byte[] imageData = KDImage.DecodeToBytes(picturePath);
                GetPicUpload(imageData, uploadName, sn);
            }
        }

        /// <summary>
        /// 将磅单异常的视频重新上传
        /// </summary>
        public void UploadOverloadVideo(string sn)
        {
            // Video-only retry. It reads wi.id inside the loop, so a missing record throws only
            // when at least one video exists; ReUpload catches that.
            weight_informationEntity wi = this.bll.Get((weight_informationEntity p) => p.serial_number == sn);

            string[] videoBySerialNumber = VideoManager.GetVideoBySerialNumber(sn);
            base.TraceLog($"运政文件 {sn} 视频，开始上传，共【 {videoBySerialNumber?.Count()} 】个", false);
            // As in UploadOverloadData, all videos of one record share the name id_0.mp4.
            foreach (string videoPath in videoBySerialNumber)
            {
                string path = $"{wi.id}_0.mp4";
                base.TraceLog("运政文件 " + videoPath, false);
                byte[] video = FileHelper.ReadAllBytes(videoPath);
                GetVideoUpload(video, path, sn);
            }
        }

        //获取车牌类型
        public string GetCarNumberType(string carType)
        {
            string result;
            switch (carType)
            {
                case "大型汽车号牌":
                    result = "1";
                    break;
                case "小型汽车号牌":
                    result = "2";
                    break;
                case "使馆汽车号牌":
                    result = "3";
                    break;
                case "领馆汽车号牌":
                    result = "4";
                    break;
                case "境外汽车号牌":
                    result = "5";
                    break;
                case "外籍汽车号牌":
                    result = "6";
                    break;
                case "两、三轮摩托车号牌":
                    result = "7";
                    break;
                case "轻便摩托车号牌":
                    result = "8";
                    break;
                case "使馆摩托车号牌":
                    result = "9";
                    break;
                case "领馆摩托车号牌":
                    result = "10";
                    break;
                case "境外摩托车号牌":
                    result = "11";
                    break;
                case "外籍摩托车号牌":
                    result = "12";
                    break;
                case "低速车号牌":
                    result = "13";
                    break;
                case "拖拉机号牌":
                    result = "14";
                    break;
                case "挂车号牌":
                    result = "15";
                    break;
                case "教练汽车号牌":
                    result = "16";
                    break;
                case "教练摩托车号牌":
                    result = "17";
                    break;
                case "试验汽车号牌":
                    result = "18";
                    break;
                case "试验摩托车号牌":
                    result = "19";
                    break;
                case "临时人境汽车号牌":
                    result = "20";
                    break;
                case "临时人境摩托车号牌":
                    result = "21";
                    break;
                case "临时行驶车号牌":
                    result = "22";
                    break;
                case "警用汽车号牌":
                    result = "23";
                    break;
                case "警用摩托号牌":
                    result = "24";
                    break;
                default:
                    result = "12";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Replaces each file's data with an empty array in place, so later serialization of the
        /// list carries only the names and metadata. A null or empty list is left as it is.
        /// </summary>
        public void RemoveFileData(List<HttpHelper.FormDataFile> list)
        {
            if (list != null && list.Count() > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Data = new byte[0];
                }
            }
        }
    }
}

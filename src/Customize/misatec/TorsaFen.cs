/*
 * Uploads weighing records, their capture pictures and their videos to a remote overload-control
 * HTTP service, and retries the ones still pending. GetDataUpload sends one record as a JSON form
 * field. When that succeeds, UploadOverloadData marks the record uploaded and sends each front,
 * back or side picture and each video through GetPicUpload and GetVideoUpload, which store a
 * per-record status through the shared BLL. ReUpload first resets error states at most once every
 * ten minutes, then reprocesses up to 100 pending records, pictures and videos. Upload file names
 * are built from the record id.
 */
using Customize.Comm;
using FluentFTP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace Customize.misatec
{
    [CustomizeKey("44F23B9B-ABA8-4532-A6A3-DE07F171820E", "misatec")]
    public class TorsaFen : CustomizerBase
    {
        /// <summary>
        /// Singleton accessor; the constructor is public, so other instances can exist, and each
        /// one keeps its own state_reset_time.
        /// </summary>
        public static TorsaFen Instance => instance;
        private static TorsaFen instance = new TorsaFen();

        /// <summary>
        /// All record lookups and upload-status writes in this class go through this one BLL
        /// instance.
        /// </summary>
        readonly Weighing.BLL.weight_informationBLL bll = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// Set at construction, so the first error-state reset in ResetState can only happen once
        /// ten minutes have passed.
        /// </summary>
        private DateTime state_reset_time = DateTime.Now;

        public TorsaFen()
        {
            ReuploadEnable = true;
        }

        /// <summary>
        /// The initializers give the default values; URLs are built by plain concatenation of
        /// domain and path, so the domain should not end with a slash while the paths start with
        /// one.
        /// </summary>
        [Option("NMGApiDomain")]
        public string ApiDomain { get; set; } = "http://overload-upload.example";
        [Option("NMGApiWeightUpload")]
        public string ApiWeightUpload { get; set; } = "/api/gateway/jg/upload/weight";
        [Option("NMGApiPicUpload")]
        public string ApiPicUpload { get; set; } = "/api/upload/file/upload";
        [Option("NMGApiVideoUpload")]
        public string ApiVideoUpload { get; set; } = "/api/upload/upload";
        /// <summary>
        /// Sent as the numeric did field through ToInt64 in GetDataUpload.
        /// </summary>
        [Option("NMGStationId")]
        public string ZcStationId { get; set; } = "hb00408";

        /// <summary>
        /// 初始化字段定义
        /// 需在AppLaunch中被调用一次
        /// </summary>
        public void InitFieldDefinition()
        {
            // GetDataUpload reads these memo fields: memo1 as plate type, memo2 as axle count,
            // memo8 to memo10 joined into wh, and memo11 and memo12 into the tw entry.
            var fieldLangMap = new Dictionary<string, string>()
            {
                { "memo1", "车牌类型" },
                { "memo2", "轴数" },
                { "memo8", "称重仪表" },
                { "memo9", "称量设备附属机器码" },
                { "memo10", "称量设备计量许可证有效期" },
                { "memo11", "计量车中文名称" },
                { "memo12", "数费" }
            };
            MultiLanguage.Instance.UpdateCustLang(fieldLangMap);
        }

        public override void ReUpload()
        {
            // Runs before the pending lists are queried, so any states it resets are already
            // stored when the queries run.
            ResetState();

            //上传称重信息
            foreach (var sn in bll.GetZcUploadSerialNumbers(100,false,false))
            {
                // Each record has its own try, so one failure is logged and the loop goes on with
                // the next serial number.
                try
                {
                    UploadOverloadData(sn);
                }
                catch (Exception e)
                {
                    ErrorLog("内蒙古治超上传称重信息" + sn + "失败，" + e.Message);
                }
            }

            // Queried after the record loop, so picture and video statuses written by those
            // uploads are already stored when these lists are read.
            var pictureSns = bll.GetZcUploadPicetures(100, false);
            var videoSns = bll.GetZcUploadVideos(100, false);

            //上传图片
            foreach (var path in pictureSns)
            {
                try
                {
                    // Each item is treated as a record serial number by UploadOverloadPicture, not
                    // as a file path.
                    UploadOverloadPicture(path);
                }
                catch (Exception e)
                {
                    ErrorLog("上传图片" + path + "失败，" + e.Message);
                }
            }

            //上传视频
            foreach (var path in videoSns)
            {
                try
                {
                    UploadOverloadVideo(path);
                }
                catch (Exception e)
                {
                    ErrorLog("内蒙古治超上传称重信息" + path + "失败，" + e.Message);
                }
            }
      
        }

        /// <summary>
        /// 计量信息上传
        /// </summary>
        /// <returns></returns>
        public bool GetDataUpload(weight_informationEntity wi)
        {
            bool result = false;
            try
            {
                string url = ApiDomain + ApiWeightUpload;
                Weight weigthinfo = new Weight();
                Dictionary<string, string> form = new Dictionary<string, string>();
                var tw = new TW();
                List<TW> twList = new List<TW>();
                // Epoch shifted to 08:00, so t counts seconds since 1970-01-01 08:00; a gross time
                // of 1970-01-02 08:00 gives 86400.
                DateTime dt = new DateTime(1970, 1, 1, 8, 0, 0);

                weigthinfo.id = wi.id;
                // recordId is a static field shared by every call, so the photo and video names built
                // in UploadOverloadData depend on GetDataUpload having run first for the same
                // record.
                recordId = weigthinfo.id;
                // Convert.ToInt32 throws when the seconds fall outside the Int32 range, and the
                // catch below then returns false.
                weigthinfo.t = Convert.ToInt32((wi.gross_weight_time.ToDateTime() - dt).TotalSeconds);
                weigthinfo.p = wi.car_number;
                // GetCarNumberType never returns null, so a plate type it does not know is sent as
                // cl = 0.
                var carType = GetCarNumberType(wi.memo1);
                if (carType != null)
                {
                    weigthinfo.cl = carType.ToInt32();
                }
                weigthinfo.w = wi.gross_weight.ToInt32();
                // Strips the axle character so that "6轴" becomes "6" before parsing; the change is
                // also written back into wi.memo2.
                if (!string.IsNullOrEmpty(wi.memo2) && wi.memo2.Contains("轴"))
                {
                    wi.memo2 = wi.memo2.Replace("轴", string.Empty);
                }
                weigthinfo.n = wi.memo2.ToInt32();
                weigthinfo.gn = wi.gross_pound_number.ToInt32();

                // Exactly one TW entry is sent, built from memo11 and memo12.
                tw.t = wi.memo11;
                tw.w = wi.memo12.ToInt32();
                twList.Add(tw);
                weigthinfo.tw = twList;
                // Fields are joined with '$' whether or not they are empty, so a missing memo9
                // gives "A$$C".
                weigthinfo.wh = wi.memo8 + "$" + wi.memo9 + "$" + wi.memo10;
                weigthinfo.did = ZcStationId.ToInt64();
                string json = JsonExt.SerializeObject(weigthinfo);
                // The whole record goes out as a single form field named gcdata that holds the
                // JSON.
                form["gcdata"] = json;
                var ret = HttpHelper.PostFormData(url, form, null, null, null, 100000);
                TraceLog("内蒙古治超上传称重信息" + wi.serial_number + "，地址：" + url + "，上传参数：" + json + " 返回值：" + ret);
                var r = JsonExt.DeserializeObject<Response>(ret);

                // Only Code 1 counts as success; a null reply object gives false.
                if (r?.Code == 1)
                    result = true;
                else
                    result = false;
            }
            catch (Exception e)
            {

                // Any exception, including a null wi, returns false, and UploadOverloadData then
                // marks the record as failed.
                ErrorLog("内蒙治超过磅基础信息上传失败" + wi?.serial_number + "原因：" + e.Message);
                return false;
            }
            return result;
        }
        public void GetPicUpload(byte[] img, string path,string sn)
        {
           
            // A null image sends nothing and writes no status.
            if (img != null)
            {
                string url = ApiDomain + ApiPicUpload;

                //图片信息
                var formFile = new List<HttpHelper.FormDataFile>();

                var file = new HttpHelper.FormDataFile();
                file.ParamName = "file";
                file.FileName = path;
                file.Data = img;
                file.ContentType = "image/jpg";
                formFile.Add(file);
                TraceLog($"称重信息:{sn} 图片:{path} 长度:{img?.Length}");
                try
                {
                    var ret = HttpHelper.PostFormDataCore(url, null, formFile, null, null, 100000);
                    // Unless debug logging is on, the image bytes are cleared before the form is
                    // serialized into the trace log below.
                    if(!Options.SaveDebugLog)
                        RemoveFileData(formFile);
                    TraceLog("图片上传，地址：" + url + "，表单：" + JsonExt.SerializeObject(formFile) + " 返回内容：" + ret);
                    // Status codes: a Msg containing "same" is checked first and gives 4, Code 1
                    // gives Success, any other code gives 3, and an empty reply stays Failed.
                    int result = (int)UploadResponseType.Failed;
                    if (!string.IsNullOrWhiteSpace(ret))
                    {
                        var r = JsonExt.DeserializeObject<Response>(ret);
                        if (r.Msg.Contains("same"))
                            result = 4;
                        else if (r.Code == 1)
                            result = (int)UploadResponseType.Success;
                        else
                            result = 3;
                    }
                    else result = (int)UploadResponseType.Failed;
                        // The status is keyed by the record serial number, not by the picture, so
                        // each picture of a record overwrites it and the last upload decides the
                        // stored value.
                        bll.UpdateZCPictureStatus(sn, result, string.Empty);
                }
                catch (Exception e)
                {
                    bll.UpdateZCPictureStatus(sn, (int)UploadResponseType.Failed, string.Empty);
                    ErrorLog("图片上传失败" + e.Message);
                }

            }

        }
        public void GetVideoUpload(byte[] video, string path, string sn)
        {
            try
            {
                string url = ApiDomain + ApiVideoUpload;

                //视频信息
                var formFile = new List<HttpHelper.FormDataFile>();

                var video_f = new HttpHelper.FormDataFile();
                video_f.ParamName = "file";
                video_f.FileName = path;
                video_f.Data = video;
                video_f.ContentType = "video/mp4";
                formFile.Add(video_f);
                TraceLog($"视频:{path} 长度:{video?.Length}");
                var ret = HttpHelper.PostFormDataCore(url, null, formFile, null, null, 100000);
                // Video bytes are always cleared before logging, whatever the debug setting.
                RemoveFileData(formFile);
                TraceLog("视频上传，地址：" + url + "，表单：" + JsonExt.SerializeObject(formFile) + " 返回内容：" + ret);
                int result = (int)UploadResponseType.Failed;
                var r = JsonExt.DeserializeObject<Response>(ret);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                  
                    if (r.Msg.Contains("same"))
                        result = 4;
                    else if (r.Code == 1)
                        result = (int)UploadResponseType.Success;
                    else
                        result = 3;
                }
                // As with pictures, every video of a record writes the same per-record status.
                bll.UpdateZCVideoStatus(sn, result, string.Empty);
            }
            catch (Exception e)
            {
                bll.UpdateZCVideoStatus(sn, (int)UploadResponseType.Failed, string.Empty);
                ErrorLog("视频上传失败" + e.Message);
            }
        }

        public void UploadOverloadData(string sn)
        {
            string uploadSn = sn;
            // A missing record yields null, which GetDataUpload turns into false.
            weight_informationEntity wi = bll.Get(item => item.serial_number == uploadSn);
            //计量信息上传
            TraceLog("基本数据上传============================");

            // Pictures and videos are sent only after the record itself is accepted, and their
            // names use recordId, which GetDataUpload has just set.
            if (GetDataUpload(wi))
            {
                bll.UpdateZCStatus(uploadSn, (int)UploadResponseType.Success, string.Empty);
                TraceLog("过磅信息及抓拍，称重信息：" + uploadSn);

                string[] imgs = PictureManager.GetPicturesBySerialNumber(uploadSn);
                int count = 0;
                foreach (var path in imgs)
                {
                    var pictureSn = path;
                    // Only paths that contain one of the three camera-position markers are
                    // uploaded; all other pictures are skipped and not counted.
                    if (pictureSn.Contains(PictureManager.PictureSpcae.Front))
                        pictureSn =  recordId + "_jg_front" + ".jpg";

                    else if (pictureSn.Contains(PictureManager.PictureSpcae.Back))
                        pictureSn =  recordId + "_jg_back" + ".jpg";

                    else if (pictureSn.Contains(PictureManager.PictureSpcae.Side))
                        pictureSn =  recordId + "_jg_side" + ".jpg";

                    else
                        continue ;
                    count++;
                    byte[] img = KDImage.DecodeToBytes(path);
                    // Checks the source path length, not the decoded bytes; a null img is then
                    // ignored inside GetPicUpload.
                    if(path?.Length > 0)
                        GetPicUpload(img, pictureSn, uploadSn);
                    else
                        TraceLog($"{uploadSn}图片无效:{path}");
                }
                TraceLog($"称重信息：{uploadSn}图片上传完成,数量：{count}");

                //视频信息
                var videoPath = VideoManager.GetVideoBySerialNumber(uploadSn);
                
                TraceLog($"称重信息：{uploadSn}图片上传完成,数量：{videoPath?.Count()}");
                
                // Every video of a record gets the same upload name, recordId plus
                // "_jg_video.mp4".
                foreach (var vpath in videoPath)
                { 
                    var videoSn = recordId + "_jg_video" + ".mp4";
                    TraceLog($"上传视频路径==={vpath}");
                    // File read errors are not caught here; they reach the per-record catch in
                    // ReUpload.
                    byte[] video = File.ReadAllBytes(vpath);
                    GetVideoUpload(video, videoSn, uploadSn);
                }
            }
            else
            {
                bll.UpdateZCStatus(uploadSn, (int)UploadResponseType.Failed, string.Empty);
                TraceLog("内蒙治超过磅基础信息上传失败" + uploadSn + "过磅信息上传失败");
            }
        }

        public void UploadOverloadPicture(string sn)
        {
            string path;
            // Names come from this record's own id, so unlike UploadOverloadData this does not
            // depend on recordId.
            var wd = bll.Get(it => it.serial_number == sn);
            foreach (var p in PictureManager.GetPicturesBySerialNumber(sn))
            {
                path = p;
                if (path.Contains(PictureManager.PictureSpcae.Front))
                    path =  wd.id + "_jg_front" + ".jpg";

                else if (path.Contains(PictureManager.PictureSpcae.Back))
                    path =  wd.id + "_jg_back" + ".jpg";

                else if (path.Contains(PictureManager.PictureSpcae.Side))
                    path =  wd.id + "_jg_side" + ".jpg";

                else
                    continue;
                byte[] img1 = KDImage.DecodeToBytes(p);
           
                GetPicUpload(img1, path, sn);
            }
        }

        public void UploadOverloadVideo(string sn)
        {
            var wd = bll.Get(it => it.serial_number == sn);
            var videoPaths = VideoManager.GetVideoBySerialNumber(sn);
            TraceLog($"称重信息：{sn}图片上传完成,数量：{videoPaths?.Count()}");
            foreach (var p in videoPaths)
            {
                // If the record is missing, wd?.id is null and the name becomes just
                // "_jg_video.mp4".
                var videoPath = wd?.id + "_jg_video" + ".mp4";
                TraceLog($"上传视频路径==={p}");
                byte[] video = File.ReadAllBytes(p);
                GetVideoUpload(video, videoPath, sn); 
            }
        }

        /// <summary>
        /// 按10分钟清零状态
        /// </summary>
        private void ResetState()
        {
            // Resets at most once every ten minutes; the time is taken before the reset call, so a
            // failing reset still waits another ten minutes before it runs again.
            if (DateTime.Now > state_reset_time.AddMinutes(10))
            {
                state_reset_time = DateTime.Now;
                int reset_count = bll.ResetErrorZcUploadState();
                TraceLog($"重置错误中的治超上传状态：{reset_count}片");
            }
        }

        /// <summary>
        /// 将车辆类型编号转为内蒙古接口要求的值
        /// </summary>
        /// <param name="carType"></param>
        /// <returns></returns>
        public string GetCarNumberType(string carType)
        {
            // A null or unknown value falls to the default and gives "0"; the Chinese plate-type
            // labels must match memo1 exactly.
            switch (carType)
            {
                case "大货牌照": return "1";
                case "挂车牌照": return "2";
                case "28座以上大型客车": return "3";
                case "低速轻型货车号牌": return "4";
                case "悬挂号牌": return "5";
                case "超限超载由省级负责核准但不发号牌的车辆": return "6";
                case "小型汽车号牌": return "7";
                case "小型新能源汽车号牌": return "8";
                case "小型非营运教练汽车": return "9";
                case "临时行驶车牌": return "10";
                case "摩托车号牌": return "11";
                case "大型汽车号牌": return "12";
                default: return "0";
            }
        }

        /// <summary>
        /// Replaces each entry's data with an empty array in place, so the caller's list is changed
        /// and keeps its count and file names.
        /// </summary>
        public void RemoveFileData(List<HttpHelper.FormDataFile> list)
        {
            if(list != null && list.Count()>0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Data = new byte[0];
                }
            }
        }

        /// <summary>
        /// Shared by all instances and set by GetDataUpload for each record it sends.
        /// </summary>
        static string recordId;

        /// <summary>
        /// Property names are the JSON keys serialized into the gcdata field.
        /// </summary>
        public class Weight
        {
            public string id { get; set; }
            public long t { get; set; }
            public string p { get; set; }
            public int? cl { get; set; }
            public int? w { get; set; }
            public int? n { get; set; }
            public int? gn { get; set; }
            public List<TW> tw { get; set; }
            public string wh { get; set; }
            public long? did { get; set; }
        }

        /// <summary>
        /// Only Code and Msg are read to decide the upload result.
        /// </summary>
        public class Response
        {
            public int Code { get; set; }
            public string Msg { get; set; }
            public string success { get; set; }
        }

        /// <summary>
        /// One tw entry of the record, filled from memo11 for the text and memo12 for the number.
        /// </summary>
        public class TW
        {
            public string t { get; set; }
            public int w { get; set; }
        }

        public class Picture
        {
            public Image image { get; set; }
        }

        public class Video
        {
            public Image video { get; set; }
        }
    }
}

/*
 * Uploads weighing records and their vehicle images to a remote platform over HTTP, and keeps an
 * authentication token for that platform. PostAuth reads digest parameters (qop, nonce) from a 401
 * challenge or a new address from a 302, then repeats the request with an Authorization value from
 * BuildAuthorization and stores the returned CsrfToken. PostAlive sends a keep-alive and calls
 * PostAuth again when the reply's msg is not "200". UpLoadThread starts a background thread
 * running PostWeightInfo, which reads the record, loads images via LoadImages, builds JSON with
 * BuildUploadModel, streams a hand-built multipart body and writes a status back to the record.
 * The token and digest fields live on the single Instance and are read and written by these
 * threads without locking.
 */
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.Overload;

namespace Weighing.Overload
{
    [Aop]
    public class UpLoadHikVisionzcData : PostBase
    {
        protected Logger logTrace = LogManager.GetLogger("actionTrace");
        protected Logger logError = LogManager.GetLogger("logerror");
        private readonly SysOptions options = OptionsHelper.Options;
        /// <summary>
        /// Expression-bodied, so each access reads the current options value; the fields
        /// initialised below instead keep the value they had when the instance was built.
        /// </summary>
        private string authUrl => options.cmj;
        private string deviceId => options.cmk;
        /// <summary>
        /// Snapshot of the option taken once, at construction; later changes to the options are not
        /// seen here.
        /// </summary>
        private string captureDeviceIndexCode = OptionsHelper.Options.cmh;
        private string captureDeviceName = OptionsHelper.Options.cmi;
        private string captureDeviceRegionIndexCode = OptionsHelper.Options.cmj;
        private string laneDescription = OptionsHelper.Options.cmn;
        private string digestUri => options.cms;
        private string userName => options.cmt;
        private string password => options.cmu;
        private static readonly object instanceLock = new object();
        private static UpLoadHikVisionzcData instance;
        private string registerPath = "/monitor/auxdev/louyu/register";
        /// <summary>
        /// Root folder for LoadImages; record folders below it are derived from prefixes of the
        /// serial number.
        /// </summary>
        private string imageRootPath = "D:\\yz2\\";
        private string uploadUrl;
        private string aliveUrl;
        /// <summary>
        /// Empty until PostAuth gets a "200" code in its second response; PostAuth clears it before
        /// every attempt, so a failed attempt leaves it empty.
        /// </summary>
        private string csrfToken;
        /// <summary>
        /// Both digest values are filled only from a 401 Digest challenge in PostAuth; before that
        /// they are null, and BuildAuthorization concatenates them as empty strings.
        /// </summary>
        private string digestQop;
        private string digestNonce;
        /// <summary>
        /// PostAuth clears this and sets it only from a 302 Location header, so the value built in
        /// the constructor lasts only until the first PostAuth call.
        /// </summary>
        private string redirectUrl;

        public UpLoadHikVisionzcData()
        {
            // BuildAuthorization runs before any PostAuth, so the digest fields it reads are still
            // null at this point.
            uploadUrl = BuildAuthorization();
            aliveUrl = BuildAuthorization();
            redirectUrl = OptionsHelper.Options.cmc + uploadUrl;
        }

        /// <summary>
        /// Double-checked locking: the unlocked null test skips the lock once the instance exists,
        /// and the second test inside the lock stops two threads that both saw null from each
        /// building one.
        /// </summary>
        public static UpLoadHikVisionzcData Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (instanceLock)
                    {
                        if (instance == null) instance = new UpLoadHikVisionzcData();
                    }
                }

                return instance;
            }
        }

        public void ReUpLoadThread(string serial_number)
        {
            UpLoadThread(serial_number);
        }

        /// <summary>
        /// Each call starts a new thread, so several records can upload at once, all sharing this
        /// instance's token fields. IsBackground means a pending upload does not keep the process
        /// alive at exit.
        /// </summary>
        public void UpLoadThread(string serial_number)
        {
            var thread = new Thread(() => PostWeightInfo(serial_number));
            thread.IsBackground = true;
            thread.Start();
        }


        /// <summary>
        /// When the token is empty this only logs and still sends the request, with an empty
        /// CsrfToken header.
        /// </summary>
        public void PostAlive()
        {
            if (csrfToken.IsEmpty()) LogHelper.Debug("还未认证, 请检查认证配置");
            var content = new StringContent(BuildDeviceContent());
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            content.Headers.Add("CsrfToken", csrfToken);

            var httpClient = new HttpClient();
            var responseTask = httpClient.PostAsync(aliveUrl, content);
            var response = responseTask.Result;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                string result = response.Content.ReadAsStringAsync().Result;
                LogHelper.Debug("获取调用接口返回的数据：", result);
                var jsonRes = Json.ToJObject(result);
                var msg = jsonRes["msg"].ToString();
                // The re-authentication check reads the "msg" field, not "code"; any other msg
                // value, or an OK reply, triggers a full PostAuth.
                if (msg != "200")
                {
                    PostAuth();
                }
            }
            else
            {
                LogHelper.Debug("调用接口状态：{0} ", response.StatusCode);
            }
        }

        private string BuildDeviceContent()
        {
            var deviceInfo = new DeviceContent<string>(deviceId);
            return Json.ToJson(deviceInfo);
        }

        /// <summary>
        /// Two-step handshake. The first POST is expected to return 401 with a Digest challenge or
        /// 302 with a new address; the second POST carries the Authorization value and, on a "200"
        /// code, yields the CsrfToken.
        /// </summary>
        public void PostAuth()
        {
            csrfToken = string.Empty;
            redirectUrl = string.Empty;

            HttpResponseMessage response;
            var url = authUrl;
            var body = BuildDeviceContent();
            var content = new StringContent(body);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            var http = new HttpClient();
            response = http.PostAsync(url, content).Result;
            LogHelper.Debug("PostAuth", url, Json.ToJson(response.Headers));
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                var resHeaders = response.Headers.WwwAuthenticate.FirstOrDefault(x => x.Scheme == "Digest");
                if (resHeaders != null)
                {
                    // Splits the challenge into comma-separated parts and each part at "=",
                    // keeping only qop and nonce with quotes removed; parts with no "=" are
                    // skipped, and other keys such as realm are ignored.
                    var headers = Utils.SplitString(resHeaders.Parameter, ",");
                    foreach (var header in headers)
                    {
                        var h = Utils.SplitString(header, "=");
                        if (h.Length <= 1) continue;
                        var key = h[0];
                        var val = h[1].Replace("\"", String.Empty);
                        switch (key)
                        {
                            case "qop":
                                digestQop = val;
                                break;
                            case "nonce":
                                digestNonce = val;
                                break;
                        }
                    }
                }
                else
                {
                    LogHelper.Error("没有拿到Unauthorized数据");
                }
            }

            //302直接返回新地址
            else if (response.StatusCode == HttpStatusCode.Found)
            {
                var responseUrl = response.Headers.Location.ToString();
                redirectUrl = responseUrl;
            }
            // Short pause between the challenge and the authorised request.
            Thread.Sleep(300);
            if (!redirectUrl.IsEmpty()) url = redirectUrl;
            // Built after the 401 handling, so it uses the qop and nonce just parsed; if there was
            // no 401, the older values, or nulls, are used.
            var cnonce = BuildAuthorization();
            LogHelper.Trace("PostAuth: Authorization");
            using (var httpClient = new HttpClient(new HttpClientHandler
            { AutomaticDecompression = DecompressionMethods.GZip }))
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", cnonce);
                var content2 = new StringContent(body);
                content2.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                var postTask = httpClient.PostAsync(url, content2);
                var response1 = postTask.Result;
                // A non-success status falls through with no log, and the token stays empty from
                // the reset above.
                if (response1.IsSuccessStatusCode)
                {
                    try
                    {
                        var result = response1.Content.ReadAsStringAsync().Result;
                        LogHelper.Debug("PostAuth", result);
                        var jResult = Json.ToJObject(result);
                        if (jResult["code"].ToString() == "200")
                        {
                            csrfToken = jResult["data"]["CsrfToken"].ToString();
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("PostAuth", ex);
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true only when the record folder exists and each matching file decodes; a read
        /// returning null aborts with false while earlier images stay in the list. Any exception,
        /// including a serial shorter than 8 characters failing in Substring, is logged and turns
        /// into false.
        /// </summary>
        private bool LoadImages(string serial_number, ref string uuid, ref List<HVImage> list)
        {
            if (string.IsNullOrEmpty(serial_number)) return false;
            try
            {
                // For serial "ABCDEFGH01" the folder is root + "ABCD\ABCDEF\ABCDEFGH\", and the
                // search pattern is "ABCDEFGH01*.jpg".
                var imgFilePath = this.imageRootPath + serial_number.Substring(0, 4) + "\\" + serial_number.Substring(0, 6) +
                                  "\\" + serial_number.Substring(0, 8) + "\\";

                if (!Directory.Exists(imgFilePath)) return false;
                var files = FileHelper.GetFiles(imgFilePath, serial_number + "*.jpg",
                    SearchOption.TopDirectoryOnly);
                if (files == null || files.Length < 1) return false;
                int i = 1;
                foreach (string file in files)
                {
                    var fileName = Path.GetFileNameWithoutExtension(file);
                    var imageBytes = StaticClass.FileToByte(file);
                    if (imageBytes == null) return false;
                    // Files on disk hold GZip-compressed UTF-8 Base64 text; decompressing, then
                    // Base64-decoding gives the JPEG bytes.
                    var decompressBytes = GZipUtils.Decompress(imageBytes);
                    var imgBase64 = Convert.FromBase64String(Encoding.UTF8.GetString(decompressBytes));
                    // Image ids append a counter to the shared guid: guid+"1", guid+"2" and so on.
                    // These ids link each multipart image part to the names in the JSON.
                    list.Add(new HVImage
                    {
                        uuid = uuid + i.ToString(),
                        imageName = fileName + ".jpg",
                        imageBytes = imgBase64
                    });
                    i++;
                }
                return true;
            }
            catch (Exception e)
            {
                logTrace.Trace("获取" + serial_number + "图片时异常：" + e.Message);
                return false;
            }
        }

        ///HttpPost发送连接
        public void PostWeightInfo(string serial_number)
        {
            HttpWebRequest httpWebRequest = null;
            // Any step failing before the request is only traced, and the record status is left
            // unchanged.
            var storage = BLL.weight_informationBLL.Instance.Get(x => x.serial_number == serial_number);
            if (storage == null)
            {
                this.logTrace.Trace("数据库查询不到该数据：" + serial_number);
                return;
            }

            var list = new List<HVImage>();
            var uuId = Guid.NewGuid().ToString();
            if (!LoadImages(serial_number, ref uuId, ref list))
            {
                this.logTrace.Trace("图片生成失败");
                return;
            }
            this.logTrace.Debug("图片数量：" + list.Count);
            var uploadJson = Json.ToJson(BuildUploadModel(storage, list));
            var url = this.uploadUrl;
            var cnonce = BuildAuthorization();
            // Boundary made of a fixed prefix plus the current tick count in hex, so each request
            // gets its own.
            var memoStr = "----TPB" + DateTime.Now.Ticks.ToString("x");
            httpWebRequest = WebRequest.Create(new Uri(url)) as HttpWebRequest;
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + memoStr;
            httpWebRequest.Accept =
                "text/html, application/xhtml+xml, */*";
            httpWebRequest.KeepAlive = true;
            httpWebRequest.Headers.Add("Authorization", cnonce);
            httpWebRequest.Headers.Add("CsrfToken", this.csrfToken);
            var beginBoundary = Encoding.GetEncoding("UTF-8").GetBytes("--" + memoStr + "\r\n");
            var endBoundary = Encoding.GetEncoding("UTF-8").GetBytes("\r\n");
            using (Stream stream = httpWebRequest.GetRequestStream())
            {
                // First part: the JSON record with its own Content-Type and byte-length headers.
                // The length counts UTF-8 bytes, not characters, so non-ASCII text is measured
                // correctly.
                var contentBuilder = new StringBuilder("\r\n");
                contentBuilder.Append("--" + memoStr + "\r\n");
                contentBuilder.Append("Content-Type: application/text; charset=UTF-8\r\n");
                contentBuilder.Append("Content-Length: " + Encoding.UTF8.GetBytes(uploadJson.ToCharArray()).Length + "\r\n");
                contentBuilder.Append("\r\n");
                contentBuilder.Append(uploadJson + "\r\n");
                var content = contentBuilder.ToString();
                logTrace.Debug($"图片结果上传:{content}");
                var headbufff = Encoding.GetEncoding("utf-8").GetBytes(content);
                stream.Write(headbufff, 0, headbufff.Length);

                int j = 1;
                var sb = new StringBuilder();
                // One part per image: header lines including imageUUID, a blank line, the raw JPEG
                // bytes, then CRLF before the next boundary.
                foreach (var img in list)
                {
                    sb.Clear();
                    sb.Append("--" + memoStr + "\r\n");
                    sb.Append("Content-Type: image/jpeg\r\n");
                    sb.Append("Content-Length: " + img.imageBytes.Length + "\r\n");
                    sb.Append("imageUUID: " + img.uuid + "\r\n");
                    sb.Append("\r\n");
                    string str = sb.ToString();
                    logTrace.Debug("图片结果上传：" + str);
                    var tempHeadbufff = Encoding.GetEncoding("utf-8").GetBytes(str);
                    stream.Write(tempHeadbufff, 0, tempHeadbufff.Length);
                    stream.Write(img.imageBytes, 0, img.imageBytes.Length);
                    stream.Write(endBoundary, 0, endBoundary.Length);
                    j++;
                }
                // The body ends with the same "--boundary" CRLF bytes used at the start of each
                // part.
                stream.Write(beginBoundary, 0, beginBoundary.Length);
            }
            using (StreamReader httpStreamReader = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream(), Encoding.GetEncoding("UTF-8")))
            {
                string responseMsg = httpStreamReader.ReadToEnd();
                LogHelper.Debug("结果性判断：", responseMsg);
                var res = Json.ToJObject(responseMsg);
                // Status 1 is written only when code is "200" and msg matches the expected success
                // text; any other code writes status 4, and code "200" with another msg leaves the
                // record untouched.
                if (res["code"].ToString() == "200")
                {
                    if (res["msg"].ToString() == "数据处理成功")
                    {
                        if (weight_informationBLL.Instance.UpdateZCStatus(storage.serial_number, 1, string.Empty) > 0)
                        {
                            logTrace.Trace("UpdateZCStatus：" + storage.serial_number + "成功");
                        }
                        else
                        {
                            logTrace.Trace("UpdateZCStatus：" + storage.serial_number + "失败");
                        }
                    }
                }
                else
                {
                    logTrace.Trace("平台返回结果：" + storage.serial_number + ":");
                    weight_informationBLL.Instance.UpdateZCStatus(storage.serial_number, 4, string.Empty);
                }
            }
        }

        /// <summary>
        /// Maps one record and its images to the platform model. Weights are divided by 1000, and
        /// images are referenced by uuid.
        /// </summary>
        private UpLoadHikVisionDataModel BuildUploadModel(weight_informationEntity storage, List<HVImage> list)
        {
            UpLoadHikVisionDataModel request = new UpLoadHikVisionDataModel();
            request.dataType = "VEHICLE";
            // recvTime and sendTime both take the current time; dateTime and captureTime come from
            // the record's weighing time, formatted to microseconds.
            request.recvTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff");
            request.sendTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffffff");
            request.dateTime = storage.weighing_time.ToDateTime().ToString("yyyy-MM-dd HH:mm:ss.ffffff");

            request.ipAddress = "";
            request.portNo = "80";
            request.channelID = 1;
            request.eventType = "";
            request.eventDescription = "";

            //识别结果
            List<VehicleRcogResult> recogResult = new List<VehicleRcogResult>();
            Dictionary<string, object> info = new Dictionary<string, object>();
            info.Add("id", Guid.NewGuid().ToString());
            info.Add("captureTime", storage.weighing_time.ToDateTime().ToString("yyyy-MM-dd HH:mm:ss.ffffff"));
            info.Add("captureDeviceIndexCode", captureDeviceIndexCode);
            info.Add("captureDeviceName", captureDeviceName);
            info.Add("captureDeviceRegionIndexCode", captureDeviceRegionIndexCode);
            info.Add("captureType", 1);
            info.Add("laneDescription", laneDescription);
            info.Add("maxWeight", 30);
            info.Add("trafficFlow", "0");
            info.Add("imageNum", list.Count);
            // The image named after the plate ("<car_number>.jpg") goes to imageFileName0 and to
            // targetPicUrl; if none matches, both get null. The others are numbered from 2, so
            // with three images the keys are imageFileName0, imageFileName2 and imageFileName3.
            var image1 = list.FirstOrDefault(a => a.imageName == storage.car_number + ".jpg");
            info.Add("imageFileName0", image1?.uuid);
            var otherImages = list.Where(a => a.imageName != storage.car_number + ".jpg").ToList();
            int index = 2;
            foreach (var otherImage in otherImages)
            {
                info.Add("imageFileName" + index.ToString(), otherImage?.uuid);
                index++;
            }
            Target target = new Target();
            if (target.vehicle == null) target.vehicle = new Vehicle();
            {
                // memo1 is turned into a PlateColor value and its description becomes the plate
                // colour text.
                var str = EnumHelper.GetEnumModel<PlateColor>(storage.memo1).GetDescription();
                target.vehicle.plateNo = new VehicleInfo
                {
                    value = storage.car_number,
                    confidence = 100F
                };
                target.vehicle.plateType = new VehicleInfo
                {
                    value = "unknown",
                    confidence = 100F
                };
                target.vehicle.plateColor = new VehicleInfo
                {
                    value = str,
                    confidence = 100F
                };
                target.vehicle.vehicleType = new VehicleInfo
                {
                    value = "unknown",
                    confidence = 100F
                };

                var vehicleWeight = new VehicleWeight();
                // memo2 holds the axle count with a "轴" suffix, so "3轴" becomes "3" and then 3;
                // the second argument, 2, is passed to StrToInt alongside it.
                vehicleWeight.axleNum = Utils.StrToInt(storage?.memo2.Replace("轴", string.Empty), 2);
                // Values are divided by 1000; for example memo4 "1500" gives overWeight 1.5 and
                // gross_weight 31500 gives weight 31.5. isOverWeight is the string "true" only
                // when overWeight is above zero.
                vehicleWeight.overWeight = Utils.StrToInt(storage.memo4, 0) * 0.001;
                vehicleWeight.weight = storage.gross_weight.ToDouble() * 0.001;
                vehicleWeight.limitWeight = Utils.StrToInt(storage.memo3, 0) * 0.001;
                vehicleWeight.isOverWeight = (vehicleWeight.overWeight > 0 ? "true" : "false");
                var captureImage = list.FirstOrDefault(a => a.imageName == storage.car_number + ".jpg");
                recogResult.Add(new VehicleRcogResult
                {
                    targetPicUrl = captureImage?.uuid,
                    target = new List<Target> { target },
                    targetAttrs = info,
                    vehicleWeight = vehicleWeight
                });
                request.vehicleRcogResult = recogResult;
                return request;
            }
        }
        /// <summary>
        /// Three MD5 hashes: user:qop:password, then "POST:" + digestUri, then the first
        /// hash:nonce:second hash. The header value is sent under the "HIKData" scheme with
        /// username, qop, nonce, uri and response.
        /// </summary>
        private string BuildAuthorization()
        {
            var cnonce = Weighing.Comm.Md5Helper.Md5(this.userName + ":" + this.digestQop + ":" + this.password);
            var ha2 = Weighing.Comm.Md5Helper.Md5("POST" + ":" + this.digestUri);
            var c = Weighing.Comm.Md5Helper.Md5(cnonce + ":" + this.digestNonce + ":" + ha2);
            return "HIKData username=\"" + this.userName + "\",qop=\"" + this.digestQop + "\",nonce=\"" + this.digestNonce + "\",uri=\"" + this.digestUri + "\",response=\"" + c + "\"";
        }
    }
}

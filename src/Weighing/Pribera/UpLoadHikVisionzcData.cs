/*
 * Uploads a weighing record and its stored photos to a remote service as a multipart HTTP POST,
 * and keeps an authenticated session for that service. A single shared instance holds the session
 * state. PostAuth runs a two-step challenge exchange that fills the nonce, the algorithm and the
 * session value; GetSession hashes those into a token; PostAlive checks the session and reruns
 * PostAuth when the service rejects it. PostWeightInfo, usually started on a background thread by
 * UpLoadThread, loads the record, reads its photos through SerializeImage, builds the JSON with
 * SerializeData and sets the record's upload status from the reply. Uploads depend on PostAuth
 * having run first, because the token and the session header come from the fields it sets.
 */
using Aliyun.OSS.Common;
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json.Linq;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadHikVisionzcData : PostBase
    {
        /// <summary>
        /// Named NLog loggers, so upload traces and errors can be routed to their own targets by
        /// logger name.
        /// </summary>
        protected Logger logTrace = LogManager.GetLogger("UpLoadHikVisionzcDataTrace");
        protected Logger logError = LogManager.GetLogger("UpLoadHikVisionzcDataError");
        /// <summary>
        /// Endpoint for the multipart upload in PostWeightInfo.
        /// </summary>
        private string URL_PostWeightInfo;
        /// <summary>
        /// First URL of the PostAuth exchange, and also the second-request URL unless a redirect
        /// has filled extraSessionInfo.
        /// </summary>
        private string URL_GetSessions;
        /// <summary>
        /// Used only as the URI inside the hash and text built by GetSession; no request is sent to
        /// it here.
        /// </summary>
        private string URL_PostAuth;
        private string URL_PostAlive;
        /// <summary>
        /// terminalNo goes into the targetAttrs of every upload; channelNo is the only content of
        /// the JSON body for the keep-alive and auth requests.
        /// </summary>
        private string terminalNo;
        private string channelNo;

        /// <summary>
        /// Copied as-is into targetAttrs on each upload.
        /// </summary>
        private string terminalLongitude;
        private string terminalLatitude;

        /// <summary>
        /// Sent as the recordId attribute in each upload.
        /// </summary>
        private string version;
        /// <summary>
        /// Redirect Location captured by PostAuth on a 302; when non-empty it replaces the session
        /// URL for the second request, and it is cleared at the start of each PostAuth.
        /// </summary>
        private string extraSessionInfo;
        /// <summary>
        /// Photo root prefix, joined directly to the serial-number folders, so it needs its
        /// trailing separator.
        /// </summary>
        private string imageDirectory;
        private string reserved;
        private static readonly object locker = new object();
        private static UpLoadHikVisionzcData instance = null;//声明一个静态瞬态变量指向UpLoadHikVisionzcData的实例 
        /// <summary>
        /// snr and Signature are hashed by GetSession together with alg and Nonce, which are parsed
        /// from the PostAuth challenge.
        /// </summary>
        private string snr;
        private string Nonce;
        private string alg;
        private string Signature;
        /// <summary>
        /// Session value from the second PostAuth reply, sent as a header by PostAlive and
        /// PostWeightInfo; it is empty while PostAuth runs or after PostAuth fails.
        /// </summary>
        private string sessionValue;
        //屏蔽一个错误的警告
#pragma warning disable 414
        private UpLoadHikVisionzcData()
        { }
#pragma warning restore 414

        /// <summary>
        /// The only way to obtain the object, since the constructor is private, so every caller
        /// shares the session fields above.
        /// </summary>
        public static UpLoadHikVisionzcData Instance
        {
            get
            {
                if (instance == null)//当多个线程访问的时候可能会导致实例化两次     所以需要进行加锁 
                {
                    lock (locker)//多个线程中，第一个线程进入之后加锁，其他线程进入之后排队等待  只执行一次 
                    {
                        if (instance == null)
                        {
                            instance = new UpLoadHikVisionzcData();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Same as UpLoadThread: starts a fresh background upload for the serial number.
        /// </summary>
        public void ReUpLoadThread(string serial_number)
        {
            UpLoadThread(serial_number);
        }

        /// <summary>
        /// Runs PostWeightInfo on a new thread per call, so the caller returns at once; concurrent
        /// uploads share this instance's fields.
        /// </summary>
        public void UpLoadThread(string serial_number)
        {
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    PostWeightInfo(serial_number);
                }
                catch (Exception ex1)
                {
                    LogHelper.Error($"上报海康威视数据失败 {ex1.Message}");
                }
            }));
            // Background, so a pending upload does not keep the process alive at shutdown.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends the channel body with the current session header; a non-200 HTTP status, a JSON
        /// code other than "200", or an exception each lead to a full PostAuth.
        /// </summary>
        public void PostAlive()
        {
            try
            {
                // An empty session is only logged and the request still goes out, so
                // re-authentication happens through the failure paths below.
                if (this.sessionValue.IsEmpty())
                {
                    LogHelper.Debug($"未获取到账号信息，重新获取");
                }

                var data = SerializeExample();
                var content = new StringContent(data);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                content.Headers.Add("X-Hik-ServiceAccess-Session", this.sessionValue);
                var client = new HttpClient();
                // .Result blocks the calling thread until the reply arrives.
                var response = client.PostAsync(this.URL_PostAlive, content).Result;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var resulet = response.Content.ReadAsStringAsync().Result;
                    LogHelper.Debug("保活上传---->返回的结果----{0}", resulet);
                    // The code field is compared as text, so a numeric 200 and a string "200" both
                    // pass.
                    object code = Json.ToJObject(resulet)["code"];
                    if (code.ToString() != "200")
                    {
                        PostAuth();
                    }
                }
                else
                {
                    PostAuth();
                    LogHelper.Debug("保活上传---->异常的结果{0}", response.StatusCode);
                }
            }
            catch (Exception ex1)
            {
                LogHelper.Error("保活上传数据失败 {0}", ex1);
                PostAuth();
            }
        }

        /// <summary>
        /// Two-step login: an unauthenticated POST yields either a 401 challenge carrying the
        /// algorithm and nonce, or a 302 redirect; a second POST then carries the token from
        /// GetSession and returns the session value.
        /// </summary>
        public void PostAuth()
        {
            try
            {
                // Cleared first, so a failed exchange leaves no stale session or redirect behind.
                this.sessionValue = string.Empty;
                this.extraSessionInfo = string.Empty;
                string url = this.URL_GetSessions;
                string data = SerializeExample();
                var content = new StringContent(data);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                var client = new HttpClient();
                var response = client.PostAsync(url, content).Result;
                LogHelper.Debug("获取账号信息---->返回的需要认证---->\r\nurl {0} \r\n{1}", url, Json.ToJson(response.Headers));
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Only the challenge with the expected scheme whose parameter starts with
                    // request_type is used; other WWW-Authenticate entries are ignored.
                    var challenge = response.Headers.WwwAuthenticate.FirstOrDefault(m => m.Scheme == "hikauth"&& m.Parameter.StartsWith("request_type"));
                    if (challenge != null)
                    {
                        // The parameter is split into comma-separated key=value pairs with quotes
                        // stripped: request_type="x",sess="abc" sets alg to x and Nonce to abc,
                        // while other keys and pairs without '=' are skipped.
                        foreach (string pair in Utils.SplitString(challenge.Parameter, ","))
                        {
                            string[] array = Utils.SplitString(pair, "=");
                            if (array.Length > 1)
                            {
                                string key = array[0];
                                string value = array[1].Replace("\"", string.Empty);
                                if (!(key == "request_type"))
                                {
                                    if (!(key == "sess"))
                                    {
                                        continue;
                                    }
                                    this.Nonce = value;
                                }
                                else
                                {
                                    this.alg = value;
                                }
                            }
                        }
                    }
                    else
                    {
                        LogHelper.Error($"HikVisionClient.PostAuth----->null");
                    }
                }
                else if (response.StatusCode == HttpStatusCode.Found)
                {
                    // On a redirect the Location becomes the second-request URL, and alg and Nonce
                    // keep whatever values they held before.
                    string redirectUrl = response.Headers.Location.ToString();
                    this.extraSessionInfo = redirectUrl;
                }
                Thread.Sleep(300);
                if (!this.extraSessionInfo.IsEmpty())
                {
                    url = this.extraSessionInfo;
                }
                // The token is built from the alg and Nonce just parsed, so this step must follow
                // the challenge handling.
                string session = GetSession();
                LogHelper.Pribera("上报扬市海康威视：已生成SESSION");
                // GZip decompression lets the second reply be read as plain JSON text even when
                // the server compresses it.
                using (HttpClient httpClient = new HttpClient(new HttpClientHandler
                {
                    AutomaticDecompression = DecompressionMethods.GZip
                }))
                {
                    httpClient.DefaultRequestHeaders.Add("X-Hik-ServiceAccess-Session-Token", session);
                    var content2 = new StringContent(data);
                    content2.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    // The same channel body is posted again, now with the token header.
                    var response2 = httpClient.PostAsync(url, content2).Result;
                    if (response2.IsSuccessStatusCode)
                    {
                        var json = response2.Content.ReadAsStringAsync().Result;
                        LogHelper.Debug("第二次获取HikVison账号->结果数据数据{0}", json);
                        JObject jobject = Json.ToJObject(json);
                        JToken stat = jobject["stat"];
                        // The session is stored only when stat is "ok"; otherwise it stays empty
                        // from the start of the method.
                        if (stat.ToString() == "ok")
                        {
                            JToken sessionData = jobject["data"];
                            this.sessionValue = sessionData["session"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取海康威视账号失败 {0}", ex);
                Thread.Sleep(500);
                logTrace.Trace($"上报扬市海康威视，获取账号失败");
                // No retry here; the next keep-alive or upload failure calls PostAuth again.
            }
        }
        /// <summary>
        /// JSON body holding only channelNo, shared by the keep-alive request and both auth
        /// requests.
        /// </summary>
        private string SerializeExample()
        {
            return Json.ToJson(new Body<string>(this.channelNo));
        }
        /// <summary>
        /// Digest-style token: credentialHash = MD5(snr:alg:Signature), requestHash = MD5("POST:" +
        /// URL_PostAuth), and the final hash = MD5(credentialHash:Nonce:requestHash). The returned
        /// text lists snr, alg, Nonce, the URI and that final hash. A null alg or Nonce
        /// concatenates as empty text, so a call made before PostAuth still returns a string.
        /// </summary>
        private string GetSession()
        {
            string credentialHash = Weighing.Comm.Md5Helper.Md5(snr + ":" + alg + ":" + Signature);
            string requestHash = Weighing.Comm.Md5Helper.Md5("POST:" + URL_PostAuth);
            string tokenHash = Weighing.Comm.Md5Helper.Md5(credentialHash + ":" + Nonce + ":" + requestHash);
            return string.Concat(new string[]
            {
                "OPERATEID=",
                snr, " SN=", alg, " CNONCE=", Nonce, " URI=", URL_PostAuth, " HASH1=", tokenHash, "\""
            });
        }

        /// <summary>
        /// Collects the record's photos into hvimages and returns false for an empty serial, a
        /// missing folder, no matching files, an unreadable file or any exception; the caller then
        /// abandons the upload.
        /// </summary>
        private bool SerializeImage(string serial_number, ref string uuid, ref List<HVImage> hvimages)
        {
            if (string.IsNullOrEmpty(serial_number))
            {
                return false;
            }
            try
            {
                // The folder is nested by the 4-, 6- and 8-character serial prefixes: serial
                // ABCD1234XYZ gives imageDirectory + "ABCD/ABCD12/ABCD1234/". A serial shorter
                // than 8 characters throws here and is caught below.
                string dir = this.imageDirectory + serial_number.Substring(0, 4) + "/" + serial_number.Substring(0, 6) + "/" + serial_number.Substring(0, 8) + "/";
                if (!Directory.Exists(dir))
                {
                    return false;
                }
                string[] files = FileHelper.GetFiles(dir, serial_number + "(*).jpg", SearchOption.TopDirectoryOnly);
                if (files == null || files.Length < 1)
                {
                    return false;
                }
                // Each image id is the shared GUID plus a 1-based counter, for example guid+"1",
                // guid+"2". These ids become the attachment filenames and the picture references
                // in SerializeData.
                int image_key = 1;
                foreach (var item in files)
                {
                    string imageName = System.IO.Path.GetFileNameWithoutExtension(item);
                    byte[] jpg = StaticClass.FileToByte(item);
                    // One unreadable file fails the whole set, even when earlier images were
                    // already added.
                    if (jpg == null)
                    {
                        return false;
                    }
                    // The stored files hold gzip-compressed Base64 text, so each is decompressed,
                    // read as UTF-8 and Base64-decoded to get the raw image bytes.
                    byte[] gzip_bytes = GZipUtils.Decompress(jpg);
                    byte[] image_bytes = Convert.FromBase64String(Encoding.UTF8.GetString(gzip_bytes));
                    hvimages.Add(new HVImage
                    {
                        uuid = uuid + image_key.ToString(),
                        imageName = imageName + ".jpg",
                        imageBytes = image_bytes
                    });
                    image_key++;
                }
                return true;
            }
            catch (Exception ex1)
            {
                logTrace.Trace("序列化产品" + serial_number + "出错，" + ex1.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the record, gathers its photos, builds the JSON, writes the multipart body by
        /// hand, then sets upload status 1 on success or 4 when stat is not ok. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        public void PostWeightInfo(string serial_number)
        {
            try
            {
                LogHelper.Pribera("扬市海康威视上报综采数据开始：" + serial_number);
                weight_informationBLL weight_InformationBLL = Weighing.BLL.weight_informationBLL.Instance;
                weight_informationEntity weight = weight_InformationBLL.Get(p => p.serial_number == serial_number);
                //获取产品信息
                if (weight == null)
                {
                    logTrace.Trace("未找到对应的产品信息" + serial_number);
                    return;
                }

                List<HVImage> hvimages = new List<HVImage>();//30s图片保存List
                //添加30秒的视频图片到记录图片List<HVImage>
                string uuid = Guid.NewGuid().ToString();
                // No upload happens without at least one photo, and SerializeData relies on this
                // when it reads images[0].
                if (!SerializeImage(serial_number, ref uuid, ref hvimages))
                {
                    logTrace.Trace("序列化产品图片信息出错");
                    return;
                }


                logTrace.Debug("序列化产品30秒历史图片信息" + hvimages.Count);
                string data = Json.ToJson(this.SerializeData(weight, hvimages));
                logTrace.Debug("扬市海康上报json\r\n" + data);

                #region 发送数据

                #region header头部的获取账号密匙的值获取
                // The token is computed from the nonce and algorithm stored by the last PostAuth;
                // no new challenge is requested for each upload.
                string accesesKey = this.GetSession();
                // The boundary is eight dashes plus the current tick count as 32 hex digits; ticks
                // of 255 would give "--------" followed by 30 zeros and "FF".
                string nonce = "--------" + DateTime.Now.Ticks.ToString("X32");
                #endregion

                string url = this.URL_PostWeightInfo;

                HttpWebRequest webRequest = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                webRequest.Method = "POST";
                webRequest.ContentType = "multipart/form-data; boundary=" + nonce;
                webRequest.Accept = "*/*";
                webRequest.KeepAlive = true;
                //头
                webRequest.Headers.Add("X-Hik-ServiceAccess-Session-Token", accesesKey);
                webRequest.Headers.Add("X-Hik-ServiceAccess-Session", this.sessionValue);
                // Closing delimiter --boundary--, written once after the last part.
                byte[] boundaryBytes =
                    Encoding.GetEncoding("UTF-8").GetBytes("--" + nonce + "--\r\n");
                byte[] crlfBytes =
                    Encoding.GetEncoding("UTF-8").GetBytes("\r\n");
                // Opening the stream starts the request; it is closed in finally before
                // GetResponse, so the body is complete when the reply is read.
                Stream stream = webRequest.GetRequestStream();
                try
                {
                    // The body opens with a CRLF before the first delimiter, followed by the JSON
                    // part with its UTF-8 byte length, so multibyte characters count more than
                    // once.
                    StringBuilder builder = new StringBuilder("\r\n");
                    builder.Append("--" + nonce + "\r\n");
                    builder.Append("Content-Disposition: form-data; name=\"json\"\r\n");
                    builder.Append($"Content-Length: {Encoding.UTF8.GetBytes(data.ToCharArray()).Length}\r\n");
                    builder.Append("\r\n");
                    builder.Append($"{data}\r\n");
                    string message = builder.ToString();
                    logTrace.Debug("扬市海康发送data：\r\n" + message);
                    byte[] messageBytes = Encoding.GetEncoding("UTF-8").GetBytes(message);
                    stream.Write(messageBytes, 0, messageBytes.Length);
                    int partidx = 1;

                    StringBuilder stringbuilder = new StringBuilder();
                    foreach (var item in hvimages)
                    {
                        stringbuilder.Clear();
                        stringbuilder.Append("--" + nonce + "\r\n");
                        // Each image is an attachment part named by its uuid, followed by the raw
                        // bytes and a CRLF that ends the part.
                        stringbuilder.Append($"Content-Disposition: attachment; filename={item.uuid}\r\n");
                        stringbuilder.Append($"Content-Length: {item.imageBytes.Length}\r\n");
                        stringbuilder.Append("\r\n");
                        string strMessage = stringbuilder.ToString();
                        logTrace.Debug("扬市海康发送imageInfo\r\n" + strMessage);
                        byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(strMessage);
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Write(item.imageBytes, 0, item.imageBytes.Length);
                        stream.Write(crlfBytes, 0, crlfBytes.Length);
                        partidx++;
                    }
                    stream.Write(boundaryBytes, 0, boundaryBytes.Length);
                }
                finally
                {
                    stream.Close();
                }

                // GetResponse throws on error HTTP statuses; the outer catch only logs that, so
                // the record's status is left unchanged.
                using (StreamReader reader = new StreamReader((webRequest.GetResponse() as HttpWebResponse).GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                {
                    var result = reader.ReadToEnd();

                    LogHelper.Debug("扬市海康威视上传数据：返回的结果{0}", result);
                    JObject jobject = Json.ToJObject(result);

                    // When stat is ok but code is not "0", no status is written and the record
                    // stays as it was.
                    if (jobject["stat"].ToString() == "ok")//stat
                    {
                        if (jobject["code"].ToString() == "0")//报文处理结果：result：0：处理成功，未处理所属车辆计划 100：解密失败 101：JSON解析错误 200：terminalNo缺失 201：terminalNo超长 202：terminalNo格式不符合要求 203：channelNo缺失 204：channelNo超长 205：channelNo格式不符合要求 206：processNo有缺失 207：processNo超长 208：processNo格式不符合要求 209：recordId缺失 210：recordId超长 211：recordId格式不符合要求 212：recordId重复 213：dateTime缺失 216：confidence缺失 217：confidence超长 218：confidence格式不符合要求。
                        {
                            // Status 1 marks the record as uploaded; a result of 0 or less is
                            // logged as a failed flag update.
                            if (Weighing.BLL.weight_informationBLL.Instance.UpdateZCStatus(weight.serial_number, 1, string.Empty) > 0)
                            {
                                logTrace.Trace("扬市海康威视，设置上传标志成功：" + weight.serial_number + "。");
                            }
                            else
                            {
                                logTrace.Trace("扬市海康威视，设置上传标志失败：" + weight.serial_number);
                            }
                        }
                    }
                    else
                    {
                        // A non-ok stat triggers PostAuth to renew the session for later uploads,
                        // and this record is set to status 4 rather than retried.
                        this.PostAuth();
                        logTrace.Trace("综采错误信息:" + weight.serial_number + ",上报过号错误");
                        weight_InformationBLL.UpdateZCStatus(weight.serial_number, 4, string.Empty);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                logTrace.Error("扬市海康威视上报综采数据出错：{0}", ex);
            }
        }

        /// <summary>
        /// Builds the upload model; an exception is only logged, so a partly filled model is still
        /// returned and sent.
        /// </summary>
        private UpLoadHikVisionDataModel SerializeData(weight_informationEntity weight, List<HVImage> images)
        {
            var model = new UpLoadHikVisionDataModel();
            try
            {
                // Fixed envelope values: recvTime and sendTime both take the current time, and
                // dateTime takes the weighing time.
                model.dataType = "weighResult";
                model.recvTime = Utils.UtcTime(DateTime.Now);
                model.sendTime = Utils.UtcTime(DateTime.Now);
                model.dateTime = Utils.UtcTime(weight.weighing_time.ToDateTime());
                model.ipAddress = "127.0.0.1";
                model.portNo = "8600";
                model.channelID = 1;
                model.eventType = "none";
                model.eventDescription = "none";

                //识别结果
                #region
                VehicleRcogResult vehicleRcogResult;
                Target target;
                List<VehicleRcogResult> vehicleRcogResults = new List<VehicleRcogResult>();
                #endregion
                Dictionary<string, object> targetAttrs_dict = new Dictionary<string, object>();
                targetAttrs_dict["reportID"] = Guid.NewGuid().ToString();
                // processNo reuses the weighing time in the same UTC format as dateTime.
                targetAttrs_dict["processNo"] = Utils.UtcTime( weight.weighing_time.ToDateTime());
                targetAttrs_dict["terminalNo"] = this.terminalNo;
                targetAttrs_dict["terminalLongitude"] = this.terminalLongitude;
                targetAttrs_dict["terminalLatitude"] = this.terminalLatitude;
                targetAttrs_dict["confidence"] = 1;
                targetAttrs_dict["recordId"] = this.version;
                targetAttrs_dict["storageBlockNo"] = 30;
                targetAttrs_dict["dataType"] = "photo";
                // imageCount counts every image, the plate photo included.
                targetAttrs_dict["imageCount"] = images.Count;
                //platePicUrl图片唯一标识：要求唯一：对于黄牌类型的车辆，该字段设置为黄牌照片唯一标识；对于非黄牌类型的车辆，该字段设置为第一张普通
                var image = images.FirstOrDefault(m => m.imageName.Contains("[2]"));
                if (image != null)
                {
                    targetAttrs_dict["platePicUrl"] = image.uuid;
                }
                else
                {
                    LogHelper.Pribera(weight.serial_number + "无黄绿牌照片");
                }
                // The remaining images are numbered from picUrl2: with files a(1), a[2] and a(3),
                // platePicUrl is a[2]'s id, and picUrl2 and picUrl3 take the other two in order.
                var images2 = images.Where(m => !m.imageName.Contains("[2]")).ToList();
                int key = 2;
                foreach (var item in images2)
                {
                    targetAttrs_dict["picUrl" + key.ToString()] = item.uuid;
                    key++;
                }

                target = new Target();
                if (target.vehicle == null)
                {
                    target.vehicle = new Vehicle();
                }
                // The plate colour text is the description of the PlateColor value parsed from
                // memo1.
                string plateColor = EnumHelper.GetEnumModel<PlateColor>(weight.memo1).GetDescription();
                target.vehicle.plateNo = new VehicleInfo { value = weight.car_number, confidence = 100 };
                target.vehicle.plateType = new VehicleInfo { value = "canCarry", confidence = 100 };//车辆号牌类型：取值范围：calssA：A类车号牌 classB：B类车号牌 canCarry：载客汽车号牌 lightCar：轻便摩托车号牌 twoWheel：两轮摩托车号牌 threeWheel：三轮摩托车号牌 tractor：拖拉机号牌 other：其他号码 none：无车牌。
                target.vehicle.plateColor = new VehicleInfo { value = plateColor, confidence = 100 };
                target.vehicle.vehicleType = new VehicleInfo { value = "canCarry", confidence = 100 };//车辆分类 ：取值范围：largeBus(大巴车) truck(大卡车) vehicle(轿车) van(面包车) buggy（三轮车） pedestrian（行人）motorbike（摩托车）unknown（未知）。

                //称重信息
                VehicleWeight vehicleWeight = new VehicleWeight();
                // memo2 holds the axle count with a trailing 轴 character, so "6轴" gives 6;
                // StrToInt is given 2 as its fallback.
                vehicleWeight.axleNum = Utils.StrToInt(weight?.memo2.Replace("轴", string.Empty), 2);//车辆轴数
                // memo4, memo3 and gross_weight are divided by 1000 to give tonnes: memo4 "1500"
                // gives an overWeight of 1.5 and isOverWeight "yes", while "0" gives 0 and "no";
                // StrToInt is given 0 as its fallback.
                vehicleWeight.overWeight = Utils.StrToInt(weight.memo4, 0) * 0.001;//超限重量：单位吨，保留3位小数，不含容差，如超限：40.054吨，未超限或未称重（称重中）取值为0。
                vehicleWeight.weight = weight.gross_weight.ToDouble() * 0.001;//总量（计量值）：单位吨，保留3位小数，称重中取值为0.000
                vehicleWeight.limitWeight = Utils.StrToInt(weight.memo3, 0) * 0.001;//额定总量：单位吨，不含容差，保留3位小数
                vehicleWeight.isOverWeight = vehicleWeight.overWeight > 0 ? "yes" : "no";

                string targetPicUrl = string.Empty;
                // Same plate-photo rule as above; without a plate photo the first image is used,
                // and SerializeImage guarantees that one exists.
                var targetImage = images.FirstOrDefault(m => m.imageName.Contains("[2]"));
                if (targetImage == null)
                {
                    targetPicUrl = images[0].uuid;
                    LogHelper.Pribera("无黄绿牌照片，使用第一张照片");
                }
                else
                {
                    targetPicUrl = targetImage.uuid;
                }
                // One recognition result per upload, wrapping the single target, its attributes
                // and the weight data.
                vehicleRcogResult = new VehicleRcogResult
                {
                    targetPicUrl = targetPicUrl,
                    target = new List<Target> { target },
                    targetAttrs = targetAttrs_dict,
                    vehicleWeight = vehicleWeight
                };
                vehicleRcogResults.Add(vehicleRcogResult);
                model.vehicleRcogResult = vehicleRcogResults;
            }
            catch (Exception ex1)
            {
                LogHelper.Pribera("扬市海康威视序列化数据出错" + ex1.Message);
            }
            return model;
        }
    }
}

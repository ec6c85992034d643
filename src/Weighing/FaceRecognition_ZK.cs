/*
 * Connects the weighing application to a face-recognition middleware in two directions: an
 * HttpListener receives pushes from devices, and JSON commands are sent to the middleware over
 * HTTP. Each incoming request is handled on a new background thread. That thread answers the
 * device first, logs most bodies to a file, then raises the visit-log, user or check-picture event
 * for whichever command markers the body contains. Outgoing commands are built by joining request
 * fragments with the shared token field, posted through X60x10_POST, and parsed by one Deserialize
 * method per response type, each of which turns parse failures into null. The usual order is:
 * construct the object (which starts listening), get a token with GetToken, store it in token,
 * then call SetPushAddress and the device commands.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

#region 介面

namespace Weighing
{
    public partial class FaceRecognition_ZK : FaceRecognition
    {
        /// <summary>
        /// Handlers for the three events below are invoked from the listener's worker threads, not
        /// from the thread that subscribed, so UI handlers must marshal back themselves.
        /// </summary>
        public delegate void ReceiveVisitlogHandler(Log log);
        public delegate void ReceiveUserHandler(User user);
        public delegate void ReceiveCheckPictureHandler(Image picture, string pictureName);
        /// <summary>
        /// Created once by OpenReceiveServer and shared by every request thread, each of which
        /// re-arms it after accepting a request.
        /// </summary>
        public HttpListener listener;
        private ReceiveVisitlogHandler ReceiveVisitlog_Event;
        private ReceiveCheckPictureHandler ReceiveCheckPicture_Event;
        private ReceiveUserHandler ReceiveUser_Event;
        /// <summary>
        /// Goes into the body of every middleware command. It starts empty and nothing in this
        /// class assigns it, so a caller stores the result of GetToken here before issuing
        /// commands.
        /// </summary>
        public string token = string.Empty;
        public string ClientID = string.Empty;
        public string ClientSecret = string.Empty;
        public string MiddlewareURL = string.Empty;
        /// <summary>
        /// The local listener address. SetPushAddress sends it to the middleware as the destination
        /// for device pushes.
        /// </summary>
        public string ReceiveURL = string.Empty;
        public string PresetTable = string.Empty;
        /// <summary>
        /// Replaced by SearchDevice on a successful response; a failed call leaves the previous
        /// contents untouched.
        /// </summary>
        public List<DeviceInfo> DeviceList = new List<DeviceInfo>();
        /// <summary>
        /// Replaced by GetDeviceList on a successful response; a failed call leaves the previous
        /// contents untouched.
        /// </summary>
        public List<ConnectedDeviceInfo> ConnectedDeviceList = new List<ConnectedDeviceInfo>();

        // 建構子
        public FaceRecognition_ZK(IPEndPoint Middleware, IPEndPoint ReceiveIP)
        {
            // ReceiveURL is the address devices push to. MiddlewareURL is the base prefix for
            // GetToken and every X60x10_POST call.
            ReceiveURL = string.Format(XLibString.http_StringFormat_address_port, ReceiveIP.Address, ReceiveIP.Port);
            MiddlewareURL = XLibString.http_Prefix + Middleware.Address + ":" + Middleware.Port.ToString() + XLibString.http_Suffix;

            // Listening starts inside the constructor, so pushes can arrive before any token is
            // fetched; a failure to start is only logged.
            OpenReceiveServer(ReceiveIP.Address.ToString(), ReceiveIP.Port);

        }
        /// <summary>
        /// 當設備接收到用戶刷卡/指紋/密碼時驗證通過後事件
        /// </summary>
        public event ReceiveVisitlogHandler ReceiveVisitlog
        {
            // Subscribers are kept in the private delegate field, which the request callback
            // invokes directly.
            add =>
                ReceiveVisitlog_Event += value;
            remove =>
                ReceiveVisitlog_Event -= value;
        }
        /// <summary>
        /// 當設備在註冊採集時拍下的按錢照片時事件
        /// </summary>
        public event ReceiveCheckPictureHandler ReceiveCheckPicture
        {
            add =>
                ReceiveCheckPicture_Event += value;
            remove =>
                ReceiveCheckPicture_Event -= value;
        }
        /// <summary>
        /// 當接收到用戶的註冊信號時事件
        /// </summary>
        public event ReceiveUserHandler ReceiveUser
        {
            add =>
                ReceiveUser_Event += value;
            remove =>
                ReceiveUser_Event -= value;
        }
        /// <summary>
        /// 解構子
        /// </summary>
        ~FaceRecognition_ZK()
        {
            // Runs on the finalizer thread only when the object is collected; calling
            // CloseReceiveServer explicitly frees the port earlier.
            CloseReceiveServer();
        }
        /// <summary>
        /// 關閉 ReceiveServer
        /// </summary>
        public void CloseReceiveServer()
        {
            // Stop is called only while the listener is still listening; Close then releases it
            // either way.
            if (listener != null)
            {
                if (listener.IsListening)
                {
                    listener.Stop();
                }
                listener.Close();
            }
        }
        /// <summary>
        /// 開啟 ReceiveServer
        /// </summary>
        public void OpenReceiveServer(string IP, int port)
        {
            // While listener is set, further calls do nothing, whether or not that listener is
            // still running.
            if (listener == null)
            {
                try
                {
                    listener = new HttpListener();
                    // HttpListener rejects prefixes that do not end in a slash, so Prefixes.Add
                    // throws if the combined string lacks one, and the catch below logs it.
                    string testHttpServerURI = XLibString.http_Prefix + IP + ":" + port.ToString() + XLibString.http_Suffix;
                    listener.Prefixes.Add(testHttpServerURI);

                    //調用啟動方法
                    //當檢測到請求客戶端連接之後會執行回調方法
                    listener.Start();
                    // Only one accept is pending at a time; each callback starts the next one.
                    listener.BeginGetContext(new AsyncCallback(GetContextCallBack), null);

                }
                catch (Exception ex)
                {
                    // After a failure listener stays assigned, so a later call to this method will
                    // not retry.
                    Logger Log = LogManager.GetLogger(XLibString.AppNamespace_Weighing);
                    Log.Error(ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs when a connection is accepted. All work moves to a new background thread so the
        /// listener's I/O thread returns at once.
        /// </summary>
        void GetContextCallBack(IAsyncResult asyncResult)
        {
            System.Threading.Thread thread = new Thread(
                delegate ()
                {
                    try
                    {
                        // EndGetContext completes this accept with its own asyncResult before the
                        // next BeginGetContext is issued. Re-arming this early lets the next
                        // request be accepted while this one is still being processed.
                        HttpListenerContext context = listener.EndGetContext(asyncResult);
                        //可以處理多個請求  
                        listener.BeginGetContext(new AsyncCallback(GetContextCallBack), null);

                        //獲取請求對象  
                        HttpListenerRequest request = context.Request;
                        //讀取流  
                        StreamReader sr = new StreamReader(request.InputStream);
                        // The whole body is read as a single string before any marker is searched
                        // for.
                        string data = sr.ReadToEnd();

                        //響應請求  
                        HttpListenerResponse response = context.Response;
                        //設置響應狀態碼 http協議中200表示成功  
                        response.StatusCode = 200;
                        //設置返回的回應頭的內容類型 成功 文本格式  
                        response.ContentType = XLibString.http_HeaderContentType_text;
                        //返回到客戶端內容的編碼格式  
                        response.ContentEncoding = Encoding.UTF8;

                        int pos;
                        // Stays empty unless the body is a heartbeat, so every other request gets
                        // an empty ret in the reply.
                        string GetheartVersion = string.Empty;
                        if (data.IndexOf(XLibString.http_Body_cmd_getheart) > -1)
                        {
                            // The value starts 7 characters after the start of the heartbeat
                            // marker and runs up to the next suffix marker. For example, a marker
                            // at index 40 with its suffix at 52 gives pos 47 and a 5-character
                            // value. If no suffix is found, IndexOf returns -1, the length goes
                            // negative, and Substring throws into the catch.
                            pos = data.Trim().IndexOf(XLibString.http_Body_cmd_getheart) + 7;
                            GetheartVersion = data.Substring(pos, data.Trim().IndexOf(XLibString.http_Body_cmd_getheart_suffix, pos) - pos).Trim();
                        }

                        //響應正文内容  
                        string responseString = XLibString.http_BodyBegin;
                        // The reply JSON is assembled by hand and echoes the heartbeat value in
                        // ret.
                        responseString += "    \"payload\": {\r\n";
                        responseString += "        \"dataFmt\": \"JSON\",\r\n";
                        responseString += "        \"results\": {\r\n";
                        responseString += "            \"ret\": \"" + GetheartVersion + "\",\r\n";
                        responseString += "        }\r\n";
                        responseString += "    }\r\n";
                        responseString += "}";
                        byte[] buffer = Encoding.UTF8.GetBytes(responseString);
                        // The reply is written and closed before any event is raised, so a slow or
                        // throwing handler does not delay or change the device's 200 answer.
                        response.OutputStream.Write(buffer, 0, buffer.Length);
                        response.OutputStream.Close();
                        response.Close();

                        FileStream logfs;
                        byte[] testData;
                        // Every body except data uploads is appended to Log\ZK.txt under the
                        // application root, framed by START and END lines. Encoding.Default is the
                        // system code page, not UTF-8.
                        if (data.IndexOf(XLibString.http_Body_cmd_dataupload) == -1)
                        {
                            logfs = new FileStream(XLibString.AppRoot + @"\Log\ZK.txt", FileMode.Append);
                            testData = Encoding.Default.GetBytes(@"----------START----------" + Environment.NewLine + data + Environment.NewLine + @"----------END----------" + Environment.NewLine);
                            logfs.Write(testData, 0, testData.Length);
                            logfs.Flush();
                            logfs.Close();
                        }

                        // The markers are checked independently, so a body holding several of them
                        // runs each matching branch in turn.
                        if (data.IndexOf(XLibString.http_Body_cmd_visitlog) > -1)
                        {
                            VisitlogResponse visitlogResponse = DeserializeVisitlogResponse(data);
                            // Only the last entry of the logs array is raised; earlier entries in
                            // the same push are dropped, and an empty array raises nothing. If
                            // parsing returned null, this member access throws and the catch logs
                            // it.
                            if (visitlogResponse.payload._params.logs.Length > 0)
                            {
                                ReceiveVisitlog_Event(visitlogResponse.payload._params.logs[visitlogResponse.payload._params.logs.Length - 1]);
                            }
                        }
                        if (data.IndexOf(XLibString.http_Body_cmd_getuser) > -1)
                        {
                            UserResponse userResponse = DeserializeUserResponse(data);
                            // Each user in the push raises one event, in array order.
                            for (int i = 0; i < userResponse.payload._params.users.Length; i++)
                            {
                                ReceiveUser_Event(userResponse.payload._params.users[i]);
                            }

                        }
                        if (data.IndexOf(XLibString.http_Body_cmd_checkpicture) > -1)
                        {
                            CheckPictureResponse checkpictureResponse = DeserializeCheckPictureResponse(data);
                            // The picture arrives as Base64 text. Invalid Base64 makes
                            // FromBase64String throw FormatException, which the catch logs.
                            MemoryStream ms = new MemoryStream(Convert.FromBase64String(checkpictureResponse.payload._params.picture));
                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ms.Position = 0;
                            // The stream stays open, since the image reads from it for as long as it is used.
                            Image image = Image.FromStream(ms);
                            ReceiveCheckPicture_Event(image, checkpictureResponse.payload._params.fileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged. By the time a handler fails, the
                        // device has usually already received its 200 reply.
                        Logger Log = LogManager.GetLogger(XLibString.AppNamespace_Weighing);
                        Log.Error(ex.Message);
                    }
                }
                );
            {
                // Background threads do not keep the process alive, so a request still being
                // handled can be cut off at shutdown.
                thread.IsBackground = true;
                thread.Start();
            }
        }
        /// <summary>
        /// 取得中介端認證 token
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="clientSecret"></param>
        /// <returns></returns>
        public string GetToken(string clientId, string clientSecret)
        {
            // Client id and secret are placed in the URL query itself; no request body is sent.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(MiddlewareURL + X60x10_API_token + clientId + X60x10_API_token_client_secret + clientSecret);
            request.Method = X60x10_API_Method;
            request.ContentType = X60x10_API_ContentType;
            request.UserAgent = null;

            // GetResponse sits outside the try, so connection failures and HTTP error statuses
            // reach the caller as WebException instead of null.
            Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
            StreamReader sr = new StreamReader(stream, Encoding.GetEncoding(XLibString.POS_EncodeTypeUTF8));
            string responseString = string.Empty;
            try
            {
                responseString = sr.ReadToEnd();
                sr.Close();
                stream.Close();
            }
            catch
            {
                return null;
            }

            GetTokenResponse getTokenResponse = DeserializeGetTokenResponse(responseString);
            if (getTokenResponse == null)
            {
                return null;
            }

            // There are three outcomes: null when the body cannot be read or parsed, "error:" plus
            // the code when the middleware refuses, and the access token otherwise. Callers have
            // to check for both non-token forms before storing the result in token.
            if (getTokenResponse.code != ResponseCode_OK)
            {
                return "error:" + getTokenResponse.code;
            }
            return getTokenResponse.payload.results.access_token;
        }

        /// <summary>
        /// Registers ReceiveURL with the middleware and needs token set first. Returns false for a
        /// transport failure, an unparseable reply, or any code other than ResponseCode_OK.
        /// </summary>
        public bool SetPushAddress()
        {
            string requestString = X60x10_POST_Request;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += string.Format(X60x10_POST_Request_Body_URL, ReceiveURL);
            requestString += X60x10_POST_Request_Body_SetAction_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            NormalResponse normalResponse = DeserializeNormalResponse(responseString);
            if (normalResponse == null)
            {
                return false;
            }
            if (normalResponse.code != ResponseCode_OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the middleware for every device it can find. On success it clears DeviceList and
        /// copies the results in response order.
        /// </summary>
        public bool SearchDevice()
        {
            string requestString = X60x10_POST_Request_Search;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += X60x10_POST_Request_Body_SearchAction;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            SearchResponse searchResponse = DeserializeSearchResponse(responseString);
            if (searchResponse != null && searchResponse.code == ResponseCode_OK)
            {
                DeviceList.Clear();
                for (int i = 0; i < searchResponse.payload.results.Length; i++)
                {
                    DeviceList.Add(searchResponse.payload.results[i]);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same flow as the overload above, but the body names one serial number, so DeviceList
        /// holds only what the middleware returns for it.
        /// </summary>
        public bool SearchDevice(string sn)
        {
            string requestString = X60x10_POST_Request_Search;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            // sn is inserted as-is between fixed fragments, so it must already be in the form the
            // body expects.
            requestString += X60x10_POST_Request_Body_SN + sn + X60x10_POST_Request_Body_PayloadParams_results_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            SearchResponse searchResponse = DeserializeSearchResponse(responseString);
            if (searchResponse != null && searchResponse.code == ResponseCode_OK)
            {
                DeviceList.Clear();
                for (int i = 0; i < searchResponse.payload.results.Length; i++)
                {
                    DeviceList.Add(searchResponse.payload.results[i]);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sns is formatted into a settings block. The result is true only when the reply parses as
        /// a SettingsResponse with ResponseCode_OK.
        /// </summary>
        public bool ReUpload(string Sns)
        {
            string requestString = X60x10_POST_Request_ReUpload;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += string.Format(X60x10_POST_Request_Body_ReuploadAction_Setting, Sns);
            requestString += X60x10_POST_Request_Body_ReuploadAction_Setting_Suffix;
            requestString += X60x10_POST_Request_Body_ReuploadAction_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            SettingsResponse settingsResponse = DeserializeSettingsResponse(responseString);
            if (settingsResponse != null && settingsResponse.code == ResponseCode_OK)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Unlike the other commands, this body has no action or URL fragments and ends with the
        /// payload-params suffix rather than the body suffix.
        /// </summary>
        public bool AddDevice(string sn)
        {
            string requestString = X60x10_POST_Request_AddDevice;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_SN + sn + X60x10_POST_Request_Body_PayloadParams_results_Suffix;
            requestString += X60x10_POST_Request_Body_PayloadParams_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            SettingsResponse settingsResponse = DeserializeSettingsResponse(responseString);
            if (settingsResponse != null && settingsResponse.code == ResponseCode_OK)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Fills ConnectedDeviceList from the middleware's list of connected devices, replacing
        /// earlier contents only when the call succeeds.
        /// </summary>
        public bool GetDeviceList()
        {
            string requestString = X60x10_POST_Request_GetDeviceList;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += X60x10_POST_Request_Body_GetDeviceListAction;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            GetDeviceListResponse getdevicelistResponse = DeserializeGetDeviceListResponse(responseString);
            if (getdevicelistResponse != null && getdevicelistResponse.code == ResponseCode_OK)
            {
                ConnectedDeviceList.Clear();
                for (int i = 0; i < getdevicelistResponse.payload.results.Length; i++)
                {
                    ConnectedDeviceList.Add(getdevicelistResponse.payload.results[i]);
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Differs from the unfiltered overload only in using the SNs fragment with the given value
        /// in place of the GetDeviceListAction fragment.
        /// </summary>
        public bool GetDeviceList(string sn)
        {
            string requestString = X60x10_POST_Request_GetDeviceList;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += X60x10_POST_Request_Body_SNs + sn + X60x10_POST_Request_Body_PayloadParams_results_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            GetDeviceListResponse getdevicelistResponse = DeserializeGetDeviceListResponse(responseString);
            if (getdevicelistResponse != null && getdevicelistResponse.code == ResponseCode_OK)
            {
                ConnectedDeviceList.Clear();
                for (int i = 0; i < getdevicelistResponse.payload.results.Length; i++)
                {
                    ConnectedDeviceList.Add(getdevicelistResponse.payload.results[i]);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Success is judged only by the response code; neither DeviceList nor ConnectedDeviceList
        /// is updated afterwards.
        /// </summary>
        public bool DeleteDevice(string sns)
        {
            string requestString = X60x10_POST_Request_DeleteDevice;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += X60x10_POST_Request_Body_SNs + sns + X60x10_POST_Request_Body_PayloadParams_results_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            NormalResponse normalResponse = DeserializeNormalResponse(responseString);
            if (normalResponse != null && normalResponse.code == ResponseCode_OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true once the middleware accepts the command. Nothing here waits for the devices
        /// to come back up.
        /// </summary>
        public bool RebootDevice(string sns)
        {
            string requestString = X60x10_POST_Request_RebootDevice;
            requestString += string.Format(X60x10_POST_Request_Body_Token, token);
            requestString += X60x10_POST_Request_Body_Action;
            requestString += X60x10_POST_Request_Body_SetAction_URL;
            requestString += X60x10_POST_Request_Body_SNs + sns + X60x10_POST_Request_Body_PayloadParams_results_Suffix;
            requestString += X60x10_POST_Request_Body_Suffix;
            string responseString = X60x10_POST(MiddlewareURL + X60x10_API, requestString);
            NormalResponse normalResponse = DeserializeNormalResponse(responseString);
            if (normalResponse != null && normalResponse.code == ResponseCode_OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends requestString as a UTF-8 body and returns the reply text. It returns null when
        /// writing the body or getting the response throws; HttpWebRequest throws for non-success
        /// status codes, so those also give null.
        /// </summary>
        private static string X60x10_POST(string url, string requestString)
        {
            string result = string.Empty;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = X60x10_API_Method_POST;
            req.ContentType = X60x10_API_ContentType_POST;
            byte[] bs = Encoding.UTF8.GetBytes(requestString);
            // ContentLength is the UTF-8 byte count, not the character count, so multi-byte
            // characters in the body are counted correctly.
            req.ContentLength = bs.Length;

            HttpWebResponse response;
            try
            {
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }
                response = (HttpWebResponse)req.GetResponse();
            }
            catch
            {
                return null;
            }
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                result = sr.ReadToEnd();
            }
            return result;
        }
        /// <summary>
        /// Each Deserialize method turns any exception into null, including the one JsonConvert
        /// throws for the null string a failed X60x10_POST returns. Callers treat that null as
        /// failure.
        /// </summary>
        private GetTokenResponse DeserializeGetTokenResponse(string jsonToken)
        {
            try
            {
                return (GetTokenResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(GetTokenResponse));
            }
            catch
            {
                return null;
            }
        }
        private NormalResponse DeserializeNormalResponse(string jsonToken)
        {
            try
            {
                return (NormalResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(NormalResponse));
            }
            catch
            {
                return null;
            }
        }
        private SearchResponse DeserializeSearchResponse(string jsonToken)
        {
            try
            {
                return (SearchResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(SearchResponse));
            }
            catch
            {
                return null;
            }
        }
        private SettingsResponse DeserializeSettingsResponse(string jsonToken)
        {
            try
            {
                return (SettingsResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(SettingsResponse));
            }
            catch
            {
                return null;
            }
        }
        private GetDeviceListResponse DeserializeGetDeviceListResponse(string jsonToken)
        {
            try
            {
                return (GetDeviceListResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(GetDeviceListResponse));
            }
            catch
            {
                return null;
            }
        }
        private VisitlogResponse DeserializeVisitlogResponse(string jsonToken)
        {
            // The quoted substring is rewritten to the second form before parsing. The same
            // replacement runs in the check-picture and user parsers, so all three device push
            // types are treated alike.
            jsonToken = jsonToken.Replace("01920121C\"00", "01920121C0");
            try
            {
                return (VisitlogResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(VisitlogResponse));
            }
            catch
            {
                return null;
            }
        }
        private CheckPictureResponse DeserializeCheckPictureResponse(string jsonToken)
        {
            jsonToken = jsonToken.Replace("01920121C\"00", "01920121C0");
            try
            {
                return (CheckPictureResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(CheckPictureResponse));
            }
            catch
            {
                return null;
            }
        }
        private UserResponse DeserializeUserResponse(string jsonToken)
        {
            jsonToken = jsonToken.Replace("01920121C\"00", "01920121C0");
            try
            {
                return (UserResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(jsonToken, typeof(UserResponse));
            }
            catch
            {
                return null;
            }
        }
    }
}
#endregion 介面

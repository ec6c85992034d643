/*
 * Uploads finished weighing records from the local weight_information table to a remote HTTP
 * platform and writes the outcome back into that table. Most platform calls first go through
 * CheckToken, which fetches a bearer token with GetJyptToken and keeps it in the shared token
 * field. Each call then builds a URL from urlHead plus an endpoint path and sends it through one
 * of the Get, Post or HttpRequest helpers. JyptUpLoadData(DataRow) is the main path: it looks up
 * the waybill for the truck plate, updates that waybill, posts the weight record as JSON, then
 * marks the row 1 (uploaded) or 2 (failed). Timer_Tick and UploadWeightinfomation retry today's
 * records below status 2 by weigh number, and errors are logged with NLog rather than thrown,
 * except from HttpRequest.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using NLog;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Data;
using System.Security.Cryptography;
using System.Threading;

using ArxOne.MrAdvice.Annotation;


namespace Weighing.Pribera
{
    [AopAttribute]
    public class UpLoadJyptData
    {
        #region Window Window 字段

        private readonly SysOptions SysOptions = null;

        #endregion

        #region Attribute 属性

        /// <summary>
        /// Endpoint paths relative to urlHead; each call trims trailing slashes from urlHead and
        /// joins with one slash, so urlHead "base//" and path "token" become "base/token".
        /// </summary>
        private string urlHead;
        private string getTokenServer_API;
        private string queryVehicle_API;
        private string queryCarInfo_API;
        private string sync_plate_API;
        private string queryBackhaulInfo_API;
        private string queryCheckWayBill_API;
        private string updateEntrance_API;
        private string upLoadServer_API;
        private string updateWaybill_API;
        private string queryWaybillNoInfo_API;
        private string get_plate_API;
        /// <summary>
        /// Sent as the X-E3-Sender header: always by both dictionary Post overloads and
        /// HttpRequest, by the raw-JSON Post only when a token is given, and by Get only when
        /// WithToken is true.
        /// </summary>
        private string senderId;
        /// <summary>
        /// Raw Authorization header value used where no bearer token applies: always by the
        /// multipart Post that fetches the token, and by the dictionary JSON Post when its token
        /// argument is empty.
        /// </summary>
        private string authorization;

        /// <summary>
        /// Filters UploadWeightinfomation's query by CompanyNo and is copied into each uploaded
        /// record; null is treated as an empty string in the query.
        /// </summary>
        private string stationId = null;
        private string stationName = null;

        private string userE;
        private string keyE;

        /// <summary>
        /// When false, UploadWeightinfomation still runs its query but uploads no row.
        /// </summary>
        private bool AutoJyptData;

        private string sync_weight_API;
        private string delete_weight_API;

        /// <summary>
        /// Sent as the username and password form fields of the token request in GetJyptToken.
        /// </summary>
        private string user;
        private string key;

        /// <summary>
        /// Timer_Tick runs an upload pass only while this is false; while it is true, each upload
        /// slot only counts failedCount up, and the flag is cleared once the count passes 10.
        /// </summary>
        bool checkExpireStatus = false;//是否检查token过期标记
        /// <summary>
        /// Zeroed before each upload pass in Timer_Tick, so it only grows across slots skipped
        /// while checkExpireStatus is true.
        /// </summary>
        private int failedCount = 0;    //token异常次数
        /// <summary>
        /// GetJyptToken stores the platform token in token, not in this field;
        /// JyptUpLoadData(string) checks this one only for emptiness, to log a connection error.
        /// </summary>
        private string access_token;
        private Logger logger;
        /// <summary>
        /// Tick counter for Timer_Tick; it wraps to 0 at 36000, itself a multiple of 60, so the
        /// 60-tick spacing of upload slots stays unbroken across the wrap.
        /// </summary>
        int index = 0;//记录定时器执行的次数 
        /// <summary>
        /// JyptStart and JyptStop switch this timer on and off through its Enabled flag; Timer_Tick
        /// holds the per-tick logic.
        /// </summary>
        System.Windows.Forms.Timer timer;

        /// <summary>
        /// Bearer token shared by the platform calls; empty means none is held, and CheckToken then
        /// fetches one. GetJyptToken clears it before each request, so a failed fetch leaves it
        /// empty.
        /// </summary>
        private string token = "";
        /// <summary>
        /// Set to the local time whenever GetJyptToken obtains a token.
        /// </summary>
        private DateTime tokenTime;
        #endregion

        #region Method 方法

        #region public UpLoadJyptData()
        /// <summary>
        /// 构造函数
        /// </summary>
        public UpLoadJyptData()
        {
        }
        #endregion

        #region private string GetToken()
        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        private string GetToken()
        {
            return this.token;
        }

        #endregion

        #region private void SetToken(string token)
        /// <summary>
        /// 设置Token
        /// </summary>
        /// <param name="token"></param>
        private void SetToken(string token)
        {
            this.token = token;
        }
        #endregion

        #region private DateTime GetTokenTime()
        /// <summary>
        /// 获取token时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetTokenTime()
        {
            return this.tokenTime;
        }
        #endregion

        #region private void SetTokenTime(DateTime tokenTime)
        /// <summary>
        /// 设置token时间
        /// </summary>
        /// <param name="tokenTime"></param>
        private void SetTokenTime(DateTime tokenTime)
        {
            this.tokenTime = tokenTime;
        }
        #endregion

        #region private bool CheckJyptConnection()
        /// <summary>
        /// 检查剑桥平台连接
        /// </summary>
        /// <returns></returns>
        private bool CheckJyptConnection()
        {
            // Reports the platform reachable in every case, so JyptUpLoadData(DataRow) never
            // returns early at its connection check.
            return true;
        }
        #endregion

        /// <summary>
        /// 启动剑桥平台定时上传
        /// </summary>
        public void JyptStart()
        {
            //开启定时器
            timer.Enabled = true;
        }

        /// <summary>
        /// 停止剑桥平台定时上传
        /// </summary>
        public void JyptStop()
        {
            //关闭定时器
            timer.Enabled = false;
        }

        #region public void JyptLoginRegisterEx()
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        public bool JyptLoginRegisterEx()
        {
            // The connection result is not used; the method returns false in every case and
            // fetches no token itself.
            CheckJyptConnection();
            return false;

        }
        #endregion

        #region private void GetJyptToken()
        /// <summary>
        /// 获取jypt token
        /// </summary>
        private void GetJyptToken()
        {
            // Clearing first means an empty reply or an error reply below leaves the token empty,
            // which CheckToken treats as a failed fetch.
            this.SetToken(string.Empty);

            string GET_Token = string.Empty;

            // Form fields of a password-grant token request; Post sends them as
            // multipart/form-data with the configured Authorization header.
            Dictionary<string, object> dic = new Dictionary<string, object>();

            dic.Add("username", user);
            dic.Add("password", key);
            dic.Add("grant_type", "password");
            dic.Add("scope", "all");


            string path = $"{urlHead.TrimEnd('/')}/{getTokenServer_API}";
            // Post returns an empty string on any network error, which skips both branches and
            // leaves the token empty.
            GET_Token = Post(path, dic, "POST");
            if (!string.IsNullOrEmpty(GET_Token))
            {
                // IndexOf returns -1 when the word is absent, so the token branch runs for -1 and
                // also for a match at position 0; only a later occurrence is parsed as an error
                // message.
                if (GET_Token.IndexOf("violated") <= 0)
                {
                    UpLoadJyptDataModel.ReturnToken jyptToken = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnToken>(GET_Token);
                    SetToken(jyptToken.access_token);
                    SetTokenTime(DateTime.Now.ToLocalTime());
                }
                else
                {
                    // Error replies are read as ReturnMsg and only logged; the token stays empty.
                    UpLoadJyptDataModel.ReturnMsg returnMsg = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(GET_Token);
                    logger.Error(string.Format("获取剑桥平台token信息失败:{0}", returnMsg.msg));
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取返程车信息
        /// </summary>
        /// <param name="carInfo">返程车信息</param>
        /// <param name="msg">返回说明</param>
        /// <returns>返程车信息</returns>
        private UpLoadJyptDataModel.ReturnCarInfo[] GetBackHaulCarInfo(UpLoadJyptDataModel.sctCarInfo carInfo, out string msg)
        {
            // Starts as 1000 null slots; this array is returned unchanged on token failure, an
            // empty reply, a non-zero code or an exception, and is replaced by the reply's data
            // only when code is 0.
            UpLoadJyptDataModel.ReturnCarInfo[] retCarInfos = new UpLoadJyptDataModel.ReturnCarInfo[1000];
            msg = string.Empty;

            try
            {
                Dictionary<string, object> dt = new Dictionary<string, object>();
                dt.Add("driverName", carInfo.driverName);
                dt.Add("electronicNumber", carInfo.electronicNumber);
                dt.Add("driverPhone", carInfo.driverPhone);
                dt.Add("vehicleNum", carInfo.vehicleNum);

                if (!CheckToken())
                {
                    msg = "获取剑桥平台token失败!";
                    return retCarInfos;
                }

                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), queryCarInfo_API);

                // Sent as a JSON object body with the bearer token; a failed send comes back from
                // Post as the exception's message text rather than as an exception.
                string res = Post(sql, GetToken(), dt, true, false);
                if (!string.IsNullOrEmpty(res))
                {
                    UpLoadJyptDataModel.ReturnCarInfoReturnMsg retData = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnCarInfoReturnMsg>(res);
                    if (retData.code == 0)
                    {
                        retCarInfos = retData.data;
                    }
                    else
                    {
                        logger.Error(string.Format("更新返程车信息失败:{0}", retData.msg));
                        msg = retData.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("更新返程车信息失败:{0}", ex.Message));
                msg = ex.Message;
            }
            return retCarInfos;
        }

        /// <summary>
        /// 更新电子面单信息
        /// </summary>
        /// <param name="CarInfo">返程车信息</param>
        /// <param name="msg">返回说明</param>
        /// <returns>是否成功:T成功;F失败</returns>
        private bool UpDateCarInfo(UpLoadJyptDataModel.UpdateCarInfoData CarInfo, out string msg)
        {
            // Starts true, so an empty reply counts as success; only code 1 or an exception turns
            // it false.
            bool result = true;
            msg = string.Empty;

            try
            {
                Dictionary<string, object> dicCarInfo = new Dictionary<string, object>();
                dicCarInfo.Add("electronicNumber", CarInfo.electronicNumber);
                dicCarInfo.Add("vehicleNum", CarInfo.vehicleNum);
                dicCarInfo.Add("writeCard", CarInfo.writeCard);

                if (!CheckToken())
                {
                    msg = "获取剑桥平台token失败!";
                    // A token failure reports failure, with msg showing the problem.
                    return false;
                }

                // Serialized to a JSON object with the three keys above and sent by HttpRequest as
                // a PUT carrying the bearer token.
                string serialNumber = JsonConvert.SerializeObject(dicCarInfo);
                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), sync_plate_API);
                // HttpRequest rethrows network errors, so they arrive in this method's catch and
                // set msg.
                string resMsg = HttpRequest(sql, serialNumber, "PUT");
                if (!string.IsNullOrEmpty(resMsg))
                {
                    UpLoadJyptDataModel.ReturnMsg ReturnMsg = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(resMsg);
                    // Only code 1 is treated as a rejection; any other code counts as success.
                    if (ReturnMsg.code == 1)
                    {
                        logger.Error(string.Format("更新电子面单信息失败:{0}", ReturnMsg.msg));
                        msg = ReturnMsg.msg;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("更新电子面单信息失败:{0}", ex.Message));
                msg = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 查询运单信息
        /// </summary>
        /// <param name="msg">返回说明</param>
        /// <returns>运单信息</returns>
        private UpLoadJyptDataModel.WayBillInfo[] GetWayBillInfo(out string msg)
        {
            // Also 1000 null slots, returned as is unless the reply has code 0.
            UpLoadJyptDataModel.WayBillInfo[] retData = new UpLoadJyptDataModel.WayBillInfo[1000];
            msg = string.Empty;
            try
            {
                if (!CheckToken())
                {
                    msg = "获取剑桥平台token失败!";
                    return retData;
                }

                UpLoadJyptDataModel.WayBillInfoReturnMsg rtData;
                string resMsg;
                // Empty parameter set, so Get requests the endpoint with a bare trailing '?' and
                // the bearer token.
                Dictionary<string, string> dt = new Dictionary<string, string>();

                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), queryBackhaulInfo_API);
                resMsg = Get(sql, dt, false, true);
                if (!string.IsNullOrEmpty(resMsg))
                {
                    rtData = JsonConvert.DeserializeObject<UpLoadJyptDataModel.WayBillInfoReturnMsg>(resMsg);
                    if (rtData.code == 0)
                    {
                        retData = rtData.data;
                    }
                    else
                    {
                        logger.Error(string.Format("更新返程车信息失败:{0}", rtData.msg));
                        msg = rtData.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("更新返程车信息失败:{0}", ex.Message));
                msg = ex.Message;
            }
            return retData;
        }

        /// <summary>
        /// 校验运单号和车牌号
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <param name="licensePlateNo">车牌号</param>
        /// <param name="msg">返回说明</param>
        /// <returns>校验内容</returns>
        private UpLoadJyptDataModel.CHeckWayBill CheckWayBillNoAndVehicle(string waybillNo, string licensePlateNo, out string msg)
        {
            UpLoadJyptDataModel.CHeckWayBillReturnMsg rtData;
            UpLoadJyptDataModel.CHeckWayBill retData = new UpLoadJyptDataModel.CHeckWayBill();
            msg = string.Empty;
            try
            {

                // Each filter is sent only when non-empty, so passing just one of waybillNo or
                // licensePlateNo queries by that value alone.
                Dictionary<string, string> dt = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(waybillNo))
                {
                    dt.Add("waybillNo", waybillNo);
                }
                if (!string.IsNullOrEmpty(licensePlateNo))
                {
                    dt.Add("vehicleNum", licensePlateNo);
                }

                // On token failure this returns the blank object with msg left empty, unlike the
                // other lookups, which set a message.
                if (!CheckToken())
                {
                    return retData;
                }

                string resMsg;
                string url = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), queryCheckWayBill_API);
                resMsg = Get(url, dt, false, true);
                if (!string.IsNullOrEmpty(resMsg))
                {
                    rtData = JsonConvert.DeserializeObject<UpLoadJyptDataModel.CHeckWayBillReturnMsg>(resMsg);
                    if (rtData.code == 0)
                    {
                        retData = rtData.data;
                    }
                    else
                    {
                        logger.Error(string.Format("获取验证内容返回错误信息:{0}", rtData.msg));
                        msg = rtData.msg;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("获取验证内容返回错误信息:{0}", ex.Message));
                msg = ex.Message;
            }
            return retData;
        }


        /// <summary>
        /// 过磅信息验证
        /// </summary>
        /// <param name="Entrance">过磅信息</param>
        /// <param name="msg">返回说明</param>
        /// <returns>是否成功:T成功;F失败</returns>
        private bool VerificationEntrance(UpLoadJyptDataModel.WriteEntranceData Entrance, out string msg)
        {
            bool result = true;

            msg = string.Empty;

            try
            {
                // All five identifiers must be non-empty; driverName and sandSite may be empty and
                // are still sent.
                if (string.IsNullOrEmpty(Entrance.createUserName) ||
                    string.IsNullOrEmpty(Entrance.electronicNumber) ||
                    string.IsNullOrEmpty(Entrance.sandSiteCode) ||
                    string.IsNullOrEmpty(Entrance.vehicleNum) ||
                    string.IsNullOrEmpty(Entrance.waybillNo))
                {
                    msg = "校验用的参数都不能为空";
                    return false;
                }

                Dictionary<string, object> dicEntrance = new Dictionary<string, object>();
                dicEntrance.Add("createUserName", Entrance.createUserName);
                dicEntrance.Add("driverName", Entrance.driverName);
                dicEntrance.Add("electronicNumber", Entrance.electronicNumber);
                dicEntrance.Add("sandSite", Entrance.sandSite);
                dicEntrance.Add("sandSiteCode", Entrance.sandSiteCode);
                dicEntrance.Add("vehicleNum", Entrance.vehicleNum);
                dicEntrance.Add("waybillNo", Entrance.waybillNo);

                // The token is checked only after the input passes validation, so invalid input
                // never triggers a token request.
                if (!CheckToken())
                {
                    msg = "获取剑桥平台token失败!";
                    return false;
                }

                string serialNumber = JsonConvert.SerializeObject(dicEntrance);


                string resMsg;

                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), updateEntrance_API);
                // Posted as a JSON object with the bearer token through the dictionary overload of
                // Post.
                resMsg = Post(sql, GetToken(), dicEntrance, true, false);
                if (!string.IsNullOrEmpty(resMsg))
                {
                    UpLoadJyptDataModel.ReturnMsg ReturnMsg = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(resMsg);
                    // As in UpDateCarInfo, only code 1 is a rejection.
                    if (ReturnMsg.code == 1)
                    {
                        logger.Error(string.Format("VerificationEntrance过磅通行单校验失败:{0}", ReturnMsg.msg));
                        msg = ReturnMsg.msg;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("VerificationEntrance过磅通行单校验失败:{0}", ex.Message));
                msg = ex.Message;
                result = false;
            }
            return result;
        }


        /// <summary>
        /// 更新运单信息
        /// </summary>
        /// <param name="Waybill">运单信息</param>
        /// <param name="msg">返回说明</param>
        /// <returns>是否成功:T成功;F失败</returns>
        private bool UpDateWayBill(UpLoadJyptDataModel.UpdateWaybillData Waybill, out string msg)
        {
            bool result = true;
            msg = string.Empty;
            try
            {
                // A null or empty list ends early without contacting the platform or fetching a
                // token.
                if (Waybill.waybillNoList == null || Waybill.waybillNoList.Count == 0)
                {
                    msg = "没有要更新的数据";
                    return false;
                }

                if (!CheckToken())
                {
                    msg = "获取剑桥平台token失败!";
                    return false;
                }

                // Only the list is sent, as a JSON array; e.g. a single waybill W1 gives ["W1"].
                string serialNumber = JsonConvert.SerializeObject(Waybill.waybillNoList);

                string resMsg;
                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), updateWaybill_API);
                // Sent raw with the bearer token and no basic credentials, since both credential
                // arguments are empty.
                resMsg = Post(sql, GetToken(), serialNumber, string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(resMsg))
                {
                    UpLoadJyptDataModel.ReturnMsg ReturnMsg = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(resMsg);
                    if (ReturnMsg.code == 1)
                    {
                        logger.Error(string.Format("更新运单信息失败:{0}", ReturnMsg.msg));
                        msg = ReturnMsg.msg;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("更新运单信息失败:{0}", ex.Message));
                msg = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends the entries of dic as a multipart/form-data request with the configured
        /// Authorization and X-E3-Sender headers, and returns the reply body as text. Any
        /// exception, including the 2000 ms timeout, is logged at trace level and yields an empty
        /// string.
        /// </summary>
        protected string Post(string url, Dictionary<string, object> dic, string method = "POST")
        {
            string result = "";
            try
            {
                // The boundary comes from the current tick count in hex, e.g. ticks 255 give
                // "----ff"; each part opens with "--" plus it, and the body closes with "--", the
                // boundary and "--".
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                byte[] startItemBoundary = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
                byte[] endBoundary = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.KeepAlive = true;
                request.Accept = "application/json, text/plain, */*";
                request.Timeout = 2000;
                request.UserAgent = "Mozilla/5.0";
                // Stops the client from sending an Expect: 100-continue header and waiting for the
                // server's go-ahead before writing the body.
                request.ServicePoint.Expect100Continue = false;

                request.Headers.Add("Authorization", this.authorization);
                request.Headers.Add("X-E3-Sender", this.senderId);



                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
                using (Stream requestStream = request.GetRequestStream())
                {
                    // A null dic still produces a body that holds just the closing boundary.
                    if (dic != null)
                    {
                        // A CRLF is written after each field's value, ending it before the next
                        // boundary line.
                        foreach (string key in dic.Keys)
                        {
                            requestStream.Write(startItemBoundary, 0, startItemBoundary.Length);
                            // Values go through string.Format, so each is written as its ToString
                            // text, and null becomes empty.
                            string formitem = string.Format(formdataTemplate, key, dic[key]);
                            byte[] formitembytes = encoding.GetBytes(formitem);
                            requestStream.Write(formitembytes, 0, formitembytes.Length);
                        }
                    }

                    requestStream.Write(endBoundary, 0, endBoundary.Length);
                }
                // The reply is read as UTF-8 whatever charset the server declares.
                using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Logs through the named logger "WeighingApp" rather than the logger field.
                NLog.Logger logger = LogManager.GetLogger("WeighingApp");

                logger.Trace(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Posts dic as a JSON object when WithJson is true, otherwise as a URL-form body. It sends
        /// the bearer token when token is non-empty and the configured Authorization otherwise. A
        /// failure while writing the body or waiting for the response returns the exception message
        /// as the result; other exceptions are logged and yield an empty string.
        /// </summary>
        protected string Post(string url, string token, Dictionary<string, object> dic, bool WithJson, bool jsonList)
        {
            string result = "";

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if (string.IsNullOrEmpty(token))
                {
                    request.Headers.Add("Authorization", this.authorization);
                    request.Headers.Add("X-E3-Sender", this.senderId);
                }
                else
                {
                    request.Headers.Add("Authorization", "Bearer " + token);
                    request.Headers.Add("X-E3-Sender", this.senderId);
                }

                request.Method = "POST";

                if (WithJson)
                {
                    request.ContentType = "application/json";
                }
                else
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                }



                StringBuilder buffer = new StringBuilder();
                int i = 0;
                if (dic != null)
                {
                    foreach (KeyValuePair<string, object> item in dic)
                    {

                        if (WithJson)
                        {
                            if (i > 0)
                                buffer.Append(',');

                            // Keys and values are written as JSON, so string values such as
                            // names or plates are quoted and escaped.
                            buffer.AppendFormat("{0}:{1}", JsonConvert.SerializeObject(item.Key), JsonConvert.SerializeObject(item.Value));
                        }
                        else
                        {
                            if (i > 0)
                                buffer.Append('&');

                            // Form pairs are written as key=value using each value's ToString text
                            // and joined by '&'; no URL encoding is applied.
                            buffer.AppendFormat("{0}={1}", item.Key, item.Value);
                        }
                        i++;
                    }
                }

                string postData;

                if (WithJson)
                {
                    // With no entries the body is empty rather than "{}".
                    if (!string.IsNullOrEmpty(buffer.ToString()))
                    {
                        postData = "{" + buffer.ToString() + "}";
                        // jsonList puts the same comma-separated pairs inside square brackets
                        // instead of braces.
                        if (jsonList)
                        {
                            postData = "[" + buffer.ToString() + "]";
                        }

                    }
                    else
                    {
                        postData = string.Empty;
                    }
                }
                else
                {
                    postData = buffer.ToString();
                }

                byte[] data = Encoding.UTF8.GetBytes(postData);

                // ContentLength is the UTF-8 byte count, not the character count; e.g. a
                // two-character Chinese name adds six bytes.
                request.ContentLength = data.Length;
                HttpWebResponse response;
                try
                {
                    using (Stream dataStream = request.GetRequestStream())
                    {
                        dataStream.Write(data, 0, data.Length);
                        dataStream.Close();
                    }

                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (Exception ex)
                {
                    // Returned instead of an empty string, so callers receive the error text as if
                    // it were a reply.
                    return ex.Message;
                }


                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                NLog.Logger logger = LogManager.GetLogger("WeighingApp");

                logger.Trace(ex.Message);
            }
            return result;
        }



        /// <summary>
        /// Posts a ready-made JSON string. The bearer and X-E3-Sender headers are added only when
        /// authorization is non-empty, and basic credentials only when both userName and passWord
        /// are non-empty. On any error the exception message is logged and returned as the result.
        /// </summary>
        protected string Post(string url, string authorization, string jsonData, string userName, string passWord)
        {
            string result = "";

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";

                if (!string.IsNullOrEmpty(authorization))
                {
                    request.Headers.Add("Authorization", "Bearer " + authorization);
                    request.Headers.Add("X-E3-Sender", this.senderId);
                }

                request.ContentType = "application/json";

                // A null jsonData makes GetBytes throw, and the catch turns that into the returned
                // message.
                byte[] data = Encoding.UTF8.GetBytes(jsonData);

                request.ContentLength = data.Length;

                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(passWord))
                {
                    NetworkCredential MyCred = new NetworkCredential(userName, passWord);
                    request.Credentials = MyCred;
                }


                using (Stream dataStream = request.GetRequestStream())
                {
                    dataStream.Write(data, 0, data.Length);
                    dataStream.Close();
                }

                using (StreamReader reader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {

                NLog.Logger logger = LogManager.GetLogger("WeighingApp");

                logger.Trace(ex.Message);

                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 发送HTTP请求
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="data">请求url附加的字符串</param>
        /// <param name="method">GET/POST/PUT</param>
        /// <param name="contentType">请求方式</param>
        /// <param name="encoding">编码格式</param>
        /// <returns>返回的Json字符串</returns>
        public string HttpRequest(string url, string data, string method = "PUT", string contentType = "application/json", Encoding encoding = null)
        {
            // The body is encoded with the given encoding, UTF-8 by default, and sent as JSON.
            byte[] dataBytes = (encoding ?? System.Text.Encoding.UTF8).GetBytes(data);

            if (encoding == null)
            {
                encoding = System.Text.Encoding.UTF8;
            }

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = method;

            // The timeout is in milliseconds, so 150000 is 150 seconds.
            webRequest.Timeout = 150000;//设置请求的超时时间


            // Uses whatever token is currently held; UpDateCarInfo runs CheckToken before calling
            // this.
            webRequest.Headers.Add("Authorization", "Bearer " + this.GetToken());
            webRequest.Headers.Add("X-E3-Sender", senderId);
            // Redirect replies are not followed.
            webRequest.AllowAutoRedirect = false;

            if (!string.IsNullOrEmpty(contentType))
            {
                webRequest.ContentType = contentType;
            }
            //如果需要POST数据   
            string responseData = null;

            try
            {
                if (dataBytes != null)
                {
                    webRequest.ContentLength = dataBytes.Length;
                    Stream stream = webRequest.GetRequestStream();
                    stream.Write(dataBytes, 0, dataBytes.Length);
                    stream.Close();
                }
                else
                {
                    webRequest.ContentLength = 0;
                }

                // The body is read fully as bytes and decoded as UTF-8.
                using (HttpWebResponse responseStream = (HttpWebResponse)webRequest.GetResponse())
                {
                    Stream responseStream1 = responseStream.GetResponseStream();

                    byte[] result = ReadFully(responseStream1);

                    //结果关闭
                    responseStream1.Close();

                    responseData = System.Text.Encoding.UTF8.GetString(result);

                }

            }
            catch (Exception)
            {
                // Errors are rethrown unchanged, unlike in the Post and Get helpers, so callers
                // must catch them.
                throw;
            }
            finally
            {
                webRequest = null;
            }
            return responseData;
        }

        /// <summary>
        /// Reads data from a stream until the end is reached. The
        /// data is returned as a byte array. An IOException is
        /// thrown if any of the underlying IO calls fail.
        /// </summary>
        /// <param name="stream">The stream to read data from</param>
        public static byte[] ReadFully(Stream stream)
        {
            // Copies in 512-byte chunks until Read returns 0; e.g. a 1300-byte body arrives in at
            // least three reads (512, 512, 276) before the final read of 0.
            byte[] buffer = new byte[512];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }

        /// <summary>
        /// Sends a GET with dic as the query string and returns the reply body; the bearer token
        /// and X-E3-Sender are added only when WithToken is true. Any error, including a null dic,
        /// is logged, and its message is returned as the result.
        /// </summary>
        protected string Get(String url, Dictionary<String, String> dic, Boolean WithJson, Boolean WithToken = false)
        {
            string result = "";

            try
            {
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (KeyValuePair<string, string> item in dic)
                {

                    if (i > 0)
                        builder.Append('&');

                    // Keys and values are joined without encoding in the dictionary's enumeration
                    // order, e.g. vehicleNum A1 and waybillNo W2 give
                    // "vehicleNum=A1&waybillNo=W2".
                    builder.AppendFormat("{0}={1}", item.Key, item.Value);

                    i++;
                }

                Encoding.GetEncoding("ISO-8859-1");

                // '?' is always added, so an empty dic gives a URL ending in '?'.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "?" + builder.ToString());
                request.Method = "GET";
                if (WithToken)//带Token的接口需请求头附上token
                {
                    request.Headers.Add("Authorization", "Bearer " + this.GetToken());
                    request.Headers.Add("X-E3-Sender", this.senderId);
                }
                // Only the Content-Type header changes with WithJson; the GET carries no body.
                if (WithJson)
                {
                    request.ContentType = "application/json";
                }
                else
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                }

                using (StreamReader reader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                NLog.Logger logger = LogManager.GetLogger("WeighingApp");


                logger.Trace(ex.Message);

                result = ex.Message;
            }
            return result;
        }

        #region private bool CheckToken()
        /// <summary>
        /// 检查token是否有效
        /// </summary>
        /// <returns>是否有效:T有效;F无效</returns>
        private bool CheckToken()
        {
            // A token is fetched when none is held, or when CheckJyptAuthorize reports the held
            // one expired; in both cases an empty token after GetJyptToken means failure.
            if (string.IsNullOrEmpty(this.GetToken()))
            {
                GetJyptToken();

                if (string.IsNullOrEmpty(this.GetToken()))
                {
                    logger.Trace("获取剑桥平台token失败!");
                    return false;
                }
            }
            else if (CheckJyptAuthorize())
            {
                GetJyptToken();
                if (string.IsNullOrEmpty(this.GetToken()))
                {
                    logger.Trace("获取剑桥平台token失败!");
                    return false;
                }
            }
            // Reached with a held token that CheckJyptAuthorize accepted, or with a freshly
            // fetched one.
            return true;//有效
        }
        #endregion

        #region 剑桥平台数据处理

        /// <summary>
        /// 剑桥平台数据处理
        /// </summary>
        /// <returns>处理结果 T成功;F失败</returns>
        public bool JyptUpLoadData(string SN)
        {
            // The false return is ignored; the upload continues whether or not access_token is
            // set, after only logging.
            JyptLoginRegisterEx();

            if (string.IsNullOrEmpty(access_token))
            {
                logger.Error("剑桥平台连接失败！");
            }

            // When no row matches the weigh number, false is returned without any request.
            DataRow dr = p_GetWeightInfo(SN);
            return dr != null && JyptUpLoadData(dr);
        }

        /// <summary>
        /// 通过weighnum获取称重数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        private DataRow p_GetWeightInfo(string SN)
        {
            System.Data.DataTable tbWeightinfo = Weighing.BLL.weight_informationBLL.Instance.GetWeightInfo(SN);
            if (tbWeightinfo.Rows.Count > 0)
            {
                // When several rows share the weigh number, the first one is taken.
                return tbWeightinfo.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 后台线程上传未上传成功的数据
        /// </summary>
        private void Start()
        {
            // A background thread does not keep the process alive when the application exits; it
            // runs one pass of UploadWeightinfomation and ends.
            new Thread(new ThreadStart(this.UploadThread)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 上传线程
        /// </summary>
        private void UploadThread()
        {
            this.UploadWeightinfomation();
        }

        /// <summary>
        /// 上传剑桥平台
        /// </summary>
        /// <param name="WeightinfoColumn">称重数据</param>
        /// <returns>上传结果</returns>
        public bool JyptUpLoadData(DataRow WeightinfoColumn)
        {
            // The result is true only when the platform accepts the record with code 0 and the
            // database row is then marked 1. Every other path returns false; failed waybill
            // lookups and exceptions also mark the row 2.
            string WeightNum = string.Empty;
            UpLoadJyptDataModel.CHeckWayBill CheckWaybill;
            decimal interNum;

            string electronicNumber = string.Empty;
            string sandSiteCode = string.Empty;
            string waybillNo = string.Empty;
            bool carNumAndWaybillResult = true;
            try
            {
                if (!CheckJyptConnection())
                    return false;

                // The weigh number identifies the row in every later UPDATE and appears in the log
                // messages.
                WeightNum = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Weighnum].ToString();
                #region 获取当前运单和车辆信息

                Dictionary<string, object> _WBwhere = new Dictionary<string, object>();
                _WBwhere[Weighing.BLL.weight_informationBLL.Field.Weighnum] = WeightNum;

                // Returns false without changing the row's status when no token can be obtained.
                if (!CheckToken())
                    return false;

                string UCCMsg = string.Empty;
                UpLoadJyptDataModel.UpdateWaybillData UWData = new UpLoadJyptDataModel.UpdateWaybillData();
                // The waybill update is sent below, once this record's waybill is known.

                #endregion



                #region 电子面单
                //按车牌查询运单

                string licensePlateNo = WeightinfoColumn.Field<string>(Weighing.BLL.weight_informationBLL.Field.Truckno);
                CheckWaybill = null;

                Dictionary<string, string> dt = new Dictionary<string, string>();
                dt.Add("vehicleNum", licensePlateNo);

                string url = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), queryCheckWayBill_API);
                // Looks up the waybill by plate alone with the bearer token, the same request
                // CheckWayBillNoAndVehicle makes, written inline.
                string resMsg = Get(url, dt, false, true);
                if (!string.IsNullOrEmpty(resMsg))
                {
                    // Text that is not JSON, such as an error message returned by Get, makes
                    // deserialization throw, and the catch then marks the row 2.
                    UpLoadJyptDataModel.CHeckWayBillReturnMsg rtData = (UpLoadJyptDataModel.CHeckWayBillReturnMsg)JsonConvert.DeserializeObject(resMsg, typeof(UpLoadJyptDataModel.CHeckWayBillReturnMsg));
                    if (rtData.code == 0)
                    {
                        CheckWaybill = rtData.data;
                        if (CheckWaybill != null)
                        {
                            electronicNumber = CheckWaybill.electronicNumber;
                            sandSiteCode = CheckWaybill.sandSiteCode;
                            waybillNo = CheckWaybill.waybillNo;
                        }
                    }
                    else
                    {
                        logger.Error(string.Format(@"剑桥上传，获取校验数据信息:vehicleNum={0}, resulstMsg={1})",
                            licensePlateNo, rtData.msg));//输出错误日志
                        carNumAndWaybillResult = false;
                    }
                }

                // Covers an empty reply, a code-0 reply with no data and a record missing any of
                // the three identifiers; e.g. a waybill without sandSiteCode fails here.
                if (string.IsNullOrEmpty(electronicNumber) || string.IsNullOrEmpty(sandSiteCode) || string.IsNullOrEmpty(waybillNo))
                {
                    logger.Error(string.Format(@"剑桥上传，校验数据不完整:vehicleNum={0}", licensePlateNo));
                    carNumAndWaybillResult = false;
                }

                if (!carNumAndWaybillResult)
                {
                    // Status 2 with today's date marks the row failed; UploadWeightinfomation
                    // selects only rows below 2, so this row is not retried. Single quotes in the
                    // weigh number are doubled so it stays inside the SQL literal.
                    string failSql = string.Format(@"UPDATE [weight_information] 
                        SET[jian_qiao_ping_tai]={0}, [jian_qiao_ping_tai_ts]='{1}' 
                        WHERE[weighNum] = '{2}'", 2, DateTime.Now.ToString("yyyy-MM-dd"), WeightNum.Replace("'", "''"));
                    Weighing.BLL.weight_informationBLL.Instance.Execute(failSql);
                    return false;
                }
                #endregion

                // A failed waybill update is only logged; the weight record is still uploaded.
                UWData.waybillNoList = new List<string>() { waybillNo };
                if (!UpDateWayBill(UWData, out UCCMsg))
                {
                    logger.Error(string.Format("剑桥平台更新运单信息失败:称重编号({0}), {1}", WeightNum, UCCMsg));
                }

                UpLoadJyptDataModel.VehicleDataBean vehicleData = new UpLoadJyptDataModel.VehicleDataBean();
                vehicleData.Entity = new UpLoadJyptDataModel.UploadWeightData();
                vehicleData.Entity.waybillNo = waybillNo;
                vehicleData.Entity.vehicleNum = WeightinfoColumn.Field<string>(Weighing.BLL.weight_informationBLL.Field.Truckno);
                vehicleData.Entity.electronicNumber = electronicNumber;
                vehicleData.Entity.sandSiteCode = sandSiteCode;
                vehicleData.Entity.stationId = stationId;
                vehicleData.Entity.stationName = stationName;
                // The weigh number is sent as the record's serialNumber.
                vehicleData.Entity.serialNumber = WeightinfoColumn.Field<string>(Weighing.BLL.weight_informationBLL.Field.Weighnum);
                vehicleData.Entity.carNumber = WeightinfoColumn.Field<string>(Weighing.BLL.weight_informationBLL.Field.Truckno);


                vehicleData.Entity.poundType = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.weight_type].ToString();

                vehicleData.Entity.consigner = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Suppliername].ToString();

                vehicleData.Entity.consignee = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Suppliername].ToString();

                vehicleData.Entity.variety = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.goodsname].ToString();

                vehicleData.Entity.specification = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Gunmodel].ToString();
                // TryParse sets interNum to 0 when parsing fails, so each weight, price and amount
                // is its value parsed under the current culture, or 0, never a value left from the
                // previous field; e.g. firstweight "12.5" gives 12.5, and an empty cell gives 0.
                interNum = default(decimal);
                decimal.TryParse(WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.firstweight].ToString(), out interNum);
                vehicleData.Entity.grossWeight = Convert.ToDecimal(interNum);
                decimal.TryParse(WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.secondweight].ToString(), out interNum);
                vehicleData.Entity.tareWeight = Convert.ToDecimal(interNum);
                decimal.TryParse(WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Netweight].ToString(), out interNum);
                vehicleData.Entity.netWeight = Convert.ToDecimal(interNum);
                decimal.TryParse(WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.weight_price].ToString(), out interNum);
                vehicleData.Entity.price = interNum;
                decimal.TryParse(WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.amount].ToString(), out interNum);
                vehicleData.Entity.money = interNum;
                vehicleData.Entity.coefficient = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.temperature].ToString();
                vehicleData.Entity.capacity = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Carriage].ToString();
                vehicleData.Entity.weighingCharges = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.charges2].ToString();
                vehicleData.Entity.grossWeighman = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Recordingoperator].ToString();
                vehicleData.Entity.tareWeighman = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.weightman].ToString();
                vehicleData.Entity.grossWeightTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Firstoperator].ToString();
                vehicleData.Entity.tareWeightTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.FirstDate].ToString();
                vehicleData.Entity.firstWeighingTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.FirstTime].ToString();
                vehicleData.Entity.secondWeighingTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Overdate].ToString();
                vehicleData.Entity.weighingTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.endtime].ToString();
                vehicleData.Entity.updateTime = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.weight_update].ToString();
                vehicleData.Entity.updateUser = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.Secondoperator].ToString();
                vehicleData.Entity.timesOfPrints = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.jian_qiao_ping_tai_ji_si].ToString();
                vehicleData.Entity.sign = "Y";
                string WeightType = WeightinfoColumn[Weighing.BLL.weight_informationBLL.Field.oneweighttype].ToString();
                // Only the exact trimmed values "自动" and "手动" set both weighing-way fields, to Y
                // or M; any other value leaves them at their defaults in the JSON.
                if (string.Compare(WeightType.Trim(), "自动") == 0)
                {
                    vehicleData.Entity.grossWeightWay = "Y";
                    vehicleData.Entity.tareWeightWay = "Y";
                }
                else if (string.Compare(WeightType.Trim(), "手动") == 0)
                {
                    vehicleData.Entity.grossWeightWay = "M";
                    vehicleData.Entity.tareWeightWay = "M";
                }

                vehicleData.Entity.grossIdStatus = "Y";
                vehicleData.Entity.tareIdStatus = "Y";


                string UrlString = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), upLoadServer_API);

                string vehicleDataJson = JsonConvert.SerializeObject(vehicleData.Entity);
                // Sent as a raw JSON string with the bearer token obtained by the earlier
                // CheckToken call.
                string retStr = Post(UrlString, GetToken(), vehicleDataJson, string.Empty, string.Empty);
                if (!string.IsNullOrEmpty(retStr))
                {
                    UpLoadJyptDataModel.ReturnMsg retMsg = JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(retStr);
                    // On code 0 the row is marked 1 with today's date and a success note; a
                    // non-zero code is only logged and leaves the row's status as it was.
                    if (retMsg.code == 0)//已成功
                    {
                        string successSql = string.Format(@"UPDATE [weight_information] 
                        SET[jian_qiao_ping_tai]=1, [jian_qiao_ping_tai_ts]='{0}:上传成功' 
                        WHERE[weighNum] = '{1}'", DateTime.Now.ToString("yyyy-MM-dd"), WeightNum.Replace("'", "''"));

                        // True only when the UPDATE reports at least one affected row; zero rows
                        // falls through to a logged error and false.
                        if (Weighing.BLL.weight_informationBLL.Instance.Execute(successSql) > 0)
                        {
                            return true;
                        }
                        logger.Error(string.Format("剑桥平台更新数据库失败1:称重编号({0})", WeightNum));
                    }
                    else
                    {
                        logger.Error(string.Format("剑桥平台更新数据库失败2:称重编号({0}), {1}", WeightNum, retMsg.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including in the upload or the status update,
                // marks the row 2.
                logger.Error(string.Format("剑桥平台更新数据库失败2:称重编号({0}), {1}", WeightNum, ex.Message));

                string failSql = string.Format(@"UPDATE [weight_information] 
                        SET[jian_qiao_ping_tai]={0}, [jian_qiao_ping_tai_ts]='{1}' 
                        WHERE[weighNum] = '{2}'", 2, DateTime.Now.ToString("yyyy-MM-dd"), WeightNum.Replace("'", "''"));
                Weighing.BLL.weight_informationBLL.Instance.Execute(failSql);
            }
            return false;
        }

        /// <summary>
        /// Base64编码
        /// </summary>
        /// <param name="value">原字符串</param>
        /// <returns>编码后的字符串</returns>
        private static string Base64Encode(string value)
        {
            // Encodes the UTF-8 bytes, e.g. "ab" gives bytes 61 62 and the text "YWI="; a null
            // value throws at GetBytes, before the try.
            string result = string.Empty;
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="value">编码后的字符串</param>
        /// <returns>原字符串</returns>
        private static string Base64Decode(string value)
        {
            string result = string.Empty;
            // FromBase64String runs before the try, so malformed input throws to the caller
            // instead of being returned unchanged.
            byte[] bytes = Convert.FromBase64String(value);
            try
            {
                result = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                result = value;
            }
            return result;
        }

        #endregion

        #endregion

        #region private void Timer_Tick(object sender, EventArgs e)
        /// <summary>
        /// 定时上传未上传成功的称重数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Upload slots fall on ticks 0, 60, 120 and so on; e.g. a tick with index 125 only
            // increments the counter.
            if (index == 36000)
            {
                index = 0;
            }
            if (index % 60 == 0)
            {
                // With checkExpireStatus false, failedCount is zeroed and a full upload pass runs
                // synchronously on the Windows Forms timer's thread, so the tick lasts as long as
                // all the uploads.
                if (checkExpireStatus == false)
                {
                    failedCount = 0;

                    UploadWeightinfomation();
                }
                if (failedCount > 10)
                {
                    failedCount = 0;
                    checkExpireStatus = false;
                }

                // Incremented in every upload slot, so right after an upload pass it reads 1.
                failedCount++;
            }
            index++;//同步执行次数 由系统自动统计

        }

        /// <summary>
        /// 上传未上传成功的数据
        /// </summary>
        private void UploadWeightinfomation()
        {
            string strSQL = string.Empty;
            // Single quotes in the station id are doubled so it stays inside the SQL literal; a
            // null id filters on an empty CompanyNo.
            string companyNo = (stationId ?? string.Empty).Replace("'", "''");

            // Each branch selects today's finished rows (weighStatu '2') for this station whose
            // upload status is below 2, newest weigh number first; the default branch uses the SQL
            // Server form.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // CONVERT style 23 gives yyyy-mm-dd, compared here with the client's current
                    // date, whereas the Oracle and MySQL forms compare against the database
                    // server's clock.
                    strSQL = $@"select weighNum,truckno,GoodsName,Suppliername,firstweight,weight_update as upDate from [weight_information] 
            where CONVERT(VARCHAR(30),[weight_update],23) = '{DateTime.Now.ToString("yyyy-MM-dd")}' and [CompanyNo] = '{companyNo}' 
            and [weighStatu] = '2' and [jian_qiao_ping_tai]<2  ORDER BY weighNum DESC";
                    break;
                case DatabaseType.Oracle:
                    strSQL = $@"SELECT weighNum,truckno,GoodsName,Suppliername,firstweight,weight_update as upDate from weight_information 
            where to_char(weight_update,'yyyy-MM-dd') = to_char(sysdate,'yyyy-MM-dd') and CompanyNo = '{companyNo}' 
            and weighStatu = '2' and jian_qiao_ping_tai<2  ORDER BY weighNum DESC";
                    break;
                case DatabaseType.MySql:
                    strSQL = $@"SELECT weighNum,truckno,GoodsName,Suppliername,firstweight,weight_update as upDate from weight_information 
            where DATE_FORMAT(weight_update,'%Y-%m-%d') = DATE_FORMAT(NOW(),'%Y-%m-%d') and CompanyNo = '{companyNo}' 
            and weighStatu = '2' and jian_qiao_ping_tai<2  ORDER BY weighNum DESC";
                    break;
                default:
                    strSQL = $@"select weighNum,truckno,GoodsName,Suppliername,firstweight,weight_update as upDate from [weight_information] 
            where CONVERT(VARCHAR(30),[weight_update],23) = '{DateTime.Now.ToString("yyyy-MM-dd")}' and [CompanyNo] = '{companyNo}' 
            and [weighStatu] = '2' and [jian_qiao_ping_tai]<2  ORDER BY weighNum DESC"; break;
            }

            #region 上传信息

            DataTable tbNoUploadList = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(strSQL);

            foreach (DataRow row in tbNoUploadList.Rows)
            {
                if (AutoJyptData)
                {
                    // Only the weigh number is passed; JyptUpLoadData(string) reloads the full row
                    // before uploading.
                    JyptUpLoadData(row[Weighing.BLL.weight_informationBLL.Field.Weighnum].ToString());
                }
            }
            #endregion
        }

        #endregion


        /// <summary>  
        /// 检验剑桥平台的Token是否过期
        /// </summary>  
        /// <returns>true 过期  false：没过期</returns> 
        private bool CheckJyptAuthorize()
        {
            // Returns true when the token should be replaced: the endpoint's data field converts
            // to true, or any exception occurs.
            bool result = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // The token goes out as the access_token query parameter, with no Authorization
                // header, since WithToken is false.
                dic["access_token"] = GetToken();
                string sql = string.Format(@"{0}/{1}", urlHead.TrimEnd('/'), queryVehicle_API);
                string res = Get(sql, dic, false, false);
                // An empty reply or a null data field counts as not expired; Convert.ToBoolean
                // accepts values such as true or the string "True".
                if (!string.IsNullOrEmpty(res) && Convert.ToBoolean(JsonConvert.DeserializeObject<UpLoadJyptDataModel.ReturnMsg>(res).data))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("检验剑桥平台Token异常:" + ex.Message);
                // Failures count as expired, so CheckToken fetches a new token whenever this check
                // cannot complete.
                result = true;
            }
            return result;
        }
    }
}

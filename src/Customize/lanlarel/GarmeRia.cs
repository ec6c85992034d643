/*
 * Uploads weighing records and a periodic heartbeat to a remote platform, and it runs as one
 * eagerly created singleton. Creating the instance starts a 300-second timer whose handler posts a
 * Base64-wrapped heartbeat through Post. ReUpload first calls ResetSystem, which can reset errored
 * records at most once every ten minutes. It then loads the newest record of this station that
 * failed with one specific error and hands that row to UpLoadData. ZhipaiAndVideo collects a
 * record's pictures and videos from date-named folders as base64 entries, and three lookup helpers
 * turn plate colour, vehicle type and plate type text into numeric platform codes.
 */
using Weighing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NPOI.XWPF.UserModel;
using System.Net;
using System.Timers;
using System.IO;
using NPOI.HPSF;
using System.Collections.Concurrent;
using System.Net.Cache;
using Weighing.Pribera;
using System.Data;
using static Weighing.Pribera.UpLoadRalvolinDataModel;

namespace Customize.lanlarel
{
    /// <summary>
    /// lanlarel
    /// </summary>
    [CustomizeKey("8024D751-EE99-4AA1-99A0-79F584F9A3F7", "dratadex")]
    public partial class GarmeRia : CustomizerBase
    {
        #region ===================================属性和变量====================================
        #region ---------------------字段-------------------------

        /// <summary>
        /// Data-access instance shared by ReUpload, which queries records, and ResetSystem, which
        /// resets errored upload states.
        /// </summary>
        private readonly Weighing.BLL.weight_informationBLL devBll = Weighing.BLL.weight_informationBLL.Instance;


        /// <summary>
        /// Starts at the time the singleton is built, so the first reset in ResetSystem can happen
        /// only after ten minutes have passed. Only a reset that actually runs updates this field.
        /// </summary>
        private DateTime lastResetTime = DateTime.Now;

        #region 配置属性

        /// <summary>
        /// Base address of the platform; OnTimedEvent appends SendHeartbeatUrl to it with no
        /// separator, so any slash between the two must already be part of one of the values.
        /// </summary>
        private string zcUrl;

        [Option("SDXHCZCURL")]
        public string ZCURL
        {
            get { return zcUrl; }
            set { zcUrl = value; }
        }

        private string zcurlFile;

        [Option("SDXHCZCURLFile")]
        public string ZCURLFile
        {
            get { return zcurlFile; }
            set { zcurlFile = value; }
        }

        private string zCStaionId;

        /// <summary>
        /// Sent in the heartbeat payload as the dataDate value.
        /// </summary>
        [Option("SDXHCZCStaionId")]
        public string ZCStaionId
        {
            get { return zCStaionId; }
            set { zCStaionId = value; }
        }

        private string zCStationSite;

        [Option("SDXHCZCStationSite")]
        public string ZCStationSite
        {
            get { return zCStationSite; }
            set { zCStationSite = value; }
        }

        private string zCLaneNum;

        [Option("SDXHCZCLaneNum")]
        public string ZCLaneNum
        {
            get { return zCLaneNum; }
            set { zCLaneNum = value; }
        }

        private string uploadUserName;

        [Option("SDXHCUploadUserName")]
        public string UploadUserName
        {
            get { return uploadUserName; }
            set { uploadUserName = value; }
        }

        private string uploadPassword;

        [Option("SDXHCUploadPassword")]
        public string UploadPassword
        {
            get { return uploadPassword; }
            set { uploadPassword = value; }
        }

        private string zCAuthorizeId;

        [Option("SDXHCZCAuthorizeId")]
        public string ZCAuthorizeId
        {
            get { return zCAuthorizeId; }
            set { zCAuthorizeId = value; }
        }

        private string zcLocalPicUrl;

        [Option("SDXHCZCLocalPicUrl")]
        public string ZCLocalPicUrl
        {
            get { return zcLocalPicUrl; }
            set { zcLocalPicUrl = value; }
        }

        //南方智城本地需要拼费称系统的前几位
        private string prfixCode;

        [Option("SDXHCPrefixCode")]
        public string PrefixCode
        {
            get { return prfixCode; }
            set { prfixCode = value; }
        }

        //南方智城密钥
        private string gDYIZC_AuthorizeId;

        /// <summary>
        /// Serialized as a JSON string and sent as the authorizeId field of every heartbeat.
        /// </summary>
        [Option("SDXHCGDYIZC_AuthorizeId")]
        public string GDYIZC_AuthorizeId
        {
            get { return gDYIZC_AuthorizeId; }
            set { gDYIZC_AuthorizeId = value; }
        }

        // 南方智城上传文件接口
        private string fileUploadUrl;

        [Option("SDXHCFileUploadUrl")]
        public string FileUploadUrl
        {
            get { return fileUploadUrl; }
            set { fileUploadUrl = value; }
        }

        // 称重传输上传接口
        private string weighingUrl;

        [Option("SDXHCWeighingUrl")]
        public string WeighingUrl
        {
            get { return weighingUrl; }
            set { weighingUrl = value; }
        }
        // 南方智城出场车辆上传接口
        private string outVehicleUrl;

        [Option("SDXHCOutVehicleUrl")]
        public string OutVehicleUrl
        {
            get { return outVehicleUrl; }

            set { outVehicleUrl = value; }
        }

        private string num_TimeOut;
        /// <summary>
        /// 单次最大尝试次数
        /// </summary>
        [Option("SDXHCNum_TimeOut")]
        public string Num_TimeOut
        {
            get { return num_TimeOut; }

            set { num_TimeOut = value; }
        }

        //心跳上传接口
        private string sendHeartbeatUrl;

        [Option("SDXHCSendHeartbeatUrl")]
        public string SendHeartbeatUrl
        {
            get { return sendHeartbeatUrl; }
            set { sendHeartbeatUrl = value; }
        }

        //安检点是否掉该机制
        private bool enableScreenSecurity;

        [Option("SDXHCEnableScreenSecurity")]
        public bool EnableScreenSecurity
        {
            get { return enableScreenSecurity; }
            set { enableScreenSecurity = value; }
        }
        #endregion

        #endregion
        #endregion

        #region -----------------------单例模式-----------------------

        /// <summary>
        /// Created eagerly during type initialization, so the private constructor, and with it the
        /// heartbeat timer, runs the first time the class is touched.
        /// </summary>
        private static GarmeRia _instance = new GarmeRia();
        public static GarmeRia Instance
        {
            get { return _instance; }
        }
        private static object _objLock = new object();
        private static int taskCount = 0;

        #endregion


        #region -------------------------构造函数-------------------------

        /// <summary>
        /// The only constructor. It is private, so _instance is the one place that builds the
        /// object.
        /// </summary>
        private GarmeRia()
        {
            //重传按钮启用
            this.ReuploadEnable = true;

            //只执行一次,创建一个心跳
            if (!_isHeartbeat)
            {
                SendXinTiao();
                _isHeartbeat = true;
            }
        }

        #endregion

        /// <summary>
        /// Text placed between the time stamp and the wildcard in the file search patterns of
        /// ZhipaiAndVideo, so a matching picture is named like {time}称重计量地磅第一次.jpg.
        /// </summary>
        protected static string _prefix = "称重计量";

        #region 文件夹类似，带时分秒
        protected string _picturePath = @"Images\";

        protected string _videoPath = @"Video\";
        #endregion
        /// <summary>
        /// 心跳
        /// </summary>
        private static bool _isHeartbeat = false;
        #region ---------------------------公共方法-------------------------

        /// <summary>
        /// 手动报数
        /// </summary>
        public override void ReUpload()
        {
            //查看系统是否挂起，有的话，十分钟后重置系统
            ResetSystem();

            // Holds everything that follows the select keyword. Only the row-limiting syntax
            // differs between databases.
            string strWhere = string.Empty; ;

            // SQL Server puts "top 1" before the columns and MySQL adds "limit 1" at the end; both
            // keep just the newest row by ID. Any other database type falls back to the SQL Server
            // form.
            switch (DatabaseHelper.DbType)
            {
                // err_msg must equal exactly the station name followed by the fixed message, so a
                // record that failed for any other reason is never picked here. Single quotes in
                // the station name are doubled so the literal stays intact.
                case DatabaseType.SqlServer: strWhere = "top 1 * from weight_information where KDUploadState=-2 and stationid=" + Options.stationid + $" and err_msg ='{Options.StationName?.Replace("'", "''")}上传异常: 出场称重的priceWg countWg cost 三个参数需要大于0'  order by ID desc"; break;

                case DatabaseType.MySql: strWhere = "* from weight_information where KDUploadState=-2 and stationid=" + Options.stationid + $" and err_msg ='{Options.StationName?.Replace("'", "''")}上传异常: 出场称重的priceWg countWg cost 三个参数需要大于0' order by ID desc limit 1"; break;
                default:
                    strWhere = "top 1 * from weight_information where KDUploadState=-2 and stationid=" + Options.stationid + $" and err_msg ='{Options.StationName?.Replace("'", "''")}上传异常: 出场称重的priceWg countWg cost 三个参数需要大于0'  order by ID desc"; break;

            }

            DataTable dt = devBll.GetDataTable(strWhere);
            // A null table or an empty result is logged together with the query text, and nothing
            // is uploaded.
            if (dt == null || dt.Rows.Count <= 0)
            {
                LogHelper.CustomizeError("暂无记录=>" + strWhere);
                return;
            }

            try
            {
                // Each call re-sends only one row. Any exception from UpLoadData is logged and is
                // not rethrown to the caller.
                UpLoadData(dt.Rows[0]);

            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error(string.Format("上传异常,上传数据为:{0}->{1}", dt.Rows[0], ex.Message));
            }


        }

        /// <summary>
        /// 定期重置系统状态
        /// </summary>
        private void ResetSystem()
        {
            // Throttles the reset to one run every ten minutes. For example, if the last reset was
            // at 9:00, a call at 9:05 does nothing, while a call at 9:11 resets the records, logs
            // how many were restored and moves the mark to 9:11.
            if (DateTime.Now > lastResetTime.AddMinutes(10))
            {
                int count = devBll.ResetErrorKdUploadState();
                LogHelper.Trace(string.Format("恢复系统错误上传完成！恢复条数：{0}", count));
                lastResetTime = DateTime.Now;
            }
        }

        #endregion

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendXinTiao()
        {
            // 创建定时器
            System.Timers.Timer myTimer = new System.Timers.Timer();
            // 创建定时器事件的命名事件
            myTimer.Elapsed += OnTimedEvent;

            // 设置定时器时间为300秒
            myTimer.Interval = 300000;

            // 反复触发
            myTimer.AutoReset = true;
            // 启动定时器
            myTimer.Enabled = true;

        }

        /// <summary>
        /// 获取平安云需要的车牌颜色
        /// </summary>
        /// <param name="strColor"></param>
        /// <returns></returns>
        public string GetVehicleColor(string strColor)
        {
            // Strips "牌" first, so "黄牌" becomes "黄" and maps to "1". A null argument throws here.
            // Any colour not in the table gets "4", the same code as 蓝 and 无.
            strColor = strColor.Replace("牌", string.Empty);
            string vehicleColor = "4";
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
               {"蓝","4" },
{"白","0" },
{"黄","1" },
{"侹","2" },
{"绿","5" },
{"绿白","6" },
{"蓝黄","7" },
{"蓝白","8" },
{"黑" ,"9" },
{"无","4" }
            };
            // Only an exact key match after the strip counts; for example "绿白牌" becomes "绿白" and
            // gives "6".
            if (dic.ContainsKey(strColor))
            {
                vehicleColor = dic[strColor];
            }
            return vehicleColor;
        }

        /// <summary>
        /// 获取平台需要的运输工具类型
        /// </summary>
        /// <param name="vehicleType"></param>
        /// <returns></returns>
        public string GetVehicleType(string vehicleType)
        {
            //未知
            string strType = "99";
            // Exact-name lookup that falls back to "99". For example "小型半挂牵引车" gives "03", and the
            // key "98" also gives "99". A null name makes ContainsKey throw ArgumentNullException.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
              {"大型货车","01" },
              {"大型半挂牵引车","01" },
              {"中型货车","02" },
              {"小型货车","03" },
              {"小型半挂牵引车","03" },
              {"重型非载货","04" },
              {"小型非载货","05" },
              {"摩托车","11" },
              {"拖拉机","12" },
              {"三轮汽车","13" },
              {"低速汽车","20" },
              {"大型牵引挂","21" },
              {"中型牵引挂","22" },
              {"小型牵引挂","23" },
              {"98","99"},
            };

            if (dic.ContainsKey(vehicleType))
            {
                strType = dic[vehicleType];
            }


            return strType;
        }
        /// <summary>
        /// 平安云转换车牌类型
        /// </summary>
        /// <param name="plateType"></param>
        /// <returns></returns>
        public int GetPlateType(string plateType)
        {
            // Returns 99 when the full plate-type name is not in the table. For example "挂车号牌"
            // gives 15, and a null name throws from ContainsKey.
            int type = 99;
            Dictionary<string, int> dic = new Dictionary<string, int>
            {
{"大型汽车号牌",1 },
{"小型汽车号牌",2 },
{"使馆汽车号牌",3 },
{"领馆汽车号牌",4 },
{"境外汽车号牌",5 },
{"外籍汽车号牌",6 },
{"两、三轮摩托车号牌",7 },
{"轻便摩托车号牌",8 },
{"使馆摩托车号牌",9 },
{"领馆摩托车号牌",10 },
{"境外摩托车号牌",11 },
{"外籍摩托车号牌",12 },
{"农用运输车号牌",13 },
{"拖拉机号牌",14 },
{"挂车号牌",15 },
{"教练汽车号牌",16 },
{"教练摩托车号牌",17 },
{"试验汽车号牌",18 },
{"临时人境汽车号牌",19 },
{"临时人境摩托车号牌",20 },
{"临时行驶车号牌",21 },

            };
            if (dic.ContainsKey(plateType))
            {
                type = dic[plateType];
            }


            return type;
        }

        /// <summary>
        /// POST方式请求网页返回Json字符串
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="token">授权</param>
        /// <param name="dic">参数内容</param>
        /// <param name="WithJson">采用Json类型请求</param>
        /// <returns></returns>
        public string Post(string url, string token, Dictionary<string, object> dic, bool WithJson, bool jsonList)
        {
            StringBuilder builder = new StringBuilder();
            //生成带Json头的请求
            string jsonParam = null;
            try
            {
                //开启SSL
                if (url?.ToLower().StartsWith("https") == true)
                {
                    // ServicePointManager is process-wide, so this setting also applies to every
                    // later request in the process, not only this one.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                }

                // A null or malformed URL throws here; the general catch below logs it and Post
                // returns an empty string.
                var request = (HttpWebRequest)WebRequest.Create(url);

                if (!string.IsNullOrEmpty(token))
                {
                    // The token is sent verbatim, so any scheme word such as Bearer must already
                    // be part of it.
                    request.Headers.Add("Authorization", token);
                }

                //记载传输方式
                request.Method = "POST";
                if (WithJson)
                {
                    request.ContentType = "application/json";
                }
                else
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                }

                builder.Length = 0;

                //负载为Json
                if (dic != null)
                {
                    int nIndex = 0;
                    // The body is assembled by hand in dictionary enumeration order, with no
                    // serializer involved.
                    foreach (var item in dic)
                    {
                        //如果是带头字段为Json
                        if (WithJson)
                        {
                            if (nIndex > 0)
                            {
                                builder.Append(',');
                            }
                            // Neither keys nor values are escaped. Key "a" with value "\"x\""
                            // produces "a":"x", and the value 5 produces "a":5, so a string value
                            // must already carry its quotes.
                            builder.AppendFormat("\"{0}\":{1}", item.Key, item.Value);
                        }
                        //否则为表单字段
                        else
                        {
                            if (nIndex > 0)
                            {
                                builder.Append('&');
                            }
                            // Form fields are written as key=value joined by '&', with no URL
                            // encoding of either part.
                            builder.AppendFormat("{0}={1}", item.Key, item.Value);
                        }
                        nIndex++;
                    }
                }

                byte[] data;
                if (WithJson)
                {
                    // A null or empty dictionary leaves the builder empty, and the request is sent
                    // with a zero-length body.
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        jsonParam = "{" + builder.ToString() + "}";

                        if (jsonList)
                        {
                            // jsonList wraps the same member text in square brackets instead of
                            // braces.
                            jsonParam = "[" + builder.ToString() + "]";
                        }
                    }
                    else
                    {
                        jsonParam = string.Empty;
                    }

                    data = Encoding.UTF8.GetBytes(jsonParam);
                }
                else
                {
                    // In form mode the body is not kept in jsonParam, so error logs for form
                    // requests show only the URL.
                    jsonParam = string.Empty;
                    data = Encoding.UTF8.GetBytes(builder.ToString());
                }
                //设置表单类型
                request.ContentLength = data.Length;

                //发送请求
                using (Stream stream = request.GetRequestStream())
                {
                    // The Content-Length set just above has to equal this byte count, or the
                    // request fails.
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                string result = string.Empty;

                //获取后台反馈
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream responseStream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader responseReader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            // The response is always decoded as UTF-8, whatever charset the server
                            // declares.
                            result = responseReader.ReadToEnd();
                        }
                    }
                }
                // Callers treat this raw text as the reply; an empty string means the request
                // failed.
                return result;
            }
            catch (WebException ex)
            {
                // HttpWebRequest also raises WebException for non-success HTTP status codes, so
                // rejected calls end up here with the URL and JSON body logged.
                LogHelper.Error($"主机请求webAPI发生异常：{ex.Message}" + Environment.NewLine + url + Environment.NewLine + jsonParam);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"主机发送网络请求出现未知异常：{ex.Message}" + Environment.NewLine + url + Environment.NewLine + jsonParam);
            }
            // Both failure paths fall through to this empty return, and no exception reaches the
            // caller.
            return string.Empty;
        }
        /// <summary>
        /// Runs on a thread-pool thread every 300 seconds, for as long as the process lives. Every
        /// exception is caught below, so a failed beat only writes a log entry.
        /// </summary>
        private void OnTimedEvent(object sender, ElapsedEventArgs e)
        {
            try
            {
                var ZCSendHeartbeatUrl = ZCURL + SendHeartbeatUrl;//地磅心跳           

                // The parameter object is serialised with JsonConvert, then Base64-encoded and
                // sent as sendParam together with authorizeId, each as a JSON string (Post writes
                // the values as they are).
                string sendHeartParam =
                      JsonConvert.SerializeObject(new Dictionary<string, object>
                      {
                                 {"dataDate",ZCStaionId},
                                {"dataTime", DateTime.Now.ToString("yyyyMMdd HH:mm:ss")}
                      });
                // The inner parameters are serialized, then Base64-encoded, then serialized once
                // more as a JSON string so that Post's verbatim formatting yields a quoted value.
                var formdic = new Dictionary<string, object>
                {
                    {"authorizeId", JsonConvert.SerializeObject(GDYIZC_AuthorizeId)},
                    {"sendParam", JsonConvert.SerializeObject(encryptBase64(sendHeartParam))}
                };

                // Sent as a JSON object rather than a list.
                string strMsg = Post(ZCSendHeartbeatUrl, string.Empty, formdic, true, false);
                LogHelper.Customize("心跳上报结果:" + strMsg + ",接口：" + ZCSendHeartbeatUrl);
                if (string.IsNullOrEmpty(strMsg))
                {
                    LogHelper.CustomizeError("心跳上报\"SendHeartbeatNanfangzhicheng\"文件返回为null" );
                    return;
                }
                // A code of 0 counts as success. A body of the literal text null deserializes to
                // null, so reading code then throws and the catch below logs it.
                var msg = JsonConvert.DeserializeObject<ReturnMsg>(strMsg);
                if (msg.code != 0)
                {
                    LogHelper.CustomizeError(
                        $"心跳上报状态错误,错误信息:{msg.code}:{msg.msg}");
                }


            }
            catch (Exception ex)
            {
                LogHelper.CustomizeError("心跳上报出现异常:" + ex.Message);

            }


        }

        /// <summary>
        /// 制作图片base64 视频base64
        /// </summary>
        /// <param name="time">图片及视频时间标识</param>
        /// <param name="ImageArray">图片文件列表</param>
        /// <param name="VideoArray">视频文件列表</param>
        /// <returns></returns>
        private bool ZhipaiAndVideo(string time, string picPath, string videoPath, string prefix, ref List<ImageArray> ImageArray, ref List<VideoArray> VideoArray)
        {
            // time must start with eight yyyyMMdd digits; a value of that form gives the folder
            // picPath\yyyy\yyyyMM\yyyyMMdd\. A shorter value makes Substring throw, and the catch
            // below logs it.
            if (string.IsNullOrEmpty(time))
            {
                return false;
            }
            try
            {
                //照片路径获取
                var fileFolder = picPath + time.Substring(0, 4) + @"\" + time.Substring(0, 6) + @"\" + time.Substring(0, 8) + @"\";

                // A missing picture folder, no matching pictures, a missing video folder or no
                // matching videos each return false, so a record needs both media kinds.
                if (!Directory.Exists(fileFolder))
                {

                    LogHelper.Error("制作图片:未找到目录" + fileFolder);
                    return false;
                }

                // Only the top level of the day folder is searched, for files named with the exact
                // time stamp, then _prefix, then any suffix ending in .jpg.
                var files1 = FileHelper.GetFiles(fileFolder, time + _prefix + "*.jpg", SearchOption.TopDirectoryOnly);

                LogHelper.Trace($"根目录:{fileFolder},前缀: {time},找到文件数量:{files1.Length}");

                if (files1 == null || files1.Length < 1)
                {
                    //如果没有则直接返回上传失败五个参数需要大于0
                    return false;
                }

                foreach (var path in files1)
                {
                    var picName = Path.GetFileNameWithoutExtension(path);
                    //读取图片文件
                    var buffer = StaticClass.FileToByte(path);
                    //base64字符串
                    if (buffer == null)
                    {
                        // One unreadable file aborts with false. Entries already added stay in the
                        // caller's lists, because the lists are changed in place.
                        return false;
                    }

                    string imageFeature = "01";
                    // The first matching branch wins, and a name that matches none keeps "01". For
                    // example, a name containing both 地磅第一次 and 秒拍 gets "01", not "07".
                    if (picName.Contains("地磅第一次"))
                    {
                        imageFeature = "01";
                    }
                    else if (picName.Contains("地磅") && picName.Contains("秒拍"))
                    {
                        imageFeature = "07";
                    }
                    else if (picName.Contains("安检摄像头"))
                    {
                        imageFeature = "05";
                    }
                    else if (picName.Contains("抓拍机第一次") || picName.Contains("抓拍道闸") || picName.Contains("抓拍摄像头"))
                    {
                        imageFeature = "06";
                    }
                    else if (picName.Contains("称重机第一次"))
                    {
                        imageFeature = "02";
                    }
                    else if (picName.Contains("称重道闸"))
                    {
                        imageFeature = "08";
                    }

                    // Each stored .jpg is expected to hold GZip-compressed text. The decompressed
                    // UTF-8 text is used unchanged as the image's base64.
                    var decom = Weighing.GZipUtils.Decompress(buffer);
                    var strbase64 = Encoding.UTF8.GetString(decom);
                    // The image name is rebuilt from the name without its extension plus ".jpg",
                    // whereas videos keep their file name as found.
                    ImageArray.Add(
                        new ImageArray()
                        {
                            imageName = picName + ".jpg",
                            imageFeature = imageFeature,
                            imageBase64 = strbase64
                        });
                }

                //视频路径获取
                //视频路径获取
                var fileFolderVideo = videoPath + time.Substring(0, 4) + @"\" + time.Substring(0, 6) + @"\" + time.Substring(0, 8) + @"\";
                if (!Directory.Exists(fileFolderVideo))
                {
                    return false;
                }
                // Videos use the same time stamp and prefix, but with the .dav extension.
                var files2 = FileHelper.GetFiles(fileFolderVideo, time + _prefix + "*.dav", SearchOption.TopDirectoryOnly);
                if (files2 == null || files2.Length < 1)
                {
                    return false;
                }
                foreach (var path in files2)
                {
                    var name = Path.GetFileName(path);

                    //base64字符串
                    var buffer = StaticClass.FileToByte(path);

                    if (buffer == null)
                    {
                        return false;
                    }
                    // Unlike the pictures, video files are read as raw bytes and base64-encoded
                    // here.
                    var strBase64 = Convert.ToBase64String(buffer).ToString();
                    VideoArray.Add(
                        new VideoArray()
                        {
                            videoName = name,
                            videoBase64 = strBase64
                        });
                }
            }
            catch (Exception ex)
            {
                LogHelper.CustomizeError("制作图片出错" + ex.Message);

            }

            // Reached after both lists have been filled.
            return true;
        }

        private string GetTimeStamp()
        {
            // Current UTC time as whole Unix seconds, written as a decimal string.
            return Convert.ToInt64((new DateTimeOffset(DateTime.UtcNow)).ToUnixTimeSeconds()).ToString();
        }
        /// <summary>
        /// base64编码
        /// </summary>
        /// <returns></returns>
        private string encryptBase64(string json)
        {
            // Only Base64-encodes the UTF-8 bytes, with no key involved; "{}" becomes "e30=". A
            // null argument throws before the try. If the conversion fails, the input is returned
            // unchanged.
            byte[] bytes = Encoding.UTF8.GetBytes(json);

            try
            {
                json = Convert.ToBase64String(bytes);
            }
            catch { }

            return json;
        }
    }
}

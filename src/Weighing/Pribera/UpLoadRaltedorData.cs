/*
 * Uploads weighing records from the Weight_Information table to a remote HTTP service and writes
 * the outcome back to that table. A batch pass selects rows whose Task value is below a configured
 * threshold and passes each Sn to the single-record upload. That upload reloads the row, maps it
 * into a VehicleDataBean, serializes it as JSON and posts it with a cached token. The token and
 * its expiry come from a token endpoint and are fetched again when missing or expired. A timer
 * handler counts ticks and runs the batch pass on every 60th tick.
 */
#pragma warning disable
namespace Weighing.Pribera
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.Http;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Weighing.BLL;
    using NLog;
    using Newtonsoft.Json;
    using System.Linq;
    using ArxOne.MrAdvice.Advice;
    using System.Linq.Expressions;
    
    [Aop]
    public class UpLoadRaltedorData : PostBase
    {
       
        /// <summary>
        /// Connection settings. VhclSite is the base address, TokenName and PipelineName are path
        /// segments appended to it, and TaskFailNum is parsed into the Task threshold used by the
        /// batch query.
        /// </summary>
        private string RaltedorVhclSite;
        private string RaltedorCarrierName;
        private string RaltedorPipelineName;
        private string RaltedorTokenName;
        private string RaltedorTaskFailNum;
        private string RaltedorRemark;
        private string RaltedorPassword;
        private string RaltedorUsername;
       
        private bool RaltedorIsEnabled = false;
        private string Token;
        private string tBeginTime;
        private string tEndTime;
        private string organizationCode;
        private string organizationName;
        private bool isLogined = false;//是否漯河通网登陆过
        /// <summary>
        /// Tick-based counter used by tTimingCheck alongside isLogined.
        /// </summary>
        private int num = 0;//计算漯河通网是否需要自动登录
        private string token;//漯河通网文本

        private Logger logger;
        private int counter=0;//纪录10秒一次的计数
       
        private System.Windows.Forms.Timer RaltedorTimer;
        /// <summary>
        /// Backing fields for the tToken and tExpiresTime properties below. The expiry starts at
        /// DateTime.MinValue, so it counts as expired until a token response sets it.
        /// </summary>
        private string AutoToken;
        private DateTime AutoExpiresTime;

        public UpLoadRaltedorData()
        {
            logger = LogManager.GetLogger("Raltedor.txt");
        }
      
        #region 漯河通网
        private string tToken
        {
            get { return AutoToken; }
            set { AutoToken = value; }
        }

        private DateTime tExpiresTime
        {
            get { return AutoExpiresTime; }
            set { AutoExpiresTime = value; }
        }
       
        /// <summary>
        /// 开启上传
        /// </summary>
        public void RaltedorStart()
        {
            // RaltedorTimer is a Windows Forms timer, so its Tick handlers run on the UI thread
            // that owns it.
            RaltedorTimer.Enabled = true;
        }

        /// <summary>
        /// 关闭上传
        /// </summary>
        public void RaltedorStop()
        {
            RaltedorTimer.Enabled = false;
        }

        /// <summary>
        /// 漯河通网无需注册登陆，仅检查网络
        /// </summary>
        /// <returns>始终返回false</returns>
        public bool RaltedorLoginRegisterEx()
        {
            // The result of the network check is discarded and the method returns false whatever
            // it reports.
            IsConnectedToInternet();
            return false;
        }

        /// <summary>
        /// token过期时，更新token
        /// </summary>
        private void TokenUpdate()
        {
            // Clearing the token first means a failed request leaves tToken empty. The next upload
            // then takes its empty-token branch and requests a token again.
            this.tToken = string.Empty;

            Dictionary<string, object> heardParems = new Dictionary<string, object>();
            heardParems.Add("username", this.RaltedorUsername);
            heardParems.Add("password", this.RaltedorPassword);
            // TrimEnd stops a trailing slash on the site from doubling. For example, a site of
            // "base/" with a token name of "token" gives "base/token".
            string url = string.Format("{0}/{1}", RaltedorVhclSite.TrimEnd('/'), RaltedorTokenName);
            // The credentials go to the token endpoint as a name/value dictionary passed to the
            // inherited Post helper, with no bearer token.
            string returnstr = Post(url, null, heardParems, true, false);
            // An empty response is not logged, and the token stays empty.
            if (!string.IsNullOrEmpty(returnstr))
            {
                UpLoadRaltedorDataModel.ReturnMsg data = JsonConvert.DeserializeObject<UpLoadRaltedorDataModel.ReturnMsg>(returnstr);
                // Code 0 is the service's success value. Only then are the token and its expiry
                // stored, and any other code logs the returned Message.
                if (data.Code == 0)
                {
                    this.tToken = data.Token;
                    this.tExpiresTime = data.ExpiresTime;
                    return;
                }
                logger.Error(string.Format("漯河交竹网登陆失败，{0}", data.Message));
            }
        }

        /// <summary>
        /// 定期进行检查是否需要自动更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tTimingCheck(object sender, EventArgs e)
        {
            // Resetting at 36000 keeps the counter bounded. Because 36000 is a multiple of 60, the
            // reset tick still passes the modulo test below, so the cadence does not drift. For
            // example, counter 36000 becomes 0, the branch runs, and counter moves to 1.
            if (counter == 36000)//60*60*10过10个小重置，防止溢出
            {
                counter = 0;
            }
            // The original comment assumes a 1-second tick, so this branch runs every 60 ticks. No
            // interval is set in this class, so the real period depends on how RaltedorTimer is
            // configured elsewhere.
            if ((counter % 60) == 0) //1秒一次，60秒检测一次
            {
                if (!isLogined)//未登陆时进行数据补传
                {
                    num = 0;//重置计数器
                    RaltedorUploadData();
                }

                // num is incremented once per 60-tick cycle. Once it passes 10, num and the
                // isLogined flag are reset.
                if (num > 10)
                {
                    num = 0;
                    isLogined = false;
                }
                ++num;

            }
            ++counter;
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <returns>返回true为成功，false为不成功</returns>
        public bool RaltedorUpLoadData(string SN)
        {
            RaltedorLoginRegisterEx();//再次检察是否可以登陆
            // A missing token is only logged here; the upload still goes ahead.
            // RaltedorUpLoadData(DataRow) gets its own token through tToken.
            if (string.IsNullOrEmpty(token))
            {
                logger.Error("漯河交竹网登陆暂未成功，暂停自动上传，等到连接上网络会自动连接远端！");
            }
            // The row is reloaded by Sn here. Data read in the batch pass is therefore not reused,
            // and the upload sees the row's current values.
            DataRow dr=GetACVS(SN);
            if (dr != null)
            {
                return RaltedorUpLoadData(dr);
            }
            return false;
        }

        /// <summary>
        /// 将Base64编码的字符串解码为中文
        /// </summary>
        /// <param name="unicodeStr"></param>
        /// <returns></returns>
        private static string DecodeUnicode(string unicodeStr)
        {
            // Base64-decodes the input and reads the bytes as UTF-8. If the input is not valid
            // Base64, Convert throws a FormatException and the input is returned unchanged.
            string result = string.Empty; 
             {
                try
                {
                    byte[] encodedBytes =  Convert.FromBase64String(unicodeStr);
                    result = Encoding.UTF8.GetString(encodedBytes);
                }
                catch
                {
                    result = unicodeStr;
                }
            }

            return result;
        }

        /// <summary>
        /// 将字符串编码为Base64
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string EncodeUnicode(string str)
        {
            string result = string.Empty;
           {
                // GetBytes runs outside the try, so a null argument throws from here instead of
                // falling back to the input.
                byte[] encodedBytes = Encoding.UTF8.GetBytes(str);
                try
                {
                    result = Convert.ToBase64String(encodedBytes);
                }
                catch
                {
                    result = str;
                }
            }

            return result;
        }

        /// <summary>
        /// 检查是否连接网络
        /// </summary>
        private bool IsConnectedToInternet()
        {
           
           
            // Returns true unconditionally.
            return true;
        }

        /// <summary>
        /// 获取数据库中需要上报的数据
        /// </summary>
        /// <returns></returns>
        private DataRow GetACVS(string SN)
        {
            DataTable dr = weight_informationBLL.Instance.GetWeightInfo(SN);
            // When several rows share the Sn, only the first one the query returns is used. No
            // rows gives null, which the caller treats as a failed upload.
            if (dr.Rows.Count > 0)
            {
                return dr.Rows[0];
            }
            return null;
        }


        /// <summary>
        /// 上报数据，上传接口参数中包含ACVS重量
        /// </summary>
        /// <param name="dr"></param>
        public bool RaltedorUpLoadData(DataRow dr)
        {
            UpLoadRaltedorDataModel.VehicleDataBean saveItem = null;
            string SN = string.Empty;
            StringBuilder resolveActionlogStr;
            try
            {
                if (!IsConnectedToInternet()) return false;
                
                // Reading Sn first lets the catch block below mark the right row if any later step
                // throws.
                SN = dr["Sn"].ToString();
                Dictionary<string, object> heardParems = new Dictionary<string, object>();
                heardParems["Sn"] = SN;

                saveItem = new UpLoadRaltedorDataModel.VehicleDataBean();
                saveItem.Entity = new UpLoadRaltedorDataModel.VehicleData();
                // The Rule field carries the record's Sn.
                saveItem.Entity.Rule = dr.Field<string>("Sn");
                saveItem.Entity.Plate = dr.Field<string>("VehCode");
                saveItem.Entity.Goods = dr["GoodsType"].ToString();
                saveItem.Entity.Site = dr["SrcAddress"].ToString();
                saveItem.Entity.Reunit = dr["ReceiveCom"].ToString();
                // Rows whose ResolveAction contains "发货" are sent with weighing type "06", and all
                // others with "07". For example, an empty ResolveAction gives "07".
                var type = dr["ResolveAction"].ToString();
                if (type!=null && type.Contains("发货"))
                {
                    saveItem.Entity.Wttype = "06";
                }
                else
                {
                    saveItem.Entity.Wttype = "07";
                }

                // Field<decimal> throws on a DBNull value. A missing weight therefore ends in the
                // catch block, which marks the row as failed.
                var Gross = dr.Field<decimal>("Gross");  //第一次称重值
                var Tare = dr.Field<decimal>("Tare");   //第二次称重值
                var Suttle = dr.Field<decimal>("Suttle"); //净
                // If any of the three weights is zero or negative, the weights and times are left
                // at their defaults (0 and null) and the record is still posted. For example,
                // Gross 30.5, Tare 12 and Suttle 18.5 give wt1 30.5, wt2 12 and Net 18.5.
                if (Gross > 0 && Tare > 0 && Suttle > 0)
                {
                    var gwtime = dr["Gtime"].ToString();
                    var tatime = dr["Ttime"].ToString();
                    // Each weight goes with its own time: wt1 is Gross with Gtime, wt2 is Tare
                    // with Ttime.
                    saveItem.Entity.wt1time = gwtime;//第一次称重时间
                    saveItem.Entity.wt2time = tatime;  //地二次称重时间
                    saveItem.Entity.wt1 = Convert.ToDouble(Gross);//第一次称重值
                    saveItem.Entity.wt2 = Convert.ToDouble(Tare);//第二次称重值
                    saveItem.Entity.Net = Convert.ToDouble(Suttle);//净重
                }
                saveItem.Entity.Operator = dr["Operator"].ToString();//操作人

                // Built the same way as the token address, with PipelineName as the path segment.
                string url = string.Format("{0}/{1}", RaltedorVhclSite.TrimEnd('/'), RaltedorPipelineName);
                // The payload serializes with Newtonsoft's default naming, so it is an object with
                // an Entity property holding the VehicleData fields under their C# names.
                string jsonString = JsonConvert.SerializeObject(saveItem);

                if (string.IsNullOrEmpty(this.tToken))
                {
                    // When no token is cached, one is requested, and the record is abandoned
                    // without a status update if that fails.
                    TokenUpdate();
                    if (string.IsNullOrEmpty(this.tToken))
                    {
                        logger.Trace(string.Format("漯河交竹网登陆失败，{0}", string.Empty));
                        return false;
                    }
                }
                //判断时效性，过期重新更新token
                DateTime dtime = DateTime.Now;
                // A token fetched just above also sets its expiry, so this refresh normally fires
                // only for a token cached from an earlier call. Comparison is against local time.
                if (tExpiresTime < dtime)
                {
                    TokenUpdate();//过期则进行更新token
                }
                // The token, the JSON body and the credentials all go to the inherited Post
                // helper. If the expiry refresh above failed, tToken is empty at this point.
                var resolveStr = Post(url, this.tToken, jsonString, RaltedorUsername, RaltedorPassword);

                // An empty response returns false with no log entry and no status change. The row
                // keeps its Task value and can be selected again.
                if (!string.IsNullOrEmpty(resolveStr))
                {
                    UpLoadRaltedorDataModel.ReturnMsg resolveActionlog = JsonConvert.DeserializeObject<UpLoadRaltedorDataModel.ReturnMsg>(resolveStr);
                    if (resolveActionlog.Code == 0)
                    {
                        //1.上传成功状态更改
                        resolveActionlogStr = new StringBuilder();
                        // Success sets Task to the current timestamp string and Task1 to '1'.
                        // RaltedorUploadData later selects rows with "Task < failNum", so what this
                        // value does to re-selection depends on how the database compares it.
                        // Single quotes in SN are doubled because the statement is built by string
                        // formatting.
                        resolveActionlogStr.AppendFormat(
                            "update Weight_Information set Task= '{0}' , Task1 ='1' , IsUpload='7' where Sn='{1}' ",
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            SN.Replace("'", "''")
                            );
                        // Success is reported only if the status update changes at least one row.
                        // A successful post whose update matches no row logs an error and returns
                        // false.
                        if (weight_informationBLL.Instance.Execute(resolveActionlogStr.ToString()) > 0)
                        {
                            return true;
                        }
                        logger.Error(string.Format("更新称重数据状态失败，车牌号：{0}", SN));
                    }
                    else
                    {
                        // A non-zero Code is logged with the service message and leaves the row
                        // unchanged.
                        logger.Error(string.Format("上传漯河通网称重数据失败，{0}", resolveActionlog.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("上传漯河通网称重数据失败，{0}", ex.Message));
                StringBuilder logstr = new StringBuilder();
                //3.上传失败状态更改
                logstr.AppendFormat(
                    "update Weight_Information set Task='{1}',Task1 ='2' where Sn='{2}'",
                    2,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    SN.Replace("'", "''")
                    );
                // The row count of this update is not checked. If the exception came before SN was
                // read, SN is empty and the WHERE clause matches Sn = ''.
                weight_informationBLL.Instance.Execute(logstr.ToString());
            }

            return false;
        }

        /// <summary>
        /// 单次上报数据，后台线程中执行
        /// </summary>
        private void UpLoadSingle()
        {
            // A background thread does not keep the process alive at exit, so an upload still
            // running at shutdown is abandoned.
            new Thread(RaltedorUploadThread) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 后台线程上传数据
        /// </summary>
        private void RaltedorUploadThread()
        {
            RaltedorUploadData();
        }

        /// <summary>
        /// uoload数据，上传上次的数据
        /// </summary>
        private void RaltedorUploadData()
        {
            string sql = string.Empty;
            int failNum;
            // If RaltedorTaskFailNum is empty or not a number, failNum stays 0, and the query becomes
            // "Task < 0".
            int.TryParse(this.RaltedorTaskFailNum, out failNum);

            // Each database type gets its own seconds-since-Ttime expression. SQL Server and the
            // default case compare against the client's clock passed as a literal, while MySQL and
            // Oracle use the server clock. Oracle's date difference is in days, so it is scaled by
            // 24*3600; for example, 0.5 days becomes 43200.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // Rows are ordered by Ttime descending, so the most recently weighed records
                    // are uploaded first.
                    sql = "select DATEDIFF(SS,Ttime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') AS Intervals,Sn,Task from Weight_Information where Task < " + failNum + " order by Ttime DESC;";
                    break;
                case DatabaseType.MySql:
                    sql = "select TIMESTAMPDIFF(SECOND,Ttime,NOW()) AS Intervals,Sn,Task from Weight_Information where Task < " + failNum + " order by Ttime DESC;";
                    break;
                case DatabaseType.Oracle:
                    sql = "select (SYSDATE-Ttime)*24*3600 AS Intervals,Sn,Task from Weight_Information where Task < " + failNum + " order by Ttime DESC;";
                    break;
                default:
                    sql = "select DATEDIFF(SS,Ttime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') AS Intervals,Sn,Task from Weight_Information where Task < " + failNum + " order by Ttime DESC;";
                    break;
            }

            // Each selected Sn goes through the single-record upload, which runs the token, post
            // and status-update steps for it.
            DataTable dr = weight_informationBLL.Instance.GetDataTable(sql);
            foreach (DataRow item in dr.Rows)
            {
                // RaltedorIsEnabled is checked for each row, so clearing it stops the loop partway.
                // With it false, the rows are queried but none are sent.
                if (RaltedorIsEnabled)
                {
                    RaltedorUpLoadData(item["Sn"].ToString());
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Data shapes for the service: ReturnMsg is read from both the token and the upload responses,
    /// and VehicleDataBean wraps the record that is posted.
    /// </summary>
    public class UpLoadRaltedorDataModel
    {
        public class ReturnMsg
        {
            public int Code { set; get; }
            public string Message { set; get; }
            public string Token { set; get; }
            /// <summary>
            /// Deserialized from the token response and compared with DateTime.Now to decide when
            /// to request a new token.
            /// </summary>
            public DateTime ExpiresTime { set; get; }

        }

        public class VehicleData
        {
            public string Rule { set; get; }
            /// <summary>
            /// 车牌号
            /// </summary>
            public string Plate { set; get; }
            /// <summary>
            /// 物料
            /// </summary>
            public string Goods { set; get; }
            /// <summary>
            /// 货源地
            /// </summary>
            public string Site { set; get; }
            /// <summary>
            /// 收货单位
            /// </summary>
            public string Reunit { set; get; }
            /// <summary>
            /// 过磅类型
            /// </summary>
            public string Wttype { set; get; }
            /// <summary>
            /// 第一次称重的重量
            /// </summary>
            public double wt1 { set; get; }
            /// <summary>
            /// 第一次称重的时间
            /// </summary>
            public string wt1time { set; get; }
            /// <summary>
            /// 第二次称重的重量
            /// </summary>
            public double wt2 { set; get; }
            /// <summary>
            /// 第二次称重的时间
            /// </summary>
            public string wt2time { set; get; }
            /// <summary>
            /// 净重
            /// </summary>
            public double Net { set; get; }
            /// <summary>
            /// 操作员
            /// </summary>
            public string Operator { set; get; }
        }

        public class VehicleDataBean
        {
            /// <summary>
            /// Serialized under the property name Entity, so the record appears nested one level
            /// deep in the posted JSON.
            /// </summary>
            public VehicleData Entity { set; get; }
        }
    }
}

/*
 * Sends weighing records from the weight_information table to a remote weighing-centre service and
 * marks each accepted record so it is not sent again. An upload starts in one of two ways: a
 * caller passes a weighing number to NorlelixUpLoadData, or a one-second Windows Forms timer runs
 * a resend pass once a minute over rows whose status is not 'Norlelix'. Each record goes through
 * the inherited Post as form fields built from the row's columns plus the app key. The target
 * address comes from a server-address template, host and port held in fields. The reply is parsed
 * as JSON into ReturnMsg: an accepted code updates the row's status, an exception gives the row an
 * error status, and any other outcome leaves the row unchanged.
 */
using ArxOne.MrAdvice.Annotation;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Weighing.BLL;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadNorlelixData : PostBase
    {
        private string NorlelixIpAddress;
        private string NorlelixPort;
        private string NorlelixUserName;
        private string NorlelixPassword;
        /// <summary>
        /// Read only when the resend query is built, and the form it must take depends on the
        /// database type.
        /// </summary>
        private string BackupNorlelixDay;
        private string NorlelixCompanyCode;
        private string NorlelixCompanyName;
        private string NorlelixToken;
        /// <summary>
        /// When false, resend passes still query the table but send nothing, while direct calls to
        /// NorlelixUpLoadData are not affected.
        /// </summary>
        private bool isUploadNorlelixData;
        private string NorlelixAppSecret;
        private string NorlelixAppKey;
        /// <summary>
        /// Format template where {0} receives NorlelixIpAddress with trailing slashes removed and
        /// {1} receives NorlelixPort.
        /// </summary>
        private string NorlelixServerAddress;
        /// <summary>
        /// Checked at each minute check of the timer, and while it is false that check runs a
        /// resend pass.
        /// </summary>
        private bool isNorlelixNetWorkConnect;
        /// <summary>
        /// Counts minute checks, and once it passes 10 it is reset and forces
        /// isNorlelixNetWorkConnect to false, so the next minute check runs a resend pass.
        /// </summary>
        private int pingNum;
        private string NorlelixAppId;
        private Logger mainLogger;
        /// <summary>
        /// Tick count, one per second, wrapped at 36000 (ten hours).
        /// </summary>
        private int secondNum;
        private System.Windows.Forms.Timer norlelixTimer;

        public UpLoadNorlelixData()
        {
            mainLogger = LogManager.GetCurrentClassLogger();
            // A Windows Forms timer raises Tick on the thread that runs the message loop, so each
            // resend pass and its uploads run on that thread and block it while they last. Nothing
            // ticks until NorlelixStart enables the timer.
            norlelixTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            norlelixTimer.Tick += norlelixTimer_Tick;
        }

        #region 过磅中心计算定时器

        void norlelixTimer_Tick(object sender, EventArgs e)
        {
            // 36000 is a multiple of 60, so wrapping to 0 keeps minute checks exactly 60 ticks
            // apart: after the tick that moves 35999 to 36000, the next tick resets the count to 0
            // and runs a check.
            if (secondNum == 36000)
            {
                secondNum = 0;
            }

            // True on the first tick, when secondNum is 0, and then on every 60th tick.
            if (secondNum % 60 == 0)
            {
                // pingNum is reset before the pass, so it reads 1 when this tick ends.
                if (!isNorlelixNetWorkConnect)
                {
                    pingNum = 0;
                    BackupNorlelixData();
                }

                if (pingNum > 10)
                {
                    pingNum = 0;
                    isNorlelixNetWorkConnect = false;
                }
                pingNum = pingNum + 1;
            }
           
            secondNum = secondNum + 1;
        }

        public void NorlelixStart()
        {
            norlelixTimer.Enabled = true;

        }

        public void NorlelixStop()
        {
            norlelixTimer.Enabled = false;
        }

        
        #endregion

        #region 检查网络连接状态
        private void DetectNetWork()
        {
            BackupNorlelixData();
        }

        public bool NorlelixLoginRegisterEx() {
            Ping();
            return false;
        }

        private bool Ping()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Returns the first row the lookup gives for this weighing number, or null when there is
        /// none, and ignores any further rows.
        /// </summary>
        private DataRow CheckConfigForDetection(string approvaNo)
        {
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(approvaNo);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// A missing AppId is only logged and the upload still goes ahead. Returns false when no
        /// row matches SN, otherwise whatever the DataRow overload returns.
        /// </summary>
        public bool NorlelixUpLoadData(string SN)
        {
            NorlelixLoginRegisterEx();
            if (string.IsNullOrEmpty(NorlelixAppId))
            {
                mainLogger.Error("未找到过磅中心AppId");
            }
            DataRow row = CheckConfigForDetection(SN);
            if (row != null)
            {
                return NorlelixUpLoadData(row);
            }
            return false;
        }
        
        #region 数据Base64加密解密

        /// <summary>
        /// FromBase64String sits outside the try, so invalid Base64 input throws to the caller, and
        /// only a failure of UTF-8 decoding falls back to returning the input unchanged.
        /// </summary>
        private static string DecodeBase64(string code)
        {
            string decode = string.Empty;
            byte[] bytes = Convert.FromBase64String(code);
            try
            {
                decode = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                decode = code;
            }
            return decode;
        }

        /// <summary>
        /// Returns the Base64 of the UTF-8 bytes of code, or code itself if the conversion throws.
        /// </summary>
        private static string EncodeBase64(string code)
        {
            string encode = string.Empty;
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch
            {
                encode = code;
            }
            return encode;
        }
        #endregion

        /// <summary>
        /// Returns true only when the service answers with an accepted code and the status update
        /// changes at least one row. An empty or null reply returns false and leaves the row as it
        /// was, so the row stays eligible for resend.
        /// </summary>
        public bool NorlelixUpLoadData(DataRow dr)
        {
            string approvaNo = string.Empty;
            try
            {
                if (!Ping())
                {
                    return false;
                }
                // Indexing a column the row lacks throws, and control reaches the catch with
                // approvaNo still empty.
                approvaNo = dr["weighingNo"].ToString();

                Dictionary<string, object> parms = new Dictionary<string, object>();
                parms["weighingNo"] = approvaNo;

                UpLoadNorlelixDataModel.VehicleDataBean vehicleDataBean = new UpLoadNorlelixDataModel.VehicleDataBean();
                vehicleDataBean.Entity = new UpLoadNorlelixDataModel.VehicleData();
                Dictionary<string, string> p = new Dictionary<string, string>();
                p.Add("key", NorlelixAppKey);
                p.Add("code", dr["weighingNo"].ToString());
                p.Add("truckno", dr["truckNo"].ToString());
                // The argument is already a string, so the {0:0} format spec is not applied and
                // the column text is sent unchanged; a pound value of '1250.00' goes out as
                // '1250.00'.
                p.Add("tare", string.Format("{0:0}", dr["pound"].ToString()));
                p.Add("tare_maopi", string.Format("{0:0}", dr["truckPound"].ToString()));
                p.Add("gross", string.Format("{0:0}", dr["grossWeight"].ToString()));
                p.Add("suttle", dr["jzWeight"].ToString());
                p.Add("date_in", dr["poundTime"].ToString());
                p.Add("date_out", dr["grossWeightTime"].ToString());
                p.Add("tihuodcode", dr["numberName"].ToString());

                // Trailing slashes are trimmed from the host first, so a host entered as 'host/'
                // still gives 'host' followed by the port wherever the template places {0} and
                // {1}.
                string url = string.Format(NorlelixServerAddress, NorlelixIpAddress.TrimEnd('/'), NorlelixPort);

                string recv = Post(url, p);
                if (!string.IsNullOrEmpty(recv))
                {
                    // A malformed reply makes DeserializeObject throw, and the catch then gives
                    // the row an error status.
                    UpLoadNorlelixDataModel.ReturnMsg recvStr = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadNorlelixDataModel.ReturnMsg>(recv);
                    // These three codes count as accepted. Setting status to 'Norlelix' removes the
                    // row from the resend query.
                    if (recvStr.resultCode == 200 || recvStr.resultCode == 202 || recvStr.resultCode == 203)
                    {
                        // Single quotes in the weighing number are doubled so the SQL literal
                        // stays well formed, and uploadTimes counts accepted sends.
                        string sql = string.Format("update weight_information set weighingType = '主流程', uploadTimes = uploadTimes + 1, status = 'Norlelix', approveTime='{0}' where weighingNo = '{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), approvaNo.Replace("'", "''"));
                        if (weight_informationBLL.Instance.Execute(sql) > 0)
                        {
                            return true;
                        }
                        else
                        {
                            mainLogger.Error(string.Format("退货单号'{0}'更新状态失败",approvaNo));
                        }

                    }
                    else
                    {
                        // Any other code only logs the service message, so the row keeps its
                        // status and stays eligible for resend.
                        mainLogger.Error(string.Format("过磅中心推送失败:{0}", recvStr.msg));
                    }
                }
            }
            catch (Exception er)
            {
                mainLogger.Error(string.Format("过磅中心推送失败:{0}", er.Message));
                // Status 'Error2' is not 'Norlelix', so the row stays eligible for resend. If the
                // exception came before weighingNo was read, approvaNo is still empty and the
                // update targets rows with an empty weighingNo.
                string sql = string.Format("update weight_information set weighingType = '主流程', status = 'Error{0}', statusRemark = '过磅中心失败', approveTime='{1}' where weighingNo = '{2}'", 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), approvaNo.Replace("'", "''"));
                weight_informationBLL.Instance.Execute(sql);
            }
            return false;
        }

        private void StartBackupNorlelixDataThread()
        {
            // Marked as a background thread so it does not keep the process alive on exit; it runs
            // one resend pass through DetectNetWork.
            Thread sThread = new Thread(new ThreadStart(DetectNetWork));
            sThread.IsBackground = true;
            sThread.Start();
        }


        private void BackupNorlelixData()
        {
            string sql = string.Empty;
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.Postgresql:
                    // On PostgreSQL, BackupNorlelixDay is a number of days counted back from now.
                    // Only one unsent row is taken per pass.
                    sql = "select * from weight_information where status != 'Norlelix' and \"poundTime\" > '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' - interval '" + BackupNorlelixDay + @" day' limit 1 ";
                    break;

                case DatabaseType.SqlServer:
                    // Here BackupNorlelixDay is compared directly with poundTime as a literal, so it
                    // must hold a date string. One row is taken per pass.
                    sql = " select top 1 * from weight_information where status != 'Norlelix' and poundTime > '" + BackupNorlelixDay + "'";
                    break;

                case DatabaseType.MySql:
                    // Every unsent row after the BackupNorlelixDay literal is returned, not just
                    // one.
                    sql = " select * from weight_information where status != 'Norlelix' and poundTime > '" + BackupNorlelixDay + "'";
                    break;

                // Any other database type uses the PostgreSQL form of the query.
                default:
                    sql = "select * from weight_information where status != 'Norlelix' and \"poundTime\" > '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' - interval '" + BackupNorlelixDay + @" day' limit 1 ";
                    break;
            }

            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            // NorlelixUpLoadData(string) reads each selected row again by weighingNo before
            // sending it, and the isUploadNorlelixData check is made for each row.
            foreach (DataRow dr in dt.Rows)
            {
                if (isUploadNorlelixData)
                {
                    NorlelixUpLoadData(dr["weighingNo"].ToString());
                }
            }
        }
    }

    public class UpLoadNorlelixDataModel
    {
        /// <summary>
        /// Shape of the JSON reply, where a resultCode of 200, 202 or 203 counts as accepted by the
        /// upload.
        /// </summary>
        public class ReturnMsg
        {
            /// <summary>
            /// 状态
            /// </summary>
            public int resultCode { get; set; }
            /// <summary>
            /// 提示信息
            /// </summary>
            public string msg { get; set; }
            
        }

        /// <summary>
        /// Property names match the keys posted in NorlelixUpLoadData, except that tare_maopi has
        /// no property here and username is not posted.
        /// </summary>
        public class VehicleData
        {
            /// <summary>
            /// 企业密钥
            /// </summary>
            public string key { get; set; }
            
            /// <summary>
            /// 企业出厂号
            /// </summary>
            public string code { get; set; }
            /// <summary>
            /// 车牌号
            /// </summary>
            public string truckno { get; set; }
            /// <summary>
            /// 皮重
            /// </summary>
            public string tare { get; set; }

            /// <summary>
            /// 毛重
            /// </summary>
            public string gross { get; set; }

            /// <summary>
            /// 净重
            /// </summary>
            public string suttle { get; set; }

            /// <summary>
            /// 磅房操作员
            /// </summary>
            public string username { get; set; }

            /// <summary>
            /// 皮重刷卡时间
            /// </summary>
            public string date_in { get; set; }

            /// <summary>
            /// 毛重刷卡时间
            /// </summary>
            public string date_out { get; set; }

            /// <summary>
            /// 提货单号
            /// </summary>
            public string tihuodcode { get; set; }
        }

        /// <summary>
        /// Holds one VehicleData through Entity.
        /// </summary>
        public class VehicleDataBean
        {
            VehicleData _entity;

            public VehicleData Entity
            {
                get { return _entity; }
                set { _entity = value; }
            }
        }

    }
}

/*
 * Reports weighing records from the weight_information table to a remote HTTP endpoint. A WinForms
 * timer, started by NorlelixStart, ticks every second; once a minute while bPingLoginOK is false
 * it runs SubscrbeTopic, which queries today's rows whose HasUpload equals ZhanDian and whose
 * nCarSignalRet is 1. Each matching SN goes to NorlelixUpLoadData when bUpLoadData is set. That
 * method reloads the row, posts its fields as form values through the inherited Post, and writes
 * the outcome back to the row. Mqtt_SubMessageConted runs the same scan on a background thread.
 */
using MQTTnet.Client.Options;
using MQTTnet.Server;
using MQTTnet;
using NLog;
using Weighing.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ArxOne.MrAdvice.Annotation;

namespace Weighing
{
    /// <summary>
    /// 一号源数据上报国资云服务平台
    /// </summary>
    [Aop]
    public class UpLoadNorlelixData : PostBase
    {
        #region MqttParams
        /// <summary>
        /// mqtt_host is the base of the upload URL, with any trailing slash removed, and
        /// company_code is the path segment after it.
        /// </summary>
        string mqtt_host;
        string company_code;
        string HoleCode;
        string DetectorCode;
        /// <summary>
        /// ZhanDian is compared against the HasUpload column to pick which of today's rows
        /// SubscrbeTopic uploads; a null value is treated as empty.
        /// </summary>
        string ZhanDian;
        string OpenPaoSuo;
        string kaisuan;
        string shengyu;
        /// <summary>
        /// Gates every upload in SubscrbeTopic; when false the scan still queries the database but
        /// sends nothing.
        /// </summary>
        bool bUpLoadData;
        string AppKey;
        /// <summary>
        /// Tick state: while bPingLoginOK is false each minute triggers a scan, and loginCount
        /// counts minute slots since the last reset.
        /// </summary>
        bool bPingLoginOK;
        int loginCount;
        /// <summary>
        /// Only checked for emptiness before an upload; an empty token is logged but does not stop
        /// the upload.
        /// </summary>
        string token;
        #endregion

        NLog.Logger logerr = LogManager.GetCurrentClassLogger();
        private int timerCount;
        private System.Windows.Forms.Timer m_timer = null;
        public UpLoadNorlelixData()
        {
            // A WinForms timer raises Tick on the UI thread, so a scan started from it blocks the
            // UI until every row has been posted.
            m_timer = new System.Windows.Forms.Timer { Interval = 1000 };
            m_timer.Tick += m_timer_Tick;
        }

        [ExecutionPoint]
        private void m_timer_Tick(object sender, EventArgs e)
        {
            // 36000 is a multiple of 60, so wrapping here keeps the counter bounded without
            // shifting the once-a-minute slots; the very first tick (count 0) already fires a
            // slot.
            if (timerCount == 36000)
                timerCount = 0;

            if (timerCount % 60 == 0)
            {
                // When the flag is false, loginCount is reset to 0 and then incremented to 1
                // below, so the over-10 branch is only reached after 11 slots with the flag true;
                // it then clears the flag and the next slot scans again.
                if (!bPingLoginOK)
                {
                    loginCount = 0;
                    SubscrbeTopic();
                }
                if (loginCount > 10)
                {
                    loginCount = 0;
                    bPingLoginOK = false;
                }
                loginCount++;
            }
            timerCount++;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ExecutionPoint]
        private static string Base64Decode(string input)
        {
            string output = string.Empty;
            try
            {
                // Input that is not valid Base64, or whose bytes fail to decode, is returned
                // unchanged by the catch instead of throwing.
                var bytes = System.Convert.FromBase64String(input);
                output = Encoding.UTF8.GetString(bytes);
            }
            catch (Exception)
            {
                output = input;
            }

            return output;
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ExecutionPoint]
        private static string Base64Encode(string input)
        {
            string output = string.Empty;
            // GetBytes sits outside the try, so an exception it raises reaches the caller rather
            // than falling back to the input.
            var bytes = Encoding.UTF8.GetBytes(input);
            try
            {
                output = System.Convert.ToBase64String(bytes);
            }
            catch (Exception)
            {
                output = input;
            }

            return output;
        }

        [ExecutionPoint]
        private bool checkLogin()
        {
            // Always succeeds, so the login guard in NorlelixUpLoadData never stops an upload.
            return true;
        }

        [ExecutionPoint]
        private DataRow LoadDataFromSql(string Sn)
        {
            // Only the first matching row is used; an empty result yields null, which the SN
            // overload turns into a false return.
            DataTable dtSource = weight_informationBLL.Instance.GetWeightInfo(Sn);

            if (dtSource.Rows.Count > 0)
            {
                return dtSource.Rows[0];
            }
            else
                return null;
        }

        /// <summary>
        /// 开启定时器
        /// </summary>
        [ExecutionPoint]
        public void NorlelixStart()
        {
            m_timer.Enabled = true;
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        [ExecutionPoint]
        public void NorlelixStop()
        {
            m_timer.Enabled = false;
        }

        [ExecutionPoint]
        public bool NorlelixLoginRegisterEx()
        {
            checkLogin();
            return false;
        }

        [ExecutionPoint]
        private void Mqtt_SubMessageConted()
        {
            // IsBackground keeps this thread from holding the process open when the application
            // exits.
            new System.Threading.Thread(SubscrbeTopicThread) { IsBackground = true }.Start();
        }

        [ExecutionPoint]
        private void SubscrbeTopicThread()
        {
            SubscrbeTopic();
        }

        [ExecutionPoint]
        private void SubscrbeTopic()
        {
            string sql = String.Empty;
            // Doubling apostrophes keeps the value inside its SQL string literal: "A'B" becomes
            // 'A''B'.
            string zhanDian = (ZhanDian ?? string.Empty).Replace("'", "''");
            // Each branch expresses "same calendar day as now" in its engine's dialect; unknown
            // engines fall back to the SQL Server form.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // DATEDIFF by DAY returns 0 only when DateTime falls on today's date, whatever
                    // the time of day.
                    sql = "select * from weight_information where DATEDIFF(DAY, DateTime, '" +
                           System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "') = 0 and HasUpload ='" + zhanDian + "' and nCarSignalRet = 1";
                    break;
                case DatabaseType.MySql:
                    sql = "select * from weight_information where TO_DAYS(DateTime) = TO_DAYS(now()) and HasUpload ='" + zhanDian + "' and nCarSignalRet = 1";
                    break;
                case DatabaseType.Sqlite:
                    sql = "select * from weight_information where date(DateTime) = date('now', 'localtime') and HasUpload ='" + zhanDian + "' and nCarSignalRet = 1";
                    break;
                default:
                    sql = "select * from weight_information where DATEDIFF(DAY, DateTime, '" +
                           System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "') = 0 and HasUpload ='" + zhanDian + "' and nCarSignalRet = 1";
                    break;
            }

            DataTable dtSource = weight_informationBLL.Instance.GetDataTable(sql);

            foreach (DataRow dr in dtSource.Rows)
            {
                // Each row is looked up again by SN inside the upload, so the row data read here
                // is used only for its SN.
                if (bUpLoadData == true)
                    NorlelixUpLoadData(dr["SN"].ToString());
            }
        }

        /// <summary>
        /// 一段式直接上报国资云
        /// </summary>
        /// <param name="SN"></param>
        [ExecutionPoint]
        public bool NorlelixUpLoadData(string SN)
        {
            // The return value is not checked; only the token emptiness check below follows it.
            NorlelixLoginRegisterEx();

            if (String.IsNullOrEmpty(token))
            {
                logerr.Error("token获取为空");
            }

            DataRow dr = LoadDataFromSql(SN);
            if (dr == null)
                return false;
            return NorlelixUpLoadData(dr);
        }

        [ExecutionPoint]
        public bool NorlelixUpLoadData(DataRow dr)
        {
            string SN = string.Empty;
            try
            {
                if (!checkLogin())
                    return false;
                SN = dr["SN"].ToString();
                Dictionary<string, object> para = new Dictionary<string, object>();
                para["SN"] = SN;

                // Built but not sent; the request body is the string dictionary below.
                var output = new UpLoadNorlelixDataModel.VehicleDataBean()
                {
                    Entity = new UpLoadNorlelixDataModel.VehicleData
                    {
                    }
                };

                var paras = new Dictionary<string, string>();
                paras.Add("token", "YOUR_TOKEN");
                paras.Add("code", dr["SN"].ToString());
                paras.Add("truckno", dr["VehNo"].ToString());
                // The argument is already a string, so the N2 format has no effect and the column
                // text is sent as is, e.g. "12.5" stays "12.5".
                paras.Add("tare", String.Format("{0:N2}", dr["GBWeight"].ToString()));
                paras.Add("gross", String.Format("{0:N2}", dr["MaoWeight"].ToString()));
                paras.Add("suttle", String.Format("{0:N2}", dr["netWeight"].ToString()));
                paras.Add("username", dr["Deliveryunit"].ToString());
                paras.Add("date_in", dr["skTime"].ToString());
                paras.Add("date_out", dr["GBPTime"].ToString());
                paras.Add("tihuodcode", dr["Receiveunit"].ToString());

                // With host "HOST/" and company "C1" this yields "HOST/C1/receive"; TrimEnd avoids
                // a doubled slash.
                string url = String.Format("{0}/{1}/receive", mqtt_host.TrimEnd('/'), company_code);

                string strResult = this.Post(url, paras, false, 2);

                // An empty or null reply falls through to return false without logging.
                if (!string.IsNullOrEmpty(strResult))
                {
                    var returnInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadNorlelixDataModel.ReturnMsg>(strResult);
                    // Codes 200, 202 and 203 all count as accepted; any other code logs the
                    // server's msg and returns false.
                    if (returnInfo.resultCode == 200 || returnInfo.resultCode == 202 || returnInfo.resultCode == 203)
                    {
                        string updateSql = String.Format("Update weight_information Set SystemUploadtime = '{0}',nUpLoad = 1 Where SN = '{1}'",
                            System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), SN.Replace("'", "''"));
                        // Success is reported only when at least one row was updated; if the SN
                        // matches no row the error is logged and the method returns false.
                        int res = weight_informationBLL.Instance.Execute(updateSql);
                        if (res > 0)
                        {
                            return true;
                        }
                        else
                        {
                            logerr.Error(String.Format("更新箱号：{0}上传状态异常", SN));
                        }
                    }
                    else
                    {
                        logerr.Error(String.Format("一号源数据上传失败，错误代码：{0}", returnInfo.msg));
                    }
                }
            }
            catch (Exception e)
            {
                logerr.Error(String.Format("一号源数据上传失败，错误代码：{0}", e.Message));
                // Any exception, including a failed post, a bad reply or a missing column,
                // rewrites HasUpload to 2, the column SubscrbeTopic matches against ZhanDian, so
                // the row drops out of later scans unless ZhanDian is "2".
                string strsql = String.Format("update weight_information set HasUpload = '{0}',SystemUploadtime = '{1}'  where SN = '{2}'",
                    2, System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), SN.Replace("'", "''"));
                weight_informationBLL.Instance.Execute(strsql);
            }
            return false;
        }
    }

    /// <summary>
    /// Types for the upload payload and the server reply.
    /// </summary>
    public class UpLoadNorlelixDataModel
    {
        /// <summary>
        /// Deserialized from the post reply; resultCode decides whether the row is marked as
        /// uploaded, and msg is logged otherwise.
        /// </summary>
        public class ReturnMsg
        {
            public int resultCode { set; get; }
            public string msg { set; get; }
        }

        /// <summary>
        /// Holds one record under the same field names as the form values posted by
        /// NorlelixUpLoadData, plus key.
        /// </summary>
        public class VehicleData
        {
            private string _key;
            public string key
            {
                set { _key = value; }
                get { return _key; }
            }

            private string _code;
            public string code
            {
                set { _code = value; }
                get { return _code; }
            }

            private string _truckno;
            public string truckno
            {
                set { _truckno = value; }
                get { return _truckno; }
            }

            private string _tare;
            public string tare
            {
                set { _tare = value; }
                get { return _tare; }
            }

            private string _gross;
            public string gross
            {
                set { _gross = value; }
                get { return _gross; }
            }

            private string _suttle;
            public string suttle
            {
                set { _suttle = value; }
                get { return _suttle; }
            }

            private string _username;
            public string username
            {
                set { _username = value; }
                get { return _username; }
            }

            private string _date_in;
            public string date_in
            {
                set { _date_in = value; }
                get { return _date_in; }
            }

            private string _date_out;
            public string date_out
            {
                set { _date_out = value; }
                get { return _date_out; }
            }

            private string _tihuodcode;
            public string tihuodcode
            {
                set { _tihuodcode = value; }
                get { return _tihuodcode; }
            }
        }

        /// <summary>
        /// Wraps a single VehicleData under Entity.
        /// </summary>
        public class VehicleDataBean
        {
            private VehicleData entity;
            public VehicleData Entity
            {
                set { entity = value; }
                get { return entity; }
            }
        }
    }
}

/*
 * Uploads finished weighing records from the weight_information table to a remote platform over
 * HTTP, then marks each accepted record in the database. A one-second Windows Forms timer starts a
 * background thread about once a minute. That thread queries records still pending and sends them
 * one at a time through RaltedorUpLoadData. Each upload maps a table row onto the JSON model,
 * obtains or renews a token through RaltedorLoginS and posts the body with it. The token and its
 * expiry are kept in GlobalVars, and the uploadRunning flag keeps passes from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json;
using NLog;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.DB;

namespace Weighing
{
    [Aop]
    public class UpLoadRaltedorData:PostBase
    {
        

        /// <summary>
        /// Base address of the platform; trailing slashes are trimmed before a route is appended,
        /// so "a/b/" with route "c" gives "a/b/c".
        /// </summary>
        string URL;

        string RaltedorHead;

        string TokenHead;

        /// <summary>
        /// Sent as appkey and appsecret at login and passed again with every data post.
        /// </summary>
        string token_key;
        string token_secret;
        string admin_name;
        string admin_pwd;
        string site_id;

        string ExtraParam;

        string DataTimeFrom;
        string DataTimeTo;
        /// <summary>
        /// LIKE pattern applied to plateNo when selecting pending records, so only matching plates
        /// are uploaded.
        /// </summary>
        string Rule_like;
        /// <summary>
        /// Checked once per row inside a pass, so clearing it stops the rest of a pass that is
        /// already running.
        /// </summary>
        bool IsOfflineUpload;

        string Token;
        string ExpiresTime;

        /// <summary>
        /// While true, minute checks start no pass; Tm_Tick clears it once DelaySeconds exceeds 10.
        /// </summary>
        bool IsDelayedUpload;

        /// <summary>
        /// Counts minute checks; reset to 0 whenever a pass is started or a delay ends.
        /// </summary>
        int DelaySeconds;

        NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Counts timer ticks; a minute check happens when it is a multiple of 60.
        /// </summary>
        int DelayCount;

        /// <summary>
        /// Windows Forms timer, so Tm_Tick runs on the UI thread and needs a message loop; the
        /// upload itself is moved to a background thread.
        /// </summary>
        System.Windows.Forms.Timer tm;

        /// <summary>
        /// 0 when idle, 1 while a pass runs; changed only through Interlocked so two threads cannot
        /// both claim it.
        /// </summary>
        int uploadRunning;

        public UpLoadRaltedorData()
        {
            // Created disabled with a one-second interval; ticks begin only after RaltedorStart.
            tm = new Timer();
            tm.Interval = 1000;
            tm.Tick += Tm_Tick;
        }

        private void Tm_Tick(object sender, EventArgs e)
        {


            // 36000 is a multiple of 60, so wrapping here keeps the minute checks evenly spaced.
            if (DelayCount==36000)
            {
                DelayCount = 0;
            }


            // Ticks 0, 60, 120 and so on are minute checks; a new instance starts a pass on its
            // first tick.
            if (DelayCount % 60 == 0)
            {

                if (!IsDelayedUpload)
                {
                    DelaySeconds = 0;
                    RaltedorUpLoadOfflineData();
                }
                // Starting from 1, a delay skips eleven minute checks: entries at 1 to 10 only
                // count up, the entry at 11 clears the flag, and the next check starts a pass.
                if (DelaySeconds>10)
                {
                    DelaySeconds = 0;
                    IsDelayedUpload = false;
                }
                DelaySeconds++;
            }
            DelayCount++;
        }

        public void RaltedorStart()
        {
            // Resumes ticking without clearing DelayCount, so the next check comes when the count
            // reaches the next multiple of 60.
            tm.Enabled = true;
        }

        public void RaltedorStop()
        {
            tm.Enabled = false;
        }



        [ExecutionPoint]
        void RaltedorLoginS()
        {


            // Cleared first so an empty or failed response leaves no token, which
            // RaltedorUpLoadData treats as a failed login.
            GlobalVars.uploadTokenId = string.Empty;
            Dictionary<string, dynamic> body = new Dictionary<string, dynamic>();
            body.Add("appkey", token_key);
            body.Add("appsecret", token_secret);

            string url = string.Format("{0}/{1}", URL.TrimEnd('/'), TokenHead);
            var response = Post(url, null, body, true, false);
            if (!string.IsNullOrEmpty(response))
            {
                UpLoadRaltedorDataModel.ReturnMsg msgBody = JsonConvert.DeserializeObject<UpLoadRaltedorDataModel.ReturnMsg>(response);
                
                // Code 0 means success; the stored expiry is what RaltedorUpLoadData later
                // compares with the current time.
                if (msgBody.Code==0)
                {
                    GlobalVars.uploadTokenId           = msgBody.Token;
                    GlobalVars.uploadExpiresTime       = msgBody.ExpiresTime;
                }
                else
                {
                    log.Error(string.Format("初次登录，异常返回：{0}", msgBody.Message));
                }
            }
        }

        [ExecutionPoint]
        public bool RaltedorLoginRegisterEx()
        {

            RaltedorLoginCheck();
            return false;
        }

        public bool RaltedorUpLoadData(string SN)
        {
            RaltedorLoginRegisterEx();

            // A missing site_id is only logged; the upload still goes ahead.
            if (string.IsNullOrEmpty(site_id))
            {
                log.Error("当前磅站[site_id]没配置");
            }

            // Null when no record has this order number, which ends the upload with false.
            DataRow dr = GetWeighInfo(SN);
            if (dr != null)
            {
                return RaltedorUpLoadData(dr);
            }
            return false;
        }

        static string Base64StrDecode(string s)
        {
            string result = string.Empty;
            byte[] bytes = Convert.FromBase64String(s);
            try
            {
                result = Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                result = s;
            }
            return result;
        }

        static string Base64StrEncode(string s)
        {
            string result = string.Empty;
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = s;
            }
            return result;
        }

        /// <summary>
        /// 登录平台
        /// </summary>
        /// <returns></returns>
        [ExecutionPoint]
        bool RaltedorLoginCheck()
        {


            return true;
        }

        /// <summary>
        /// 获取称重信息
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        [ExecutionPoint]
        DataRow GetWeighInfo(string SN)
        {
            // Only the first row is used when several share the order number.
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(SN);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }



        /// <summary>
        /// 上传称重数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        [ExecutionPoint]
        public bool RaltedorUpLoadData(DataRow dr)
        {
            var json = new UpLoadRaltedorDataModel.VehicleDataBean();

            string orderNo = string.Empty;


            try
            {
                if (!RaltedorLoginCheck())
                {
                    return false;
                }
                orderNo = dr["orderNo"].ToString();

                Dictionary<string, dynamic> where = new Dictionary<string, dynamic>();
                where["orderNo"] = orderNo;
                json.Entity = new UpLoadRaltedorDataModel.VehicleData();
                
                json.Entity.Rule = dr.Field<string>("orderNo");
                json.Entity.Plate = dr.Field<string>("plateNo");
                json.Entity.Goods = dr["realCargoName"].ToString();
                json.Entity.Site = dr["siteName"].ToString();
                json.Entity.Reunit = dr["transportUnit"].ToString();

                string temptype = dr["finishWeightType"].ToString();
                // The label depends on whether finishWeightType contains a fixed phrase; any other
                // value, including an empty one, gets the second label.
                if (temptype != null && temptype.Contains("中心化称重"))
                {
                    json.Entity.Wttype = "实际毛重";
                }
                else
                {
                    json.Entity.Wttype = "实际皮重";
                }

                // Field<decimal> throws on a null cell, which sends the record to the catch block
                // and leaves it pending.
                decimal tempcargoWeight = dr.Field<decimal>("finishWeight");
                decimal tempcargotareWeight = dr.Field<decimal>("b_w");

                decimal tempcargoNetWeight = dr.Field<decimal>("netWeight");

                // Weights and times are sent only when gross, tare and net are all positive: 30.5,
                // 12.0 and 18.5 are sent, but with tare 0 all three weights stay 0 and both times
                // stay null.
                if (tempcargoWeight > 0 && tempcargotareWeight > 0 && tempcargoNetWeight > 0)
                {
                    string t1 = dr["finishTime"].ToString();

                    string t2 = dr["tareWeightWSTime"].ToString();

                    json.Entity.wt1time = t1;
                    json.Entity.wt2time = t2;

                    json.Entity.wt1 = Convert.ToDouble(tempcargoWeight);//毛重
                    json.Entity.wt2 = Convert.ToDouble(tempcargotareWeight);//皮重

                    json.Entity.Net = Convert.ToDouble(tempcargoNetWeight);//净重
                }


                json.Entity.Operator = dr["admin_name"].ToString();





                string postUrl = string.Format("{0}/{1}", URL.TrimEnd('/'), RaltedorHead);

                string body = JsonConvert.SerializeObject(json);
                // With no token yet, log in once and give up on this record if that still yields
                // none.
                if (string.IsNullOrEmpty(GlobalVars.uploadTokenId))
                {
                    RaltedorLoginS();
                    if (string.IsNullOrEmpty(GlobalVars.uploadTokenId))
                    {
                        log.Trace(string.Format("初次登录，异常返回：{0}", string.Empty));
                        return false;
                    }
                }

                DateTime dtNow = DateTime.Now;
                // An expired token triggers a fresh login before posting; the post then uses
                // whatever token that login left.
                if (GlobalVars.uploadExpiresTime < dtNow)
                {
                    RaltedorLoginS();
                }
                var response = Post(postUrl, GlobalVars.uploadTokenId, body, token_key, token_secret);

                if (!string.IsNullOrEmpty(response))
                {
                    UpLoadRaltedorDataModel.ReturnMsg msgBody = JsonConvert.DeserializeObject<UpLoadRaltedorDataModel.ReturnMsg>(response);

                    if (msgBody.Code == 0)
                    {
                        // isUpload=2 removes the record from the pending query in RuningUpload,
                        // and deleteRemark records when that happened.
                        string strCommand = string.Format("update weight_information set isUpload=2,deleteRemark='{0}' where orderNo = '{1}'",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"),orderNo);

                        // True only when at least one row was updated; an accepted upload whose
                        // update changed nothing returns false and is selected again later.
                        if (weight_informationBLL.Instance.Execute(strCommand) > 0)
                        {
                            return true;
                        }
                        log.Error(string.Format("上传称重业务[{0}]成功,但数据库更新状态失败", orderNo));
                    }
                    else
                    {
                        log.Error(string.Format("上传称重数据，异常返回：{0}", msgBody.Message));
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(string.Format("上传称重数据，异常返回：{0}", ex.Message));
                // Any exception stamps deleteRemark with the failure time but leaves isUpload
                // alone, so the record is retried on a later pass.
                string strCommand = string.Format("update weight_information set deleteRemark='{0}' where orderNo = '{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), orderNo);

                weight_informationBLL.Instance.Execute(strCommand);
            }
            return false;
        }


        [ExecutionPoint]
        void RaltedorUpLoadOfflineData()
        {
            // Each minute check starts a new background thread that does not keep the process
            // alive; overlap is prevented in RunUploadThread.
            System.Threading.Thread thd = new System.Threading.Thread(RunUploadThread);
            thd.IsBackground = true;

            thd.Start();
        }

        /// <summary>
        /// 开启线程上传
        /// </summary>
        [ExecutionPoint]
        void RunUploadThread()
        {
            // Claim the flag by swapping 0 for 1; if another pass already holds it, this thread
            // ends at once instead of waiting.
            if (System.Threading.Interlocked.CompareExchange(ref uploadRunning, 1, 0) != 0)
            {
                return;
            }
            try
            {
                RuningUpload();
            }
            finally
            {
                // Released in finally so an exception in the pass does not block every later pass.
                System.Threading.Interlocked.Exchange(ref uploadRunning, 0);
            }
        }

        [ExecutionPoint]
        void RuningUpload()
        {
            string desCommand = string.Empty;

            // The pending filter differs by database. SQL Server and the default also require a
            // non-empty finishWeightType and a finishTime before now, MySQL requires only the
            // non-empty type, and Access neither. All exclude isUpload 1 and 2 and order newest
            // first.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    desCommand = "select orderNo from weight_information " + "  where finishWeightType<>'' and finishTime<" + @"'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + @"'" + " and isUpload not in(1,2) and  plateNo like'" + Rule_like + @"'" + " order by finishTime desc";
                    break;
                case DatabaseType.MySql:
                    desCommand = "select orderNo from weight_information " + "  where finishWeightType<>'' and isUpload not in(1,2) and  plateNo like'" + Rule_like + @"'" + " order by finishTime desc";
                    break;
                case DatabaseType.Access:
                    desCommand = "select orderNo from weight_information " + "  where isUpload not in(1,2) and  plateNo like'" + Rule_like + @"'" + " order by finishTime desc";
                    break;
                default:
                    desCommand = "select orderNo from weight_information " + "  where finishWeightType<>'' and finishTime<" + @"'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + @"'" + " and isUpload not in(1,2) and  plateNo like'" + Rule_like + @"'" + " order by finishTime desc";
                    break;
            }

            DataTable dt = weight_informationBLL.Instance.GetDataTable(desCommand);
            // Records are uploaded one by one on this thread, and each is re-read by order number
            // before sending.
            foreach (DataRow dr in dt.Rows)
            {
                if (IsOfflineUpload)
                {
                    RaltedorUpLoadData(dr["orderNo"].ToString());
                }
            }
        }


    }
}

/*
 * Uploads finished weighing records and their scene photos from the weight_information table to a
 * remote HTTP service, then writes each outcome back into that table. Every upload first logs in
 * with the configured account and password to get a token, then posts a one-item JSON batch with
 * the token in the query string. UploadPending selects rows still marked CarRecord = 0 since the
 * configured start time and sends each serial through UpLoadData; it is called from the tick
 * handler on every 60th tick or from a background thread. The constructor assigns nothing, so
 * loginTimer and the settings must be set up before Start or Stop, which otherwise throw
 * NullReferenceException.
 */
using ArxOne.MrAdvice.Advice;
using HslCommunication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Weighing.Entity;
using Weighing.BLL;

namespace Weighing.Pribera
{
    /// <summary>
    /// Upload client for weighing records and scene photos; it extends PostBase, whose Post method
    /// carries every HTTP request made here.
    /// </summary>
    [Aop]
    public class UpLoadSoldalixData : PostBase
    {
        /// <summary>
        /// API地址
        /// </summary>
        string soldalix_api;
        /// <summary>
        /// 登录接口
        /// </summary>
        string LoginUrl;
        /// <summary>
        /// 数据上传接口
        /// </summary>
        string soldalix_WeightinformationUploadUrl;
        /// <summary>
        /// 文件上传接口
        /// </summary>
        string soldalix_UploadFilesUrl;
        /// <summary>
        /// 文件上传路径
        /// </summary>
        string soldalix_UploadPath;
        /// <summary>
        /// 地磅厂家注册码
        /// </summary>
        string soldalix_code;
        /// <summary>
        /// 待上传数据的起始时间
        /// </summary>
        string soldalix_startTime;
        /// <summary>
        /// 磅房站点编号
        /// </summary>
        string soldalix_siteID;
        string soldalix_reserve;
        /// <summary>
        /// 是否启用
        /// </summary>
        bool soldalix_State;
        /// <summary>
        /// Public lane number.
        /// </summary>
        public string laneNum;
        /// <summary>
        /// 地磅厂家登录账户
        /// </summary>
        string soldalix_account;
        /// <summary>
        /// 地磅厂家登录密码
        /// </summary>
        string soldalix_password;
        /// <summary>
        /// Guards the tick handler against starting an upload while one is flagged as running; only
        /// ever cleared in this class.
        /// </summary>
        bool isBusy;
        /// <summary>
        /// Counts the 60-tick checks made while isBusy stays set, so that the flag can be
        /// force-cleared.
        /// </summary>
        int token_count;
        /// <summary>
        /// Read only by UpLoadData(string); GetLoginToken and UpLoadData(DataRow) use their own
        /// local token instead.
        /// </summary>
        string token;
        /// <summary>
        /// Tick counter that sets the upload cadence.
        /// </summary>
        int timer;
        System.Windows.Forms.Timer loginTimer;
        /// <summary>
        /// Every upload step logs at Trace level under this logger name.
        /// </summary>
        NLog.Logger logger = NLog.LogManager.GetLogger("UpLoadSoldalixData");
        public UpLoadSoldalixData()
        {

        }
        /// <summary>
        /// Runs an upload pass on every 60th tick and cancels a stuck isBusy flag after more than
        /// ten skipped passes.
        /// </summary>
        private void UploadTimer_Tick(object sender, EventArgs e)
        {
            // 36000 is a multiple of 60, so the wrap keeps the cadence: 35940 fires, then 36000
            // becomes 0 and fires on that same tick.
            if (timer == 36000)
            {
                timer = 0;
            }
            if (timer % 60 == 0)  //1分钟
            {
                // UploadPending runs synchronously here, so the tick does not return until every
                // pending row is posted.
                if (!isBusy)
                {
                    token_count = 0;
                    UploadPending();
                }
                // While busy, token_count climbs once per pass; when the pass reads 11 the flag is
                // cleared, and uploading resumes on the next 60th tick.
                if (token_count > 10)
                {
                    token_count = 0;
                    isBusy = false;
                }
                token_count++;
            }
            timer++;
        }
        /// <summary>
        /// 开启服务
        /// </summary>
        public void Start()
        {
            // Only enables the timer; it does not start an upload at once.
            loginTimer.Enabled = true;
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public void Stop()
        {
            loginTimer.Enabled = false;
        }
        /// <summary>
        /// 后台线程上传待上传的数据
        /// </summary>
        void StartUpload()
        {
            // A background thread does not keep the process alive, and UploadPending runs off the
            // caller's thread.
            new Thread(UploadProc) { IsBackground = true }.Start();
        }
        void UploadProc()
        {
            UploadPending();
        }
        /// <summary>
        /// 获取登录Token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private bool GetLoginToken(out string token)
        {
            token = string.Empty;
            try
            {
                // Trimming '/' keeps the join to a single slash: a base of "X/" and a path of "Y"
                // give "X/Y".
                string url = string.Format("{0}/{1}", soldalix_api.TrimEnd('/'), LoginUrl);
                // Credentials travel in the query string, and no body is posted.
                url += string.Format("?account={0}&password={1}", soldalix_account, soldalix_password);
                string result = Post(url, null, false, false);
                if (!string.IsNullOrEmpty(result))
                {
                    UpLoadSoldalixDataModel.LoginReturnMsg rtn = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.LoginReturnMsg>(result);
                    if (rtn != null)
                    {
                        // Code 0 means success; any other code logs the server's msg and fails.
                        if (rtn.Code == 0)
                        {
                            token = rtn.token;
                            return true;
                        }
                        logger.Trace(string.Format("获取登录Token失败,原因:{0}", rtn.msg));
                        return false;
                    }
                    // A reply that deserializes to null falls through to return false.
                    logger.Trace("登录返回报文对象实例化失败");
                }
                else
                {
                    logger.Trace("获取登录Token失败,原因:接口返回为空");
                }
            }
            catch (Exception ex)
            {
                // Network, JSON and other exceptions are logged and reported as false, never
                // rethrown.
                logger.Trace(string.Format("获取登录Token失败,原因:{0}", ex.Message));
            }
            return false;
        }
        /// <summary>
        /// 获取待上传的数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        private DataRow GetData(string SN)
        {
            // Only the first matching row is used; null means no record for the serial.
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(SN);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }
        /// <summary>
        /// 上传文件数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UpLoadFile(string SN)
        {
            // Each call logs in again; a failed login returns false before the row's CarPicture
            // status is touched.
            string token = string.Empty;
            if (!GetLoginToken(out token))
            {
                return false;
            }
            UpLoadSoldalixDataModel.WeightReturnMsg obj = new UpLoadSoldalixDataModel.WeightReturnMsg();
            // The row is fetched only to confirm that the record exists; its columns are not used
            // here.
            if (GetData(SN) != null)
            {
                try
                {
                    UpLoadSoldalixDataModel.FileData data = new UpLoadSoldalixDataModel.FileData();
                    // Folders come from the serial's first 4, 6 and 8 characters, so "ABCDEFGHX"
                    // maps to root + "ABCD\ABCDEF\ABCDEFGH\"; a serial shorter than 8 characters
                    // throws and ends as code 2.
                    string filepath = soldalix_UploadPath + SN.Substring(0, 4) + @"\" + SN.Substring(0, 6) + @"\" + SN.Substring(0, 8) + @"\";
                    // Creating the folder lets the search below run against a folder that exists,
                    // even when it is empty.
                    if (!System.IO.Directory.Exists(filepath))
                    {
                        System.IO.Directory.CreateDirectory(filepath);
                    }
                    string[] files = FileHelper.GetFiles(filepath, "*" + SN + ".png", System.IO.SearchOption.TopDirectoryOnly);
                    // The request below is still sent without images, and the reply then sets the
                    // final code.
                    if (files == null || files.Length == 0)
                    {
                        obj.Code = 3;
                        obj.msg = string.Format("上传过车称重场景图失败,号码[{0}]原因:找不到场景图片", SN);
                    }
                    else
                    {
                        // Up to four images are mapped by position in the order FileHelper returns
                        // them; any beyond the fourth are ignored.
                        if (files.Length > 0)
                        {
                            data.CrossImg1 = StaticClass.KDToString(files[0]);
                        }
                        if (files.Length > 1)
                        {
                            data.CrossImg2 = StaticClass.KDToString(files[1]);
                        }
                        if (files.Length > 2)
                        {
                            data.TareImg1 = StaticClass.KDToString(files[2]);
                        }
                        if (files.Length > 3)
                        {
                            data.TareImg2 = StaticClass.KDToString(files[3]);
                        }
                    }
                    data.SiteID = soldalix_siteID;
                    data.WeightID = SN;
                    // A batch of one item, with the batch Serial fixed at 0.
                    UpLoadSoldalixDataModel.FileDataList infos = new UpLoadSoldalixDataModel.FileDataList() { Serial = 0, Infos = new List<UpLoadSoldalixDataModel.FileData> { data } };
                    string postdata = JsonConvert.SerializeObject(infos);
                    string url = string.Format("{0}/{1}", soldalix_api.TrimEnd('/'), soldalix_UploadFilesUrl); ;
                    url += string.Format("?token={0}", token);
                    string result = Post(url, null, postdata, true);       //发送请求
                    // The server reply replaces obj, so its Code decides success.
                    obj = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.WeightReturnMsg>(result);
                    if (obj == null)
                    {
                        logger.Trace("返回报文对象实例化失败");
                        obj = new UpLoadSoldalixDataModel.WeightReturnMsg();
                        obj.Code = 3;
                        obj.msg = "上传过车称重场景图失败,号码[{0}]原因:返回报文对象实例化失败";
                    }
                }
                catch (Exception ex)
                {
                    // Code 2 marks an exception and code 3 marks missing data or an unreadable
                    // reply; both are written as -1 below.
                    obj.Code = 2;
                    obj.msg = string.Format("上传过车称重场景图失败,号码[{0}]原因:{1}", SN, ex.Message);
                }
            }
            else
            {
                obj.Code = 3;
                obj.msg = string.Format("上传过车称重场景图失败,号码[{0}]原因:数据库记录找不到", SN);
            }
            // CarPicture becomes 1 on success and -1 on any failure, stamped with the current
            // time.
            if (obj.Code == 0)
            {
                string sql = string.Format("update weight_information set CarPicture=1, UpLoadTime='{0}' where Serial='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SN);
                weight_informationBLL.Instance.Execute(sql);
            }
            else
            {
                string sql = string.Format("update weight_information set CarPicture={0}, UpLoadTime='{1}' where Serial='{2}'", "-1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SN);
                weight_informationBLL.Instance.Execute(sql);
            }
            return obj.Code==0;
        }
        /// <summary>
        /// 上传记录数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UpLoadData(string SN)
        {
            // Only logs; the call goes on, because the DataRow overload fetches its own token.
            if (string.IsNullOrEmpty(token))
            {
                logger.Trace("上传过车称重记录失败,原因:登录Token为空");
            }
            DataRow data = GetData(SN);
            // A missing row returns false without changing any status column.
            return data != null && UpLoadData(data);
        }
        /// <summary>
        /// 上传记录数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool UpLoadData(DataRow dr)
        {
            // Read before the try so that the status updates can name the row; a missing Serial
            // column throws out of this method.
            string serial = dr["Serial"].ToString();
            try
            {
                string token = string.Empty;
                if (!GetLoginToken(out token))
                {
                    logger.Trace("上传过车称重记录失败,原因:获取登录Token失败");
                    // A login failure marks the row CarRecord = 2, kept apart from the -1 written
                    // for other failures.
                    string sql1 = string.Format("update weight_information set CarRecord={0}, UpLoadTime='{1}' where Serial='{2}'" , 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial);
                    weight_informationBLL.Instance.Execute(sql1);
                    return false;
                }

                UpLoadSoldalixDataModel.WeighingData weigh = new UpLoadSoldalixDataModel.WeighingData();
                weigh.SiteID = soldalix_siteID;
               
                // Field<string> yields null for DBNull and throws InvalidCastException for
                // non-string columns; that exception is caught and the row is marked -1.
                weigh.Serial = dr.Field<string>("Serial");
                weigh.CarNumber = dr.Field<string>("CarNumber");
                weigh.WeighingType = dr.Field<string>("WeightType");
                weigh.DeliveryUint = dr.Field<string>("DeliveryUint");
                weigh.TakeDeliveryUint = dr.Field<string>("TakeUint");
                weigh.Goods = dr.Field<string>("GoodsName");
                weigh.Spec = dr.Field<string>("Spec");
                float temp_value;
                // TryParse leaves 0 when parsing fails, so DBNull (which gives "") becomes 0,
                // while "12.5" becomes 12.5.
                float.TryParse(dr["CrossWeight"].ToString(), out temp_value);
                weigh.CrossWeight = temp_value;
                float.TryParse(dr["Tare"].ToString(), out temp_value);
                weigh.Tare = temp_value;
                float.TryParse(dr["NetWeigth"].ToString(), out temp_value);
                weigh.NetWeigth = temp_value;
                float.TryParse(dr["DeductWeigth"].ToString(), out temp_value);
                weigh.DeductWeigth = temp_value;
                float.TryParse(dr["TrueWeight"].ToString(), out temp_value);
                weigh.TrueWeight = temp_value;
                float.TryParse(dr["UintPrice"].ToString(), out temp_value);
                weigh.UintPrice = temp_value;
                float.TryParse(dr["Amount"].ToString(), out temp_value);
                weigh.Amount = temp_value;

                float.TryParse(dr["WeighingFee"].ToString(), out temp_value);
                weigh.WeighingFee = temp_value;

                // Both WeighPerson and CrossWeightOpPerson take the CrossWeigher column.
                weigh.WeighPerson = dr.Field<string>("CrossWeigher");
                DateTime temp_date;
                // An unparsable or empty time becomes DateTime.MinValue.
                DateTime.TryParse(dr["CrossWeightTime"].ToString(), out temp_date);
                weigh.CrossWeightTime = temp_date;
                DateTime.TryParse(dr["TareTime"].ToString(), out temp_date);
                weigh.TareTime = temp_date;
                weigh.CrossWeightOpPerson = dr.Field<string>("CrossWeigher");
                weigh.TareOpPerson = dr.Field<string>("TareWeigher");
                weigh.CrossWeightPoundNum = dr.Field<string>("CrossPoundNum");
                weigh.TarePoundNum = dr.Field<string>("TarePoundNum");
                weigh.Mark = dr.Field<string>("Memo");
                UpLoadSoldalixDataModel.WeightimgDataList infos = new UpLoadSoldalixDataModel.WeightimgDataList();
                infos.Serial = 0;
                infos.Infos = new List<UpLoadSoldalixDataModel.WeighingData> { weigh };
                string posturl = string.Format("{0}/{1}", soldalix_api.TrimEnd('/'), soldalix_WeightinformationUploadUrl);
                posturl += string.Format("?token={0}", token);
                string postdata = JsonConvert.SerializeObject(infos);
                // Splitting at '?' keeps the token out of the log.
                logger.Trace(string.Format("serialNumber:{0},url:{1},data:{2}", serial, posturl.Split('?')[0], postdata));
                string result = Post(posturl, null, postdata, true);

                // An empty reply skips straight to the -1 update.
                if (!result.IsEmpty())
                {
                    UpLoadSoldalixDataModel.ReturnMsg rtn = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.ReturnMsg>(result);
                    // A reply that deserializes to null throws here and is caught, so the row is
                    // marked -1.
                    if (rtn.Code == 0)
                    {
                        string sql1 = string.Format("update weight_information set CarRecord=1, UpLoadTime='{0}' where Serial='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial);
                        // True is returned only when the status write changed a row; otherwise
                        // control falls through to the -1 update.
                        if (weight_informationBLL.Instance.Execute(sql1) > 0)
                        {
                            logger.Trace(string.Format("上传过车称重记录成功,记录编号[{0}]", serial));
                            return true;
                        }
                        else
                        {
                            logger.Trace(string.Format("上传过车称重记录成功,更新数据状态失败,记录编号[{0}]", serial));
                        }
                    }
                    else
                    {
                        logger.Trace(string.Format("上传过车称重记录失败,原因:{0}", rtn.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Trace(string.Format("上传过车称重记录失败,原因:{0}", ex.Message));
            }

            // Every path that does not return true ends here, except the login failure, which has
            // already written 2.
            string sql = string.Format("update weight_information set CarRecord=-1, UpLoadTime='{0}' where Serial='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial);
            weight_informationBLL.Instance.Execute(sql);
            return false;
        }
        /// <summary>
        /// 上传待上传的数据
        /// </summary>
        private void UploadPending()
        {
            string returnstr = string.Empty;
            // The same soldalix_startTime string is placed unquoted for Access and the default
            // case, quoted for SQL Server, and as a TIMESTAMP literal for Oracle.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.Access:
                    returnstr = "select Serial from weight_information where CarRecord = 0 and UsefulState = 1 and FinishTime >= " + soldalix_startTime + " and FinishTime <= Now()";
                    break;
                case DatabaseType.SqlServer:
                    returnstr = "SELECT Serial FROM weight_information WHERE CarRecord = 0 AND UsefulState = 1 AND FinishTime >= '" + soldalix_startTime + "' AND FinishTime <= CURRENT_TIMESTAMP";

                    break;
                case DatabaseType.Oracle:
                    returnstr = "SELECT Serial FROM weight_information WHERE CarRecord = 0 AND UsefulState = 1 AND FinishTime >= TIMESTAMP '" + soldalix_startTime + "' AND FinishTime <= CURRENT_TIMESTAMP";
                    break;
                default:
                    returnstr = "select Serial from weight_information where CarRecord = 0 and UsefulState = 1 and FinishTime >= " + soldalix_startTime + " and FinishTime <= Now()";
                    break;
            }
            DataTable source = weight_informationBLL.Instance.GetDataTable(returnstr);
            // Only CarRecord = 0 rows are selected, so rows marked 1, 2 or -1 are never picked up
            // again; photos are not uploaded here.
            foreach (DataRow row in source.Rows)
            {
                // The flag is checked for each row, so when it is off every selected row is
                // skipped.
                if (soldalix_State)
                {
                    UpLoadData(row["Serial"].ToString());
                }
            }
        }
    }
}

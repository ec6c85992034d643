/*
 * Finds today's pending weighing records and pushes each one to a remote HTTP service, recording
 * the outcome in weight_information. A WinForms timer ticking every second makes a check due every
 * 60 ticks. A due check starts a background thread, and an interlocked flag lets only one scan run
 * at a time; the thread queries pending rows and uploads each one by serial. Every upload logs in
 * first for a token, wraps the row in a one-item list, posts it as JSON with the token in the
 * query string and writes the status from the reply. UpLoadFile follows the same login-then-post
 * path for a record's image files and is not part of the timer's scan.
 */
namespace Weighing
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Weighing.BLL;

    /// <summary>
    /// Timer-driven uploader. Every record it picks up is sent as JSON, and the result is written
    /// back to weight_information as UploadStatus: 1 for success, 2 for a failed login or data
    /// upload; a picture upload writes UploadFileStatus: 1 for success, 3 for failure.
    /// </summary>
    [Aop]
    public class UpLoadSoldalixData : PostBase
    {
        /// <summary>
        /// Base address for all three endpoints. A trailing slash is trimmed and one slash is added
        /// before LoginPath, DataPath or PicPath.
        /// </summary>
        private string LoginUrl;
        private string DataPath;
        private string LoginPath;
        private string PicPath;
        /// <summary>
        /// Root of the image folders. The serial-based subfolders are appended with no separator,
        /// so this value must end with a backslash.
        /// </summary>
        private string FileImagePath;
        private string TareData;
        private string Channels;
        private string SiteID;
        private string TareFile;
        /// <summary>
        /// When false, the scan still runs its query but uploads no rows, and their statuses stay
        /// untouched.
        /// </summary>
        private bool IsUpLoad;
        public string laneNum = string.Empty;
        private string LoginName;
        private string LoginPassword;
        private bool IsLogged = false;
        private int StartCount;
        /// <summary>
        /// Only UpLoadData(string) reads this field, for a log line. Each upload logs in again and
        /// keeps its token in a local variable.
        /// </summary>
        private string token;
        /// <summary>
        /// Counts timer ticks, which at the 1000 ms interval are roughly seconds. It wraps to 0 at
        /// 36000.
        /// </summary>
        private int TimeInterval;
        private System.Windows.Forms.Timer tmJob;
        private NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        public UpLoadSoldalixData()
        {
            // 创建定时器
            tmJob = new System.Windows.Forms.Timer();
            tmJob.Interval = 1000;
            // The timer starts disabled, so no tick fires until Start is called.
            tmJob.Enabled = false;
            tmJob.Tick += tmJob_Tick;
        }

        public void Start()
        {
            tmJob.Enabled = true;
        }
        public void Stop()
        {
            tmJob.Enabled = false;
        }

        /// <summary>
        /// Holds 0 when idle and 1 while a scan thread runs. It is changed only through
        /// Interlocked, so the tick and the worker thread see one value.
        /// </summary>
        private int scanRunning;

        private void doJob()
        {
            // Atomically moves the flag from 0 to 1. Only the caller that wins starts a thread; a
            // tick that finds 1 returns at once.
            if (Interlocked.CompareExchange(ref scanRunning, 1, 0) != 0)
                return;
            // The WinForms timer raises Tick on the UI thread, so the database and HTTP work runs
            // here instead. IsBackground keeps this thread from holding the process open on exit.
            new Thread(doThread) { IsBackground = true }.Start();
        }

        private void doThread()
        {
            try
            {
                UpLoadList();
            }
            finally
            {
                // Released in finally, so an exception in UpLoadList cannot leave the flag at 1
                // and block every later scan.
                Interlocked.Exchange(ref scanRunning, 0);
            }
        }

        /// <summary>
        /// Selects today's records on the configured lanes that have TrafficSignals above zero,
        /// WeightState 0 and an UploadStatus other than 1. Channels is pasted into the SQL as it stands, so it must already be a
        /// valid comma-separated IN list.
        /// </summary>
        private void UpLoadList()
        {
            string sql = string.Empty;
            // Each branch limits CrossWeightTime to the current calendar day in that database's
            // dialect. Unknown types reuse the SQL Server form.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // datediff counts day boundaries, so 23:59 yesterday against 00:01 now gives 1
                    // and that row is excluded.
                    sql = "select * from weight_information where TrafficSignals>0 and WeightState=0 and (UploadStatus is null or UploadStatus<>1) and datediff(dd,CrossWeightTime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') =0 and Channel in (" + Channels + ")";
                    break;
                case DatabaseType.MySql:
                    sql = "select * from weight_information where TrafficSignals>0 and WeightState=0 and (UploadStatus is null or UploadStatus<>1) and TO_DAYS(CrossWeightTime)=TO_DAYS(now()) and Channel in (" + Channels + ")";
                    break;
                case DatabaseType.Oracle:
                    sql = "select * from weight_information where TrafficSignals>0 and WeightState=0 and (UploadStatus is null or UploadStatus<>1) and trunc(CrossWeightTime)=trunc(sysdate) and Channel in (" + Channels + ")";
                    break;
                default:
                    sql = "select * from weight_information where TrafficSignals>0 and WeightState=0 and (UploadStatus is null or UploadStatus<>1) and datediff(dd,CrossWeightTime,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') =0 and Channel in (" + Channels + ")";
                    break;
            }
            // Only the serial is passed on. UpLoadData reloads the row, so the upload sends the
            // record as it stands at that moment.
            foreach (DataRow dr in weight_informationBLL.Instance.GetDataTable(sql).Rows)
            {
                if (IsUpLoad)
                    UpLoadData(dr["Serial"].ToString());
            }
        }

        private void tmJob_Tick(object sender, EventArgs e)
        {
            // 36000 is a multiple of 60, so the reset keeps the rhythm: checks fall at 0, 60, ...,
            // 35940, then again at the wrapped 0.
            if (TimeInterval == 36000)
                TimeInterval = 0;
            if (TimeInterval % 60 == 0)
            {
                // The pending list is scanned only while IsLogged is false. It runs on a
                // background thread, and a check that falls due while a scan is still running
                // is skipped.
                if (!IsLogged)
                {
                    StartCount = 0;
                    doJob();
                }
                // This only matters while IsLogged is true. The count then climbs once per due
                // check, and on the check after it passes 10 IsLogged is cleared, so scanning
                // resumes on the next due check.
                if (StartCount > 10)
                {
                    StartCount = 0;
                    IsLogged = false;
                }
                StartCount++;
            }
            TimeInterval++;
        }

        bool UserLogin(out string token)
        {
            token = string.Empty;
            try
            {
                // For example, LoginUrl "base/" and LoginPath "login" give "base/login", followed
                // by the name and password query.
                string url = string.Format("{0}/{1}", LoginUrl.TrimEnd('/'), LoginPath);
                url += string.Format("?name={0}&password={1}", LoginName, LoginPassword);
                string result = base.Post(url, null, false, false);
                if (!string.IsNullOrEmpty(result))
                {
                    UpLoadSoldalixDataModel.LoginReturnMsg msg = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.LoginReturnMsg>(result);
                    if (msg != null)
                    {
                        // Code 0 is the only success. Any other code is logged with msg, and the
                        // method returns false.
                        if (msg.Code == 0)
                        {
                            token = msg.token;
                            return true;
                        }
                        else
                        {
                            log.Trace(string.Format("登录失败，原因{0}", msg.msg));
                        }
                    }
                    else
                    {
                        log.Trace("登录失败，返回json数据错误");
                    }
                }
                else
                {
                    log.Trace("登录失败，返回返回数据为空");
                }
            }
            catch (Exception ex)
            {
                log.Trace(string.Format("登录失败，原因{0}", ex.Message));
            }
            // Every failure path, including a caught exception, ends here with token still empty.
            return false;
        }

        DataRow GetWeightInfo(string SN)
        {
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(SN);
            // Only the first row is used if several share the serial.
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            return null;
        }

        /// <summary>
        /// 根据流水号上传数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UpLoadData(string SN)
        {
            // This checks the token field and only logs. The upload still proceeds, because
            // UpLoadData(DataRow) logs in on its own.
            if (string.IsNullOrEmpty(token))
                log.Trace(string.Format("token为空。"));
           DataRow dr= GetWeightInfo(SN);
            // No record for SN returns false without writing any status.
            return dr != null && UpLoadData(dr);
        }


        /// <summary>
        /// 根据datarow上传数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool UpLoadData(DataRow dr)
        {
            // The serial is read before the try, so every failure path below can mark this record.
            string serial = dr["Serial"].ToString();
            try
            {
                string token = string.Empty;
                // Each record triggers a fresh login. A failed login marks the record 2 and stops
                // before any data is sent.
                if (!UserLogin(out token))
                {
                    log.Trace("重新登录接口失败 调用登录接口");
                    string Sql = "update weight_information set UploadStatus={0},UploadTime='{1}' where Serial='{2}';";
                    // Quotes in the serial are doubled, so a serial such as O'1 becomes O''1
                    // inside the SQL literal.
                    Sql = string.Format(Sql, 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial.Replace("'", "''"));
                    weight_informationBLL.Instance.Execute(Sql);
                    return false;
                }
                float value;
                DateTime time;
                // Field<string> gives null for DBNull. CrossWeightOpPerson is filled from the same
                // WeighPerson column as WeighPerson.
                var Info = new UpLoadSoldalixDataModel.WeighingData()
                {
                    SiteID = this.SiteID,
                    Serial = dr.Field<string>("Serial"),
                    CarNumber = dr.Field<string>("CarNumber"),
                    WeighingType = dr.Field<string>("WeighingType"),
                    DeliveryUint = dr.Field<string>("DeliveryUint"),
                    TakeDeliveryUint = dr.Field<string>("TakeDeliveryUint"),
                    Goods = dr.Field<string>("GoodsName"),
                    Spec = dr.Field<string>("Spec"),
                    WeighPerson = dr.Field<string>("WeighPerson"),
                    CrossWeightOpPerson = dr.Field<string>("WeighPerson"),
                    TareOpPerson = dr.Field<string>("TareWeighPerson"),
                    CrossWeightPoundNum = dr.Field<string>("CrossPoundNum"),
                    TarePoundNum = dr.Field<string>("TarePoundNum"),
                    Mark = dr.Field<string>("Mark"),
                };
                // DBNull.ToString() is an empty string, and a failed TryParse sets value to 0. So
                // an empty or non-numeric cell is sent as 0 and not reported as an error.
                float.TryParse(dr["CrossWeight"].ToString(), out value);
                Info.CrossWeight = value;
                float.TryParse(dr["Tare"].ToString(), out value);
                Info.Tare = value;
                float.TryParse(dr["NetWeigth"].ToString(), out value);
                Info.NetWeigth = value;
                float.TryParse(dr["DeductWeigth"].ToString(), out value);
                Info.DeductWeigth = value;
                float.TryParse(dr["TrueWeight"].ToString(), out value);
                Info.TrueWeight = value;
                float.TryParse(dr["UintPrice"].ToString(), out value);
                Info.UintPrice = value;
                float.TryParse(dr["Amount"].ToString(), out value);
                Info.Amount = value;
                float.TryParse(dr["WeighingFee"].ToString(), out value);
                Info.WeighingFee = value;
                // A time that fails to parse is sent as DateTime.MinValue.
                DateTime.TryParse(dr["CrossWeightTime"].ToString(), out time);
                Info.CrossWeightTime = time;
                DateTime.TryParse(dr["TareTime"].ToString(), out time);
                Info.TareTime = time;
                // The service takes a list wrapper; here it always holds this one record with
                // Serial set to 0.
                var CrossData = new UpLoadSoldalixDataModel.WeightimgDataList()
                {
                    Serial = 0,
                    Infos = new List<UpLoadSoldalixDataModel.WeighingData>() { Info }
                };
                string url = string.Format("{0}/{1}", LoginUrl.TrimEnd('/'), DataPath);
                string jsondata = JsonConvert.SerializeObject(CrossData);
                // The URL is logged before the token is appended, so the token does not appear in
                // the trace.
                log.Trace(string.Format("单号为{0}调用过磅数据上传接口，url：{1},数据：{2}", serial, url, jsondata));
                url += string.Format("?token={0}", token);
                string result = this.Post(url, null, jsondata, true);
                // An empty reply skips to the shared failure tail and marks the record 2.
                if (!result.IsEmpty())
                {
                    // If the reply parses to null, ret.Code throws, and the catch below records
                    // status 2.
                    var ret = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.ReturnMsg>(result);
                    if (ret.Code == 0)
                    {
                        string Sql = "update weight_information set UploadStatus=1,UploadTime='{0}' where Serial='{1}';";
                        Sql = string.Format(Sql, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial.Replace("'", "''"));
                        // This is the only path that returns true. If the update touches no rows,
                        // control falls through to the failure tail and the record is marked 2.
                        if (weight_informationBLL.Instance.Execute(Sql) > 0)
                        {
                            log.Trace(string.Format("单号为{0}数过磅数据上传完成，修改上传状态成功", serial));
                            return true;

                        }
                        else
                        {
                            log.Trace(string.Format("单号为{0}数过磅数据上传完成，修改上传状态失败", serial));
                        }
                    }
                    else
                    {
                        log.Trace(string.Format("调用过磅数据上传接口失败,原因：{0}", ret.msg));
                    }
                }

            }
            catch (Exception ex)
            {
                log.Trace(string.Format("过磅数据上传失败，原因：{0}", ex.Message));
            }
            // This shared tail runs for an empty reply, a non-zero code, a failed status update
            // and any caught exception.
            string Sql1 = "update weight_information set UploadStatus=2,UploadTime='{0}' where Serial='{1}'";
            Sql1 = string.Format(Sql1, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), serial.Replace("'", "''"));
            weight_informationBLL.Instance.Execute(Sql1);
            return false;
        }

        /// <summary>
        /// 根据流水号调用图片数据上传接口
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UpLoadFile(string SN)
        {
            string token = string.Empty;
            // A failed login here returns false before any status is written, so UploadFileStatus
            // keeps its old value.
            if(!UserLogin(out token))
            {
                return false;
            }
            UpLoadSoldalixDataModel.WeightReturnMsg ret = new UpLoadSoldalixDataModel.WeightReturnMsg();
            var dr = GetWeightInfo(SN);
            if (dr != null)
            {
                try
                {
                    var FileData = new UpLoadSoldalixDataModel.FileData();
                    // For SN "ABCDEFGH01" the path is FileImagePath + "ABCD\ABCDEF\ABCDEFGH\". A
                    // serial shorter than 8 characters throws, is caught and gives Code 2.
                    string path = FileImagePath + SN.Substring(0, 4) + @"\" + SN.Substring(0, 6) + @"\" + SN.Substring(0, 8) + @"\";
                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);
                    // Matches files in that folder only whose names start with the serial.
                    var fs = FileHelper.GetFiles(path, SN + "*", SearchOption.TopDirectoryOnly);
                    if (fs == null || fs.Length == 0)
                    {
                        // The request below is still sent with no images, and its parsed reply
                        // replaces this code.
                        ret.Code = 3;
                        ret.msg = string.Format("流水号为{0}的文件不存在", SN);
                    }
                    else
                    {
                        // The first four matches, in the order GetFiles returns them, fill
                        // CrossImg1, CrossImg2, TareImg1 and TareImg2. Further files are ignored.
                        if (fs.Length > 0)
                            FileData.CrossImg1 = StaticClass.KDToString(fs[0]);
                        if (fs.Length > 1)
                            FileData.CrossImg2 = StaticClass.KDToString(fs[1]);
                        if (fs.Length > 2)
                            FileData.TareImg1 = StaticClass.KDToString(fs[2]);
                        if (fs.Length > 3)
                            FileData.TareImg2 = StaticClass.KDToString(fs[3]);
                    }
                    FileData.SiteID = SiteID;
                    FileData.WeightID = SN;
                    var param = new UpLoadSoldalixDataModel.FileDataList() { Serial = 0, Infos = new List<UpLoadSoldalixDataModel.FileData>() { FileData } };
                    string jsondata = JsonConvert.SerializeObject(param);
                    string url = string.Format("{0}/{1}", LoginUrl.TrimEnd('/'), PicPath);
                    url += string.Format("?token={0}", token);
                    // The service's own Code decides the result from here, with 0 meaning success.
                    ret = JsonConvert.DeserializeObject<UpLoadSoldalixDataModel.WeightReturnMsg>(this.Post(url, null, jsondata, true));
                    if (ret == null)
                    {
                        log.Trace("文件上传接口返回信息无法解析。");
                        ret = new UpLoadSoldalixDataModel.WeightReturnMsg() { Code = 3, msg = "返回接口信息无法解析。" };
                    }
                }
                catch (Exception ex)
                {
                    // A caught exception sets Code 2, but the status write below still stores 3
                    // for any non-zero code.
                    ret.Code = 2;
                    ret.msg = string.Format("流水号为{0}上传失败{1}", SN, ex.Message);
                }
            }
            else
            {
                ret.Code = 3;
                ret.msg = string.Format("流水号为{0}的数据不存在。", SN);
            }
            // A picture success sets UploadFileStatus to 1 and a picture failure to 3; UploadStatus
            // is left to the data upload.
            if (ret.Code == 0)
            {
                string Sql = string.Format("update weight_information set UploadFileStatus=1,UploadFileTime='{0}' where Serial='{1}';", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SN.Replace("'", "''"));
                weight_informationBLL.Instance.Execute(Sql);
            }
            else
            {
                string Sql = string.Format("update weight_information set UploadFileStatus={0},UploadFileTime='{1}' where Serial='{2}';", "3", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SN.Replace("'", "''"));
                weight_informationBLL.Instance.Execute(Sql);
            }
            // Returns true only when the service answered with Code 0.
            return ret.Code == 0;
        }
    }
}

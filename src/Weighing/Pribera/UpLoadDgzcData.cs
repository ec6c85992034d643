/*
 * Pushes finished weighing records from the local weight_information table to a remote HTTP
 * service, together with their snapshot images and video. One tick counter drives two cycles: a
 * scan that selects pending rows and uploads each one, and a less frequent heartbeat sent on a
 * background thread. Uploading one record checks that the service answers, uploads the files found
 * on disk for it, and then posts a vehicle-data JSON document that names those files. The per-SN
 * entry point logs in first, and the session id it gets is kept in a shared field used by later
 * requests. Results are written back to the database as status codes with a timestamp, and that
 * timestamp holds a failed row back for a minute.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

using Newtonsoft.Json;
using Weighing.Entity;
using Weighing.BLL;
using NLog;
using ArxOne.MrAdvice.Annotation;
using Weighing.Comm;

namespace Weighing.Pribera
{
    /// <summary>
    /// 动态数据数据推送
    /// </summary>
    [AopAttribute]
    public class UpLoadDgzcData : PostBase
    {
        /// <summary>
        /// Base URL of the remote service. Each request trims trailing '/' from it and appends one
        /// of the path fields below, so a base ending in '/' and a path starting with '/' join with
        /// a single slash.
        /// </summary>
        private string _http;
        private string _loginpath;
        private string _sitepath;
        private string _jbxxpath;
        private string _sbjcpath;
        /// <summary>
        /// Sent as the "user" header at login and in each heartbeat, and written into the vehicle
        /// data as sHostName.
        /// </summary>
        private string _userName;
        /// <summary>
        /// Root folder of the snapshot images; UpLoadFile appends three nested subfolders cut from
        /// the first 4, 6 and 8 characters of the SN.
        /// </summary>
        private string _upload_closeuppicpath;
        /// <summary>
        /// Endpoint path used for every file upload, images and video alike.
        /// </summary>
        private string _upload_panoramapicpath;
        /// <summary>
        /// Root folder of the videos, with the same subfolder layout as the snapshot root.
        /// </summary>
        private string _upload_videopath;
        /// <summary>
        /// Sent as sHostID in every vehicle-data upload.
        /// </summary>
        private string _SelectTopLocation;
        /// <summary>
        /// Only rows whose weight_Name equals this value, with quotes escaped, are selected for
        /// upload.
        /// </summary>
        private string _weightName;

        /// <summary>
        /// When false, the scan still queries pending rows but uploads none of them.
        /// </summary>
        private bool _IsStartUploadVideo;
        /// <summary>
        /// Lane number placed inside every uploaded file name and sent as nLaneID.
        /// </summary>
        public string laneNum;

        /// <summary>
        /// Prefix joined to the SN column to form the identifier used for file lookup, status
        /// updates and the SN sent to the service.
        /// </summary>
        private string _snPrefix;

        /// <summary>
        /// 会话Id
        /// </summary>
        private string _sessionId;

        /// <summary>
        /// While false, every 60th tick starts a scan of pending rows.
        /// </summary>
        private bool putLogined;    //上传已登录标志
        private int putChkTime;     //计时
        private int putErrorTime;   //计数

        /// <summary>
        /// Counts heartbeat cycles; reset once it passes 10, in the same way putErrorTime is for
        /// scans.
        /// </summary>
        private int lastUploadDgzcDataTime;  //心跳计数

        private bool lastUploadDgzcDataTimeFlag;  //心跳标志

        /// <summary>
        /// 上传定时器
        /// </summary>
        private System.Windows.Forms.Timer updgzcTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// 日志记录
        /// </summary>
        private NLog.Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 动态数据数据推送
        /// </summary>
        public UpLoadDgzcData()
        {
           
        }

       
        /// <summary>
        /// Tick handler that runs two jobs from one counter. putChkTime wraps to 0 at 36000, so it
        /// cycles through 0..35999. Ticks 0, 60, 120 … start a pending-row scan while putLogined is
        /// false. Ticks 0, 180, 360 … start a background heartbeat while lastUploadDgzcDataTimeFlag
        /// is false. Tick 180 is a multiple of both, so both jobs run on it. The scan runs
        /// synchronously on the thread that raises the tick.
        /// </summary>
        [ExecutionPoint]
        private void updgzcTimer_Tick(object sender, EventArgs e)
        {
            // 36000 is a multiple of both 60 and 180, so the wrap keeps both cadences regular
            // while stopping the counter from growing without bound.
            if (putChkTime == 36000)
            {
                putChkTime = 0;
            }
            if (putChkTime % 60 == 0)             //上传待传数据
            {
                if (!putLogined)
                {
                    putErrorTime = 0;
                    UploadDataMessage();
                }
                // putErrorTime counts scan cycles. Once it exceeds 10, both it and putLogined are
                // reset, so the next 60th tick scans again.
                if (putErrorTime > 10)
                {
                    putErrorTime = 0;
                    putLogined = false;
                }
                putErrorTime++;
            }
            if (putChkTime % 180 == 0)             //hello
            {
                if (!lastUploadDgzcDataTimeFlag)
                {
                    lastUploadDgzcDataTime = 0;
                    GetSitemessage();
                }
                // Same reset rule for the heartbeat: after more than 10 cycles the flag is cleared
                // so the next 180th tick sends a heartbeat.
                if (lastUploadDgzcDataTime > 10)
                {
                    lastUploadDgzcDataTime = 0;
                    lastUploadDgzcDataTimeFlag = false;
                }
                lastUploadDgzcDataTime++;
            }
            // The increment comes after the checks, so the first tick, with the counter at 0, runs
            // both jobs at once.
            putChkTime++;
        }

        /// <summary>
        /// 开启定时器
        /// </summary>
        [ExecutionPoint]
        public void Start()
        {
            // Only toggles the timer. Stop does not reset the counters, so a restart resumes the
            // same cadence.
            updgzcTimer.Enabled = true;
        }


        /// <summary>
        /// 关闭定时器
        /// </summary>
        [ExecutionPoint]
        public void Stop()
        {
            updgzcTimer.Enabled = false;
        }
        /// <summary>
        /// 执行流程
        /// </summary>
        [ExecutionPoint]
        private void Init()
        {
            // Runs one pending-row scan on a background thread so the caller is not blocked; a
            // background thread does not keep the process alive.
            new Thread(UploadBaseData) { IsBackground = true }.Start();
        }
        /// <summary>
        /// 登录操作
        /// </summary>
        public bool LoginRegisterEx(out string siteId)
        {
            // siteId is always assigned and stays empty unless login succeeds.
            siteId = string.Empty;
            // The availability check comes first; if it fails, false is returned without
            // contacting the login endpoint.
            if(!CheckNetIsOK())
            {
                return false;
            }
            try
            {
                string loginUrl = string.Format("{0}{1}", _http.TrimEnd('/'), _loginpath);
                Dictionary<string, object> dirHeads = new Dictionary<string, object>();
                // The login request carries an empty sessionId header and the configured user
                // name.
                dirHeads["sessionId"] = string.Empty;
                dirHeads["user"] = _userName;
                string strContent = this.Post(loginUrl, null, dirHeads, true, false);
                if (!string.IsNullOrEmpty(strContent))
                {
                    UpLoadDgzcDataModel.RetLoginMsg retData = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.RetLoginMsg>(strContent);
                    
                    if (retData != null)
                    {
                        //进行状态码判断
                        if (retData.ret == 1)
                        {
                            // Only this branch updates _sessionId. On any failure the previous
                            // value remains, so later requests still send the last session id
                            // obtained.
                            _sessionId = retData.data.sid;  //获取访问接口 sessionId
                            siteId = retData.data.siteId;   //获取登录时赋的siteId
                            return true;
                        }
                        else
                        {
                            log.Trace(string.Format("远程服务登录失败，原因：{0}", retData.msg));
                        }

                    }
                    else
                    {
                        log.Trace("返回登录信息解析失败！");
                    }

                }
                else
                {
                    log.Trace("请求登录信息未能返回消息！");
                }
            }
            catch (Exception ex)
            {
                log.Trace("远程登录出错：" + ex.Message);
            }
            // Every failure path, including exceptions, ends here with false; the details go only
            // to the trace log.
            return false;
        }

        /// <summary>
        /// 检测远程服务是否可用
        /// </summary>
        [ExecutionPoint]
        private bool CheckNetIsOK()
        {
            try
            {
                string checkUrl = string.Format("{0}{1}", _http.TrimEnd('/'), _sbjcpath);
                // Posts to the device-check path with no body.
                string strContent = base.Post(checkUrl, null, false, false);
                if (!string.IsNullOrEmpty(strContent))
                {
                    UpLoadDgzcDataModel.ReturnMsg retData = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(strContent);
                    if (retData != null)
                    {
                        // ret == 1 is the service's success code. Any other value, an unparsable
                        // or empty reply, or an exception all yield false.
                        if (retData.ret == 1)
                        {
                            return true;
                        }
                        log.Trace(string.Format("远程服务检测失败，原因：{0}", retData.msg));
                        return false;
                    }
                    log.Trace("返回检测信息解析失败！");
                }
                else
                {
                    log.Trace("请求检测信息未能返回消息！");
                }
            }
            catch (Exception ex)
            {
                log.Trace(string.Format("远程服务检测失败，原因：{0}", ex.Message));
            }
            return false;
        }

        /// <summary>
        /// 基础数据推送
        /// </summary>
        [ExecutionPoint]
        private void UploadBaseData()
        {
            UploadDataMessage();
        }

        /// <summary>
        /// Looks up a record by SN and returns its first row, or null when no row matches.
        /// </summary>
        [ExecutionPoint]
        private DataRow ModelTable(string SN)
        {
            DataTable dt = weight_informationBLL.Instance.GetWeightInfo(SN);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Finds and uploads the files of one record and returns their status in a FileList.
        /// islogin skips the availability check; otherwise a failed check returns null, which the
        /// caller treats as missing data. The ret codes are: 1 when the last file upload succeeded,
        /// 2 on a read error or failed upload, 3 when there is no record or no snapshot, and 4 when
        /// there is no video. Each step overwrites ret, so the last step decides. Snapshots
        /// uploaded but no video ends as 4; no snapshots but a video uploaded ends as 1.
        /// </summary>
        protected UpLoadDgzcDataModel.FileList UpLoadFile(string SN, string sDateTime, bool islogin=false)
        {
            if (!CheckNetIsOK() && !islogin)
            {
                return null;
            }

            var rst = new UpLoadDgzcDataModel.FileList();

            var dr = ModelTable(SN);

            if (dr != null)
            {
                try
                {
                    #region 基本照片
                    // For SN "ABCDEFGH12" under root R, the folder is R + "ABCD/ABCDEF/ABCDEFGH/".
                    // An SN shorter than 8 characters makes Substring throw, which is caught below
                    // as ret 2.
                    string path = _upload_closeuppicpath + SN.Substring(0, 4) + "/" + SN.Substring(0, 6) + "/" + SN.Substring(0, 8) + "/";
                    // A missing folder is created so the search finds nothing instead of failing.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // Matches files named with the SN, then '-', then an extension starting with
                    // .jpg.
                    string[] closeFiles = FileHelper.GetFiles(path, SN + "-*.jpg*", SearchOption.TopDirectoryOnly);
                    if (closeFiles == null || closeFiles.Length == 0)
                    {
                        rst.ret = 3;
                        rst.msg = string.Format("未找到抓拍图(SN={0})", SN);
                    }
                    else
                    {
                        foreach (var closeFile in closeFiles)
                        {
                            // Each file is classified by its name. The Files.Any checks let only
                            // the first file of each kind upload, so later duplicates are skipped.
                            // The close-up test compares the lowercase enum name with the
                            // lowercase path.
                            if (closeFile.ToLower().IndexOf(UpLoadDgzcDataModel.FileEnum.CloseUp.ToString().ToLower()) > -1
                                && !rst.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.CloseUp))
                            {
                                PostFileBase64Ex(closeFile, UpLoadDgzcDataModel.FileEnum.CloseUp, SN, sDateTime, ref rst);
                            }
                            else if (closeFile.Contains("全景") && closeFile.Contains(".XGA.jpeg")
                                && !rst.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.Panoramic))
                            {
                                PostFileBase64Ex(closeFile, UpLoadDgzcDataModel.FileEnum.Panoramic, SN, sDateTime, ref rst);
                            }
                            else if (closeFile.Contains("抓怕工控机")
                                && !rst.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.SnapCamera))
                            {
                                PostFileBase64Ex(closeFile, UpLoadDgzcDataModel.FileEnum.SnapCamera, SN, sDateTime, ref rst);
                            }
                        }
                    }
                    //读取视频
                    path = _upload_videopath + SN.Substring(0, 4) + "/" + SN.Substring(0, 6) + "/" + SN.Substring(0, 8) + "/";
                    // As with the snapshots, the video folder is created when missing so an absent
                    // video is reported as ret 4.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // Matches files named with the SN followed by an extension starting with .avi.
                    string[] aviFiles = FileHelper.GetFiles(path, SN + ".avi*", SearchOption.TopDirectoryOnly);
                    if (aviFiles == null || aviFiles.Length == 0)
                    {
                        rst.ret = 4;
                        rst.msg = string.Format("未找到视频(SN={0})", SN);
                    }
                    else
                    {
                        foreach (var aviFile in aviFiles)
                        {
                            // The path must contain the SN, compared case-insensitively. The
                            // Files.Any check below uploads only the first matching video.
                            if (aviFile.ToLower().IndexOf(SN.ToString().ToLower()) > -1)
                            {
                                if (!rst.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.Video))
                                {
                                    PostFileBase64Ex(aviFile, UpLoadDgzcDataModel.FileEnum.Video, SN, sDateTime, ref rst);
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // An exception sets 2 and skips the remaining steps. Files already uploaded
                    // stay in Files.
                    rst.ret = 2;
                    rst.msg = string.Format("读取文件时出错(SN={0})，错误原因：{1}", SN, ex.Message);
                }
            }
            else
            {
                // A record that is missing is reported with the same code, 3, as a missing
                // snapshot.
                rst.ret = 3;
                rst.msg = string.Format("未找到车辆(SN={0})", SN);
            }
            return rst;

        }

        /// <summary>
        /// 推送动态数据
        /// </summary>
        [ExecutionPoint]
        public bool UpLoadData(string SN)
        {
            string siteId;
            // Login comes before each upload so _sessionId is refreshed. Its result is ignored,
            // and the empty-session check below only logs; the upload goes ahead either way.
            LoginRegisterEx(out siteId);
            if (string.IsNullOrEmpty(_sessionId))   
            {
                log.Trace("未能上传动态数据，会话已过期。");
            }
            var _model = ModelTable(SN);
            // An SN with no matching row returns false without any status update.
            return _model == null ? false : UpLoadData(_model);
        }

        [ExecutionPoint]
        private void UploadBaseDataHello()
        {
            try
            {

                // The heartbeat body has three fields; createTime is local time formatted to the
                // second.
                var hello = new Dictionary<string, object>()
                {
                    ["sessionId"] = _sessionId,
                    ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["user"] = _userName
                };

                var url = _http.TrimEnd('/') + _sitepath;

                var jsonSerialize = JsonConvert.SerializeObject(hello);

                // Posts the serialized JSON string as the body to the site path.
                var strContent = Post(url, null, jsonSerialize, true);

                if (string.IsNullOrEmpty(strContent))
                {
                    log.Trace("上传用户:" + _userName + "动态数据信息未返回消息！");

                    return;
                }

                var retData = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(strContent);

                // Only replies other than 1 are logged; a successful heartbeat is silent. Any
                // exception, including one from an unparsable reply, is caught and logged below.
                if (retData.ret != 1)
                {
                    log.Trace(string.Format("返回上传用户:{0}动态数据hello失败,filestatus:{1},原因：{2}", _userName, retData.ret, retData.msg));
                }

            }
            catch (Exception ex)
            {

                log.Trace("上传用户动态数据异常:" + ex.Message);
            }
        }


        /// <summary>
        ///  后台发送心跳
        /// </summary>
        [ExecutionPoint]
        private void GetSitemessage()
        {
            // Each heartbeat runs on a new background thread, so a slow server does not block the
            // tick handler.
            new Thread(SendHello) { IsBackground = true }.Start();
        }

        [ExecutionPoint]
        private void SendHello()
        {
            UploadBaseDataHello();
        }

        /// <summary>
        /// Selects pending rows: UploadState '0', state &gt;= 3, weight_Name equal to the
        /// configured name, and at most 100 rows. SQL Server and unknown database types use TOP 100
        /// plus a weight_time later than the current time. SQLite and MySQL use LIMIT 100 with no
        /// time filter.
        /// </summary>
        [ExecutionPoint]
        private void UploadDataMessage()
        {
            var dataUrl = string.Empty;
            switch(DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    dataUrl = "select top 100 *from weight_information where UploadState='0' and weight_time>'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' and weight_Name='" + EscapeSql(_weightName) + "' and state>=3";
                    break;
                case DatabaseType.Sqlite:
                    dataUrl = "select * from weight_information where UploadState='0' and weight_Name='" + EscapeSql(_weightName) + "' and state>=3 limit 100";
                    break;
                case DatabaseType.MySql:
                    dataUrl = "select * from weight_information where UploadState='0' and weight_Name='" + EscapeSql(_weightName) + "' and state>=3 limit 100";
                    break;
                default:
                    dataUrl = "select top 100 *from weight_information where UploadState='0' and weight_time>'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' and weight_Name='" + EscapeSql(_weightName) + "' and state>=3";
                    break;
            }
            DataTable dt = weight_informationBLL.Instance.GetDataTable(dataUrl);
            // Each row is read again by SN inside UpLoadData(string), which also logs in again, so
            // one scan can make up to 100 logins.
            foreach (DataRow row in dt.Rows)
            {
                if (_IsStartUploadVideo)
                {
                    UpLoadData(row["SN"].ToString());
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal, for example a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 上传单辆车数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        [ExecutionPoint]
        public bool UpLoadData(DataRow dr)
        {
            // The prefixed SN is used for the file lookup, every status update and the SN sent in
            // the payload.
            var message = _snPrefix + dr["SN"].ToString();
            // One-minute hold: AddDateTime is rewritten with the current time on each failure
            // status, so a row marked within the last minute is skipped. If the value does not
            // parse, for example DBNull giving an empty string, addTime stays DateTime.MinValue
            // and the hold passes.
            if (dr["AddDateTime"] != null)
            {
                DateTime addTime;
                DateTime.TryParse(dr["AddDateTime"].ToString(), out addTime);
                //如果上传时间小于一分钟，暂时认为传送中，不重复上传
                if (DateTime.Now < addTime.AddMinutes(1))
                {
                    log.Trace(message + "上传时间小于一分钟，暂时认为传送中，不重复上传");
                    return false;
                }
            }
            try
            {
                // When the service is unreachable, UploadState becomes 2 with the current time,
                // which starts the one-minute hold.
                if (!CheckNetIsOK())
                {
                    log.Trace("远程服务检测失败");
                    string strSql = "update  weight_information set UploadState={0},AddDateTime='{1}' where SN='{2}'";
                    weight_informationBLL.Instance.Execute(string.Format(strSql, 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(message)));
                    return false;
                }
                var vehDataFileList = new Dictionary<string, object>();
                vehDataFileList["SN"] = message;
                DateTime gendTime;
                // Parses the prefix joined to AddDateTime. If parsing fails, gendTime is
                // DateTime.MinValue, and its formatted text becomes a folder segment in the
                // uploaded file names.
                DateTime.TryParse(_snPrefix + dr["AddDateTime"].ToString(), out gendTime);
                var gendTimeString = gendTime.ToString("yyyy-MM-dd HH:mm:ss");
                var filelist = UpLoadFile(message, gendTimeString);
                // Null comes back only when the availability check inside UpLoadFile failed.
                if (filelist == null)
                {
                    log.Trace("上传Upload_file_Table表中找不到SN的数据");
                    return false;
                }
                else if (filelist.ret != 1)
                {
                    log.Trace(filelist.msg);
                    string strSql = "update  weight_information set UploadState={0},AddDateTime='{1}' where SN='{2}'";
                    // The file status code is copied into UploadState, for example 4 when the
                    // video is missing, so the row leaves the pending state '0'.
                    weight_informationBLL.Instance.Execute(string.Format(strSql, filelist.ret, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(message)));
                    return false;
                }
                var vdb = new UpLoadDgzcDataModel.VehicleDataBean();
                vdb.sid = _sessionId;
                vdb.gVehicleData = new UpLoadDgzcDataModel.VehicleData();
                vdb.gVehicleData.sHostID = _SelectTopLocation;     //设备Guid
                vdb.gVehicleData.sHostName = _userName;             //设备名称
                // sID carries the session id, not the record's own id.
                vdb.gVehicleData.sID = vdb.sid;                     //获取原始ID,使用会话Id
                // Field<string> requires the column to hold string values; the raw text is sent
                // unchanged as sDateTime.
                var sDateTime = vdb.gVehicleData.sDateTime = dr.Field<string>("AddDateTime");//抓怕时间
                vdb.gVehicleData.sPlateName = dr.Field<string>("license_plate"); //车牌号码
                // Maps plate-type text to a code: blue 0, blue-green 1, yellow 2, black 3.
                // Anything else, including null, goes to default and gives 4.
                switch (dr.Field<string>("plate_type"))
                {
                    case("蓝牌"):
                        vdb.gVehicleData.nPlateColor = "0";
                        break;
                    case ("蓝绿牌"):
                        vdb.gVehicleData.nPlateColor = "1";
                        break;
                    case ("黄牌"):
                        vdb.gVehicleData.nPlateColor = "2";
                        break;
                    case ("黑牌"):
                        vdb.gVehicleData.nPlateColor = "3";
                        break;
                    default:
                        vdb.gVehicleData.nPlateColor = "4";
                        break;
                }

                var sV1Image = string.Empty;    //主图
                // The main image prefers the panoramic file, falls back to the side snapshot, and
                // is otherwise empty.
                if (filelist.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.Panoramic))
                {
                    sV1Image = filelist.Files[UpLoadDgzcDataModel.FileEnum.Panoramic].FileName;
                }
                if (string.IsNullOrEmpty(sV1Image)) //当没有全景图时，就放抓拍车辆图片
                {
                    if (filelist.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.SnapCamera))
                    {
                        sV1Image = filelist.Files[UpLoadDgzcDataModel.FileEnum.SnapCamera].FileName;
                    }
                }
                // The values sent are the remote file names built in PostFileBase64Ex, not local
                // paths.
                vdb.gVehicleData.sV1Image = sV1Image;  //desc:主拍摄图片 路径 全景拍摄图片 
                var sPVImage = string.Empty;    //Pressure Vehicle Image

                if (filelist.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.CloseUp))
                {
                    sPVImage = filelist.Files[UpLoadDgzcDataModel.FileEnum.CloseUp].FileName;
                }
                vdb.gVehicleData.sPVImage = sPVImage;   //desc:车牌号图片 路径 车辆特写图片
                // nTotalAxle is filled from is_overload with "是" removed, and left unset when that
                // column is null.
                var isOverload = dr.Field<string>("is_overload");
                if (isOverload != null)
                {
                    vdb.gVehicleData.nTotalAxle = isOverload.Replace("是", string.Empty);
                }
                // Values above 1000 are divided by 1000 and rounded to 2 places: 25340 becomes
                // 25.34, while 980 stays 980. Field<decimal> throws on DBNull, and the catch below
                // handles it.
                decimal dWeight = dr.Field<decimal>("weight");
                if (dWeight > 1000)
                {
                    dWeight = Math.Round(dWeight / 1000, 2);
                }                
                vdb.gVehicleData.dWeight = dWeight.ToString();  //desc: 重量 KG
                double limitWeight;
                // Same conversion for the limit. If the text does not parse, dLimitWeight is left
                // unset.
                if (double.TryParse(dr.Field<string>("setting_weight"), out limitWeight))
                {
                    if (limitWeight > 1000)
                    {
                        limitWeight = Math.Round(limitWeight / 1000, 2);
                    }
                    vdb.gVehicleData.dLimitWeight = limitWeight.ToString(); //desc: 设定重量 KG
                }
                double overWeight;
                if (double.TryParse(dr.Field<string>("overload_num"), out overWeight))
                {
                    // Any positive excess is divided by 1000 regardless of size: 1500 becomes 1.5
                    // and 300 becomes 0.3. Zero or negative values are sent unchanged.
                    if (overWeight>0)
                    {
                        overWeight = Math.Round(overWeight / 1000, 2);
                    }
                    vdb.gVehicleData.dOverWeight = overWeight.ToString();      //desc：超重量 KG

                }
                var wt = dr.Field<string>("overload_per"); //desc：超重率
                var wtt = dr.Field<string>("overload_per_limit");
                float weignt, weigntwt;
                float.TryParse(wt, out weignt);
                float.TryParse(wtt, out weigntwt);
                // "1" only when overload_per is strictly greater than overload_per_limit. Text
                // that does not parse counts as 0, so "12.5" against "10" gives 1, and equal
                // values give 0.
                if(weignt>weigntwt)
                {
                    vdb.gVehicleData.nWeightTrue = "1";
                }
                else
                {
                    vdb.gVehicleData.nWeightTrue = "0";
                }
                vdb.gVehicleData.dRatiorWeight = dr.Field<string>("overload_per");
                // Width, height, length and speed fields are not measured here and are all sent as
                // "0".
                vdb.gVehicleData.dWidth = "0";        //desc：宽度 毫米
                vdb.gVehicleData.dLimitWidth = "0";   //desc: 限宽度 毫米
                vdb.gVehicleData.nWidthTrue = "0";    //desc: 是否超限 0：未超限 1 超限  2无标准尺寸
                vdb.gVehicleData.dOverWidth = "0";    //desc:超宽度 毫米
                vdb.gVehicleData.dRatiorWidth = "0";  //desc:超宽比
                vdb.gVehicleData.dHeight = "0";       //desc：高度
                vdb.gVehicleData.dLimitHeight = "0";  //desc：限高度
                vdb.gVehicleData.nHeightTrue = "0";   //desc: 是否超限 0：未超限 1 超限  2无标准尺寸
                vdb.gVehicleData.dOverHeight = "0";   //desc：超高度 毫米
                vdb.gVehicleData.dRatiorHeight = "0"; //desc：超高比
                vdb.gVehicleData.dLength = "0";       //desc：长度
                vdb.gVehicleData.dLimitLength = "0";  //desc:限长度
                vdb.gVehicleData.nLengthTrue = "0";   //desc: 是否超限 0：未超限 1 超限  2无标准尺寸
                vdb.gVehicleData.dOverLength = "0";   //desc：超长度 毫米
                vdb.gVehicleData.dRatiorLength = "0"; //desc:超长比
                vdb.gVehicleData.dSpeed = "0";        //desc：速度 km/h 
                vdb.gVehicleData.dLimitSpeed = "0";   //desc：限速度
                vdb.gVehicleData.nSpeedTrue = "0";    //desc: 是否超限 0：未超限 1 超限  2无标准尺寸
                vdb.gVehicleData.dOverSpeed = "0";    //desc: 超速度 km/h
                vdb.gVehicleData.dRatiorSpeed = "0";  //desc：超速比
                // The same lane number is also embedded in the uploaded file names.
                vdb.gVehicleData.nLaneID = laneNum;
                vdb.gVehicleData.nLaneDirec = "0";  //desc：车道方向
                vdb.gVehicleData.sLaneName = "收费站称重";     //车道方向
                vdb.gVehicleData.sPrecheckID = string.Empty;    //desc：车辆事前检查ID
                vdb.gVehicleData.nDetectState = "0";    //desc：预检状态
                vdb.gVehicleData.nEnterNums = "0";      //desc：检测次数
                vdb.gVehicleData.sExitTime = string.Empty;      //desc：离开时间 YYYY-MM-DD HH:mm:SS格式,精确到秒

                vdb.gVehicleData.nDataState = "0";      //desc: 数据状态 0：正常 1：无牌车 
                vdb.gVehicleData.sNoteLabel = string.Empty; //desc：备注说明
                vdb.gVehicleData.bCaseClosed = "0";         //desc：结案标识
                vdb.gVehicleData.vehicleType = "0";         //动态称重异常车辆类型
                vdb.gVehicleData.driveShaft = "0";
                vdb.gVehicleData.tyre = "0";
                vdb.gVehicleData.sBVImage = string.Empty;     //后图片路径
                vdb.gVehicleData.sSVImage = string.Empty;     //侧面图片
                var sVideo = string.Empty;         //视频路径
                if (filelist.Files.Any(aa => aa.Key == UpLoadDgzcDataModel.FileEnum.Video))
                {
                    sVideo = filelist.Files[UpLoadDgzcDataModel.FileEnum.Video].FileName;
                }

                vdb.gVehicleData.sV1Video = sVideo; //主拍摄视频放路径
                vdb.gVehicleData.sPaImage = string.Empty;
                vdb.gVehicleData.sSideSecImage = string.Empty;
                vdb.gVehicleData.sDriverImage = string.Empty;
                vdb.gVehicleData.videoStartTime = string.Empty;
                vdb.gVehicleData.videoEndTime = string.Empty;
                vdb.gVehicleData.sExhortImage = string.Empty;
                vdb.gVehicleData.sExhorPlateImage = string.Empty;
                vdb.gVehicleData.sExhorPlatecolour = "0";
                vdb.gVehicleData.sExhorPlateName = string.Empty;
                vdb.gVehicleData.sExhorTime = string.Empty;

                vdb.gVehicleData.isLarge = "0";   //是否是大件货物
                vdb.gVehicleData.nBlacklist = "0"; //车辆黑名单
                vdb.gVehicleData.sAxleInterval = string.Empty; //轴间距
                vdb.gVehicleData.sAxleWeight = string.Empty;  //轴重量

                var license_plate = dr.Field<string>("license_plate");
                // The ownership region is the first two characters of the plate, set only for
                // plates longer than 3 characters.
                if (license_plate != null && (license_plate.Length > 3))
                {
                    vdb.gVehicleData.sPlateOwnerAddress = license_plate.Substring(0, 2);  //desc:车辆归属地 川A11111  川代表-四川
                }

                vdb.gVehicleData.nVehicleTypeCode = "0"; //desc: 车辆类型编号：'0': '客车', '1': '货车', '2': '摩托车','3': '农用车辆', '4': '挂车', '5': '危胡车辆', '6':其它
                vdb.gVehicleData.nHorseTroughType = "0";    //  0：驾驶室 1：后车厢
                vdb.gVehicleData.nAbnormalDrivingType = string.Empty;   //异常行驶类型
                vdb.gVehicleData.nNoCollectReason = "0";   //未采集原因
                vdb.gVehicleData.sOverMonthIndex = string.Empty; //超限载重系数
                vdb.gVehicleData.isCase = 0;    //是否结案 1已结案 0未结案 客户端1  

                vdb.gVehicleData.sDriver2Image = string.Empty;   //图片
                vdb.gVehicleData.sFeatureImage = string.Empty;   //图片
                var sendUrl = string.Format("{0}{1}", _http.TrimEnd('/'), _jbxxpath);


                var model = JsonConvert.SerializeObject(vdb);
                log.Trace(string.Format("上传动态称重数据:{0}，url：{1}，VehData:{2}", message, sendUrl, model));
                // The serialized vehicle data is posted as the body to the basic-info path; the
                // full payload is logged just before.
                var strContent = Post(sendUrl, null, model, true);

                if (!string.IsNullOrEmpty(strContent))
                {
                    var retData = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(strContent);
                    //进行状态码判断
                    if (retData.ret == 1)
                    {
                        //上传成功，记录状态
                        var updateDataSql = string.Format("update  pda_task_weighing_data set upload_state=1,add_date_time='{0}' where task_guid='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(message));
                        // Success needs both ret 1 and at least one row updated in
                        // pda_task_weighing_data whose task_guid equals the prefixed SN. Anything
                        // else falls through to the failure update below.
                        if (weight_informationBLL.Instance.Execute(updateDataSql) > 0)
                        {
                            log.Trace(string.Format("上传动态数据信息:{0}成功！", message));
                            return true;
                        }
                        else
                        {
                            log.Trace(string.Format("修改上传动态数据信息:{0}为已上传失败", message));
                        }
                    }
                    else
                    {
                        log.Trace(string.Format("返回上传动态数据上传数据失败,原因：{0}", retData.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Trace(string.Format("上传动态数据异常:{0}", ex.Message));
            }
            // Reached by every path that does not return early: an empty reply, ret other than 1,
            // zero rows updated, or an exception. Each sets upload_state 2 with the current time.
            var eUpdateDataSql = string.Format("update  pda_task_weighing_data set upload_state=2,add_date_time='{0}' where task_guid='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(message));
            weight_informationBLL.Instance.Execute(eUpdateDataSql);
            return false;
        }

        /// <summary>
        /// Reads one file, builds its remote name, uploads it through the overload below and
        /// records the result in fileList. Video bytes are read as they are and named
        /// "sDateTime/3/lane/原始视频.avi" with no SN. Images go through KDImage.DecodeToBytes and are
        /// named SN + "/sDateTime/3/lane/&lt;label&gt;.jpg". For example, sn "P1" with lane "2"
        /// gives a close-up named "P1/&lt;time&gt;/3/2/车辆特写.jpg".
        /// </summary>
        [ExecutionPoint]
        private void PostFileBase64Ex(string filepath, UpLoadDgzcDataModel.FileEnum filetype, string sn, string sDateTime, ref UpLoadDgzcDataModel.FileList fileList)
        {
            byte[] data = null; 
            string FileName = string.Empty;
            if (filetype == UpLoadDgzcDataModel.FileEnum.Video)
            {
                data = StaticClass.FileToByte(filepath);
                FileName = string.Format("{0}/{1}/{2}/{3}", sDateTime, "3", laneNum, "原始视频.avi");
            }
            else
            {
                string matchString = string.Empty;
                // The label in an image name depends on the file kind; any other kind uses its
                // enum name.
                switch (filetype)
                {
                    case UpLoadDgzcDataModel.FileEnum.CloseUp:
                        matchString = "车辆特写";
                        break;
                    case UpLoadDgzcDataModel.FileEnum.Panoramic:
                        matchString = "车辆大图";
                        break;
                    case UpLoadDgzcDataModel.FileEnum.SnapCamera:
                        matchString = "车侧面看图";
                        break;
                    default:
                        matchString = filetype.ToString();
                        break;
                }
                
                data = KDImage.DecodeToBytes(filepath);
                FileName = sn + string.Format("/{0}/{1}/{2}/{3}.jpg", sDateTime, "3", laneNum, matchString);
            }
            var retpic = PostFileBase64Ex(FileName, data, data.Length);
            if(retpic==null)
            {
                // A null reply sets 2 and keeps any earlier successful entries in Files.
                fileList.ret = 2;
                fileList.msg = string.Format("调用接口失败，PostFileBase64Ex({0})", sn);
                return;
            }
            if (retpic.ret == 1)
            {
                // Success is recorded only when the first reply entry has a key; otherwise
                // fileList is left as it was.
                var so = retpic.data.FirstOrDefault();
                if (so.Key != null)
                {
                    fileList.ret = 1;
                    fileList.msg = FileName + "上传成功！";
                    if (fileList.Files == null)
                    {
                        fileList.Files = new Dictionary<UpLoadDgzcDataModel.FileEnum, UpLoadDgzcDataModel.FileModel>();
                    }
                    // Stored by kind, so the Files.Any checks in UpLoadFile block a second file of
                    // the same kind. FileName is the name that was sent, and FilePath is the value
                    // the service returned.
                    fileList.Files[filetype] = new UpLoadDgzcDataModel.FileModel() { FileName = FileName, FilePath = so.Value.ToString() };
                    log.Trace(fileList.msg + "响应路径=" + so.Value.ToString());
                    return;
                }
            }
            else
            {
                // A rejected upload sets 2 with the service's message. Because ret is overwritten,
                // a later successful file can set it back to 1.
                fileList.ret = 2;
                fileList.msg = string.Format("上传文件{0}，失败。返回信息：{1}", sn, retpic.msg);
                return;
            }
        }

        /// <summary>
        /// 发送图片数据
        /// </summary>
        /// <param name="fullPath"></param>
        /// <param name="fileContent"></param>
        /// <param name="filecLen"></param>
        /// <returns></returns>
        [ExecutionPoint]
        private UpLoadDgzcDataModel.RetPictureModel PostFileBase64Ex(string fullPath, byte[] fileContent, long filecLen)
        {
            // Every file uses the same endpoint. The name goes in the "filename" header, the
            // length in "filelen" only when it is positive, and the bytes are sent as the body.
            var sendUrl = string.Format("{0}{1}", _http.TrimEnd('/'), _upload_panoramapicpath);
            Dictionary<string, object> dirHeads = new Dictionary<string, object>();
            dirHeads["filename"] = fullPath;

            if (filecLen > 0)
            {
                dirHeads["filelen"] = filecLen;
            }
            log.Trace("开始发送图片文件:" + fullPath);
            // The reply is deserialized as it arrives; a null result is reported by the caller as
            // ret 2.
            var retPostFile = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.RetPictureModel>(Post(sendUrl, fileContent, dirHeads));

            return retPostFile;
        }

    }
}

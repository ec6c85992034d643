/*
 * Uploads weighing records from tb_wxx_vehicle to a remote HTTP service, together with their
 * pictures and video. Each upload registers, logs in to obtain sid, finds the row, sends every
 * matching picture and video file, and then posts a vehicle-data message built from the row and
 * the returned file names. The outcome of each attempt is written back to the row's uploadStatus
 * and uploadTime, and the retry query reads them back. After Start enables it, a Windows Forms
 * timer starts background threads that retry failed rows and send heartbeats. The sid field is
 * written by the login and read by both the heartbeat and the vehicle message.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Weighing.BLL;
using UpLoadDgzcDataModel = Weighing.Pribera.UpLoadDgzcDataModel;

namespace Weighing
{
    [AopAttribute]
    public class UpLoadDgzcData : PostBase
    {
        /// <summary>
        /// Base address of the remote service. Every request trims its trailing slash and appends
        /// one of the relative paths below, so those paths are expected to begin with a slash.
        /// </summary>
        string htmldetailbrowserUri;
        string vehicleDataUri;
        string loginRegisterUri;
        string registerUri;
        string pictureFileUploadUri;
        string heartbeatUri;
        /// <summary>
        /// Root folder for pictures. It is prefixed directly to the SN-derived subfolders, so it
        /// must end with a backslash.
        /// </summary>
        string fileRoot;
        string videoFileRoot;
        /// <summary>
        /// Lower bound on dateTime in the retry query. Single quotes are doubled before it is
        /// spliced into the SQL text.
        /// </summary>
        string uploadStartTime;
        string netRoot;
        string serverName;
        /// <summary>
        /// Read once per row inside the retry loop, so clearing it stops the remaining rows of a
        /// retry run from uploading.
        /// </summary>
        bool enableUpload;
        public string laneNum;
        /// <summary>
        /// Prepended to transitID to form the SN used for file lookup and SQL updates, and also
        /// prepended to the row's date before that date is parsed.
        /// </summary>
        string snPrefix;
        bool getplatform;
        int getNetWeigReallycount;
        /// <summary>
        /// Session id returned by the login call. A failed login leaves the previous value in
        /// place.
        /// </summary>
        string sid;
        /// <summary>
        /// Tick counter driving both schedules in Timer_Elapsed. It resets to 0 when it reaches
        /// 36000.
        /// </summary>
        int yanmorecount;
        bool getright;
        int getRightcount;
        System.Windows.Forms.Timer timer;
        Logger Logger;

        #region 构造函数
        /// <summary>
        /// The timer starts disabled, and nothing runs until Start is called.
        /// </summary>
        public UpLoadDgzcData()
        {
            timer = new System.Windows.Forms.Timer();
            // 600000 ms gives one tick every 10 minutes.
            timer.Interval = 600000;
            timer.Enabled = false;
            timer.Tick += Timer_Elapsed;
            Logger = LogManager.GetCurrentClassLogger();
        }
        #endregion

        #region 定时器
        /// <summary>
        /// Runs on the UI thread, because this is a Windows Forms timer, and only starts worker
        /// threads, so the UI is not blocked. Traced from a counter of 0: the retry check (0 % 60)
        /// and the heartbeat check (0 % 180) both pass, so both threads start. The retry check
        /// passes again at 60, 120 and later multiples of 60, and the heartbeat check at 180, 360
        /// and later multiples of 180.
        /// </summary>
        private void Timer_Elapsed(object sender, EventArgs e)
        {
            // Resetting at 36000 keeps the counter bounded. Because 36000 is a multiple of both 60
            // and 180, the schedules stay in step across the reset.
            if (yanmorecount == 36000)
            {
                yanmorecount = 0;
            }
            if (yanmorecount % 60 == 0)
            {
                // The retry thread starts only while getplatform is false. Once it is true, the
                // counter below clears it after more than 10 passes through this block.
                if (!this.getplatform)
                {
                    getNetWeigReallycount = 0;
                    // This runs on a background thread, like the heartbeat below,
                    // so a long retry run does not delay the following ticks.
                    StartReUploadThread();
                }
                if (getNetWeigReallycount > 10)
                {
                    getNetWeigReallycount = 0;
                    this.getplatform = false;
                }
                getNetWeigReallycount++;
            }
            if (yanmorecount % 180 == 0)
            {
                // The heartbeat is gated by getright and getRightcount in the same way that the
                // retry is gated by getplatform and getNetWeigReallycount.
                if (!this.getright)
                {
                    getRightcount = 0;
                    StartHeartbeatThread();
                }
                if (getRightcount > 10)
                {
                    getRightcount = 0;
                    this.getright = false;
                }
                getRightcount++;
            }
            yanmorecount++;
        }
        #endregion

        #region 启动定时器
        /// <summary>
        /// 启动定时器
        /// </summary>
        public void Start()
        {
            timer.Enabled = true;
        }
        #endregion

        #region 停止定时器
        /// <summary>
        /// 停止定时器
        /// </summary>
        public void Stop()
        {
            timer.Enabled = false;
        }
        #endregion

        #region 补传
        /// <summary>
        /// 后台线程补传
        /// </summary>
        private void StartReUploadThread()
        {
            // A background thread does not keep the process alive on exit, so a retry run can be
            // cut off partway through.
            new Thread(ReUploadThreadProc) { IsBackground = true }.Start();
        }

        private void ReUploadThreadProc()
        {
            ReUploadFailedData();
        }

        /// <summary>
        /// 补传上传失败的数据
        /// </summary>
        private void ReUploadFailedData()
        {
            string sql = string.Empty;
            string startTime = uploadStartTime?.Replace("'", "''");
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    sql = "select transitID from tb_wxx_vehicle where uploadStatus in (2,3,4) and DATEADD(MINUTE, 10, uploadTime) < '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' and dateTime >= '" + startTime + "'";
                    break;
                case DatabaseType.MySql:
                    sql = "select transitID from tb_wxx_vehicle where uploadStatus in (2,3,4) and uploadTime < date_sub(now(), interval 10 minute) and dateTime >= '" + startTime + "'";
                    break;
                case DatabaseType.Sqlite:
                    sql = "select transitID from tb_wxx_vehicle where uploadStatus in (2,3,4) and uploadTime < datetime('now', 'localtime', '-10 minutes') and dateTime >= '" + startTime + "'";
                    break;
                default:
                    sql = "select transitID from tb_wxx_vehicle where uploadStatus in (2,3,4) and DATEADD(MINUTE, 10, uploadTime) < '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' and dateTime >= '" + startTime + "'";
                    break;
            }
            // Each row goes through the full UpLoadData(string) path, so every row repeats the
            // login before its upload.
            foreach (DataRow row in weight_informationBLL.Instance.GetDataTable(sql).Rows)
            {
                if (enableUpload)
                {
                    UpLoadData(row["transitID"].ToString());
                }
            }
        }
        #endregion

        #region 心跳
        /// <summary>
        /// 后台线程发送心跳
        /// </summary>
        private void StartHeartbeatThread()
        {
            new Thread(HeartbeatThreadProc) { IsBackground = true }.Start();
        }

        private void HeartbeatThreadProc()
        {
            SendHeartbeat();
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendHeartbeat()
        {
            // Failures are only logged. This method never touches getright, and an exception
            // inside it is logged instead of being raised on the worker thread.
            try
            {
                UpLoadDgzcDataModel.ReturnMsg model;
                string retjson;
                // The stored login sid goes under "siteId", and serverName goes under "sid".
                var param = new Dictionary<string, object>()
                {
                    ["siteId"] = sid,
                    ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["sid"] = serverName
                };
                string requestUri = htmldetailbrowserUri.TrimEnd('/') + heartbeatUri;
                string json = JsonConvert.SerializeObject(param);
                retjson = Post(requestUri, null, json, true);
                if (string.IsNullOrEmpty(retjson))
                {
                    Logger.Trace("心跳上传失败，" + serverName + " 接口返回值为空");
                    return;
                }
                model = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(retjson);
                if (model.ret != 1)
                {
                    Logger.Trace(string.Format("心跳上传失败，{0} 状态码{1} {2}", serverName, model.ret, model.msg));
                }
            }
            catch (Exception ex)
            {
                Logger.Trace("心跳上传发生错误：" + ex.Message);
            }
        }
        #endregion

        #region 注册
        /// <summary>
        /// 注册
        /// </summary>
        /// <returns></returns>
        private bool RegisterEx()
        {
            try
            {
                string requestUri = string.Format("{0}{1}", htmldetailbrowserUri.TrimEnd('/'), registerUri);
                string retjson = Post(requestUri, null, false, false);
                if (!string.IsNullOrEmpty(retjson))
                {
                    var model = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(retjson);
                    if (model != null)
                    {
                        if (model.ret == 1)
                        {
                            return true;
                        }
                        Logger.Trace(string.Format("调用注册接口失败：{0}", model.msg));
                        return false;
                    }
                    Logger.Trace("调用注册接口失败，接口返回值为空或格式不正确!");
                }
                else
                {
                    Logger.Trace("调用注册接口失败，接口返回值为空或接口异常!");
                }
            }
            catch (Exception ex)
            {
                Logger.Trace(string.Format("调用注册接口失败：{0}", ex.Message));
            }
            return false;
        }
        #endregion

        #region 高速登录注册
        /// <summary>
        /// 高速登录注册
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns></returns>
        public bool LoginRegisterEx(out string siteId)
        {
            siteId = string.Empty;
            if (!RegisterEx())
            {
                return false;
            }

            try
            {
                string requestUri = string.Format("{0}{1}", htmldetailbrowserUri.TrimEnd('/'), loginRegisterUri);

                var param = new Dictionary<string, object>();
                param["siteId"] = string.Empty;
                param["sid"] = serverName;
                var retjson = Post(requestUri, null, param, true, false);
                if (!string.IsNullOrEmpty(retjson))
                {
                    var loginModel = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.RetLoginMsg>(retjson);
                    if (loginModel != null)
                    {
                        if (loginModel.ret == 1)
                        {
                            sid = loginModel.data.sid;
                            siteId = loginModel.data.siteId;
                            return true;
                        }
                        else
                        {
                            Logger.Trace(string.Format("调用登录消息上传接口，接口返回状态码{0}", loginModel.msg));
                        }
                    }
                    else
                    {
                        Logger.Trace("调用登录消息上传接口失败，上传接口返回值为空或格式不正确!");
                    }
                }
                else
                {
                    Logger.Trace("调用登录消息上传接口失败，上传接口返回值为空或接口异常!");
                }
            }
            catch (Exception ex)
            {
                Logger.Trace("上传登录消息发生错误，进入catch程序块" + ex.Message);
            }
            return false;
        }


        #endregion

        #region 查找过磅缓存
        /// <summary>
        /// 查找过磅缓存
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DataRow GetDataTableById(string id)
        {
            var dtWeighWeb = weight_informationBLL.Instance.GetWeightInfo(id);
            if (dtWeighWeb.Rows.Count > 0)
            {
                return dtWeighWeb.Rows[0];
            }
            return null;
        }
        #endregion

        #region 上传图片和视频
        /// <summary>
        /// 上传图片和视频
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="sDateTime"></param>
        /// <param name="islogin"></param>
        /// <returns></returns>
        protected UpLoadDgzcDataModel.FileList UpLoadFile(string SN, string sDateTime, bool islogin = false)
        {
            if (!RegisterEx() && !islogin)
            {
                return null;
            }
            UpLoadDgzcDataModel.FileList fileList = new UpLoadDgzcDataModel.FileList();

            DataRow drListData = GetDataTableById(SN);
            if (drListData != null)
            {
                try
                {
                    //图片处理
                    var dir = string.Format(@"{0}{1}\{2}\{3}\", fileRoot, SN.Substring(0, 4), SN.Substring(0, 6), SN.Substring(0, 8));
                    //不存在则创建文件夹
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    //获取文件路径
                    var files = FileHelper.GetFiles(dir, string.Format("{0}_*.jpg", SN), SearchOption.TopDirectoryOnly);
                    if (files == null || files.Length == 0)
                    {
                        fileList.ret = 3;
                        fileList.msg = string.Format("图片未找到 \t{0}", SN);
                    }
                    else
                    {
                        foreach (var file in files)
                        {
                            //特写，如果已上传不再重新上传
                            if (file.ToLower().IndexOf(UpLoadDgzcDataModel.FileEnum.CloseUp.ToString().ToLower()) > -1)
                            {
                                if (!fileList.Files.Any(p => p.Value.FilePath.EndsWith("sCloseUpPictures")))
                                {
                                    //图片上传
                                    UpLoadImages(file, UpLoadDgzcDataModel.FileEnum.CloseUp, SN, sDateTime, ref fileList);
                                    continue;
                                }
                            }

                            //全景，如果未上传则上传
                            if (file.Contains("_Zgl_") && file.Contains("_E"))
                            {
                                if (!fileList.Files.Any(p => p.Value.Hook > 0))
                                {
                                    //图片上传
                                    UpLoadImages(file, UpLoadDgzcDataModel.FileEnum.Panoramic, SN, sDateTime, ref fileList);
                                    continue;
                                }
                            }

                            //抓拍，如果全景未上传则上传
                            if (file.Contains("_A"))
                            {
                                if (!fileList.Files.Any(p => p.Value.Hook == 0))
                                {
                                    //图片上传
                                    UpLoadImages(file, UpLoadDgzcDataModel.FileEnum.SnapCamera, SN, sDateTime, ref fileList);
                                }
                            }
                        }
                    }

                    //视频处理
                    dir = string.Format(@"{0}{1}\{2}\{3}\", videoFileRoot, SN.Substring(0, 4), SN.Substring(0, 6), SN.Substring(0, 8));
                    //不存在则创建文件夹
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    //获取文件路径
                    files = FileHelper.GetFiles(dir, string.Format("{0}_Video1_*_T*.mp4", SN), SearchOption.TopDirectoryOnly);
                    if (files == null || files.Length == 0)
                    {
                        fileList.ret = 4;
                        fileList.msg = string.Format("视频未找到 \t{0}", SN);
                    }
                    else
                    {
                        foreach (var file in files)
                        {
                            if (file.ToLower().IndexOf(SN.ToString().ToLower()) > -1)
                            {
                                // Only the first video whose server path ends with "sV1Videos" is
                                // kept, and later matches are skipped.
                                if (!fileList.Files.Any(p => p.Value.FilePath.EndsWith("sV1Videos")))
                                {
                                    //视频上传,如果已上传不再重新上传
                                    UpLoadImages(file, UpLoadDgzcDataModel.FileEnum.Video, SN, sDateTime, ref fileList);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    fileList.ret = 2;
                    fileList.msg = string.Format("上传视频和图片失败 \t{0} \t{1}", SN, ex.Message);
                }
            }
            else
            {
                fileList.ret = 3;
                fileList.msg = string.Format("上传视频和图片失败:{0}毫秒数据已删除，取消上传 ", SN);
            }
            return fileList;
        }
        #endregion

        #region  图片上传
        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="file"></param>
        /// <param name="ftype"></param>
        /// <param name="SN"></param>
        /// <param name="sDateTime"></param>
        /// <param name="fileList"></param>
        private void UpLoadImages(string file, UpLoadDgzcDataModel.FileEnum ftype, string SN, string sDateTime, ref UpLoadDgzcDataModel.FileList fileList)
        {
            byte[] bt = null;
            string picname = string.Empty;

            if (ftype == UpLoadDgzcDataModel.FileEnum.Video)
            {
                // Video bytes are read directly from the file, while pictures go through
                // KDImage.DecodeToBytes below.
                bt = StaticClass.FileToByte(file);
                picname = String.Format("{0}_{1}_{2}_{3}.mp4", sDateTime, "4", laneNum, "VIDEO1");
            }
            else
            {
                string ftypename = string.Empty;
                switch (ftype)
                {
                    case UpLoadDgzcDataModel.FileEnum.CloseUp:
                        ftypename = "CLOSEUP";
                        break;
                    case UpLoadDgzcDataModel.FileEnum.Panoramic:
                        ftypename = "PANO";
                        break;
                    case UpLoadDgzcDataModel.FileEnum.SnapCamera:
                        ftypename = "INF";
                        break;
                    default:
                        ftypename = ftype.ToString();
                        break;
                }
                bt = KDImage.DecodeToBytes(file);
                picname = SN + String.Format("_{0}_{1}_{2}_{3}.jpg", sDateTime, "4", laneNum, ftypename);
            }


            // A null reply records ret 2 and leaves Files untouched.
            var ret = UpLoadPicture(picname, bt, bt.Length);
            if (ret == null)
            {
                fileList.ret = 2;
                fileList.msg = string.Format("调用上传文件接口返回值为空 \t{0}", SN);
                return;
            }
            if (ret.ret == 1)
            {
                // Only the first data entry is used. Its value becomes FilePath, and the EndsWith
                // checks in UpLoadFile and UpLoadData look for marker strings in that value. If
                // ret is 1 but the first entry has a null key, fileList is left as it was.
                var item = ret.data.FirstOrDefault();
                if (item.Key != null)
                {
                    fileList.ret = 1;
                    fileList.msg = picname + " 上传成功";

                    if (fileList.Files == null)
                    {
                        fileList.Files = new Dictionary<UpLoadDgzcDataModel.FileEnum, UpLoadDgzcDataModel.FileModel>();
                    }

                    // Indexing by file type means a second upload of the same type replaces the
                    // earlier entry.
                    fileList.Files[ftype] = new UpLoadDgzcDataModel.FileModel() { FileName = picname, FilePath = item.Value.ToString() };

                    Logger.Trace(fileList.msg + " 上传结果 " + item.Value.ToString());
                    return;
                }
            }
            else
            {
                fileList.ret = 2;
                fileList.msg = string.Format("调用上传文件接口失败：{0} \t{1}", SN, ret.msg);
            }
        }
        #endregion

        #region 文件上传接口
        /// <summary>
        /// 文件上传接口
        /// </summary>
        /// <param name="picname"></param>
        /// <param name="bytes"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private UpLoadDgzcDataModel.RetPictureModel UpLoadPicture(string picname, byte[] bytes, long length)
        {
            string requestUri = string.Format("{0}{1}", htmldetailbrowserUri.TrimEnd('/'), pictureFileUploadUri);
            var param = new Dictionary<string, object>();
            param["fileName"] = picname;
            if (length > 0)
            {
                param["fileSize"] = length;
            }
            Logger.Trace("上传文件：" + picname);
            return JsonConvert.DeserializeObject<UpLoadDgzcDataModel.RetPictureModel>(Post(requestUri, bytes, param));
        }
        #endregion

        #region 上传数据
        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool UpLoadData(string SN)
        {
            LoginRegisterEx(out _);
            if (string.IsNullOrEmpty(sid))
            {
                Logger.Trace("SID获取失败");
            }
            var dataRow = GetDataTableById(SN);
            return dataRow != null && UpLoadData(dataRow);
        }

        /// <summary>
        /// Returns true only when the vehicle message is accepted and the status update changes a
        /// row. Every uploadStatus update carries "uploadStatus&lt;&gt;Success", so a row already
        /// marked successful is never changed again.
        /// </summary>
        public bool UpLoadData(DataRow dr)
        {
            var sn = snPrefix + dr["transitID"].ToString();
            // The prefix is also added to the date text before parsing. If DateTime.TryParse
            // fails, datetm stays DateTime.MinValue and sendDt becomes "00010101000000".
            var scendtime = snPrefix + dr["date"].ToString();
            // Single quotes are doubled so the SN can sit inside the SQL string literals below.
            var sqlSn = sn.Replace("'", "''");
            try
            {
                if (!RegisterEx())
                {
                    Logger.Trace("上传超限过程数据登入失败");
                    // The doubled braces survive interpolation as single braces, and string.Format
                    // then fills {0}, {1} and {2}. Status 2 is one of the values the retry query
                    // picks up.
                    string upsql = string.Format($"update tb_wxx_vehicle set uploadStatus={{0}},uploadTime ='{{1}}' where transitID = '{{2}}' and uploadStatus<>{UpLoadStatus.Success}", 2, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSn);
                    weight_informationBLL.Instance.Execute(upsql);
                    return false;
                }
                Dictionary<string, object> dics = new Dictionary<string, object>();
                dics["transitID"] = sn;
                DateTime.TryParse(scendtime, out DateTime datetm);
                var sendDt = datetm.ToString("yyyyMMddHHmmss");
                UpLoadDgzcDataModel.FileList fileList = UpLoadFile(sn, sendDt);
                // Null comes only from a failed registration inside UpLoadFile. This path returns
                // without updating the row's status.
                if (fileList == null)
                {
                    Logger.Trace("获取上传文件数据失败");
                    return false;
                }
                if (fileList.ret != 1)
                {
                    Logger.Trace(fileList.msg);
                    // Stores the file step's code as the status: 2 for an upload error, 3 for a
                    // missing row or picture, 4 for a missing video. These are exactly the codes
                    // the retry query selects.
                    string upsql = string.Format($"update tb_wxx_vehicle set uploadStatus={{0}},uploadTime ='{{1}}' where transitID = '{{2}}' and uploadStatus<>{UpLoadStatus.Success}", fileList.ret.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSn);
                    weight_informationBLL.Instance.Execute(upsql);
                    return false;
                }
                UpLoadDgzcDataModel.VehicleDataBean vehicleDataBean = new UpLoadDgzcDataModel.VehicleDataBean();
                vehicleDataBean.sid = sid;
                vehicleDataBean.gVehicleData = new UpLoadDgzcDataModel.VehicleData();
                vehicleDataBean.gVehicleData.sHostID = netRoot;
                vehicleDataBean.gVehicleData.sHostName = serverName;
                vehicleDataBean.gVehicleData.sID = sid;
                var dateTime = dr.Field<string>("date");
                vehicleDataBean.gVehicleData.sDateTime = dateTime;

                vehicleDataBean.gVehicleData.sPlateName = dr.Field<string>("carBrand");

                // Maps the plate-colour label to a code: green gives "2", yellow "1", blue "3",
                // black "4", and any other value, including null, gives "0".
                switch (dr.Field<string>("carBrandcolor"))
                {
                    case "绿牌":
                        vehicleDataBean.gVehicleData.nPlateColor = "2";
                        break;
                    case "黄牌":
                        vehicleDataBean.gVehicleData.nPlateColor = "1";
                        break;
                    case "蓝牌":
                        vehicleDataBean.gVehicleData.nPlateColor = "3";
                        break;
                    case "黑牌":
                        vehicleDataBean.gVehicleData.nPlateColor = "4";
                        break;
                    default:
                        vehicleDataBean.gVehicleData.nPlateColor = "0";
                        break;

                }
                string imageW1 = String.Empty;
                // Prefers the panoramic file when a stored path ends with "sV1Images", and
                // otherwise falls back to the snapshot file when a path ends with "sSVImage". If
                // neither matches, an empty name is sent.
                if (fileList.Files.Any(p => p.Value.FilePath.EndsWith("sV1Images")))
                {
                    imageW1 = fileList.Files[UpLoadDgzcDataModel.FileEnum.Panoramic].FileName;
                }
                if (string.IsNullOrEmpty(imageW1))
                {
                    if (fileList.Files.Any(p => p.Value.FilePath.EndsWith("sSVImage")))
                    {
                        imageW1 = fileList.Files[UpLoadDgzcDataModel.FileEnum.SnapCamera].FileName;
                    }
                }
                vehicleDataBean.gVehicleData.sV1Image = imageW1;

                string imageW2 = string.Empty;
                if (fileList.Files.Any(p => p.Value.FilePath.EndsWith("sCloseUpPictures")))
                {
                    imageW2 = fileList.Files[UpLoadDgzcDataModel.FileEnum.CloseUp].FileName;
                }
                vehicleDataBean.gVehicleData.sPVImage = imageW2;
                var axle = dr.Field<string>("nTotalAxle");
                if (axle != null)
                {
                    vehicleDataBean.gVehicleData.nTotalAxle = axle.Replace("轴", string.Empty); //非必填项，防止抓拍和现场轴数不一致的情况发送错误报文
                }

                // Values above 1000 are divided by 1000 and rounded to two places, so 25340
                // becomes 25.34. A value of 1000 or less is sent unchanged.
                decimal weight = dr.Field<decimal>("wRe");
                if (weight > 1000)
                {
                    weight = Math.Round(weight / 1000, 2);
                }
                vehicleDataBean.gVehicleData.dWeight = weight.ToString();

                // When the text does not parse, dLimitWeight is left unset. Otherwise the scaling
                // matches wRe above.
                if (double.TryParse(dr.Field<string>("limitWeight"), out double limitWeight))
                {
                    if (limitWeight > 1000)
                    {
                        limitWeight = Math.Round(limitWeight / 1000, 2);
                    }
                    vehicleDataBean.gVehicleData.dLimitWeight = limitWeight.ToString();
                }
                if (double.TryParse(dr.Field<string>("overWeight"), out double overWeight))
                {
                    // Unlike the two weights above, any positive value is divided, so 500 becomes
                    // 0.5 and 1500 becomes 1.5. Zero or a negative value is sent as is.
                    if (overWeight > 0)
                    {
                        overWeight = Math.Round(overWeight / 1000, 2);
                    }
                    vehicleDataBean.gVehicleData.dOverWeight = overWeight.ToString();
                }

                var cnt = dr.Field<string>("axleAmount");
                var rel = dr.Field<string>("axleLimit");
                // Text that fails to parse becomes 0. For example, "55" against "49" gives "1",
                // while two unparseable values give 0 > 0, which is false, and so "2".
                float.TryParse(cnt, out float cntValue);
                float.TryParse(rel, out float relValue);
                if (cntValue > relValue)
                {
                    vehicleDataBean.gVehicleData.nWeightTrue = "1";
                }
                else
                {
                    vehicleDataBean.gVehicleData.nWeightTrue = "2";
                }
                // Sent as the raw text of axleAmount, not as the parsed value.
                vehicleDataBean.gVehicleData.dRatiorWeight = dr.Field<string>("axleAmount");
                // From here the message fields are fixed values that do not depend on the row,
                // apart from laneNum, the video name and the plate prefix below.
                vehicleDataBean.gVehicleData.dWidth = "2";
                vehicleDataBean.gVehicleData.dLimitWidth = "2";
                vehicleDataBean.gVehicleData.nWidthTrue = "2";
                vehicleDataBean.gVehicleData.dOverWidth = "2";
                vehicleDataBean.gVehicleData.dRatiorWidth = "2";
                vehicleDataBean.gVehicleData.dHeight = "2";
                vehicleDataBean.gVehicleData.dLimitHeight = "2";
                vehicleDataBean.gVehicleData.nHeightTrue = "2";
                vehicleDataBean.gVehicleData.dOverHeight = "2";
                vehicleDataBean.gVehicleData.dRatiorHeight = "2";
                vehicleDataBean.gVehicleData.dLength = "2";
                vehicleDataBean.gVehicleData.dLimitLength = "2";
                vehicleDataBean.gVehicleData.nLengthTrue = "2";
                vehicleDataBean.gVehicleData.dOverLength = "2";
                vehicleDataBean.gVehicleData.dRatiorLength = "2";
                vehicleDataBean.gVehicleData.dSpeed = "2";
                vehicleDataBean.gVehicleData.dLimitSpeed = "2";
                vehicleDataBean.gVehicleData.nSpeedTrue = "2";
                vehicleDataBean.gVehicleData.dOverSpeed = "2";
                vehicleDataBean.gVehicleData.dRatiorSpeed = "2";
                vehicleDataBean.gVehicleData.nLaneID = laneNum;
                vehicleDataBean.gVehicleData.nLaneDirec = "2";
                vehicleDataBean.gVehicleData.sLaneName = "车道";
                vehicleDataBean.gVehicleData.sPrecheckID = string.Empty;
                vehicleDataBean.gVehicleData.nDetectState = "2";
                vehicleDataBean.gVehicleData.nEnterNums = "2";
                vehicleDataBean.gVehicleData.sExitTime = string.Empty;
                vehicleDataBean.gVehicleData.nDataState = "2";
                vehicleDataBean.gVehicleData.sNoteLabel = string.Empty;
                vehicleDataBean.gVehicleData.bCaseClosed = "2";
                vehicleDataBean.gVehicleData.vehicleType = "2";
                vehicleDataBean.gVehicleData.driveShaft = "2";
                vehicleDataBean.gVehicleData.tyre = "2";
                vehicleDataBean.gVehicleData.sBVImage = string.Empty;
                vehicleDataBean.gVehicleData.sSVImage = string.Empty;

                string video = string.Empty;
                if (fileList.Files.Any(p => p.Value.FilePath.EndsWith("sV1Videos")))
                {
                    video = fileList.Files[UpLoadDgzcDataModel.FileEnum.Video].FileName;
                }
                vehicleDataBean.gVehicleData.sV1Video = video;
                vehicleDataBean.gVehicleData.sPaImage = string.Empty;
                vehicleDataBean.gVehicleData.sSideSecImage = string.Empty;
                vehicleDataBean.gVehicleData.sDriverImage = string.Empty;
                vehicleDataBean.gVehicleData.videoStartTime = string.Empty;
                vehicleDataBean.gVehicleData.videoEndTime = string.Empty;
                vehicleDataBean.gVehicleData.sExhortImage = string.Empty;
                vehicleDataBean.gVehicleData.sExhorPlateImage = string.Empty;
                vehicleDataBean.gVehicleData.sExhorPlatecolour = "2";
                vehicleDataBean.gVehicleData.sExhorPlateName = string.Empty;
                vehicleDataBean.gVehicleData.sExhorTime = string.Empty;
                vehicleDataBean.gVehicleData.isLarge = "2";
                vehicleDataBean.gVehicleData.nBlacklist = "2";
                vehicleDataBean.gVehicleData.sAxleInterval = string.Empty;
                vehicleDataBean.gVehicleData.sAxleWeight = string.Empty;

                var plate = dr.Field<string>("carBrand");
                // Takes the first two characters of the plate, but only when the plate is longer
                // than three characters. Otherwise the field is left unset.
                if (plate != null && plate.Length > 3)
                {
                    vehicleDataBean.gVehicleData.sPlateOwnerAddress = plate.Substring(0, 2);
                }
                vehicleDataBean.gVehicleData.nVehicleTypeCode = "2";
                vehicleDataBean.gVehicleData.nHorseTroughType = "2";
                vehicleDataBean.gVehicleData.nAbnormalDrivingType = string.Empty;
                vehicleDataBean.gVehicleData.nNoCollectReason = "2";
                vehicleDataBean.gVehicleData.sOverMonthIndex = string.Empty;

                vehicleDataBean.gVehicleData.isCase = 0;

                vehicleDataBean.gVehicleData.sDriver2Image = string.Empty;
                vehicleDataBean.gVehicleData.sFeatureImage = string.Empty;

                var requestUri = string.Format("{0}{1}", htmldetailbrowserUri.TrimEnd('/'), vehicleDataUri);
                var param = JsonConvert.SerializeObject(vehicleDataBean);

                Logger.Trace(string.Format("上传报文：SN={0}，接口地址={1}，参数={2}", sn, requestUri, param));
                // An empty reply skips the success branch and reaches the failure update at the
                // end.
                var retjson = Post(requestUri, null, param, true);
                if (!string.IsNullOrEmpty(retjson))
                {
                    var model = JsonConvert.DeserializeObject<UpLoadDgzcDataModel.ReturnMsg>(retjson);
                    if (model.ret == 1)
                    {
                        string upsql = string.Format($"update tb_wxx_vehicle set uploadStatus={UpLoadStatus.Success},uploadTime ='{{0}}' where transitID = '{{1}}' and uploadStatus<>{UpLoadStatus.Success}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSn);
                        // Zero affected rows means the row was already marked successful or no
                        // longer exists. Control then falls through to the failure update, whose
                        // guard leaves an already successful row as it is, and the method returns
                        // false.
                        if (weight_informationBLL.Instance.Execute(upsql) > 0)
                        {
                            Logger.Trace(string.Format("数据上传成功 \t{0}", sn));
                            return true;
                        }
                        else
                        {
                            Logger.Trace(string.Format("数据上传失败 \t{0}", sn));
                        }
                    }
                    else
                    {
                        Logger.Trace(string.Format("调用车辆数据上传接口失败：{0}", model.msg));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged here, including a reply that deserializes to
                // null. The row is then marked as failed below.
                Logger.Trace(string.Format("车辆数据上传失败 \t{0}", ex.Message));
            }
            // Marks the attempt as failed and stamps the time, which the retry query compares
            // against its 10-minute window.
            string failsql = string.Format($"update tb_wxx_vehicle set uploadStatus={UpLoadStatus.Failure},uploadTime ='{{0}}' where transitID = '{{1}}' and uploadStatus<>{UpLoadStatus.Success}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sqlSn);
            weight_informationBLL.Instance.Execute(failsql);
            return false;
        }
        #endregion
    }
}

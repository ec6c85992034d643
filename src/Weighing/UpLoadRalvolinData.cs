
/*
 * Uploads weighing records and vehicle-exit records, each given as a DataRow, to remote HTTP
 * endpoints with their pictures and videos, and sends a periodic heartbeat. UpLoadDataThread and
 * UpLoadOutVehicleDataThread each start a background thread that waits three seconds and then
 * calls UpLoadData or UpLoadOutVehicleData. Those methods collect the record's files through
 * GetImageVideo, build a model, serialize it to JSON, Base64- and URL-encode it into form fields,
 * post it, and record the outcome through weight_informationBLL statements. Failure counters are
 * static, so every instance and thread shares them under _dataLock or _outDataLock. The one-second
 * timer set up in the constructor sends heartbeats only after Start enables it.
 */
namespace Weighing
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Web;
    using Weighing.BLL;
    using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;
    using Weighing.Comm;
    using Weighing.DB;

    /// <summary>
    /// Every HTTP call goes through Post overloads inherited from PostBase. Instance fields are
    /// filled when each object is created, while the static fields are filled once by the static
    /// constructor and shared by all instances.
    /// </summary>
    [Aop]//注解类
    public class UpLoadRalvolinData : PostBase
    {
        /// <summary>
        /// 地磅司机终端上传接口地址
        /// </summary>
        protected string _uploadUrl = WF.En();

        /// <summary>
        /// 地磅司机终端修改接口地址
        /// </summary>
        protected string _outUploadUrl = WF.Po();

        /// <summary>
        /// 在线监测链接地址
        /// </summary>
        protected string _aliveUrl = WF.El();

        /// <summary>
        /// 授权编码
        /// </summary>
        protected string _authorizeId = WF.Eki();

        /// <summary>
        /// 校验码
        /// </summary>
        protected static string _checkId = null;

        /// <summary>
        /// 场站编码
        /// </summary>
        protected static string _indexCode = null;

        /// <summary>
        /// 数据标识
        /// </summary>
        protected static string _prefix = null;

        /// <summary>
        /// 文件上传模式 http base64
        /// </summary>
        protected static string _fileUploadMode = null;

        /// <summary>
        /// 文件访问地址
        /// </summary>
        protected static string _fileUploadUrl = null;

        /// <summary>
        /// 图像文件路径
        /// </summary>
        protected string _picturePath = WF.Egz();

        /// <summary>
        /// 视频文件路径
        /// </summary>
        protected string _videoPath = WF.Ea();

        /// <summary>
        /// 出场图像文件路径
        /// </summary>
        protected string _efPictruePath = WF.Eiz();

        /// <summary>
        /// 出场视频文件路径
        /// </summary>
        protected string _efVideoPath = WF.Eiy();

        /// <summary>
        /// 车道编号
        /// </summary>
        protected string _laneNum = WF.Bo();

        /// <summary>
        /// 是否写日志
        /// </summary>
        protected bool _isWritePriberaLog = WF.Emc();

        /// <summary>
        /// 是否同步到工单系统
        /// </summary>
        protected bool _isSave2Gdzc = WF.Ek();

        /// <summary>
        /// 上传数据超时时间
        /// </summary>
        protected int _zcReqTimeout = WF.Wj();

        /// <summary>
        /// 正常称重的日志
        /// </summary>
        protected Logger _logger = NLog.LogManager.GetLogger(WF.Cw());

        /// <summary>
        /// 失败的日志
        /// </summary>
        protected Logger _failLogger = NLog.LogManager.GetLogger(WF.Evn());

        /// <summary>
        /// 正常数据锁
        /// </summary>
        private static object _dataLock = new object();

        /// <summary>
        /// 出场数据锁
        /// </summary>
        private static object _outDataLock = new object();

        /// <summary>
        /// 正常数据上传失败次数
        /// </summary>
        private static int _dataFailCount = 0;

        /// <summary>
        /// 出场数据上传失败次数
        /// </summary>
        private static int _outDataFailCount = 0;

        /// <summary>
        /// Runs once, before the first use of the type. _indexCode concatenates _checkId with
        /// WF.Ic(), the same value that UpLoadOutVehicleData passes to GetImageVideo as its source.
        /// </summary>
        static UpLoadRalvolinData()
        {
            // This must be assigned before _indexCode, which is built from it on the next line.
            _checkId = WF.Ee();
            _indexCode = _checkId + WF.Ic();
            _prefix = WF.Eal();
            _fileUploadMode = WF.Egp();
            // GetImageVideo trims any trailing '/' from this value and then uses it as the base of
            // the upload and video URLs.
            _fileUploadUrl = string.Empty;
        }

        /// <summary>
        /// 在线监测任务是否正在执行
        /// </summary>
        protected bool isLoading = false;
        /// <summary>
        /// 超时计数器
        /// </summary>
        protected int timeOutCount = 0;

        /// <summary>
        /// 计数器
        /// </summary>
        protected int count = 0;

        /// <summary>
        /// 监测定时任务启动
        /// </summary>
        public System.Timers.Timer timer;
        /// <summary>
        /// The timer is created disabled, so no heartbeat is sent until Start is called.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread and, with AutoReset left at
        /// its default, repeats every interval.
        /// </summary>
        public UpLoadRalvolinData()
        {

            timer = new System.Timers.Timer()
            {
                Interval = 1000 //1秒钟
            };

            timer.Elapsed += new ElapsedEventHandler(Timer1_Tick);
        }

        /// <summary>
        /// Each call is one second, and count numbers the calls. Count 0 is a multiple of 300, so
        /// the first tick sends a heartbeat at once; later ones go at counts 300, 600 and so on.
        /// Because 36000 is a multiple of 300, resetting at 36000 does not shift this cadence.
        /// </summary>
        private void Timer1_Tick(object sender, ElapsedEventArgs e)
        {
            if (count == 36000)// 10小时
            {
                count = 0;
            }
            if (count % 300 == 0)//五分钟执行一次
            {
                // A heartbeat starts only when isLoading is false. Each start also clears the
                // timeout counter.
                if (!isLoading)
                {
                    timeOutCount = 0;
                    SendHeartbeatThread();//执行任务
                }

                // While isLoading stays true, timeOutCount rises by one per five-minute tick. It
                // reaches 11 after eleven ticks, so the twelfth tick clears isLoading and the tick
                // after that can send again.
                if (timeOutCount > 10)//超时处理
                {
                    timeOutCount = 0;
                    isLoading = false;
                }
                timeOutCount++;
            }
            count++;
        }

        /// <summary>
        /// 开启定时任务
        /// </summary>
        public void Start()
        {
            // The first Elapsed follows one interval, about one second, after this call.
            timer.Enabled = true;//开始创建定时任务
        }

        /// <summary>
        /// 关闭定时任务
        /// </summary>
        public void Stop()
        {
            timer.Enabled = false;
        }

        /// <summary>
        /// 上报式定点侧面抓拍（正常数据）
        /// </summary>
        /// <param name="dr">称重数据</param>
        public void UpLoadDataThread(DataRow dr)
        {
            // Each call starts its own thread and returns at once, and nothing waits for or limits
            // these threads. Several records can therefore upload at the same time and share the
            // static counter.
            var t = new Thread(() =>
            {
                string serialNumber = ConvertHelper.GetString(dr[WF.Rz()]);
                // A row with an empty serial number is dropped with no log entry and no database
                // statement.
                if (string.IsNullOrEmpty(serialNumber))
                {
                    return;
                }
                // The wait runs on the worker thread, so the caller is never blocked.
                Thread.Sleep(3000);
                try
                {
                    // 能到这里就说明已经校验通过了，可以正常称重，不用再去判断是否是接车后的车辆了
                    bool isSuccess;
                    // This is true only when the server accepted the record and the follow-up
                    // update changed at least one row.
                    isSuccess = UpLoadData(dr);

                    if (isSuccess)
                    {
                        weight_informationBLL.Instance.Execute(WF.Ag() + serialNumber + WF.Dak());
                    }
                    else
                    {
                        // UpLoadData also increments this counter when the files are missing, so
                        // that kind of failure raises it by two. UpLoadData resets it to zero once
                        // files are found.
                        lock (_dataLock)
                        {
                            _dataFailCount++;
                            // Greater than 3 means the statement runs on the fourth consecutive
                            // failure and on every failure after it, until the counter is reset.
                            if (_dataFailCount > 3)//连续失败3次，触发地磅到数据库的失败标志
                            {
                                weight_informationBLL.Instance.Execute(WF.Qz() + DateTime.Now.ToString(WF.Is()) + WF.Dby + serialNumber + WF.Dak());
                            }
                        }
                        weight_informationBLL.Instance.Execute(WF.Elb + serialNumber + WF.Ond);
                        // Each move goes from folder + "/" + serial + extension to folder +
                        // WF.Ex() + serial + extension. It covers the pictures and videos under
                        // WF.Egz(), WF.Ea(), WF.Eu() and WF.Bd(), the first two being the same
                        // calls that fill _picturePath and _videoPath.
                        FileHelper.FailMove(WF.Egz() + "/" + serialNumber + ".jpg", WF.Egz() + WF.Ex() + serialNumber + ".jpg", false);
                        FileHelper.FailMove(WF.Ea() + "/" + serialNumber + ".mp4", WF.Ea() + WF.Ex() + serialNumber + ".mp4", false);
                        FileHelper.FailMove(WF.Eu() + "/" + serialNumber + ".jpg", WF.Eu() + WF.Ex() + serialNumber + ".jpg", false);
                        FileHelper.FailMove(WF.Bd() + "/" + serialNumber + ".mp4", WF.Bd() + WF.Ex() + serialNumber + ".mp4", false);
                    }
                }
                catch (Exception ex)
                {
                    // 失败了不能删除视频、图片，因为需要上传失败的记录
                    _failLogger.Trace(WF.Awx + serialNumber + WF.As + ex.Message);
                }
                // 无论是否上传成功都要将这些数据写入数据库，确保不会漏掉数据
                // 写入数据库
                try
                {
                    // This sits outside the first try, so it also runs after an exception from
                    // UpLoadData or from the failure handling above.
                    weight_informationBLL.Instance.Execute(WF.Ell + serialNumber + WF.Dby);
                }
                catch (Exception ex)
                {
                    _failLogger.Trace("写入称重数据库出错： " + ex.Message);
                }
            });
            // As a background thread, it does not keep the process alive when the application
            // exits.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 正常称重数据上传操作
        /// </summary>
        /// <param name="dr">称重数据</param>
        /// <returns>成功或失败</returns>
        protected virtual bool UpLoadData(DataRow dr)
        {
            // Empty goods type, plate number and plate colour are replaced with fixed defaults
            // before they are sent.
            string serialNumber = ConvertHelper.GetString(dr[WF.Rz()]);
            DateTime checkTime = ConvertHelper.GetDateTime(dr[WF.Mc()]);
            string goodsType = ConvertHelper.GetString(dr[WF.Go()]);
            goodsType = string.IsNullOrEmpty(goodsType) ? WF.Gr() : goodsType;
            string plateNo = ConvertHelper.GetString(dr[WF.Jm()]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : WF.Ja();
            string plateColor = ConvertHelper.GetString(dr[WF.Js()]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : WF.Gc();
            // The substring WF.Aiz is removed from the axle text before it is converted to an
            // integer.
            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[WF.Nb()]).Replace(WF.Aiz, string.Empty));
            double vehicleWeight = ConvertHelper.GetDouble(dr[WF.Ft()]);
            double limitWeight = ConvertHelper.GetDouble(dr[WF.Fx()]);
            double overWeight = ConvertHelper.GetDouble(dr[WF.Fp()]);
            double preWeight = ConvertHelper.GetDouble(dr[WF.Ho()]);
            double suttleWeight = ConvertHelper.GetDouble(dr[WF.Pr()]);
            // A DBNull tyre count becomes 12, while any other value is converted.
            int tyreNums = dr[WF.Pk()] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr[WF.Pk()]);
            // The overweight flag compares preWeight with suttleWeight and ignores overWeight.
            // Neither of those two values is scaled by the unit conversion below, and loadRate is
            // formatted from the raw preWeight.
            int isOverWeight = preWeight > suttleWeight ? 1 : 0;
            string loadRate = preWeight.ToString(WF.II);

            #region 数据转换
            // When the unit column, trimmed and lower-cased, equals WF.Unit, the vehicle, limit
            // and over weights are multiplied by 1000; for example, 49.5 becomes 49500.
            if (ConvertHelper.GetString(dr[WF.Gp()]).Trim().ToLower() == WF.Unit)
            {
                vehicleWeight = vehicleWeight * 1000;
                limitWeight = limitWeight * 1000;
                overWeight = overWeight * 1000;
            }
            #endregion

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                // The lists are passed by reference and filled in place. They can hold entries
                // even when the call returns false.
                bool hasFiles = GetImageVideo(serialNumber, _picturePath, _videoPath, WF.Ko(), ref imageArray, ref videoArray);
                if (_isWritePriberaLog)
                {
                    if (imageArray != null && videoArray != null)
                    {
                        _logger.Trace(string.Format(WF.Ahz(), serialNumber, imageArray.Count, videoArray.Count));
                    }
                    else
                    {
                        _logger.Trace(WF.Ahx() + serialNumber + WF.Aia);
                    }
                }

                // The method needs at least one picture and one video. This early return leaves
                // through the try, so the failure statement at the end of the method does not run
                // and no HTTP request is made.
                if (!hasFiles || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_dataLock)
                    {
                        _dataFailCount++;
                        if (_dataFailCount > 3)
                        {
                            string sq = WF.Addjj + DateTime.Now.ToString(WF.Vl()) + WF.Nn + serialNumber + WF.Da;
                            weight_informationBLL.Instance.Execute(sq);
                        }
                    }
                    return false;
                }

                // The counter is reset as soon as files are present, before the server has
                // answered.
                lock (_dataLock)
                {
                    _dataFailCount = 0; //每次上传成功数据，设置成0
                }
                // This statement runs before the upload. A later success or failure statement then
                // records the result for the same serial number.
                string sql = WF.Upd + DateTime.Now.ToString(WF.Vl()) + WF.Dch + serialNumber + WF.Da;

                weight_informationBLL.Instance.Execute(sql);

                // The timestamp is taken before the POST and is written only into the success
                // statement.
                string timestamp = GetTimestamp();

                // laneNo is padded to two characters, so "3" becomes "03" and "12" stays the same.
                // plateType, isDangerous and vehicleSpeed are fixed values.
                UpLoadRalvolinDataModel.VehicleData data = new UpLoadRalvolinDataModel.VehicleData()
                {
                    dataId = _prefix + serialNumber,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = WF.Bt(),
                    vehicleType = WF.Rg,
                    vehicleBrand = WF.Gc(),
                    laneNo = _laneNum.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = axleNum,
                    axleModel = WF.It,
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                // The converter applies the WF.Is() format to DateTime members such as checkTime.
                IsoDateTimeConverter dt = new IsoDateTimeConverter();
                dt.DateTimeFormat = WF.Is();

                string requestText = string.Empty;
                string devRequestText = string.Empty;

                // The posted payload is serialized while the picture and video arrays are still
                // filled, so the file data or URLs are always sent. The nulling below affects only
                // the copy that is logged.
                requestText = Newtonsoft.Json.JsonConvert.SerializeObject(data, Formatting.None, dt);
                // The form carries two fields: the authorization id, and the Base64 of the JSON.
                // Each is URL-encoded as UTF-8.
                Dictionary<string, string> devPostData = new Dictionary<string, string>
                {
                    {WF.Ktj,HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8) },
                    {WF.Ktk,HttpUtility.UrlEncode(EncodeBase64(requestText), Encoding.UTF8) }
                };
                //开发测试使用
                if (_isSave2Gdzc)
                {
                    devPostData[WF.Ktp] = WF.T;
                }
                // The counts are read before the arrays may be nulled, so the log shows how many
                // files were actually sent.
                int imageNum = data.imageArray.Count;
                int videoNum = data.videoArray.Count;
                // Outside the WF.Ktq mode the arrays hold Base64 content. The logged JSON leaves
                // them out and keeps only the counts.
                if (_fileUploadMode != WF.Ktq)
                {
                    data.imageArray = null;
                    data.videoArray = null;
                }
                devRequestText = Newtonsoft.Json.JsonConvert.SerializeObject(data, Formatting.None, dt);
                if (_isWritePriberaLog)
                {
                    _logger.Trace(string.Format(WF.Ahw, serialNumber, _uploadUrl, "******", devRequestText, imageNum, videoNum));
                }
                // _zcReqTimeout is passed as the request timeout for this upload.
                string result = this.Post(_uploadUrl, devPostData, false, _zcReqTimeout);

                if (_isWritePriberaLog)
                {
                    _logger.Trace(WF.X + serialNumber + WF.Ahd + _uploadUrl + WF.Hn + result);
                }
                // An empty response skips the checks and goes on to the failure statement after
                // the try.
                if (!string.IsNullOrEmpty(result))
                {
                    var returnMsg1 = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(result);
                    // Two outcomes count as accepted: code 200 whose message lacks WF.ZSONOBJECT,
                    // and code 500 whose message contains WF.VEHICLEDATA_NULL.
                    if ((returnMsg1.rscode == 200 && !returnMsg1.rsmsg.Contains(WF.ZSONOBJECT)) || (returnMsg1.rscode == 500 && returnMsg1.rsmsg.Contains(WF.VEHICLEDATA_NULL)))
                    {
                        string sqlText = WF.Lnn + timestamp + WF.Nnt + DateTime.Now.ToString(WF.Vl()) + WF.Ref + serialNumber + WF.Da;

                        // Even an accepted upload returns false when the update matches no rows.
                        // The method then falls through and runs the failure statement.
                        if (weight_informationBLL.Instance.Execute(sqlText) > 0)
                        {
                            _logger.Trace(string.Format(WF.Zx, serialNumber, returnMsg1.rscode));
                            return true;
                        }
                        else
                        {
                            _logger.Trace(WF.Zr + serialNumber + WF.Zrs);
                        }
                    }
                    else
                    {
                        _logger.Trace(WF.Vj + returnMsg1.errorCode + WF.Ahj + returnMsg1.rsmsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, serialization and deserialization exceptions end here and then fall
                // through to the failure statement.
                _logger.Trace(WF.Zr + serialNumber + WF.Ani + ex.Message);
            }
            //上报失败，将修改状态为失败
            try
            {
                string sqlText = WF.Upd + DateTime.Now.ToString(WF.Vl()) + WF.Ref + serialNumber + WF.Da;
                weight_informationBLL.Instance.Execute(sqlText);//上报失败
            }
            catch (Exception ex)
            {
                _logger.Trace(WF.Onj + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 获取称重数据的图片和视频
        /// </summary>
        /// <returns>成功或失败</returns>
        protected virtual bool GetImageVideo(string serialNumber, string picPath, string vPath, string source, ref List<UpLoadRalvolinDataModel.ImageArray> imageArray, ref List<UpLoadRalvolinDataModel.VideoArray> videoArray)
        {
            // An empty serial number returns false before any file-system access.
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            string model;

            try
            {
                // The folder is built from prefixes of the serial number; for example,
                // "ABCDEFGH12" gives picPath + "ABCD/ABCDEF/ABCDEFGH/". picPath is joined with no
                // separator added. A serial shorter than eight characters throws, and the catch
                // below turns that into false.
                string PicturePath = picPath + serialNumber.Substring(0, 4) + "/" + serialNumber.Substring(0, 6) + "/"
                              + serialNumber.Substring(0, 8) + "/";
                string VideoPath = vPath + serialNumber.Substring(0, 4) + "/" + serialNumber.Substring(0, 6) + "/"
                              + serialNumber.Substring(0, 8) + "/";
                if (!Directory.Exists(PicturePath))
                {
                    return false;
                }
                //无图片

                var files = FileHelper.GetFiles(PicturePath, "*" + serialNumber + ".jpg", SearchOption.TopDirectoryOnly);
                if (files == null || files.Length < 1)
                {
                    return false;
                }
                string featureName;
                // If any file in this loop reads as null, the whole method fails. Items already
                // added stay in the caller's lists.
                foreach (var file in files)
                {
                    model = Path.GetFileNameWithoutExtension(file);//--不包含扩展名
                    byte[] bytes = StaticClass.FileToByte(file);
                    if (bytes == null)
                    {
                        return false;
                    }
                    // The feature name defaults to WF.Ktm, and the file name is then tested
                    // against each substring in turn. The first match wins, so a name that
                    // contains both WF.Lny and WF.Str is labelled WF.Vg.
                    featureName = WF.Ktm;
                    if (model.Contains(WF.Lny))
                    {
                        featureName = WF.Vg;
                    }
                    else if (model.Contains(WF.Ys) && model.Contains(WF.Ahk))
                    {
                        featureName = WF.Vf;
                    }
                    else if (model.Contains(WF.Str))
                    {
                        featureName = WF.W;
                    }
                    else if (model.Contains(WF.Ahl))
                    {
                        featureName = WF.Wi;
                    }
                    else if (model.Contains(WF.Ahm))
                    {
                        featureName = WF.Ktm;
                    }
                    else if (model.Contains(WF.Ahb))
                    {
                        featureName = WF.Ahc;
                    }

                    // In WF.Ktq mode, each picture is posted on its own with its file name and
                    // source. An empty reply, a status other than 200, or an exception skips only
                    // that picture and never fails the method.
                    if (_fileUploadMode == WF.Ktq)
                    {
                        try
                        {
                            string file_url = _fileUploadUrl.TrimEnd('/') + WF.Kua;
                            string fileName = Path.GetFileName(file);
                            string stringResponse = this.Post(file_url,
                                bytes,
                                new Dictionary<string, object>()
                                {
                                    { WF.Kug, fileName },
                                    { WF.Ahn1, source },
                                });
                            LogHelper.Error(WF.Vm);
                            if (string.IsNullOrEmpty(stringResponse))
                            {
                                continue;
                            }
                            JObject o7 = JObject.Parse(stringResponse);
                            if (Convert.ToInt32(o7[WF.Akb]) != 200)
                            {
                                _failLogger.Trace(string.Format(WF.Ako, o7[WF.Hn1]));
                                continue;
                            }
                            imageArray.Add(new UpLoadRalvolinDataModel.ImageArray()
                            {
                                imageName = model + WF.Sn,
                                imageFeature = featureName,
                                imageUrl = o7[WF.Hn1].ToString(),
                            });
                            continue;
                        }
                        catch (Exception ex)
                        {
                            _failLogger.Trace(string.Format(WF.Ahf, ex));
                            continue;
                        }
                    }
                    #region BASE64

                    // In this branch the file content is decompressed and its UTF-8 text is used
                    // directly as imageBase64. No Base64 encoding happens here, unlike for videos.
                    byte[] cnt = GZipUtils.Decompress(bytes);
                    string ctl = Encoding.UTF8.GetString(cnt);

                    imageArray.Add(new UpLoadRalvolinDataModel.ImageArray()
                    {
                        imageName = model + WF.Sn,
                        imageFeature = featureName,
                        imageBase64 = ctl

                    });
                    #endregion


                }
                //上报视频

                {
                    // A missing video folder or missing video files return false, even though
                    // pictures have already been collected.
                    if (!Directory.Exists(VideoPath))
                    {
                        return false;
                    }
                    string[] files1 = FileHelper.GetFiles(VideoPath, "*" + serialNumber + ".mp4", SearchOption.TopDirectoryOnly);
                    if (files1 == null || files1.Length < 1)
                    {
                        return false;
                    }
                    foreach (var file in files1)
                    {
                        string filename = Path.GetFileName(file);//--包含扩展名
                        byte[] bytes = StaticClass.FileToByte(file);
                        if (bytes == null)
                        {
                            return false;
                        }

                        // In WF.Ktq mode, videos are not uploaded here. Each one gets a URL built
                        // from the base, the file name and the source, though its bytes were still
                        // read above.
                        if (_fileUploadMode == WF.Ktq)
                        {
                            videoArray.Add(new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = filename,
                                videoUrl = _fileUploadUrl.TrimEnd('/') + WF.Akt + filename + WF.Aku + source,
                            });
                        }
                        else
                        {
                            videoArray.Add(new UpLoadRalvolinDataModel.VideoArray()
                            {
                                videoName = filename,
                                videoBase64 = Convert.ToBase64String(bytes),
                            });
                        }
                    }
                    // True means at least one video was listed. The picture list can still be
                    // empty if every picture upload was skipped, which is why callers check both
                    // counts.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a short serial number, is logged with the serial number
                // and reported as false.
                _logger.Trace("获取称重数据图片视频出错:" + serialNumber + "," + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 上报式定点侧面抓拍（出场数据）
        /// </summary>
        /// <param name="dr">称重数据</param>
        public void UpLoadOutVehicleDataThread(DataRow dr)
        {
            // This follows UpLoadDataThread, but it keeps its own lock and counter and moves only
            // the two exit files. Its serial number comes from the WF.Rz() column, while
            // UpLoadOutVehicleData takes its own serial from WF.Osn().
            var t = new Thread(() =>
            {
                string serialNumber = ConvertHelper.GetString(dr[WF.Rz()]);
                if (string.IsNullOrEmpty(serialNumber))
                {
                    return;
                }
                Thread.Sleep(3000);
                try
                {
                    // 能到这里就说明已经校验通过了，可以正常称重，不用再去判断是否是接车后的车辆了
                    bool isSuccess;
                    isSuccess = UpLoadOutVehicleData(dr);
                    if (isSuccess)
                    {
                        weight_informationBLL.Instance.Execute(WF.Fxa + serialNumber + WF.Dk());
                    }
                    else
                    {
                        lock (_outDataLock)
                        {
                            _outDataFailCount++;
                            // Greater than 3 triggers the statement on the fourth consecutive exit
                            // failure, counting only _outDataFailCount.
                            if (_outDataFailCount > 3)
                            {
                                weight_informationBLL.Instance.Execute(WF.Fpa + DateTime.Now.ToString(WF.Is()) + WF.Eea + serialNumber + WF.Dk1);
                            }
                        }
                        weight_informationBLL.Instance.Execute(WF.Tg + serialNumber + WF.Ou());

                        FileHelper.FailMove(_efPictruePath + "/" + serialNumber + ".jpg", _efPictruePath + WF.Ex() + serialNumber + ".jpg", false);
                        FileHelper.FailMove(_efVideoPath + "/" + serialNumber + ".mp4", _efVideoPath + WF.Ex() + serialNumber + ".mp4", false);
                    }
                }
                catch (Exception ex)
                {
                    // 失败了不能删除视频、图片，因为需要上传失败的记录
                    _failLogger.Trace(WF.Tp + serialNumber + WF.Nya + ex.Message);
                }
                // 无论是否上传成功都要将这些数据写入数据库，确保不会漏掉数据
                // 写入数据库
                try
                {
                    // This runs whether or not the upload or its failure handling threw an
                    // exception.
                    weight_informationBLL.Instance.Execute(WF.Fb + serialNumber + WF.Aa);
                }
                catch (Exception ex)
                {
                    _failLogger.Trace(WF.Se + ex.Message);
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        protected virtual bool UpLoadOutVehicleData(DataRow dr)
        {
            // The exit record has its own serial number in WF.Osn(). The WF.Rz() value read below
            // is the serial number of the weighing record it is linked to.
            string serialNumber = ConvertHelper.GetString(dr[WF.Osn()]);
            if (string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            ConvertHelper.GetString(dr[WF.Ag8]);
            string checkSerialNumber = ConvertHelper.GetString(dr[WF.Rz()]);
            DateTime checkTime = ConvertHelper.GetDateTime(dr[WF.Mc()]);
            DateTime inTime = ConvertHelper.GetDateTime(dr[WF.Ti()]);
            DateTime outTime = ConvertHelper.GetDateTime(dr[WF.To()]);
            // The stay time is in whole minutes, rounded down; for example, a stay of 45 minutes
            // 50 seconds gives 45. It is negative when outTime is earlier than inTime.
            int costTime = ConvertHelper.GetInt(Math.Floor(outTime.Subtract(inTime).TotalMinutes));
            // A stay longer than 30 minutes sets the flag, so exactly 30 minutes gives 0 and 31
            // gives 1.
            int isOverTime = costTime > 30 ? 1 : 0;
            string goodsType = ConvertHelper.GetString(dr[WF.Go()]);
            goodsType = string.IsNullOrEmpty(goodsType) ? WF.Gr() : goodsType;
            string plateNo = ConvertHelper.GetString(dr[WF.Jm()]);
            plateNo = !string.IsNullOrEmpty(plateNo) ? plateNo : WF.Ja();
            string plateColor = ConvertHelper.GetString(dr[WF.Js()]);
            plateColor = !string.IsNullOrEmpty(plateColor) ? plateColor : WF.Gc();

            int axleNum = ConvertHelper.GetInt(ConvertHelper.GetString(dr[WF.Nb()]).Replace(WF.Aiz, string.Empty));
            double vehicleWeight = ConvertHelper.GetDouble(dr[WF.Ft()]);
            double limitWeight = ConvertHelper.GetDouble(dr[WF.Fx()]);
            double overWeight = ConvertHelper.GetDouble(dr[WF.Fp()]);
            double preWeight = ConvertHelper.GetDouble(dr[WF.Ho()]);
            double suttleWeight = ConvertHelper.GetDouble(dr[WF.Pr()]);
            int tyreNums = dr[WF.Pk()] == DBNull.Value ? 12 : ConvertHelper.GetInt(dr[WF.Pk()]);
            int isOverWeight = preWeight > suttleWeight ? 1 : 0;
            string loadRate = preWeight.ToString(WF.II);

            #region 数据转换
            if (ConvertHelper.GetString(dr[WF.Gp()]).Trim().ToLower() == WF.Unit)
            {
                vehicleWeight = vehicleWeight * 1000;
                limitWeight = limitWeight * 1000;
                overWeight = overWeight * 1000;
            }
            #endregion

            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArray = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArray = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Exit files come from the exit picture and video folders, with WF.Ic() as the
                // source. Missing files return early without the failure statement at the end.
                if (!GetImageVideo(serialNumber, _efPictruePath, _efVideoPath, WF.Ic(), ref imageArray, ref videoArray)
                    || imageArray == null || imageArray.Count < 1 || videoArray == null || videoArray.Count < 1)
                {
                    lock (_outDataLock)
                    {
                        _outDataFailCount++;
                        if (_outDataFailCount > 3)
                        {
                            string tm = WF.Fq + DateTime.Now.ToString(WF.Vl()) + WF.Ht6 + serialNumber + WF.Da;
                            weight_informationBLL.Instance.Execute(tm);
                        }
                    }
                    return false;
                }

                // As in UpLoadData, the counter resets once files exist, whatever the server later
                // answers.
                lock (_outDataLock)
                {
                    _outDataFailCount = 0; //每次上传成功数据，设置成0
                }
                string sql = WF.Ff6 + DateTime.Now.ToString(WF.Vl()) + WF.Ns + serialNumber + WF.Da;


                weight_informationBLL.Instance.Execute(sql);

                GetTimestamp();

                // checkDataId uses the same prefix as dataId, so the exit record points to the
                // dataId under which the weighing record was uploaded. outTime is formatted by
                // hand here, while checkTime goes through the converter.
                UpLoadRalvolinDataModel.OutVehicleData data = new UpLoadRalvolinDataModel.OutVehicleData()
                {
                    dataId = _prefix + serialNumber,
                    checkId = _checkId,
                    indexCode = _indexCode,
                    outPlateNo = plateNo,
                    isOverTime = isOverTime,
                    costTime = costTime,
                    outTime = outTime.ToString(WF.Is()),
                    checkDataId = _prefix + checkSerialNumber,
                    checkTime = checkTime,
                    goodsType = goodsType,
                    plateNo = plateNo,
                    plateColor = EnumHelper.GetEnumModelValue<UpLoadRalvolinDataModel.PlateColor>(plateColor),
                    plateType = 99,
                    vehicleColor = WF.Bt(),
                    vehicleType = WF.Rg,
                    vehicleBrand = WF.Gc(),
                    laneNo = _laneNum.PadLeft(2, '0'),
                    isDangerous = 0,
                    axleNum = axleNum,
                    axleModel = WF.It,
                    tyreNums = tyreNums,
                    limitWeight = limitWeight,
                    vehicleWeight = vehicleWeight,
                    isOverWeight = isOverWeight,
                    overWeight = overWeight,
                    loadRate = loadRate,
                    vehicleSpeed = 0,
                    imageArray = imageArray,
                    videoArray = videoArray
                };

                IsoDateTimeConverter dt = new IsoDateTimeConverter();
                dt.DateTimeFormat = WF.Is();

                string requestText = string.Empty;
                string devRequestText = string.Empty;

                // As in UpLoadData, the posted JSON includes the file arrays, and only the logged
                // copy may leave them out.
                requestText = Newtonsoft.Json.JsonConvert.SerializeObject(data, Formatting.None, dt);
                Dictionary<string, string> devPostData = new Dictionary<string, string>
                {
                    {WF.Ktj,HttpUtility.UrlEncode(_authorizeId, Encoding.UTF8) },
                    {WF.Ktk,HttpUtility.UrlEncode(EncodeBase64(requestText), Encoding.UTF8) }
                };
                //开发测试使用
                if (_isSave2Gdzc)
                {
                    devPostData[WF.Ktp] = WF.T;
                }

                int imageNum = data.imageArray.Count;
                int videoNum = data.videoArray.Count;

                if (_fileUploadMode != WF.Ktq)
                {
                    data.imageArray = null;
                    data.videoArray = null;
                }



                devRequestText = Newtonsoft.Json.JsonConvert.SerializeObject(data, Formatting.None, dt);
                if (_isWritePriberaLog)
                {
                    _logger.Trace(string.Format(WF.Or, serialNumber, _outUploadUrl, devRequestText, imageNum, videoNum));
                }
                // The exit record goes to _outUploadUrl with the same form fields and timeout as
                // the weighing upload.
                string result = this.Post(_outUploadUrl, devPostData, false, _zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    _logger.Trace(WF.W8 + serialNumber + WF.Hn + result);
                }
                if (!string.IsNullOrEmpty(result))
                {
                    var returnMsg1 = Newtonsoft.Json.JsonConvert.DeserializeObject<UpLoadRalvolinDataModel.ReturnMsg>(result);
                    // Besides the outcomes that UpLoadData accepts, a code 500 message containing
                    // WF.Vdn also counts as accepted.
                    if ((returnMsg1.rscode == 200 && !returnMsg1.rsmsg.Contains(WF.ZSONOBJECT)) || (returnMsg1.rscode == 500 && (returnMsg1.rsmsg.Contains(WF.VEHICLEDATA_NULL) || returnMsg1.rsmsg.Contains(WF.Vdn))))
                    {
                        _logger.Trace(WF.Se6 + serialNumber + WF.Sf);
                        string sqlText = WF.Se7 + DateTime.Now.ToString(WF.Vl()) + WF.Sg + serialNumber + WF.Da;
                        if (weight_informationBLL.Instance.Execute(sqlText) > 0)
                        {
                            // The statement that joins the exit serial to the weighing serial runs
                            // only for code 200. A tolerated 500 still returns true without it.
                            if (returnMsg1.rscode != 500)
                            {
                                sqlText = WF.Sj + serialNumber + WF.Sk + checkSerialNumber + WF.Da;
                                weight_informationBLL.Instance.Execute(sqlText);
                            }
                            return true;
                        }
                        else
                        {
                            // An update that changes no rows falls through to the failure
                            // statement below.
                            _failLogger.Trace(WF.Se8 + serialNumber);
                        }
                    }
                    else
                    {
                        _failLogger.Trace(WF.Sc + serialNumber + WF.Gst + returnMsg1.errorCode + WF.Gsu + returnMsg1.rsmsg);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged, and the record is then marked by the statement that
                // follows.
                _logger.Trace(WF.Se9 + serialNumber + WF.So + ex.Message);
            }
            //上报失败，将修改状态为失败
            try
            {
                string sqlText = WF.Ff6 + DateTime.Now.ToString(WF.Vl()) + WF.Ref + serialNumber + WF.Da;
                weight_informationBLL.Instance.Execute(sqlText);//上报失败
            }
            catch (Exception ex)
            {
                _logger.Trace(WF.Ss + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 发送在线监测数据
        /// </summary>
        protected virtual void SendHeartbeat()
        {
            // The heartbeat JSON holds _indexCode and the current time formatted with WF.Is(). It
            // is Base64-encoded and sent with the authorization id as form values, which are not
            // URL-encoded here.
            try
            {
                string indexCode = _indexCode;
                string runtime = DateTime.Now.ToString(WF.Is());
                string dataJson = JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    {WF.Td, indexCode},
                    {WF.Te, runtime},
                });

                string responseText = this.Post(_aliveUrl, string.Empty, new Dictionary<string, object>()
                    {
                        {WF.Ktj, _authorizeId},
                        {WF.Ktk, EncodeBase64(dataJson)}
                    }, false, false
                );
                if (_isWritePriberaLog)
                {
                    _logger.Trace(WF.At5 + responseText + WF.At4 + _aliveUrl);
                }

                // An empty response is logged as a failure, and nothing is parsed.
                if (string.IsNullOrEmpty(responseText))
                {
                    _failLogger.Trace(WF.At6);
                    return;
                }
                // This ReturnMsg is a different type from the upload's
                // UpLoadRalvolinDataModel.ReturnMsg. Here success is code 0, and any other code is
                // logged with its message.
                ReturnMsg returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(responseText);
                if (returnMsg.code != 0)
                {
                    _failLogger.Trace(string.Format(WF.At71, returnMsg.code, returnMsg.msg));
                }
            }
            catch (Exception ex)
            {
                _failLogger.Trace(WF.At7 + ex.Message);
            }
        }

        /// <summary>
        /// 开启线程发送在线监测数据
        /// </summary>
        public void SendHeartbeatThread()
        {
            // Every call starts a new background thread without checking whether an earlier
            // heartbeat is still running.
            var t = new Thread(() =>
            {
                SendHeartbeat();
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 对字符进行Base64编码
        /// </summary>
        /// <param name="code">待Base64编码的字符</param>
        /// <returns>编码后的字符</returns>
        protected virtual string EncodeBase64(string code)
        {
            // The text is encoded as UTF-8 before Base64, so "中" becomes three bytes and then
            // "5Lit". A null argument throws here, outside the try.
            byte[] bytes = Encoding.UTF8.GetBytes(code);
            try
            {
                code = Convert.ToBase64String(bytes);
            }
            catch
            {
            }
            return code;
        }

        /// <summary>
        /// 获取unixtime时间戳
        /// </summary>
        /// <returns></returns>
        protected virtual string GetTimestamp()
        {
            // This gives whole seconds since the Unix epoch; for example, 90 seconds after the
            // epoch yields "90".
            var timestamp = Convert.ToInt64(new DateTimeOffset(DateTime.UtcNow).ToUnixTimeSeconds()).ToString();
            return timestamp;
        }

    }
}

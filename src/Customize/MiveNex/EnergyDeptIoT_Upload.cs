/*
 * Pushes weighing records to a remote HTTP endpoint as three JSON payloads: a bill for each
 * pending car plan, and a tare record and a gross record for each pending weighing entry. ReUpload
 * refreshes the Ukey and GPS values, then ReUploadAll sends car plans before weighing entries;
 * both are fetched in batches through the BLL singletons. A To...Entity method builds each payload
 * from the entry, its car plan and preset-info lookups, and PostToApi posts it. The reply decides
 * which upload state is written back. Tare and gross picture names read NowTiem, Timestamp and
 * FilePath, which only ReUploadFor_WeightInfo sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FluentFTP;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.MiveNex
{
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377F101", "某地能源主管部门物联")]
    public class EnergyDeptIoT_Upload : CustomizerBase
    {
        #region 单例

        /// <summary>
        /// Created lazily on the first read of Instance. The constructor is private, so Instance is
        /// the only way to get an object.
        /// </summary>
        private static EnergyDeptIoT_Upload _instance;
        /// <summary>
        /// Guards creation inside Instance. It is public, so any other code that locks on it shares
        /// the same monitor.
        /// </summary>
        public static readonly object _lock = new object();
        /// <summary>
        /// Passed to GetDataForEEDS to choose which weighing entries are fetched. It is set through
        /// ApiWeighingPN.
        /// </summary>
        private int _apiWeighingPN;

        private EnergyDeptIoT_Upload()
        {
        }

        public static EnergyDeptIoT_Upload Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test stops a thread that waited on the lock from creating a second
                // instance.
                if (_instance == null)
                {
                    lock (_lock) // 加锁确保线程安全
                    {
                        if (_instance == null)
                        {
                            _instance = new EnergyDeptIoT_Upload();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion 单例

        private readonly SysOptions _sysOptions = SysOptions.Instance;
        private readonly weight_informationBLL _weight_InformationBLL = weight_informationBLL.Instance;
        /// <summary>
        /// Default domain, replaced through the EEDSIoTDomain setting. PostToApi trims slashes from
        /// both ends of it and appends a doc_url.
        /// </summary>
        private string _apiDomain = "http://203.0.113.1:8580/";
        /// <summary>
        /// These three strings are the doc_url values. CheckR and CheckCoalBill compare the passed
        /// doc_url with them to pick the payload, and PostToApi appends them to the domain.
        /// </summary>
        private readonly string _apiPostCoalBill = "成交单";
        private readonly string _apiPostTareInfo = "皮重";
        private readonly string _apiPostGrossInfo = "毛重";

        #region 设置项

        /// <summary>
        /// The access code. It goes into every payload as AccessCode and starts each picture file
        /// name. MaskSecret hides it in logs, and PostToApi sends nothing while it is blank.
        /// </summary>
        private string _apiSecrect;
        /// <summary>
        /// Leading segment of the picture path that ToTareEntity and ToGrossEntity put into TarePic
        /// and GrossPic.
        /// </summary>
        private readonly string _apiPath = "/詹大;";
        private readonly int _uploadInterval = 8891;
        private readonly string _ftpUser = "FTP_USER";
        private readonly string _ftpPassword = "FTP_PASSWORD";
        private string _apiUkey;
        private string _apiGPS;
        /// <summary>
        /// NowTiem, Timestamp and FilePath hold per-batch values written by ReUploadFor_WeightInfo
        /// and read by the payload builders. A picture name built outside such a batch has empty
        /// parts in their place.
        /// </summary>
        private string _nowTiem;
        private string _timestamp;
        private string _filePath;

        /// <summary>
        /// Each Option attribute pairs a property with a settings key, and each property reads and
        /// writes the field beside it.
        /// </summary>
        [Option("EEDSIoTSecrect")]
        public string ApiSecrect { get => _apiSecrect; set => _apiSecrect = value; }

        [Option("EEDSIoTDomain")]
        public string ApiDomain { get => _apiDomain; set => _apiDomain = value; }

        [Option("EEDSIoTWeighingPN")]
        public int ApiWeighingPN { get => _apiWeighingPN; set => _apiWeighingPN = value; }

        [Option("EEDSIoTUKey")]
        public string ApiUkey { get => _apiUkey; set => _apiUkey = value; }

        [Option("EEDSIoGPS")]
        public string ApiGPS { get => _apiGPS; set => _apiGPS = value; }

        #endregion 设置项

        #region 接口地址

        public string ApiPostCoalBill { get => _apiPostCoalBill; }
        public string ApiPostTareInfo { get => _apiPostTareInfo; }
        public string ApiPostGrossInfo { get => _apiPostGrossInfo; }

        private string NowTiem
        {
            get
            {
                return _nowTiem;
            }

            set
            {
                _nowTiem = value;
            }
        }

        private string Timestamp
        {
            get
            {
                return _timestamp;
            }

            set
            {
                _timestamp = value;
            }
        }

        private string FilePath
        {
            get
            {
                return _filePath;
            }

            set
            {
                _filePath = value;
            }
        }

        private string ApiPath
        {
            get
            {
                return _apiPath;
            }
        }

        private int UploadInterval
        {
            get
            {
                return _uploadInterval;
            }
        }

        private string FtpUser
        {
            get
            {
                return _ftpUser;
            }
        }

        private string FtpPassword
        {
            get
            {
                return _ftpPassword;
            }
        }

        #endregion 接口地址

        /// <summary>
        /// 调度通知上传内容
        /// </summary>
        public override async void ReUpload()
        {
            // Ukey and GPS are fetched before each run. If either call throws, the error is logged
            // and the upload goes on with the values the properties already held, so one may be
            // fresh and the other old.
            try
            {
                ApiUkey = await SocketHelper.GetUkeyDataAsync();
                ApiGPS = await SocketHelper.GetGpsData();
            }
            catch (Exception e)
            {
                LogHelper.Error($"{nameof(EnergyDeptIoT_Upload)}Exception:{e.Message}");
            }
            TraceLog($"ReUpload-ApiUkey-{ApiUkey}");
            TraceLog($"ReUpload-ApiGPS-{ApiGPS}");
            // Runs synchronously after the two awaits. Because ReUpload is async void, its caller
            // gets no task to wait on and regains control at the first await that does not finish
            // at once.
            ReUploadAll();
        }

        public void ReUploadAll()
        {
            // Bills for car plans go out before tare and gross records. CheckR later skips
            // weighing entries whose plan still has a blank memo17.
            ReUplaodFor_CarPlan();
            ReUploadFor_WeightInfo();
        }

        /// <summary>
        /// Both times start at DateTime.MinValue, so the first call to each reset method always
        /// runs its reset. After that, each kind resets at most once every five minutes.
        /// </summary>
        public System.DateTime _lastFailureResetTime;
        private System.DateTime _lastCarPlanFailureResetTime;
        /// <summary> 
        /// 补传收发货数据信息
        /// </summary> 
        public void ReUploadFor_WeightInfo()
        {
            // The throttled reset runs before the query, so any state it changes is already
            // visible to the fetch below.
            this.ResetFailedStateForWeightInfo();
            // Fetches pending entries for the configured ApiWeighingPN. A null list makes the
            // foreach throw, and the catch below turns that into a log line.
            List<weight_informationEntity> _weightInformationData = _weight_InformationBLL.GetDataForEEDS(100, this.ApiWeighingPN, string.Empty);
            TraceLog($"ReUploadFor_WeightInfo-查询到待补传数量:{_weightInformationData?.Count}");
            // The date folder and timestamp are fixed once per batch, so every entry in this run
            // shares the same yyyyMMdd folder and the same Timestamp in its picture name.
            NowTiem = DateTime.Now.ToString("yyyyMMdd");

            Timestamp = Utils.GetTimestamp(false).ToString();
            FtpClient ftpClient = null;

            try
            {
                foreach (weight_informationEntity item in _weightInformationData)
                {
                    // _file_name and _CombinedPath are only logged here. The payload builders
                    // compose their own picture name from ApiPath, FilePath, the access code, the
                    // plate and Timestamp.
                    string _file_name = this.ApiSecrect + item.car_number + Timestamp + ".jpg";
                    // FilePath must be set before PostTareInfo and PostGrossInfo below, because
                    // ToTareEntity and ToGrossEntity read it when they build the picture path.
                    FilePath = $"D:/EeDsFTP/{NowTiem}/";
                    string _CombinedPath = System.IO.Path.Combine(FilePath, _file_name); ;
                    // MaskSecret hides the access code at the start of the file name.
                    TraceLog($"ReUploadFor_WeightInfo-组合地址 serial_number-{item.serial_number}:_CombinedPath-{MaskSecret(_CombinedPath)}");
                    var _uploadZcState = item.uploadZcState;
                    // uploadZcState 0 marks entries whose tare record is still to be sent. CheckR
                    // writes 1, 2 or 3 through SetZcUploadState under upload_pz.
                    if (_uploadZcState == 0)
                    {
                        TraceLog($"ReUploadFor_WeightInfo-still not upload  memo17-{item.serial_number}");
                        // CheckR returns an UploadResponse only when the server answered ok. Every
                        // other outcome returns a boxed false, which fails this type test and
                        // leaves the fields below untouched.
                        if (PostTareInfo(item.serial_number) is UploadResponse taReponse)
                        {
                            var _upload_count = item.upload_count + 1;
                            var _i1 = weight_informationBLL.Instance.UpdateField(item.serial_number, "upload_count", 1);
                            //memoModel 定义了两个Memo字段,此处上传成功写入Memo17 ,上传失败保持空
                            var _i2 = weight_informationBLL.Instance.UpdateField(item.serial_number, "memo17", taReponse.result);
                            TraceLog($"ReUploadFor_WeightInfo-update{_i1}--{_i2}-item-{item.serial_number}:_upload_count{_upload_count}-Reponse.result-{taReponse.result}");
                        }
                    }

                    // The gross step is tested separately from the tare step, so one pass can send
                    // both records for an entry. It also needs memo30, which ToGrossEntity sends
                    // as VehicleTareID.
                    _uploadZcState = item.uploadZcState2;
                    if (_uploadZcState == 0 && !string.IsNullOrWhiteSpace(item.memo30))
                    {
                        TraceLog($"ReUploadFor_WeightInfo-still not upload  memo30-{item.serial_number}");
                        if (PostGrossInfo(item.serial_number) is UploadResponse grReponse)
                        {
                            var _upload_count = item.upload_count + 1;
                            // Only upload_count is updated on gross success; the reply's result is
                            // not stored, unlike in the tare branch.
                            var _i1 = weight_informationBLL.Instance.UpdateField(item.serial_number, "upload_count", _upload_count);
                            TraceLog($"ReUploadFor_WeightInfo-update{_i1}-serial_number-{item.serial_number}:_upload_count{_upload_count}");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (ftpClient != null && ftpClient.IsConnected) ftpClient.Disconnect();
                // An exception that escapes CheckR's own handler ends the loop, so the remaining
                // entries wait for a later run.
                this.ErrorLog($"{this.CustomizerName}-{e.Message}");
            }
        }

        /// <summary>
        /// 此方法用于补传过衡流程的收发货凭证
        /// </summary>
        public void ReUplaodFor_CarPlan()
        {
            // Same five-minute throttled reset as for weighing entries, run before the query.
            this.ResetFailedStateForCarPlan();

            // A null list throws inside the try below and is logged. An empty list skips both the
            // count log and the loop.
            List<car_planEntity> eedsPlanEntitys = car_planBLL.Instance.GetDataForEEDS(100);
            if (eedsPlanEntitys?.Count > 0)
            {
                TraceLog($"查询到待补传数量:{eedsPlanEntitys?.Count}");
            }

            try
            {
                foreach (car_planEntity item in eedsPlanEntitys)
                {
                    // The bool result is ignored, because CheckCoalBill records each outcome
                    // itself through SetZcUploadState.
                    this.PostCoalBill(item.id);
                }
            }
            catch (Exception e)
            {
                this.ErrorLog($"{this.CustomizerName}-{e.Message}");
            }
        }

        /// <summary>
        /// 上传皮重或毛重信息，并记录上传状态
        /// </summary> 
        public object CheckR(string sn, string doc_url)
        {
            //1.更新电子凭证前必须有过衡计划号 。
            weight_informationEntity _wi = _weight_InformationBLL.GetModelByNo(sn);
            // CheckR returns object: false for any skip or failure, and the parsed UploadResponse
            // on success, so callers can read its result.
            TraceLog($"CheckR-查询收发货车过衡计划号 -{_wi?.car_serial}");
            // An entry with no car_serial, or whose plan has a blank memo17, returns false before
            // any SetZcUploadState call, so its upload state is left as it was.
            if (string.IsNullOrWhiteSpace(_wi?.car_serial))
            {
                TraceLog($"CheckR-过衡计划号为空,无需上传");
                return (false);
            }

            car_planEntity _cp = car_planBLL.Instance.GetPlanById(_wi?.car_serial);
            TraceLog($"CheckR-查询收发货对应的过衡计划 -{_cp?.memo17}");
            if (string.IsNullOrWhiteSpace(_cp?.memo17))
            {
                TraceLog($"CheckR-收发货对应的过衡计划二维码信息为空,无需上传-{_wi?.car_serial}");
                return false;
            }

            try
            {
                // If a builder returns null, PostToApi returns null at once and the entry is
                // marked with state 2 below, just as for an empty reply.
                var _eedsInfo = new object();

                if (doc_url == this.ApiPostTareInfo)
                {
                    TraceLog($"CheckR-转换皮重");
                    _eedsInfo = ToTareEntity(_wi, _cp);
                }

                if (doc_url == this.ApiPostGrossInfo)
                {
                    TraceLog($"CheckR-转换毛重");
                    _eedsInfo = ToGrossEntity(_wi, _cp);
                }


                string _jsonStr = this.PostToApi(_eedsInfo, doc_url);
                string _proccess = string.Empty;
                // Names the progress field that SetZcUploadState updates: upload_pz when doc_url
                // is the tare value, upload_mz for any other value.
                _proccess = doc_url == ApiPostTareInfo ? "upload_pz" : "upload_mz";

                // State codes: 2 when nothing comes back or the reply parses to null, 3 when the
                // reply parses but ok is false, and 1 on success.
                if (string.IsNullOrWhiteSpace(_jsonStr))
                {
                    // 处理特定空值场景
                    var failResult = weight_informationBLL.Instance.SetZcUploadState(sn, 2, _proccess);

                    TraceLog($"CheckR-当前sn:{sn} 接口返回数据为空,本车电子凭证上传失败 SetLoadState（sn, 2，_proccess)-{failResult}--doc_url{doc_url}-_proccess{_proccess}");
                    return false;
                }

                // A reply that deserializes to null is handled the same way as an empty one.
                var _response = JsonExt.DeserializeObject<UploadResponse>(_jsonStr, false);

                if (_response == null)
                {
                    var failResult = weight_informationBLL.Instance.SetZcUploadState(sn, 2, _proccess);

                    TraceLog($"CheckR-当前sn:{sn} 接口返回数据为空,本车电子凭证上传失败 SetLoadState（sn, 2，_proccess)-{failResult}--doc_url{doc_url}-_proccess{_proccess}");
                    return false;
                }

                if (_response.ok)
                {
                    var sucessResult = weight_informationBLL.Instance.SetZcUploadState(sn, 1, _proccess, string.Empty);
                    TraceLog($"CheckR-当前sn:{sn} 本车电子凭证上传成功 SetLoadState（sn, 1，_proccess)-{sucessResult}--doc_url{doc_url}-_proccess{_proccess}");
                    // Only this path returns the response object. ReUploadFor_WeightInfo stores
                    // its result in memo17 after a tare upload.
                    return _response;
                }

                var failResults = weight_informationBLL.Instance.SetZcUploadState(sn, 3, _proccess);
                TraceLog($"CheckR-当前sn:{sn} 本车电子凭证上传失败 SetLoadState（sn, 3，_proccess)-{failResults}--doc_url{doc_url}-_proccess{_proccess}");
                return false;
            }
            catch (Exception e)
            {
                // Builders catch their own errors, so anything caught here comes from posting or
                // parsing. It returns false before any state is written.
                this.ErrorLog($"{sn}数据处理发生异常-在{doc_url}-错误-" + e.Message);
                return false;
            }
        }

        public bool CheckCoalBill(string carPlanId, string doc_url)
        {
            CoalBillModel cbm = new CoalBillModel();
            bool _ret = false;
            // The plan is fetched outside the try, so an exception from GetPlanById reaches the
            // caller, where ReUplaodFor_CarPlan's catch ends its loop.
            car_planEntity _cp = car_planBLL.Instance.GetPlanById(carPlanId);
            try
            {
                TraceLog($"CheckCoalBill-查询收发货车过衡计划 -{_cp?.id}--");
                cbm = new CoalBillModel();
                // Only the bill doc_url builds a filled payload. Any other value posts the empty
                // CoalBillModel created above.
                if (doc_url == this.ApiPostCoalBill)
                {
                    cbm = ToCoalBillEntity(_cp);
                    TraceLog($"CheckCoalBill-转换成交单-{cbm?.VoucherNo}--");
                }

                // The payload is logged with the access code masked. A null from ToCoalBillEntity
                // logs an empty value, and PostToApi then returns null, which leads to state 2
                // below.
                LogHelper.Customize($"EOS 转换综采制样机实体-{(cbm != null ? MaskSecret(JsonExt.SerializeObject(cbm, false, LightMethodCollection.DataFomatUTC)) : null)}");

                string _jsonStr = this.PostToApi(cbm, doc_url);

                // Car plan states follow CheckR: 2 for an empty or null-parsing reply, 3 when ok
                // is false, and 1 on success.
                if (string.IsNullOrWhiteSpace(_jsonStr))
                {
                    // 处理特定空值场景
                    var failResult = SetZcUploadState(carPlanId, 2);
                    TraceLog($"CheckCoalBill-当前carPlanId:{carPlanId} 本车电子凭证上传失败 SetLoadState（sn, 4)-{failResult}--doc_url {doc_url}");
                    return _ret;
                }

                var _response = JsonExt.DeserializeObject<UploadResponse>(_jsonStr, false);

                if (_response == null)
                {
                    var failResult = SetZcUploadState(carPlanId, 2);

                    TraceLog(
                        $"CheckCoalBill-当前carPlanId:{carPlanId} 接口返回数据为空,本车电子凭证上传失败 SetLoadState（sn,2)-{failResult}--doc_url{doc_url}");

                    return _ret;
                }

                if (_response.ok)
                {
                    // On success the reply's result is passed as the QrCode argument, and the
                    // method returns true. Every other path returns _ret, which stays false.
                    var sucessResult = SetZcUploadState(carPlanId, 1, _response.result.ToString());
                    TraceLog($"CheckCoalBill-carPlanId:{carPlanId} {_response.result} 综采制样机上传成功-{sucessResult}--doc_url{doc_url}");
                    return true;
                }
                var failResults = SetZcUploadState(carPlanId, 3);
                TraceLog($"CheckCoalBill-当前carPlanId:{carPlanId} 本车电子凭证上传失败 SetLoadState（carPlanId, 3)-{failResults}--doc_url{doc_url}");

            }
            catch (Exception e)
            {
                // The exception is logged, and the method falls through to return false without
                // writing a state.
                this.ErrorLog($"{carPlanId}数据处理发生异常-在{doc_url}-错误-" + e.Message);
            }
            return _ret;
        }

        private string PostToApi<T>(T _generalWS, string doc_url)
        {
            // Returns null without sending when the payload is null or the domain or access code
            // is blank. Callers treat that null as an empty reply and record state 2.
            TraceLog($"PostToApi-启动上传数据");
            string _res = null;
            UploadResponse _uploadResponse = new UploadResponse();
            if (_generalWS == null)
            {
                return _res;
            }
            if (string.IsNullOrWhiteSpace(this.ApiDomain))
            {
                return _res;
            }
            if (string.IsNullOrWhiteSpace(this.ApiSecrect))
            {
                return _res;
            }


            TraceLog($"PostToApi-启动上传数据1");
            // Trim strips slashes from both ends of the domain, then doc_url is appended directly.
            // For example, domain "host/" and doc_url "x" give "hostx".
            var url = $"{this.ApiDomain.Trim('/')}{doc_url}";
            // Serialized with the same JsonExt call and DataFomatUTC setting used for the masked
            // payload logs.
            var jsonstr = JsonExt.SerializeObject(_generalWS, false, LightMethodCollection.DataFomatUTC);

            // The raw reply text is returned for the caller to parse, and it is logged unmasked
            // after the masked request body.
            _res = HttpHelper.PostText(url, jsonstr, "application/json", null, null);
            TraceLog($"PostToApi-url+{url}{doc_url}_jsonstr{MaskSecret(jsonstr)}_res {_res}");
            return _res;
        }

        /// <summary> 日志中隐藏接入密钥
        /// </summary>
        private string MaskSecret(string text)
        {
            // Text is returned unchanged when it is empty or no access code is set. Otherwise each
            // occurrence is replaced: with code "K9", "K9AB.jpg" becomes "***AB.jpg".
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(this.ApiSecrect))
            {
                return text;
            }
            return text.Replace(this.ApiSecrect, "***");
        }

        /// <summary> 成交单上传 返回成功标识 true
        /// </summary>
        public bool PostCoalBill(string carPlanId)
        {
            return CheckCoalBill(carPlanId, ApiPostCoalBill);
        }

        /// <summary> 皮重信息上传
        /// </summary>
        public object PostTareInfo(string sn)
        {
            // Returns CheckR's object as is: an UploadResponse on success, otherwise a boxed
            // false.
            return (CheckR(sn, ApiPostTareInfo));
        }

        /// <summary>
        /// 毛重信息上传
        /// </summary>
        public object PostGrossInfo(string sn)
        {
            return (CheckR(sn, ApiPostGrossInfo));
        }

        /// <summary> 皮重进度超过五分钟重置失败状态
        /// </summary>
        public void ResetFailedStateForWeightInfo()
        {
            // With the default start time, the first call resets at once. Afterwards a call 200
            // seconds after the last reset skips, and one at 301 seconds runs.
            if ((DateTime.Now - _lastFailureResetTime).TotalSeconds > 60 * 5) //5分钟走一次
            {
                int _int = _weight_InformationBLL.ResetErrorZcUploadState();
                int _int1 = _weight_InformationBLL.ResetErrorZcUploadState2();
                if (_int > 0)
                {
                    TraceLog($"ResetFailedStateForWeightInfo-_weight_InformationBLL.ResetErrorZcUploadState-reset records-{_int}");
                }
                if (_int1 > 0)
                {
                    TraceLog($"ResetFailedStateForWeightInfo-_weight_InformationBLL.ResetErrorZcUploadState2-reset records-{_int1}");
                }
                // The time is recorded whether or not any rows were reset, so the next reset
                // always waits the full five minutes.
                _lastFailureResetTime = DateTime.Now;
            }
        }

        /// <summary> 成交单五分钟重置失败状态
        /// </summary>
        public void ResetFailedStateForCarPlan()
        {
            if ((DateTime.Now - _lastCarPlanFailureResetTime).TotalSeconds > 60 * 5) //5分钟走一次
            {
                // Same five-minute gate as the weighing-entry reset, with its own timestamp, so
                // the two kinds reset independently.
                int _int = car_planBLL.Instance.ResetErrorZcUploadState();

                if (_int > 0)
                {
                    TraceLog($"ResetFailedStateForCarPlan-car_planBLL.Instance.ResetErrorZcUploadState failedRecords-reset records{_int}");
                }
                _lastCarPlanFailureResetTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 获取收发货皮重需要上传EEDS 接口信息
        /// </summary>
        public TareInfoModel ToTareEntity(weight_informationEntity wi, car_planEntity cp)
        {
            // The picture name joins ApiPath, FilePath, the access code, the plate and Timestamp.
            // With ApiPath P, FilePath F/, code K, plate A1 and timestamp 9, it is P/F//KA19.jpg.
            TareInfoModel _eedsInfo = new TareInfoModel();
            var _file_name = $"{this.ApiPath}/{this.FilePath}/{this.ApiSecrect}{wi.car_number}{this.Timestamp}.jpg";
            try
            {
                if (wi != null)
                {
                    // Axle, Longitude and Latitude are fixed at 1. VoucherNo is the plan id, and
                    // QrCodeText is the plan's memo17, which CheckR already required to be
                    // non-blank.
                    TraceLog($"ToTareEntity-tare_weight{wi.tare_weight}--car_number {wi.car_number}");
                    TraceLog($"ToTareEntity-GetPlanById-id-{cp.id}--memo17--{cp.memo17}");
                    _eedsInfo = new TareInfoModel()
                    {
                        AccessCode = ApiSecrect,
                        VehiclePlate = wi.car_number,
                        CurbWeight = wi.tare_weight.ToString(),
                        Axle = "1",
                        Gps = ApiGPS,
                        Ukey = ApiUkey,
                        VoucherNo = cp.id,
                        Longitude = "1",
                        Latitude = "1",
                        QrCodeText = cp.memo17,
                        TarePic = _file_name,
                    };
                }
            }
            catch (Exception e)
            {
                // Any exception returns null, which PostToApi turns into a null reply, so CheckR
                // records state 2.
                LogHelper.Customize($"EOS 装载实体转换-数据转换异常 -{e.Message}--{(_eedsInfo != null ? MaskSecret(JsonExt.SerializeObject(_eedsInfo, false, LightMethodCollection.DataFomatUTC)) : null)}");
                return null;
            }
            return _eedsInfo;
        }

        /// <summary>
        /// Chains preset-info lookups. The consignee (Type 5 by Field4) gives CustomerName from
        /// Field28, and the variety (Type 8 by name) gives ContractCode from Field24. Its Field27
        /// names a Type 8 row whose Field1 is SaleType, and its Field25 names a Type 9 row giving
        /// ProductID, HeatValue and SinglePrice from Field2, Field6 and Field4. The consignee's
        /// Field27 names a Type 5 row giving DivisionID and DivisionName from Field1 and Field2.
        /// </summary>
        public GrossInfoModel ToGrossEntity(weight_informationEntity wi, car_planEntity cp)
        {
            GrossInfoModel _eedsInfo = new GrossInfoModel();
            var _file_name = $"{this.ApiPath}/{this.FilePath}/{this.ApiSecrect}{wi.car_number}{this.Timestamp}.jpg";
            try
            {
                if (wi != null)
                {

                    TraceLog($"ToGrossEntity-wi.consignee{wi.consignee}--wi.variety--{wi.variety}-wi-id-{wi.id}--wi--car_number{wi.car_number}--memo17--{cp.memo17}");
                    var _presetInfoBLL = new PresetInfoBLL();
                    #region 货主单位
                    // Each return of null here reaches CheckR as an empty reply and is recorded as
                    // state 2, so a missing preset link shows up as a failed upload, not as a
                    // skip.
                    if (string.IsNullOrWhiteSpace(wi.consignee))
                    {
                        TraceLog($"ToGrossEntity-货主为空，无需上传");
                        return null;
                    }
                    //收货单位
                    PresetInfoEntity _presetInfoEntity_consignee = _presetInfoBLL.GetModel("Field4", wi.consignee, "Type = 5");
                    if (_presetInfoEntity_consignee == null)
                    {
                        TraceLog(wi.consignee + "--ToGrossEntity-预设信息收货单位为空，无需上传");
                        return null;
                    }


                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_consignee.Field28))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_consignee.Field28-为空，无需上传");
                        return null;
                    }
                    string _customerName = _presetInfoEntity_consignee.Field28;//供应商

                    TraceLog($"ToGrossEntity-货主:{wi.consignee} GetModelByCompanyId:查询到合同号---{_presetInfoEntity_consignee.Field2}--合同乙方地区代码 Field28{_presetInfoEntity_consignee.Field28}");

                    #region 关联合同
                    if (string.IsNullOrWhiteSpace(wi.variety))
                    {
                        TraceLog($"ToGrossEntity-煤种名称为空，无需上传");
                        return null;
                    }
                    PresetInfoEntity _presetInfoEntity_variety = _presetInfoBLL.GetModel("name", wi.variety, "Type = 8");//煤种
                    if (_presetInfoEntity_variety == null)
                    {
                        TraceLog($"ToGrossEntity-PresetInfoBLL.GetModel(煤种为空，无需上传");
                        return null;
                    }
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety.Field24))//关联合同-Field24
                    {
                        TraceLog($"ToGrossEntity-_wi.variety-为空，无需上传");
                        return null;
                    }
                    string _contractCode = _presetInfoEntity_variety.Field24;
                    #endregion 


                    #region 商品代码
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety.Field27))
                    {
                        TraceLog($"ToGrossEntity-收货单位查询到唯一代码-为空，无需上传");
                        return null;
                    }
                    PresetInfoEntity _presetInfoEntity_variety_name_code =
                    _presetInfoBLL.GetModel("name", _presetInfoEntity_variety.Field27, "Type = 8");
                    if (_presetInfoEntity_variety_name_code == null)
                    {
                        TraceLog($"ToGrossEntity-name-为空，无需上传");
                        return null;
                    }

                    string _model41 = _presetInfoEntity_variety_name_code.Field1;

                    TraceLog($"ToGrossEntity-煤炭名称：{wi.variety}--在商品代码中找到此商品--关联合同{_presetInfoEntity_variety.Field24}--公司代码{_presetInfoEntity_variety_name_code.Field1}");
                    #endregion

                    #region 商品系分类
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety.Field25))
                    {
                        TraceLog($"ToGrossEntity-公司代码-为空，无需上传");
                        return null;
                    }
                    PresetInfoEntity _presetInfoEntity_variety_lable10 = _presetInfoBLL.GetModel("name", _presetInfoEntity_variety.Field25, "Type = 9");
                    if (_presetInfoEntity_variety_lable10 == null)
                    {
                        TraceLog($"ToGrossEntity-收货单位查询到唯一代码-为空，无需上传");
                        return null;
                    }

                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety_lable10.Field2))
                    {
                        TraceLog($"ToGrossEntity-商品系分类代码为空，无需上传");
                        return null;
                    }
                    string _productId = _presetInfoEntity_variety_lable10.Field2;
                    // A blank heat value or price is only logged. The payload is still built with
                    // the blank value.
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety_lable10.Field6))
                    {
                        TraceLog($"ToGrossEntity-热值-为空，无需上传");
                    }

                    string _heatValue = _presetInfoEntity_variety_lable10.Field6;
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_variety_lable10.Field4))
                    {
                        TraceLog($"ToGrossEntity-热值-为空，无需上传");
                    }

                    string _singlePrice = _presetInfoEntity_variety_lable10.Field4;
                    TraceLog($"ToGrossEntity-给予的公司代码：{_presetInfoEntity_variety.Field25}--商品系分类代码{_presetInfoEntity_variety_lable10.Field2}--HeatValue：{_presetInfoEntity_variety_lable10.Field6}--pf单价：{_presetInfoEntity_variety_lable10.Field4}");
                    #endregion

                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_consignee.Field27))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_consignee.Field27-为空，无需上传");
                        return null;
                    }

                    PresetInfoEntity _presetInfoEntity_sender_code =
_presetInfoBLL.GetModel("name", _presetInfoEntity_consignee.Field27, "Type = 5");
                    if (_presetInfoEntity_sender_code == null)
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_consignee.Field27-为空，无需上传");
                        return null;
                    }

                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_sender_code.Field1))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_sender_code.Field1为空，无需上传");
                        return null;
                    }
                    string _divisionId = _presetInfoEntity_sender_code.Field1;
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_sender_code.Field2))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_sender_code.Field2为空，无需上传");
                        return null;
                    }

                    string _divisionName = _presetInfoEntity_sender_code.Field2;
                    TraceLog($"ToGrossEntity-给予的收货单位--公司代码{_presetInfoEntity_consignee.Field27}--公司代码{_presetInfoEntity_sender_code.Field1}--公司名称{_presetInfoEntity_sender_code.Field2}");
                    #endregion
                    // GrossWeight comes from memo13 and VehicleTareID from memo30, which
                    // ReUploadFor_WeightInfo requires before sending. HandlerID, Axle, Longitude
                    // and Latitude are fixed at 1.
                    _eedsInfo = new GrossInfoModel()
                    {
                        AccessCode = ApiSecrect,
                        VehiclePlate = wi.car_number,
                        VehicleTareID = wi.memo30,
                        GrossWeight = wi.memo13,
                        SinglePrice = _singlePrice,
                        CustomerName = _customerName,
                        ContractCode = _contractCode,
                        ProductID = _productId,
                        HeatValue = _heatValue,
                        HandlerID = "1",
                        DivisionID = _divisionId,
                        DivisionName = _divisionName,
                        Axle = "1",
                        Gps = ApiGPS,
                        Ukey = ApiUkey,
                        SaleType = _model41,
                        Longitude = "1",
                        Latitude = "1",
                        QrCodeText = cp.memo17,
                        GrossPic = _file_name,
                    };
                }



            }
            catch (Exception e)
            {
                // As in ToTareEntity, an exception logs the partly built model with the code
                // masked and returns null.
                LogHelper.Customize($"EOS 上传实体转换-数据转换异常 -{e.Message}--{(_eedsInfo != null ? MaskSecret(JsonExt.SerializeObject(_eedsInfo, false, LightMethodCollection.DataFomatUTC)) : null)}");
                return null;
            }
            return _eedsInfo;
        }

        /// <summary>
        /// 获取成交单上传EEDS 接口信息
        /// </summary>
        public CoalBillModel ToCoalBillEntity(car_planEntity wi)
        {
            // Uses a shorter chain than ToGrossEntity: consignee to CustomerName, the variety's
            // Type 8 row to ContractCode through Field24, and its Field25 naming a Type 9 row
            // whose Field2 is ProductID. The Field25 text itself is sent as ProductName.
            CoalBillModel _eedsInfo = new CoalBillModel();
            try
            {
                // A null plan skips the block and returns the empty model created above, which
                // PostToApi still posts.
                if (wi != null)
                {
                    TraceLog($"ToCoalBillEntity-wi.consignee{wi.consignee}--wi.variety--{wi.variety}-wi-id-{wi.id}--wi--car_number{wi.car_number}");
                    var _presetInfoBLL = new PresetInfoBLL();

                    #region 货主名称
                    if (string.IsNullOrWhiteSpace(wi.consignee))
                    {
                        TraceLog($"货主不存在() ToCoalBillEntity warning! 未设置供应商，无需上传");
                        return null;
                    }

                    //收货单位
                    PresetInfoEntity _presetInfoEntity_consignee = _presetInfoBLL.GetModel("Field4", wi.consignee, "Type = 5");
                    if (_presetInfoEntity_consignee == null)
                    {
                        TraceLog(wi.consignee + "-没有在pf单价表查询到此供应商，无需上传");
                        return null;
                    }

                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_consignee.Field28))
                    {
                        TraceLog($"ToCoalBillEntity-_presetInfoEntity_consignee.Field28-为空，无需上传");
                        return null;
                    }
                    string _customerName = _presetInfoEntity_consignee.Field28;//供应商
                    TraceLog($"ToGrossEntity-货主:{wi.consignee} 计划提供商：{_presetInfoEntity_consignee.Field28}");
                    #endregion

                    #region 煤种
                    if (string.IsNullOrWhiteSpace(wi.variety))
                    {
                        TraceLog($"ToGrossEntity-煤种名称为空，无需上传");
                        return null;
                    }

                    PresetInfoEntity _presetInfoEntity_ncp = _presetInfoBLL.GetModel("name", wi.variety, "Type = 8");//煤种
                    if (_presetInfoEntity_ncp == null)
                    {
                        TraceLog($"ToGrossEntity-煤种为空，无需上传");
                        return null;
                    }
                    #endregion

                    #region 商品名称-商品代码
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_ncp.Field25))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_variety.Field25-为空，无需上传");
                        return null;
                    }
                    PresetInfoEntity _presetInfoEntity_ngsfl =
_presetInfoBLL.GetModel("name", _presetInfoEntity_ncp.Field25, "Type = 9");//商品

                    if (_presetInfoEntity_ngsfl == null)
                    {
                        TraceLog($"ToGrossEntity-商品代码为空，无需上传");
                        return null;
                    }

                    string _presetInfoEntity_ngsfl_Field25 = _presetInfoEntity_ncp.Field25;

                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_ngsfl.Field2))
                    {
                        TraceLog($"ToGrossEntity-NPc商品代码为空，无需上传");
                        return null;
                    }

                    string _productId = _presetInfoEntity_ngsfl.Field2;
                    #endregion

                    #region 关联合同
                    if (string.IsNullOrWhiteSpace(_presetInfoEntity_ncp.Field24))
                    {
                        TraceLog($"ToGrossEntity-_presetInfoEntity_ncp.Field24-为空，无需上传");
                        return null;
                    }
                    string _contractCode = _presetInfoEntity_ncp.Field24;//合同代码Field24

                    TraceLog($"ToCoalBillEntity--{wi.variety}商品名称对应NPC名称为Field25--{_presetInfoEntity_ngsfl_Field25}-根据商品name名称去查询到关联NPC商品Field2--{_productId}-关联合同Field24--{_contractCode}");
                    #endregion

                    // orderNo and ContractCode both carry the contract code, and VoucherNo and
                    // CipcherText both carry the plan id. A blank driver or phone is replaced by
                    // the literal 无所属.
                    _eedsInfo = new CoalBillModel()
                    {
                        AccessCode = ApiSecrect,
                        VoucherNo = wi.id,
                        VehiclePlate = wi.car_number,
                        orderNo = _contractCode,
                        CustomerName = _customerName,
                        ProductName = _presetInfoEntity_ngsfl_Field25,
                        CipcherText = wi.id,
                        ContractCode = _contractCode,
                        ProductID = _productId,
                        DriverName = string.IsNullOrWhiteSpace(wi.driver) ? "无所属" : wi.driver,
                        DriverPhone = string.IsNullOrWhiteSpace(wi.phone) ? "无所属" : wi.phone
                    };
                }
            }
            catch (Exception e)
            {
                LogHelper.Customize($"EOS 综采制样机实体-数据转换异常 -{e.Message}--{(_eedsInfo != null ? MaskSecret(JsonExt.SerializeObject(_eedsInfo, false, LightMethodCollection.DataFomatUTC)) : null)}");
                return null;
            }
            return _eedsInfo;
        }

        /// <summary>
        /// Writes a car plan's upload state through car_planBLL. The int state passes through
        /// ToInt32 unchanged, and QrCode stays empty for the failure states.
        /// </summary>
        protected int SetZcUploadState(string id, int state, string QrCode = "")
        {
            return car_planBLL.Instance.SetZcUploadState(id, Weighing.BaseTypeExt.ToInt32(state), QrCode);
        }
    }
}

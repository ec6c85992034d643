/*
 * Gates vehicles on a weighbridge against a remote dispatch service, whose base address comes from
 * the ApiUrl option. A plate (recognised, or read back from the form's 性质 field before weighing)
 * or a swiped driver card is sent to the service, and the job in a successful reply is written
 * into IMain.Job and the form fields through OnNewJobIdInfo. In automatic mode a save is allowed
 * only when the data carries a DriverUId, or when the loaded-volume exception applies. After
 * saving, the record is posted back to the service and given upload status 1 or 2; ReUpload
 * repeats that post for records whose data_upload is not 1. Every RequestApi call reads ApiUrl
 * through the singleton Instance, so options must be set on that one object.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.PelneTec
{
    /// <summary>
    /// 客户化类
    ///  <para>配置客户化dll的客户化键不能更改</para>
    /// </summary>
    [CustomizeKey("48C79D6F-0F2B-451E-B527-54D79BB1A6BE", "示例客户")]
    public class PelneTec : CustomizerBase
    {
        #region 单例
        /// <summary>
        /// Created lazily by Instance; guarded by lockHelper so that only one object is built even
        /// when threads race.
        /// </summary>
        private static PelneTec instance = null;
        private static readonly object lockHelper = new object();

        /// <summary>
        /// 单例静态实例
        /// </summary>
        public static PelneTec Instance
        {
            get
            {
                // This first check skips the lock on every call after the instance exists.
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        // This second check, made inside the lock, stops a thread that waited on
                        // the lock from building a second instance.
                        if (instance == null)
                            instance = new PelneTec();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object; that matters because RequestApi
        /// reads ApiUrl from Instance and not from whichever object created it.
        /// </summary>
        private PelneTec()
        {
            TimerInterval = 20;
        }
        #endregion

        private string ApiUrl_;

        /// <summary>
        /// Each request trims trailing '/' from this value before adding its path, so "base/" and
        /// "base" both give "base/dispatch/trigger".
        /// </summary>
        [Option(nameof(ApiUrl))]
        public string ApiUrl
        {
            get
            {
                return ApiUrl_;
            }
            set
            {
                ApiUrl_ = value;
            }
        }
        /// <summary>
        /// Shared by AfterNewPlate and ProcessAfterNewCard; ProcessAfterSaving and ReUpload create
        /// their own RequestApi instead.
        /// </summary>
        private RequestApi api = new RequestApi();
        /// <summary>
        /// 启用重载且未保存过磅单
        /// </summary>
        private bool EnableUnloadNotSave_ = true;
        /// <summary>
        /// Read only by BeforeSavingInProcess, where it turns on the exception that lets an
        /// automatic save through without a DriverUId.
        /// </summary>
        [Option(nameof(EnableUnloadNotSave))]
        public bool EnableUnloadNotSave
        {
            get { return EnableUnloadNotSave_; }
            set { EnableUnloadNotSave_ = value; }
        }

        /// <summary>
        /// 判定为重载过磅的数值
        /// </summary>
        private decimal OverloadWeighing_ = 49000M;
        /// <summary>
        /// Compared with the form's 占股容积 value in BeforeSavingInProcess; the check is strictly
        /// greater, so with the default of 49000 a value of 49000 still blocks the save and 49000.5
        /// lets it through.
        /// </summary>
        [Option(nameof(OverloadWeighing))]
        public decimal OverloadWeighing
        {
            get { return OverloadWeighing_; }
            set { OverloadWeighing_ = value; }
        }

        /// <summary>
        /// Before weighing, the plate is read from the form's 性质 field and run through the same
        /// checks as a newly recognised plate, and their result is returned.
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            var res = new CustomizeResponse();
            try
            {
                // OnNewJobIdInfo writes the job's TractorId into 性质, so a plate set from a card
                // swipe is checked again here through the same path as a recognised plate.
                var plate = IMain?.GetFieldText("性质");
                var plateRes = AfterNewPlate(new PlateInfo
                {
                    Plate = plate
                });
                // Only these four fields are copied; the CarPlate that a plate response can carry
                // is not passed on to the weighing response.
                res.Cancel = plateRes.Cancel;
                res.LEDMessage = plateRes.LEDMessage;
                res.NotifyMessage = plateRes.NotifyMessage;
                res.VoiceMessage = plateRes.VoiceMessage;
            }
            catch (Exception ex)
            {
                // Any exception from the checks is only logged, and the caller then receives the
                // new response with its default Cancel value.
                ErrorLog(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 处理新车牌 。如果后处理方法已处理车辆信息，前处理也要处理车辆信息，否则，可能放行结果有误。
        /// </summary>
        /// <param name="info">车牌信息</param>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var res = new CustomizePlateResponse();
            var plate = info.Plate;

            // Starts as rejected, so every early return below blocks the vehicle unless the
            // service call succeeds.
            res.Cancel = true;

            // These meter limits are checked only when Options.MeterException is on; otherwise the
            // reading goes straight to the job lookup.
            double value = IMain.BridgeWeight;
            //称重值过载
            if (Options.MeterException)
            {
                if (value < 0)
                {
                    var exmsg = "称重值低于0";
                    res.Cancel = true;
                    res.LEDMessage = exmsg;
                    res.NotifyMessage = exmsg;
                    res.VoiceMessage = exmsg;
                    return res;
                }

                // The limit is used unscaled for any unit except "t", where it is multiplied by
                // 0.001; for example, a MeterWeight of 60000 becomes a limit of 60 when the bridge
                // reads in tonnes.
                float maxValue = Options.MeterWeight;
                if (IMain.BridgeUnit == "t")
                {
                    maxValue = Options.MeterWeight * 0.001f;
                }

                if (value > maxValue)
                {
                    // The message carries the limit and unit, for example "称重值大于「60t」".
                    var exmsg = $"称重值大于「{maxValue}{IMain.BridgeUnit}」";
                    res.Cancel = true;
                    res.LEDMessage = exmsg;
                    res.NotifyMessage = exmsg;
                    res.VoiceMessage = exmsg;
                    return res;
                }
            }

            // A plate with no incomplete order counts as a first weighing; GetJobId turns this
            // flag into ActionId "0", and false into "1".
            var isFirst = !weight_informationBLL.Instance.ExistsIncompletedOrder(plate);


            // GetJobId catches its own exceptions and returns an error result, so a failed
            // connection arrives here as the else branch rather than as a throw.
            var data = api.GetJobId(plate, isFirst);
            if (data.Type == ResultType.Success)
            {
                var job = data.Data as JobParamModel;
                // A successful reply without a job still releases the vehicle, but the form fields
                // and IMain.Job are left unchanged.
                if (job != null)
                {
                    OnNewJobIdInfo(job);

                }
                res.Cancel = false;
                res.LEDMessage = plate + " 磅单创建成功";
                res.NotifyMessage = plate + " 磅单创建成功";
                TraceLog($"第一次过磅({isFirst})；磅单创建成功：{data.Data.ToJson()}");
            }
            else
            {
                var msg = data.Message;
                res.Cancel = true;
                // A null service message is replaced with an empty string, so the display and
                // voice outputs never receive null.
                res.LEDMessage = msg ?? string.Empty;
                res.VoiceMessage = msg ?? string.Empty;
                res.NotifyMessage = msg ?? string.Empty;
                return res;
            }

            return res;
        }


        /// <summary>
        /// 处理新卡
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            var res = new CustomizePlateResponse();
            // An empty card id is rejected at once, with a prompt to swipe the card, and no
            // request is sent.
            if (cardId.IsEmpty())
            {
                var exmsg = "没有读卡";
                res.Cancel = true;
                res.LEDMessage = exmsg + "，请刷卡";
                res.VoiceMessage = exmsg;
                res.NotifyMessage = exmsg;
                return res;
            }

            var _data = api.CheckJob(cardId);
            if (_data.Type == ResultType.Success)
            {
                res.Cancel = false;
                var job = _data.Data as JobParamModel;
                if (job != null)
                {
                    var msg = "";
                    // The swiped card must equal the job's DriverUId; a valid job tied to a
                    // different driver is still rejected.
                    if (job.DriverUId != cardId)
                    {
                        res.Cancel = true;
                        msg = "请刷车辆绑定的司机卡";
                    }
                    else
                    {
                        res.Cancel = false;
                        // The plate is taken from the job, so a card swipe supplies the vehicle
                        // identity to the host.
                        res.CarPlate = job.TractorId;
                        OnNewJobIdInfo(job);
                        TraceLog("判断可出场:" + job.TractorId + "|" + job.DriverId + "|磅单号" + job.JobId);
                    }
                    // When the job is null, Cancel stays false and no messages are set, so the
                    // vehicle is released with nothing shown.
                    res.LEDMessage = msg;
                    res.VoiceMessage = msg;
                    res.NotifyMessage = msg;
                }
            }
            else
            {
                var msg = _data.Message;
                res.Cancel = true;
                res.LEDMessage = msg;
                res.VoiceMessage = msg;
                res.NotifyMessage = msg;
                return res;
            }

            return res;
        }

        private void OnNewJobIdInfo(JobParamModel job)
        {
            // Replaces the host's current job with the service's job id and state.
            IMain.Job = new Weighing.Entity.JobModel() {JobId = job.JobId, State = job.Stat};

            // OrderInfo collects job values under the form's field keys. DriverUId is the key that
            // BeforeSavingInProcess looks for, and 性质 is the key that BeforeWeighing reads back.
            OrderInfo["DriverUId"] = job.DriverUId;
            OrderInfo["性质"] = job.TractorId;
            OrderInfo["出场磅房"] = job.Supplier;
            OrderInfo["进场磅房"] = job.Receiver;
            OrderInfo["品名"] = job.GoodsName;
            OrderInfo["lkj"] = job.LoadingId;
            OrderInfo["jdj"] = job.NodeId;
            OrderInfo["备用1"] = job.TankId;
            OrderInfo["收货量"] = job.OrderWeight;
            OrderInfo["打印票号"] = job.JobId;
            OrderInfo["拖车牌号"] = job.TrailerId;
            OrderInfo["xz"] = job.JobType;
            OrderInfo["发站"] = job.DriverId;
            OrderInfo["收货单位"] = job.DriverName;
            // The accumulated OrderInfo entries are copied into a dictionary and pushed to the
            // form in one SetFieldText call.
            var field = OrderInfo.ToDictionary(k => k.Key, v => v.Value);
            IMain?.SetFieldText(field, true);
        }

        /// <summary>
        /// 保存前处理
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var res = new CustomizeResponse();
            //自动模式保存检查
            if (IMain.IsAutoWeighing)
            {
                var data = args.DataDic;
                // A non-empty DriverUId shows that a card-checked job was loaded, which is enough
                // to allow the save.
                if (data.ContainsKey("DriverUId") && !data["DriverUId"].IsEmpty())
                {
                    res.Cancel = false;
                    return res;
                }
                if (EnableUnloadNotSave)
                {
                    var ex = IMain?.GetFieldText("xz");
                    // A missing or unparsable volume becomes 0, which never exceeds the threshold,
                    // so such records fall through to the rejection.
                    var zgrol = Utils.StrToDecimal(IMain?.GetFieldText("占股容积"), 0M);
                    //判定为空车状态，且重载容积大于设定值
                    if (ex == "空车" && zgrol > OverloadWeighing)
                    {
                        // The save is allowed here, but the operator is still told that the volume
                        // exceeded the overload value.
                        res.Cancel = false;
                        res.NotifyMessage = "占股容积大于重载值";
                        res.VoiceMessage = "占股容积大于重载值";
                        res.LEDMessage = "请检查归流化验数据";
                        return res;
                    }
                }
                // Reached when neither allowance applies: the automatic save is blocked and the
                // driver is asked to swipe the card first.
                res.Cancel = true;
                res.NotifyMessage = "没有磅单号";
                res.VoiceMessage = "没有磅单号";
                res.LEDMessage = "先刷卡";
            }
            else
            {
                res.Cancel = false;
            }
            return res;
        }

        /// <summary>
        /// 保存后处理
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            var res = new CustomizeSavedResponse();
            try
            {
                RequestApi api2 = new RequestApi();
                // The saved record is looked up by serial number inside UploadWeight, so this must
                // run after the save has written it.
                var result = api2.UploadWeight(serialNumber);
                if (result.Type == ResultType.Success)
                {
                    // Success marks the record with status 1; the failure branch below uses 2.
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 1, string.Empty);
                    TraceLog($"[提交成功：{serialNumber}]");
                    var job = result.Data as JobParamModel;
                    // A non-empty SecondWeighVoice sent back by the service becomes both the
                    // notification and the spoken message.
                    if (job != null && !job.SecondWeighVoice.IsEmpty())
                    {
                        TraceLog($"[提交成功：{serialNumber}][{job.SecondWeighVoice}]");
                        res.NotifyMessage = job.SecondWeighVoice;
                        res.VoiceMessage = job.SecondWeighVoice;
                    }
                }
                else
                {
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 2, string.Empty);
                    TraceLog($"[提交失败：{serialNumber}]{result.Message}");
                    // The notification names the serial number so the operator can tell which
                    // record failed; the voice message carries only the service message.
                    res.NotifyMessage = $"{serialNumber}|{result.Message}";
                    res.VoiceMessage = result.Message;
                }
            }
            catch (Exception ex)
            {
                // When an exception is thrown, the upload status is not updated and the response
                // carries no message.
                ErrorLog("上传数据异常：" + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 重新上传
        /// </summary>
        public override void ReUpload()
        {
            RequestApi api = new RequestApi();
            // Selects every record whose data_upload is not 1 and posts each one again through
            // UploadWeight.
            var list = weight_informationBLL.Instance.GetList("data_upload != 1");
            foreach (var data in list)
            {
                var serialNumber = data.serial_number;
                // Each record has its own try, so one failing upload does not stop the rest of the
                // loop.
                try
                {
                    var result = api.UploadWeight(serialNumber);
                    if (result.Type == ResultType.Success)
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 1, string.Empty);
                        TraceLog($"[提交成功：{serialNumber}]");
                    }
                    else
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 2, string.Empty);
                        TraceLog($"[提交失败：{serialNumber}]{result.Message}");

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"自动重传[{serialNumber}]:" + ex.Message);
                }
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        public class CheckModel
        {
            /// <summary>
            /// 84208H08
            /// </summary>
            public string DeviceId { get; set; }
            /// <summary>
            /// CheckCard
            /// </summary>
            public string ActionId { get; set; }
            /// <summary>
            /// 司机卡号
            /// </summary>
            public string DriverUid { get; set; }
            /// <summary>
            /// CheckJob sets this to "DirverIn", spelled exactly as the service receives it.
            /// </summary>
            public string EventType { get; set; }
            /// <summary>
            /// 操作人
            /// </summary>
            public string Operator { get; set; }
            /// <summary>
            /// Set from local time when the model is built; each request builds a new model, so the
            /// value is the moment of sending.
            /// </summary>
            public string EventTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 磅单数据
        /// </summary>
        public class JobModel
        {
            /// <summary>
            /// 84208H08
            /// </summary>
            public string DeviceId { get; set; }
            /// <summary>
            /// CheckCarPlateAndGetJob
            /// </summary>
            public string ActionId { get; set; }
            /// <summary>
            /// Carries the plate that GetJobId sends to the dispatch endpoint.
            /// </summary>
            public string TractorId { get; set; }
        }

        /// <summary>
        /// Deserialized from the Job member of a successful reply; OnNewJobIdInfo, the card check
        /// and ProcessAfterSaving read its values.
        /// </summary>
        public class JobParamModel
        {
            public string NodeId { get; set; }
            public string JobType { get; set; }
            public string JobId { get; set; }
            public string Supplier { get; set; }
            public string Receiver { get; set; }
            public string GoodsName { get; set; }
            public decimal OrderWeight { get; set; }

            public string DriverId { get; set; }
            public string DriverUId { get; set; }
            public string DriverName { get; set; }
            public string TractorId { get; set; }
            public string TrailerId { get; set; }

            public string LoadingId { get; set; }
            public string TankId { get; set; }
            public string House1GoodsName { get; set; }
            public decimal House1Plan { get; set; }
            public string House2GoodsName { get; set; }
            public decimal House2Plan { get; set; }
            public string House3GoodsName { get; set; }
            public decimal House3Plan { get; set; }
            public string PrintTime { get; set; }
            public string SealCode { get; set; }
            public string String1Field { get; set; }
            public string String2Field { get; set; }
            public decimal Decimal1Field { get; set; }
            public decimal Decimal2Field { get; set; }
            public string SecondWeighVoice { get; set; }
            public string Stat { get; set; }

        }
        /// <summary>
        /// Each method fills a request model, serializes it to JSON, posts it to ApiUrl plus an
        /// endpoint path and parses a ReturnModel; a Stat of "0" yields Success carrying the Job,
        /// and any other outcome yields Error.
        /// </summary>
        public class RequestApi : Weighing.Comm.BaseResult
        {
            /// <summary>
            /// 获取订单信息
            /// </summary>
            /// <param name="carNumber"></param>
            /// <param name="isFirst"></param>
            /// <returns></returns>
            public ResultModel GetJobId(string carNumber, bool isFirst)
            {
                try
                {
                    var model = new JobModel();
                    model.DeviceId = "84208H08";
                    // "0" marks a first weighing and "1" a later one, as decided by AfterNewPlate.
                    model.ActionId = isFirst ? "0" : "1";
                    model.TractorId = carNumber;


                    var data = model.ToJson();
                    var result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/dispatch/trigger", data, HttpContentType.app_json);
                    LogHelper.Debug($"给车牌[{carNumber}]发磅单，发送[{model.ActionId}]{result}|{data}");
                    // An empty response falls through to the connection-failure error at the end,
                    // just as a thrown exception does.
                    if (!result.IsEmpty())
                    {
                        var r = result.ToObject<ReturnModel>();
                        if (r != null && r.Stat == "0")
                        {
                            return Success("发送成功", r.Job);
                        }
                        else
                        {
                            // The service's Stat code itself becomes the error message that
                            // AfterNewPlate displays.
                            return Error(r.Stat);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("获取订单信息：", ex);
                }
                return Error("订单服务器连接失败");
            }

            /// <summary>
            /// 司机刷卡检查
            /// </summary>
            /// <param name="cardId"></param>
            /// <returns></returns>
            public ResultModel CheckJob(string cardId)
            {
                try
                {
                    var model = new CheckModel();
                    model.DeviceId = "84208H08";
                    model.ActionId = "CheckCard";
                    model.DriverUid = cardId;
                    model.EventType = "DirverIn";
                    var data = model.ToJson();
                    // Card checks go to the event endpoint, while plate lookups use the dispatch
                    // endpoint.
                    var result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/event/trigger",
                        data, HttpContentType.app_json);
                    LogHelper.Debug($"司机刷卡-{cardId}：{result}|{data}");
                    if (!result.IsEmpty())
                    {
                        var r = result.ToObject<ReturnModel>();
                        if (r != null && r.Stat == "0")
                        {
                            return Success("发送成功", r.Job);
                        }
                        else
                        {
                            return Error(r.Stat);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("订单信息：", ex);
                }

                return Error("订单服务器连接失败");
            }

            /// <summary>
            /// 上下磅事件回传
            /// </summary>
            /// <param name="carNumber"></param>
            /// <param name="isUp"></param>
            /// <returns></returns>
            public ResultModel UpOrDownRecord(string carNumber, bool isUp = true)
            {
                try
                {
                    var model = new UpOrDownModel();
                    model.DeviceId = "84208H08";
                    // Getting on the scale sends CheckCard with DirverIn; getting off sends
                    // CheckOut with DirverOut.
                    model.ActionId = isUp ? "CheckCard" : "CheckOut";
                    model.TractorId = carNumber;
                    model.EventType = isUp ? "DirverIn" : "DirverOut";
                    model.Operator = UserLoginManager.UserName;
                    var data = model.ToJson();
                    var result = HttpHelper.PostText(
                        PelneTec.Instance.ApiUrl.TrimEnd('/') + "/event/trigger",
                        data, HttpContentType.app_json);
                    LogHelper.Debug($"[{carNumber}-{model.ActionId}]上下磅事件回传：{result}|{data}");
                    if (!result.IsEmpty())
                    {
                        var r = result.ToObject<ReturnModel>();
                        if (r != null && r.Stat == "0")
                        {
                            return Success("发送成功", r.Job);
                        }
                        else
                        {
                            // The raw response text is included, so the operator sees what the
                            // service actually returned.
                            return Error($"事件发送失败:{result}");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("上下磅事件发送异常", ex);
                }

                return Error("上下事件发送失败");
            }


            /// <summary>
            /// 上传称重结果
            /// </summary>
            /// <param name="serialNumber"></param>
            /// <returns></returns>
            public ResultModel UploadWeight(string serialNumber)
            {
                try
                {
                    // A missing record returns an error without contacting the service.
                    var w = weight_informationBLL.Instance.Get(_ => _.serial_number == serialNumber);
                    if (w == null)
                    {
                        return Error("称重记录不存在");
                    }

                    WeightModel model = new WeightModel();
                    // The defaults describe a first weighing (gross pound number, first weight,
                    // ActionId "0", EventType "1"). A positive tare_weight switches to the second
                    // weighing, for example a tare of 15000 sends the tare pound number and second
                    // weight with "1" and "2".
                    model.DeviceId = w.gross_pound_number;
                    model.Operator = UserLoginManager.UserName;
                    model.ActionId = "0"; //0：磁卡模式的第一次过磅，1：磁卡模式的第二次过磅
                    model.EventType = "1";
                    model.Weight = w.first_weight_value.ToDecimal();
                    if (w.tare_weight > 0)
                    {
                        model.DeviceId = w.tare_pound_number;
                        model.Weight = w.second_weight_value.ToDecimal();
                        model.ActionId = "1";
                        model.EventType = "2";
                    }

                    // The job id is read back from memo16, the node from memo9 and the driver from
                    // icid.
                    model.JobId = w.memo16;
                    model.NodeId = w.memo9;
                    model.DriverId = w.icid;
                    model.TractorId = w.car_number;
                    // Either weighing state is reported as "1", meaning success in WeightModel;
                    // every other data_status is sent as "2".
                    if (w.data_status == "第一次过磅" || w.data_status == "第二次过磅")
                    {
                        model.Stat = "1";
                    }
                    else
                    {
                        model.Stat = "2";
                    }


                    var data = model.ToJson();
                    var result = HttpHelper.PostText(
                        PelneTec.Instance.ApiUrl.TrimEnd('/') +
                        "/weigh/done",
                        data, HttpContentType.app_json);
                    LogHelper.Debug($"[{serialNumber}]上传数据：{result}|{data}");
                    if (!result.IsEmpty())
                    {
                        var r = result.ToObject<ReturnModel>();
                        if (r != null && r.Stat == "0")
                        {
                            return Success("发送成功", r.Job);
                        }
                        else
                        {
                            // The service's Stat code is shown in parentheses after the failure
                            // text.
                            return Error($"称重结果发送失败:({r.Stat})");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("过磅完成事件发送异常", ex);
                }

                return Error("过磅完成事件发送失败");
            }


        }


        /// <summary>
        /// The reply shape shared by every endpoint: Stat "0" means success, and Job may be null.
        /// </summary>
        public class ReturnModel
        {
            public string Stat { get; set; }
            public JobParamModel Job { get; set; }
        }

        /// <summary>
        /// 上下磅事件
        /// </summary>
        public class UpOrDownModel : JobModel
        {
            /// <summary>
            /// DirverIn：车辆进场；DriverOut：车辆出场；PlaceIn：车辆上磅；PlaceOut：车辆下磅
            /// </summary>
            public string EventType { get; set; }
            /// <summary>
            /// 操作员
            /// </summary>
            public string Operator { get; set; }

            /// <summary>
            /// Recorded when the model is created, in local time and the same text format as
            /// CheckModel.
            /// </summary>
            public string EventTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 称重完成事件
        /// </summary>
        public class WeightModel : UpOrDownModel
        {
            /// <summary>
            /// UploadWeight fills this from memo16 of the saved record.
            /// </summary>
            public string JobId { get; set; }
            /// <summary>
            /// 净重KG
            /// </summary>
            public decimal Weight { get; set; }

            /// <summary>
            /// ＝1：称重成功
            /// ＝2：称重失败
            /// </summary>
            public string Stat { get; set; }

            /// <summary>
            /// 装货台编号
            /// </summary>
            public string NodeId { get; set; }
            /// <summary>
            /// UploadWeight fills this from the record's icid.
            /// </summary>
            public string DriverId { get; set; }
        }
    }
}

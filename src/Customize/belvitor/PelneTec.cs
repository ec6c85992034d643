/*
 * Links the weighing screen to a remote job service. When a plate is recognised or a card is read,
 * it asks that service for the vehicle's job, rejects the weighing if there is no valid job, and
 * writes the job's fields into the form through SetJobInfo. Before an automatic save, it checks
 * that those fields are present. After a save, and later from ReUpload, it posts the stored weight
 * record back to the service and marks the row with the result. All HTTP calls go through the
 * nested RequestApi, which reads the base address from the single PelneTec instance. The nested
 * model classes are the request and response bodies that are serialised to and from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.belvitor
{
    /// <summary>
    /// Customiser registered under this key and display name; the host calls its overridden hooks
    /// around plate capture, card reads and record saving.
    /// </summary>
    [CustomizeKey("48C79D6F-0F2B-451E-B527-54D79BB1A6BE", "示例客户")]
    public class PelneTec : CustomizerBase
    {
        /// <summary>
        /// The constructor is private, so the only instance is the one built by Instance. It also
        /// sets the base timer interval.
        /// </summary>
        private PelneTec()
        {
            TimerInterval = 20;
        }
        /// <summary>
        /// Lazily created singleton, shared by the hooks and by RequestApi, which reads ApiUrl
        /// through it.
        /// </summary>
        private static PelneTec _instance = null;
        /// <summary>
        /// Lock object used only while creating the singleton.
        /// </summary>
        private static readonly object SynObject = new object();
        private string apiUrl;
        /// <summary>
        /// Shared client used by AfterNewPlate and ProcessAfterNewCard; the save and re-upload
        /// paths create their own.
        /// </summary>
        RequestApi api = new RequestApi();
        /// <summary>
        /// 超装时是否保存
        /// </summary>
        private bool enableUnloadNotSave = true;
        /// <summary>
        /// Default limit of 49 × 1000 = 49000. BeforeSavingInProcess compares the form's gross
        /// value against it for "capture" jobs.
        /// </summary>
        private decimal overloadWeighing = (decimal)49 * 1000;

        public static PelneTec Instance
        {
            get
            {
                // The first check avoids taking the lock once the instance exists.
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        // The second check runs inside the lock, so a thread that waited on the
                        // lock sees the instance an earlier thread built and does not create
                        // another.
                        if (_instance == null)
                        {
                            _instance = new PelneTec();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Base address for every RequestApi call. Trailing slashes are trimmed before the endpoint
        /// path is added, so a value ending in '/' does not produce a double slash.
        /// </summary>
        [Weighing.Option("ApiUrl")]
        public string ApiUrl
        {
            get { return apiUrl; }
            set { apiUrl = value; }
        }

        /// <summary>
        /// When true, an automatic save with no driver card value can still go through for an
        /// overloaded "capture" job. When false, that save is always refused.
        /// </summary>
        [Option("EnableUnloadNotSave")]
        public bool EnableUnloadNotSave
        {
            get { return enableUnloadNotSave; }
            set { enableUnloadNotSave = value; }
        }
        /// <summary>
        /// Weight threshold in the same units as the form's gross_pound_value field. It can be
        /// changed through the option with this key.
        /// </summary>
        [Option("OverloadWeighing")]
        public decimal OverloadWeighing
        {
            get { return overloadWeighing; }
            set { overloadWeighing = value; }
        }

        /// <summary>
        /// Runs the plate check again at weighing time using the plate currently in the TractorId
        /// field. The result is copied into a plain response, so a job lookup that fails stops the
        /// weighing.
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            CustomizeResponse response = new CustomizeResponse();
            try
            {
                // If IMain is null, carPlate is null and AfterNewPlate throws on
                // IMain.BridgeWeight. That exception lands in the catch below.
                var carPlate = IMain?.GetFieldText("TractorId");
                var plateResponse = AfterNewPlate(new PlateInfo() { Plate = carPlate });
                response.Cancel = plateResponse.Cancel;
                response.LEDMessage = plateResponse.LEDMessage;
                response.NotifyMessage = plateResponse.NotifyMessage;
                response.VoiceMessage = plateResponse.VoiceMessage;
                return response;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and the freshly constructed response is
                // returned with no cancel or messages set by this method.
                ErrorLog(ex.Message);
            }
            return response;
        }
        /// <summary>
        /// Validates the scale state, then asks the job service for this plate's job. Only a
        /// successful lookup clears Cancel and loads the job into the form. Every other path
        /// returns a cancelled response whose message is shown on the LED, in the notification and
        /// by voice.
        /// </summary>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            CustomizePlateResponse response = new CustomizePlateResponse();
            string carNumber = info.Plate;
            // Cancelled by default, so any path that does not reach the success branch blocks the
            // weighing.
            response.Cancel = true;
            var bridgeWeight = IMain.BridgeWeight;
            // The scale checks run only when the MeterException option is on; otherwise the job
            // lookup runs whatever the bridge reads.
            if (Options.MeterException)
            {
                // A negative bridge reading is treated as a disabled or faulty scale and stops the
                // weighing.
                if (bridgeWeight < 0)
                {
                    var msg = "衡器未启用或设备故障,不能过磅";
                    response.Cancel = true;
                    response.LEDMessage = msg;
                    response.NotifyMessage = msg;
                    response.VoiceMessage = msg ?? String.Empty;
                    return response;
                }
                float meterWeight = Options.MeterWeight;
                if (IMain.BridgeUnit == "kg")
                {
                    meterWeight = Options.MeterWeight * 0.001f;//提示用重量
                }
                // A reading above the configured limit is rejected, and the message tells the
                // driver the limit and the bridge unit.
                if (bridgeWeight > meterWeight)
                {
                    var msg = string.Format("衡器重量偏载啦,请降载至{0}{1}以内", meterWeight, IMain.BridgeUnit);
                    response.Cancel = true;
                    response.LEDMessage = msg;
                    response.NotifyMessage = msg;
                    response.VoiceMessage = msg ?? String.Empty;
                    return response;
                }
            }
            //1、是否为毛重
            bool first = !weight_informationBLL.Instance.ExistsIncompletedOrder(carNumber);
            // first is true when the plate has no incomplete order stored locally. That means this
            // is the first weighing, and GetJobId sends "OutFactory" for it and "InFactory"
            // otherwise.
            var ret = api.GetJobId(carNumber, first);
            // On success the voice message stays unset, so only the LED and the notification
            // announce the job.
            if (ret.Type == ResultType.Success)
            {
                var job = ret.Data as JobParamModel;
                if (job != null)
                {
                    // A successful reply may carry no job; the form is then left unchanged but the
                    // weighing still proceeds.
                    SetJobInfo(job);
                }
                response.Cancel = false;
                response.LEDMessage = $"{carNumber}任务下发成功";
                response.NotifyMessage = $"{carNumber}任务下发成功";
                TraceLog($"是否为毛重:{first},返回数据:{Json.ToJson(ret.Data, DateTimeHelper.FullDateTimeFormatString)}");
            }
            else
            {
                // The service's status text, or RequestApi's fixed failure text, becomes the
                // message on all three outputs.
                var msg = ret.Message;
                response.Cancel = true;
                response.LEDMessage = msg ?? String.Empty;
                response.VoiceMessage = msg ?? String.Empty;
                response.NotifyMessage = msg ?? String.Empty;
                return response;
            }
            return response;
        }
        /// <summary>
        /// Handles a card read. It asks the service which job the card belongs to and accepts the
        /// card only if the job's DriverUId equals the card id. On a match it returns the job's
        /// plate and loads the job into the form.
        /// </summary>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            CustomizePlateResponse response = new CustomizePlateResponse();
            // An empty card id is refused before any network call. The LED text gets "读卡失败"
            // appended, while voice and notification get only the wait message.
            if (cardId.IsEmpty())
            {
                const string msg = "正在读卡,请稍等!";
                response.Cancel = true;
                response.LEDMessage = msg + "读卡失败";
                response.VoiceMessage = msg ?? String.Empty;
                response.NotifyMessage = msg ?? String.Empty;
                return response;


            }
            // This uses the CheckJob endpoint with EventType "ReadCard" and the card id as
            // DriverUid.
            var ret = api.CheckJob(cardId);
            if (ret.Type == ResultType.Success)
            {
                response.Cancel = false;
                var job = ret.Data as JobParamModel;
                if (job != null)
                {
                    var msg = "读卡成功,请进行称重!";
                    // The service may return a job for a different card; comparing ids here keeps
                    // the card holder tied to their own job.
                    if (job.DriverUId != cardId)
                    {
                        response.Cancel = true;
                        msg = "非本任务下的磁卡,请更换磁卡重新读取!";
                    }
                    else
                    {
                        response.Cancel = false;
                        response.CarPlate = job.TractorId;
                        SetJobInfo(job);
                        TraceLog("任务号:" + job.TractorId + ",车站" + job.DriverId + "司机卡" + job.JobId);
                    }
                    response.LEDMessage = msg ?? String.Empty;
                    response.VoiceMessage = msg ?? String.Empty;
                    response.NotifyMessage = msg ?? String.Empty;
                }
                // If the reply carried no job object, Cancel is false and no message or plate is
                // set.
                return response;
            }
            else
            {
                // Failure messages are passed through as received, without the empty-string
                // fallback used elsewhere.
                var msg = ret.Message;
                response.Cancel = true;
                response.LEDMessage = msg;
                response.VoiceMessage = msg;
                response.NotifyMessage = msg;
                return response;
            }
        }

        /// <summary>
        /// Copies a service job into the host: IMain.Job gets the id and state, then each form
        /// field is written to OrderInfo and pushed to the screen. BeforeSavingInProcess later
        /// reads the "driverUId" and "jobTtype" values written here.
        /// </summary>
        private void SetJobInfo(JobParamModel job)
        {

            // This is the host entity type, fully qualified because the nested JobModel request
            // class has the same name.
            IMain.Job = new Weighing.Entity.JobModel()
            {
                JobId = job.JobId,
                State = job.Stat
            };
            // The keys must match the form's field names. "driverUId" is what the pre-save check
            // looks for in the save data.
            OrderInfo["driverUId"] = job.DriverUId;
            OrderInfo["TractorId"] = job.TractorId;
            OrderInfo["supplier"] = job.Supplier;
            OrderInfo["receiver"] = job.Receiver;
            OrderInfo["goodsName"] = job.GoodsName;
            OrderInfo["loadingId"] = job.LoadingId;
            OrderInfo["nodeId"] = job.NodeId;
            OrderInfo["tankId"] = job.TankId;
            OrderInfo["orderWeight"] = job.OrderWeight;
            // The job id is stored twice, under "works0" here and on IMain.Job above, and the
            // trailer id goes to "works3".
            OrderInfo["works0"] = job.JobId;
            OrderInfo["works3"] = job.TrailerId;
            OrderInfo["jobTtype"] = job.JobType;
            OrderInfo["driverId"] = job.DriverId;
            OrderInfo["driverName"] = job.DriverName;
            // ToDictionary passes the host a separate dictionary built from the current OrderInfo
            // entries.
            var datas = OrderInfo.ToDictionary(o => o.Key, o => o.Value);
            IMain?.SetFieldText(datas, true);
        }

        /// <summary>
        /// Gate for saving during automatic weighing. A record that carries a driver card value (so
        /// it came from a job) is saved. Otherwise it is saved only for an overloaded "capture" job
        /// when EnableUnloadNotSave is on. Manual weighing is never blocked here.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            CustomizeResponse response = new CustomizeResponse();

            // The check applies only when IMain.IsAutoWeighing is true. The else branch lets every
            // manual save through.
            if (IMain.IsAutoWeighing)
            {
                var dataDic = args.DataDic;
                // A present, non-empty "driverUId" means SetJobInfo filled the form from a job, so
                // the save goes ahead with no message.
                if (dataDic.ContainsKey("driverUId") && !dataDic["driverUId"].IsEmpty())
                {
                    response.Cancel = false;
                    return response;
                }
                else
                {
                    if (EnableUnloadNotSave)
                    {
                        string job_type = IMain?.GetFieldText("jobTtype");
                        // A missing or unparsable gross value becomes 0, which never exceeds a
                        // non-negative OverloadWeighing. Example: "50000" against the default
                        // 49000 is allowed for job type "capture"; "48000" falls through to the
                        // refusal.
                        decimal curNetWeight = Utils.StrToDecimal(IMain?.GetFieldText("gross_pound_value"), 0);
                        if (job_type == "capture" && curNetWeight > OverloadWeighing)
                        {
                            response.Cancel = false;
                            response.NotifyMessage = "超装:允许过磅!";
                            response.VoiceMessage = "超装:允许过磅!";
                            response.LEDMessage = "份超装:允许过磅!";
                            return response;
                        }
                    }
                    // Every automatic save that reaches this point is refused, with the refusal
                    // message on all outputs.
                    response.Cancel = true;
                    response.NotifyMessage = "非任务行手动输入禁止保存!";
                    response.VoiceMessage = "非任务行手动输入禁止保存!"; 
                    response.LEDMessage = "份非任务行手动输入禁止保存"; 
                }
            }
            else
            {
                // Manual weighing saves without further checks.
                response.Cancel = false;
            }

            return response;
        }

        /// <summary>
        /// Uploads the just-saved record by serial number and records the outcome with
        /// UpdateZCStatus, using 1 for success and 2 for failure. If the service returns a
        /// second-weighing prompt, that prompt becomes the notification and voice message.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            CustomizeSavedResponse response = new CustomizeSavedResponse();
            try
            {
                // UploadWeight reads the record back from the local table, so this hook must run
                // after the row has been written.
                var ret = new RequestApi().UploadWeight(serialNumber);
                if (ret.Type == ResultType.Success)
                {
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, status: 1, "");
                    TraceLog($"流水号:{serialNumber}称重数据上传数据中台成功!");
                    var job = ret.Data as JobParamModel;
                    // The prompt is used only when the reply contains a job with a non-empty
                    // SecondWeighVoice; otherwise the response carries no message.
                    if (job != null && !job.SecondWeighVoice.IsEmpty())
                    {
                        TraceLog($"流水号:{serialNumber}-第二次称重:{job.SecondWeighVoice}");
                        response.NotifyMessage = job.SecondWeighVoice;
                        response.VoiceMessage = job.SecondWeighVoice;
                    }
                }
                else
                {
                    // On failure the notification names the serial number and the service message,
                    // while the voice message carries only the service message.
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, status: 2, "");
                    TraceLog($"流水号:{serialNumber}称重数据上传数据中台失败!{ret.Message}");
                    response.NotifyMessage = $"{serialNumber}称重数据上传数据中台失败!{ret.Message}";
                    response.VoiceMessage = ret.Message;
                }
            }
            catch (Exception ex)
            {
                // An exception skips the status update, so the row keeps whatever status it had,
                // and the response goes back empty.
                ErrorLog("上传出现异常数据:" + ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Retries uploads for the rows the query string selects. Each row is posted separately and
        /// its status is set to 1 or 2 from the outcome.
        /// </summary>
        public override void ReUpload()
        {
            RequestApi api = new RequestApi();
            // The filter is passed as raw SQL text to GetList and selects rows with data_status
            // '3' and muyin_state '0'.
            foreach (var row in weight_informationBLL.Instance.GetList("data_status='3' and muyin_state ='0'"))
            {
                string serialNumber = row.serial_number;
                // Each row has its own try block, so an exception on one serial number is logged
                // and the loop moves on to the next.
                try
                {
                    var ret = api.UploadWeight(serialNumber);
                    if (ret.Type == ResultType.Success)
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(serialNumber, status: 1, "");
                        TraceLog($"流水号:{serialNumber}上传数据完成");
                    }
                    else
                    {
                        // A failed upload is marked with status 2, the same code
                        // ProcessAfterSaving uses.
                        weight_informationBLL.Instance.UpdateZCStatus(serialNumber, status: 2, "");
                        TraceLog($"流水号:{serialNumber}上传数据失败,失败原因:{ret.Message}");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error($"正在上传流水号:{serialNumber}进,出现异常:{ex.Message}");
                }
            }
        }
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// HTTP client for the job service. Every method serialises a request model with the host's
        /// full date-time format, posts it as application/json to ApiUrl plus a fixed path, and
        /// logs request and reply at debug level. A ReturnModel whose Stat is "Success" becomes
        /// Success with the job attached; other outcomes become Error.
        /// </summary>
        public class RequestApi : Weighing.Comm.BaseResult
        {
            #region 获取任务参数
            /// <summary>
            /// Looks up the job for a plate. isFirst selects the action sent to the service, and
            /// the JSON carries DeviceId, ActionId and TractorId.
            /// </summary>
            public Weighing.Comm.ResultModel GetJobId(string carNumber, bool isFirst)
            {
                try
                {
                    var jobModel = new JobModel();
                    jobModel.DeviceId = "Device-Zero";
                    jobModel.ActionId = isFirst ? "OutFactory" : "InFactory"; //OutFactory/出厂;InFactory/入厂
                    jobModel.TractorId = carNumber;
                    var data = Json.ToJson(jobModel, DateTimeHelper.FullDateTimeFormatString);
                    // A null ApiUrl throws here. The catch logs it and the method returns the
                    // generic failure.
                    string result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/MuYinSvc/Job/Get", data, "application/json", null, null);
                    LogHelper.Debug($"来车任务:{carNumber},{jobModel.ActionId}=={result},{data}");
                    if (!result.IsEmpty())
                    {
                        var retModel = Json.ToObject<ReturnModel>(result);
                        // Only the exact status "Success" counts. Any other status text is
                        // returned as the error message, which AfterNewPlate shows to the driver.
                        if (retModel != null && retModel.Stat == "Success")
                        {
                            //任务执行成功 
                            return Success("请求成功!", retModel.Job);

                        }

                        return Error(retModel.Stat, null);
                    }


                }
                catch (Exception ex)
                {
                    LogHelper.Error("获取任务失败:", ex);
                }

                // This is reached when the reply body is empty or an exception occurred.
                return Error("获取任务失败:", null);
            }
            #endregion
            /// <summary>
            /// 读取任务卡中的司机卡号，用于检验此任务卡的司机是否正确
            /// </summary>
            /// <param name="cardId"></param>
            /// <returns></returns>
            public Weighing.Comm.ResultModel CheckJob(string cardId)
            {
                try
                {
                    // The body carries the card id as DriverUid with EventType "ReadCard".
                    // EventTime is taken when the CheckModel is constructed.
                    var data = Json.ToJson(new CheckModel() { DeviceId = "Device-Zero", ActionId = "CheckJob", DriverUid = cardId, EventType = "ReadCard" }, DateTimeHelper.FullDateTimeFormatString);
                    string result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/MuYinSvc/JobDriver/Event", data, "application/json", null, null);
                    LogHelper.Debug($"检验司机任务:{cardId}=={result},{data}");
                    if (!result.IsEmpty())
                    {
                        var retModel = Json.ToObject<ReturnModel>(result);
                        // Success carries retModel.Job, which ProcessAfterNewCard checks against
                        // the card id.
                        if (retModel != null && retModel.Stat == "Success")
                        {
                            //任务执行成功
                            return Success("请求成功!", retModel.Job);

                        }

                        return Error(retModel.Stat, null);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("检验车辆任务失败!", ex);
                }

                return Error("获取任务失败:", null);
            }


            /// <summary>
            /// 上传进/出厂记录
            /// </summary>
            /// <param name="carNumber"></param>
            /// <param name="isUp"></param>
            /// <returns></returns>
            public Weighing.Comm.ResultModel UpOrDownRecord(string carNumber, bool isUp = true)
            {
                try
                {
                    var jobParamModel = new UpOrDownModel();
                    jobParamModel.DeviceId = "Device-Zero";
                    // isUp picks the paired ActionId and EventType: true gives CheckJob/ReadCard,
                    // false gives OutJob/SendOut. Operator is the logged-in user name.
                    jobParamModel.ActionId = isUp ? "CheckJob" : "OutJob";
                    jobParamModel.TractorId = carNumber;
                    jobParamModel.EventType = isUp ? "ReadCard" : "SendOut";
                    jobParamModel.Operator = UserLoginManager.UserName;
                    var data = Json.ToJson(jobParamModel, DateTimeHelper.FullDateTimeFormatString);
                    string result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/MuYinSvc/JobDriver/Event", data, "application/json", null, null);
                    LogHelper.Debug($"进/出厂记录:{carNumber},{jobParamModel.ActionId}=={result},{data}");
                    if (!result.IsEmpty())
                    {
                        var retModel = Json.ToObject<ReturnModel>(result);
                        if (retModel != null && retModel.Stat == "Success")
                        {
                            //任务执行成功
                            return Success("请求成功!", retModel.Job);

                        }

                        // Unlike the other methods, a non-Success reply here puts the whole raw
                        // response text into the error message.
                        return Error("请求失败,返回失败的数据为" + result, null);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("上传出现异常:", ex);
                }

                return Error("请求失败!", null);
            }



            /// <summary>
            /// Builds a weight report from the stored record for this serial number. First-weighing
            /// values are the default; a positive tare_weight switches to the second-weighing
            /// device, weight and action. The record's job, node, card and plate fields are also
            /// copied in.
            /// </summary>
            public Weighing.Comm.ResultModel UploadWeight(string serialNumber)
            {
                try
                {
                    // A missing row returns an error without any network call.
                    weight_informationEntity data = weight_informationBLL.Instance.Get(w => w.serial_number == serialNumber);
                    if (data == null)
                        return Error("流水号为空,不能上传!", null);

                    var weightModel = new WeightModel();

                    // The first-weighing report uses the gross scale number and first_weight_value
                    // with OutFactory/FirstWeigh.
                    weightModel.DeviceId = data.gross_pound_number;
                    weightModel.Operator = UserLoginManager.UserName;
                    weightModel.ActionId = "OutFactory";
                    weightModel.EventType = "FirstWeigh";
                    weightModel.Weight = data.first_weight_value.ToDecimal();
                    // Example: with tare_weight 12000, the report sends tare_pound_number and
                    // second_weight_value with InFactory/SecondWeigh instead.
                    if (data.tare_weight > 0)
                    {
                        weightModel.DeviceId = data.tare_pound_number;
                        weightModel.Weight = data.second_weight_value.ToDecimal();
                        weightModel.ActionId = "InFactory";
                        weightModel.EventType = "SecondWeigh";
                    }
                    // memo16, memo9 and icid are the columns where these job values are stored
                    // locally.
                    weightModel.JobId = data.memo16;//任务ID
                    weightModel.NodeId = data.memo9;//装车地点
                    weightModel.DriverId = data.icid;//司机卡号
                    weightModel.TractorId = data.car_number;//车辆编号
                    // Stat is "Gross" only for data_status "0" or "1"; every other status,
                    // including the '3' rows that ReUpload selects, is sent as "Net".
                    if (data.data_status == "0" || data.data_status == "1")//1/毛重,0/皮重
                    {
                        weightModel.Stat = "Gross";
                    }
                    else
                    {
                        weightModel.Stat = "Net";
                    }

                    var textData = Json.ToJson(weightModel, DateTimeHelper.FullDateTimeFormatString);
                    // Weights are posted to a different endpoint from the job lookups. A
                    // successful reply may carry a job whose SecondWeighVoice ProcessAfterSaving
                    // speaks.
                    string result = HttpHelper.PostText(PelneTec.Instance.ApiUrl.TrimEnd('/') + "/MuYinSvc/JobWeighInfo/Update", textData, "application/json", null, null);
                    LogHelper.Debug($"上传重量信息-上传结果为:{serialNumber}=={result},{textData}");
                    if (!result.IsEmpty())
                    {
                        var retModel = Json.ToObject<ReturnModel>(result);
                        if (retModel != null && retModel.Stat == "Success")
                        {
                            //上传成功
                            return Success("请求成功!", retModel.Job);
                        }

                        // A non-Success status text becomes the error message logged and shown by
                        // the callers.
                        return Error(retModel.Stat, null);
                    }


                }
                catch (Exception ex)
                {
                    LogHelper.Error("上传出现异常:", ex);
                }

                return Error("上传失败", null);
            }


        }

        #region 请求消息体

        /// <summary>
        /// 车辆进出场记录
        /// </summary>
        public class UpOrDownModel : JobModel
        {
            /// <summary>
            /// 操作类型
            /// </summary>
            private string eventType;

            /// <summary>
            /// 操作人
            /// </summary>
            private string operaTor;

            /// <summary>
            /// 事件时间，格式yyyy-MM-dd HH:mm:ss
            /// </summary>
            private string eventTime = DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString);
            /// <summary>
            /// 操作类型。下井：ReadCard，送出：SendOut
            /// </summary>
            public string EventType { get => eventType; set => eventType = value; }
            /// <summary>
            /// 操作人
            /// </summary>
            public string Operator { get => operaTor; set => operaTor = value; }
            /// <summary>
            /// 操作时间，格式yyyy-MM-dd HH:mm:ss
            /// </summary>
            public string EventTime { get => eventTime; set => eventTime = value; }
        }

        /// <summary>
        /// 检验车辆任务参数模型
        /// </summary>
        public class CheckModel
        {
            /// <summary>
            /// 司机卡号
            /// </summary>
            private string driverUId;
            private string deviceId;
            private string actionId;
            /// <summary>
            /// The timestamp is fixed when the object is created, not when it is serialised.
            /// </summary>
            private string eventTime = DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString);
            /// <summary>
            /// 设备ID
            /// </summary>
            public string DeviceId { get => deviceId; set => deviceId = value; }
            /// <summary>
            /// 操作ID,车辆进厂是CheckJob
            /// </summary>
            public string ActionId { get => actionId; set => actionId = value; }
            /// <summary>
            /// 司机卡号
            /// </summary>
            public string DriverUid { get => driverUId; set => driverUId = value; }
            /// <summary>
            /// 操作类型
            /// </summary>
            private string eventType;

            /// <summary>
            /// 操作人
            /// </summary>
            private string operaTor;
            /// <summary>
            /// 操作类型。读磁卡：ReadCard，上磅称重：PondWeigh，下磅称重：ExitWeigh
            /// </summary>
            public string EventType { get => eventType; set => eventType = value; }
            /// <summary>
            /// 操作人
            /// </summary>
            public string Operator { get => operaTor; set => operaTor = value; }
            /// <summary>
            /// 操作时间，格式yyyy-MM-dd HH:mm:ss
            /// </summary>
            public string EventTime { get => eventTime; set => eventTime = value; }
        }
        /// <summary>
        /// 车辆任务参数模型
        /// </summary>
        public class JobModel
        {
            private string deviceId;
            private string actionId;
            private string tractorId;
            /// <summary>
            /// 设备ID
            /// </summary>
            public string DeviceId { get => deviceId; set => deviceId = value; }
            /// <summary>
            /// 操作ID,车辆进厂是InFactory,不进厂是OutFactory
            /// </summary>
            public string ActionId { get => actionId; set => actionId = value; }
            /// <summary>
            /// 车牌号
            /// </summary>
            public string TractorId { get => tractorId; set => tractorId = value; }
        }
        /// <summary>
        /// Reply envelope shared by all RequestApi calls. Stat holds the status text compared with
        /// "Success", and Job holds the optional job payload.
        /// </summary>
        public class ReturnModel
        {
            private string success;
            private JobParamModel job;

            /// <summary>
            /// The backing field's name differs from the property; only the property names take
            /// part in the JSON mapping shown here.
            /// </summary>
            public string Stat { get => success; set => success = value; }
            public JobParamModel Job { get => job; set => job = value; }
        }
        /// <summary>
        /// 车辆任务
        /// </summary>
        public class JobParamModel
        {
            private string nodeId;
            private string jobId;
            private string jobType;

            private string supplier;
            private string receiver;
            private string goodsName;
            private decimal orderWeight;
            private string driverId;
            private string driverUId;
            private string driverName;
            private string tractorId;
            private string trailerId;
            private string loadingId;
            private string tankId;
            private string house1GoodsName;
            private decimal house1Plan;
            private string house2GoodsName;
            private decimal house2Plan;
            private string house3GoodsName;
            private decimal house3Plan;
            private string printTime;
            private string sealCode;
            private string string1Field;
            private string string2Field;
            private decimal decimal1Field;
            private decimal decimal2Field;
            /// <summary>
            /// Prompt text from the weight-upload reply, spoken after saving when it is non-empty.
            /// </summary>
            private string secondWeighVoice;

            /// <summary>
            /// 装车地点
            /// </summary>
            public string NodeId { get => nodeId; set => nodeId = value; }
            /// <summary>
            /// 任务类型：提离capture，送出 send，两次称重 twice
            /// </summary>
            public string JobType { get => jobType; set => jobType = value; }
            /// <summary>
            /// 任务Id
            /// </summary>
            public string JobId { get => jobId; set => jobId = value; }
            public string Supplier { get => supplier; set => supplier = value; }
            public string Receiver { get => receiver; set => receiver = value; }
            /// <summary>
            /// 货物名称
            /// </summary>
            public string GoodsName { get => goodsName; set => goodsName = value; }
            /// <summary>
            /// 货物数量/订单重量/预计装货量(双刚)
            /// </summary>
            public decimal OrderWeight { get => orderWeight; set => orderWeight = value; }
            public string DriverId { get => driverId; set => driverId = value; }
            /// <summary>
            /// 司机卡号
            /// </summary>
            public string DriverUId { get => driverUId; set => driverUId = value; }
            public string DriverName { get => driverName; set => driverName = value; }
            /// <summary>
            /// 车辆Id/车号
            /// </summary>
            public string TractorId { get => tractorId; set => tractorId = value; }
            public string TrailerId { get => trailerId; set => trailerId = value; }
            /// <summary>
            /// 装车位Id(查转装卸系统接口)
            /// </summary>
            public string LoadingId { get => loadingId; set => loadingId = value; }
            public string TankId { get => tankId; set => tankId = value; }
            public string House1GoodsName { get => house1GoodsName; set => house1GoodsName = value; }
            public decimal House1Plan { get => house1Plan; set => house1Plan = value; }
            public string House2GoodsName { get => house2GoodsName; set => house2GoodsName = value; }
            public decimal House2Plan { get => house2Plan; set => house2Plan = value; }
            public string House3GoodsName { get => house3GoodsName; set => house3GoodsName = value; }
            public decimal House3Plan { get => house3Plan; set => house3Plan = value; }
            public string PrintTime { get => printTime; set => printTime = value; }
            public string SealCode { get => sealCode; set => sealCode = value; }
            public string String1Field { get => string1Field; set => string1Field = value; }
            public string String2Field { get => string2Field; set => string2Field = value; }
            public decimal Decimal1Field { get => decimal1Field; set => decimal1Field = value; }
            public decimal Decimal2Field { get => decimal2Field; set => decimal2Field = value; }
            public string SecondWeighVoice { get => secondWeighVoice; set => secondWeighVoice = value; }
            /// <summary>
            /// Copied into the host job's State by SetJobInfo.
            /// </summary>
            private string stat;
            public string Stat { get => stat; set => stat = value; }
        }
        /// <summary>
        /// Weight upload body. Through UpOrDownModel and JobModel it also carries DeviceId,
        /// ActionId, TractorId, EventType, Operator and an EventTime set at construction.
        /// </summary>
        public class WeightModel : UpOrDownModel
        {
            private string jobId;
            private decimal weight;
            private string stat;
            private string nodeId;
            private string driverId;

            /// <summary>
            /// 任务Id
            /// </summary>
            public string JobId { get => jobId; set => jobId = value; }
            /// <summary>
            /// 重量（公斤）
            /// </summary>
            public decimal Weight { get => weight; set => weight = value; }
            /// <summary>
            /// 毛重是Gross，净重是Net
            /// </summary>
            public string Stat { get => stat; set => stat = value; }
            /// <summary>
            /// 装车地点
            /// </summary>
            public string NodeId { get => nodeId; set => nodeId = value; }
            /// <summary>
            /// 司机卡号
            /// </summary>
            public string DriverId { get => driverId; set => driverId = value; }
        }

        #endregion
    }
}

/*
 * Links the weighing workflow to a remote job service and a local card table. When a plate is
 * recognised, AfterNewPlate asks JobUrl for the truck's job, sending whether this is the first or
 * second weighing, and copies the first returned job into OrderInfo, optionally opening the entry
 * gate. When a card is read, ProcessAfterNewCard fills OrderInfo from the matching row of the
 * preset table. BeforeSavingInProcess blocks saving unless a card id was stored, and
 * ProcessAfterSaving posts the saved record to WeightUrl and writes an upload status of 1 or 2.
 * RequestApi reads both URLs through the singleton Instance, so options must be set on that
 * instance before any request is sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.DB;
using Weighing.Entity;
using HslCommunication.Enthernet;
using Weighing.Comm;
using System.Collections.Concurrent;

namespace Customize.ZkSupplyChain
{
    /// <summary>
    /// 中控供应链
    /// </summary>
    [CustomizeKey("80B9D915-7C9B-4751-985C-0DDD13F823C8", "中控供应链")]
    public class ZkSupplyChain : CustomizerBase
    {

        /// <summary>
        /// Endpoint for job lookups; GetJobId reads it via ZkSupplyChain.Instance, not via the
        /// calling object.
        /// </summary>
        private string jobUrl;
        /// <summary>
        /// Endpoint for weight uploads, read the same way by UploadWeight.
        /// </summary>
        private string weightUrl;

        [Option("JobUrl")]
        public string JobUrl
        {
            get { return jobUrl; }
            set { jobUrl = value; }
        }
        [Option("WeightUrl")]
        public string WeightUrl
        {
            get { return weightUrl; }
            set { weightUrl = value; }
        }

        /// <summary>
        /// Defaults to true, so the entry gate is opened for a job that needs weighing unless this
        /// option is switched off.
        /// </summary>
        private bool openGateIfJobExists = true;
        [Option("Zk_OpenGateIfJobExists")]
        public bool OpenGateIfJobExists
        {
            get { return openGateIfJobExists; }
            set { openGateIfJobExists = value; }
        }


        /// <summary>
        /// Preset table searched by ProcessAfterNewCard, where Field1 holds the card id and the
        /// other FieldN columns feed OrderInfo.
        /// </summary>
        PresetInfo<PresetInfo10Entity> db_ykkh = new PresetInfo<PresetInfo10Entity>();
        /// <summary>
        /// Used by AfterNewPlate; ProcessAfterSaving builds its own RequestApi, and both read URLs
        /// from the singleton.
        /// </summary>
        RequestApi api = new RequestApi();

        #region 单例
        private ZkSupplyChain() { }
        private static ZkSupplyChain _instance = null;
        private static readonly object _lock = new object();
        public static ZkSupplyChain Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance.
                if (_instance == null)
                    lock (_lock)
                        if (_instance == null)
                            _instance = new ZkSupplyChain();

                return _instance;
            }
        }

        public override Form SettingForm
        {
            get
            {
                // A new settings form is built on every read of this property.
                return new ZkSupplyChainForm();
            }
        }

        /// <summary>
        /// 中控供应链接口请求
        /// </summary>
        public class RequestApi : BaseResult
        {
            public RequestApi()
            {
            }

            /// <summary>
            /// 进桥返回任务id
            /// </summary>
            /// <param name="carNumber"></param>
            /// <returns></returns>
            public ResultModel GetJobId(string carNumber, bool isFirst)
            {
                try
                {
                    // actionId is "1" when isFirst is true and "2" otherwise; deviceId is the same
                    // fixed text for every request.
                    var jobModel = new JobModel()
                    {
                        deviceId = "厂区地磅1号",
                        actionId = isFirst ? "1" : "2",
                        tractorId = carNumber
                    };
                    var jsonStr = Json.ToJson(jobModel, "yyyy-MM-dd HH:mm:ss");
                    var str = HttpHelper.PostText(ZkSupplyChain.Instance.JobUrl, jsonStr, "application/json", null, null);
                    LogHelper.Debug($"中控供应链，车牌号:{carNumber}，请求类型:{jobModel.actionId}，返回值:{str}，请求:{jsonStr}");
                    // An empty response skips parsing and falls through to the generic error at
                    // the end.
                    if (!str.IsEmpty())
                    {
                        var returnModel = Json.ToObject<ReturnModel>(str);
                        // Success needs code 200 exactly; a null parse or any other code yields an
                        // Error carrying the service message, which may be null. On success the
                        // raw data object is passed back, and AfterNewPlate parses it as a list of
                        // JobParamModel.
                        if (returnModel?.code == 200)
                        {
                            return Success("获取请求成功", returnModel.data);
                        }
                        else
                        {
                            return Error(returnModel?.message);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from the post or the parse are logged and then end in the generic
                    // failure result below.
                    LogHelper.Error($"中控供应链-获取任务id", e);
                }
                return Error("获取任务id失败");
            }
            /// <summary>
            /// 计量成功后调用
            /// </summary>
            /// <param name="serialNumber"></param>
            /// <returns></returns>
            public ResultModel UploadWeight(string serialNumber)
            {
                try
                {
                    // The saved record is fetched by serial number; a missing record ends the
                    // upload before any request is sent.
                    var flowEntity = weight_informationBLL.Instance.Get(item => item.serial_number == serialNumber);
                    if (flowEntity == null)
                        return Error("称重记录不存在");

                    // Starts with the first-weighing values: gross pound number, first weight,
                    // action "1" and the 上磅 event.
                    var weightModel = new WeightModel()
                    {
                        deviceId = flowEntity.gross_pound_number,
                        Operator = UserLoginManager.UserName,
                        actionId = "1",
                        eventType ="上磅",
                        weight = flowEntity.first_weight_value.ToDecimal(),
                    };
                    // A tare above zero means the second weighing is done, so the tare pound, the
                    // second weight, action "2" and 下磅 replace the first values. Example: tare 0
                    // sends first_weight_value with action "1"; tare 12.5 sends
                    // second_weight_value with action "2".
                    if (flowEntity.tare_weight > 0)
                    {
                        weightModel.deviceId = flowEntity.tare_pound_number;
                        weightModel.weight = flowEntity.second_weight_value.ToDecimal();
                        weightModel.actionId = "2";
                        weightModel.eventType = "下磅";
                    }
                    // jobId, nodeId and unitName are copied as they stand from memo16, memo9 and
                    // unit1 of the record.
                    weightModel.jobId = flowEntity.memo16;
                    weightModel.nodeId = flowEntity.memo9;
                    weightModel.unitName = flowEntity.unit1;
                    // 皮重改毛重或皮重注销则为1 否则为0
                    if (flowEntity.data_status == "皮重改毛重" || flowEntity.data_status == "皮重注销")
                        weightModel.stat = "1";
                    else
                        weightModel.stat = "0";
                    var jsonStr = Json.ToJson(weightModel, "yyyy-MM-dd HH:mm:ss");
                    // Success and error handling follow the same pattern as GetJobId: code 200
                    // returns data, anything else returns the service message.
                    var str = HttpHelper.PostText(ZkSupplyChain.Instance.WeightUrl, jsonStr, "application/json", null, null);
                    LogHelper.Debug($"中控供应链，上传称重信息，序列号:{serialNumber}，返回值:{str}，请求:{jsonStr}");
                    if (!str.IsEmpty())
                    {
                        var returnModel = Json.ToObject<ReturnModel>(str);
                        if (returnModel?.code == 200)
                        {
                            return Success("获取请求成功", returnModel.data);
                        }
                        else
                        {
                            return Error(returnModel?.message);
                        }
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error($"中控供应链-进厂批次订单校验失败", e);
                }
                return Error("进厂出场申请推送信息失败");
            }
        }

        /// <summary>
        /// Request body for GetJobId.
        /// </summary>
        public class JobModel
        {
            /// <summary>
            /// 地磅设备号
            /// </summary>
            public string deviceId { get; set; }
            /// <summary>
            /// 进厂：1；出场：2
            /// </summary>
            public string actionId { get; set; }
            /// <summary>
            /// 车牌号
            /// </summary>
            public string tractorId { get; set; }
        }
        /// <summary>
        /// Reply envelope shared by both endpoints; only code 200 counts as success.
        /// </summary>
        public class ReturnModel
        {
            public int code { get; set; }
            public object data { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// One element of the data list returned by the job endpoint; AfterNewPlate reads its
        /// fields into OrderInfo.
        /// </summary>
        public class JobParamModel
        {
            /// <summary>
            /// A站点;B站点
            /// </summary>
            public string nodeId { get; set; }
            /// <summary>
            /// 厂外原料；销售
            /// </summary>
            public string jobType { get; set; }
            /// <summary>
            /// 任务ID
            /// </summary>
            public string jobId { get; set; }
            /// <summary>
            /// 供应商
            /// </summary>
            public string supplier { get; set; }
            /// <summary>
            /// 客户
            /// </summary>
            public string receiver { get; set; }
            /// <summary>
            /// 货品简称
            /// </summary>
            public string goodsAlias { get; set; }
            /// <summary>
            /// 货品编码
            /// </summary>
            public string goodsCode { get; set; }
            /// <summary>
            /// 货品名
            /// </summary>
            public string goodsName { get; set; }
            /// <summary>
            /// 预计量
            /// </summary>
            public decimal orderWeight { get; set; }
            /// <summary>
            /// 司机
            /// </summary>
            public string driverName { get; set; }
            /// <summary>
            /// 车牌号
            /// </summary>
            public string tractorId { get; set; }
            /// <summary>
            /// 车斗号
            /// </summary>
            public string trailerId { get; set; }
            /// <summary>
            /// A1装货，A2装货
            /// </summary>
            public string loadingId { get; set; }
            /// <summary>
            /// B1卸货，B2卸货
            /// </summary>
            public string tankId { get; set; }

            /// <summary>
            /// When false, AfterNewPlate keeps the plate event cancelled and reports that no ticket
            /// is needed.
            /// </summary>
            public bool needWeigh { get; set; }

        }

        /// <summary>
        /// Adds event details to JobModel; eventTime is stamped when the object is constructed, not
        /// when it is sent.
        /// </summary>
        public class UpOrDownModel : JobModel
        {
            /// <summary>
            /// 上磅；下磅
            /// </summary>
            public string eventType { get; set; }
            /// <summary>
            /// 操作员（称重员）
            /// </summary>
            public string Operator { get; set; }
            /// <summary>
            /// 事件时间
            /// </summary>
            public string eventTime { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// Body for UploadWeight, built on the inherited deviceId and actionId fields.
        /// </summary>
        public class WeightModel : UpOrDownModel
        {
            /// <summary>
            /// 中控返回的id
            /// </summary>
            public string jobId { get; set; }
            /// <summary>
            /// 重量
            /// </summary>
            public decimal weight { get; set; }
            /// <summary>
            /// 0点击完成，1点击注销或者作废
            /// </summary>
            public string stat { get; set; }
            /// <summary>
            /// A站点;B站点
            /// </summary>
            public string nodeId { get; set; }
            /// <summary>
            /// 计量单位
            /// </summary>
            public string unitName { get; set; }
        }
        #endregion
        /// <summary>
        /// Decides whether a recognised plate may proceed. It uses the incomplete-order check to
        /// tell a first weighing from a second, asks the job service for the job, and fills
        /// OrderInfo from it.
        /// </summary>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            bool isFirstWeight = true;
            // Cancel starts as true and is cleared only when the job needs weighing, or later when
            // weighing is not automatic.
            var result = new CustomizePlateResponse { Cancel = true };
            var plate = info?.Plate;
            if (string.IsNullOrWhiteSpace(plate))
            {
                // A blank plate returns here, before the manual-mode check below, so it stays
                // cancelled in every mode.
                result.NotifyMessage = ay.va(521918824);
                return result;
            }
            else
            {
                try
                {
                    
                    var jobId = "";
                    var comming = info.CameFrom;
                    // True when the plate has no incomplete order, which means this is the first
                    // weighing.
                    isFirstWeight = !weight_informationBLL.Instance.ExistsIncompletedOrder(plate);

                    var getJobResult = api.GetJobId(plate, isFirstWeight);
                    if (getJobResult.Type == ResultType.Success)
                    {
                        // An empty or null list leaves Cancel true and sets no message.
                        var siteParam = Json.ToList<JobParamModel>(getJobResult.Data.ToString());
                        if (siteParam?.Count > 0)
                        {
                            // Job fields come only from the first element, while the ordered
                            // weight below is summed over every element.
                            var param = siteParam[0];
                            jobId = param.jobId;
                            if (!param.needWeigh)
                            {
                                TraceLog(string.Format(ay.va(521918875), isFirstWeight, jobId, param.needWeigh));
                                result.NotifyMessage = $"{plate},{getJobResult.Message},不需要称重小票";
                            }
                            else
                            {
                                result.Cancel = false;
                                // Example: two elements ordering 10 and 15 give 25. If the sum is
                                // not positive, the first element's own orderWeight is stored
                                // instead.
                                var tempWeight = siteParam.Sum(item=> item.orderWeight);

                                OrderInfo[ay.va(521918945)] = jobId;
                                OrderInfo[ay.va(521871393)] = param.tractorId;
                                OrderInfo[ay.va(521921730)] = param.supplier;
                                OrderInfo[ay.va(521871748)] = param.receiver;
                                OrderInfo[ay.va(521872970)] = param.goodsName;
                                OrderInfo[ay.va(521918996)] = param.goodsCode;
                                OrderInfo[ay.va(521883754)] = param.loadingId;
                                OrderInfo[ay.va(521883750)] = param.nodeId;
                                OrderInfo[ay.va(521883794)] = param.tankId;
                                OrderInfo[ay.va(521883814)] = tempWeight > 0? tempWeight: param.orderWeight;
                                OrderInfo[ay.va(521883840)] = param.jobId;
                                OrderInfo[ay.va(521883901)] = param.trailerId;
                                // Maps jobType to one of two stored values, depending on whether
                                // it equals one specific value.
                                OrderInfo[ay.va(521883882)] = param.jobType == ay.va(521919032) ? ay.va(521919022) : ay.va(521919027);
                                OrderInfo[ay.va(521883774)] = param.goodsAlias;
                                OrderInfo[ay.va(521919065)] = param.goodsAlias;
                                OrderInfo[ay.va(521919062)] = param.driverName;

                                TraceLog(string.Format(ay.va(521919043), isFirstWeight, jobId, param.needWeigh));
                                if (OpenGateIfJobExists)
                                {
                                    // The gate is driven only while the main step, cast to int, is
                                    // below 2, so a weighing already past that step is not
                                    // reopened. The direction the plate came from is passed on.
                                    if ((int)IMain.Step < 2)
                                    {
                                        IMain?.ControlProcessGate(ProcessStep.InProcess, comming);
                                        TraceLog("查询到相关业务订单号已经打开道闸,操作开入道闸:" + jobId);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Service failure: the service message goes to the LED, voice and notify
                        // outputs, and Cancel stays true.
                        var msg = getJobResult.Message;
                        result.LEDMessage = $"{plate}{ay.va(521867859)}{msg}{ay.va(521919181)}";
                        result.VoiceMessage = $"{plate},{msg}";
                        result.NotifyMessage = $"{plate},{msg},不允许进桥";
                    }
                }
                catch (Exception e)
                {
                    // Exceptions only set the message and the error log, so the event stays
                    // cancelled unless weighing is manual.
                    result.NotifyMessage = e.Message;
                    ErrorLog("中控供应链-获取任务id:" + e.Message);
                }
            }
            // In manual weighing the plate is always let through, whatever the job lookup
            // returned.
            if (!IMain.IsAutoWeighing)
            {
                result.Cancel = false;
            }
            
            return result;
        }

        /// <summary>
        /// 卡片被读取
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            var response = new CustomizePlateResponse();

            // A card is known when its id equals Field1 of a preset row.
            var card = db_ykkh.Get(item => item.Field1 == cardId);
            if (card != null)
            {
                // The stored card id is what BeforeSavingInProcess later checks before saving.
                CurrentCarInfo.CardId = cardId;
                var plate = card.Field2;
                OrderInfo[ay.va(521919234)] = card.Field1;
                OrderInfo[ay.va(521871393)] = plate;
                OrderInfo[ay.va(521921730)] = card.Field4;
                OrderInfo[ay.va(521871748)] = card.Field5;
                OrderInfo[ay.va(521872970)] = card.Field6;
                OrderInfo[ay.va(521918996)] = card.Field7;
                OrderInfo[ay.va(521883754)] = card.Field8;
                OrderInfo[ay.va(521883750)] = card.Field9;
                OrderInfo[ay.va(521883794)] = card.Field10;

                OrderInfo[ay.va(521883814)] = card.Field14;
                OrderInfo[ay.va(521883840)] = card.Field16;
                OrderInfo[ay.va(521883901)] = card.Field17;
                OrderInfo[ay.va(521883882)] = card.Field18;
                // Field22 overwrites both keys only when it is non-blank, so a blank value leaves
                // any earlier entries in place.
                if (!string.IsNullOrWhiteSpace(card.Field22))
                {
                    OrderInfo[ay.va(521919065)] = card.Field22;
                    OrderInfo[ay.va(521883774)] = card.Field22;
                }
                OrderInfo[ay.va(521919280)] = card.Field13;
                OrderInfo[ay.va(521919062)] = card.Field12;
                response.CarPlate = plate;
                response.Cancel = false;
                response.NotifyMessage = $"{plate}读取信息成功,允许进桥";

                // Both process statuses are set to true on this path and on the unknown-card path
                // below.
                IMain.SetProcessStatus(ay.va(521919324), true);
                IMain.SetProcessStatus(ay.va(521919298), true);
                return response;
            }

            LogHelper.Trace("读取到卡片:" + cardId);
            // A card not found in the table is still let through when its id is non-empty. Its id
            // is stored, and a fixed text is used as the plate message with an empty prefix.
            if (!cardId.IsEmpty())
            {
                CurrentCarInfo.CardId = cardId;
                OrderInfo[ay.va(521919234)] = cardId;
                var plate = ay.va(521919381);
                var message = string.Empty;
                TraceLog(plate);

                response.Cancel = false;
                response.NotifyMessage = $"{message}{plate}";

                IMain.SetProcessStatus(ay.va(521919324), true);
                IMain.SetProcessStatus(ay.va(521919298), true);
            }
            else
            {
                // An empty card id is the only case this method cancels.
                response.Cancel = true;
                response.LEDMessage = ay.va(521919394);
                response.VoiceMessage = ay.va(521919437);
                response.NotifyMessage = ay.va(521919437);
            }
            return response;
        }

        /// <summary>
        /// Saving is allowed only when the data holds the same non-empty card-id key that
        /// ProcessAfterNewCard writes. AfterNewPlate does not set that key, so plate-only entries
        /// are blocked here.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var result = new CustomizeResponse();

            var dict = args.DataDic;
            if (dict.ContainsKey(ay.va(521919234)) && !dict[ay.va(521919234)].IsEmpty())
            {
                result.Cancel = false;
            }
            else
            {
                result.Cancel = true;
                result.NotifyMessage = ay.va(521919478);
                result.VoiceMessage = ay.va(521919478);
                result.LEDMessage = ay.va(521919517);
            }
            return result;
        }

        /// <summary>
        /// Uploads the saved record and writes its upload status: 1 on success, 2 on a failed
        /// reply. A thrown exception is only logged, leaving the status unchanged and the response
        /// without a message.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            var resp = new CustomizeSavedResponse();

            try
            {
                var result = new RequestApi().UploadWeight(serialNumber);
                if (result.Type == ResultType.Success)
                {
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 1 , String.Empty);
                    TraceLog(ay.va(521885402) + serialNumber + ay.va(521919494));
                }
                else
                {
                    weight_informationBLL.Instance.UpdateZCStatus(serialNumber, 2, String.Empty);
                    TraceLog(ay.va(521885402) + serialNumber + ay.va(521919543) + result.Message);
                    // Only a failed upload sets a notify message; a success returns an empty
                    // response.
                    resp.NotifyMessage = $"{serialNumber},{result.Message}";
                }
            }
            catch (Exception ex)
            {

                ErrorLog(ay.va(521919578) + ex.Message);
            }

            return resp;
        }

        public override void ReUpload()
        {

        }

        public override void Dispose()
        {

            // Clearing the static field means the next Instance read builds a fresh object with
            // default option values.
            _instance = null;
            base.Dispose();
        }
    }
}

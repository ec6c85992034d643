/*
 * Connects the weighbridge workflow to a remote HTTP order service. When a plate is entered, it
 * looks up the order and fills the order fields. Before a save, it completes the stored data for
 * automatic weighings. After a save, it reports the first or second weighing with its pictures,
 * and for a second weighing it polls a compliance endpoint until a verdict arrives. Each upload
 * records its outcome through UpdateZCStatus (1 for success, 2 for failure), and ReUpload resends
 * records in batches of 100. _HasConfirmWeighResult is shared by the polling loop in
 * ProcessAfterSaving and by Reset, which ends that loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Caching;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using static Customize.ValbeRex.ValbeRex;
using Customize.ValbeRex;

namespace Customize.SymeVan
{
    /// <summary>
    /// Reached only through Instance, because the constructor is private; Dispose clears the
    /// instance, so a later access builds a fresh one.
    /// </summary>
    public class SymeVan0 : CustomizerBase
    {
        /// <summary>
        /// Set lazily by Instance under InstanceLock and set back to null in Dispose.
        /// </summary>
        private static SymeVan0 _instance;
        //*** 以下是接口URL路径设置
        private string _apiDomain;                          // 接口域名
        /// <summary>
        /// Each path is appended to ApiDomain by plain string concatenation with no separator, so
        /// the leading slash here is what divides domain and path.
        /// </summary>
        private string _apiGetInfo = "/api/weigh/getInfo";  // 查询订单信息接口：用于用户输入车牌后查询订单信息
        private string _apiFirstWeigh = "/api/weigh/first"; // 上报首次称重信息接口
        private string _apiWeightResult = "/api/weigh/end"; // 上报二次称重信息及结果
        private string _apiIsCompliant = "/api/weigh/isCompliant"; // 二次称重是否达标接口
        // ***
        private bool _HasConfirmWeighResult;
        private string _saveSequence;
        /// <summary>
        /// Captured once at construction; ResetErrorZcUploadState does nothing until ten minutes
        /// after this moment.
        /// </summary>
        private DateTime startTime = DateTime.Now;
        /// <summary>
        /// Private so that instances are created only through Instance; automatic reupload on the
        /// base is switched off here.
        /// </summary>
        private SymeVan0()
        {
            base.ReuploadEnable = false;
        }

        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("ZENDANEXApiDomain")]
        public string ApiDomain { get => _apiDomain; set => _apiDomain = value; }
        /// <summary>
        /// 查询订单信息接口：用于用户输入车牌后查询订单信息
        /// </summary>
        [Option("ZENDANEXApiApiGetInfo")]
        public string ApiGetInfo { get => _apiGetInfo; set => _apiGetInfo = value; }

        /// <summary>
        /// 上报首次称重信息接口
        /// </summary>
        [Option("ZENDANEXApiFirstWeigh")]
        public string ApiFirstWeigh { get => _apiFirstWeigh; set => _apiFirstWeigh = value; }
        /// <summary>
        /// 上报二次称重信息及结果
        /// </summary>
        [Option("ZENDANEXApiWeightResult")]
        public string ApiWeightResult { get => _apiWeightResult; set => _apiWeightResult = value; }
        /// <summary>
        /// 二次称重是否达标接口
        /// </summary>
        [Option("ZENDANEXApiIsCompliant")]
        public string ApiIsCompliant { get => _apiIsCompliant; set => _apiIsCompliant = value; }

        /// <summary>
        /// Guards the creation of _instance so that concurrent first calls to Instance build only
        /// one object.
        /// </summary>
        private static readonly object InstanceLock = new object();

        #region 变量
        /// <summary>
        /// Reads weight_informationBLL.Instance on every access rather than keeping its own
        /// reference.
        /// </summary>
        private weight_informationBLL informationBLL { get => weight_informationBLL.Instance; }
        #endregion

        #region 属性
        public static SymeVan0 Instance
        {
            get
            {
                // The outer check avoids taking the lock on every read once the instance exists;
                // the inner check stops a second thread that was waiting on the lock from building
                // another object.
                if (_instance == null)
                {
                    lock (InstanceLock)
                    {
                        if (_instance == null)
                            _instance = new SymeVan0();
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// 手动称重时是否忽略达标上传（自动称重才上传达标）
        /// </summary>
        public bool IgnoreCompliantIfManual { get; set; } = false;
        /// <summary>
        /// 是否允许未知车辆上榜
        /// </summary>
        [Option("ZENDANEXAllowUnknowCar")]
        public bool AllowUnknowCar { get; set; } = false;
        #endregion

        /// <summary>
        /// The UI field box is refreshed only when InitServiceUI reports a positive count from
        /// SetDisplay.
        /// </summary>
        public override bool InitUI()
        {
            var result = InitServiceUI() > 0;
            if (result)
                IMain?.RefreshFieldBox();
            return result;
        }
        public override void Reset()
        {
            base.Reset();
            // Setting this to true ends the compliance polling loop in ProcessAfterSaving, even if
            // no verdict has arrived.
            _HasConfirmWeighResult = true;
        }
        #region 推送称重数据

        /// <summary>
        /// 车牌号输入确认
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var result = new CustomizePlateResponse();
            var plateKey = info.Plate;
            // If the plate is unchanged and order fields are already loaded, the lookup is skipped
            // and the plate change is cancelled. If OrderInfo is empty, the same plate is queried
            // again.
            if (plateKey == CurrentCarInfo.Plate && OrderInfo.Any())
            {
                result.Cancel = true;
                TraceLog("车牌无变化。");
                return result;
            }
            CurrentCarInfo.Plate = plateKey;
            // The default assumes an unregistered car. It is cancelled only when AllowUnknowCar is
            // false, and it is returned as is when the plate is blank or the service gives no
            // response.
            result = new CustomizePlateResponse
            {
                Cancel = !AllowUnknowCar,
                LEDMessage = "车辆未登记,请重新排队",
                VoiceMessage = "车辆未登记,请重新排队",
                NotifyMessage = "车辆未登记,请重新排队"
            };
            if (!string.IsNullOrWhiteSpace(plateKey))
            {
                try
                {
                    var response = GetOrderInfo(plateKey);
                    if (response != null)
                    {
                        var orderResult = response.result;
                        if (orderResult != null)
                        {
                            // Old order fields are cleared only once the service has returned an
                            // order result.
                            OrderInfo.Clear();
                            if (!string.IsNullOrWhiteSpace((orderResult.carNumber)))
                            {
                                // The service may return a different registered plate. For
                                // example, entering A1 while the service returns A2 shows a
                                // notice, and A2 then replaces plateKey in all messages and in
                                // CarPlate.
                                if (orderResult.carNumber != plateKey)
                                {
                                    TraceLog("查询成功，车牌发生变化");
                                    IMain?.ShowMsg($"车辆{plateKey}登记车牌发生变化{orderResult.carNumber}");
                                }
                                plateKey = orderResult.carNumber;
                                result.CarPlate = orderResult.carNumber;
                                OrderInfo["车牌"] = orderResult.carNumber;
                            }
                            OrderInfo["收货单位"] = orderResult.receiver;
                            OrderInfo["发货单位"] = orderResult.sender;
                            OrderInfo["货物名"] = orderResult.goods;
                            OrderInfo["备注"] = orderResult.remark;
                            OrderInfo["车辆类型"] = orderResult.type;
                            OrderInfo["携带人"] = orderResult.weighman;
                            // Any returned order lets the car through, whatever the AllowUnknowCar
                            // setting.
                            result.Cancel = false;
                            // The LED text splits the fields over lines, while voice and notify
                            // join them with dashes; only the notify text includes qty.
                            result.LEDMessage = $"{plateKey}\r\n{orderResult.type}\r\n{orderResult.goods}\r\n{orderResult.remark}";
                            result.VoiceMessage = $"{plateKey}-{orderResult.type}-{orderResult.goods}-{orderResult.remark}";
                            result.NotifyMessage = $"{plateKey}-{orderResult.type}-{orderResult.goods}-{orderResult.qty}-{orderResult.remark}";
                        }
                        else
                        {
                            // A response without an order result behaves like the default, but the
                            // notify text carries the service's message.
                            result.Cancel = !AllowUnknowCar;
                            result.LEDMessage = "车辆未登记,请重新排队";
                            result.VoiceMessage = "车辆未登记,请重新排队";
                            result.NotifyMessage = $"{plateKey}-{response.msg}";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On an exception, Cancel and the LED and voice texts keep their unregistered
                    // defaults; only the notify text reports the failure.
                    result.NotifyMessage = "查询失败" + plateKey + "-" + ex.Message;
                    ErrorLog(ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 保存数据前
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Always returns an empty response; all of the work is done by editing args.DataDic in
            // place.
            var resp = new CustomizeResponse();
            var dict = args.DataDic;
            if (dict != null && dict.Count() > 0)
            {
                try
                {
                    if (dict["数据状态"]?.ToString() != "完整")
                    {
                        // Runs for automatic weighings, and also for manual ones when
                        // IgnoreCompliantIfManual is true.
                        if (IgnoreCompliantIfManual || !args.IsManualWeigh)
                        {
                            var serialNumber = dict["序列号"]?.ToString();
                            // When the stored record exists, the save data is marked complete,
                            // gets the stored gross weight and time in the 均匀性 fields, and loses
                            // the round-count and deviation keys. If there is no record, the data
                            // is left as it is.
                            var entity = informationBLL.GetModelByNo(serialNumber);
                            if (entity != null)
                            {
                                dict["数据状态"] = "完整";
                                dict["均匀性"] = entity.gross_weight;
                                dict["均匀性时间"] = entity.gross_weight_time;
                                dict.Remove("当前轮数");
                                dict.Remove("总轮数");
                                dict.Remove("暗偏差");
                            }
                            else
                            {
                                TraceLog($"保存前未获取到流水号为【{serialNumber}】的数据");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("保存前处理异常 " + ex.Message);
                }

            }
            return resp;
        }
        /// <summary>
        /// 保存后是否开闸
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public override bool IsOpenGateAfterSaved(string serialNumber)
        {
            // Always false; gate decisions are carried by the OpenGate flags in the response from
            // ProcessAfterSaving instead.
            return false;
        }
        /// <summary>
        /// 保存数据后上报称重数据
        /// </summary>
        /// <param name="serialNumber"></param>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // Returns null when the serial number is blank, when no record is found, when an
            // exception occurs, or when a second weighing ends without a matching verdict.
            string tipMessage;
            CustomizeSavedResponse savedResponse = null;
            int weighResult = 0;
            _saveSequence = serialNumber;
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                try
                {
                    // A fixed two-second pause before the saved record is read; it blocks the
                    // calling thread.
                    System.Threading.Thread.Sleep(2000);
                    var entity = informationBLL.GetModelByNo(serialNumber);
                    tipMessage = $"{entity?.car_number}";
                    if (entity != null)
                    {
                        bool submitResult = false;
                        // No second weight means this save is the first pass.
                        var isFH = !entity.second_weight_value.HasValue;
                        if (isFH)
                        {
                            submitResult = UploadZENDANEXFirstWeighInfo(entity);
                            // The first weight is rounded to whole kilograms, so 15234.6 shows as
                            // "15235公斤".
                            var w = Math.Round(entity.first_weight_value.ToDouble(), 0).ToString() + "公斤";
                            savedResponse = new CustomizeSavedResponse
                            {
                                LEDMessage = tipMessage + "\r\n" + w + "\r\n再次运行",
                                VoiceMessage = tipMessage + "--" + w + "--再次运行",
                                NotifyMessage = tipMessage + "--" + w + "--" + (submitResult ? "上报成功" : "上报失败"),
                                OpenGate = true,
                                TurnGreenLight = true,
                            };
                        }
                        else
                        {
                            ProcessMessages(null, tipMessage + "--保存后处理", tipMessage + "--保存后处理");
                            submitResult = UploadZENDANEXWeighResultInfo(entity);
                        }
                        // A failed upload replaces any response built above, for both passes, and
                        // keeps the gate closed and the light not green.
                        if (!submitResult)
                        {
                            savedResponse = new CustomizeSavedResponse
                            {
                                LEDMessage = tipMessage + "--上报失败",
                                VoiceMessage = tipMessage + "--上报失败",
                                NotifyMessage = tipMessage + "--上报失败",
                                OpenGate = false,
                                TurnGreenLight = false,
                            };
                        }
                        else
                        {
                            // Only a second weighing that was uploaded successfully goes on to the
                            // compliance check.
                            if (!isFH)
                            {
                                //查询是否达标及打印
                                ZENDANEXIsCompliantResponse response = null;
                                // Cleared before polling so that only a later Reset can stop the
                                // loop early.
                                _HasConfirmWeighResult = false;
                                // Polls every 500 ms until the service returns a nonzero
                                // isCompliant or Reset sets the flag. A null response counts as 0
                                // and keeps the loop going, and there is no attempt limit.
                                while (weighResult == 0 && !_HasConfirmWeighResult)
                                {
                                    response = CheckZENDANEXIsCompliant(entity.car_number, serialNumber);
                                    weighResult = response?.result?.isCompliant ?? 0;
                                    if (weighResult == 0)
                                    {
                                        IMain?.ShowMsg("后台正在称重，查询结果");
                                        Thread.Sleep(500);
                                    }
                                }
                                // A null response here means the last poll failed and the loop was
                                // ended by Reset, so savedResponse stays null.
                                if (response != null)
                                {
                                    var orderResult = response?.result;
                                    // Case 0 is reached only when Reset ended the loop. Case 1
                                    // prints and opens the gate, and case 2 reports overload. Any
                                    // other value leaves savedResponse null.
                                    switch (weighResult)
                                    {
                                        case 0:
                                            {
                                                savedResponse = new CustomizeSavedResponse
                                                {
                                                    LEDMessage = "称重数据丢失，请联系管理员",
                                                    VoiceMessage = tipMessage + "--" + orderResult.message + "--请重新排队",
                                                    NotifyMessage = tipMessage + "--" + orderResult.message + "--请重新排队"
                                                };
                                                break;
                                            }
                                        case 1:
                                            {
                                                // The second weight is converted to an integer for
                                                // display, such as 30000 → "30000公斤".
                                                var w = entity.second_weight_value.ToInt32().ToString() + "公斤";
                                                // Rewrites the record's total, tare and net weight
                                                // before the report is printed.
                                                UploadPrintInfo(serialNumber);
                                                savedResponse = new CustomizeSavedResponse
                                                {
                                                    LEDMessage = tipMessage + "--" + w + "--" + orderResult.message + "\r\n请进入过磅单打印区打印过磅单 \r\n再按确认按钮",
                                                    VoiceMessage = tipMessage + "--" + w + "--" + orderResult.message + "--请进入过磅单打印区打印--" + orderResult.message + "--请进入过磅单打印区打印过磅单",
                                                    NotifyMessage = tipMessage + "--" + w + "--" + orderResult.message + "--请进入过磅单打印区打印过磅单",
                                                    PrintReport = true,
                                                    OpenGate = true,
                                                    TurnGreenLight = true,
                                                };
                                                break;
                                            }
                                        case 2:
                                            {
                                                savedResponse = new CustomizeSavedResponse
                                                {
                                                    LEDMessage = tipMessage + "--超载",
                                                    VoiceMessage = tipMessage + "--超载--请下磅处理",
                                                    NotifyMessage = tipMessage + "--超载--请重新排队，请下磅处理"
                                                };
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                        TraceLog(isFH ? "第一次称重" : "第二次称重数据：" + savedResponse.SerializeObject());
                    }
                }
                catch (Exception ex)
                {
                    TraceLog("保存后操作发生异常：" + ex.Message);
                }
            }
            return savedResponse;
        }

        /// <summary>
        /// Clears the singleton before base cleanup, so the next access to Instance creates a new
        /// object.
        /// </summary>
        public override void Dispose()
        {
            _instance = null;
            base.Dispose();
        }

        /// <summary>
        /// Returns null without any request when the domain or path is blank. Exceptions from the
        /// HTTP call or from deserializing are not caught here; they reach the catch block in
        /// AfterNewPlate.
        /// </summary>
        private ZENDANEXOrderResponse GetOrderInfo(string carNo)
        {
            ZENDANEXOrderResponse result = null;
            var getinfo = ApiDomain + ApiGetInfo;
            var para = new ZENDANEXRequest { carNumber = carNo };
            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetInfo))
            {
                // Called before the form dictionary is built, so whatever it sets is among the
                // posted fields.
                para.GenerateSecret();
                var dic = para.ToStringDictionary();
                string strResp = HttpHelper.PostFormData(getinfo, dic);
                TraceLog($"查询订单信息\r\n提交参数：{dic.SerializeObject()}\r\n返回结果: {strResp}");
                result = strResp.DeserializeObject<ZENDANEXOrderResponse>();
            }
            return result;
        }
        /// <summary>
        /// 上传称重数据，第一次
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool UploadZENDANEXFirstWeighInfo(weight_informationEntity entity)
        {
            // Returns false without a request when the configuration or serial number is blank,
            // which includes a null entity passed from ReUpload.
            bool result = false;
            var poundNumber = entity?.serial_number;
            if (string.IsNullOrWhiteSpace(ApiDomain)
                || string.IsNullOrWhiteSpace(ApiFirstWeigh)
                || string.IsNullOrWhiteSpace(poundNumber))
            {
                return result;
            }
            try
            {
                var url = ApiDomain + ApiFirstWeigh;
                var para = new ZENDANEXFirstWeighInfo //第一次称重数据
                {
                    poundNumber = poundNumber,
                    carNumber = entity.car_number,
                    weightOne = entity.first_weight_value?.ToString(),
                    weightOneTime = entity.first_weighing_time
                };
                para.GenerateSecret();
                var paraDic = para.ToStringDictionary();
                // Collects the record's pictures, leaving out names ending in "bmp", and posts
                // each one under the form key "files[]".
                var files = PictureManager.GetPicturesBySerialNumber(poundNumber).Where(e => !e.EndsWith("bmp")).Select(e => new KeyValuePair<string, string>("files[]", e));
                TraceLog($"上传照片数量：{files.Count()}");
                string strResp = HttpHelper.PostFormData(url, paraDic, files);
                TraceLog($"提交首次称重\r\n提交数据：{para.SerializeObject()}\r\n返回结果: {strResp}");
                // Counts as success only when result.response is exactly "操作成功"; a missing,
                // different or unparsable reply gives false.
                result = strResp.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "操作成功";
                int zcStatus = result ? 1 : 2;
                // Records the outcome for this serial number: 1 on success, 2 on failure.
                var uploadResult = informationBLL.UpdateZCStatus(poundNumber, zcStatus, string.Empty) > 0;
                TraceLog($"数据流水号{poundNumber}重车上传{CommonExtentions.SuccessMsg(result)},状态为{zcStatus}，处理{CommonExtentions.SuccessMsg(uploadResult)}");
            }
            catch (Exception ex)
            {
                // An exception returns false; if it happens before the status update, no status is
                // written.
                ErrorLog("上榜数据失败：" + ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 上报称重数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool UploadZENDANEXWeighResultInfo(weight_informationEntity entity)
        {
            bool result = false;
            var poundNumber = entity?.serial_number;
            // Same guard as the first upload: a null entity or blank configuration returns false
            // without posting.
            if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiWeightResult) || string.IsNullOrWhiteSpace(poundNumber))
            {
                return result;
            }
            try
            {
                var url = ApiDomain + ApiWeightResult;
                var para = new ZENDANEXSecondWeightInfo //称重数据
                {
                    poundNumber = poundNumber,
                    carNumber = entity.car_number,
                    weightOne = entity.first_weight_value.ToString(),
                    weightOneTime = entity.first_weighing_time,
                    weightTwo = entity.second_weight_value.ToString(),
                    weightTwoTime = entity.second_weighing_time
                };
                para.GenerateSecret();
                var paraDic = para.ToStringDictionary();
                var files = PictureManager.GetPicturesBySerialNumber(poundNumber).Where(e => !e.EndsWith("bmp")).Select(e => new KeyValuePair<string, string>("files[]", e));
                TraceLog($"上传照片数量：{files.Count()}");
                string strResp = HttpHelper.PostFormData(url, paraDic, files);
                TraceLog($"提交二次称重\r\n提交数据：{paraDic.SerializeObject()}\r\n返回结果: {strResp}");
                // Uses the same success rule as the first upload, the exact text "操作成功" in
                // result.response.
                var uploadResult = strResp.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "操作成功";
                result = uploadResult;
                string status = "失败";
                var zcStatus = 2;
                if (uploadResult)
                {
                    status = "成功";
                    zcStatus = 1;
                }
                // Status 1 or 2 is written just as in the first upload; the log shows whether the
                // database update touched any row.
                string proResult = informationBLL.UpdateZCStatus(poundNumber, zcStatus, string.Empty) > 0 ? "成功" : "失败";
                TraceLog($"提交二次称重数据处理流水号【{poundNumber}】 提交结果{status}，处理流水号{proResult}，ZC_STATUS={zcStatus}");
            }
            catch (Exception ex)
            {
                ErrorLog($"二次称重提交数据出错:{ex.Message}");
            }
            return result;
        }

        /// <summary>
        /// 查询二次称重是否达标
        /// </summary>
        /// <param name="carNo">车牌号</param>
        /// <param name="poundNumber">过磅流水号</param>
        /// <returns></returns>
        private ZENDANEXIsCompliantResponse CheckZENDANEXIsCompliant(string carNo, string poundNumber)
        {
            // Returns null for blank inputs or on any exception. The polling loop treats null as
            // "no verdict yet" and asks again.
            ZENDANEXIsCompliantResponse result = null;
            if (!string.IsNullOrWhiteSpace(ApiDomain)
                && !string.IsNullOrWhiteSpace(ApiIsCompliant)
                && !string.IsNullOrWhiteSpace(carNo)
                && !string.IsNullOrWhiteSpace(poundNumber))
            {
                try
                {
                    var url = ApiDomain + ApiIsCompliant;
                    var para = new ZENDANEXIsCompliantRequest
                    {
                        carNumber = carNo,
                        poundNumber = poundNumber
                    };
                    para.GenerateSecret();
                    var paraDic = para.ToStringDictionary();
                    string strResp = HttpHelper.PostFormData(url, paraDic);
                    TraceLog($"查询称重是否达标\r\n提交数据：{paraDic.SerializeObject()}\r\n返回结果: {strResp}");
                    result = strResp.DeserializeObject<ZENDANEXIsCompliantResponse>();
                }
                catch (Exception ex)
                {
                    ErrorLog("查询称重是否达标-操作异常：" + ex.Message);
                }
            }
            return result;
        }
        int InitServiceUI()
        {
            // Each field name maps to itself. These are the order field keys filled in
            // AfterNewPlate, apart from the plate.
            var dic = new Dictionary<string, string>
            {
                 {"货物名", "货物名"},
                 {"收货单位", "收货单位"},
                 {"发货单位", "发货单位"},
                 {"备注", "备注"},
                 {"车辆类型", "车辆类型"},
                 {"携带人", "携带人"}
            };
            MultiLanguage.Instance.UpdateCustLang(dic);
            // The number returned decides whether InitUI refreshes the field box.
            return FieldDefinitionBLL.Instance.SetDisplay(dic.Keys);
        }
        /// <summary>
        /// Acts only on complete records that have a second weight. A null first weight throws on
        /// .Value and is logged by the catch block.
        /// </summary>
        private void UploadPrintInfo(string serialNumber)
        {
            var model = informationBLL.GetModelByNo(serialNumber);
            if (model?.data_status == "完整")
            {
                if (model.second_weight_value != null)
                {
                    try
                    {
                        var first = model.first_weight_value.Value;
                        var second = model.second_weight_value.Value;
                        var firstTime = model.first_weighing_time;
                        var secondTime = model.second_weighing_time;
                        // The larger weight becomes the total and the smaller the tare, with their
                        // times swapped to match. For example, first 8000 and second 30000 give 总重
                        // 30000, 皮重 8000 and 净重 22000.
                        if (first < second)
                        {
                            (second, first) = (first, second);
                            (secondTime, firstTime) = (firstTime, secondTime);
                        }
                        var netWeight = first - second;
                        // Single quotes inside the text values are doubled before they are placed
                        // in the SQL literal.
                        var sql = $"update weight_information set 总重={first}, 皮重={second}, 净重={netWeight}, 开始称重时间='{firstTime?.Replace("'", "''")}', 开始称重时间='{secondTime?.Replace("'", "''")}' where serial_number ='{model.serial_number?.Replace("'", "''")}'";
                        informationBLL.Dapper.Execute(sql);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog(ex.Message);
                    }
                }
            }
        }
        void ResetErrorZcUploadState()
        {
            // Does nothing during the first ten minutes after construction; after that, every
            // ReUpload call runs the reset.
            if (DateTime.Now > startTime.AddMinutes(10))
            {
                var count = informationBLL.ResetErrorZcUploadState();
                TraceLog($"好重吉上传标准定时处理：ZC_STATUS为99：{count}");
            }
        }
        /// <summary>
        /// 补传称重数据
        /// </summary>
        public override void ReUpload()
        {
            ResetErrorZcUploadState();
            // Fetches at most 100 serial numbers per call. Each record is sent through both the
            // first and the result upload, and each upload writes its own status.
            var serialNumbers = informationBLL.GetZcUploadSerialNumbers(100);
            foreach (var item in serialNumbers)
            {
                // The exception is caught per item, so one failing record does not stop the rest
                // of the batch.
                try
                {
                    var model = informationBLL.GetModelByNo(item);
                    UploadZENDANEXFirstWeighInfo(model);
                    UploadZENDANEXWeighResultInfo(model);
                }
                catch (Exception ex)
                {
                    ErrorLog("常盈上报程序异常：" + ex.Message);
                }
            }
        }
        #endregion
    }
}

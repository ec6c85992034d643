/*
 * Customizes the weighing flow for one client by calling an external order and weighing service
 * over HTTP form posts. When a plate is read, AfterNewPlate looks up the order and fills the order
 * fields. After a record is saved and again before the vehicle leaves, the weighing data and
 * photos are uploaded and a compliance check decides whether the gate stays closed. Instance state
 * (PreInspected, IsCompliant, CurrentSn) carries the upload and compliance outcome for the current
 * serial number between ProcessAfterSaving, BeforeLeaving and Reset. Reset reverts a non-compliant
 * finished multi-weighing record to unfinished before clearing that state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using static Customize.ValbeRex.ValbeRex;
using Customize.ValbeRex;

namespace Customize.SymeVan
{
    [CustomizeKey("75E24099-F49D-4CCA-8DCD-D4EAC3CEEF4E", "示例客户")]
    public class SymeVan : CustomizerBase
    {
        /// <summary>
        /// Single shared instance, created on first read of Instance and cleared by Dispose.
        /// </summary>
        private static SymeVan instance = null;
        /// <summary>
        /// Lock object guarding creation of the shared instance.
        /// </summary>
        private static readonly object synObject = new object();

        /// <summary>
        /// 最后收到二次后的日志时间
        /// </summary>
        private DateTime lastSecondTime = DateTime.Now;

        /// <summary>
        /// 当前流水号是否已预检
        /// </summary>
        private bool PreInspected = false;

        /// <summary>
        /// 当前流水号预检调用结果 1-合规 0-强制复磅 2-第三方接口异常
        /// </summary>
        private int IsCompliant = 0;

        /// <summary>
        /// 当前使用的流水号
        /// </summary>
        private string CurrentSn = null;

        /// <summary>
        /// Each read returns the shared weighing-record BLL, so every method here works against the
        /// same data access object.
        /// </summary>
        private weight_informationBLL BllWeight => weight_informationBLL.Instance;

        private SymeVan()
        {
            // Automatic reupload is switched off, and ReUpload below is an empty override, so
            // failed uploads are not retried through that path.
            ReuploadEnable = false;
            IMain.IsGateOpenDelay = true;
        }

        public static SymeVan Instance
        {
            get
            {
                // The first null check skips the lock once the instance exists. The second check
                // inside the lock stops two threads that both saw null from each building an
                // instance.
                if (instance == null)
                {
                    lock (synObject)
                    {
                        if (instance == null)
                        {
                            instance = new SymeVan();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("ZENDANEXApiDomain")]
        public string ApiDomain { get; set; }

        /// <summary>
        /// 获取订单数据接口
        /// </summary>
        [Option("ZENDANEXApiApiGetInfo")]
        public string ApiGetInfo { get; set; } = "/api/order/getInfo";

        /// <summary>
        /// 上传第一次数据接口
        /// </summary>
        [Option("ZENDANEXApiFirstWeigh")]
        public string ApiFirstWeigh { get; set; } = "/api/weight/firstWeigh";

        /// <summary>
        /// 传入当前过磅流水对应的结果及数据
        /// </summary>
        [Option("ZENDANEXApiWeightResult")]
        public string ApiWeightResult { get; set; } = "/api/weight/weightResult";

        /// <summary>
        /// 通过车牌号，终端流水号判断是否需要进行手动过磅处理
        /// </summary>
        [Option("ZENDANEXApiIsCompliant")]
        public string ApiIsCompliant { get; set; } = "/api/weight/isCompliant";

        /// <summary>
        /// 人工过磅时忽略接口结果
        /// </summary>
        [Option("ZENDANEXIgnoreApiResultIfManual")]
        public bool IgnoreApiResultIfManual { get; set; } = true;

        /// <summary>
        /// When false, a plate with no order data is answered with Cancel = true. When true, such a
        /// plate is let through with the "no goods information" messages.
        /// </summary>
        [Option("ZENDANEXAllowUnknowCar")]
        public bool AllowUnknowCar { get; set; } = false;

        public override bool InitUI()
        {
            // SetupFields returns how many of the order fields were made visible. The field box is
            // refreshed, and true returned, only when that count is above zero.
            var displayCount = SetupFields();
            if (displayCount > 0)
                IMain?.RefreshFieldBox();

            return displayCount > 0;
        }

        public override void Reset()
        {
            // The base reset runs first, then the pending serial number is checked before the
            // per-serial state is wiped.
            base.Reset();
            // A value of 0 (forced reweigh) or 2 (service error) reverts the record. After a fresh
            // Reset IsCompliant is 0, so the call still happens, but an empty CurrentSn makes it
            // do nothing.
            if (IsCompliant != 1)
                CloseWithArtificial(CurrentSn, IsCompliant);

            // Clearing these lets the next serial number upload once and query compliance once
            // again. CurrentSn becomes empty rather than null, and both are skipped by the blank
            // checks.
            PreInspected = false;
            IsCompliant = 0;
            CurrentSn = string.Empty;
        }

        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var response = new CustomizePlateResponse();
            var plate = info.Plate;
            // A repeat read of the same plate while order fields are still loaded is cancelled, so
            // the service is not queried again for the same vehicle.
            if (plate == CurrentCarInfo.Plate && OrderInfo.Any())
            {
                response.Cancel = true;
                TraceLog("存在车牌一致的订单，不向接口查询");
                return response;
            }

            CurrentCarInfo.Plate = plate;
            // Fields are cleared for every new plate, before any lookup, so a previous
            // vehicle's fields never remain.
            OrderInfo.Clear();

            // Default answer used when the plate is blank, the lookup returns nothing, or the
            // lookup throws. It cancels unless AllowUnknowCar is set.
            response = new CustomizePlateResponse()
            {
                Cancel = !AllowUnknowCar,
                LEDMessage = "无货物信息",
                VoiceMessage = "无货物信息",
                NotifyMessage = "无货运信息",
            };

            // A blank plate skips the lookup and returns the default response unchanged.
            if (!string.IsNullOrWhiteSpace(plate))
            {
                try
                {
                    var apiOrder = GetApiOrder(plate);
                    if (apiOrder != null)
                    {
                        var apiResult = apiOrder.result;
                        if (apiResult != null)
                        {
                            if (!string.IsNullOrWhiteSpace(apiResult.carNumber))
                            {
                                // The message is built before plate is reassigned, so it shows the
                                // old plate and then the service's plate. For example
                                // "AB123->AB128".
                                if (apiResult.carNumber != plate)
                                {
                                    TraceLog($"车牌号无效或错误，将使用接口返回的车牌号", false);
                                    IMain?.ShowMsg($"车牌号无效或错误，将使用接口返回的车牌号：{plate}->{apiResult.carNumber}");
                                }
                                // From here on the service's plate replaces the recognized one in
                                // the messages, the response and the CarPlate field.
                                plate = apiResult.carNumber;
                                response.CarPlate = apiResult.carNumber;
                                OrderInfo["CarPlate"] = apiResult.carNumber;
                            }

                            // These keys match the display names mapped in SetupFields, so the
                            // values land in the fields made visible there.
                            OrderInfo["收货单位"] = apiResult.receiver;
                            OrderInfo["发货单位"] = apiResult.sender;
                            OrderInfo["货物名称"] = apiResult.goods;
                            OrderInfo["备注"] = apiResult.remark;
                            OrderInfo["类型"] = apiResult.type;
                            OrderInfo["过磅员"] = apiResult.weighman;

                            // A found order always lets the vehicle through, whatever
                            // AllowUnknowCar says. Only the notify text carries the quantity.
                            response.Cancel = false;
                            response.LEDMessage = plate + "," + apiResult.type + "," + apiResult.goods + "," + apiResult.remark;
                            response.VoiceMessage = plate + "," + apiResult.type + "," + apiResult.goods + "," + apiResult.remark;
                            response.NotifyMessage = plate + "," + apiResult.type + "," + apiResult.goods + "," + apiResult.qty + "," + apiResult.remark;

                        }
                        else
                        {
                            // The service answered but without order data, so its msg text is
                            // passed on to the operator notice.
                            response.Cancel = !AllowUnknowCar;
                            response.LEDMessage = "无货物信息";
                            response.VoiceMessage = "无货物信息";
                            response.NotifyMessage = plate + "," + apiOrder.msg;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the notice text changes on failure. Cancel keeps its default of
                    // !AllowUnknowCar.
                    response.NotifyMessage = "获取货运信息失败,车牌" + plate + "," + ex.Message;
                    ErrorLog(ex.Message);
                }
            }

            return response;
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            var response = new CustomizeSavedResponse();
            // The saved serial number is kept so BeforeLeaving and Reset act on the same record.
            CurrentSn = sn;
            var temp = sn;
            CloseWithArtificial(temp, response);
            return response;
        }

        public override CustomizeResponse BeforeLeaving(string serialNumber)
        {
            var response = new CustomizeResponse();
            try
            {
                // The serialNumber parameter is not used. The check always runs on the serial
                // stored by ProcessAfterSaving, and does nothing if none was stored.
                var sn = CurrentSn;
                CloseWithArtificial(sn, response);
            }
            catch (Exception ex)
            {
                ErrorLog("UploadZcInfo," + ex.Message);
            }

            return response;
        }

        /// <summary>
        /// 根据流水状态进行关闭开闸预检结果处理
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="response"></param>
        private void CloseWithArtificial(string sn, in CustomizeResponse response)
        {
            // The response is passed with in, so the reference cannot be replaced, but its Cancel
            // and message properties are still set here. Any exception is logged, and the response
            // keeps whatever had been set before it.
            try
            {
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    var model = BllWeight.GetModelByNo(sn);
                    if (model != null)
                    {
                        var carNumber = model.car_number;
                        // Every weighing type other than Multi counts as manual for the override
                        // near the end.
                        var manual = model.weighing_type != EWeightType.Multi;
                        // The upload runs at most until it first succeeds for this serial. A
                        // failed upload leaves PreInspected false, so the next call uploads again.
                        if (!PreInspected)
                        {
                            PreInspected = PreInspect(model);
                        }

                        // A successful first-weighing upload (status undone) has no case below, so
                        // the response is left as it came in.
                        if (PreInspected)
                        {
                            switch (model.data_status)
                            {
                                case DataState.weighed:
                                    ZENDANEXIsCompliantResponse apiPreCheck = null;
                                    // Only 0 triggers a query, so 1 and 2 stay fixed until Reset.
                                    // A result of 0 is asked for again on the next call, and the
                                    // 3-second cache in GetApiPreCheck absorbs quick repeats.
                                    if (IsCompliant == 0)
                                    {
                                        apiPreCheck = GetApiPreCheck(carNumber, sn);
                                        // A missing response or result maps to 0, which means a
                                        // forced reweigh.
                                        IsCompliant = apiPreCheck?.result?.isCompliant ?? 0;
                                    }

                                    // The prompt only exists when the service was asked in this
                                    // call. With a stored IsCompliant it is null, and the messages
                                    // concatenate it as an empty string.
                                    var prompt = apiPreCheck?.result?.message ?? apiPreCheck?.msg;
                                    switch (IsCompliant)
                                    {
                                        case 0:
                                            response.Cancel = true;
                                            response.LEDMessage = carNumber + ",请处理" + prompt + ",手动关闸";
                                            response.VoiceMessage = carNumber + "," + prompt + "将强制复磅";
                                            response.NotifyMessage = sn + "-" + carNumber + "-" + prompt + ",将强制进行手动过磅处理";
                                            break;
                                        case 1: //已合规
                                            response.Cancel = false;
                                            response.LEDMessage = carNumber + ",请处理" + prompt + ",将您手动开闸";
                                            response.VoiceMessage = carNumber + "," + "请通行";
                                            response.NotifyMessage = sn + "-" + carNumber + "-" + prompt + ",当前车次已合规,系统将自动进行手动过磅处理";
                                            break;
                                        case 2: //异常不处理,等人工处理
                                            response.Cancel = true;
                                            response.LEDMessage = carNumber + ",请处理" + prompt + ",将您手动开闸";
                                            response.VoiceMessage = carNumber + "," + "请等待处理";
                                            response.NotifyMessage = sn + "-" + carNumber + "-" + prompt + ",检查接口是否可用,取消后将强制进行手动过磅处理";
                                            break;
                                        // Any other value from the service leaves the response
                                        // untouched, so the vehicle is not stopped.
                                        default:
                                            break;
                                    }

                                    break;
                            }
                        }
                        else
                        {
                            // The upload failed, so the vehicle is held and the notice announces a
                            // forced manual weighing.
                            response.Cancel = true;
                            response.LEDMessage = carNumber + ",查询合规失败,请手动关闸";
                            response.VoiceMessage = carNumber + "," + "请等待处理";
                            response.NotifyMessage = sn + "-" + carNumber + "-查询合规接口获取失败,系统将强制进行手动过磅处理";
                        }

                        if (response.Cancel)
                        {
                            // For manual weighings with IgnoreApiResultIfManual (true by default),
                            // the hold is lifted but the warning messages stay.
                            if (manual && IgnoreApiResultIfManual)
                            {
                                response.Cancel = false;
                                TraceLog("仅需处理开关闸时间的重复校验");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("关闭开闸预检出错," + ex.Message);
            }
        }

        public override void Dispose()
        {
            // Clearing the field makes the next Instance read build a new object with fresh state.
            instance = null;
            base.Dispose();
        }

        private ZENDANEXOrderResponse GetApiOrder(string plate)
        {
            ZENDANEXOrderResponse data = null;
            // The URL is built before the check, but it is only used when both the domain and the
            // path are set. Otherwise null is returned without a request.
            var url = ApiDomain + ApiGetInfo;
            var para = new ZENDANEXRequest
            {
                carNumber = plate
            };
            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetInfo))
            {
                // The secret is generated before the request becomes a form dictionary, so
                // whatever it sets is included in the posted fields.
                para.GenerateSecret();
                var dic = para.ToStringDictionary();
                var responseStr = HttpHelper.PostFormData(url, dic);
                TraceLog($"HttpPost,{dic.SerializeObject()},Result,{responseStr}");
                // Parse errors are not caught here. They reach the catch in AfterNewPlate, which
                // keeps the default response.
                data = responseStr.DeserializeObject<ZENDANEXOrderResponse>();
            }

            return data;
        }

        /// <summary>
        /// 发送第一次上传数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool UploadFirstWeight(weight_informationEntity model)
        {
            // Returns false without any call when the domain, path or serial number is blank. In
            // that case no upload status is written.
            var success = false;
            var sn = model?.serial_number;
            if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiFirstWeigh) || string.IsNullOrWhiteSpace(sn))
            {
                return success;
            }

            try
            {
                var url = ApiDomain + ApiFirstWeigh;
                ZENDANEXFirstWeighInfo para = new ZENDANEXFirstWeighInfo
                {
                    poundNumber = sn,
                    carNumber = model.car_number,
                    weightOne = model.first_weight_value?.ToString(),
                    weightOneTime = model.first_weighing_time,
                };

                para.GenerateSecret();
                var dic = para.ToStringDictionary();
                // Only photo paths that exist on disk are attached. Each is posted under the same
                // "file[]" key.
                var photos = PictureManager.GetPicturesBySerialNumber(sn).Where(p => File.Exists(p)).Select(f => new KeyValuePair<string, string>("file[]", f));
                TraceLog($"配置照片数量,{photos.Count()}");
                var responseStr = HttpHelper.PostFormData(url, dic, photos);
                TraceLog($"HttpPost,{para.SerializeObject()},Result,{responseStr}");
                // Success requires result.response to equal "ok" exactly. Anything else, including
                // an unparsable reply, counts as failure.
                success = responseStr.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "ok";
                // The upload status is written as 1 on success and 2 on failure, whether or not
                // the save itself succeeds.
                var newStatus = success ? 1 : 2;
                var saveSuccess = BllWeight.UpdateZCStatus(sn, newStatus, string.Empty) > 0;
                TraceLog($"{sn}首次上传{success.SuccessMsg()},Result,{newStatus},Saved{saveSuccess.SuccessMsg()}");
            }
            catch (Exception ex)
            {
                // Exceptions are logged and false is returned, which leaves PreInspected false so
                // the caller retries on its next run.
                ErrorLog("UploadFirstWeight," + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// 发送第二次上传数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool UploadSecondWeight(weight_informationEntity model)
        {
            bool success = false;
            var sn = model?.serial_number;
            // Same guard as the first upload, but against the weight result path.
            if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiWeightResult) || string.IsNullOrWhiteSpace(sn))
            {
                return success;
            }

            try
            {
                var url = ApiDomain + ApiWeightResult;
                ZENDANEXSecondWeightInfo para = new ZENDANEXSecondWeightInfo()
                {
                    poundNumber = sn,
                    carNumber = model.car_number,
                    weightOne = model.first_weight_value.ToString(),
                    weightOneTime = model.first_weighing_time,
                    weightTwo = model.second_weight_value.ToString(),
                    weightTwoTime = model.second_weighing_time,
                };

                para.GenerateSecret();
                var dic = para.ToStringDictionary();
                var photos = PictureManager.GetPicturesBySerialNumber(sn).Where(p => File.Exists(p)).Select(f => new KeyValuePair<string, string>("file[]", f));
                TraceLog($"配置照片数量,{photos.Count()}");
                var responseStr = HttpHelper.PostFormData(url, dic, photos);
                TraceLog($"HttpPost,{dic.SerializeObject()},Result,{responseStr}");
                // Uses the same "ok" rule as the first upload. The result then maps to status 1 or
                // 2.
                success = responseStr.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "ok";
                var resultStr = "失败";
                var newStatus = 2;
                if (success)
                {
                    resultStr = "成功";
                    newStatus = 1;
                }

                var saveSuccess = BllWeight.UpdateZCStatus(sn, newStatus, string.Empty) > 0 ? "成功" : "失败";
                TraceLog($"{sn}二次{resultStr},Result,{newStatus},Saved{saveSuccess}");
            }
            catch (Exception ex)
            {
                ErrorLog("UploadSecondWeight," + ex.Message);
            }

            return success;
        }

        private ZENDANEXIsCompliantResponse GetApiPreCheck(string plate, string sn)
        {
            ZENDANEXIsCompliantResponse data = null;
            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiIsCompliant) && !string.IsNullOrWhiteSpace(plate) && !string.IsNullOrWhiteSpace(sn))
            {
                try
                {
                    // The key combines serial and plate. Calls from ProcessAfterSaving and
                    // BeforeLeaving within 3 seconds reuse one answer instead of posting twice.
                    var cacheKey = sn + ":" + plate;
                    data = Cache.Get(cacheKey) as ZENDANEXIsCompliantResponse;
                    if (data == null)
                    {
                        var url = ApiDomain + ApiIsCompliant;
                        var para = new ZENDANEXIsCompliantRequest()
                        {
                            carNumber = plate,
                            poundNumber = sn
                        };
                        para.GenerateSecret();
                        var dic = para.ToStringDictionary();
                        var responseStr = HttpHelper.PostFormData(url, dic);
                        TraceLog($"HttpPost,{dic.SerializeObject()},Result,{responseStr}");
                        data = responseStr.DeserializeObject<ZENDANEXIsCompliantResponse>();
                        var cacheTime = DateTime.Now.AddSeconds(3);
                        // The answer is cached for 3 seconds from now, whether it parsed to data
                        // or not.
                        Cache.Set(cacheKey, data, cacheTime);
                    }
                }
                catch (Exception ex)
                {
                    // Errors give null, which the caller turns into IsCompliant 0.
                    ErrorLog("GetApiPreCheck," + ex.Message);
                }
            }

            return data;
        }

        private int SetupFields()
        {
            // Maps each display name, also used as an OrderInfo key in AfterNewPlate, to a
            // predefined field. The language texts are updated before the fields are made visible.
            var fields = new Dictionary<string, string>()
            {
                { "货物名称", ApiOrder.PredefinedField.物料名称 },
                { "收货单位", ApiOrder.PredefinedField.交易方式 },
                { "发货单位", ApiOrder.PredefinedField.未装载交易方式 },
                { "备注", ApiOrder.PredefinedField.仓库 },
                { "类型", ApiOrder.PredefinedField.件数 },
                { "过磅员", ApiOrder.PredefinedField.装车人员 },
            };
            MultiLanguage.Instance.UpdateCustLang(fields);
            var displayCount = FieldDefinitionBLL.Instance.SetDisplay(fields.Keys);
            return displayCount;
        }

        /// <summary>
        /// 上传开关闸
        /// </summary>
        /// <param name="entity">过磅记录</param>
        /// <returns>合规</returns>
        private bool PreInspect(weight_informationEntity entity)
        {
            var success = false;
            var sn = entity?.serial_number;
            try
            {
                if (entity != null)
                {
                    // The record status picks the upload: undone sends the first weighing, weighed
                    // sends the result. Any other status returns false.
                    switch (entity.data_status)
                    {
                        case DataState.undone:
                            success = UploadFirstWeight(entity);
                            break;

                        case DataState.weighed:
                            success = UploadSecondWeight(entity);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception counts as a failed upload, so the caller holds the vehicle and
                // tries again later.
                ErrorLog("自动过磅未成功" + sn + "," + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// 人工过磅处理
        /// </summary>
        /// <param name="sn">流水号</param>
        /// <param name="isCompliant">合规性，0强制复磅,1已合规,2异常不处理,等人工处理</param>
        private void CloseWithArtificial(string sn, int isCompliant)
        {
            try
            {
                // Compliant records (1) are never reverted. Values 0 and 2 are reverted only when
                // the record is finished and of type Multi.
                if (!string.IsNullOrWhiteSpace(sn) && isCompliant != 1)
                {
                    var bllWeight = BllWeight;
                    var model = bllWeight.GetModelByNo(sn);
                    if (model?.data_status == DataState.weighed)
                    {
                        if (model?.weighing_type == EWeightType.Multi)
                        {
                            // Parameterized update that turns a finished record back into a
                            // first-weighing-only record. For example, first 30000 and second
                            // 12000 becomes gross 30000, with tare and net cleared and status
                            // undone, so the vehicle must weigh again.
                            var sql = $"update {bllWeight.TableName} set data_status=@data_status,gross_weight=@gross_weight,gross_weight_time=@gross_weight_time,tare_weight=@tare_weight,tare_weight_time=@tare_weight_time,net_weight=@net_weight where serial_number=@serial_number";
                            var para = new weight_informationEntity()
                            {
                                serial_number = sn,
                                data_status = DataState.undone,
                                gross_weight = model.first_weight_value,
                                gross_weight_time = model.first_weighing_time,
                                tare_weight = null,
                                tare_weight_time = null,
                                net_weight = null,
                            };
                            // The log entry and the grid refresh happen only when a row was
                            // actually changed.
                            if (bllWeight.Dapper.ExecuteBySql(sql, para) > 0)
                            {
                                DayLogBLL.Instance.WriteLog($"人工过磅处理:sn={sn},isCompliant={isCompliant}");
                                IMain?.RefreshGridData();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"人工过磅处理," + ex.Message);
            }
        }

        /// <summary>
        /// 因异常上传任务未成功,每10分钟尝试上传一次
        /// </summary>
        private void UploadErrorTask()
        {
            // The reset runs only once more than 10 minutes have passed since lastSecondTime,
            // which is set when the instance is created.
            if (DateTime.Now > lastSecondTime.AddMinutes(10))
            {
                // Returns how many records with a failed upload status were reset, for the trace
                // log.
                var count = BllWeight.ResetErrorZcUploadState();
                TraceLog($"UploadErrorTask,reset {count} Records");
            }
        }

        /// <summary>
        /// Empty override, so a reupload request does nothing for this customizer.
        /// </summary>
        public override void ReUpload()
        {
        }
    }
}

/*
 * Customizes a weighbridge workflow against an external platform. When a plate is read, it looks
 * up the order for that plate and fills the order fields and display messages. After a record is
 * saved and again before the vehicle leaves, it pushes either the first or the second weighing,
 * with pictures, according to the record's data_status. It then queries a compliance flag and
 * decides whether to cancel the exit. Per-vehicle state (_second, _acquireTemp, _serialNumber)
 * carries across these callbacks until Reset clears it, and Reset may roll back a manual first
 * weighing whose exit was not granted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using static Customize.ValbeRex.ValbeRex;
using Customize.ValbeRex;

namespace Customize.fenredex
{
    /// <summary>
    /// One shared instance holds the per-vehicle state, so callbacks for one vehicle see what
    /// earlier callbacks stored until Reset runs.
    /// </summary>
    [CustomizeKey("75E24099-F49D-4CCA-8DCD-D4EAC3CEEF4E", "fenredex")]
    public class SymeVan : CustomizerBase
    {
        #region instance

        private static SymeVan _instance;

        /// <summary>
        /// Captured when the instance is created; ReSetZcTask measures its ten-minute delay from
        /// this moment.
        /// </summary>
        private readonly DateTime _taskStartTime = DateTime.Now;

        private string _apiDomain;

        private string _apiFirstWeigh = "http://203.0.113.10:9004/YLJ-API/upload/METOpoundKInfo";

        private string _apiGetInfo = "http://api.weighing.example/zhhAPI/order/info";

        private string _apiIsCompliant = "http://203.0.113.10:9004/YLJ-API/upload/getMETOComplianceByNumber";

        private string _apiWeightResult = "http://203.0.113.10:9004/YLJ-API/upload/METOrecord";

        /// <summary>
        /// When true, a refused exit is turned back into an allowed one for records whose
        /// weighing_type is "手动".
        /// </summary>
        private bool _ignoreApiResultIfManual = true;

        private static readonly object Locker = new object();

        /// <summary>
        /// Set once a platform push in PreSecondWeighForHxc returns true, so later calls for the
        /// same vehicle do not push again.
        /// </summary>
        private bool _second;

        /// <summary>
        /// Compliance result for the current vehicle: 0 means not yet fetched or failed, 1 allows
        /// the exit and 2 refuses it. It is requested only while it is still 0.
        /// </summary>
        private int _acquireTemp;

        /// <summary>
        /// Serial number of the record saved for the current vehicle; BeforeLeaving uses this value
        /// rather than its own argument.
        /// </summary>
        private string _serialNumber;

        private SymeVan()
        {
            ReuploadEnable = false;
            IMain.IsGateOpenDelay = true;
        }

        private weight_informationBLL Bll => weight_informationBLL.Instance;

        public static SymeVan Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both passed the outer test
                // from creating two instances.
                if (_instance == null)
                    lock (Locker)
                    {
                        if (_instance == null)
                            _instance = new SymeVan();
                    }

                return _instance;
            }
        }

        [Option("ZENDANEXApiDomain")]
        public string ApiDomain
        {
            get => _apiDomain;
            set => _apiDomain = value;
        }

        [Option("ZENDANEXApiApiGetInfo")]
        public string ApiGetInfo
        {
            get => _apiGetInfo;
            set => _apiGetInfo = value;
        }

        [Option("ZENDANEXApiFirstWeigh")]
        public string ApiFirstWeigh
        {
            get => _apiFirstWeigh;
            set => _apiFirstWeigh = value;
        }

        [Option("ZENDANEXApiWeightResult")]
        public string ApiWeightResult
        {
            get => _apiWeightResult;
            set => _apiWeightResult = value;
        }

        [Option("ZENDANEXApiIsCompliant")]
        public string ApiIsCompliant
        {
            get => _apiIsCompliant;
            set => _apiIsCompliant = value;
        }

        [Option("ZENDANEXIgnoreApiResultIfManual")]
        public bool IgnoreApiResultIfManual
        {
            get => _ignoreApiResultIfManual;
            set => _ignoreApiResultIfManual = value;
        }
        [Option("ZENDANEXAllowUnknowCar")]
        public bool AllowUnknowCar { get; set; } = false;

        #endregion

        /// <summary>
        /// Ends the current vehicle's cycle and clears the state that the other callbacks share.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // 只要不是在获取进入成功,都要重置状态
            if (_acquireTemp != 1)
                ForceFirstWeighAsync(_serialNumber, _acquireTemp);

            _second = false;
            _acquireTemp = 0;
            _serialNumber = string.Empty;
        }

        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var response = new CustomizePlateResponse();
            var plateNo = info.Plate;
            // A repeated read of the same plate is cancelled only once an order is loaded, so a
            // plate whose lookup found nothing is looked up again on the next read.
            if (plateNo == CurrentCarInfo.Plate && OrderInfo.Any())
            {
                response.Cancel = true;
                TraceLog("扫描到相同车牌,订单也已加载,不再重复获取外部订单");
                return response;
            }

            CurrentCarInfo.Plate = plateNo;
            // Default response, returned for a blank plate, a null lookup result or an exception.
            // Unless unknown cars are allowed, it cancels and asks for the plate to be bound.
            response = new CustomizePlateResponse
            {
                Cancel = !AllowUnknowCar, LEDMessage = "等待绑定车牌", VoiceMessage = "等待绑定车牌", NotifyMessage = "请绑定车牌后重新上电子厢式地磅"
            };
            if (string.IsNullOrWhiteSpace(plateNo))
                return response;
            // Old order fields are cleared before every lookup, so a failed lookup keeps no
            // previous order on screen.
            OrderInfo.Clear();
            try
            {
                var orderResponse = RequestOrderInfo(plateNo);
                // RequestOrderInfo returns null when the domain or endpoint is not configured, so
                // the default "bind plate" response applies.
                if (orderResponse == null)
                    return response;
                var orderResult = orderResponse.result;
                // The platform answered but has no order for this plate; its msg is shown next to
                // the plate.
                if (orderResult == null)
                {
                    response.Cancel = !AllowUnknowCar;
                    response.LEDMessage = "无此入厂辆,禁止过磅";
                    response.VoiceMessage = "无此入厂辆,禁止过磅";
                    response.NotifyMessage = $"{plateNo}，{orderResponse.msg}";
                    return response;
                }
                // A plate returned by the platform replaces the recognised one, both in the
                // response and in the messages built below. For example, a read of "A12345" with a
                // platform value of "A12346" shows and stores "A12346".
                if (!string.IsNullOrWhiteSpace(orderResult.carNumber))
                {
                    if (orderResult.carNumber != plateNo)
                    {
                        TraceLog("平台返回的车牌和输入的车牌不符,使用了平台返回的车牌");
                        IMain?.ShowMsg($"车牌识别[{plateNo}]失败,平台返回车牌[{orderResult.carNumber}]");
                    }

                    plateNo = orderResult.carNumber;
                    response.CarPlate = orderResult.carNumber;
                    OrderInfo["车牌号"] = orderResult.carNumber;
                }

                OrderInfo["收货人"] = orderResult.receiver;
                OrderInfo["发货人"] = orderResult.sender;
                OrderInfo["商品名称"] = orderResult.goods;
                OrderInfo["备注"] = orderResult.remark;
                OrderInfo["结算类型"] = orderResult.type;
                OrderInfo["称重人"] = orderResult.weighman;

                // A found order always lets the vehicle proceed, whatever AllowUnknowCar says.
                response.Cancel = false;
                response.LEDMessage = $"{plateNo}-{orderResult.type}-{orderResult.goods}-{orderResult.remark}";
                response.VoiceMessage = $"{plateNo}，{orderResult.type}，{orderResult.goods}，{orderResult.remark}";
                response.NotifyMessage = $"{plateNo}，{orderResult.type}，{orderResult.goods}，{orderResult.qty}，{orderResult.remark}";
                return response;
            }
            catch (Exception error)
            {
                // Only the notification text changes on an exception; Cancel keeps the default set
                // above.
                response.NotifyMessage = $"查询{plateNo}，{error.Message}";
                ErrorLog(error.Message);
            }

            return response;
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            var savedResponse = new CustomizeSavedResponse();

            // Stored for BeforeLeaving and Reset, which act on this saved record later in the same
            // cycle.
            _serialNumber = sn;
            // The derived response is passed through a base-typed variable because the ref
            // parameter needs an exact type match; the fields set on it land in savedResponse.
            CustomizeResponse response = savedResponse;
            PreAcquireSecondWeight(sn, ref response);

            return savedResponse;
        }

        public override CustomizeResponse BeforeLeaving(string serialNumber)
        {
            var response = new CustomizeResponse();
            try
            {
                var sn = _serialNumber;
                PreAcquireSecondWeight(sn, ref response);
            }
            catch (Exception ex)
            {
                ErrorLog("出磅判断功能异常," + ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Decides whether the vehicle may leave. The first call pushes the weighing, after that
        /// only the compliance status is checked. Example: after a first weighing, the record is
        /// "未上传", AllowSecondWeigh returns true, and the status check below returns early, so the
        /// response is left unchanged. If that push returns false, the else branch cancels with a
        /// platform error.
        /// </summary>
        private void PreAcquireSecondWeight(string serialNumber, ref CustomizeResponse response)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(serialNumber))
                    return;

                var entity = Bll.GetModelByNo(serialNumber);
                if (entity == null)
                    return;

                var plateNo = entity.car_number;
                var isNotManual = entity.weighing_type != "手动";

                // A failed push is retried on every call until one succeeds.
                if (!_second)
                    _second = PreSecondWeighForHxc(entity);
                if (_second)
                {
                    // The status is checked against the entity loaded before the push, so a record
                    // that was "未上传" at load time leaves here.
                    if (entity.data_status != "一次已上传")
                        return;

                    // 第一次获取额外信息
                    ZENDANEXIsCompliantResponse status = null;
                    // Only a still-unknown state is requested. On later calls status stays null,
                    // so message is null in the texts below.
                    if (_acquireTemp == 0)
                    {
                        status = RequestStatus(plateNo, serialNumber);
                        // A missing response or result keeps the state at 0, which cancels the
                        // exit.
                        _acquireTemp = status?.result?.isCompliant ?? 0;
                    }

                    var message = status?.result?.message ?? status?.msg;
                    switch (_acquireTemp)
                    {
                        case 0:
                            // 当查询获取状态失败,则不允许出站
                            response.Cancel = true;
                            response.LEDMessage = $"{plateNo} {message} 禁止出厂";
                            response.VoiceMessage = $"{plateNo}，{message}，禁止出厂";
                            response.NotifyMessage = $"{serialNumber}-{plateNo}-{message}-禁止出厂";
                            break;
                        case 1:
                            response.Cancel = false;
                            response.LEDMessage = $"{plateNo} {message} 允许出厂";
                            response.VoiceMessage = $"{plateNo}，允许出厂";
                            response.NotifyMessage = $"{serialNumber}-{plateNo}-{message}-允许出厂";
                            break;
                        case 2:
                            response.Cancel = true;
                            response.LEDMessage = $"{plateNo} {message} 禁止出厂";
                            response.VoiceMessage = $"{plateNo}，禁止出厂";
                            response.NotifyMessage = $"{serialNumber}-{plateNo}-{message}-禁止出厂";
                            break;
                        default:
                            // Any other compliance value leaves the response unchanged and also
                            // skips the manual override below.
                            return;
                    }
                }
                else
                {
                    response.Cancel = true;
                    response.LEDMessage = $"{plateNo}，平台异常,禁止出厂";
                    response.VoiceMessage = $"{plateNo},平台异常,禁止出厂";
                    response.NotifyMessage = $"{serialNumber}-{plateNo},平台异常,禁止出厂";
                }

                if (response.Cancel)
                {
                    // Only refusals are relaxed, and only for manual records while
                    // IgnoreApiResultIfManual is on.
                    if (!isNotManual && IgnoreApiResultIfManual)
                    {
                        response.Cancel = false;
                        TraceLog("因是手动称重,忽略是否回传中地磅的判断");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("自动出磅预判发生错误," + ex.Message);
            }
        }

        public override void Dispose()
        {
            // Clearing the static field makes the next Instance call build a fresh object with
            // default options and empty state.
            _instance = null;
            base.Dispose();
        }

        /// <summary>
        /// An endpoint that is already a full http(s) address is used as it is; a relative one
        /// follows the domain.
        /// </summary>
        private string ApiUrl(string endpoint) => endpoint?.StartsWith("http", StringComparison.OrdinalIgnoreCase) == true ? endpoint : ApiDomain + endpoint;

        /// <summary>
        ///     获取订单编号
        /// </summary>
        /// <param name="plateNo"></param>
        /// <returns></returns>
        private ZENDANEXOrderResponse RequestOrderInfo(string plateNo)
        {
            ZENDANEXOrderResponse response = null;
            var url = ApiUrl(ApiGetInfo);
            var info = new ZENDANEXRequest {carNumber = plateNo};
            // The URL is built first but used only when both values are set; otherwise the method
            // returns null without any request.
            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetInfo))
            {
                info.GenerateSecret();
                var postData = info.ToStringDictionary();
                var result = HttpHelper.PostFormData(url, postData);

                TraceLog("请求获取外部信息,参数" + postData.SerializeObject() + ",响应" + result);
                response = result.DeserializeObject<ZENDANEXOrderResponse>();
            }

            return response;
        }

        /// <summary>
        ///     预先获取是否需要二次过磅
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool AllowSecondWeigh(weight_informationEntity entity)
        {
            var ret = false;
            var serialNumber = entity?.serial_number;
            if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiFirstWeigh) ||
                string.IsNullOrWhiteSpace(serialNumber))
                return ret;

            try
            {
                var url = ApiUrl(ApiFirstWeigh);

                var info = new ZENDANEXFirstWeighInfo
                {
                    poundNumber = serialNumber,
                    carNumber = entity.car_number,
                    weightOne = entity.first_weight_value.HasValue ? entity.first_weight_value.Value.ToString() : null,
                    weightOneTime = entity.first_weighing_time
                };
                info.GenerateSecret();
                var postData = info.ToStringDictionary();
                // Only pictures that exist on disk are attached, each under the form field name
                // "file". The query is lazy, so the count below and the post each enumerate it and
                // check the files again.
                var files = PictureManager.GetPicturesBySerialNumber(serialNumber)
                    .Where(p => File.Exists(p)).Select(p => new KeyValuePair<string, string>("file", p));
                TraceLog(string.Format("获取第一次过磅图片,成功有{0}张", files.Count()));
                var result = HttpHelper.PostFormData(url, postData, files);
                TraceLog("推送第一次过磅预判,推送信息" + info.SerializeObject() + ",响应" + result);
                ret = result.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "允许过磅";
                var status = ret ? 1 : 2;
                var flag = Bll.UpdateZCStatus(serialNumber, status) > 0;
                TraceLog($"因为获取需要进行二次过磅,单号{serialNumber}行业平台返回{ret.SuccessMsg()},更新单号状态{status},结果{flag.SuccessMsg()}");
            }
            catch (Exception error)
            {
                ErrorLog("获取是否二次过磅发生异常," + error.Message);
            }

            return ret;
        }

        /// <summary>
        ///     推送第二次结果
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool SecondWeigh(weight_informationEntity entity)
        {
            var ret = false;
            var serialNumber = entity?.serial_number;
            if (string.IsNullOrWhiteSpace(ApiDomain) || string.IsNullOrWhiteSpace(ApiWeightResult) ||
                string.IsNullOrWhiteSpace(serialNumber))
                return ret;

            try
            {
                var url = ApiUrl(ApiWeightResult);

                var info = new ZENDANEXSecondWeightInfo
                {
                    poundNumber = serialNumber,
                    carNumber = entity.car_number,
                    weightOne = entity.first_weight_value.ToString(),
                    weightOneTime = entity.first_weighing_time,
                    weightTwo = entity.second_weight_value.ToString(),
                    weightTwoTime = entity.second_weighing_time
                };
                info.GenerateSecret();
                var postData = info.ToStringDictionary();
                var files = PictureManager.GetPicturesBySerialNumber(serialNumber)
                    .Where(p => File.Exists(p)).Select(p => new KeyValuePair<string, string>("file", p));
                TraceLog(string.Format("获取第一次过磅图片,成功有{0}张", files.Count()));
                var result = HttpHelper.PostFormData(url, postData, files);

                TraceLog("推送第二次过磅结果,推送信息" + postData.SerializeObject() + ",响应" + result);
                ret = result.DeserializeObject<ZENDANEXWeighResponse>()?.result?.response == "允许过磅";

                var log = "失败";
                var status = 2;

                if (ret)
                {
                    log = "成功";
                    status = 1;
                }

                var flag = Bll.UpdateZCStatus(serialNumber, status) > 0 ? "成功" : "失败";
                TraceLog($"推送单号[{serialNumber}]第二次过磅结果,平台返回{log},更新单号状态{status},结果:{flag}");
            }
            catch (Exception error)
            {
                ErrorLog("推送第二次过磅发生异常," + error.Message);
            }

            return ret;
        }

        /// <summary>
        ///     请求订单状态
        /// </summary>
        /// <param name="plateNo">车牌</param>
        /// <param name="orderNo">采磅单号</param>
        /// <returns></returns>
        private ZENDANEXIsCompliantResponse RequestStatus(string plateNo, string orderNo)
        {
            ZENDANEXIsCompliantResponse response = null;

            if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiIsCompliant) &&
                !string.IsNullOrWhiteSpace(plateNo) && !string.IsNullOrWhiteSpace(orderNo))
                try
                {
                    // The key joins the record and the plate, for example "SN001/A12345". Repeated
                    // exit checks within three seconds reuse the stored answer instead of posting
                    // again.
                    var cacheKey = $"{orderNo}/{plateNo}";
                    response = Cache.Get(cacheKey) as ZENDANEXIsCompliantResponse;
                    if (response != null)
                        return response;

                    var url = ApiUrl(ApiIsCompliant);
                    var info = new ZENDANEXIsCompliantRequest {carNumber = plateNo, poundNumber = orderNo};
                    info.GenerateSecret();
                    var postData = info.ToStringDictionary();
                    var result = HttpHelper.PostFormData(url, postData);
                    TraceLog("请求获取过磅状态,参数" + postData.SerializeObject() + ",响应" + result);
                    response = result.DeserializeObject<ZENDANEXIsCompliantResponse>();

                    var expireTime = DateTime.Now.AddSeconds(3);
                    Cache.Set(cacheKey, response, expireTime);
                }
                catch (Exception error)
                {
                    ErrorLog("请求获取过磅状态发生异常," + error.Message);
                }

            return response;
        }

        #region 智慧港模式

        /// <summary>
        /// Selects the push by data_status: "未上传" pushes the first weighing and "一次已上传" pushes the
        /// result. Any other status, or a null entity, yields false.
        /// </summary>
        private bool PreSecondWeighForHxc(weight_informationEntity entity)
        {
            var ret = false;
            var serialNumber = entity?.serial_number;
            try
            {
                if (entity != null)
                {
                    switch (entity.data_status)
                    {
                        case "未上传":
                            ret = AllowSecondWeigh(entity);
                            break;
                        case "一次已上传":
                            ret = SecondWeigh(entity);
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                ErrorLog("第二次过磅智慧港模式预判发生错误," + serialNumber + "，" + error.Message);
            }

            return ret;
        }

        #endregion

        #region 预处理方法

        /// <summary>
        /// Rolls a manual record in "一次已上传" back to "未上传" and keeps the first weight as gross.
        /// Tare, tare time and net are cleared so the next pass starts from the first weighing
        /// again. Any other record is left unchanged.
        /// </summary>
        private void ForceFirstWeighAsync(string serialNumber, int acquireState)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(serialNumber) && acquireState != 1)
                {
                    var bll = Bll;
                    var entity = bll.GetModelByNo(serialNumber);
                    if (entity?.data_status == "一次已上传" && entity?.weighing_type == "手动")
                    {
                        var sql = $"UPDATE {bll.TableName} SET data_status = @data_status ,gross_weight=@gross_weight,"
                                  + "gross_weight_time = @gross_weight_time ,tare_weight=@tare_weight,tare_weight_time=@tare_weight_time,net_weight=@net_weight"
                                  + " WHERE serial_number= @serial_number;";
                        var model = new weight_informationEntity
                        {
                            serial_number = serialNumber,
                            data_status = "未上传",
                            gross_weight = entity.first_weight_value,
                            gross_weight_time = entity.first_weighing_time,
                            tare_weight = null,
                            tare_weight_time = null,
                            net_weight = null
                        };
                        // Only when a row was updated is the day log written and the grid
                        // refreshed.
                        if (bll.Dapper.ExecuteBySql(sql, model) > 0)
                        {
                            DayLogBLL.Instance.WriteLog(string.Format("手动第一次过磅,因空车数据严重异常,强制过磅记录为初始化状态{0},本次用时{1}秒", serialNumber, acquireState));
                            IMain?.RefreshGridData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("强制更新任务失败" + ex.Message);
            }
        }

        private void ReSetZcTask()
        {
            // 启动10分钟后统一解锁平台推送错误的单号状态
            if (DateTime.Now > _taskStartTime.AddMinutes(10))
            {
                var rect = Bll.ResetErrorZcUploadState();
                TraceLog(string.Format("平台推送错误信息统一解锁{0}条", rect));
            }
        }

        #endregion

        public override void ReUpload()
        {
        }
    }
}

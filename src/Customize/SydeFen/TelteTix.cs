/*
 * Uploads weighing records to an external HTTP platform. A single shared instance holds
 * option-bound settings such as domain, credentials and modes. ReUpload resets failed states at
 * most once every 300 seconds, fetches serial numbers and passes each one to UploadByGroup.
 * UploadByGroup always tries AddOrder first, falls back to UpdateOrder when the add fails, and
 * calls CancelOrder for deleted records. Every request is signed by AddSignAndTimeStamp,
 * serialized to JSON and posted. A response code of 200 counts as success, and each outcome is
 * recorded per serial number through SetZcUploadState.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using WeighData = Weighing.Entity.weight_informationEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Customize.SydeFen
{
    /// <summary>
    /// 河南久鼎华水平台 的客户化
    /// </summary>
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377FE18", "河南久鼎华水平台")]
    public class TelteTix : CustomizerBase
    {
        #region 单件

        private static TelteTix _instance;
        public static readonly object _lock = new object();

        public static TelteTix Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check, made
                // under the lock, stops a thread that waited on the lock from creating a second
                // object.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new TelteTix();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// The constructor is private, so Instance is the only way to obtain an object.
        /// </summary>
        private TelteTix()
        { }

        #endregion

        /// <summary>
        /// Data-access singleton used to load records, list serial numbers, reset upload states and
        /// increment upload counts.
        /// </summary>
        weight_informationBLL bllWI = weight_informationBLL.Instance;//数据库操作类

        /// <summary>
        /// 皮重优先模式
        /// </summary>
        [Option("HNTelteTixIoTTareFirstPattern")]
        public bool TareFirstPattern { get; set; }

        /// <summary>
        /// 仅上报计重完成记录
        /// </summary>
        [Option("HNTelteTixIoTOneTimePattern")]
        public bool OneTimePattern { get; set; }

        /// <summary>
        /// appId
        /// </summary>
        [Option("HNTelteTixIoTAppId")]
        public string ApiAppId { get; set; }

        /// <summary>
        /// secrect
        /// </summary>
        [Option("HNTelteTixIoTSecrect")]
        public string ApiSecrect { get; set; }

        /// <summary>
        /// 提交域名
        /// </summary>
        private string apiDomain = "https://api.weighplatform.example";
        [Option("HNTelteTixIoTDomain")]
        public string ApiDomain
        {
            get { return apiDomain; }
            set
            {
                apiDomain = value?.Trim('/');
            }
        }

        private readonly string apiOrderAdd = "/api/hmupApi/addWbData";
        /// <summary>
        /// The endpoint paths are readonly fields behind getter-only properties, so unlike the
        /// other options they cannot be changed through a setter.
        /// </summary>
        [Option("HNTelteTixIoTApiOrderAdd")]
        public string ApiOrderAdd
        {
            get { return apiOrderAdd; }
        }


        private readonly string apiOrderUpdate = "/api/hmupApi/updateWbData";

        [Option("HNTelteTixIoTApiUpdateWbData")]
        public string ApiOrderUpdate
        {
            get { return apiOrderUpdate; }
        }

        private readonly string apiOrderCancel = "/api/hmupApi/deleteWbData";

        [Option("HNTelteTixIoTApiOrderCancel")]
        public string ApiOrderCancel
        {
            get { return apiOrderCancel; }
        }

        /// <summary>
        /// Registers car_number and consignee under their own names, plus the key note mapped to
        /// memo3, then asks the main window, if one is attached, to refresh. Returns true only when
        /// every step completes without throwing; FormSetting shows this result as its connection
        /// test, and no HTTP request is made here.
        /// </summary>
        public override bool InitUI()
        {
            bool rtn = false;

            try
            {
                Dictionary<string, string> list = new Dictionary<string, string>();
                list[nameof(WeighData.car_number)] = nameof(WeighData.car_number);
                list[nameof(WeighData.consignee)] = nameof(WeighData.consignee);
                list["note"] = nameof(WeighData.memo3);
                // SetDisplay receives only the keys, so "note" is passed here while memo3 reaches
                // only the language update.
                FieldDefinitionBLL.Instance.SetDisplay(list.Keys);
                MultiLanguage.Instance.UpdateCustLang(list);

                IMain?.RefreshFieldBox();
                rtn = true;
            }
            catch (Exception ee)
            {
                ErrorLog(ee.Message);
            }

            return rtn;
        }

        /// <summary>
        /// 重传未成功上报的吨位信息
        /// </summary>
        public override void ReUpload()
        {
            try
            {
                // Runs before the query, but it resets states at most once per 300 seconds (see
                // ResetZcUploadStates).
                ResetZcUploadStates();

                var list = bllWI.GetZcUploadSerialNumbers(100, false, true);
                if (list != null && list.Count() > 0)
                {
                    TraceLog($"需要重传{list?.Count()}条吨位信息", false);
                    // Each record is handled on its own. UploadByGroup catches its own exceptions,
                    // so one failing record does not stop the loop.
                    foreach (var sn in list)
                    {
                        UploadByGroup(sn);
                    }
                }
            }
            catch (Exception ee)
            {
                // Only failures in the reset or the query reach this catch.
                ErrorLog(CustomizerName + " " + ee.Message);
            }
        }

        /// <summary>
        /// 客户化数据处理
        /// </summary>
        /// <param name="sn">吨位流水</param>
        private void UploadByGroup(string sn)
        {
            try
            {
                // The fetched record is used without a null check; a missing record throws at the
                // data_status read and is logged by the catch below.
                weight_informationEntity wi = bllWI.GetModelByNo(sn);
                bool isCancel = wi.data_status.ToEnum<WeighDataStatus>(true) == WeighDataStatus.Deleted;

                // AddOrder runs for every record, deleted or not. If the record is not deleted and
                // the add succeeds, nothing more happens. If it is not deleted and the add fails,
                // UpdateOrder runs. If it is deleted, CancelOrder runs after the add attempt,
                // whatever the add returned.
                bool addOk = AddOrder(wi);
                if (!isCancel && !addOk)
                {
                    UpdateOrder(wi);
                }

                if (isCancel)
                {
                    CancelOrder(sn);
                }
            }
            catch (Exception ee)
            {
                ErrorLog($"吨位流水{sn}上报失败{ee}");
            }
        }

        /// <summary>
        /// 对接平台将参数和做业务放在此
        /// </summary>
        public bool AddOrder(weight_informationEntity wi)
        {
            // Builds the payload with ToWbData, signs it, posts it as JSON to ApiDomain +
            // ApiOrderAdd and parses a Response. Code 200 sets Success and increments the upload
            // count; any other code sets Rejected; a null Response sets NoAnswer. Returns true
            // only for code 200. An exception is logged, leaves the state unchanged and returns
            // false.
            string sn = wi?.serial_number;
            string action = "上传吨位";
            bool result = false;
            try
            {
                string url = ApiDomain + ApiOrderAdd;
                var data = ToWbData(wi);
                //加鉴权等签名操作 
                AddSignAndTimeStamp(data);

                // Signing must come before serialization, because appId, timestamp and sign are
                // fields of the serialized object.
                string postData = JsonExt.SerializeObject(data, false);
                string response = HttpHelper.PostText(url, postData);
                var rspData = response.DeserializeObject<Response>(false);
                if (rspData != null)
                {
                    if (rspData.code == 200)
                    {
                        result = true;
                        TraceLog($"{sn} 第三方平台{action}成功", false);

                        SetZcUploadState(sn, ThirdUploadState.Success);
                        bllWI.IncreaseUploadCount(sn);
                    }
                    else
                    {
                        TraceLog($"{sn} 第三方平台{action}失败 {rspData?.msg}", false);
                        SetZcUploadState(sn, ThirdUploadState.Rejected);
                    }
                }
                else
                {
                    TraceLog($"{sn} 第三方平台{action}失败 无服务器响应", false);
                    SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                }

            }
            catch (Exception ee)
            {
                ErrorLog($"{sn} 第三方平台{action}异常 {ee.Message}");
            }

            return result;
        }

        /// <summary>
        /// 对接平台将参数和做业务放在此
        /// </summary>
        public void UpdateOrder(weight_informationEntity wi)
        {
            // Uses the same request flow and state recording as AddOrder, but against
            // ApiOrderUpdate and with no return value. Any non-200 code is logged with a fixed
            // message rather than the platform's msg.
            string sn = wi?.serial_number;
            string action = "更新吨位";
            try
            {            
                string url = ApiDomain + ApiOrderUpdate;
                var data = ToWbData(wi);
                //加鉴权等签名操作
                AddSignAndTimeStamp(data);

                string postData = JsonExt.SerializeObject(data, false);
                string response = HttpHelper.PostText(url, postData);
                var rspData = response.DeserializeObject<Response>(false);
                if (rspData != null)
                {
                    if (rspData.code == 200)
                    {
                        TraceLog($"{sn} 第三方平台{action}成功", false);

                        SetZcUploadState(sn, ThirdUploadState.Success);
                        bllWI.IncreaseUploadCount(sn);
                    }
                    else
                    {
                        TraceLog($"{sn} 第三方平台{action}失败 仅允许对'未完成'吨位进行更新", false);
                        SetZcUploadState(sn, ThirdUploadState.Rejected);
                    }
                }
                else
                {
                    TraceLog($"{sn} 第三方平台{action}失败 无服务器响应", false);
                    SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                }

            }
            catch (Exception ee)
            {
                ErrorLog($"{sn} 第三方平台{action}异常 {ee.Message}");
            }
        }

        /// <summary>
        /// Sends only the serial number, as orderNo in a CancelDto, to ApiOrderCancel. The request
        /// is signed like the others and the same three upload states are recorded.
        /// </summary>
        private void CancelOrder(string sn)
        {
            string action = "删除吨位";
            try
            {
                string url = ApiDomain + ApiOrderCancel;
                CancelDto data = new CancelDto() { orderNo = sn };

                //加鉴权等签名操作
                AddSignAndTimeStamp(data);

                string postData = JsonExt.SerializeObject(data, false);
                string response = HttpHelper.PostText(url, postData);
                var rspData = response.DeserializeObject<Response>(false);
                if (rspData != null)
                {
                    if (rspData.code == 200)
                    {
                        TraceLog($"{sn} 第三方平台{action}成功", false);

                        SetZcUploadState(sn, ThirdUploadState.Success);
                        bllWI.IncreaseUploadCount(sn);
                    }
                    else
                    {
                        TraceLog($"{sn} 第三方平台{action}失败 {rspData?.msg}", false);
                        SetZcUploadState(sn, ThirdUploadState.Rejected);
                    }
                }
                else
                {
                    TraceLog($"{sn} 第三方平台{action}失败 无服务器响应", false);
                    SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                }

            }
            catch (Exception ee)
            {
                ErrorLog($"{action}异常 {ee}");
            }
        }

        #region 上传请求特殊处理
        /// <summary>
        /// 转换吨位到久鼎数据
        /// </summary>
        public WbData ToWbData(weight_informationEntity wi)
        {
            // A null record yields null, which AddSignAndTimeStamp then ignores.
            if (wi == null)
                return null;

            WbData rtn = new WbData();
            // For a non-null record, orderList holds zero or one Order. It stays empty if building
            // the item throws, but the caller still receives a non-null object.
            rtn.orderList = new List<Order>();

            Order item = null;

            try
            {
                // Tare and gross use .Value, so a missing weight throws, is logged below and
                // leaves orderList empty. Net weight, price and money default to 0 instead.
                decimal tareWeight = wi.tare_weight.Value;
                decimal grossWeight = wi.gross_weight.Value;
                decimal netWeight = wi.net_weight ?? 0;
                // Each side's time falls back to weighing_time when its own timestamp is missing.
                DateTime tareTime = (wi.tare_weight_time ?? 
                    wi.weighing_time).ToDateTime();
                DateTime grossTime = (wi.gross_weight_time ?? wi.weighing_time)
                    .ToDateTime();
                DateTime weighingTime = wi.weighing_time.ToDateTime();

                //修复时间错乱
                if (grossTime < tareTime)
                {
                    (tareWeight, grossWeight) = (grossWeight, tareWeight);
                    (tareTime, grossTime) = (grossTime, tareTime);
                }

                // Example: tare 15.2 at 10:30 and gross 40.0 at 10:00 are swapped to tare 40.0 at
                // 10:00 and gross 15.2 at 10:30. With TareFirstPattern, the weights go back to
                // 15.2 and 40.0 while the swapped times remain.
                if (TareFirstPattern)
                {
                    tareWeight = wi.tare_weight.Value;
                    grossWeight = wi.gross_weight.Value;
                }

                // Both in and out times become weighing_time, overriding any swap made above.
                if (OneTimePattern)
                {
                    tareTime = weighingTime;
                    grossTime = weighingTime;
                }

                // Null text fields become empty strings, but car_number is passed as is. Times use
                // yyyy-MM-dd HH:mm:ss, which is 19 characters and within the 20-character limit
                // noted on Order.
                item = new Order()
                {
                    customerName = wi.consignee ?? string.Empty,
                    inTime = tareTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    inWeight = tareWeight,
                    orderNo = wi.serial_number,
                    outTime = grossTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    outWeight = grossWeight,
                    truckVin = wi.car_number,
                    unitPrice = wi.price ?? 0,
                    weight = netWeight,
                    totalPrice = wi.money ?? 0,
                    customerContacts = wi.memo1 ?? string.Empty,
                    customerPhone = wi.memo2 ?? string.Empty,
                    destination = wi.memo3 ?? string.Empty
                };

                rtn.orderList.Add(item);
            }
            catch (Exception ee)
            {
                LogHelper.Customize($"构建订单失败，{ee.Message} 吨位信息:{wi?.SerializeObject()}");
            }

            return rtn;
        }

        /// <summary>
        /// 给请求对象添加认证和时间戳信息
        /// </summary>
        private void AddSignAndTimeStamp(RequestBase request)
        {
            // A null request, such as the result of ToWbData for a null record, is left alone.
            if (request == null)
                return;

            request.appId = this.ApiAppId;
            // Milliseconds since the Unix epoch in UTC, recomputed on every call, so each request
            // signs a different string.
            request.timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();

            // The sign is the MD5 of "appId=…&timestamp=…&key=…" in this exact order. The secret
            // is used only inside the sign and is never sent as a field.
            string signSource = $"appId={this.ApiAppId}&timestamp={request.timestamp}&key={this.ApiSecrect}";
            request.sign = Weighing.Comm.Md5Helper.GetMD5String(signSource, Encoding.UTF8);
            return;
        }

        /// <summary>
        /// 选择性进行数据修复
        /// </summary>
        private DateTime _lastResetUploadTime;
        private void ResetZcUploadStates()
        {
            // _lastResetUploadTime starts at DateTime.MinValue, so the first call always resets.
            // After that, e.g. a reset at 10:00:00 blocks calls until more than 300 seconds have
            // passed, and the first call after 10:05:00 runs it.
            if ((DateTime.Now - _lastResetUploadTime).TotalSeconds > 300)
            {
                int result = bllWI.ResetErrorZcUploadState();
                if(result > 0)
                    TraceLog($"重置了 {result} 条数据的上传状态", false);

                // The time is updated even when nothing was reset, so the interval counts from the
                // last attempt.
                _lastResetUploadTime = DateTime.Now;
            }
        }

        #endregion
    }

    /// <summary>
    /// Filled by ToWbData from one weighing record: the in* fields are the tare side and the out*
    /// fields the gross side.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// 客户名称   (长度限制: 100)
        /// </summary>
        public string customerName { get; set; }
        /// <summary>
        /// 皮重时间   (长度限制: 20)
        /// </summary>
        public string inTime { get; set; }
        /// <summary>
        /// 皮重重量
        /// </summary>
        public decimal? inWeight { get; set; }
        /// <summary>
        /// 称重单号   (长度限制: 20)
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 毛重时间   (长度限制: 20)
        /// </summary>
        public string outTime { get; set; }
        /// <summary>
        /// 毛重重量
        /// </summary>
        public decimal? outWeight { get; set; }
        /// <summary>
        /// 车牌号   (长度限制: 20)
        /// </summary>
        public string truckVin { get; set; }
        /// <summary>
        /// 货物单价   (长度限制: 20)
        /// </summary>
        public decimal? unitPrice { get; set; }
        /// <summary>
        /// 货物重量
        /// </summary>
        public decimal? weight { get; set; }
        /// <summary>
        /// 交易金额   (长度限制: 20)
        /// </summary>
        public decimal? totalPrice { get; set; }
        /// <summary>
        /// 参考原字段 consignor  联系人  客户化传值: memo1  (长度限制: 高)
        /// </summary>
        public string customerContacts { get; set; }
        /// <summary>
        /// 参考原字段 phone  客户电话  客户化传值: memo2  (长度限制: 高)
        /// </summary>
        public string customerPhone { get; set; }
        /// <summary>
        /// 参考原字段 memo 车次备注  客户化传值: memo3  (长度限制: 高)
        /// </summary>
        public string destination { get; set; }
    }

    /// <summary>
    /// Holds the fields that AddSignAndTimeStamp fills. Both the WbData and CancelDto payloads are
    /// passed to that method, so both carry appId, timestamp and sign.
    /// </summary>
    public class RequestBase
    {
        /// <summary>
        /// 应用标识，必填
        /// </summary>
        public string appId { get; set; }

        /// <summary>
        /// 签名：一定方式加密后得到的字符串（32位）
        /// appId、timestamp、key组成的字符串加密（MD5方式加密）
        /// </summary>
        public string sign { get; set; }

        /// <summary>
        /// 时间戳：1970-1-1日开始到现在的毫秒数，必填
        /// 每次请求的时间戳都不一样（否则， 请求会失败）
        /// </summary>
        public string timestamp { get; set; }


    }
}

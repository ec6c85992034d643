/*
 * Sends locally stored weighing records in batches to a remote HTTP API and writes each outcome
 * back to the local weighing table. ReUpload is the entry point. It first moves records from
 * ErrorZC back to ZC, at most once every 10 minutes. It then loads up to 100 pending serial
 * numbers, gets a token through GetToken, and routes each record by data_status to UploadWeighInfo
 * ("ZC") or ReWeigh ("2"). GetToken and both upload methods share one cached Token, whose Code is
 * sent as the "token" header, so GetToken must succeed before any upload. Results go back through
 * UpdateZCStatus: 1 on acceptance, 3 on rejection or a skipped record, and 2 when no response
 * object is obtained.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Customize.DorleRix
{
    [CustomizeKey("0C741A99-17D6-4F39-9529-F30A3D7DBDD5", "elravel")]
    public class DorleRix : CustomizerBase
    {
        #region 单例

        /// <summary>
        /// Created lazily by Instance and set back to null by Dispose, so the next Instance access
        /// builds a fresh object.
        /// </summary>
        private static DorleRix _instance;
        /// <summary>
        /// Lock object for creating _instance, so concurrent first calls to Instance construct only
        /// one object.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Private so that Instance is the only way to obtain an object.
        /// </summary>
        private DorleRix() { }

        public static DorleRix Instance
        {
            get
            {
                // Unlocked fast path: once the instance exists, reads return without taking the
                // lock.
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (_instance == null) 
                            _instance = new DorleRix();
                    }
                }
                return _instance;
            }
        }

        #endregion
        /// <summary>
        /// Single cached token shared by GetToken, UploadWeighInfo and ReWeigh. GetToken refills it
        /// in place, so every holder of this reference sees the new Code.
        /// </summary>
        private readonly Token _token = new Token();


        #region 参数

        /// <summary>
        /// Default value until the setting is changed; every request URL starts with it.
        /// </summary>
        private string _apiDomain = "http://erp-api.taldazo.com";
        /// <summary>
        /// 一卡通 接口HTTP请求域名
        /// </summary>
        [Option("HBJCApiDomain")]
        public string ApiDomain
        {
            get => _apiDomain;
            set => _apiDomain = value;
        }

        /// <summary>
        /// Appended directly after ApiGetToken, whose value ends in a slash, to form the token URL.
        /// </summary>
        private string _apiClientId = "6B327090-1680-48A6-8CB2-5F46F92F28F4";
        /// <summary>
        /// 客户编号
        /// </summary>
        [Option("HBJCApiClientId")]
        public string ApiClientId
        {
            get => _apiClientId;
            set => _apiClientId = value;
        }

        /// <summary>
        /// 接口url path 获取Token（格式：/third/api/value/getToken/{custId}）
        /// </summary>
        [Option("HBJCApiGetToken")]
        public string ApiGetToken => "/third/api/value/getToken/";

        /// <summary>
        /// 一卡通称重数据回传接口
        /// </summary>
        public string ApiUploadWeighInfo => "/third/api/value/requestBillInf";

        /// <summary>
        /// 一卡通重新称重
        /// </summary>
        public string ApiReWeigh => "/third/api/value/requestStrongWeigh";

        #endregion

        /// <summary>
        /// 补传Zc方法
        /// </summary>
        public override void ReUpload()
        {
            // 10分钟执行一次[ErrorZC] -> [ZC]
            ResetErrorZcUploadState();

            // 读取 100条 等待上传的毛重数据ID
            IEnumerable<string> zcIds = weight_informationBLL.Instance.GetZcUploadSerialNumbers(100);
            // The token is fetched after the reset and the ID query, so those two steps still run
            // when no token can be obtained.
            var token = GetToken();
            // 验证token是否获取成功
            if (token == null || !token.IsValid)
            {
                TraceLog("获取token失败");
                // Returning here leaves every pending record untouched until the next call,
                // instead of sending requests with an empty token header.
                return;
            }

            foreach (var _zcid in zcIds)
            {
                // Each record has its own try, so a failing record is logged and the rest of the
                // batch still runs.
                try
                {
                    // Records whose status is neither "ZC" nor "2" are left as they are.
                    var wiModel = weight_informationBLL.Instance.GetModelByNo(_zcid);
                    // 上传称重信息
                    if (wiModel.data_status == "ZC")
                        UploadWeighInfo(wiModel);
                    else if (wiModel.data_status == "2")//重新称重
                        ReWeigh(wiModel);
                }
                catch (Exception e)
                {
                    ErrorLog("上传云平台异常：" + e.Message);
                }
            }
        }


        #region 补传zc方法

        /// <summary>
        /// 每10分钟 有数据时执行一次：重置补传状态 ErrorZC -> ZC
        /// </summary>
        private void ResetErrorZcUploadState()
        {
            // Throttles the reset to once per 10 minutes. With LastReUploadTime at T, calls before
            // T plus 10 minutes do nothing, and the first call after that resets and moves the
            // mark to now.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                // The timestamp moves before the reset runs, so even an exception from the reset
                // delays the next attempt by 10 minutes.
                LastReUploadTime = DateTime.Now;
                int num = weight_informationBLL.Instance.ResetErrorZcUploadState();
                TraceLog($"重置{num}条数据补传状态：[ErrorZC] -> [ZC]", false);
            }
        }
        #endregion

        public override void Dispose()
        {
            // Clearing the singleton makes a later Instance call construct a new object instead of
            // returning this disposed one.
            _instance = null;
            base.Dispose();
        }


        /// <summary>
        /// 获取 （访问令牌获取）
        /// </summary>
        internal Token GetToken()
        {
            // The network is used only when the cached token is blank or past ExpireTime;
            // otherwise the cached token is returned as is.
            if (!_token.IsValid)
            {
                TraceLog("准备获取Token...");
                // All three parts must be non-blank to build the URL. If any is blank, the
                // existing token is returned unchanged.
                if (!string.IsNullOrWhiteSpace(ApiDomain)
                    && !string.IsNullOrWhiteSpace(ApiGetToken)
                    && !string.IsNullOrWhiteSpace(ApiClientId))
                {
                    //获取   （访问令牌获取）
                    var url = ApiDomain + ApiGetToken + ApiClientId;
                    var returnText = HttpHelper.Get(url);

                    var erpResponse = returnText.DeserializeObject<ErpResponse>();
                    // The token text is the response's data field. A missing response or missing
                    // data leaves code null, and the cached token is not touched.
                    var code = erpResponse?.data?.ToString();

                    if (!string.IsNullOrWhiteSpace(code))
                    {
                        // Setting Code also restarts ExpireTime at now plus one hour.
                        _token.Code = code;
                        // The token value is masked in the log; only its expiry is written.
                        TraceLog($"新Token：******   有效期：{_token.ExpireTime}");
                    }
                    else
                    {
                        TraceLog($"【获取Token失败】url:{url}     HTTP返回值：{returnText}");
                    }
                }
                else
                {
                    TraceLog("配置参数不全，跳过Token获取");
                }
            }
            // The same Token is returned whether or not the refresh worked, so callers must check
            // IsValid, as ReUpload does.
            return _token;
        }

        #region 接口方法

        /// <summary>
        /// 2.1 数据上传-登记业务数据
        /// </summary>
        /// <param name="wi"></param>
        public void UploadWeighInfo(weight_informationEntity wi)
        {
            try
            {
                // A null record or any record not in status "ZC" is ignored, and its status is not
                // touched.
                if (wi?.data_status == "ZC")
                {
                    // A record already flagged as uploaded gets status 1 without another HTTP
                    // call, so a retried record is not sent twice.
                    if (wi.is_upload == true)
                    {
                        // 已上传直接修改状态
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 1, string.Empty);
                        TraceLog($"{wi.serial_number} 称重数据已上传，补传状态:ZC -> OK");
                        return;
                    }

                    TraceLog($"准备补传称重【{wi?.serial_number}】数据");

                    // Both weights are required because their Value is read into the record below.
                    // A record missing either one gets status 3.
                    if (wi.tare_weight == null || wi.net_weight == null)
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 3,
                            string.Empty);
                        TraceLog($"跳过补传（皮重或净重为空）：{wi.SerializeObject()}");
                        return;
                    }

                    // Without an order the plan fields cannot be filled, so the record gets status
                    // 3 and is skipped.
                    if (string.IsNullOrWhiteSpace(wi?.order_serial))
                    {
                        TraceLog($"称重表OID：{wi.serial_number}   绑订单OID：{wi.order_serial}   跳过称重数据：{wi.SerializeObject(true)}\t", false);
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 3,
                            string.Empty);
                        return;
                    }

                    // The lookup matches on order_id (see OrderInfoViewBLL.GetOrderById), not on
                    // order_oid.
                    OrderInfoEntity orderInfo = OrderInfoViewBLL.Instance.GetOrderById(wi.order_serial);
                    TraceLog($"订单信息：{orderInfo?.SerializeObject()}");

                    // VenName is not set here, so it is sent as its empty-string default.
                    // DeductNum falls back to 0 when deduction_weight is null.
                    var record = new WeighRecord()
                    {
                        WeighInCode = wi.serial_number,
                        SYS_Create = wi.first_weighing_time, //称重时间;
                        TruckNum = wi.car_number,
                        GrossNum = wi.gross_weight.Value,
                        GrossDt = wi.gross_weight_time,//称重时间
                        TareNum = wi.tare_weight.Value,//称重皮重
                        TareDt = wi.tare_weight_time,
                        DeductNum = wi?.deduction_weight ?? 0,
                        Netweight = wi.net_weight.Value,
                        Plannumber = orderInfo.plan_number, // 采购单号
                        InventoryOID = orderInfo?.variety_oid,// 物资OID
                        PurchasePlanOID = orderInfo?.order_oid,//采购单OID
                    };

                    var postData = record.SerializeObject();

                    // Unlike the token URL, nothing is appended after the path.
                    var url = ApiDomain + ApiUploadWeighInfo;
                    // Uses the Code that GetToken filled in; ReUpload calls GetToken before
                    // reaching here.
                    var header = new Dictionary<string, string>()
                    {
                        { "token", _token.Code }
                    };

                    var returnText =
                        HttpHelper.PostText(url, postData,HttpContentType.app_json , header);
                    // Clearing Code makes IsValid false, so the next GetToken call requests a new
                    // token.
                    if (string.IsNullOrWhiteSpace(returnText))
                    {
                        // 当返回空值是无法确认上传结果，因此清空token
                        _token.Code = string.Empty;
                    }
                    var erpResponse = returnText.DeserializeObject<ErpResponse>();
                    TraceLog($"补传称重数据：{postData}  HTTP返回值：{returnText}");

                    if (erpResponse != null)
                    {
                        // ErpResponse.code defaults to -1, so a reply without a code field counts
                        // as a rejection rather than a success.
                        if (erpResponse?.code == 1)
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 1, string.Empty);
                            // Setting the uploaded flag sends any later pass over this record down
                            // the short path at the top, without re-sending it.
                            weight_informationBLL.Instance.UpdateIsUploadFlag(wi.serial_number);
                            TraceLog($"更新称重数据【{wi.serial_number}】补传状态:ZC -> OK");
                        }
                        else
                        {
                            // A rejection by the server gets status 3, which is kept apart from
                            // status 2 below, used when no response object is obtained.
                            weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 3, string.Empty);
                            TraceLog($"称重【{wi.serial_number}】补传失败：{erpResponse?.message}");
                        }
                    }
                    else
                    {
                        // No response object gives status 2, kept separate from the rejection
                        // status 3.
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 2, string.Empty);
                        TraceLog($"称重【{wi.serial_number}】补传失败：{erpResponse?.message}");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with the record's JSON and not rethrown, so ReUpload
                // moves on to the next record.
                ErrorLog($"上传称重数据 异常：{e.Message}\t数据：{wi?.SerializeObject()}");
            }
        }

        /// <summary>
        /// 接口3.2 强制重称
        /// </summary>
        public void ReWeigh(weight_informationEntity wi)
        {
            try
            {
                // Only records in status "2" are processed; a null record or any other status is
                // ignored.
                if (wi != null && wi.data_status == "2")
                {
                    // A record with no order gets status 3 and no request is sent.
                    if (string.IsNullOrWhiteSpace(wi?.order_serial))
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 3, string.Empty);
                        TraceLog($"称重表OID：{wi.serial_number}   绑订单OID：{wi.order_serial}   跳过称重数据：{wi.SerializeObject(true)}\t", false);
                        return;
                    }

                    OrderInfoEntity orderInfo = OrderInfoViewBLL.Instance.GetOrderById(wi.order_serial);
                    TraceLog($"订单信息：{orderInfo?.SerializeObject()}");

                    // PlanNo is null when no order row matches, which leaves the last URL segment
                    // empty.
                    var PlanNo = orderInfo?.plan_number;


                    // For example, serial S1 and plan P1 give the domain followed by
                    // /third/api/value/requestStrongWeigh/S1/P1.
                    string url=ApiDomain + ApiReWeigh + "/" + wi.serial_number + "/" + PlanNo;
                    // The body is the whole local record serialized, not a WeighRecord.
                    var postData = wi.SerializeObject();

                    // Same cached token header as UploadWeighInfo.
                    var header = new Dictionary<string, string>() { { "token", _token.Code } };
                    var returnText = HttpHelper.PostText(url, postData, HttpContentType.app_json, header);


                    TraceLog($"发送【{wi.serial_number}】强制重称指令：{url}   HTTP返回值：{returnText}");

                    // Same outcome mapping as UploadWeighInfo: code 1 gives status 1, any other
                    // code gives 3, and no response object gives 2. The uploaded flag is not set
                    // here.
                    var erpResponse = returnText.DeserializeObject<ErpResponse>();

                    if (erpResponse != null)
                    {
                        if (erpResponse?.code == 1)
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 1, string.Empty);
                            TraceLog($"更新称重数据【{wi.serial_number}】补传状态:2 -> OK");
                        }
                        else
                        {
                            weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 3, string.Empty);
                            TraceLog($"称重【{wi.serial_number}】补传失败：{returnText}");
                        }
                    }
                    else
                    {
                        weight_informationBLL.Instance.UpdateZCStatus(wi.serial_number, 2, string.Empty);
                        TraceLog($"称重【{wi.serial_number}】补传失败：{returnText}");
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are written with TraceLog rather than ErrorLog and are not rethrown.
                TraceLog($"重新称重 异常：{e.Message}");
            }
        }

        #endregion

        /// <summary>
        /// 一卡通接口响应
        /// </summary>
        public class ErpResponse
        {
            /// <summary>
            /// 响应码（成功：1）
            /// </summary>
            public int code { get; set; } = -1;

            /// <summary>
            /// 信息
            /// </summary>
            public string message { get; set; }

            /// <summary>
            /// 数据
            /// </summary>
            public object data { get; set; }
        }

        /// <summary>
        /// Token
        /// </summary>
        public class Token
        {
            /// <summary>
            /// Token 值
            /// </summary>
            private string _code;
            /// <summary>
            /// Assigning Code, even an empty string, restarts the one-hour validity window.
            /// </summary>
            public string Code
            {
                get => _code;
                set
                {
                    _code = value;
                    // IsValid needs both a non-blank code and the current time before ExpireTime.
                    // A token set at time T is reused until T plus one hour, and the initial
                    // ExpireTime alone never makes an empty token valid.
                    ExpireTime = DateTime.Now.AddHours(1);
                }
            }

            /// <summary>
            /// Token 有效期
            /// </summary>
            public DateTime ExpireTime { get; set; } = DateTime.Now.AddHours(1);

            /// <summary>
            /// 是否有效
            /// </summary>
            public bool IsValid => !string.IsNullOrWhiteSpace(_code) && DateTime.Now < ExpireTime;
        }

        /// <summary>
        /// 称重记录
        /// </summary>
        public class WeighRecord
        {
            /// <summary>
            /// 称重流水号
            /// </summary>
            public string WeighInCode { get; set; }

            /// <summary>
            /// 称重时间
            /// </summary>
            public string SYS_Create { get; set; }

            /// <summary>
            /// 车牌
            /// </summary>
            public string TruckNum { get; set; }

            /// <summary>
            /// 物资OID
            /// </summary>
            public string InventoryOID { get; set; }
            /// <summary>
            /// 一卡通供应商名称
            /// </summary>
            public string VenName { get; set; } = string.Empty;
            /// <summary>
            /// 采购单号
            /// </summary>
            public string Plannumber { get; set; }

            /// <summary>
            /// 采购单ID
            /// </summary>
            public string PurchasePlanOID { get; set; }

            /// <summary>
            /// 毛重
            /// </summary>
            public decimal GrossNum { get; set; }

            /// <summary>
            /// 毛重时间
            /// </summary>
            public string GrossDt { get; set; }

            /// <summary>
            /// 皮重
            /// </summary>
            public decimal TareNum { get; set; }

            /// <summary>
            /// 皮重时间
            /// </summary>
            public string TareDt { get; set; }

            /// <summary>
            /// 扣重
            /// </summary>
            public decimal DeductNum { get; set; }

            /// <summary>
            /// 净重
            /// </summary>
            public decimal Netweight { get; set; }
        }
    }
}

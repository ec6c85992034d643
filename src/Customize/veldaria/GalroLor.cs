/*
 * Sends locally stored weighing records to an external HTTP API and records the outcome of each
 * send as a numeric status. ReUpload drives each batch: it may first reset earlier failures, reads
 * up to 100 serial numbers, makes sure a token is held, then hands each record to UploadWeighInfo
 * or ReWeigh depending on its data_status. Both senders post JSON with the token in a header, read
 * the reply as an ErpResponse, and write status 1, 2 or 3 through wiBll. All calls share one Token
 * held by the single Instance, and the senders read token.Code without checking it, so GetToken
 * has to succeed before they run.
 */
using System;
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.veldaria
{
    /// <summary>
    /// Uploads finished and re-weighed records to the client ERP with a token fetched per client
    /// id.
    /// </summary>
    [CustomizeKey("0C741A99-17D6-4F39-9529-F30A3D7DBDD5", "veldaria")]
    public class GalroLor : CustomizerBase
    {
        /// <summary>
        /// The constructor is private, so Instance is the only object and its token field is shared
        /// by every caller.
        /// </summary>
        private GalroLor()
        {
        }

        public static readonly GalroLor Instance = new GalroLor();

        /// <summary>
        /// The one cached token; GetToken refills it in place and the senders read its Code for
        /// their request headers.
        /// </summary>
        private Token token = new Token();
        private weight_informationBLL wiBll = weight_informationBLL.Instance;
        private OrderInfoViewBLL viewBll = OrderInfoViewBLL.Instance;

        [Option("DRANEZAApiDomain")]
        public string ApiDomain { get; set; } = "http://127.0.0.1";

        [Option("DRANEZAApiClientId")]
        public string ApiClientId { get; set; } = "PC1000001";

        /// <summary>
        /// The path is a fixed getter, so the value used is always this constant. Each path is
        /// appended directly to ApiDomain, so a domain ending in "/" would produce a doubled slash.
        /// </summary>
        [Option("DRANEZAApiGetToken")]
        public string ApiGetToken { get => "/api/v1/NDSWeighbridge/Client/C_getToken/"; }

        public string ApiUploadWeighInfo { get => "/api/v1/NDSWeighbridge/C_uploadWeighInfo/"; }

        /// <summary>
        /// Unlike the other two paths, this one has no trailing slash because ReWeigh appends a
        /// query string to it.
        /// </summary>
        public string ApiReWeigh { get => "/api/v1/NDSWeighbridge/C_reWeigh"; }


        /// <summary>
        /// Fetches at most 100 pending serials per call and skips the batch when no valid token can
        /// be had.
        /// </summary>
        public override void ReUpload()
        {
            // The reset runs before the serials are read, so its changes are already in place when
            // the batch is chosen.
            ResetErrorUploadState();
            var sns = wiBll.GetZcUploadSerialNumbers(100);
            this.GetToken();
            if (!token.IsValid)
            {
                TraceLog($"没有获取有效令牌 不能上传数据");
                return;
            }

            // Each record has its own try/catch, so one record that throws is logged and the loop
            // moves on to the next.
            foreach (var serialNumber in sns)
            {
                try
                {
                    var wi = wiBll.GetModelByNo(serialNumber);
                    // Only finished and re-weigh records are sent; others are left as they are.
                    if (wi.data_status == "data_weighted")
                    {
                        UploadWeighInfo(wi);
                    }
                    else if (wi.data_status == "data_weighting_remeasure")
                    {
                        ReWeigh(wi);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("上传异常=>" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Worked example: if the last reset was at 10:00, a call at 10:05 does nothing and a call
        /// at 10:11 resets and moves LastReUploadTime to 10:11.
        /// </summary>
        private void ResetErrorUploadState()
        {
            // Failed uploads are reset to pending at most once every 10 minutes so they are
            // retried without a tight loop.
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                LastReUploadTime = DateTime.Now;
                var c = wiBll.ResetErrorZcUploadState();
                TraceLog($"重置称重数据上传状态 {c}");
            }
        }
        /// <summary>
        /// A network call is made only when the cached token is invalid. Otherwise the same Token
        /// object is returned unchanged, and on a failed fetch it is returned still invalid.
        /// </summary>
        internal Token GetToken()
        {
            if (!token.IsValid)
            {
                TraceLog($"获取Token");
                if (!string.IsNullOrWhiteSpace(ApiDomain) && !string.IsNullOrWhiteSpace(ApiGetToken) && !string.IsNullOrWhiteSpace(ApiClientId))
                {
                    // Plain concatenation: the domain, then the token path ending in "/", then the
                    // client id as the last path segment.
                    var url = ApiDomain + ApiGetToken + ApiClientId;

                    var tj = HttpHelper.Get(url);

                    var ret = tj.DeserializeObject<ErpResponse>();

                    // Any non-empty data value is taken as the token code; code and message are
                    // not checked.
                    var code = ret?.data?.ToString();

                    if (!string.IsNullOrWhiteSpace(code))
                    {
                        token.Code = code;
                        TraceLog($"获取到有效令牌 {token.Code} 有效期至{token.ExpireTime}");
                    }
                    else
                    {
                        TraceLog($"上传失败 URL={url} RESPONSE={tj}");
                    }
                }
                else
                {
                    TraceLog($"无效域名 获取令牌失败");
                }
            }
            return token;
        }
        /// <summary>
        /// data is typed as object so any JSON value can arrive there. GetToken only calls ToString
        /// on it.
        /// </summary>
        public class ErpResponse
        {
            /// <summary>
            /// Defaults to -1 so a reply without a code field never reads as success (1).
            /// </summary>
            private int _code = -1;
            private string _message;
            private object _data;

            public int code { get => this._code; set => this._code = value; }
            public string message { get => this._message; set => this._message = value; }
            public object data { get => this._data; set => this._data = value; }
        }
        /// <summary>
        /// The request body built by UploadWeighInfo. VenName is never set there, so it keeps its
        /// empty default.
        /// </summary>
        public class WeighRecord
        {
            private string weighInCode;
            private string sYS_Create;
            private string truckNum;
            private string inventoryOID;
            private string venName = string.Empty;
            private string plannumber;
            private string purchasePlanOID;
            private decimal grossNum;
            private string grossDt;
            private decimal tareNum;
            private string tareDt;
            private decimal deductNum;
            private decimal netweight;
            public string WeighInCode { get => this.weighInCode; set => this.weighInCode = value; }
            public string SYS_Create
            {
                get => this.sYS_Create; set => this.sYS_Create = value;
            }

            public string TruckNum { get => this.truckNum; set => this.truckNum = value; }
            public string InventoryOID { get => this.inventoryOID; set => this.inventoryOID = value; }
            public string VenName { get => this.venName; set => this.venName = value; }
            public string Plannumber { get => this.plannumber; set => this.plannumber = value; }
            public string PurchasePlanOID { get => this.purchasePlanOID; set => this.purchasePlanOID = value; }
            public decimal GrossNum { get => this.grossNum; set => this.grossNum = value; }
            public string GrossDt { get => this.grossDt; set => this.grossDt = value; }
            public decimal TareNum { get => this.tareNum; set => this.tareNum = value; }
            public string TareDt { get => this.tareDt; set => this.tareDt = value; }
            public decimal DeductNum { get => this.deductNum; set => this.deductNum = value; }
            public decimal Netweight { get => this.netweight; set => this.netweight = value; }
        }

        public class Token
        {
            private string tokenCode;
            /// <summary>
            /// An unset token still fails IsValid because its code is empty.
            /// </summary>
            private DateTime expireTime = DateTime.Now.AddHours(1);

            public string Code
            {
                get => this.tokenCode;
                set
                {
                    this.tokenCode = value;
                    // Each new code is valid for one hour from when it is set, not from server
                    // time.
                    ExpireTime = DateTime.Now.AddHours(1);
                }
            }

            public DateTime ExpireTime { get => this.expireTime; set => this.expireTime = value; }
            /// <summary>
            /// Both parts must hold: a non-blank code and a current time before ExpireTime.
            /// Example: a code set at 09:00 is valid until 10:00, and setting Code to empty makes
            /// it invalid at once.
            /// </summary>
            public bool IsValid => !string.IsNullOrWhiteSpace(this.tokenCode) && DateTime.Now < ExpireTime;
        }

        public void UploadWeighInfo(weight_informationEntity wi)
        {
            // del is the is_upload value that marks a record as already sent.
            bool del = true;

            try
            {
                // The status is checked again here, so a null record or one with any other status
                // does nothing.
                if (wi?.data_status == "data_weighted")
                {
                    // Records already flagged as uploaded are only marked done (1) and not sent
                    // again.
                    if (wi?.is_upload == del)
                    {
                        wiBll.UpdateZCStatus(wi.serial_number, 1);
                        TraceLog(wi.serial_number + " 已上传");
                        return;
                    }
                    
                    TraceLog($"开始上传数据 {wi?.serial_number}");

                    if (wi.tare_weight == null || wi.net_weight == null)
                    {
                        // Status 3 marks a failure that needs the data changed; it is only retried
                        // after the periodic reset.
                        wiBll.UpdateZCStatus(wi.serial_number, 3);
                        TraceLog($"皮重或净重为空 无法上传 {wi.SerializeObject(false, "无数据")} 已标记为 上传失败");
                        return;
                    }

                    // orderId is the key for the order lookup. Records without one are marked
                    // failed before any request is made.
                    string orderId = wi?.order_serial;

                    if (string.IsNullOrWhiteSpace(orderId))
                    {
                        TraceLog($"称重未绑定采购计划 无法上传 {wi.serial_number} 采购计划Id={orderId} {wi.SerializeObject(true)}");
                        wiBll.UpdateZCStatus(wi.serial_number, 3);
                        return;
                    }

                    // order may be null. The three order-derived fields are then null, but the
                    // upload still goes ahead.
                    var order = viewBll.GetOrderById(orderId);
                    TraceLog($"查找结果 {order?.SerializeObject(false, "无数据")}");
                    // Gross, tare and net weights are read through .Value. A missing
                    // deduction_weight is sent as 0.
                    var uobj = new WeighRecord
                    {
                        WeighInCode = wi.serial_number,
                        SYS_Create = wi.first_weighing_time,
                        TruckNum = wi.car_number,
                        GrossNum = wi.gross_weight.Value,
                        GrossDt = wi.gross_weight_time,
                        TareNum = wi.tare_weight.Value,
                        TareDt = wi.tare_weight_time,
                        Netweight = wi.net_weight.Value,
                        DeductNum = wi?.deduction_weight ?? 0,
                        Plannumber = order?.plan_number,
                        InventoryOID = order?.variety_oid,
                        PurchasePlanOID = order?.order_oid,
                    };

                    var jsonString = uobj.SerializeObject();

                    var url = ApiDomain + ApiUploadWeighInfo;

                    // The token travels as a request header named "token", not in the body.
                    var param = new Dictionary<string, string>
                    {
                        { "token", token.Code }
                    };

                    var r = HttpHelper.PostText(url, jsonString, headers: param);

                    if (string.IsNullOrWhiteSpace(r))
                    {
                        // An empty reply clears the token so the next batch fetches a new one.
                        token.Code = string.Empty;
                    }

                    var ret = r.DeserializeObject<ErpResponse>();

                    TraceLog($"数据上传 格式=POST=>{jsonString} REQUEST=>{r}");

                    // An unreadable reply gives status 2; a reply with a non-1 code gives status
                    // 3.
                    if (ret != null)
                    {
                        if (ret?.code == 1)
                        {
                            //标记上传成功
                            wiBll.UpdateZCStatus(wi.serial_number, 1);
                            // Setting the is_upload flag makes a later pass over this record take
                            // the early return above instead of sending it again.
                            wiBll.UpdateIsUploadFlag(wi.serial_number);
                            TraceLog($"数据 {wi.serial_number} 已上传");
                        }
                        else
                        {
                            wiBll.UpdateZCStatus(wi.serial_number, 3);
                            TraceLog($"数据 {wi.serial_number} 上传失败 {ret?.message}");
                        }
                    }
                    else
                    {
                        wiBll.UpdateZCStatus(wi.serial_number, 2);
                        TraceLog($"数据 {wi.serial_number} 上传失败 {ret?.message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // The whole record is logged with the error, and this path writes no status.
                ErrorLog($"上传数据异常=>{ex.Message} 数据=>{wi?.SerializeObject()}");
            }
        }

        public void ReWeigh(weight_informationEntity wi)
        {
            try
            {
                // The same double check as in UploadWeighInfo, so a direct call with a null record
                // or another status is a no-op.
                if (wi != null && wi.data_status == "data_weighting_remeasure")
                {
                    string orderId = wi?.order_serial;

                    if (string.IsNullOrWhiteSpace(orderId))
                    {
                        // Status 3 is written before the log line, so the record is marked even if
                        // logging fails.
                        wiBll.UpdateZCStatus(wi.serial_number, 3);
                        TraceLog($"称重未绑定采购计划 无法上传 {wi.serial_number} 采购计划Id={orderId} {wi.SerializeObject(true)}");
                        return;
                    }

                    var order = viewBll.GetOrderById(orderId);
                    TraceLog($"查找结果 {order?.SerializeObject(false, "无数据")}");

                    // Only the plan number is taken from the order. Nothing else from it is sent.
                    var planNumber = order?.plan_number;

                    // Query values are not encoded; a missing order leaves Plannumber empty.
                    var url = ApiDomain + ApiReWeigh+$"?WeighInCode={wi.serial_number}&Plannumber={planNumber}";

                    // The whole local record is sent as the body, unlike the WeighRecord used for
                    // finished weighings.
                    var jsonString = wi.SerializeObject();

                    // This uses the same header as UploadWeighInfo. Unlike that method, an empty
                    // reply here does not clear the token.
                    var param = new Dictionary<string, string>
                    {
                        { "token", token.Code }
                    };

                    var r = HttpHelper.PostText(url, jsonString, headers: param);

                    TraceLog($"复检开始上传数据 WeighInCode={wi.serial_number} planNumber={planNumber} Response={r}");

                    var ret = r.DeserializeObject<ErpResponse>();

                    // Same mapping as UploadWeighInfo: code 1 gives status 1, any other code gives
                    // 3, and no parsed reply gives 2. The is_upload flag is not set here.
                    if (ret != null)
                    {
                        if (ret?.code == 1)
                        {
                            wiBll.UpdateZCStatus(wi.serial_number, 1);
                            TraceLog($"复检数据 {wi.serial_number} 已上传");
                        }
                        else
                        {
                            wiBll.UpdateZCStatus(wi.serial_number, 3);
                            TraceLog($"复检数据 {wi.serial_number} 上传失败 {r}");
                        }
                    }
                    else
                    {
                        wiBll.UpdateZCStatus(wi.serial_number, 2);
                        TraceLog($"复检数据 {wi.serial_number} 上传失败 {r}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are written with TraceLog rather than ErrorLog, and only the
                // message is logged, not the record.
                TraceLog($"复检上传数据发生异常 {ex.Message}");
            }
        }

    }
}

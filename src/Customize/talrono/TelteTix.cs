/*
 * Sends weighing records to a remote weighbridge API as a CustomizerBase plug-in whose settings
 * come from Option-marked properties. ReUpload is the entry point. At most every five minutes it
 * first resets failed upload states, then fetches pending serial numbers and handles each one. For
 * each record it posts an add; when the add fails on a record whose data_status is not "-1", it
 * posts an update; when the status is "-1", it also posts a cancel. Each request body comes from
 * ToWbData or a CancelDto and is signed by Sign, and the reply's code decides the upload state
 * written back through the BLL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.talrono
{
    [CustomizeKey("B4C61DAB-74B0-4FD6-A980-3BBE3377FE18", "河南久鼎华水平台")]
    public partial class TelteTix : CustomizerBase
    {
        public static readonly object _lock = new Object();
        private static TelteTix _instance;
        private TelteTix() { }
        public static TelteTix Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from creating two
                // instances.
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
        /// When true, ToWbData sends the stored tare as inWeight and the stored gross as outWeight
        /// even after the timestamps caused a swap.
        /// </summary>
        [Option("HNTelteTixIoTTareFirstPattern")]
        public bool TareFirstPattern { get; set; } = false;

        /// <summary>
        /// When true, inTime and outTime are both set to the single weighing_time.
        /// </summary>
        [Option("HNTelteTixIoTOneTimePattern")]
        public bool OneTimePattern { get; set; } = false;

        [Option("HNTelteTixIoTAppId")]
        public string ApiAppId { get; set; }

        [Option("HNTelteTixIoTSecrect")]
        public string ApiSecrect { get; set; }

        [Option("HNTelteTixIoTDomain")]
        public string ApiDomain
        {
            get { return apidomain; }
            // Slashes are trimmed from both ends, so joining with the paths below, which start
            // with '/', gives exactly one slash. For example, ".../api/" plus "/wb/data" gives
            // ".../api/wb/data".
            set { apidomain = value?.Trim('/'); }
        }
        private string apidomain = "http://iot-platform.example/api";

        [Option("HNTelteTixIoTApiOrderAdd")]
        public string ApiOrderAdd => "/wb/data";

        [Option("HNTelteTixIoTApiUpdateWbData")]
        public string ApiOrderUpdate => "/wb/updateWbData";

        [Option("HNTelteTixIoTApiOrderCancel")]
        public string ApiOrderCancel => "/wb/certificate/cancel";

        private readonly weight_informationBLL BLL = weight_informationBLL.Instance;

        /// <summary>
        /// Holds the time of the last reset of failed states. It starts at DateTime.MinValue, so
        /// the first ReUpload always runs the reset.
        /// </summary>
        private DateTime timeOfClearZCErr;

        /// <summary>
        /// 补传磅单
        /// </summary>
        public override void ReUpload()
        {
            try
            {
                PatchZCErrState();

                IEnumerable<string> list = this.BLL.GetZcUploadSerialNumbers(100, false, true);
                if (list != null && list.Count() > 0)
                {
                    TraceLog($"待重传的数量：{list?.Count()}");
                    // Records are handled one at a time. ReUploadByWI catches its own exceptions,
                    // so one failing record does not stop the rest.
                    foreach (string no in list)
                    {
                        ReUploadByWI(no);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"{CustomizerName} 补传磅单失败，异常：{ex.Message}");
            }
        }
        private void ReUploadByWI(string no)
        {
            try
            {
                weight_informationEntity wi = this.BLL.GetModelByNo(no);
                // A "-1" record still goes through AddOrder first and is then cancelled. Any other
                // record is updated only when the add did not return true.
                bool isDelState = wi.data_status == "-1";
                bool added = AddOrder(wi);

                if (!isDelState && !added)
                {
                    UpdateOrder(wi);
                }

                if (isDelState)
                {
                    CancelOrder(no);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"{no} 补传失败，异常：{ex}");
            }
        }

        /// <summary>
        /// Returns true only when a reply parses with code 200, which also records state 1 and
        /// raises the upload count. A reply with another code records state 3, no parsed reply
        /// records state 2, and an exception is only logged, leaving the state unchanged.
        /// </summary>
        public bool AddOrder(weight_informationEntity wi)
        {
            string no = wi?.serial_number;
            string method = "添加磅单";
            bool rt = false;
            try
            {
                string url = this.ApiDomain + this.ApiOrderAdd;
                WbData requestBody = ToWbData(wi);

                Sign(requestBody);

                Response txt = JsonExt.DeserializeObject<Response>(PostJson(url, requestBody), false);

                if (txt != null)
                {
                    if (txt.code == 200)
                    {
                        rt = true;
                        TraceLog($"{no} {method}成功");
                        SetZcUploadState(no, (ThirdUploadState)1);
                        this.BLL.IncreaseUploadCount(no);
                    }
                    else
                    {
                        TraceLog($"{no} {method}失败，原因：{txt?.msg}");
                        SetZcUploadState(no, (ThirdUploadState)3);
                    }
                }
                else
                {
                    TraceLog($"{no} {method}失败：请求无响应");
                    SetZcUploadState(no, (ThirdUploadState)2);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"{no} {method}异常：{ex.Message}");
            }

            return rt;
        }

        /// <summary>
        /// 更新过磅数据
        /// </summary>
        /// <param name="wi"></param>
        public void UpdateOrder(weight_informationEntity wi)
        {
            // Follows the same reply handling and state values as AddOrder against the update
            // endpoint, but returns nothing and does not log the reply's msg on failure.
            string no = wi?.serial_number;
            string method = "修改磅单";

            try
            {
                string url = this.ApiDomain + this.ApiOrderUpdate;
                WbData requestBody = ToWbData(wi);

                Sign(requestBody);

                Response txt = JsonExt.DeserializeObject<Response>(PostJson(url, requestBody), false);

                if (txt != null)
                {
                    if (txt.code == 200)
                    {
                        TraceLog(no + " " + method + "成功");
                        SetZcUploadState(no, (ThirdUploadState)1);
                        this.BLL.IncreaseUploadCount(no);
                    }
                    else
                    {
                        TraceLog(no + " " + method + "失败");
                        SetZcUploadState(no, (ThirdUploadState)3);
                    }
                }
                else
                {
                    TraceLog(no + " " + method + "失败：请求无响应");
                    SetZcUploadState(no, (ThirdUploadState)2);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(no + " " + method + "异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="no"></param>
        private void CancelOrder(string no)
        {
            string method = "取消磅单";

            try
            {
                //创建请求
                string url = this.ApiDomain + this.ApiOrderCancel;
                // Carries only the serial number; Sign accepts it as a RequestBase and adds appId,
                // timestamp and sign.
                CancelDto requestBody = new CancelDto { orderNo = no };

                Sign(requestBody);

                Response txt = JsonExt.DeserializeObject<Response>(PostJson(url, requestBody), false);

                if (txt != null)
                {
                    if (txt.code == 200)
                    {
                        TraceLog($"{no} {method}成功");
                        SetZcUploadState(no, (ThirdUploadState)1);
                        this.BLL.IncreaseUploadCount(no);
                    }
                    else
                    {
                        TraceLog($"{no} {method}失败，原因：{txt?.msg}");
                        SetZcUploadState(no, (ThirdUploadState)3);
                    }
                }
                else
                {
                    TraceLog($"{no} {method}失败：请求无响应");
                    SetZcUploadState(no, (ThirdUploadState)2);
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"{method}异常：{ex}");
            }
        }

        public WbData ToWbData(weight_informationEntity wi)
        {
            if (wi == null) return null;

            WbData rt = new WbData
            {
                orderList = new List<Order>(),
            };

            Order order = null;
            try
            {
                // A missing tare or gross throws here. The catch below logs it, and the returned
                // WbData then has an empty orderList instead of being null.
                decimal tare = wi.tare_weight.Value;
                decimal gross = wi.gross_weight.Value;
                decimal net = wi.net_weight ?? 0;

                // A missing tare or gross time falls back to weighing_time.
                DateTime inTime = (wi.tare_weight_time ?? wi.weighing_time).ToDateTime();
                DateTime outTime = (wi.gross_weight_time ?? wi.weighing_time).ToDateTime();
                DateTime weighingTime = wi.weighing_time.ToDateTime();

                // When gross was weighed before tare, weights and times are swapped so "in"
                // describes the earlier weighing. For example, tare 15.2 at 10:30 with gross 48.7
                // at 09:10 gives inWeight 48.7 at 09:10 and outWeight 15.2 at 10:30.
                if (outTime < inTime) { decimal td = tare; tare = gross; gross = td; DateTime tt = inTime; inTime = outTime; outTime = tt; }

                // Reverts only the weight swap; the times keep their earlier-first order.
                if (TareFirstPattern)
                {
                    tare = wi.tare_weight.Value;
                    gross = wi.gross_weight.Value;
                }
                if (OneTimePattern)
                {
                    inTime = weighingTime;
                    outTime = weighingTime;
                }

                // Null text fields become empty strings, null price and money become 0, and weight
                // is net or 0 when missing. orderNo and truckVin are passed as they are.
                order = new Order
                {
                    customerName = wi.consignee ?? string.Empty,  //客户名称
                    inTime = inTime.ToString("yyyy-MM-dd HH:mm:ss"), //进厂时间
                    inWeight = tare,  //进厂磅重
                    orderNo = wi.serial_number,  //订单号
                    outTime = outTime.ToString("yyyy-MM-dd HH:mm:ss"), //出厂时间
                    outWeight = gross,  //出厂磅重
                    truckVin = wi.car_number,  //车牌号
                    unitPrice = wi.price ?? 0,  //单价
                    weight = net,  //重量
                    totalPrice = wi.money ?? 0,  //总价
                    customerContacts = wi.memo1 ?? string.Empty,   //客户联系人
                    customerPhone = wi.memo2 ?? string.Empty,   //客户电话
                    destination = wi.memo3 ?? string.Empty, //目的地
                };

                rt.orderList.Add(order);
            }
            catch (Exception ex)
            {
                LogHelper.Customize("构建订单数据出错：" + ex.Message + "，参数：" + JsonExt.SerializeObject(wi, false, "yyyy-MM-dd HH:mm:ss"));
            }

            return rt;
        }

        /// <summary>
        /// Sets appId and a Unix-millisecond timestamp, then takes the MD5 over UTF-8 of
        /// "appId=…&amp;timestamp=…&amp;key=&lt;secret&gt;". The body fields are not part of the
        /// signed text. It is called right before each post, so the timestamp reflects send time.
        /// </summary>
        private void Sign(RequestBase request)
        {
            if (request != null)
            {
                request.appId = this.ApiAppId;
                request.timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();

                string text = "appId=" + this.ApiAppId + "&timestamp=" + request.timestamp + "&key=" + this.ApiSecrect;

                request.sign = Weighing.Comm.Md5Helper.GetMD5String(text, Encoding.UTF8);
            }
        }

        /// <summary>
        /// 修复中储区服务状态
        /// </summary>
        private void PatchZCErrState()
        {
            // Runs at most once every 300 seconds because the stamp is renewed after each reset,
            // so ReUpload calls inside that window skip it.
            if ((DateTime.Now - timeOfClearZCErr).TotalSeconds > 300)
            {
                int c = this.BLL.ResetErrorZcUploadState();
                if (c > 0) TraceLog($"已初始化传输失败的数据 {c} 条");

                timeOfClearZCErr = DateTime.Now;
            }
        }
    }

    /// <summary>
    /// Holds the fields Sign fills on every outgoing request.
    /// </summary>
    public class RequestBase
    {
        public string appId { get; set; }

        public string sign { get; set; }

        public string timestamp { get; set; }
    }


    /// <summary>
    /// ToWbData puts at most one order in orderList.
    /// </summary>
    public class WbData : RequestBase
    {
        /// <summary>
        /// 订单数据
        /// </summary>
        public List<Order> orderList { get; set; }
    }

    /// <summary>
    /// All three request methods treat code 200 as success.
    /// </summary>
    public class Response
    {
        public int code { get; set; }

        public string msg { get; set; }
    }

    /// <summary>
    /// inWeight and outWeight hold the earlier and later weighing as ordered by ToWbData, which are
    /// not always tare and gross.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// 客户
        /// </summary>
        public string customerName { get; set; }
        /// <summary>
        /// 进厂时间
        /// </summary>
        public string inTime { get; set; }
        /// <summary>
        /// 进厂磅重
        /// </summary>
        public decimal? inWeight { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 出厂时间
        /// </summary>
        public string outTime { get; set; }
        /// <summary>
        /// 出厂磅重
        /// </summary>
        public decimal? outWeight { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string truckVin { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? unitPrice { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal? weight { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public decimal? totalPrice { get; set; }
        /// <summary>
        /// 客户联系人
        /// </summary>
        public string customerContacts { get; set; }
        /// <summary>
        /// 客户电话
        /// </summary>
        public string customerPhone { get; set; }
        /// <summary>
        /// 目的地
        /// </summary>
        public string destination { get; set; }
    }
}

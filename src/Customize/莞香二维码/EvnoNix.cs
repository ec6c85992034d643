/*
 * Runs a pay-by-QR-code step around each weighing: before weighing it requests a payment URL for a
 * new pound id and shows it as a QR code in its own window, then cancels the weighing until the
 * remote service reports a scan. Before the record is saved, it checks the net and tare weights
 * and posts the weights once per pound id, retrying after a failed post. It then cancels the save
 * unless the remote pay status is 1, at which point it copies the order id and plate into
 * OrderInfo. The pound id and push flags are static, so every instance shares them; Reset clears
 * them for the next vehicle.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Customize.行达码头;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;


namespace Customize.莞香二维码
{

    [CustomizeKey("11F926D3-6865-4FDD-AFEB-AD8975D5927E", "莞香二维码")]
    public class EvnoNix : CustomizerBase
    {
        public EvnoNix()
        {
            // The bridge name is null when no bridge is enabled, and that null is sent as
            // bridgeName in the weight push.
            bridgeName = WeighbridgeSettingBLL.Instance.FirstEnableBridge?.WeighbridgeName;
        }

        FrmEvnoNixQRCode frm = null; 
        /// <summary>
        /// Only this constructor sets frm and subscribes to the form's RefreshEvent; instances from
        /// the parameterless constructor, including Instance, keep frm null, so their CloseForm
        /// calls are skipped.
        /// </summary>
        public EvnoNix(FrmEvnoNixQRCode frmQRCode) 
        {
            frm = frmQRCode;
            frmQRCode.RefreshEvent += RefreshEventHandler;
        }


        private static EvnoNix _Instance = new EvnoNix();

        /// <summary>
        /// recentOrder, outOrder, currentPoundId and pushStatus are static, so they carry one
        /// weighing's state across every EvnoNix instance until Reset clears it.
        /// </summary>
        private static string recentOrder;
        private static string outOrder;
        public static string currentPoundId = null;
        public static bool pushStatus = true;

        private readonly string bridgeName;

        private string _OrderUrl;
        [Option("GXOrderUrl")]
        public string OrderUrl
        {
            get => _OrderUrl;
            set => _OrderUrl = value;
        }

        private string _PushWeightInfoUrl;
        [Option("GXPushWeightInfoUrl")]
        public string PushWeightInfoUrl
        {
            get => _PushWeightInfoUrl;
            set => _PushWeightInfoUrl = value;
        }

        private int _PayOrderTimeout;
        [Option("GXPayOrderTimeout")]
        public int PayOrderTimeout
        {
            get => _PayOrderTimeout;
            set => _PayOrderTimeout = value;
        }

        private string _PayUrl;
        [Option("GXPayUrl")]
        public string PayUrl
        {
            get => _PayUrl;
            set => _PayUrl = value;
        }


        public static EvnoNix Instance => _Instance;

        /// <summary>
        /// Cancels weighing unless the pay service reports the current pound id as scanned (isScan
        /// == 1).
        /// </summary>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {

            CustomizeResponse response = new CustomizeResponse();



            int timeout = PayOrderTimeout;


                // GetOrder returns a URL only when it has just created a new pound id; while one
                // is already set it returns null, so no new window opens.
                var order = GetOrder();
                if (!string.IsNullOrEmpty(order))
                {
                    // Comparing with the last URL keeps a repeated URL from opening a second QR
                    // window.
                    if (order != recentOrder)
                    {
                        recentOrder = order;
                        GetQRCode(order);
                         
                    }
                }

                // Status 0 selects isScan; a failed or empty reply yields -1 and falls into the
                // cancel branch.
                var payInfo = GetPayStatus(currentPoundId, 0);
                if(payInfo == 1)
                {
                    response.NotifyMessage = "请扫码";
                    response.VoiceMessage = "请扫码";
                    response.LEDMessage = "QingSaoMa";
                    return response;
                }
                else
                {
                    response.Cancel = true;
                    response.NotifyMessage = "未扫码称重,请扫码";
                    response.VoiceMessage = "未扫码称重请扫码";
                    response.LEDMessage = "meiyousaoma";
                    return response;
                }
        }

        /// <summary>
        /// Validates weights, pushes them once per pound id, then lets the save go ahead only when
        /// payStatus is 1.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            CustomizeResponse response = new CustomizeResponse();
           

            // A missing JingZhong key and a non-positive net weight are both rejected.
            if (!args.DataDic.ContainsKey("JingZhong") || BaseTypeExt.ToDouble(args.DataDic["JingZhong"]) <= 0) 
            {
                response.Cancel = true;
                response.NotifyMessage = "净重异常";
                response.VoiceMessage = "净重异常";
                response.LEDMessage = "jingzhongyichang";
                return response;
            }

            // CheckDic returns an empty string for a missing PiZhong, and only a negative
            // converted value cancels.
            if (BaseTypeExt.ToDouble(CheckDic(args.DataDic,"PiZhong")) < 0)
            {
                response.Cancel = true;
                response.NotifyMessage = "皮重异常";
                response.VoiceMessage = "皮重异常";
                response.LEDMessage = "pizhongyichang";
                return response;
            }

            // The push runs for a pound id not yet pushed, or again after the previous attempt
            // failed and left pushStatus false.
            if (outOrder != currentPoundId || pushStatus == false)
            {
                // outOrder is set before posting, so a failure is retried only through pushStatus
                // being false.
                outOrder = currentPoundId;

                var PushWeightInfoPost = PushWeightInfoUrl;


                Dictionary<string, object> dicToWX = new Dictionary<string, object>();
                dicToWX.Add("poundId", BaseTypeExt.ToInt32(currentPoundId));
                dicToWX.Add("carNumber", CheckDic(args.DataDic, "CheCi"));
                dicToWX.Add("Gross", CheckDic(args.DataDic, "MaoZhong"));
                dicToWX.Add("Tare", CheckDic(args.DataDic, "PiZhong"));
                dicToWX.Add("bridgeName", bridgeName);
                // The net weight is rounded half away from zero and then multiplied by 100, e.g.
                // 1234.5 becomes 1235 and is sent as "123500".
                var Amount = Math.Round(BaseTypeExt.ToDecimal(CheckDic(args.DataDic, "JingZhong")), MidpointRounding.AwayFromZero);
                dicToWX.Add("amount", BaseTypeExt.ToInt32(Amount * 100).ToString());

                // WithJson false makes the body form-urlencoded.
                var content = Post(PushWeightInfoPost, dicToWX, false);
                LogHelper.Customize("PushWeightInfo:" + PushWeightInfoPost + "；参数：" + Json.ToJson(dicToWX) + "；结果：" + content);
                // Post returns an empty string when it caught a WebException, so a network failure
                // cancels the save here.
                if (string.IsNullOrEmpty(content))
                {
                    pushStatus = false;
                    response.Cancel = true;
                    response.NotifyMessage = "上传榜单失败";
                    response.VoiceMessage = "上传榜单失败";
                    response.LEDMessage = "shangchuanbangdanshibai";
                    return response;
                }
                var obj = JsonExt.DeserializeObject<Response>(content);
                // Any code other than 0 counts as a rejected push.
                if(obj.code != 0)
                {
                    pushStatus = false;
                    response.Cancel = true;
                    response.NotifyMessage = "上传榜单失败" + obj.msg;
                    response.VoiceMessage = "上传榜单失败";
                    response.LEDMessage = "上传榜单失败";
                    return response;
                }
            }
            // Reached after a successful push now or earlier for this pound id, so later saves
            // skip the push.
            pushStatus = true;

            // Status 1 selects payStatus and also copies poundOrderId and carNumber into
            // OrderInfo.
            if (GetPayStatus(currentPoundId,1) == 1)
            {
                if(frm != null)
                {
                    frm.CloseForm();
                }

                response.Cancel = false;
                response.NotifyMessage = "支付成功";
                response.VoiceMessage = "支付成功";
                response.LEDMessage = "zhifuchenggong";
                return response;
            }
            else
            {
                response.Cancel = true;
                response.NotifyMessage = "支付异常";
                response.VoiceMessage = "支付异常";
                response.LEDMessage = "zhifuyichang";
                return response;
            }
        }

        /// <summary>
        /// Queries PayUrl with the pound id and returns -1 when no data comes back. Otherwise it
        /// returns isScan for status 0, or payStatus for any other status after storing the order
        /// id and plate in OrderInfo.
        /// </summary>
        public int GetPayStatus(string orderId,int status)
        {
            var url = PayUrl;
            int payStatus = -1;

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("poundId", orderId);
            var response = HttpHelper.Get(url, dic);
            var payInfo = JsonExt.DeserializeObject<PayResponse>(response)?.data;
            if (payInfo != null)
            {
                if(status == 0)
                {
                    payStatus = payInfo.isScan;
                }
                else
                {
                    payStatus = payInfo.payStatus;
                    OrderInfo["PoundOrderId"] = payInfo.poundOrderId;
                    OrderInfo["CheCi"] = payInfo.carNumber;
                }
            }
            LogHelper.Customize("GetPayStatus:" + PayUrl + "；结果：" + response);
            return payStatus;
        }

        /// <summary>
        /// WinForms needs an STA thread with its own message loop, which Application.Run provides
        /// here. IsBackground keeps this window from holding the process open, and the new form is
        /// not assigned to frm.
        /// </summary>
        private void GetQRCode(string url)
        {
            var thread = new System.Threading.Thread(() =>
            {
                FrmEvnoNixQRCode frmEvnoNixQRCode = new FrmEvnoNixQRCode(url);
                Application.Run(frmEvnoNixQRCode);
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns null without a request while a pound id is set; otherwise it creates the id,
        /// requests the order and returns its payUrl, or null when the reply has no data.
        /// </summary>
        public string GetOrder()
        {
            var data = new Order();
            var getOrderUrl = OrderUrl;

            string url = null;

            // Both the initial null and the string.Empty written by Reset count as "no pound id",
            // so either starts a new order.
            if (!string.IsNullOrEmpty(currentPoundId)) { return url; }
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // The pound id is the timestamp text with its first three characters dropped; the push
            // later converts it to an int.
            currentPoundId = Utils.GetTimestamp().ToString().Substring(3);
            dic.Add("poundId",currentPoundId);

            var order = HttpHelper.Get(getOrderUrl, dic);
            LogHelper.Customize("OrderInfo：" + Json.ToJson(dic) + "；结果：" + order);

            var orderInfo = JsonExt.DeserializeObject<OrderResponse>(order)?.data;
            if (orderInfo != null)
            {
                url = orderInfo.payUrl;
            }
            return url;

        }

        /// <summary>
        /// Clearing currentPoundId makes the next BeforeWeighing request a fresh order, and
        /// resetting pushStatus means the next save's push decision depends only on whether the
        /// pound id changed.
        /// </summary>
        public override void Reset()
        {
            currentPoundId = string.Empty;
            pushStatus = true;

            if(frm != null)
            {
                frm.CloseForm();
            }
            
            LogHelper.Customize("Reset：清空poundId,清空orderInfo");
            OrderInfo = new ConcurrentDictionary<string, object>();
        }

        #region 工具
        /// <summary>
        /// Returns the value's ToString for a present key and an empty string for a missing one.
        /// </summary>
        public string CheckDic(Dictionary<string, object> dic,string key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Forwards a new image URL to frm, which only the form-taking constructor sets.
        /// </summary>
        public void RefreshEventHandler(string url)
        {
            frm.RefreshPic(url);
        }


        public override Form SettingForm => new FormSetting();


        /// <summary>
        /// Sends dic as key=value pairs joined by '&amp;' and returns the response body, or an
        /// empty string after a WebException.
        /// </summary>
        public string Post(string url, Dictionary<string, object> dic, bool WithJson, int timeOutMin = 2,
            string contentType = "application/x-www-form-urlencoded")
        {
            string result = string.Empty;
            try
            {
                // The protocol and certificate callback are set on the process-wide
                // ServicePointManager, so they affect later HTTPS requests too; the callback
                // accepts only certificates with no policy errors.
                if (url?.ToLower().StartsWith("https") == true)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                }
                var httpRequest = (HttpWebRequest)WebRequest.Create(url);

                httpRequest.Method = "Post";
                httpRequest.Proxy = null;
                // The timeout is in milliseconds: the default timeOutMin of 2 gives 120000.
                httpRequest.Timeout = 60000 * timeOutMin;
                httpRequest.KeepAlive = false;
                httpRequest.ServicePoint.Expect100Continue = false;
                if (WithJson)
                {
                    httpRequest.ContentType = "application/json";
                }
                else
                {
                    httpRequest.ContentType = contentType;
                }

                var builder = new StringBuilder();
                var i = 0;
                foreach (KeyValuePair<string, object> kv in dic)
                {
                    if (i > 0)
                    {
                        builder.Append('&');
                    }
                    // Keys and values are written through their string form as they are; WithJson
                    // changes only the content type, not the body format.
                    builder.AppendFormat("{0}={1}", kv.Key, kv.Value);
                    i++;
                }
                var bytes = Encoding.UTF8.GetBytes(builder.ToString());
                httpRequest.ContentLength = bytes.Length;
                using (var streamRequest = httpRequest.GetRequestStream())
                {
                    streamRequest.Write(bytes, 0, bytes.Length);
                }
                using (var response = (HttpWebResponse)httpRequest.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        using (var sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }
            }

            catch (WebException we)
            {
                // Only WebException is caught; other exceptions reach the caller.
                LogHelper.Error("Post请求失败", we);
            }
            return result;
        }

        #endregion

    }
}

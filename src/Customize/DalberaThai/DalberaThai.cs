/*
 * Connects the weighing program to a remote HTTP service: it fetches an access code, queries
 * delivery lists and uploads saved weighing records. After each save, ProcessAfterSaving starts a
 * background task that waits for any pending option load and then calls UploadWeigh. UploadWeigh
 * turns a record into an upload model and hands it to UploadWeight, which writes the result back
 * through the weighing-information BLL as success, rejected or no answer. GetToken,
 * GetDeliveryList and UploadWeight all send their requests through PostJson. All requests share
 * one token object; EnsureToken refreshes it only before uploads, and delivery queries send
 * whatever code it currently holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.美的泰国;

namespace Customize.DalberaThai
{
    [CustomizeKey("DE174D25-F17B-49CC-B426-80B734DAD94D", "示例工厂")]
    public class DalberaThai : CustomizerBase
    {
        /// <summary>
        /// Single shared instance. The constructor is private, so every caller shares the token,
        /// the settings and the language table below.
        /// </summary>
        public static readonly DalberaThai Instance = new DalberaThai();

        private readonly MultiLanguage multiLanguage = MultiLanguage.Instance;
        private readonly weight_informationBLL weightInfoBll = weight_informationBLL.Instance;
        /// <summary>
        /// Holds the access code and its expiry. It is created once and reused by every request, so
        /// the background tasks started by ProcessAfterSaving and any other callers read and write
        /// the same object.
        /// </summary>
        private readonly DalberaToken token;
        private string apiDomain;
        private string apiSelectDelivery;
        private string apiUploadBill;
        private string apiToken;
        private string apiUser;
        private string apiPassword;
        private string storageId;
        private bool notAutoSaveUnknownCar;
        /// <summary>
        /// Extra caption pairs that ApplyCustomFields merges with its own field captions before
        /// updating the language table.
        /// </summary>
        private readonly Dictionary<string, string> customLanguage;

        private DalberaThai()
        {
            this.token = new DalberaToken();
            // This default is assigned to the field directly, so the slash trimming in the
            // ApiDomain setter does not apply to it.
            this.apiDomain = az.sf(333055545);
            this.apiSelectDelivery = az.sf(333055214);
            this.apiUploadBill = az.sf(333068396);
            this.apiToken = az.sf(333068364);
            this.apiUser = az.sf(333068328);
            this.apiPassword = az.sf(333068347);
            // The table is built with collection-initializer Add calls, so a repeated key would
            // throw and the singleton could not be created.
            this.customLanguage = new Dictionary<string, string>{{
                    az.sf(333068298), az.sf(333094298) }, { az.sf(333057775), az.sf(333068312) }, { az.sf(333068525), az.sf(333057985) }, { az.sf(333068542), az.sf(333068495) }, { az.sf(333068504), az.sf(333068461) }, { az.sf(333068476), az.sf(333068417) }, { az.sf(333068432), az.sf(333069158) }, { az.sf(333057708), az.sf(333057931) }, { az.sf(333069175), az.sf(333107030) }, { az.sf(333069126), az.sf(333069101) }, { az.sf(333069118), az.sf(333069057) }, { az.sf(333069084), az.sf(333074887) }};
            Weighing.SysOptions options = base.Options;
            // Writes the application version into the shared options each time the singleton is
            // constructed.
            Weighing.OptionsHelper.SaveOption(options, o => o.AppVersion, az.sf(333069288));
        }
        #region 参数配置项
        [Option("DalberaApiDomain")]
        public string ApiDomain
        {
            get
            {
                return apiDomain;
            }

            set
            {
                // Slashes are trimmed from both ends, and null stays null. For example,
                // 'host/api/' becomes 'host/api'. Because URLs are built by plain concatenation,
                // each endpoint path must supply its own leading slash.
                this.apiDomain = value?.Trim(new char[]{'/'});
            }
        }

        [Option("DalberaApiSelectDelivery")]
        public string ApiSelectDelivery
        {
            get
            {
                return apiSelectDelivery;
            }

            set
            {
                this.apiSelectDelivery = value;
            }
        }

        [Option("DalberaApiUploadBill")]
        public string ApiUploadBill
        {
            get
            {
                return apiUploadBill;
            }

            set
            {
                this.apiUploadBill = value;
            }
        }

        [Option("DalberaApiToken")]
        public string ApiToken
        {
            get
            {
                return apiToken;
            }

            set
            {
                this.apiToken = value;
            }
        }

        [Option("DalberaApiUser")]
        public string ApiUser
        {
            get
            {
                return apiUser;
            }

            set
            {
                this.apiUser = value;
            }
        }

        [Option("DalberaApiPassword")]
        public string ApiPassword
        {
            get
            {
                return apiPassword;
            }

            set
            {
                this.apiPassword = value;
            }
        }

        /// <summary>
        /// MES库存地点
        /// </summary>
        [Option("DalberaStorageId")]
        public string StorageId
        {
            get
            {
                return storageId;
            }

            set
            {
                this.storageId = value;
            }
        }

        [Option("NotAutoSaveUnknownCar")]
        public bool NotAutoSaveUnknownCar
        {
            get
            {
                return notAutoSaveUnknownCar;
            }

            set
            {
                this.notAutoSaveUnknownCar = value;
            }
        }
        #endregion
        /// <summary>
        /// Applies field captions and visibility, then reports success. An exception thrown by
        /// ApplyCustomFields propagates instead of returning false.
        /// </summary>
        public override bool InitUI()
        {
            this.ApplyCustomFields();
            return true;
        }

        public override Form SettingForm
        {
            get
            {
                // Each read returns a newly built settings form.
                return new FrmDalberaThaiOptions();
            }
        }

        public override IEnumerable<Button> MainButtons
        {
            get
            {
                // Each read builds a new list holding one new button with its own Click handler.
                // Reading the property twice therefore yields two separate buttons.
                List<Button> buttons = new List<Button>();
                Button button = new Button {
                    Text = multiLanguage.Trans(az.sf(333069309), az.sf(333069249))
                };
                button.Click += this.OnQueryDeliveryClick;
                buttons.Add(button);
                return buttons;
            }
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs on a thread-pool task, so saving is not delayed by network calls.
            // Any exception from the wait or the upload is logged together with the serial number.
            Task.Run( ()=>
            {
                try
                {
                    // If option loading is still in progress, the task blocks until it finishes,
                    // so the upload uses the loaded endpoint and credential settings.
                    if (base.OptionsManager.TryGetOpenOptionLoadTask(out var task))
                    {
                        base.TraceLog(az.sf(333109047));
                        task.Wait();
                    }
                    this.UploadWeigh(serialNumber);
                }
                catch (Exception ex)
                {
                    base.ErrorLog(ex.Message + az.sf(333109062) + serialNumber);
                }
            });
            // Returns null at once. The save never sees the upload outcome, which is recorded only
            // in the upload state and the logs.
            return null;
        }

        public override void ReUpload()
        {
            try
            {
                // A single try wraps the whole loop. An exception for one serial ends the pass,
                // and the remaining serials are not processed in this call.
                foreach (string serial in this.weightInfoBll.GetZcUploadSerialNumbers(100, true, false))
                {
                    this.UploadWeigh(serial);
                }
            }
            catch (Exception ex)
            {
                base.ErrorLog(ex.Message);
            }
        }

        private void ApplyCustomFields()
        {
            // This table uses Add as well, so a duplicate key would throw here.
            Dictionary<string, string> fields = new Dictionary<string, string>{{
                    az.sf(333109105), az.sf(333094354) }, { az.sf(333069215), az.sf(333068461) }, { az.sf(333109089), az.sf(333117509) }, { az.sf(333082281), az.sf(333055443) }, { az.sf(333109057), az.sf(333117556) }, { az.sf(333106204), az.sf(333057985) }, { az.sf(333109157), az.sf(333069158) }, { az.sf(333109168), az.sf(333057931) }, { az.sf(333068751), az.sf(333068909) }, { az.sf(333068762), az.sf(333068926) }, { az.sf(333068759), az.sf(333068877) }};
            // Union compares whole key-value pairs. An identical pair in both tables appears once,
            // while the same key with two different values yields two pairs.
            IEnumerable<KeyValuePair<string, string>> items = fields.Union(this.customLanguage);
            // Captions are pushed into the language table only while the default language is
            // active.
            if (this.multiLanguage.IsDefaultLang)
            {
                this.multiLanguage.UpdateCustLang(items);
                this.multiLanguage.Refresh();
            }
            // Only the keys of fields are passed to ShowFields; the extra language pairs affect
            // captions alone. Open screens are refreshed only when ShowFields returns a positive
            // count.
            if (FieldDefinitionBLL.Instance.ShowFields(fields.Keys) > 0)
            {
                //应用字段定义变更到所有界面
                base.IMain?.RefreshFieldBox();
            }
        }

        private void OnQueryDeliveryClick(object sender, EventArgs args)
        {
            try
            {
                // The dialog is modal. After it closes, a selected delivery is converted into a
                // name-value dictionary and written into the main screen's fields. Closing without
                // a selection changes nothing.
                FrmDeliveryQuery frm = new FrmDeliveryQuery(null, null);
                try
                {
                    frm.ShowDialog();
                    DeliveryModel delivery = frm.SelectedDelivery;
                    if (delivery != null)
                    {
                        Dictionary<string, object> values = delivery.ToDictionary();
                        base.IMain.SetFieldText(values, true);
                    }
                }
                finally
                {
                    // Disposal sits in finally, so the form is released even if copying the values
                    // throws. That exception then reaches the outer catch and is shown in a
                    // message box.
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fetches a new code only when the current one is blank or expired. The return value is
        /// whether the token is usable after that attempt.
        /// </summary>
        private bool EnsureToken()
        {
            if (!this.token.IsValid)
            {
                // On failure GetToken returns an empty string or null. Assigning it still restarts
                // the expiry when it differs from the old code, but IsValid stays false because
                // the code is blank.
                string code = this.GetToken();
                this.token.Code = code;
            }
            return this.token.IsValid;
        }

        public string GetToken()
        {
            Response response;
            string result = String.Empty;
            try
            {
                 // If the domain or the token path is blank, no request is made and an empty
                 // string is returned.
                 if (!string.IsNullOrWhiteSpace(this.ApiDomain) && !string.IsNullOrWhiteSpace(this.ApiToken))
                {
                    string responseText;
                    string url = this.ApiDomain + this.ApiToken;
                    DalberaUserModel user = new DalberaUserModel {
                        mlsUser = this.ApiUser, mlsPwd = this.ApiPassword
                    };
                    // The credentials go out as a JSON body, and no authorization header is added
                    // because the third PostJson argument is null.
                    string json = JsonExt.SerializeObject(user, false, az.sf(333105490));
                    string body = json;
                    responseText = this.PostJson(url, body, null);
                    if (string.IsNullOrWhiteSpace(responseText))
                    {
                        base.TraceLog(az.sf(333068894));
                    }
                    else
                    {
                        response = JsonExt.DeserializeObject<Response>(responseText);
                        // Only code 0 counts as success. Because Response.code defaults to -1, a
                        // body without a code field is treated as failure. The returned code is
                        // the string form of data, or null when data is absent.
                        if (response?.code == 0)
                        {
                            result = response.data?.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                base.ErrorLog(az.sf(333068851) + ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Returns a response that starts with an empty data.list. A non-empty list from the server
        /// replaces it unchanged. Otherwise msg explains why nothing came back: a null request, a
        /// blank reply, an empty list or an exception.
        /// </summary>
        public DeliveryListResponse GetDeliveryList(DeliveryQueryModel req)
        {
            DeliveryListResponse result = new DeliveryListResponse();
            string requestJson;
            string responseText;
            DeliveryListResponse response;
            List<DeliveryModel> emptyList = new List<DeliveryModel>();
            result.data.list = emptyList;
            try
            {
                if (req != null)
                {
                    if (!string.IsNullOrWhiteSpace(this.ApiDomain) && !string.IsNullOrWhiteSpace(this.ApiSelectDelivery))
                    {
                         string url = this.ApiDomain + this.ApiSelectDelivery;
                         requestJson = JsonExt.SerializeObject(req, false, az.sf(333105490));
                        // Uses the current token code without calling EnsureToken. An expired or
                        // never-fetched code is sent as is, and a blank code means PostJson adds
                        // no authorization header.
                        responseText = this.PostJson(url, requestJson, this.token.Code);
                        base.TraceLog(az.sf(333068824) + requestJson + az.sf(333071829) + responseText);

                        if (!string.IsNullOrWhiteSpace(responseText))
                        {
                            response = JsonExt.DeserializeObject<DeliveryListResponse>(responseText);

                            // A parsed reply whose list is missing or empty is discarded. The
                            // method then returns result, which keeps the empty list and receives
                            // a translated message.
                            if (response?.data?.list?.Count() > 0)
                            {
                                result = response;
                                return result;
                            }
                            result.msg = this.multiLanguage.Trans(az.sf(333069031), az.sf(333069045));
                        }
                        else
                        {
                            result.msg = this.multiLanguage.Trans(az.sf(333069018), az.sf(333068969));
                        }
                    }
                }
                else
                {
                    result.msg = az.sf(333068982);
                }
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
                 base.ErrorLog(result.msg);
            }
            return result;
        }

        /// <summary>
        /// Nothing is sent while ReuploadEnable is false; only a trace line is written.
        /// </summary>
        public void UploadWeigh(string sn)
        {
            if (!base.ReuploadEnable)
            {
                base.TraceLog(az.sf(333068959));
            }
            else
            {
                weight_informationEntity info = this.weightInfoBll.GetWeighInfoBySerial(sn);
                // Only records whose data_status equals the value compared here are uploaded.
                // Records with any other status keep their upload state unchanged.
                if (info.data_status == az.sf(333108463))
                {
                    if (!string.IsNullOrWhiteSpace(info?.order_serial))
                    {
                        DalberaWeight weight = info.ToDalberaWeight();
                        this.UploadWeight(weight);
                        return;
                    }
                    base.TraceLog(sn + az.sf(333069690));
                    // A record without order_serial is not sent and is marked NoAnswer under its
                    // serial.
                    this.weightInfoBll.SetZcUploadState(sn, (int)ThirdUploadState.NoAnswer);
                }
            }
        }

        /// <summary>
        /// The upload state is recorded under weight.fbillNumber: Success when the reply code is 0,
        /// Rejected for any other code, NoAnswer when the reply is blank. A null weight is ignored.
        /// </summary>
        private void UploadWeight(DalberaWeight weight)
        {
            if (weight != null)
            {
                try
                {
                    // The post goes ahead whatever EnsureToken returns. If the code is still
                    // blank, the request simply carries no authorization header.
                    this.EnsureToken();
                    string responseText;
                    string url = this.ApiDomain + this.ApiUploadBill;
                    string json = JsonExt.SerializeObject(weight, false, az.sf(333105490));
                    responseText = this.PostJson(url, json, this.token.Code);
                    base.TraceLog(az.sf(333069659) + json + az.sf(333069612) + responseText);
                    if (!string.IsNullOrWhiteSpace(responseText))
                    {
                        Response response = JsonExt.DeserializeObject<Response>(responseText);
                        if (response?.code == 0)
                        {
                            base.TraceLog(az.sf(333114913) + weight.fbillNumber + az.sf(333117773));
                            this.weightInfoBll.SetZcUploadState(weight.fbillNumber, (int)ThirdUploadState.Success);
                        }
                        else
                        {
                            // The log message prefers errMsg and falls back to msg when errMsg is
                            // null.
                            string message = az.sf(333069629) + weight.fbillNumber + az.sf(333069568) + (response.errMsg ?? response.msg);
                            this.weightInfoBll.SetZcUploadState(weight.fbillNumber, (int)ThirdUploadState.Rejected);
                            base.TraceLog(message);
                        }
                    }
                    else
                    {
                        // PostJson returns null after any network or HTTP error, so those failures
                        // also land here and are marked NoAnswer.
                        this.weightInfoBll.SetZcUploadState(weight.fbillNumber, (int)ThirdUploadState.NoAnswer);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown while serializing or parsing are only logged, and the
                    // record's upload state is left as it was.
                    base.ErrorLog(az.sf(333069599) + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the response body as a UTF-8 string, or null on any failure. Callers treat a
        /// null or blank result as no answer.
        /// </summary>
        private string PostJson(string url, string body, string authorization)
        {
            string result = null;
            try
            {
                #region 兼容https协议
                // This setting applies to the whole process and is set on every call, so later
                // ServicePointManager-based connections anywhere in the program also use TLS 1.2
                // only.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                #endregion

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = az.sf(333072162);
                request.ContentType = az.sf(333085037);
                byte[] data = Encoding.UTF8.GetBytes(body);
                // ContentLength is the UTF-8 byte count, not the character count. For example, a
                // 10-character body containing one three-byte character is 12 bytes long.
                request.ContentLength = data.Length;
                if (!string.IsNullOrWhiteSpace(authorization))
                {
                    // The header is added only when a non-blank code is given; the token request
                    // passes null here.
                    request.Headers.Add(az.sf(333095026), authorization);
                }

                using (System.IO.Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    // GetResponse throws WebException for error status codes. Such replies
                    // therefore reach the catch and produce null rather than their body.
                    System.IO.StreamReader reader = new System.IO.StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8);
                    try
                    {
                        result = reader.ReadToEnd();
                    }
                    finally
                    {
                        reader.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the target url, and null is returned.
                base.ErrorLog(az.sf(333069799) + url + az.sf(333109097) + ex.Message);
            }
            return result;
        }
    }
}

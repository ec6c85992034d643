/*
 * Uploads weighing records and vehicle plans to a logistics platform's HTTP API. Records arrive
 * two ways: ProcessAfterSaving starts a background upload for a just-saved serial number, and
 * OnTimer polls up to 100 pending weighing serial numbers and up to 100 plan keys per call. Both
 * upload paths first call CheckToken, which logs in through GetToken when the cached _apiToken has
 * lapsed. They then POST a JSON body carrying the token in the query string and the authorization
 * header. The reply decides whether the record or plan is marked Success, Rejected or NoAnswer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dordador.ModelAdapter;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;


namespace Customize.Cyrolio
{
    /// <summary>
    /// 接入广交物流（PC配置）
    /// </summary>
    [CustomizeKey("3812C70A-4D58-42B6-A57A-36026FE9F80B", "sollavan")]
    public class NorveZo : CustomizerBase
    {
        /// <summary>
        /// 开发者接口的密钥
        /// </summary>
        private string _apiPassword;

        /// <summary>
        /// 开发者接口的token码
        /// </summary>
        private Token _apiToken = new Token();

        /// <summary>
        /// Private so that the one shared object comes from Singleton&lt;NorveZo&gt;.Instance; the
        /// token cache and purge clock live on that object.
        /// </summary>
        private NorveZo()
        {
        }

        /// <summary>
        /// 上一次重置异常上传状态的时间
        /// </summary>
        private DateTime lastPurgeTime = DateTime.Now.AddHours(-1);

        private weight_informationBLL _weightbll => weight_informationBLL.Instance;
        private car_planBLL _carPlanDal => car_planBLL.Instance;

        public static NorveZo Instance => Singleton<NorveZo>.Instance;

        /// <summary>
        /// 是否上传物流车称重信息，默认：true
        /// </summary>
        [Option("NorveZo_IsUploadWeight")]
        public bool IsUploadWeight { get; set; } = true;

        /// <summary>
        /// 是否上传物流车计划，默认：true
        /// </summary>
        [Option("NorveZo_IsUploadCarPlan")]
        public bool IsUploadCarPlan { get; set; } = true;

        /// <summary>
        /// 开发者接口的域名
        /// </summary>
        [Option("NorveZo_ApiDomain")]
        public string ApiDomain { get; set; } = ("http://openapi.dev.logistics.example");

        /// <summary>
        /// 开发者接口的键
        /// </summary>
        [Option("NorveZo_ApiUser")]
        public string ApiUser { get; set; } = ("YOUR_API_KEY");

        /// <summary>
        /// 开发者接口的密钥
        /// </summary>
        [Option("NorveZo_ApiPassword")]
        public string ApiPassword
        {
            get => _apiPassword;
            set => _apiPassword = value;
        }

        /// <summary>
        /// Each path is appended to ApiDomain; the login path ends in '?' so GetToken can append
        /// the key and secret pair directly.
        /// </summary>
        public string ApiLogin => "/passport/login?";

        public string ApiUploadWeight => "/weight/create?";

        public string ApiAddCarPlan => "/plan/addWaybill?";

        public override Form SettingForm => new FrmCyroLio();

        /// <summary>
        /// Returns null at once and runs the upload on a thread-pool task, so saving a weighing
        /// never waits on the network; failures show only in the upload's own logging and state.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            Task.Run(() => UploadWeight(serialNumber));

            return null;
        }

        /// <summary>
        /// The purge runs before the query so any state it resets is already in place when the
        /// batch of up to 100 serial numbers is read.
        /// </summary>
        protected override void OnTimer()
        {
            // Returning here also skips the car-plan pass below, so plans upload only while
            // IsUploadWeight is true.
            if (!IsUploadWeight)
            {
                return;
            }
            PurgeOverdueZcStatus();
            
            var items = _weightbll.GetZcUploadSerialNumbers(100);
            // totalCount is null when the query returns null; null > 0 is false, so a null list is
            // skipped like an empty one.
            int? totalCount = items?.Count();
            if (totalCount > 0)
            {
                TraceLog($"本次有 {totalCount} 趟计量信息需要上传至物流车平台");

                foreach (var item in items)
                {
                    this.UploadWeight(item);
                }
            }

            if (IsUploadCarPlan)
            {
                var keyIds = _carPlanDal.GetKeyIdsForUpload(100);
                totalCount = keyIds?.Count();
                if (totalCount > 0)
                {
                    foreach (var item in keyIds)
                    {
                        UploadCarPlan(item);
                    }
                }
            }
        }

        /// <summary>
        /// Sends ApiUser and ApiPassword as query parameters and returns the reply's data field as
        /// text. A blank ApiDomain gives an empty string, and a null or unreadable reply gives
        /// null. CheckToken stores the result only when it is non-blank.
        /// </summary>
        public string GetToken()
        {
            string token = string.Empty;
            if (!string.IsNullOrWhiteSpace(ApiDomain))
            {
                var api = ApiDomain + ApiLogin;
                var body = "key=" + ApiUser + "&secret=" + ApiPassword;
                var respText = HttpHelper.Get(api + body);
                var resp = respText?.DeserializeObject<Response>();
                TraceLog("请求token：" + api + "&code=" + resp?.code + "&msg=" + resp?.msg);
                token = resp?.data?.ToString();
                if ((resp?.code != 0) && string.IsNullOrWhiteSpace(token))
                {
                    TraceLog("请求token错误：token为空");
                }
                else
                {
                    TraceLog("请求token成功");
                }
            }
            return token;
        }

        /// <summary>
        /// An unknown serial number is only logged; no upload state is written for it.
        /// </summary>
        public void UploadWeight(string sn)
        {
            var wi = _weightbll.GetModelByNo(sn);
            if (wi is null)
            {
                TraceLog("称重记录 " + sn + " 不存在。");
                return;
            }

            UploadWeight(wi);
        }

        /// <summary>
        /// When ApiDomain is blank or no valid token can be had, nothing is sent and the upload
        /// state stays as it was. Any exception from mapping, serializing or the HTTP call is
        /// caught and logged, which also leaves the state unchanged.
        /// </summary>
        public void UploadWeight(weight_informationEntity wi)
        {
            var sn = wi?.serial_number;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain))
                {
                    if (CheckToken())
                    {
                        var action = "?access-token=" + _apiToken.Code;
                        var api = ApiDomain + ApiUploadWeight + action;
                        var headers = new Dictionary<string, string>
                        {
                            ["authorization"] = _apiToken.Code
                        };
                        // The adapter maps the record to the platform's field names; the same body
                        // text goes to the trace log with the reply.
                        var body = DordadorModelAdapter.ToDordadorWeightDic(wi).SerializeObject();
                        var respText = HttpHelper.PostText(api, body, HttpContentType.app_json, headers);

                        TraceLog("上传称重记录：" + body + "，response=" + respText);
                        var resp = respText.DeserializeObject<Response>();

                        // Null reply text counts as NoAnswer, code 0 as Success, and any other
                        // code, including Response's -1 default, as Rejected.
                        if (resp != null)
                        {
                            if (resp.code == 0)
                            {
                                TraceLog(sn + " 上传称重记录成功");
                                SetZcUploadState(sn, ThirdUploadState.Success);
                            }
                            else
                            {
                                TraceLog(sn + " 上传称重记录异常");
                                SetZcUploadState(sn, ThirdUploadState.Rejected);
                            }
                        }
                        else
                        {
                            TraceLog(sn + " 上传称重记录错误：接口无响应");
                            SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                        }
                    }
                }
                else
                {
                    TraceLog("上传称重记录错误：ApiPassword 未配置");
                }
            }
            catch (Exception e)
            {
                ErrorLog(CustomizerName + "平台 上传称重记录 " + sn + " 错误：" + e.Message);
            }
        }

        public void UploadCarPlan(string keyId)
        {
            var plan = _carPlanDal.GetPlanByKeyId(keyId);
            if (plan is null)
            {
                TraceLog("计划记录 " + keyId + " 不存在。");
                return;
            }

            UploadCarPlan(plan);
        }

        /// <summary>
        /// Follows the same steps as UploadWeight: token check, headers and reply handling. It
        /// posts to ApiAddCarPlan instead and records the result through SetCarPlanUploadState,
        /// keyed by KeyId.
        /// </summary>
        public void UploadCarPlan(car_planEntity plan)
        {
            var planId = plan?.KeyId;
            try
            {
                if (!string.IsNullOrWhiteSpace(ApiDomain))
                {
                    if (CheckToken())
                    {
                        var action = "?access-token=" + _apiToken.Code;
                        var api = ApiDomain + ApiAddCarPlan + action;
                        var headers = new Dictionary<string, string>
                        {
                            ["authorization"] = _apiToken.Code
                        };
                        var body = DordadorModelAdapter.ToDordadorCarPlanDic(plan).SerializeObject();
                        var respText = HttpHelper.PostText(api, body, HttpContentType.app_json, headers);

                        TraceLog("上传计划：" + body + "，response=" + respText);
                        var resp = respText.DeserializeObject<Response>();

                        if (resp != null)
                        {
                            if (resp.code == 0)
                            {
                                TraceLog(planId + " 上传计划成功");
                                SetCarPlanUploadState(planId, ThirdUploadState.Success);
                            }
                            else
                            {
                                TraceLog(planId + " 上传计划异常");
                                SetCarPlanUploadState(planId, ThirdUploadState.Rejected);
                            }
                        }
                        else
                        {
                            TraceLog(planId + " 上传计划错误：接口无响应");
                            SetCarPlanUploadState(planId, ThirdUploadState.NoAnswer);
                        }
                    }
                }
                else
                {
                    TraceLog("上传称重记录错误：ApiPassword 未配置");
                }
            }
            catch (Exception e)
            {
                ErrorLog("上传计划 " + planId + " 异常：" + e.Message);
            }
        }

        /// <summary>
        /// Logs in again only when the cached token is blank or past its 30-minute expiry. A blank
        /// login result leaves the old token in place, so the method returns false and the caller
        /// skips this upload.
        /// </summary>
        private bool CheckToken()
        {
            if (!_apiToken.IsValid)
            {
                var token = GetToken();
                if (!string.IsNullOrWhiteSpace(token))
                {
                    _apiToken.Code = token;
                }
            }

            return _apiToken.IsValid;
        }

        /// <summary>
        /// Resets error upload states at most once per ten minutes. lastPurgeTime starts an hour
        /// back, so the first call after startup always purges; with calls at 0, 4, 8 and 12
        /// minutes after a purge, only the 12-minute call resets. The timestamp is set before the
        /// reset, so a failing reset is not retried for another ten minutes.
        /// </summary>
        private void PurgeOverdueZcStatus()
        {
            if ((DateTime.Now - lastPurgeTime).TotalMinutes > 10)
            {
                lastPurgeTime = DateTime.Now;

                _weightbll.ResetErrorZcUploadState();
            }
        }

        /// <summary>
        /// Casts the enum to its integer for storage; the callers ignore the returned count.
        /// </summary>
        private int SetCarPlanUploadState(string keyId, ThirdUploadState uploadState) => _carPlanDal.SetUploadStateByKeyId(keyId, (int)uploadState);
    }
}

/*
 * Sends weighing records and dispatch plans to a remote HTTP API as JSON, then stores each item's
 * upload outcome. One shared instance holds the Option-keyed settings and a cached login Token.
 * Every upload first calls TryGetToken, then posts with the token in both the query string and a
 * header, and maps the reply's Response code to a stored state. Uploads start in two ways: on a
 * background task right after a record is saved, or from OnTimer, which fetches pending keys and
 * also resets failed weighing uploads every so often.
 */
using Dordador.ModelAdapter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.sollavan
{
    [CustomizeKey("3812C70A-4D58-42B6-A57A-36026FE9F80B", "sollavan")]
    public class NorveZo : CustomizerBase
    {
        /// <summary>
        /// The constructor is private, so Instance is the only object, and the settings form and
        /// the upload paths share its options and token.
        /// </summary>
        private NorveZo() { }

        public static readonly NorveZo Instance = new NorveZo();

        /// <summary>
        /// Starts with no code, so IsValid is false and the first upload triggers a login.
        /// </summary>
        private Token _token = new Token();
        /// <summary>
        /// Set an hour in the past so that the very first OnTimer call already passes the 10-minute
        /// check in ResetExpiredTimerUploadState.
        /// </summary>
        private DateTime _lastResetZcTime = DateTime.Now.AddHours(-1);

        private weight_informationBLL WeightBll => weight_informationBLL.Instance;

        private car_planBLL CarPlanBll => car_planBLL.Instance;

        #region 配置属性

        /// <summary>
        /// 上传重车进厂重量
        /// </summary>
        [Option("NorveZo_IsUploadWeight")]
        public bool IsUploadWeight { get; set; } = true;

        /// <summary>
        /// 上传派车单
        /// </summary>
        [Option("NorveZo_IsUploadCarPlan")]
        public bool IsUploadCarPlan { get; set; } = true;

        /// <summary>
        /// 域名
        /// </summary>
        [Option("NorveZo_ApiDomain")]
        public string ApiDomain { get; set; } = @"http://203.0.113.106/LESAPI/";

        /// <summary>
        /// 用户名
        /// </summary>
        [Option("NorveZo_ApiUser")]
        public string ApiUser { get; set; } = @"api_user";

        /// <summary>
        /// 密码
        /// </summary>
        [Option("NorveZo_ApiPassword")]
        public string ApiPassword { get; set; }

        public string ApiLogin {
            get { return @"login/login?user_id="; }
        }

        public string ApiUploadWeight {
            get { return @"data/upload?eventCode=weigh_information_setdata&event_from=eapi实时重车进厂重量上传&cus_code="; }
        }

        public string ApiAddCarPlan {
            get { return @"data/upload?eventCode=car_plan_addorupdata&event_from=eapi&cus_code="; }
        }
        #endregion

        #region 重写方法

        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The upload runs on a thread-pool task so the HTTP call does not hold up the save.
            // Returning null gives the caller no response object.
            Task.Run(() => UploadWeight(serialNumber));
            return null;
        }

        protected override void OnTimer() {
            // Returning here skips the whole tick, so car plans are uploaded only when both
            // IsUploadWeight and IsUploadCarPlan are on.
            if (!IsUploadWeight) {
                return;
            }
            ResetExpiredTimerUploadState();

            var serialNumbers = this.WeightBll.GetZcUploadSerialNumbers(100, false, false);
            // count is an int?. A null list leaves it null, and null > 0 is false, so nothing is
            // logged or uploaded.
            var count = serialNumbers?.Count();
            if (count > 0) {
                this.TraceLog($"上传重车数量：{count}。");
                foreach (var wi in serialNumbers) {
                    // Records are uploaded one after another inside this call, each with its own
                    // HTTP round trip.
                    UploadWeight(wi);
                }
            }
            if (IsUploadCarPlan) {
                var planKeyIds = this.CarPlanBll.GetKeyIdsForUpload(100);
                count = planKeyIds?.Count();
                if (count > 0) {
                    foreach (var plan in planKeyIds) {
                        UploadCarPlan(plan);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取TOKEN
        /// </summary>
        public string GetToken() {
            // The result is the login reply's data field as text, or an empty string when
            // ApiDomain is blank.
            string code = string.Empty;
            if (!string.IsNullOrWhiteSpace(this.ApiDomain)) {
                var url = ApiDomain + ApiLogin;
                var para = "api_user=" + ApiUser + "&api_password=" + ApiPassword;
                // Exceptions from the request are not caught here. The upload methods and the
                // form's token button each catch them.
                var resp = HttpHelper.Get(url + para);
                var rt = resp.DeserializeObject<Response>();
                TraceLog("登录：" + url + "，响应：" + rt?.code + "，" + rt?.msg);
                code = rt?.data?.ToString();
                // Failure is logged only when the code is non-zero and data is blank. For example,
                // code 5 with data "abc" logs success and returns "abc", while a reply that does
                // not parse leaves rt null, so failure is logged and null is returned.
                if (rt?.code != 0 && string.IsNullOrWhiteSpace(code)) {
                    TraceLog("获取Token失败。");
                }
                else {
                    TraceLog("获取Token成功。");
                }
            }
            return code;
        }

        /// <summary>
        /// 上传重车数据
        /// </summary>
        public void UploadWeight(string sn) {
            var model = this.WeightBll.GetModelByNo(sn);
            if (model != null) {
                this.UploadWeight(model);
            } else {
                TraceLog("重车：" + sn + "不存在。");
            }
        }

        public void UploadWeight(weight_informationEntity wi)
        {
            var sn = wi?.serial_number;
            try {
                if (!string.IsNullOrWhiteSpace(this.ApiDomain)) {
                    // Without a valid token, nothing is sent and the record's state is not
                    // written.
                    if (TryGetToken()) {
                        string op = "?token=" + _token.Code;
                        string url = ApiDomain + ApiUploadWeight + op;
                        Dictionary<string, string> header = new Dictionary<string, string>();
                        header["token"] = _token.Code;
                        string json = wi.ToDordadorWeightDic().SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        string resp = HttpHelper.PostText(url, json, "application/json", header);
                        TraceLog("请求：" + json + "，响应：" + resp);
                        Response rt = resp.DeserializeObject<Response>();
                        // For weighing records, code 0 stores state 1, and both a non-zero code
                        // and an unparsed reply store state 2. Response.code defaults to -1, so a
                        // reply with no code counts as failure.
                        if ( rt != null ) { 
                            if (rt.code == 0) {
                                TraceLog(sn + "，上传成功。");
                                this.SetZcUploadState(sn, (ThirdUploadState)1);
                            }
                            else {
                                TraceLog(sn + "，上传失败Q101。");
                                this.SetZcUploadState(sn, (ThirdUploadState)2);
                            }
                        }
                        else {
                            TraceLog(sn + "，上传失败C102。");
                            this.SetZcUploadState(sn, (ThirdUploadState)2);
                        }
                    }
                } else {
                    TraceLog("域名不能为空。");
                }
            }
            catch (Exception ex) {
                ErrorLog(CustomizerName + "上传重车" + sn + "错误：" + ex.Message);
            }

        }

        /// <summary>
        /// 上传派车单
        /// </summary>
        public void UploadCarPlan(string keyId) {
            var plan = this.CarPlanBll.GetPlanByKeyId(keyId);
            if (plan != null) {
                this.UploadCarPlan(plan);
            } else {
                TraceLog("派车编号：" + keyId + "不存在。");
            }
        }

        public void UploadCarPlan(car_planEntity plan)
        {
            var keyId = plan?.KeyId;
            try {
                if (!string.IsNullOrWhiteSpace(this.ApiDomain)) {
                    if (TryGetToken()) {
                        string op = "?token=" + _token.Code;
                        string url = ApiDomain + ApiAddCarPlan + op;
                        Dictionary<string, string> header = new Dictionary<string, string>();
                        header["token"] = _token.Code;
                        string json = plan.ToDordadorCarPlanDic().SerializeObject(false, "yyyy-MM-dd HH:mm:ss");
                        string resp = HttpHelper.PostText(url, json, "application/json", header);
                        TraceLog("请求：" + json + "，响应：" + resp);
                        Response rt = resp.DeserializeObject<Response>();
                        // For car plans, code 0 stores 1, a non-zero code stores 3, and an
                        // unparsed reply stores 2, which keeps the two failures apart.
                        if ( rt != null ) { 
                            if (rt.code == 0) {
                                TraceLog(keyId + "，上传成功。");
                                this.SetUploadStateByKeyId(keyId, 1);
                            }
                            else {
                                TraceLog(keyId + "，上传失败Q101。");
                                this.SetUploadStateByKeyId(keyId, 3);
                            }
                        }
                        else {
                            TraceLog(keyId + "，上传失败C102。");
                            this.SetUploadStateByKeyId(keyId, 2);
                        }
                    }
                } else {
                    TraceLog("域名不能为空。");
                }
            } 
            catch (Exception ex) {
                ErrorLog("上传派车单" + keyId + "错误：" + ex.Message);
            }
        }

        #region 私有方法

        /// <summary>
        /// Logs in only when the cached token is blank or expired. A blank login result leaves the
        /// old code in place, so IsValid stays false and the caller skips the upload.
        /// </summary>
        private bool TryGetToken() {
            if (!_token.IsValid) {
                string code = GetToken();
                if (!string.IsNullOrWhiteSpace(code)) {
                    _token.Code = code;
                }
            }
            return _token.IsValid;
        }

        private void ResetExpiredTimerUploadState() {

            // Limits the reset of failed weighing uploads to at most once every 10 minutes. The
            // time is updated before the reset call, so a throwing reset still waits another 10
            // minutes.
            if ((DateTime.Now - _lastResetZcTime).TotalMinutes > 10) {
                this._lastResetZcTime = DateTime.Now;
                this.WeightBll.ResetErrorZcUploadState();
            }
        }
        /// <summary>
        /// 设置派车单的上传状态
        /// </summary>
        private int SetUploadStateByKeyId(string keyId, int state) {
            return this.CarPlanBll.SetUploadStateByKeyId(keyId, state);
        }

        #endregion
    }

    public class Token {
        private string _code;
        public string Code {
            get => _code;
            set {
                // A blank code expires the token at once, one second in the past. Any other code
                // lives for 1800 seconds, which is 30 minutes from now.
                if (string.IsNullOrWhiteSpace(value)) {
                    SetExpireTime(DateTime.Now.AddSeconds(-1));
                }
                else {
                    SetExpireTime(DateTime.Now.AddSeconds(1800));
                }
                _code = value;
            }
        }

        private DateTime _expireTime;
        public DateTime ExpireTime => _expireTime;
        private void SetExpireTime(DateTime time) {
            _expireTime = time;
        }
        /// <summary>
        /// The token is valid only while the code is non-blank and the current time is before the
        /// expiry.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(Code) && DateTime.Now < ExpireTime;
    }

    public class Response {
        public Response() {
        }
        /// <summary>
        /// Defaults to -1 so that a reply without a code field is treated as failure, since callers
        /// test for 0.
        /// </summary>
        private int _code = -1;
        public int code {
            get { return _code; }
            set { _code = value; }
        }
        private string _msg;
        public string msg {
            get { return _msg; }
            set { _msg = value; }
        }
        private object _data;
        public object data {
            get { return _data; }
            set { _data = value; }
        }
    }
}

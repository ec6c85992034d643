/*
 * Abstract base for calls to a remote weighing service, managing one login token per API version
 * and refreshing each on demand. Building an instance runs OptionsHelper.LoadOptions on it, which
 * fills the properties tagged with Option. TokenV1 and TokenV2 are stored statically, so all
 * instances share them, and the first read of each creates the object and requests a token.
 * CheckToken methods retry when a token is invalid, Reset methods clear the code, and
 * HandleResponseMessage requests a new token when a service message points to an authorization or
 * expiry problem.
 */
using System;
using System.Collections.Generic;
using Weighing.BLL;
using Weighing.Comm;
using NLog;
using Dapper;
using static Weighing.OptionsHelper;

namespace Weighing
{
    public abstract class SyraLixBase : PostBase, IOptions
    {
        /// <summary>
        /// Static, so every subclass instance shares the same two token objects.
        /// </summary>
        private static BLL.DordadorToken _tokenV1;
        private static BLL.DordadorToken _tokenV2;

        private Logger logger = LogManager.GetLogger("HikMsg");
        private Logger logTrace = LogManager.GetLogger("Trace");

        private readonly object syncHelper = new object();

        /// <summary>
        /// Relative path joined to the domain to form the V1 login URL.
        /// </summary>
        private string _apiLoginV1 = "api/sso/v1/user/login";

        /// <summary>
        /// 0 Get 1 PostParam 2 - PostJson
        /// </summary>
        private int _dordadorLoginParamType;

        private bool _isFixedToken;

        private string _fixedTokenString;

        /// <summary>
        /// The V2 path already ends with &amp; and carries the grant type and scope in its query,
        /// while the credentials travel in the request body.
        /// </summary>
        private string _apiLoginV2 = "auth/oauth/token?grant_type=password&scope=all&";

        /// <summary>
        /// The upload paths keep these defaults whenever the stored option is blank, because their
        /// setters ignore blank values.
        /// </summary>
        private string _apiUploadWeight = "/api/weighing/v3/joinWeight.do?";

        private string _apiUploadImage = "api/weighing/v1/uploadImg.do?";

        public SyraLixBase()
        {
            OptionsHelper.LoadOptions(this);
        }

        /// <summary>
        /// 首次调用 初始化对象并获取TOKEN 只维护全局唯一的一个KedaTokenV1
        /// </summary>
        public Weighing.BLL.DordadorToken TokenV1
        {
            get
            {
                // Double-checked creation assigns the object before GetTokenV1 runs. As a result,
                // GetTokenV1's own reads of TokenV1 see a non-null field and do not recurse, and
                // the lock is re-entrant for the same thread.
                if (_tokenV1 == null)
                {
                    lock (syncHelper)
                    {
                        if (_tokenV1 == null)
                        {
                            _tokenV1 = new BLL.DordadorToken();
                            GetTokenV1();
                        }
                    }
                }
                return _tokenV1;
            }
        }

        /// <summary>
        /// 首次调用 初始化对象并获取TOKEN 只维护全局唯一的一个KedaTokenV2
        /// </summary>
        public BLL.DordadorToken TokenV2
        {
            get
            {
                if (_tokenV2 == null)
                {
                    lock (syncHelper)
                    {
                        if (_tokenV2 == null)
                        {
                            // A failed first request still leaves a token object in place, so
                            // later reads return it without retrying; CheckTokenV2 is the path
                            // that retries.
                            _tokenV2 = new BLL.DordadorToken();
                            GetTokenV2();
                        }
                    }
                }
                return _tokenV2;
            }
        }


        public string DordadorDomain
        {
            get
            {
                return Options.DordadorURL;
            }
        }

        private string DordadorUserName
        {
            get
            {
                return Options.DordadorUserName;
            }
        }

        private string DordadorPassword
        {
            get
            {
                return Options.DordadorPassword;
            }
        }

        #region 可配置参数
        /// <summary>
        /// Converted to DordadorApiParamType, where Get and PostParam send the credentials in the
        /// query, PostJson sends them as a JSON body, and any other value posts them with
        /// isJsonType false.
        /// </summary>
        [Option("DordadorLoginParamType")]
        public int DordadorLoginParamType
        {
            get { return _dordadorLoginParamType; }
            set { _dordadorLoginParamType = value; }
        }

        public string ApiLoginV1
        {
            get { return _apiLoginV1; }
            set { _apiLoginV1 = value; }
        }

        /// <summary>
        /// When true, GetTokenV1 uses FixedTokenString as is and sends no request; TokenV2 does not
        /// read this flag.
        /// </summary>
        [Option("DordadorIsFixedToken")]
        public bool IsFixedToken
        {
            get { return _isFixedToken; }
            set { _isFixedToken = value; }
        }

        [Option("DordadorFixedTokenString")]
        public string FixedTokenString
        {
            get { return _fixedTokenString; }
            set { _fixedTokenString = value; }
        }

        public string ApiLoginV2
        {
            get { return _apiLoginV2; }
            set { _apiLoginV2 = value; }
        }

        [Option("DordadorApiUploadWeight")]
        public string ApiUploadWeight
        {
            get { return _apiUploadWeight; }
            set
            {
                // Blank values are dropped so the default path survives an empty option.
                if (string.IsNullOrWhiteSpace(value))
                    return;
                _apiUploadWeight = value;
            }
        }


        [Option("DordadorApiUploadImage")]
        public string ApiUploadImage
        {
            get { return _apiUploadImage; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                    return;
                _apiUploadImage = value;
            }
        }

        #endregion

        #region Api

        /// <summary>
        /// 检查TOKEN是否有效
        /// </summary>
        /// <returns></returns>
        public bool CheckTokenV1()
        {
            // Makes one refresh attempt at most and then reports IsValid as it stands, so false
            // means the retry did not produce a valid token either.
            if (!TokenV1.IsValid)
                GetTokenV1();
            return TokenV1.IsValid;
        }

        /// <summary>
        /// 检查TOKEN是否有效
        /// </summary>
        /// <returns></returns>
        public bool CheckTokenV2()
        {
            if (!TokenV2.IsValid)
                GetTokenV2();
            return TokenV2.IsValid;
        }

        /// <summary>
        /// 重置TOKENV1 下次会去重新请求
        /// </summary>
        public void ResetTokenV1()
        {
            // Only the code is cleared; the object and its FetchTime stay, and the next
            // CheckTokenV1 decides through IsValid whether to request again.
            TokenV1.Code = null;
        }

        /// <summary>
        /// 重置TOKENV2 下次会去重新请求
        /// </summary>
        public void ResetTokenV2()
        {
            TokenV2.Code = null;
        }

        /// <summary>
        /// 获取旧版本的 TOKEN
        /// </summary>
        protected void GetTokenV1()
        {
            try
            {
                if (IsFixedToken)//如果使用固定的token, 则直接赋值给TokenV1
                {
                    // FetchTime is set only on this fixed-token path, while the request paths
                    // below set only Code.
                    this.TokenV1.Code = this.FixedTokenString;
                    this.TokenV1.FetchTime = DateTime.Now;
                }
                else
                {
                    //将域名替换完整的请求地址
                    var url = string.Format("http://{0}/{1}", DordadorDomain.TrimEnd('/'), ApiLoginV1);

                    string result;
                    // This query string is used only by the Get and PostParam branches; the other
                    // branches send the same two names in the body instead.
                    var p = "?userName=" + DordadorUserName + "&pwd=" + this.DordadorPassword;
                    switch (BaseTypeExt.ToEnum<DordadorApiParamType>(this.DordadorLoginParamType))
                    {
                        case DordadorApiParamType.Get:
                            result = Comm.HttpHelper.HttpGet(url + p, null); break;
                        case DordadorApiParamType.PostParam:
                            // PostParam puts the credentials in the query and sends an empty
                            // dictionary as a JSON body.
                            result = this.Post(url + p, string.Empty, new Dictionary<string, object>(), isJsonType: true, auth: false);
                            break;
                        case DordadorApiParamType.PostJson:
                            Dictionary<string, object> param = new Dictionary<string, object>() { { "userName", DordadorUserName }, { "pwd", DordadorPassword } };
                            result = this.Post(url, string.Empty, param, isJsonType: true, auth: false);
                            break;
                        default:
                            param = new Dictionary<string, object>() { { "userName", DordadorUserName }, { "pwd", DordadorPassword } };
                            result = this.Post(url, string.Empty, param, isJsonType: false, auth: false);
                            break;
                    }

                    // An empty reply leaves the current token unchanged.
                    if (result.IsEmpty())
                    {
                        LogHelper.Debug("响应消息为EMPTY");
                        return;
                    }
                    var response = Json.ToObject<LoginResult>(result);
                    LogHelper.Debug("授权-url=" + url + ",Response=" + Json.ToJson(response));
                    if (response.code == 0)
                    {
                        // data may be a JSON object holding a token field or a bare token string.
                        // Either form is rejected when it contains the text "empty", leaving the
                        // previous code, and both checks are case-sensitive.
                        var data = response.data?.ToString();
                        if (data != null && data.Contains("token"))
                        {
                            var tokenModel = Json.ToObject<tokenModel>(data);
                            if (tokenModel != null && !tokenModel.token.Contains("empty"))
                                TokenV1.Code = tokenModel.token;
                        }
                        else if (data != null && !data.Contains("empty"))
                        {
                            TokenV1.Code = data;
                        }
                    }
                    else
                    {
                        // A non-zero code only logs the message and keeps the previous token.
                        logTrace.Trace(response.msg);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a JSON parse failure, is logged and swallowed, so
                // callers learn of a failure only through IsValid.
                logTrace.Trace("授权错误:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取新版本的 TOKEN
        /// </summary>
        protected void GetTokenV2()
        {
            try
            {
                //将域名替换完整的请求地址
                var url = string.Format("http://{0}/{1}", Options.DordadorURL.TrimEnd('/'), ApiLoginV2);
                //上传的参数存储字符
                var pars = new Dictionary<string, object>();

                // Unlike V1, this ignores IsFixedToken and DordadorLoginParamType and always sends
                // the two credentials through HttpHelper.Post with fixed flags.
                pars.Add("userName", Options.DordadorUserName);
                pars.Add("pwd", Options.DordadorPassword);

                var result = Comm.HttpHelper.Post(url, string.Empty, pars,true, false);
                if (result.IsEmpty())
                {
                    LogHelper.Debug("响应消息为EMPTY");
                    return;
                }
                var response = result.ToObject<ReturnMsg>();
                // Both 0 and 200 count as success, and the token is taken from data or, when data
                // is empty, from result.token.
                if (response.code == 0 || response.code == 200)
                {
                    var token = response.data;
                    if (string.IsNullOrEmpty(token))
                        token = response.result.token;
                    this.TokenV2.Code = token;
                }
                else
                {
                    // On failure the previous code is kept.
                    LogHelper.Error(response.msg);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("获取Keda授权失败", e);
            }
        }

        /// <summary>
        /// Refreshes the V1 or V2 token only when a service message clearly reports an
        /// authorization problem, so callers can pass every reply message here.
        /// </summary>
        protected void HandleResponseMessage(string msg, bool isV2)
        {
            // The message is lower-cased first so Token or TOKEN also match, and any message
            // without "token" in it is ignored. This means a message mentioning only 授权 triggers
            // no refresh.
            msg = msg?.ToLower();
            //处理非授权相关的错误信息,跳过
            if (string.IsNullOrWhiteSpace(msg) || !msg.Contains("token"))
                return;
            // For example, "Token过期" becomes "token过期" and triggers a refresh, while "invalid
            // token" contains token but neither phrase, so nothing happens.
            if (msg.Contains("授权")        //中文信息
                || msg.Contains("token过期"))//中文信息
            {
                //根据版本ID决定调用不同的方法
                if (isV2)
                {
                    GetTokenV2();
                }
                else
                {
                    GetTokenV1();
                }
            }
        }

        #endregion
    }
}

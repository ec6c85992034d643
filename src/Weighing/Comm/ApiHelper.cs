/*
 * Runs a small HTTP service that maps request paths to methods on classes found by reflection and
 * returns their results as text. The singleton constructor reads the route case setting from the
 * ini file and sets the HslCommunication authorization. Start then reads the port and a
 * comma-separated assembly list, scans every type in each assembly, and registers the types that
 * carry WebApiAttribute. It then starts the HttpServer with HandleAddWebApiRequest as its handler.
 * Each request looks up its path in _ApiMethodDic and invokes the matching method with a JSON
 * string. If no route matches, it falls back to FileService.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using HslCommunication;
using HslCommunication.Enthernet;

namespace Weighing.Comm
{
    /// <summary>
    /// WebApi帮助类
    /// </summary>
    public partial class ApiHelper
    {
        #region 属性
        /// <summary>
        /// 获取单例对象
        /// </summary>
        public static readonly ApiHelper Instance = new ApiHelper();
        /// <summary>
        /// Static and replaced by a new HttpServer on every StartWebApi call, so Restart builds a
        /// fresh server; Port reads 0 until the first start.
        /// </summary>
        private static HttpServer http = null;        //webapi服务
        /// <summary>
        /// Written only by the constructor, before the route dictionary is chosen.
        /// </summary>
        private bool _IgnoreCase = false;           //路由是否忽略大小写
        /// <summary>
        /// Assemblies keyed by their configured DLL name; for a repeated name, only the first one
        /// stored is kept.
        /// </summary>
        private static Dictionary<string, Assembly> assemblys = new Dictionary<string, Assembly>();
        /// <summary>
        /// Every scanned type by simple name, attributed or not; a later type with the same name
        /// overwrites the earlier one.
        /// </summary>
        private static Dictionary<string, TypeInfo> apiTypes = new Dictionary<string, TypeInfo>();
        /// <summary>
        /// Route path (query string removed) to ApiInfo, read by HandleAddWebApiRequest; the
        /// constructor may replace it with a case-insensitive instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, ApiInfo> _ApiMethodDic = new ConcurrentDictionary<string, ApiInfo>();

        /// <summary>
        /// 获取端口号
        /// </summary>
        public int Port { get { return (http?.Port ?? 0); } }

        /// <summary>
        /// 路由是否忽略大小写
        /// </summary>
        public bool IgnoreCase { get { return this._IgnoreCase; } }

        /// <summary>
        /// 设置路由是否忽略大小写
        /// </summary>
        /// <param name="ignoreCase"></param>
        private void SetIgnoreCase(bool ignoreCase)
        {
            this._IgnoreCase = ignoreCase;
        }

        /// <summary>
        /// 文件服务
        /// </summary>
        public IFileApi FileService { get; set; } = null;
        #endregion

        #region 初始化
        /// <summary>
        /// Private constructor behind Instance; every exception is logged rather than thrown, so
        /// the singleton is always created.
        /// </summary>
        private ApiHelper()
        {
            try
            {
                IniFile ini = new IniFile(Config.configfile);
                // A missing key yields false, keeping exact-case routes.
                SetIgnoreCase(ini.Read<bool>(Config.SectionSetup, Config.KeyWebApiIgnoreCase, false));
                if (this.IgnoreCase)
                {
                    // Replacing the dictionary is only sound here, while it is still empty; with
                    // OrdinalIgnoreCase, "/Api/Weight" and "/api/weight" hit the same entry.
                    _ApiMethodDic = new ConcurrentDictionary<string, ApiInfo>(StringComparer.OrdinalIgnoreCase);
                }

                // A failed authorization is only traced; startup carries on.
                if (!HslCommunication.Authorization.SetAuthorizationCode("YOUR-HSL-AUTHORIZATION-CODE"))
                {
                    LogHelper.Trace("初始化HslCommunication授权错误");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Trace("初始化卡口识别设备控件异常: " + ex.Message);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 启动服务
        /// </summary>
        public void Start()
        {
            // Errors are logged, never thrown to the caller.
            try
            {
                StartWebApi();
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.Format("WebApi服务启动异常：{0}", ex));
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Stop()
        {
            http.Close();
        }

        /// <summary>
        /// 重启服务
        /// </summary>
        public void Restart()
        {
            // Start rescans the configured assemblies and re-registers their types on the new
            // server.
            LogHelper.Trace("重启Web服务");
            Stop();         //关闭
            Start();
        }

        /// <summary>
        /// 注册WebApi
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool RegisterApi(Type type)
        {
            bool bRet = false;

            if (type != null)
            {
                try
                {
                    // The nonPublic flag lets types with a private parameterless constructor be
                    // instantiated; any failure is logged and that type is skipped.
                    var ctrObj = Activator.CreateInstance(type, true);
                    RegisterApi(ctrObj);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("[ApiHelper.RegisterApi] 注册接口异常，类:" + type?.Name + "，" + ex.Message);
                }
            }

            return bRet;
        }

        /// <summary>
        /// 加载Webapi
        /// </summary>
        /// <returns></returns>
        private void StartWebApi()
        {
            try
            {
                //获取服务端口号 WebApiPort
                IniFile ini = new IniFile(Config.configfile);
                // Defaults to 7002 when the key is absent; a configured value of 0 or less keeps
                // the server from starting.
                int iWebApiPort = ini.Read<int>(Config.SectionSetup, Config.KeyWebApiPort, 7002);
                // Names are split on commas as written and resolved against the base directory; an
                // empty item such as the middle of "A.dll,,B.dll" resolves to the entry assembly.
                string webApiDll = ini.Read(Config.SectionSetup, Config.KeyWebApiDat, string.Empty);
                // The server exists before any route is registered, but it gets its handler and
                // starts listening only after the port check.
                http = new HttpServer();

                if (!string.IsNullOrEmpty(webApiDll))
                {
                    var dlls = webApiDll.Split(',');
                    //通过配置文件加载webapi
                    foreach (var dllName in dlls)
                    {
                        var assembly = GetAssembly(dllName);
                        var types = assembly.DefinedTypes.ToList();
                        //加载API
                        foreach (var tType in types)
                        {
                            // Recorded before the attribute test, so apiTypes also holds types
                            // that are never registered.
                            apiTypes[tType.Name] = tType;
                            var wa = tType.GetCustomAttribute(typeof(WebApiAttribute));

                            if (wa != null)
                            {
                                this.RegisterApi(tType);
                            }
                        }
                    }
                }
                else
                {
                    LogHelper.Trace("未配置WebApi程序集");
                }

                //启动服务
                if (iWebApiPort > 0)
                {
                    // If another program already holds the TCP port, the error is logged and the
                    // server is left unstarted.
                    if (!NetHelper.Instance.PortIsUse(iWebApiPort, PortTypeEnum.TCP))
                    {
                        // The handler must be assigned before Start so the first request is
                        // routed.
                        http.HandleRequestFunc = HandleAddWebApiRequest;
                        http.Start(iWebApiPort);
                        LogHelper.Trace("启动Web服务成功");
                    }
                    else
                    {
                        LogHelper.Error(string.Format("端口{0}已经被其他程序占用", iWebApiPort));
                    }
                }
                else
                {
                    LogHelper.Error("启动Web服务失败，未配置服务端口");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("启动WebApi服务失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取程序集
        /// </summary>
        /// <param name="dllName"></param>
        /// <returns></returns>
        private static Assembly GetAssembly(string dllName)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            Assembly assembly;

            // A blank name falls back to the entry assembly; otherwise the file is loaded from the
            // absolute base directory.
            if (!string.IsNullOrWhiteSpace(dllName))
            {
                path = $"{path}/{dllName}";
                assembly = Assembly.LoadFile(path);
            }
            else
            {
                assembly = Assembly.GetEntryAssembly();
            }
            if (!assemblys.ContainsKey(dllName))
            {
                assemblys[dllName] = assembly;
            }

            return assembly;
        }

        #region Web服务
        /// <summary>
        /// 获取响应数据
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private string HandleAddWebApiRequest(HttpListenerRequest request, HttpListenerResponse response, string content)
        {
            // Returned unchanged when no route matches, FileService declines, or the method
            // returns null.
            string result = "{code:404}";
            try
            {
                LogHelper.Debug($"api-req:{request.HttpMethod},{content}");
                // Every response allows any origin, including errors.
                response.Headers["Access-Control-Allow-Origin"] = "*";

                var url = request.RawUrl;
                var api = url;
                if (url.Contains("?"))
                {
                    var index = url.IndexOf('?');
                    // For example, "/api/weight?id=3" becomes the route key "/api/weight".
                    api = url.Substring(0, index);
                }

                var httpMethod = request.HttpMethod?.ToUpper();
                if (httpMethod == HttpMethod.Get.ToUpperString())   //Get请求
                {
                    var queries = HttpUtility.ParseQueryString(request.Url.Query);
                    // For GET requests, the query pairs replace the body, as a dictionary of keys
                    // to values passed through SerializeObject; other methods pass the raw body
                    // on.
                    content = queries.AllKeys.ToDictionary(k => k, k => queries[k]).SerializeObject();
                }
                if (_ApiMethodDic.TryGetValue(api, out var apiInfo))
                {
                    var apiMethod = apiInfo.HttpMethod?.ToUpper();

                    // An ApiInfo with a blank HttpMethod accepts any verb; otherwise a mismatch
                    // returns text such as "POST Not Allowed" without invoking.
                    if (!string.IsNullOrWhiteSpace(apiMethod) && apiMethod != httpMethod)
                    {
                        result = httpMethod + " Not Allowed";
                    }
                    else
                    {
                        // The target is called with exactly one string argument; a method with a
                        // different signature throws, which is caught and logged, and the 404 text
                        // is returned.
                        object rtnObj = apiInfo.Method.Invoke(apiInfo.Instance, new object[] { content });

                        if (rtnObj != null)
                        {
                            // Primitives and strings come back through ToString (true becomes
                            // "True"); any other object is serialized.
                            if (rtnObj.GetType().IsPrimitive || rtnObj is string)
                            {
                                result = rtnObj.ToString();
                            }
                            else
                            {
                                result = rtnObj.SerializeObject();
                            }
                        }
                    }
                }
                else if (FileService?.HandleRequest(url, response) ?? false)
                {
                    // FileService receives the full URL, query included; when it reports handling
                    // the request, the result is set to null.
                    result = null;
                }
            }
            catch (Exception ex)
            {
                // The result keeps whatever value it had when the exception occurred.
                LogHelper.Error("[ApiHelper.HandleAddWebApiRequest] 处理WebApi请求异常：" + ex.Message);
            }
            LogHelper.Debug($"api-rep:{request.HttpMethod},{content}==>{result}");

            return result;
        }
        #endregion

        #endregion
    }
}

using System;
using System.Linq;
using System.Reflection;

namespace Weighing.Comm
{
    /// <summary>
    /// HTTP request methods of the local Web API.
    /// </summary>
    public enum HttpMethod
    {
        Get,
        Post
    }

    public static class HttpMethodExt
    {
        public static string ToUpperString(this HttpMethod method)
        {
            return method.ToString().ToUpper();
        }
    }

    public partial class ApiHelper
    {
        /// <summary>
        /// 注册WebApi: every [TextApi] method of a [WebApi] object is served at "/{Url}/{Name}".
        /// </summary>
        public bool RegisterApi(object ctrObj)
        {
            var type = ctrObj?.GetType();
            var wa = type?.GetCustomAttribute<WebApiAttribute>();
            if (wa == null)
            {
                return false;
            }

            foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var ta = method.GetCustomAttribute<TextApiAttribute>();
                if (ta == null)
                {
                    continue;
                }

                var api = "/" + wa.Url.Trim('/') + "/" + ta.Name.Trim('/');
                _ApiMethodDic[api] = new ApiInfo
                {
                    HttpMethod = ta.Method,
                    Instance = method.IsStatic ? null : ctrObj,
                    Method = method,
                    ParameterInfos = method.GetParameters().ToList()
                };
                LogHelper.Trace("注册接口: " + api);
            }

            return true;
        }
    }
}

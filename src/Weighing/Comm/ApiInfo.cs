/*
 * Groups an HTTP request method name with a target object, a reflected MethodInfo and a list of
 * ParameterInfo entries. All four are plain settable properties with no validation, so nothing
 * ties Method to Instance or checks the list against Method.GetParameters().
 */
using System.Collections.Generic;
using System.Reflection;

namespace Weighing.Comm
{
    public class ApiInfo
    {
        private string _HttpMethod;
        /// <summary>
        /// Http 请求方式
        /// </summary>
        public string HttpMethod
        {
            get => _HttpMethod;
            set => _HttpMethod = value;
        }

        private object _Instance;
        /// <summary>
        /// 类实例
        /// </summary>
        public object Instance
        {
            get => _Instance;
            set => _Instance = value;
        }

        private MethodInfo _Method;
        /// <summary>
        /// 方法
        /// </summary>
        public MethodInfo Method
        {
            get => _Method;
            set => _Method = value;
        }

        private List<ParameterInfo> _ParameterInfos;
        /// <summary>
        /// 入参
        /// </summary>
        public List<ParameterInfo> ParameterInfos
        {
            get => _ParameterInfos;
            set => _ParameterInfos = value;
        }

        public ApiInfo()
        {
            // Starts with an empty list so callers can Add without a null check, though the public
            // setter can still assign null.
            ParameterInfos = new List<ParameterInfo>();
        }
    }
}

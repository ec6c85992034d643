using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SydaDor.Common
{
    /// <summary>
    /// 反射调用 (LicenseManage routes its work through KdAopIntercept: the named instance method of the target runs
    /// by reflection). A method that routes a call to itself gets null back, as no other body of that name exists.
    /// </summary>
    public class ReflectiveInvoker
    {
        private static readonly ReflectiveInvoker _instance = new ReflectiveInvoker();
        [ThreadStatic] private static HashSet<string> _running;

        public static ReflectiveInvoker Instance()
        {
            return _instance;
        }

        public object KdAopIntercept(object target, string methodName, object[] args)
        {
            if (target == null) return null;
            Type type = target.GetType();
            string key = type.FullName + "." + methodName;
            if (_running == null) _running = new HashSet<string>();
            if (!_running.Add(key)) return null;
            try
            {
                int count = args?.Length ?? 0;
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == count);
                if (method == null) return null;
                try
                {
                    return method.Invoke(target, args);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
            }
            finally
            {
                _running.Remove(key);
            }
        }
    }
}

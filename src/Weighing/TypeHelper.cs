/*
 * Gets an instance of T through a public static member named memberName, "Instance" by default,
 * trying a property, then a field, then a parameterless method. If none yields a T, it creates a
 * new T with its public parameterless constructor. Each later step runs only while the result is
 * still null or not a T. Any exception is logged and null is returned.
 */
using System;
using System.Reflection;

namespace Weighing
{
    public class TypeHelper
    {
        public TypeHelper() { }

        public static T GetInstance<T>(string memberName = "Instance") where T : class
        {
            T t = default(T);
            try
            {
                var type = typeof(T);
                var pro = type.GetProperty(memberName, BindingFlags.Static | BindingFlags.Public);
                t = pro?.GetGetMethod().Invoke(null, null) as T;
                if (t == null)
                {
                    var fild = type.GetField(memberName, BindingFlags.Static | BindingFlags.Public);
                    t = fild?.GetValue(null) as T;
                }

                if (t == null)
                {
                    // Overloads with this name make GetMethod throw, and a method that takes
                    // parameters makes Invoke throw. Either way the search ends without trying the
                    // constructor.
                    var mehtod = type.GetMethod(memberName, BindingFlags.Static | BindingFlags.Public);
                    t = mehtod?.Invoke(null, null) as T;
                }
                if (t == null)
                {
                    t = System.Activator.CreateInstance(type) as T;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(typeof(T).Name + "获取实例化失败：" + ex.Message);
            }
            return t;
        }
    }
}

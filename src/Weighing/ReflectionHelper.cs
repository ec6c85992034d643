/*
 * Reflection utilities. GetInstance creates a T by choosing a constructor that fits the arguments,
 * or else takes a public static property, method or field of type T. The event helpers read or
 * clear handlers through backing fields found by GetFieldInfo, which walks up the base types. The
 * V2 variants handle components that keep handlers in an Events EventHandlerList. CopyProperties
 * copies property values by name, converting simple values when the two types are unrelated.
 * GetInstance writes its exceptions to the console and returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Weighing
{


    /// <summary>
    /// 反射工具类
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// 根据类型TYPE实例化此类型对象，注：必须充分确定类型的构造函数和参数;实例化后类型转换为传人的参数类型
        /// </summary>
        /// <typeparam name="T">类的类型</typeparam>
        /// <param name="parameters">给构造函数的传参，如果参数个数为0，则默认使用无参构造函数，此外通过参数的实际数据类型和个数推测机函数类型，如果无法精准推断，则优先级次序为：1.无参数默认构造函数 2. 无包含默认值的其他构造函数，参数类型和个数与参数自动匹配 </param>
        public static T GetInstance<T>(params object[] parameters) where T : class
        {
            // Stays null when no constructor or static member matches or when construction throws.
            T o = default(T);//实例化的对象
            //Type类型
            Type type = typeof(T);
            ConstructorInfo create = null;//构造函数信息对象
            try
            {
                ConstructorInfo[] cos = type.GetConstructors();//获取类的所有构造函数
                //没有传入参数，加载默认构造函数
                if (parameters == null || parameters.Length < 1)
                {
                    //无参数默认构造函数，注：除了默认构造函数，还有其他完全无默认值的构造函数
                    create = cos.FirstOrDefault(f => f.GetParameters().Length == 0);
                    // With no arguments, a parameterless constructor wins; otherwise the first
                    // constructor whose every parameter has a default is used, and those defaults
                    // are filled in below.
                    if (create == null)
                    //没有传入参数，切没有默认构造函数，而所有构造函数均含有参数默认值，则此时加载包含全参数于默认值的构造函数
                    create = cos.FirstOrDefault(f=> f.GetParameters().Count(p=> p.DefaultValue == DBNull.Value) == 0);
                }
                else if (parameters.Count(c => c == null) > 0)
                {
                    //存在传参为null的情况，无法判断类的类型，则匹配参数个数相同的构造函数，否则匹配含默认值参数个数与传参个数相同的构造函数
                    create = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == parameters.Length);
                    // A null argument has no runtime type, so matching is by count alone. The
                    // first choice is a constructor with exactly as many parameters; failing that,
                    // one whose number of parameters with defaults equals the argument count.
                    if (create == null)
                    {
                        create = cos.FirstOrDefault(f => f.GetParameters().Count(p => p.DefaultValue != DBNull.Value) == parameters.Length);
                    }
                }
                else
                {
                    // All arguments are non-null here, so their runtime types form the signature
                    // searched for among the public instance constructors.
                    Type[] types = parameters.Select(s => s.GetType()).ToArray();
                    //构造函数的签名
                    create = type.GetConstructor(types);
                }

                if (create != null)
                {
                    // A caller passing an explicit null array reaches this point through the
                    // no-argument branch, hence the empty fallback.
                    object[] args = parameters ?? new object[0];
                    ParameterInfo[] ps = create.GetParameters();
                    // Trailing parameters beyond the supplied arguments take their declared
                    // defaults, e.g. one argument for Foo(int a, int b = 7) becomes (arg, 7).
                    if (args.Length < ps.Length)
                        args = args.Concat(ps.Skip(args.Length).Select(p => p.DefaultValue)).ToArray();
                    o = create.Invoke(args) as T;//调用构造函数 
                }
                else
                {
                    //说明类型可能具有静态属性，获取对应的静态属性
                    PropertyInfo piOri = type.GetProperties(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(pi => type.Equals(pi.PropertyType));//获取原来类型的属性
                    // With no usable constructor, static members of type T are tried in order:
                    // property, then method, then field. The first one found decides the result
                    // even if it returns null.
                    if (piOri != null)
                    {
                        o = piOri.GetValue(null) as T;
                        return o;

                    }

                    MethodInfo miOri = type.GetMethods(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(pi => type.Equals(pi.ReturnType));//获取原来类型的方法
                    if (miOri != null)
                    {
                        // The arguments given to GetInstance are passed on to the static method,
                        // so its parameter list must accept them; a mismatch throws and is caught,
                        // giving null.
                        o = miOri.Invoke(null, parameters) as T;
                        return o;

                    }
                    //说明类型可能具有静态属性，获取对应的静态字段
                    FieldInfo fiOri = type.GetFields(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(fi => type.Equals(fi.FieldType));//获取静态字段
                    if (fiOri != null)
                    {
                        o = fiOri.GetValue(null) as T;
                        return o;

                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from constructors or static members end here after the message is
                // printed, so callers see only a null result.
                Console.WriteLine(ex.Message);
            }
            return o;


        }
        /// <summary>
        /// 获取对象上的事件句柄数组
        /// </summary>
        public static Delegate[] GetEventHandlers(object obj, string eventName)
        {
            List<Delegate> list = new List<Delegate>();
            //获取范例对象类型
            Type type = obj.GetType();
            //获取范例指定事件信息
            EventInfo eventInfo = type.GetEvent(eventName);
            // The event must be public to be found, but its handlers are read from a field with
            // the event's own name, where field-like events keep their delegate. An event with no
            // such field yields an empty array, and a null obj throws at GetType.
            if (type.GetEvent(eventName) != null)
            {
                FieldInfo field = GetFieldInfo(type, eventName);
                //获取范例指定事件具体委托示例对象
                object value = field?.GetValue(obj);
                if (value != null && value is Delegate)
                {
                    // A multicast delegate is split into its individual handlers.
                    list = (value as Delegate).GetInvocationList().ToList();
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        public static void RemoveEventHandler(this object obj, string eventName)
        {
            //获取范例对象类型
            Type type = obj.GetType();
            //获取范例指定事件信息
            EventInfo eventInfo = type.GetEvent(eventName);

            if (eventInfo != null)
            {
                FieldInfo field = GetFieldInfo(type, eventName);
                //获取范例指定事件具体委托示例对象
                Object obEvent = field?.GetValue(obj);
                if (obEvent != null && obEvent is Delegate)
                {
                    // Removing the event's whole combined delegate through its remove accessor
                    // detaches every handler it contains.
                    Delegate del = obEvent as Delegate;
                    //遍历范例指定事件具体委托示例对象的事件处理程序
                    foreach (Delegate item in del.GetInvocationList())
                    {
                        //移除範例指定委托事件的处理程序
                        eventInfo.RemoveEventHandler(obj, del);
                    }
                }
            }
        }



        /// <summary>
        /// Reads handlers from components that keep them in an Events EventHandlerList keyed by a
        /// field's value. A null obj, a blank name or any failed lookup gives an empty array.
        /// </summary>
        public static Delegate[] GetEventHandlersV2(object obj, string eventName)
        {
            List<Delegate> list = new List<Delegate>();

            if (obj != null && !string.IsNullOrWhiteSpace(eventName))
            {
                BindingFlags bfFlag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

                if (obj is Control)
                {
                    // For a Control the key field is looked up as EVENT_ followed by the given
                    // name, so the name must match the rest of that field's name exactly, case
                    // included.
                    eventName = "EVENT_" + eventName;
                }

                // Events is looked up with NonPublic in the flags, since on components it is a
                // protected property.
                PropertyInfo propertyInfo = obj.GetType().GetProperty("Events", bfFlag);

                if (propertyInfo != null)
                {
                    EventHandlerList eventHandlerList = propertyInfo.GetValue(obj) as EventHandlerList;

                    FieldInfo fieldInfo = GetFieldInfo(obj.GetType(), eventName);
                    if (fieldInfo != null)
                    {
                        // The field's value is the key into the list, and indexing by it gives the
                        // combined delegate or null.
                        Delegate eventDelegate = eventHandlerList[fieldInfo.GetValue(obj)];

                        if (eventDelegate != null)
                        {
                            list = eventDelegate.GetInvocationList().ToList();
                        }
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Clears all handlers of the named event, using the same name rule as GetEventHandlersV2;
        /// a null object or a blank name does nothing.
        /// </summary>
        public static void RemoveEvenhandlerV2(object obj, string eventName)
        {
            if (obj != null && !string.IsNullOrWhiteSpace(eventName))
            {
                BindingFlags bfFlag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

                if (obj is Control)
                {
                    eventName = "EVENT_" + eventName;
                }

                PropertyInfo propertyInfo = obj.GetType().GetProperty("Events", bfFlag);

                if (propertyInfo != null)
                {
                    FieldInfo fieldInfo = GetFieldInfo(obj.GetType(), eventName);

                    if (fieldInfo != null)
                    {
                        EventHandlerList eventHandlerList = propertyInfo.GetValue(obj) as EventHandlerList;
                        // An instance field holds the delegate itself; a static field is the key of the
                        // handlers in the Events list.
                        if (!fieldInfo.IsStatic)
                        {
                            fieldInfo.SetValue(obj, null);
                        }
                        else if (eventHandlerList != null)
                        {
                            // Setting the key's entry to null drops all handlers at once, not one
                            // by one.
                            eventHandlerList[fieldInfo.GetValue(obj)] = null;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Searches the type and then each base type, since GetField does not return private fields
        /// declared on a base class. The first exact-name match wins, and null comes back when none
        /// is found.
        /// </summary>
        private static FieldInfo GetFieldInfo(Type type, string fieldName)
        {
            //字段信息
            FieldInfo field = null;
            BindingFlags bfFlag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

            while (type != null && field == null)
            {
                field = type.GetField(fieldName, bfFlag);
                type = type.BaseType;
            }

            return field;
        }

        /// <summary>
        /// 根据属性名复制属性
        /// </summary>
        public static void CopyProperties<TSource, TResult>(TSource source, TResult result, bool ignoreCase = true)
        {
            if (source == null || result == null) return;
            //源对像和目标对像为同一基对像
            if (result is TSource)
            {
                // When result is a TSource, every read-write property of TSource is copied as is,
                // nulls included, with no conversion.
                foreach (PropertyInfo item in typeof(TSource).GetProperties())
                {
                    if (item.CanRead && item.CanWrite)
                    {
                        object value = item.GetValue(source);
                        item.SetValue(result, value);
                    }
                }
            }
            else if (source is TResult) //源对像和目标对像为同一派生对像，此处使用的是基对像的属性集合赋值.
            {
                // When source is a TResult, only TResult's read-write properties are copied, so
                // properties that only the source's type declares are ignored.
                foreach (PropertyInfo item in typeof(TResult).GetProperties())
                {
                    if (item.CanRead && item.CanWrite)
                    {
                        object value = item.GetValue(source);
                        item.SetValue(result, value);
                    }
                }
            }
            else
            {//源对像和目标对像都为接口或抽象类的派生对像
                PropertyInfo[] sourceProps = typeof(TSource).GetProperties();
                foreach (PropertyInfo pi in sourceProps)
                {
                    if (pi.CanRead)
                    {
                        // Ordinal (4) OR OrdinalIgnoreCase (5) is 5, which is OrdinalIgnoreCase,
                        // so names match ignoring case unless ignoreCase is false. The target list
                        // is fetched again for each source property.
                        var resultProp = typeof(TResult).GetProperties().FirstOrDefault(pinew => pinew.CanWrite && pinew.Name.Equals(pi.Name, ignoreCase ? (StringComparison.Ordinal | StringComparison.OrdinalIgnoreCase) : StringComparison.Ordinal));
                        if (resultProp != null)
                        {
                            try
                            {
                                object value = pi.GetValue(source);
                                if (value != null)
                                {
                                    //如果是数值类型或转换类型
                                    Type type = Nullable.GetUnderlyingType(resultProp.PropertyType) ?? resultProp.PropertyType;
                                    // IConvertible values are converted to the target type after
                                    // Nullable is unwrapped, e.g. int 5 becomes 5m for a decimal?
                                    // property; other values are assigned unchanged.
                                    if (value is IConvertible)
                                    {
                                        value = Convert.ChangeType(value, type);
                                    }
                                }
                                resultProp.SetValue(result, value);
                            }
                            catch (Exception ex)
                            {
                                // A failed conversion or assignment is logged and skipped, so the
                                // remaining properties are still copied.
                                LogHelper.Error(string.Format("属性{0}复制时错误：{1}", resultProp.Name,ex));
                            }
                        }
                    }
                }
            }
        }
    }
}

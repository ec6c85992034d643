/*
 * Finds the types that implement a named interface, across the DLLs in Data\plugin and the entry
 * assembly, and creates instances of them. Load and Create share one path: look in CacheHelper
 * under the interface's simple name, and on a miss run GetPluginDefinedType and store its result
 * there. GetPluginDefinedType resets the shared typeList field and fills it through AddType, so
 * the two must run in that order and not concurrently. Matching is by the interface's simple name
 * only, and each map is keyed by the implementing type's FullName.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;
using FileHelper = SydaDor.Common.FileHelper;

namespace SydaDor.Plugin
{
    public class AssemblyHelper
    {
        /// <summary>
        /// Plugin folder under the application base directory; only its top level is scanned.
        /// </summary>
        private string filePluginPath = AppDomain.CurrentDomain.BaseDirectory + "Data\\plugin";
        /// <summary>
        /// Working map filled by AddType. It is replaced by a new dictionary at the start of each
        /// scan, and that same object is returned and cached.
        /// </summary>
        private Dictionary<string, TypeInfo> typeList;

        private AssemblyHelper()
        {
        }

        private static AssemblyHelper _instance = null;
        private static readonly object locker = new object();
        /// <summary>
        /// Created lazily on first access; the second null check inside the lock stops two threads
        /// from each building an instance.
        /// </summary>
        public static AssemblyHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                            _instance = new AssemblyHelper();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 根据类库名称获取
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public T Create<T>(string assembly)
        {
            try
            {
                string interfaceName = typeof(T).Name;
                Dictionary<string, TypeInfo> type = CacheHelper.GetCache<Dictionary<string, TypeInfo>>(interfaceName);
                if (type == null)
                {
                    type = GetPluginDefinedType(interfaceName);
                    CacheHelper.WriteCache(type, interfaceName);
                }

                // A missing key falls through to default(T) without logging.
                if (type.ContainsKey(assembly) && type.TryGetValue(assembly, out TypeInfo tp))
                    return (T)Activator.CreateInstance(tp);
            }
            catch (Exception ex)
            {
                // Any exception in the lookup, the scan or the plugin constructor is logged with
                // the requested key and ends in default(T), which is null for interface types.
                LogHelper.Error($"加载{assembly}插件", ex);
            }
            return default;
        }

        /// <summary>
        /// 获取所有插件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public Dictionary<string, TypeInfo> Load<T>()
        {
            string interfaceName = typeof(T).Name;
            // Unlike Create, this method catches nothing itself, so any exception that escapes the
            // scan reaches the caller.
            Dictionary<string, TypeInfo> type = CacheHelper.GetCache<Dictionary<string, TypeInfo>>(interfaceName);
            if (type == null)
            {
                type = GetPluginDefinedType(interfaceName);
                CacheHelper.WriteCache(type, interfaceName);
            }

            return type;
        }

        /// <summary>
        /// 加载所有插件
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <returns></returns>
        private Dictionary<string, TypeInfo> GetPluginDefinedType(string interfaceName)
        {
            typeList = new Dictionary<string, TypeInfo>();
            //程序集 
            var pluginPaths = FileHelper.GetFiles(filePluginPath, "*.dll", SearchOption.TopDirectoryOnly).Where(p => !p.EndsWith("Interface.dll"));
            if (pluginPaths != null)
            {
                foreach (var item in pluginPaths)
                {
                    try
                    {
                        // Each path is loaded as its own assembly; a type load failure while
                        // AddType enumerates its types surfaces here as
                        // ReflectionTypeLoadException.
                        Assembly assembly = Assembly.LoadFile(item);
                        AddType(assembly, interfaceName);
                    }
                    catch (Exception ex)
                    {
                        //插件包加载失败
                        if (ex is ReflectionTypeLoadException)
                        {
                            var reflectType = ex as ReflectionTypeLoadException;
                            var loaderExceptions = reflectType.LoaderExceptions;
                            if (loaderExceptions.Length != 0)
                            {
                                string info = string.Empty;
                                foreach (var exception in loaderExceptions)
                                {
                                    info += exception?.ToString() + "\r\n";
                                }
                                LogHelper.Error($"加载插件包{item}出错:", info);
                            }
                            else
                            {
                                LogHelper.Error($"加载插件包{item}出错:", ex);
                            }
                        }
                    }
                }
            }

            //主程序
            Assembly main = Assembly.GetEntryAssembly();
            // The entry assembly is added last, and AddType keeps the first type seen for a
            // FullName, so a plugin type wins over an entry-assembly type with the same full name.
            // GetEntryAssembly can return null, which AddType ignores.
            AddType(main, interfaceName);
            return typeList;
        }

        private void AddType(Assembly assembly, string interfaceName)
        {
            if (assembly != null)
            {
                foreach (var type in assembly.DefinedTypes)
                {
                    try
                    {
                        if (type.ImplementedInterfaces != null)
                        {
                            // A type qualifies when any implemented interface has exactly the
                            // requested simple name, so an "IService" from any namespace matches.
                            if (type.ImplementedInterfaces.Count(p => p.Name == interfaceName) > 0 && !typeList.ContainsKey(type.FullName))
                                typeList.Add(type.FullName, type);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one type is logged, and the loop continues with the next.
                        LogHelper.Error($"加载类型{type.Name}出错:", ex);
                    }
                }
            }
        }
    }
}

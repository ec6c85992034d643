/*
 * Finds types that implement an interface with a given simple name. It scans matching DLLs in an
 * Assembly folder under the application base directory, then the entry assembly. One lazily
 * created instance holds the result dictionary, which each LoadAssembly call replaces and
 * RegAssembly fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace SydaDor.Common
{
    public class AssemblyHelper
    {
        /// <summary>
        /// Maps each type's full name to its type info; every LoadAssembly call assigns a new
        /// dictionary, so one returned earlier is not changed afterwards.
        /// </summary>
        private Dictionary<string, TypeInfo> AssemblyPath;
        private readonly string path = AppDomain.CurrentDomain.BaseDirectory + @"Assembly";

        private AssemblyHelper()
        {
            LogHelper.Write(path);
        }

        private static AssemblyHelper instance = null;
        private static readonly object Instance_Lock = new object();

        public static AssemblyHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (Instance_Lock)
                    {
                        if (instance == null)
                        {
                            instance = new AssemblyHelper();
                        }
                    }
                }
                return instance;
            }
        }

        public Dictionary<string, TypeInfo> LoadAssembly(string className)
        {
            AssemblyPath = new Dictionary<string, TypeInfo>();

            // Only DLLs whose file name contains "SydaDor", or "operator" ignoring case, are
            // scanned.
            var assemblyPath = FileHelper.GetFileNames(path, ".dll", false)
                .Where(filename => Path.GetFileNameWithoutExtension(filename).Contains(nameof(SydaDor))
                                    || Path.GetFileNameWithoutExtension(filename).ToLower().Contains(nameof(Operator).ToLower()));

            LogHelper.Write("查找" + className + "类所继承此接口 assemblyPath : " + Json.ToJson(assemblyPath));

            if (assemblyPath != null)
            {
                foreach (var file in assemblyPath)
                {
                    // A DLL that fails to load or register is logged by path and skipped, so the
                    // scan goes on with the next file.
                    try
                    {
                        var assembly = System.Reflection.Assembly.LoadFile(file);
                        this.RegAssembly(assembly, className);
                    }
                    catch
                    {
                        LogHelper.Error("异常方法:{0}", file);
                    }
                }
            }

            var assemblyEntry = System.Reflection.Assembly.GetEntryAssembly();

            if (assemblyEntry != null)
            {
                this.RegAssembly(assemblyEntry, className);
            }

            return AssemblyPath;
        }

        private void RegAssembly(System.Reflection.Assembly assembly, string className)
        {
            foreach (var typeInfo in assembly.DefinedTypes)
            {
                // Matches on the interface's simple name, so same-named interfaces in other
                // namespaces also match; the first type seen with a given full name wins, which
                // gives folder DLLs priority over the entry assembly.
                if (typeInfo.ImplementedInterfaces.Count<Type>(type => type.Name == className) > 0
                        && !AssemblyPath.ContainsKey(typeInfo.FullName))
                {
                    AssemblyPath.Add(typeInfo.FullName, typeInfo);
                }
            }
        }
    }
}

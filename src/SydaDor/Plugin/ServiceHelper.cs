/*
 * Manages Windows services and service plugins. Create builds an IService plugin from the type map
 * AssemblyHelper.Load returns. The other methods use System.ServiceProcess and
 * System.Configuration.Install, looking services up by service name or installing from an assembly
 * path. Install, Uninstall, Start and Stop catch and log errors and report them as false, while
 * IsExist and IsRunning let exceptions through. The class keeps no state, so the singleton and
 * instances made with the public constructor behave alike.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using Weighing;

namespace SydaDor.Plugin
{
    public class ServiceHelper
    {
        public ServiceHelper()
        { }

        private static ServiceHelper _instance = null;
        private static readonly object locker = new object();
        public static ServiceHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                            _instance = new ServiceHelper();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 增加调用插件窗体入口
        /// </summary>
        /// <returns></returns>
        public IService Create(string assembly)
        {
            try
            {
                Dictionary<string, TypeInfo> type = AssemblyHelper.Instance.Load<IService>();
                // Keyed by the implementing type's full name. A missing key returns null without
                // logging; constructor exceptions are logged and also return null.
                if (type.ContainsKey(assembly) && type.TryGetValue(assembly, out TypeInfo tp))
                    return (IService)Activator.CreateInstance(tp);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"加载{assembly}插件", ex);
            }
            return null;
        }

        /// <summary>
        /// 服务是否存在
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public bool IsExist(string serviceName)
        {
            // Compares ServiceName exactly, so a display name does not match; an empty result
            // means the service is not installed.
            ServiceController[] services = ServiceController.GetServices();
            var service = services.Where(s => s.ServiceName == serviceName).ToList<ServiceController>();
            if (service.Count > 0) { return true; }
            return false;
        }

        /// <summary> 
        /// 判断某个服务是否正在运行 
        /// </summary> 
        /// <param name="serviceName">服务名</param> 
        /// <returns></returns> 
        public bool IsRunning(string serviceName)
        {
            // For a name that is not installed, reading Status throws InvalidOperationException,
            // which is not caught here, so check IsExist first. Pending states such as
            // StartPending count as not running.
            using (ServiceController control = new ServiceController(serviceName))
            {
                if (control.Status == ServiceControllerStatus.Running)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 安装
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Install(string filePath)
        {
            try
            {
                using (AssemblyInstaller installer = new AssemblyInstaller())
                {
                    // Install fills savedState, and Commit must then receive that same dictionary.
                    // If Install throws, Commit is skipped, and false is returned after logging.
                    installer.UseNewContext = true;
                    installer.Path = filePath;
                    System.Collections.IDictionary savedState = new System.Collections.Hashtable();
                    installer.Install(savedState);
                    installer.Commit(savedState);
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"安装服务失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// 卸载
        /// </summary>
        /// <returns></returns>
        public bool Uninstall(string filePath)
        {
            try
            {
                using (AssemblyInstaller installer = new AssemblyInstaller())
                {
                    installer.UseNewContext = true;
                    installer.Path = filePath;
                    // Any failure, such as a path that is not an installer assembly, is logged and
                    // yields false.
                    installer.Uninstall(null);
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"卸载服务失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <returns></returns>
        public bool Start(string serviceName)
        {
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    // Only a Stopped service is started; Running or any pending state returns
                    // false with no action. Start only requests the start and does not wait, so
                    // true does not mean the service is already running.
                    if (control.Status == ServiceControllerStatus.Stopped)
                    {
                        control.Start();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"启动服务失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <returns></returns>
        public bool Stop(string serviceName)
        {
            try
            {
                using (ServiceController control = new ServiceController(serviceName))
                {
                    // Stop is requested only when the service is Running. A service already
                    // stopped or in a pending state still returns true, and Stop does not wait for
                    // the service to reach Stopped.
                    if (control.Status == ServiceControllerStatus.Running)
                    {
                        control.Stop();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"停止服务失败。", ex);
            }
            return false;
        }
    }
}

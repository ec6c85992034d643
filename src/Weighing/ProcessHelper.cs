/*
 * Process utilities. A lazy singleton, killing a process named after an executable file and then
 * launching that file, detecting another running copy of the current executable, and killing the
 * current process. Run hands the actual launch to ExecuteHelper.RunCmd and reports true once the
 * call returns. The constructor is public, so Instance is not the only way to get an object.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 进程处理工具类
    /// </summary>
    public class ProcessHelper
    {
        public ProcessHelper()
        {
        }

        private static ProcessHelper instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner one stops two threads that both saw null from creating two.
        /// </summary>
        public static ProcessHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ProcessHelper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 结束进程，并执行编辑好的文件，用于在线升级软件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Kill(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    // Example: "C:\app\Foo.exe" gives the name "Foo". Only the first matching
                    // process is killed.
                    string processName = Path.GetFileNameWithoutExtension(filePath);
                    var process = GetProcess(processName);
                    if (process != null)
                    {
                        process.Kill();
                    }
                    // Process.Kill does not wait for exit, so the pause gives the old process a
                    // moment before the file is launched.
                    System.Threading.Thread.Sleep(100);
                    return Run(filePath);
                }
                else
                {
                    LogHelper.Debug("\r\n{0}：文件不存在", filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("结束进程，并执行编辑好的文件,{ex}", ex);
            }
            return false;
        }

        /// <summary>
        /// 只执行编辑好的文件，开启新的进程
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Run(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    ExecuteHelper.RunCmd(filePath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("结束进程，并执行编辑好的文件,{ex}", ex);
            }
            return false;
        }

        /// <summary>
        /// 根据进程名称获取进程
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public Process GetProcess(string processName)
        {
            // string.Equals compares ordinally and case-sensitively. Returns null when no process
            // has that name.
            return Process.GetProcesses().FirstOrDefault(P => P.ProcessName.Equals(processName));
        }

        /// <summary>
        /// 检测是否存在相同进程
        /// </summary>
        /// <returns></returns>
        public static bool PreInstanceExists()
        {
            // A match needs the same process name, a different Id and the same main-module path,
            // so a same-named executable from another folder does not count.
            var currentProcess = Process.GetCurrentProcess();
            var currentProcessPath = currentProcess.MainModule.FileName;
            var currentProcessID = currentProcess.Id;
            string currentProcessName = currentProcess.ProcessName;
            var instances = Process.GetProcesses().Where(P => P.ProcessName.Equals(currentProcessName) && P.Id != currentProcessID);
            foreach (var instance in instances)
            {
                try
                {
                    // MainModule can throw for processes this one may not inspect. Those are
                    // skipped by the empty catch.
                    if (instance.MainModule.FileName.Equals(currentProcessPath))
                    {
                        return true;
                    }
                }
                catch { }
            }

            return false;
        }

        /// <summary>
        /// Kill ends this process at once, without normal shutdown code. If lookup fails, the
        /// exception is swallowed and the method returns.
        /// </summary>
        public static void KillSelf()
        {
            int currentProcessID = Process.GetCurrentProcess().Id;
            var processSelf = Process.GetProcesses().Where(P => P.Id == currentProcessID).FirstOrDefault();
            try
            {
                processSelf.Kill();
            }
            catch { }
        }
    }
}

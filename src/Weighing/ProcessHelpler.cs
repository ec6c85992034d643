/*
 * Finds and ends processes by name or ID, and detects a second copy of the running program. Every
 * kill swallows its exceptions, so callers get no sign of failure.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Weighing
{
    public class ProcessHelpler
    {
        public static bool PreInstanceExists()
        {
            var currentProc = Process.GetCurrentProcess();
            string path = currentProc.MainModule.FileName;
            // A match needs the same process name, a different ID and the same executable path.
            // Processes whose module path cannot be read are skipped by the empty catch.
            var processCollection = Process.GetProcesses().Where(p => p.ProcessName == currentProc.ProcessName && p.Id != currentProc.Id);

            foreach (Process process in processCollection)
            {
                try
                {
                    string anotherProcessName = process.MainModule.FileName;

                    if (anotherProcessName.Equals(path))
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }

            return false;
        }

        public static void KillProcess(string processName)
        {
            // Every process with this name is killed, including the current one if the names
            // match.
            var processCollection = Process.GetProcesses().Where(p => p.ProcessName == processName);
            foreach (Process process in processCollection)
            {
                try
                {
                    process.Kill();
                }
                catch
                {
                }
            }
        }

        public static void KillProcess(int processId)
        {
            // An unknown ID gives null, and the resulting NullReferenceException is swallowed like
            // any kill error.
            var process = Process.GetProcesses().Where(p => p.Id == processId).FirstOrDefault();
            try
            {
                process.Kill();
            }
            catch
            {
            }
        }

        public static void KillSelf()
        {
            int processId = Process.GetCurrentProcess().Id;
            var process = Process.GetProcesses().Where(p => p.Id == processId).FirstOrDefault();
            try
            {
                process.Kill();
            }
            catch
            {
            }
        }
    }
}

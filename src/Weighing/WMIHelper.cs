/*
 * Queries WMI for Win32_Processor objects and returns the ProcessorId of the first one found as a
 * string, or null when no object is returned or its ProcessorId is null.
 */
using System.Management;

namespace Weighing
{
    public static class WMIHelper
    {
        /// <summary>
        /// 获取当前硬件CPU编号
        /// </summary>
        /// <returns></returns>
        public static string GetCpuId()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Win32_Processor");
            ManagementObjectCollection collection = searcher.Get();
            string cpuid = null;
            foreach (ManagementObject mo in collection)
            {
                 cpuid = mo.Properties["ProcessorId"].Value?.ToString();
                // Only the first processor is read; on a machine with several processors the
                // others are ignored.
                break;
            }
            return cpuid;
        }

    }
}

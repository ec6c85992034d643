/*
 * Scheduled job that sends device information through DeviceInfoManage. A static lock keeps sends
 * from overlapping within the process, and Finish is awaited on a thread-pool task after the send
 * returns.
 */
using FreeSql.Internal.ObjectPool;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using SydaDor.Util;
using Newtonsoft.Json;
using Quartz;
using System;
using System.Threading.Tasks;
using Weighing.Models;
using Weighing.util;

namespace Weighing
{
    /// <summary>
    /// 上传设备信息
    /// </summary>
    public partial class DeviceInfoJob : ITask
    {
        private static readonly object _lock = new object();

        public async Task Execute(IJobExecutionContext context)
        {
            // A trigger that arrives while a send is running blocks its thread until that send
            // finishes.
            lock (_lock)
            {
                DeviceInfoManage.Instance.SendDeviceInfo();
            }
            await Task.Run(() => Finish());
        }

        public string GetPluginName()
        {
            return DJ.pn_job_device_info;
        }

        public void OpenForm()
        {
            ViewUtil.HandlePlugin(DJ.pn_open_job);
        }
    }
}

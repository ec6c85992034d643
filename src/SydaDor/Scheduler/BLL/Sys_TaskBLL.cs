using Weighing;

namespace SydaDor.Scheduler.BLL
{
    /// <summary>
    /// 定时任务 (Sys_Task)
    /// </summary>
    public class Sys_TaskBLL : BaseDB<Sys_TaskEntity>
    {
        public static Sys_TaskBLL Instance => Weighing.BLL.Instance<Sys_TaskBLL>.Create();

        /// <summary>
        /// 启用任务 (F_Status = 1)
        /// </summary>
        public int SetEnable(string keyValue)
        {
            return SetFieldValue("F_Status", 1, keyValue);
        }
    }
}

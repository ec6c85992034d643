namespace SydaDor.Scheduler
{
    /// <summary>
    /// ITask
    /// </summary>
    public interface ITask : Quartz.IJob
    {
        /// <summary>
        /// OpenForm
        /// </summary>
        void OpenForm();
        /// <summary>
        /// 获取插件名
        /// </summary>
        /// <returns></returns>
        string GetPluginName();
    }
    /// <summary>
    /// 任务类型
    /// </summary>
    public enum JobTypeEnum
    {
        /// <summary>
        /// 程序集任务
        /// </summary>
        [System.ComponentModel.Description("程序集")]
        Assembly = 0,
        /// <summary>
        /// Http任务
        /// </summary>
        [System.ComponentModel.Description("Http请求")]
        Http = 1,
        /// <summary>
        /// 邮件
        /// </summary>
        [System.ComponentModel.Description("邮件")]
        Email = 2,
        /// <summary>
        /// Mqtt任务
        /// </summary>
        [System.ComponentModel.Description("Mqtt")]
        Mqtt = 3,
        [System.ComponentModel.Description("自定义任务")]
        MyTask = 4,
    }
    /// <summary>
    /// 计划时间类型
    /// </summary>
    public enum TriggerTypeEnum
    {
        /// <summary>
        /// Zero is the enum default, so an unset or uninitialised trigger type reads as None rather
        /// than Cron or Simple. Keep None at zero when adding values, and keep the explicit numbers
        /// fixed if stored values depend on them.
        /// </summary>
        None = 0,
        /// <summary>
        /// cron
        /// </summary>
        Cron = 1,
        /// <summary>
        /// SimpleTrigger接口
        /// </summary>
        Simple = 2,
    }
}

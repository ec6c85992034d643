using System;

namespace SydaDor.Scheduler
{
    /// <summary>
    /// 调度模型
    /// </summary>
    public class ScheduleModel
    {
        /// <summary>
        /// 任务名
        /// </summary>
        private string jobName;

        /// <summary>
        /// 任务名
        /// </summary>
        public string JobName { get => jobName; set => jobName = value; }
        /// <summary>
        /// 任务组名
        /// </summary>
        private string jobGroup;

        /// <summary>
        /// 任务组名
        /// </summary>
        public string JobGroup { get => jobGroup; set => jobGroup = value; }
        /// <summary>
        /// 任务类型
        /// </summary>
        private JobTypeEnum jobType = JobTypeEnum.Http;

        /// <summary>
        /// 任务类型
        /// </summary>
        public JobTypeEnum JobType { get => jobType; set => jobType = value; }
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTimeOffset beginTime = DateTime.Now;

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTimeOffset BeginTime { get => beginTime; set => beginTime = value; }
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTimeOffset? endTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTimeOffset? EndTime { get => endTime; set => endTime = value; }
        /// <summary>
        /// CRON表达式
        /// </summary>
        private string cron;

        /// <summary>
        /// CRON表达式
        /// </summary>
        public string Cron { get => cron; set => cron = value; }
        /// <summary>
        /// 执行次数
        /// </summary>
        private int? runTimes;

        /// <summary>
        /// 执行次数
        /// </summary>
        public int? RunTimes { get => runTimes; set => runTimes = value; }
        /// <summary>
        /// 运行间隔（秒）
        /// </summary>
        private int intervalSecond = 3;

        /// <summary>
        /// 运行间隔（秒）
        /// </summary>
        public int IntervalSecond { get => intervalSecond; set => intervalSecond = value; }
        /// <summary>
        /// 类型（简单、CRON）
        /// </summary>
        private TriggerTypeEnum triggerType;

        /// <summary>
        /// 类型（简单、CRON）
        /// </summary>
        public TriggerTypeEnum TriggerType { get => triggerType; set => triggerType = value; }
        /// <summary>
        /// 描述
        /// </summary>
        private string description;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get => description; set => description = value; }
        /// <summary>
        /// 程序集
        /// </summary>
        private string assembly;

        /// <summary>
        /// 程序集
        /// </summary>
        public string Assembly { get => assembly; set => assembly = value; }
    }
}

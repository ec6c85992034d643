using System;

namespace Weighing
{
    /// <summary>
    /// 后台任务说明：任务名称与执行间隔（毫秒）
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TaskDescriptionAttribute : Attribute
    {
        public TaskDescriptionAttribute(string description, int interval)
        {
            Description = description;
            Interval = interval;
        }

        public string Description { get; }

        public int Interval { get; }
    }
}

using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 标记当前数据实体所出现的字段为明确字段
    /// 不标记的字段但有出现的时候，会当成附加字段处理
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExplicitColumnsAttribute : Attribute
    {
    }
}

using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 匹配到另外的表时可此属性去除
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotMapAttribute : Attribute
    {

    }
}

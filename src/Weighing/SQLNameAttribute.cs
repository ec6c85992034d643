using System;

namespace Weighing
{
    /// <summary>
    /// 操作名称（DownloadData 的下载、回调方法上标注的中文说明）
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SQLNameAttribute : Attribute
    {
        public SQLNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

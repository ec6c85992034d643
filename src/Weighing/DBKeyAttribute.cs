/*
 * An attribute for classes and methods that holds one key string, and it stores an empty string
 * when given null.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 自定义属性,用于可以在BLL中找到主键
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Method)]
    public class DBKeyAttribute : Attribute
    {
        public DBKeyAttribute(string key)
        {
            Key = key??string.Empty;
        }

        private string key;

        public string Key { get => key; set => key = value; }
    }
}

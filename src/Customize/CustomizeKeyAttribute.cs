/*
 * Defines an attribute that tags a class with a key and a display name, at most once per class and
 * not passed on to subclasses.
 */
using System;

namespace Customize
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CustomizeKeyAttribute : Attribute
    {
        public string Key { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 是否对外公开，显示在前端界面上，否则显示为隐藏的字段。
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        /// Sets only Key and Name, so IsPublic stays false unless given as a named argument.
        /// </summary>
        public CustomizeKeyAttribute(string key, string name)
        {
            Key = key;
            Name = name;
        }
    }
}

/*
 * Property-only attribute carrying an optional column name and a flag for DateTime conversion.
 * Both constructors set ForceToUtc to false, and only the string constructor sets Name.
 */
using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 标识数据表数据列
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        private string _Name;

        /// <summary>
        /// 对应Excel或者json列名称 如果不设置则为bean对象属性的Property name （在写入数据库的时候把C#的驼峰命名常规转化为Sql命名常规）
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private bool _ForceToUtc;

        /// <summary>
        /// 强制转为世界时（北京时间-8小时）,针对datetime 格式
        /// </summary>
        public bool ForceToUtc
        {
            get { return _ForceToUtc; }
            set { _ForceToUtc = value; }
        }

        /// <summary>
        /// Name stays null here, so code reading the attribute must handle a null Name.
        /// </summary>
        public ColumnAttribute()
        {
            this.ForceToUtc = false;
        }

        public ColumnAttribute(string name)
        {
            this.Name = name;
            this.ForceToUtc = false;
        }
    }
}

using System;
using System.Reflection;

namespace Weighing
{
    /// <summary>
    /// 字段信息: describes one column, both as an attribute on an entity property and as a plain
    /// object that the adapters turn into column SQL (CREATE TABLE, ADD COLUMN, ALTER COLUMN).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnInfo : Attribute
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// SQLite 字段名加类型, as read from PRAGMA table_info ("name type")
        /// </summary>
        public string ColumnNameBySqlite { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public ColumnType ColumnType { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// 小数位
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// 不允许为空
        /// </summary>
        public bool NotNull { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPk { get; set; }

        /// <summary>
        /// 是否自增
        /// </summary>
        public bool AutoIncrement { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 所在表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 对应的实体属性 (set by PocoData)
        /// </summary>
        public PropertyInfo PropertyInfo { get; set; }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// POCO 映射信息: the table (TableInfo) and the mapped columns of an entity type, read once
    /// per type from its attributes and kept.
    /// </summary>
    public class PocoData
    {
        private static readonly ConcurrentDictionary<Type, PocoData> _pocoDatas = new ConcurrentDictionary<Type, PocoData>();

        /// <summary>
        /// 数据表信息
        /// </summary>
        public TableInfo TableInfo { get; private set; }

        /// <summary>
        /// 映射的字段, keyed by column name (case-insensitive)
        /// </summary>
        public Dictionary<string, ColumnInfo> Columns { get; private set; }

        /// <summary>
        /// 查询的字段名
        /// </summary>
        public string[] QueryColumns { get; private set; }

        /// <summary>
        /// 可更新的字段名
        /// </summary>
        public string[] UpdateColumns { get; private set; }

        public PocoData(Type type)
        {
            TableInfo = TableInfo.FromPoco(type);

            // With [ExplicitColumns] only properties marked [Column] or [ColumnInfo] are mapped;
            // otherwise every public property is, except those marked [NotMap].
            bool explicitColumns = type.GetCustomAttributes(typeof(ExplicitColumnsAttribute), true).Length > 0;
            Columns = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var pi in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var colAttr = pi.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;
                var infoAttr = pi.GetCustomAttributes(typeof(ColumnInfo), true).FirstOrDefault() as ColumnInfo;
                if (explicitColumns ? colAttr == null && infoAttr == null : pi.GetCustomAttributes(typeof(NotMapAttribute), true).Length > 0)
                {
                    continue;
                }
                if (pi.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                var column = new ColumnInfo();
                if (infoAttr != null)
                {
                    column.ColumnType = infoAttr.ColumnType;
                    column.Length = infoAttr.Length;
                    column.Precision = infoAttr.Precision;
                    column.NotNull = infoAttr.NotNull;
                    column.DefaultValue = infoAttr.DefaultValue;
                    column.IsPk = infoAttr.IsPk;
                    column.AutoIncrement = infoAttr.AutoIncrement;
                    column.Description = infoAttr.Description;
                }
                column.ColumnName = colAttr?.Name ?? infoAttr?.ColumnName ?? pi.Name;
                column.PropertyInfo = pi;
                if (!Columns.ContainsKey(column.ColumnName))
                {
                    Columns.Add(column.ColumnName, column);
                }
            }

            QueryColumns = Columns.Keys.ToArray();
            UpdateColumns = Columns.Keys.ToArray();
        }

        /// <summary>
        /// 按类型获取 (cached)
        /// </summary>
        public static PocoData ForType(Type type)
        {
            return _pocoDatas.GetOrAdd(type, t => new PocoData(t));
        }

        /// <summary>
        /// 按对象获取: the mapping of the object's type. The key name is that of the type's
        /// attributes; callers pass their own key name on to the SQL builders themselves.
        /// </summary>
        public static PocoData ForObject(object obj, string primaryKeyName)
        {
            return ForType(obj.GetType());
        }
    }
}

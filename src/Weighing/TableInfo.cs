/*
 * Derives a table name, a key name and an auto-increment flag for a POCO type from its
 * TableAttribute and PrimaryKeyAttribute. When an attribute is absent it falls back to the class
 * name or to a property of the type.
 */
using System;
using System.Linq;
using System.Reflection;
using Weighing.Comm;

namespace Weighing
{
    public class TableInfo
    {
        //数据表名称
        private string _tableName;

        // 数据表主键名称
        private string _primaryKey;

        // 是否自增列
        private bool _autoIncrement;

        // 获取或设置数据表名称
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        // 获取或设置主键名称
        public string PrimaryKey
        {
            get { return _primaryKey; }
            set { _primaryKey = value; }
        }

        // 获取或设置自增列标记
        public bool AutoIncrement
        {
            get { return _autoIncrement; }
            set { _autoIncrement = value; }
        }

        // 添加内置的POCO类获取
        public static TableInfo FromPoco(Type t)
        {
            TableInfo ti = new TableInfo();

            // 获得数据表名称
            var a = t.GetCustomAttributes(typeof(TableAttribute), true);
            // Attributes are searched with inherit true, so an attribute declared on a base class
            // also applies.
            ti.TableName = a.Length == 0 ? t.Name : (a[0] as TableAttribute).TableName;

            // 获得主键
            a = t.GetCustomAttributes(typeof(PrimaryKeyAttribute), true);
            // Without PrimaryKeyAttribute the key is null and AutoIncrement false until the
            // fallback below sets them.
            ti.PrimaryKey = a.Length == 0 ? null : (a[0] as PrimaryKeyAttribute).Value;
            ti.AutoIncrement = a.Length == 0 ? false : (a[0] as PrimaryKeyAttribute).AutoIncrement;

            // 未指定主键属性时，将首列（指定元素或未指定元素）认为主键
            if (string.IsNullOrEmpty(ti.PrimaryKey))
            {
                PropertyInfo p = t.GetProperties().FirstOrDefault(x => x.GetCustomAttributes(typeof(ColumnAttribute), true).Length >= 0);

                if (p != null)
                {
                    ti.PrimaryKey = p.Name;
                    // A value-type key such as int, long or Guid is marked auto-increment; a
                    // string key is not.
                    ti.AutoIncrement = p.PropertyType.IsValueType;
                }
            }

            return ti;
        }
    }
}

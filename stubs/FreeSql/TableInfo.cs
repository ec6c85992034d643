// Stand-in for FreeSql (FreeSql.Internal): how an entity type maps to a table and its columns
// (TableAttribute/ColumnAttribute, or the class and property names).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FreeSql.DataAnnotations;

namespace FreeSql.Internal
{
    public class ColumnInfo
    {
        public PropertyInfo Property;
        public string Name;
        public bool IsPrimary;
        public bool IsIdentity;
        public bool CanUpdate = true;
        public int StringLength;
    }

    public class TableInfo
    {
        private static readonly ConcurrentDictionary<Type, TableInfo> _cache = new ConcurrentDictionary<Type, TableInfo>();

        public Type Type;
        public string Name;
        public bool DisableSyncStructure;
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public ColumnInfo Primary => Columns.FirstOrDefault(c => c.IsPrimary);

        public ColumnInfo Find(string propertyOrColumn)
        {
            return Columns.FirstOrDefault(c => c.Property.Name == propertyOrColumn)
                ?? Columns.FirstOrDefault(c => string.Equals(c.Name, propertyOrColumn, StringComparison.OrdinalIgnoreCase))
                ?? Columns.FirstOrDefault(c => string.Equals(c.Property.Name, propertyOrColumn, StringComparison.OrdinalIgnoreCase));
        }

        public static TableInfo Get(Type type)
        {
            return _cache.GetOrAdd(type, t =>
            {
                var ta = t.GetCustomAttribute<TableAttribute>(true);
                var info = new TableInfo { Type = t, Name = string.IsNullOrEmpty(ta?.Name) ? t.Name : ta.Name, DisableSyncStructure = ta?.DisableSyncStructure ?? false };
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                    var ca = p.GetCustomAttribute<ColumnAttribute>(true);
                    if (ca != null && ca.IsIgnore) continue;
                    if (!IsSimple(p.PropertyType)) continue;
                    info.Columns.Add(new ColumnInfo
                    {
                        Property = p,
                        Name = string.IsNullOrEmpty(ca?.Name) ? p.Name : ca.Name,
                        IsPrimary = ca?.IsPrimary ?? false,
                        IsIdentity = ca?.IsIdentity ?? false,
                        CanUpdate = ca?.CanUpdate ?? true,
                        StringLength = ca?.StringLength ?? 0
                    });
                }
                // As in FreeSql: with no IsPrimary column, a property named Id is the key (and an int/long Id is an identity).
                if (info.Primary == null)
                {
                    var id = info.Columns.FirstOrDefault(c => string.Equals(c.Property.Name, "Id", StringComparison.OrdinalIgnoreCase));
                    if (id != null)
                    {
                        id.IsPrimary = true;
                        var ca = id.Property.GetCustomAttribute<ColumnAttribute>(true);
                        if (ca == null && (id.Property.PropertyType == typeof(int) || id.Property.PropertyType == typeof(long))) id.IsIdentity = true;
                    }
                }
                return info;
            });
        }

        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(TimeSpan) || t == typeof(DateTimeOffset);
        }
    }
}

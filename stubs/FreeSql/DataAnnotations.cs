// Stand-in for FreeSql (FreeSql.DataAnnotations): the mapping attributes that the SydaDor entities use.
using System;

namespace FreeSql.DataAnnotations
{
    /// <summary>Table name of an entity; DisableSyncStructure keeps UseAutoSyncStructure off it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TableAttribute : Attribute
    {
        public string Name { get; set; }
        public bool DisableSyncStructure { get; set; }
    }

    /// <summary>Column mapping of a property.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ColumnAttribute : Attribute
    {
        public string Name { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
        public int StringLength { get; set; }
        public bool CanUpdate { get; set; } = true;
    }
}

using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 主键: the key column of an entity class and whether the database generates its value
    /// (read by TableInfo.FromPoco).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
            AutoIncrement = true;
        }

        public string Value { get; private set; }

        public bool AutoIncrement { get; set; }
    }
}

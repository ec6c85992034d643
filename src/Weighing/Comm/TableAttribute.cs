using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 数据表名称: maps an entity class to its table (read by TableInfo.FromPoco).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }
}

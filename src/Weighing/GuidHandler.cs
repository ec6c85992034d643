using System;
using System.Data;
using Dapper;

namespace Weighing
{
    /// <summary>
    /// Dapper 的 Guid 类型处理: SQLite and MySQL keep a Guid as text, so it is written as its
    /// string form and read back from a string, a byte array or a Guid.
    /// </summary>
    public class GuidHandler : SqlMapper.TypeHandler<Guid>
    {
        public override void SetValue(IDbDataParameter parameter, Guid value)
        {
            parameter.DbType = DbType.String;
            parameter.Value = value.ToString();
        }

        public override Guid Parse(object value)
        {
            if (value is Guid guid)
            {
                return guid;
            }
            if (value is byte[] bytes)
            {
                return bytes.Length == 16 ? new Guid(bytes) : new Guid(System.Text.Encoding.UTF8.GetString(bytes));
            }
            return new Guid(value.ToString());
        }
    }
}

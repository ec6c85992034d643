// Stand-in for SqlSugar (SqlSugar): IDbMaintenance with the table, column and primary-key look-ups that the callers
// use, read from sqlite_master/PRAGMA table_info, MySQL's information_schema or SQL Server's INFORMATION_SCHEMA.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class DbTableInfo
    {
        public string Name { get; set; }
    }

    public class DbColumnInfo
    {
        public string TableName { get; set; }
        public string DbColumnName { get; set; }
        public string DataType { get; set; }
        public bool IsPrimarykey { get; set; }
    }

    public interface IDbMaintenance
    {
        List<DbTableInfo> GetTableInfoList(bool isCache = true);
        List<DbColumnInfo> GetColumnInfosByTableName(string tableName, bool isCache = true);
        List<string> GetPrimaries(string tableName);
    }

    internal class DbMaintenanceProvider : IDbMaintenance
    {
        private readonly SqlSugarClient _client;
        private List<DbTableInfo> _tables;
        private readonly Dictionary<string, List<DbColumnInfo>> _columns = new Dictionary<string, List<DbColumnInfo>>(StringComparer.OrdinalIgnoreCase);

        internal DbMaintenanceProvider(SqlSugarClient client) { _client = client; }

        public List<DbTableInfo> GetTableInfoList(bool isCache = true)
        {
            if (isCache && _tables != null) return _tables.ToList();
            string sql;
            switch (_client.CurrentConnectionConfig.DbType)
            {
                case DbType.Sqlite: sql = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name"; break;
                case DbType.MySql: sql = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME"; break;
                default: sql = "SELECT name FROM sys.tables ORDER BY name"; break;
            }
            _tables = _client.Run(sql, null, cmd =>
            {
                var list = new List<DbTableInfo>();
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) list.Add(new DbTableInfo { Name = Convert.ToString(r.GetValue(0)) });
                return list;
            });
            return _tables.ToList();
        }

        public List<DbColumnInfo> GetColumnInfosByTableName(string tableName, bool isCache = true)
        {
            if (isCache && _columns.TryGetValue(tableName, out var cached)) return cached.ToList();
            var parameters = new List<object>();
            string t = "@p0";
            string sql;
            int[] ordinals = { 0, 1, 2 };
            switch (_client.CurrentConnectionConfig.DbType)
            {
                case DbType.Sqlite:
                    // PRAGMA takes no parameter: the name goes in as a quoted identifier (columns cid, name, type, notnull, dflt_value, pk).
                    sql = "PRAGMA table_info(" + _client.Quote(tableName) + ")";
                    ordinals = new[] { 1, 2, 5 };
                    break;
                case DbType.MySql:
                    parameters.Add(tableName);
                    sql = "SELECT COLUMN_NAME, DATA_TYPE, CASE WHEN COLUMN_KEY = 'PRI' THEN 1 ELSE 0 END FROM information_schema.COLUMNS"
                        + " WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = " + t + " ORDER BY ORDINAL_POSITION";
                    break;
                default:
                    parameters.Add(tableName);
                    sql = "SELECT c.COLUMN_NAME, c.DATA_TYPE, CASE WHEN k.COLUMN_NAME IS NULL THEN 0 ELSE 1 END FROM INFORMATION_SCHEMA.COLUMNS c"
                        + " LEFT JOIN (SELECT ku.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE ku"
                        + " ON tc.CONSTRAINT_NAME = ku.CONSTRAINT_NAME AND tc.TABLE_NAME = ku.TABLE_NAME"
                        + " WHERE tc.CONSTRAINT_TYPE = 'PRIMARY KEY' AND tc.TABLE_NAME = " + t + ") k ON k.COLUMN_NAME = c.COLUMN_NAME"
                        + " WHERE c.TABLE_NAME = " + t + " ORDER BY c.ORDINAL_POSITION";
                    break;
            }
            var columns = _client.Run(sql, parameters, cmd =>
            {
                var list = new List<DbColumnInfo>();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        list.Add(new DbColumnInfo
                        {
                            TableName = tableName,
                            DbColumnName = Convert.ToString(r.GetValue(ordinals[0])),
                            DataType = Convert.ToString(r.GetValue(ordinals[1])),
                            IsPrimarykey = Convert.ToInt64(r.GetValue(ordinals[2])) > 0
                        });
                return list;
            });
            _columns[tableName] = columns;
            return columns.ToList();
        }

        public List<string> GetPrimaries(string tableName)
        {
            return GetColumnInfosByTableName(tableName, false).Where(c => c.IsPrimarykey).Select(c => c.DbColumnName).ToList();
        }
    }
}

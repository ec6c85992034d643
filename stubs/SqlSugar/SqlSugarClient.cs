// Stand-in for SqlSugar (SqlSugar): ConnectionConfig, DbType, InitKeyType, SqlSugarClient, SimpleClient<T> and
// DbFirst, as far as the callers use them. Each operation runs as SQL on a System.Data.SQLite, MySql.Data or
// System.Data.SqlClient connection of its own (opened and closed per operation), with values as parameters.
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace SqlSugar
{
    public enum DbType
    {
        MySql = 0,
        SqlServer = 1,
        Sqlite = 2
    }

    public enum InitKeyType
    {
        Attribute = 1
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
        public bool IsShardSameThread { get; set; }
        public InitKeyType InitKeyType { get; set; }
    }

    public interface ISqlSugarClient
    {
    }

    public interface IDbFirst
    {
        /// <summary>Reads the table list: the callers use it to probe the connection.</summary>
        void Init();
    }

    public class SqlSugarClient : ISqlSugarClient
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config;
            DbMaintenance = new DbMaintenanceProvider(this);
            DbFirst = new DbFirstProvider(this);
        }

        public ConnectionConfig CurrentConnectionConfig { get; }
        public IDbMaintenance DbMaintenance { get; }
        public IDbFirst DbFirst { get; }

        public ISugarQueryable<T> Queryable<T>() { return new SugarQueryable<T>(this); }

        public IInsertable<Dictionary<string, object>> Insertable(List<Dictionary<string, object>> columnDictionaryList)
        {
            return new DictionaryInsertable(this, columnDictionaryList);
        }

        public IUpdateable<Dictionary<string, object>> Updateable(List<Dictionary<string, object>> columnDictionaryList)
        {
            return new DictionaryUpdateable(this, columnDictionaryList);
        }

        internal DbConnection CreateConnection()
        {
            string cs = CurrentConnectionConfig.ConnectionString;
            switch (CurrentConnectionConfig.DbType)
            {
                case DbType.Sqlite: return new System.Data.SQLite.SQLiteConnection(cs);
                case DbType.MySql: return new MySql.Data.MySqlClient.MySqlConnection(cs);
                default: return new System.Data.SqlClient.SqlConnection(cs);
            }
        }

        internal string Quote(string name)
        {
            switch (CurrentConnectionConfig.DbType)
            {
                case DbType.MySql: return "`" + name.Replace("`", "``") + "`";
                case DbType.SqlServer: return "[" + name.Replace("]", "]]") + "]";
                default: return "\"" + name.Replace("\"", "\"\"") + "\"";
            }
        }

        /// <summary>Runs one statement with its parameters on a connection opened for it.</summary>
        internal TResult Run<TResult>(string sql, IList<object> parameters, Func<DbCommand, TResult> execute)
        {
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    if (parameters != null)
                    {
                        for (int i = 0; i < parameters.Count; i++)
                        {
                            DbParameter p = cmd.CreateParameter();
                            p.ParameterName = "@p" + i;
                            p.Value = parameters[i] ?? DBNull.Value;
                            cmd.Parameters.Add(p);
                        }
                    }
                    return execute(cmd);
                }
            }
        }

        /// <summary>Adds a value to the list and gives its placeholder.</summary>
        internal static string Param(IList<object> parameters, object value)
        {
            parameters.Add(value);
            return "@p" + (parameters.Count - 1);
        }
    }

    public class SimpleClient<T> where T : class, new()
    {
        public SimpleClient(ISqlSugarClient context)
        {
            Context = context;
        }

        public ISqlSugarClient Context { get; set; }
    }

    internal class DbFirstProvider : IDbFirst
    {
        private readonly SqlSugarClient _client;

        internal DbFirstProvider(SqlSugarClient client) { _client = client; }

        public void Init() { _client.DbMaintenance.GetTableInfoList(false); }
    }
}

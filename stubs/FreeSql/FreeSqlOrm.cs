// Stand-in for FreeSql (FreeSql): the IFreeSql that FreeSqlBuilder.Build returns. Each statement runs as SQL
// with parameters on a System.Data.SQLite, MySql.Data or System.Data.SqlClient connection.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using FreeSql.Internal;

namespace FreeSql
{
    internal class AopHolder : IAop
    {
        public event EventHandler<Aop.CurdAfterEventArgs> CurdAfter;
        internal void RaiseCurdAfter(object sender, Aop.CurdAfterEventArgs e) { CurdAfter?.Invoke(sender, e); }
    }

    internal class FreeSqlOrm : IFreeSql
    {
        private static readonly HashSet<string> _synced = new HashSet<string>();
        internal readonly DataType Type;
        internal readonly string ConnectionString;
        private readonly Action<DbCommand> _monitor;
        private readonly bool _autoSync;
        private readonly AopHolder _aop;
        internal readonly UnitOfWork Uow;

        internal FreeSqlOrm(DataType type, string connectionString, Action<DbCommand> monitor, bool autoSync, UnitOfWork uow, AopHolder aop = null)
        {
            Type = type;
            ConnectionString = connectionString;
            _monitor = monitor;
            _autoSync = autoSync;
            Uow = uow;
            _aop = aop ?? new AopHolder();
        }

        /// <summary>The same database, with its statements inside the unit of work's transaction.</summary>
        internal FreeSqlOrm Scoped(UnitOfWork uow) { return new FreeSqlOrm(Type, ConnectionString, _monitor, _autoSync, uow, _aop); }

        public IAop Aop => _aop;
        public ISelect<T> Select<T>() where T : class { return new Select<T>(this); }
        public IInsert<T> Insert<T>(T source) where T : class { return new Insert<T>(this, new List<T> { source }); }
        public IInsert<T> Insert<T>(List<T> source) where T : class { return new Insert<T>(this, source); }
        public IUpdate<T> Update<T>() where T : class { return new Update<T>(this); }
        public IDelete<T> Delete<T>() where T : class { return new Delete<T>(this); }
        public IUnitOfWork CreateUnitOfWork() { return new UnitOfWork(this); }
        public IBaseRepository<T> GetRepository<T>() where T : class { return new BaseRepository<T>(this); }
        public void Dispose() { }

        internal DbConnection CreateConnection()
        {
            switch (Type)
            {
                case DataType.Sqlite: return new System.Data.SQLite.SQLiteConnection(ConnectionString);
                case DataType.MySql: return new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
                default: return new System.Data.SqlClient.SqlConnection(ConnectionString);
            }
        }

        internal string Quote(string name)
        {
            switch (Type)
            {
                case DataType.MySql: return "`" + name + "`";
                case DataType.SqlServer: return "[" + name + "]";
                default: return "\"" + name + "\"";
            }
        }

        internal static object DbValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum) return Convert.ToInt32(value);
            return value;
        }

        /// <summary>Runs one statement on the unit of work's connection, or on a connection of its own.</summary>
        internal TResult Run<TResult>(string sql, Dictionary<string, object> parameters, Func<DbCommand, TResult> execute)
        {
            DbConnection conn = Uow != null ? Uow.Connection() : CreateConnection();
            try
            {
                if (conn.State != System.Data.ConnectionState.Open) conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    if (Uow != null) cmd.Transaction = Uow.Transaction;
                    if (parameters != null)
                    {
                        foreach (var kv in parameters)
                        {
                            var p = cmd.CreateParameter();
                            p.ParameterName = "@" + kv.Key.TrimStart('@', '?', ':');
                            p.Value = DbValue(kv.Value);
                            cmd.Parameters.Add(p);
                        }
                    }
                    _monitor?.Invoke(cmd);
                    var sw = Stopwatch.StartNew();
                    Exception error = null;
                    try
                    {
                        return execute(cmd);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        throw;
                    }
                    finally
                    {
                        sw.Stop();
                        _aop.RaiseCurdAfter(this, new Aop.CurdAfterEventArgs { Sql = sql, ElapsedMilliseconds = sw.ElapsedMilliseconds, Exception = error });
                    }
                }
            }
            finally
            {
                if (Uow == null) conn.Dispose();
            }
        }

        /// <summary>The table of T, created (or given its missing columns) on first use when UseAutoSyncStructure is on.</summary>
        internal TableInfo Table<T>()
        {
            var table = TableInfo.Get(typeof(T));
            if (_autoSync && !table.DisableSyncStructure)
            {
                string key = Type + "|" + ConnectionString + "|" + table.Type.FullName;
                lock (_synced)
                {
                    if (!_synced.Contains(key))
                    {
                        SyncStructure(table);
                        _synced.Add(key);
                    }
                }
            }
            return table;
        }

        private void SyncStructure(TableInfo table)
        {
            string name = Quote(table.Name);
            var defs = table.Columns.Select(c => Quote(c.Name) + " " + ColumnType(c)).ToList();
            var keys = table.Columns.Where(c => c.IsPrimary && !(Type == DataType.Sqlite && c.IsIdentity)).ToList();
            if (keys.Count > 0 && !(Type == DataType.Sqlite && table.Columns.Any(c => c.IsPrimary && c.IsIdentity)))
            {
                defs.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(c => Quote(c.Name))) + ")");
            }
            string create = Type == DataType.SqlServer
                ? "IF OBJECT_ID(N'" + name + "', N'U') IS NULL CREATE TABLE " + name + " (" + string.Join(", ", defs) + ")"
                : "CREATE TABLE IF NOT EXISTS " + name + " (" + string.Join(", ", defs) + ")";
            Run(create, null, cmd => cmd.ExecuteNonQuery());
            var existing = Run("SELECT * FROM " + name + " WHERE 1=0", null, cmd =>
            {
                using (var r = cmd.ExecuteReader())
                {
                    var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < r.FieldCount; i++) set.Add(r.GetName(i));
                    return set;
                }
            });
            foreach (var c in table.Columns.Where(c => !existing.Contains(c.Name)))
            {
                string add = Type == DataType.Sqlite ? " ADD COLUMN " : " ADD ";
                Run("ALTER TABLE " + name + add + Quote(c.Name) + " " + ColumnType(c, false), null, cmd => cmd.ExecuteNonQuery());
            }
        }

        private string ColumnType(ColumnInfo c, bool withKey = true)
        {
            Type t = Nullable.GetUnderlyingType(c.Property.PropertyType) ?? c.Property.PropertyType;
            bool sqlite = Type == DataType.Sqlite, mysql = Type == DataType.MySql;
            string type;
            if (t == typeof(string))
            {
                int len = c.StringLength == 0 ? 255 : c.StringLength;
                type = sqlite ? "TEXT" : len < 0 ? (mysql ? "text" : "nvarchar(max)") : (mysql ? "varchar(" + len + ")" : "nvarchar(" + len + ")");
            }
            else if (t == typeof(long)) type = sqlite ? "INTEGER" : "bigint";
            else if (t.IsEnum || t == typeof(int) || t == typeof(short) || t == typeof(byte)) type = sqlite ? "INTEGER" : "int";
            else if (t == typeof(bool)) type = sqlite ? "BOOLEAN" : mysql ? "tinyint(1)" : "bit";
            else if (t == typeof(decimal)) type = sqlite ? "DECIMAL(18,4)" : "decimal(18,4)";
            else if (t == typeof(double)) type = sqlite ? "REAL" : mysql ? "double" : "float";
            else if (t == typeof(float)) type = sqlite ? "REAL" : mysql ? "float" : "real";
            else if (t == typeof(DateTime)) type = sqlite ? "DATETIME" : "datetime";
            else if (t == typeof(Guid)) type = sqlite ? "CHARACTER(36)" : mysql ? "char(36)" : "uniqueidentifier";
            else if (t == typeof(byte[])) type = sqlite ? "BLOB" : mysql ? "blob" : "varbinary(max)";
            else type = sqlite ? "TEXT" : mysql ? "varchar(255)" : "nvarchar(255)";
            if (!withKey) return type;
            if (c.IsIdentity)
            {
                if (sqlite) return "INTEGER PRIMARY KEY AUTOINCREMENT";
                return type + (mysql ? " NOT NULL AUTO_INCREMENT" : " IDENTITY(1,1) NOT NULL");
            }
            return c.IsPrimary ? type + " NOT NULL" : type;
        }

        /// <summary>Fills new T objects from the reader, column by column, by name.</summary>
        internal static List<T> Read<T>(DbDataReader reader, TableInfo table)
        {
            var list = new List<T>();
            var cols = new ColumnInfo[reader.FieldCount];
            for (int i = 0; i < cols.Length; i++) cols[i] = table.Find(reader.GetName(i));
            while (reader.Read())
            {
                T item = (T)Activator.CreateInstance(typeof(T), true);
                for (int i = 0; i < cols.Length; i++)
                {
                    if (cols[i] == null || reader.IsDBNull(i)) continue;
                    cols[i].Property.SetValue(item, ChangeType(reader.GetValue(i), cols[i].Property.PropertyType));
                }
                list.Add(item);
            }
            return list;
        }

        internal static object ChangeType(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, Convert.ToInt64(value));
            if (t == typeof(Guid)) return value is byte[] b ? new Guid(b) : Guid.Parse(value.ToString());
            if (t == typeof(bool) && value is string sb) return sb == "1" || sb.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(TimeSpan)) return value is string ts ? TimeSpan.Parse(ts) : TimeSpan.FromTicks(Convert.ToInt64(value));
            return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

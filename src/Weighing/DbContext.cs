/*
 * Runs database work for one configured server through Dapper, for SQL Server, MySQL, Oracle or
 * SQLite, chosen by the DbSet's DbType. Each call builds a connection and picks an ISqlAdapter
 * that supplies the provider's DDL text, escaping, parameter prefix and paging. It covers schema
 * upkeep, script files, generated insert, update and delete SQL, and queries with paging. Most
 * calls open a fresh connection from GetDbConnection, but once BeginTrans stores a transaction in
 * _transaction, the write methods run on that transaction's connection until Commit or Rollback
 * clears it. Generated SQL is built once per cache key in SqlCache. Failures are mostly logged and
 * returned as false, 0, -1 or an empty result, and errors judged to be a lost connection set
 * IsConnectionFailed and raise the static ConnectionFailed event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

using Dapper;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;

namespace Weighing
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public partial class DbContext : IDisposable, IDbContext
    {
        /// <summary>
        /// Provider-specific SQL builder, set in the constructor from the DbSet's DbType.
        /// GetDbConnection replaces it with a new adapter of the same provider on every call, so
        /// code that reads ef after a connection is made sees that newer instance.
        /// </summary>
        private ISqlAdapter ef; // 数据库类型
        /// <summary>
        /// Settings passed to the constructor. DbType picks the provider and the adapter; DbName
        /// and TableSuffix feed the generated SQL and schema queries.
        /// </summary>
        private DbSet db; // 设置
        /// <summary>
        /// Built once in the constructor from db.Build(). GetDbConnection gives it to each
        /// connection it creates, while GetConnection(dbset) overrides it with that dbset's own
        /// string.
        /// </summary>
        private string connectionString; // 连接字符串
        /// <summary>
        /// Set by BeginTrans and cleared by Commit or Rollback. While it is set, Execute,
        /// ExecuteSql, ExecuteBySql, the insert, update and delete cores and the batch methods run
        /// on its Connection with it attached. Queries and ExecuteScalar still open their own
        /// connections.
        /// </summary>
        private IDbTransaction _transaction; // 数据库事务
        /// <summary>
        /// Static, so one handler attached anywhere hears failures from every DbContext instance.
        /// OnConnectionFailed raises it only for errors that IsConnectionBrokenException accepts.
        /// </summary>
        public static event EventHandler<ConnectionFailedEventArgs> ConnectionFailed;
        /// <summary>
        /// Payload for ConnectionFailed: the failing error's message and the exception itself.
        /// Exception is null only when a caller leaves out the second constructor argument.
        /// </summary>
        public class ConnectionFailedEventArgs : EventArgs
        {
            private readonly string _message;
            private readonly Exception _ex;
            public ConnectionFailedEventArgs(string message, Exception ex = null)
            {
                _message = message;
                _ex = ex;
            }
            public string Message => _message;
            public Exception Exception => _ex;
        }
        /// <summary>
        /// dapper 用于保存查询类型映射  dbcontext 自己扩展一个类，用于保存sql映射
        /// </summary>
        private readonly SqlCache<string/* nameORsql */, string/* exeSql */> SqlCache = new SqlCache<string, string>();
        /// <summary>
        /// Shared by all instances. It starts as true, and OnConnectionFailed sets it to true again
        /// whenever a broken connection is reported.
        /// </summary>
        public static bool IsConnectionFailed = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbset"></param>
        public DbContext(DbSet dbset)
        {
            // dapper扩展guid类型
            SqlMapper.AddTypeHandler(typeof(Guid), new GuidHandler());

            db = dbset;
            // The connection string is built here once. Later changes to the DbSet object do not
            // reach GetDbConnection, but GetConnection(dbset) calls Build again for whatever DbSet
            // it is given.
            connectionString = dbset.Build(); // 构造连接字符串
            // The adapter is chosen by the same DbType switch GetDbConnection uses, so both agree
            // on the provider. Any unlisted type falls to SQLite.
            ef = GetAdapter(dbset.DbType);
            ef.DbName = db.DbName;
        }

        #region 数据库连接
        /// <summary>
        /// 新建数据库连接
        /// </summary>
        /// <returns></returns>
        private IDbConnection GetDbConnection()
        {
            // Returns a closed connection. Dapper opens and closes a closed connection around each
            // call, which is why most callers never call Open. The transaction and rebuild paths
            // open it explicitly because they need one session.
            IDbConnection connection = null;
            switch (db.DbType)
            {

                case DatabaseType.SqlServer:
                    // Each branch also replaces ef, so after this call ef is a fresh adapter of
                    // the same provider, with DbName copied below.
                    ef = new SqlServerAdapter();
                    connection = new SqlConnection();
                    break;
                case DatabaseType.MySql:
                    ef = new MySqlAdapter();
                    connection = new MySqlConnection();
                    break;
                case DatabaseType.Oracle:
                    ef = new OracleAdapter();
                    connection = new OracleConnection();
                    break;
                default:
                    ef = new SqliteAdapter();
                    connection = new SQLiteConnection();
                    break;
            }
            // Each call yields a new connection object, so two calls in one method give two
            // separate sessions; a temp table or transaction on one is not seen by the other.
            connection.ConnectionString = connectionString;
            ef.DbName = db.DbName;
            return connection;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // The transaction is disposed, together with the connection it opened in BeginTrans.
            var transConnection = GetTransaction()?.Connection;
            // Connection was read just above, before Dispose, since a committed or disposed
            // ADO.NET transaction may report a null Connection, leaving no way to close it
            // afterwards.
            GetTransaction()?.Dispose();
            transConnection?.Dispose();

            GetDbConnection()?.Dispose();
        }

        /// <summary>
        /// Tests the settings passed in, not this instance's own. It opens a connection, reports
        /// whether the state reached Open, and the using disposes it either way. Any exception is
        /// logged and gives false.
        /// </summary>
        public bool CheckConnection(DbSet dbset)
        {
            try
            {
                using var connection = GetConnection(dbset);
                connection.Open();
                return connection.State == ConnectionState.Open;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库连接失败；无法打开数据库连接。", ex);
                // Only errors classed as a lost connection raise ConnectionFailed. Others, such as
                // a login to a missing database that the check does not match, are only logged.
                // This pattern repeats across the class.
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Connection for this instance's own settings, returned closed.
        /// </summary>
        public IDbConnection GetConnection()
        {
            return GetConnection(db);
        }

        /// <summary>
        /// Picks the connection class from dbset.DbType and applies dbset's connection string.
        /// Example: with db on SQL Server and a MySQL dbset, a MySqlConnection with the MySQL
        /// string is returned. With a SQL Server dbset pointing at another server, the connection
        /// comes from GetDbConnection, which also refreshes ef, and then gets the other server's
        /// string.
        /// </summary>
        public IDbConnection GetConnection(DbSet dbset)
        {
            IDbConnection connection = null;
            // ef stays on db.DbType; SQL for dbset's provider comes from GetAdapter(dbset.DbType).
            switch (dbset.DbType)
            {

                case DatabaseType.SqlServer:
                    connection = new SqlConnection();
                    break;
                case DatabaseType.MySql:
                    connection = new MySqlConnection();
                    break;
                case DatabaseType.Oracle:
                    connection = new OracleConnection();
                    break;
                default:
                    connection = new SQLiteConnection();
                    break;
            }
            string strCon = dbset.Build();
            // When the providers match, the object from GetDbConnection replaces the one from the
            // switch above. That call also renews ef as a side effect.
            if (dbset.DbType == db.DbType)
            {
                connection = GetDbConnection();
            }

            // Set after the swap above, so dbset's string wins over the connectionString that
            // GetDbConnection assigned.
            connection.ConnectionString = strCon;
            return connection;
        }

        /// <summary>
        /// Returns a new adapter on each call, for SQL that must suit a DbSet other than db. Like
        /// the connection switches, any unlisted type gets SqliteAdapter.
        /// </summary>
        private ISqlAdapter GetAdapter(DatabaseType dbType)
        {
            switch (dbType)
            {
                case DatabaseType.SqlServer:
                    return new SqlServerAdapter();
                case DatabaseType.MySql:
                    return new MySqlAdapter();
                case DatabaseType.Oracle:
                    return new OracleAdapter();
                default:
                    return new SqliteAdapter();
            }
        }
        #endregion

        #region 数据库事务
        /// <summary>
        /// 获取当前事务
        /// </summary>
        /// <returns></returns>
        private IDbTransaction GetTransaction()
        {
            // Single point of access for the active transaction; null means each write runs on its
            // own connection.
            return _transaction;
        }

        private void SetTransaction(IDbTransaction transaction)
        {
            _transaction = transaction;
        }

        /// <summary>
        /// 开启事务
        /// </summary>
        /// <returns></returns>
        public DbContext BeginTrans()
        {

            // The opened connection is owned by the transaction from here on. It is reached only
            // through _transaction.Connection, and Commit, Rollback and Dispose close it.
            var connection = GetConnection(db);
            try
            {
                // Open must precede BeginTransaction, which ADO.NET providers refuse on a closed
                // connection.
                connection.Open();
                SetTransaction(connection.BeginTransaction());
                // Returns this so calls can chain. The transaction stays on this instance until
                // Commit or Rollback clears it.
                return this;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；无法开启事务。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                // Rethrown after logging. Open or BeginTransaction failed before SetTransaction
                // ran, so _transaction keeps its earlier value.
                throw;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // A failed commit is logged and rethrown to the caller.
            var connection = GetTransaction()?.Connection;
            try
            {
                // With no transaction, nothing is committed and only the cleanup below runs, so a
                // second Commit just clears an already empty slot.
                if (GetTransaction() != null)
                {
                    GetTransaction().Commit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("提交事务时发生异常。", ex);
                throw;
            }
            finally
            {
                // Runs whether the commit succeeded or threw, so when Commit returns or throws,
                // _transaction is null and the captured connection is disposed.
                GetTransaction()?.Dispose();
                SetTransaction(null!);
                connection?.Dispose();
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void Rollback()
        {
            // The steps run in order with no try/finally, so the clearing and disposal below
            // happen only when Rollback itself does not throw.
            var connection = GetTransaction()?.Connection;
            GetTransaction()?.Rollback();
            GetTransaction()?.Dispose();
            SetTransaction(null!);
            connection?.Dispose();
        }
        #endregion

        #region 采用EF架构方法实现的数据库方法
        /// <summary>
        /// Adds to dstTable every srcTable column that has no column in dstTable with the same name
        /// and ColumnType, one AddColumn call each, and returns true whatever those calls report.
        /// Example: src (Id Int32, Name String) and dst (Id Int32, Name Int32) lead to
        /// AddColumn(dst, Name String), because the type differs. On SQLite, GetColumnInfo reads
        /// every column as String, so only names decide there.
        /// </summary>
        public bool SyncStruct(string srcTable, string dstTable) 
        {
            var srcColumns = GetFields(srcTable);
            var dstColumns = GetFields(dstTable);
            foreach (var column in srcColumns)
            { 
                if(dstColumns.FirstOrDefault(x=>x.ColumnName==column.ColumnName && x.ColumnType==column.ColumnType)==null)
                {
                    AddColumn(dstTable, column);
                }   
            }
            return true;    
        }
        /// <summary>
        /// Runs the statements on a connection for dbset, joining up to batchSize of them with
        /// newlines into one command per round. There is no transaction, so batches run before a
        /// failure stay applied and the method returns false. Example: 5 statements with batchSize
        /// 2 run as statements 0–1, then 2–3, then 4.
        /// </summary>
        public bool ExecuteSql(DbSet dbset, List<string> sqlList, int batchSize)
        {
            using var connection = GetConnection(dbset);
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库执行异常；无法打开数据库连接。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return false;
            }
            try
            {
                for (int i = 0; i < sqlList.Count; i += batchSize)
                {
                    // Math.Min keeps the last range inside the list. With Count 5 at i = 4 it
                    // takes 1 statement.
                    var currentBatch = sqlList.GetRange(i, Math.Min(batchSize, sqlList.Count - i));
                    string batchSql = string.Join(Environment.NewLine, currentBatch); // 将多个语句合并，并使用系统换行符分隔
                    using var command = connection.CreateCommand();
                    command.CommandText = batchSql;
                    command.CommandTimeout = 7200; // 设置命令执行超时时间为 7200 秒
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行SQL脚本时发生错误。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            finally
            {
                // The using declaration disposes the connection too; this Close ends the session
                // before the return value is handed back.
                if (connection != null && connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            return false;
        }
        /// <summary>
        /// Runs a script file on a connection for dbset. For SQL Server, lines are collected until
        /// a line that is only GO, with fixed database names and the %VERDBFILE% and %DBPATH%
        /// placeholders rewritten from dbName and dbset.DbPath. For MySQL, the database is created
        /// and selected first, and each line holding a semicolon closes a statement. Other
        /// providers add no lines, so nothing runs and true is returned. An open failure or an
        /// error outside the per-line catch gives false.
        /// </summary>
        public bool ExecuteSqlFile(DbSet dbset, string dbName, string sqlFile)
        {
            using var connection = GetConnection(dbset);
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库执行异常；无法打开数据库连接。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return false;
            }
            try
            {
                // 注意要先建立 数据库 再 建表
                if (dbset.DbType == DatabaseType.MySql)
                {
                    // The database is created with an empty path, and the `use` below makes the
                    // rest of the script run in dbName on this same connection.
                    var sql1 = GetAdapter(dbset.DbType).AddDatabaseSql(dbName, string.Empty);
                    connection.Execute(sql1);
                    connection.Execute($"use {dbName} ");
                }
                // The file is opened for reading only, so other readers may keep it open.
                using var fs = new FileStream(sqlFile, FileMode.Open, FileAccess.Read);
                // Lines are decoded as UTF-8. The reader sits on fs, which the using disposes.
                StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                StringBuilder builder = new StringBuilder();
                string strLine = string.Empty;

                // MySql 按分号分成多行执行
                bool blHaveData = false; // 是否需要使用 change database 切换语句
                // Blocks are built line by line. A block runs only when its end marker is read, or
                // after the loop for whatever is left over.
                while ((strLine = sr.ReadLine()) != null)
                {
                    try
                    {
                        // GO is matched after trimming and ignoring case, and is not itself added
                        // to the block sent to the server.
                        if (dbset.DbType == DatabaseType.SqlServer)
                        {
                            if (strLine.Trim().ToUpper() != "GO")
                            {
                                // 替换数据库名称
                                strLine = strLine.Replace(@"try_WeighingDB_File", $"{dbName}_File");
                                strLine = strLine.Replace(@"try_WeighingDB_LOG", $"{dbName}_LOG");
                                // Runs after the two longer replacements. Done first, it would
                                // turn try_WeighingDB_File into try_{dbName}_File, the _File
                                // pattern would no longer match, and the try_ prefix would stay.
                                strLine = strLine.Replace("WeighingDB", $"{dbName}");
                                strLine = strLine.Replace("WeighingLibDB", $"{dbName}");
                                strLine = strLine.Replace("%VERDBFILE%", $"{dbName}");

                                // 说明数据库路径内容不是空的 需要创建文件夹，权限范围可能是问题
                                if (strLine.IndexOf("%DBPATH%") > -1)
                                {
                                    blHaveData = true;
                                }
                                // The placeholder is replaced after the test above, so blHaveData
                                // still records that this block used the path.
                                strLine = strLine.Replace("%DBPATH%", dbset.DbPath);

                                builder.AppendLine(strLine);
                            }
                            else
                            {
                                // GO 开始执行脚本
                                string str = builder.ToString();

                                // Each block is traced before it runs, followed by a GO marker
                                // line.
                                LogHelper.Trace(str);
                                LogHelper.Trace("--GO--");
                                // Cleared before executing, so a block that fails here is not
                                // carried into the next one.
                                builder.Remove(0, builder.Length);
                                // A block that used %DBPATH% gets a fallback: if it fails, the
                                // adapter's plain create-database SQL for dbName runs instead,
                                // with an empty path.
                                if (blHaveData)
                                {
                                    try
                                    {
                                        connection.Execute(str);
                                    }
                                    catch
                                    {
                                        string createDbSql = GetAdapter(dbset.DbType).AddDatabaseSql(dbName, string.Empty);
                                        connection.Execute(createDbSql);
                                    }

                                    blHaveData = false;
                                }
                                else
                                {
                                    connection.Execute(str);
                                }
                            }
                        }

                        if (dbset.DbType == DatabaseType.MySql)
                        {
                            // A semicolon anywhere in the line closes the statement. Example: the
                            // lines "create table t (" and "id int);" run together as one
                            // statement once the second is read.
                            if (strLine.LastIndexOf(';') > -1)
                            {
                                builder.AppendLine(strLine);
                                string str = builder.ToString();
                                builder.Remove(0, builder.Length);
                                LogHelper.Trace(str);
                                connection.Execute(str);
                            }
                            else
                            {
                                builder.AppendLine(strLine);
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        // Only SqlException is caught per line, so that error skips to the next
                        // line. Any other type, MySqlException included, leaves the loop, ends in
                        // the outer catch, and the method returns false.
                        LogHelper.Error("SQL异常；执行数据库命令时发生错误。", ex);
                    }
                }
                // The last block may end without GO or a semicolon, so it is run here.
                string rest = builder.ToString();
                // A tail of only whitespace is skipped, so a script ending in GO or a semicolon
                // runs nothing extra here.
                if (!string.IsNullOrWhiteSpace(rest))
                {
                    LogHelper.Trace(rest);
                    connection.Execute(rest);
                }
                // fs is disposed here and again by its using declaration; a second Dispose on a
                // FileStream does nothing.
                fs.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行SQL脚本时发生错误。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            finally
            {
                if (connection != null && connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            return false;
        }

        /// <summary>
        /// For SQLite, checks for the file {dbName}.db next to the application; other providers run
        /// the adapter's existence query and read a count above 0 as present. The choice follows
        /// ef, that is this instance's provider. Errors are logged and read as absent.
        /// </summary>
        public bool ExistDatabase(string dbName)
        {
            try
            {
                if (ef is SqliteAdapter)
                {
                    // Built with a backslash separator, so the lookup is in the application's base
                    // directory under Windows path rules.
                    var dbPath = @$"{AppDomain.CurrentDomain.BaseDirectory}\{dbName}.db";
                    if (File.Exists(dbPath))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    string sql = ef.ExistDatabaseSql(dbName);
                    // ExecuteScalar catches its own errors and returns 0, so a failed query comes
                    // back as false here without reaching the catch below.
                    return ExecuteScalar<int>(sql) > 0;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；检查数据库是否存在失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            return false;
        }
        /// <summary>
        /// Same check on a connection for dbset. The query comes from an adapter for dbset's
        /// provider, so a SQLite dbset runs the adapter's SQL rather than the file test of the
        /// other overload.
        /// </summary>
        public bool ExistDatabase(DbSet dbset, string dbName)
        {
            using var connection = GetConnection(dbset);
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库执行异常；检查数据库时无法打开数据库连接。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return false;
            }
            try
            {
                // Uses an adapter for dbset's provider, so the check SQL matches the connection it
                // runs on.
                string sql = GetAdapter(dbset.DbType).ExistDatabaseSql(dbName);
                return connection.ExecuteScalar<int>(sql) > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；检查数据库是否存在失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            finally
            {
                if (connection != null && connection.State != ConnectionState.Closed)
                    connection.Close();
            }

            return false;
        }

        /// <summary>
        /// 创建数据库；SQLite 只检查本地数据库文件是否存在
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public bool CreateDatabase(string dbName, string dbPath)
        {
            try
            {
                // SQLite databases are not created here. A missing file throws, which the catch
                // below logs and turns into false.
                if (ef is SqliteAdapter)
                {
                    if (!File.Exists(@$"{AppDomain.CurrentDomain.BaseDirectory}\{dbName}.db"))
                    {
                        throw new Exception("本地数据库文件不存在，创建数据库失败。");
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // ExecuteSql runs the create on the open transaction when there is one,
                    // otherwise on a fresh connection. It returns false on failure.
                    string sql = ef.AddDatabaseSql(dbName, dbPath);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；创建数据库失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            return false;
        }

        /// <summary>
        /// 删除数据库；SQLite 直接删除本地数据库文件
        /// </summary>
        /// <param name="dbName"></param>
        public bool DeleteDatabase(string dbName)
        {
            try
            {
                // For SQLite, true comes back even when no file existed.
                if (ef is SqliteAdapter)
                {
                    var dbPath = @$"{AppDomain.CurrentDomain.BaseDirectory}\{dbName}.db";
                    if (File.Exists(dbPath))
                    {
                        // A file still in use makes File.Delete throw, and the catch then returns
                        // false.
                        File.Delete(dbPath);
                    }
                    return true;
                }
                else
                {
                    string sql = ef.DropDatabaseSql(dbName);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；删除数据库失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Lists the tables of dbName through the adapter's query, mapped to TableModel. On error
        /// an empty list comes back, the same as a database with no tables.
        /// </summary>
        public List<TableModel> GetTables(string dbName)
        {
            try
            {
                var sql = ef.GetTableSql(dbName);
                using var connection = GetDbConnection();
                // ToList materializes the rows while the connection is still in scope.
                return connection.Query<TableModel>(sql).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；获取表结构失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }

            return new List<TableModel>();
        }


        /// <summary>
        /// Not wrapped in try: ExecuteScalar already logs and returns 0 on error, so a failed check
        /// reads as a missing table.
        /// </summary>
        public bool ExistTable(string tableName)
        {
            var sql = ef.ExistTableSql(tableName);
            return ExecuteScalar<int>(sql) > 0;
        }

        /// <summary>
        /// Returns false both when the table already exists and when creation fails. It returns
        /// true only after the adapter's create SQL ran without error.
        /// </summary>
        public bool CreateTable(string tableName, List<ColumnInfo> columns)
        {
            try
            {
                // Runs on its own connection through ExecuteScalar, even while a transaction is
                // open, so a table created earlier in that uncommitted transaction might not be
                // visible here.
                if (!ExistTable(tableName))
                {
                    var sql = ef.AddTableSql(tableName, columns);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；创建表结构失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }

            return false;
        }

        public bool DeleteTable(string tableName)
        {
            try
            {
                // Runs through ExecuteSql, so the drop joins an open transaction if there is one.
                var sql = ef.DropTableSql(tableName);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；删除表结构失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// SQL 拷贝构建
        /// 前提 dstTable 与 srcTable 是同构的
        /// </summary>
        /// <param name="srcTable"></param>
        /// <param name="dstTable"></param>
        /// <returns></returns> 
        public bool CopyTable(string srcTable, string dstTable)
        {
            try
            {
                // On SQLite only the structure is copied: CopyTableStruct creates dstTable from
                // srcTable's columns and moves no rows. Other providers run whatever
                // ef.CopyTableSql builds.
                if (ef is SqliteAdapter)
                {
                    return CopyTableStruct(srcTable, dstTable);
                }
                else
                {
                    string sql = ef.CopyTableSql(srcTable, dstTable);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行拷贝表命令失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// 判断视图是否存在
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns> 
        public bool ExistView(string viewName)
        {
            // A count above 0 means the view exists; a failed query gives 0 and reads as absent.
            string sql = ef.ExistViewSql(viewName);
            return ExecuteScalar<int>(sql) > 0;
        }
        /// <summary>
        /// Returns false after a logged error, for example when the view does not exist and the
        /// adapter's SQL does not guard against that.
        /// </summary>
        public bool DropView(string viewName)
        {
            string sql = ef.DropViewSql(viewName);
            return ExecuteSql(sql);
        }
        public IEnumerable<string> GetViews(string dbName)
        {
            string sql = ef.GetViewSql(dbName);
            using var connection = GetDbConnection();
            // Dapper buffers query results by default, so the names are all read before the using
            // disposes the connection.
            return connection.Query<string>(sql);
        }
        /// <summary>
        /// SQL 存储过程查询
        /// </summary> 
        public bool ExistProc(string procName)
        {
            // Same count test as ExistView, using the adapter's procedure query.
            string sql = ef.ExistProcSql(procName);
            return ExecuteScalar<int>(sql) > 0;
        }
        /// <summary>
        /// SQL 列信息查询
        /// </summary>
        /// <param name="tableOrView">表名</param>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public DataTable GetColumns(string tableOrView, string dbName)
        {
            // Returns the adapter's column listing as a DataTable. GetColumnInfo reads its fields
            // by position, so the adapter's column order matters. A failed query gives an empty
            // table.
            string sql = ef.GetColumns(tableOrView,dbName);
            return GetDataTable(sql);
        }
        /// <summary>
        /// SQL 判断数据表是否存在字段值
        /// </summary> 
        public bool ExistColumn(string tableName, string columnName)
        {
            // On SQLite the answer comes from filtering GetColumns' table with DataTable.Select on
            // a ColumnName field, whose string comparison ignores case by default. Other providers
            // ask the adapter's query.
            if (db.DbType == DatabaseType.Sqlite)
            {
                return GetColumns(tableName, string.Empty).Select("ColumnName='" + columnName + "'").Length > 0;
            }
            else
            {
                string sql = ef.ExistFieldSql(tableName, columnName);
                return ExecuteScalar<int>(sql) > 0;
            }
        }
        /// <summary>
        /// SQL 判断数据表是否存在自增长键
        /// </summary> 
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool ExistIdentity(string tableName, string columnName)
        {
            // A count above 0 means the column is an identity column; errors read as false.
            string sql = ef.ExistIdentitySql(tableName, columnName);
            return ExecuteScalar<int>(sql) > 0;
        }

        /// <summary>  
        /// 向表中添加字段，已经存在的则不添加。  
        /// [{"TableName": "muser","ColumnName": "UserId","ColumnType": "string","Length": 64,
        /// "DefaultValue": "","NotNull": false,"Description": "用户Id主键(try_UserId)"}]  
        /// 表名与字段名可以是逗号分隔的多个名称；表不存在时跳过  
        /// </summary>  
        /// <param name="tableList">配置记录</param>  
        /// <param name="verDate">指定某个数据库版本</param>  
        /// <returns>增加字段表的记录数</returns>  
        [Execute]
        public int AddColumn(List<TableStruct> tableList, System.DateTime verDate) 
        {
            //      只增加和修改字段不会修改或删除已经存在的字段，如果删除字段可以增加备注类似try_XXXXXXX
            //      尤其如果是主键 更需要这样的数据库字段管理方式  而不是简单的删除原表做一个新表 
            //      因为数据库旧数据表必须留着以便兼容旧版本客户需要
            var addColumnCount = 0;     // 增加字段表数
            // Filled only with the split and stripped names built below.
            var columnList = new List<TableStruct>();
            // 初始化的 表名 可能存在 “表名1,表名2,表名3”
            // 初始化的 字段名可能同样是 “字段1,字段2,字段3”
            foreach (var tables in tableList.Where(x => x.ColumnName != "AddTableVer" && x.ColumnType != ColumnType.Index).ToList())
            {
                // Entries named AddTableVer and index entries were filtered out above. Each
                // TableName may list several tables separated by commas.
                var names = Utils.SplitToList(tables.TableName, ",");
                // Example: TableName "try_A, B" and ColumnName "X,Y" expand to A.X, A.Y, B.X and
                // B.Y. Each name has every "try_" removed and is trimmed.
                foreach (var t in names)
                {
                    // 表名
                    var tableName = t.Replace("try_", string.Empty).Trim();
                    var cols = Utils.SplitToList(tables.ColumnName, ",");
                    foreach (var c in cols) 
                    {
                        // 字段名
                        var columnName = c.Replace("try_", string.Empty).Trim();
                        // Each expanded pair copies the entry's type, length, precision, default,
                        // description and NotNull, so all columns from one entry share them.
                        columnList.Add(new TableStruct
                        {
                            TableName = tableName,
                            ColumnName = columnName,
                            ColumnType = tables.ColumnType,
                            DefaultValue = tables.DefaultValue,
                            Description = tables.Description,
                            Length = tables.Length,
                            Precision = tables.Precision,
                            NotNull = tables.NotNull
                        });
                    }
                }
            }

            // LINQ GroupBy keeps tables in first-seen order. Each table is handled on its own
            // below, with one connection shared by all of them.
            var groups = columnList.GroupBy(x => x.TableName);
            // With no entries left after filtering, no connection is made and 0 is returned.
            if (groups.Count() > 0)
            {
                // Starts closed, so Dapper opens and closes it around each call below.
                using var connection = GetDbConnection();
                foreach (var group in groups)
                {
                    var tableName = group.Key;
                    var sql = string.Empty;
                    try
                    {
                        // 判断指定的表是否存在
                        sql = ef.ExistTableSql(tableName);
                        // A table that does not exist is skipped with a debug log; its columns are
                        // not created.
                        if (connection.ExecuteScalar<long>(sql) == 0)
                        {
                            LogHelper.Debug($"{tableName}表不存在");
                            continue;
                        }

                        // Existing columns are read with the same adapter query GetFields uses,
                        // but on this connection.
                        var dt = new DataTable(nameof(DataTable));
                        sql = ef.GetColumns(tableName, db.DbName);
                        var dr = connection.ExecuteReader(sql);
                        dt.Load(dr);
                        var existColumns = GetColumnInfo(dt, db.DbType);

                        // Keyed by lower-case name, so a column listed twice for one table in this
                        // run is added once.
                        var addedColumns = new Dictionary<string, object>();
                        var batchColumns = new List<ColumnInfo>();
                        foreach (var column in group)
                        {
                            // Cleared on the expanded copies, so AddColumnSql receives each column
                            // as neither key nor auto-increment.
                            column.IsPk = false;
                            column.AutoIncrement = false;
                            var lowerName = column.ColumnName.ToLower();
                            // Example: existing "userid" and requested "UserId" match in lower
                            // case, so nothing is added for it.
                            if (!addedColumns.ContainsKey(lowerName) && existColumns.FirstOrDefault(x => x.ColumnName.ToLower() == lowerName) == null)
                            {
                                // SQLite and SQL Server add one column per statement. MySQL
                                // columns wait for one batch statement. For Oracle neither branch
                                // runs, and the name is still recorded below.
                                if (db.DbType == DatabaseType.Sqlite || db.DbType == DatabaseType.SqlServer)
                                {
                                    // 添加单个字段
                                    sql = ef.AddColumnSql(tableName, column).Trim();
                                    // An empty statement from the adapter is skipped and not
                                    // counted.
                                    if (!sql.IsEmpty())
                                    {
                                        // Each ALTER gets a 300-second timeout, since altering a
                                        // large table can take long.
                                        connection.Execute(sql, commandTimeout: 300);
                                        addColumnCount++;
                                    }
                                }
                                else if (db.DbType == DatabaseType.MySql)
                                {
                                    // Collected so the adapter can add all of this table's MySQL
                                    // columns in one statement.
                                    batchColumns.Add(column);
                                }
                                // Recorded even when no SQL ran, so a repeated name in the group
                                // is not tried again.
                                addedColumns.Add(lowerName, column);
                            }
                        }

                        // 批量添加字段
                        if (batchColumns.Count > 0)
                        {
                            // One statement per table, counted once whatever its size. Example:
                            // three new MySQL columns on one table add 1 to addColumnCount, while
                            // three on SQL Server add 3.
                            sql = ef.AddColumnSql(tableName, batchColumns);
                            LogHelper.Debug(tableName + " 批量添加字段：" + sql);
                            connection.Execute(sql, commandTimeout: 300);
                            addColumnCount++;
                            LogHelper.Debug(tableName + " 添加字段数：" + batchColumns.Count.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure stops only this table. Columns already added to it stay, and
                        // the loop moves on to the next table.
                        LogHelper.Error("执行数据库升级时失败 表[%s] Sql[%s]。", tableName, sql, ex);
                    }
                }
            }
            // The count is of statements run, not of columns or tables.
            return addColumnCount;
        }
        /// <summary>  
        /// 已弃用
        /// </summary>  
        [Obsolete("弃用")]
        public int AddColumn20240521(List<TableStruct> tableList, System.DateTime verDate)
        {
            string sql = string.Empty;
            int addColumnCount = 0;
            // An empty list returns 0 at once, before any connection is made.
            if (tableList.Count <= 0)
            {
                LogHelper.Debug("无表需要执行升级工作.");
                return addColumnCount;
            }
            // One connection for the table checks; ExistColumn below opens its own through
            // GetColumns or ExecuteScalar.
            using var connection = this.GetDbConnection();
            foreach (var tables in tableList)
            {
                var names = Utils.SplitToList(tables.TableName, ",");
                foreach (var n in names)
                {
                    // 表名
                    var tableName = n.Replace("try_", string.Empty).Trim();
                    // 循环 字段名可能存在“字段1,字段2,字段3”
                    var cols = Utils.SplitToList(tables.ColumnName, ",");

                    foreach (var c1 in cols)
                    {
                        // 字段名
                        sql = string.Empty;
                        var columnName = c1.Replace("try_", string.Empty).Trim();

                        // 添加新列 需要考虑 表存在检测
                        try
                        {
                            sql = ef.ExistTableSql(tableName);
                            // A column is added only when its table exists and ExistColumn does
                            // not find it. Each pair is checked and added on its own, and an error
                            // skips only that pair.
                            if (connection.ExecuteScalar<int>(sql) > 0 && !ExistColumn(tableName, columnName))
                            {
                                tables.ColumnName = columnName;
                                sql = ef.AddColumnSql(tableName, tables);
                                connection.Execute(sql);
                                addColumnCount++;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error("执行数据库升级时失败 表[%s] 字段[%s] Sql[%s]。", tableName, columnName, sql, ex);
                        }
                    }
                }
            }

            return addColumnCount;
        }

        /// <summary>
        /// Adds one column with the adapter's SQL through ExecuteSql, which joins an open
        /// transaction. SyncStruct calls this per missing column.
        /// </summary>
        public bool AddColumn(string tableName, ColumnInfo column)
        {
            try
            {
                var sql = ef.AddColumnSql(tableName, column);
                return ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；添加字段失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// SQLite drops the column by rebuilding the table without it; other providers use the
        /// adapter's drop SQL.
        /// </summary>
        public bool DropColumn(string tableName, string columnName)
        {
            try
            {
                if (ef is SqliteAdapter)
                {
                    // Description is set to the name because the rebuild removes existing columns
                    // whose Description equals this ColumnName, and GetColumnInfo fills
                    // Description with the name on SQLite.
                    return AlterColumn(tableName,
                        new ColumnInfo
                        {
                            ColumnName = columnName,
                            Description = columnName,
                        },
                        true);
                }
                else
                {
                    var sql = ef.DropColumnSql(tableName, columnName);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；删除字段失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// SQLite replaces the column definition through the table rebuild; other providers run the
        /// adapter's alter SQL.
        /// </summary>
        public bool AlterColumn(string tableName, ColumnInfo column)
        {
            try
            {
                if (ef is SqliteAdapter)
                {
                    return AlterColumn(tableName, column, false);
                }
                else
                {
                    var sql = ef.AlterColumnSql(tableName, column);
                    return ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；修改字段失败。", ex);
            }
            return false;
        }

        /// <summary>
        /// Creates dstTable with srcTable's column list through the adapter's create SQL; no rows
        /// are copied.
        /// </summary>
        private bool CopyTableStruct(string srcTable, string dstTable)
        {
            try
            {
                // On SQLite every column comes back typed String, so the new table is built from
                // those definitions.
                var cols = GetFields(srcTable);
                var sql = ef.AddTableSql(dstTable, cols);
                ExecuteSql(sql);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；拷贝用户表数据失败。", ex);
            }

            return false;
        }

        /// <summary>
        /// Rebuilds a SQLite table to drop or replace one column. It reads the current columns and
        /// removes the one whose Description equals column.ColumnName. Unless remove is set, it
        /// puts the new definition first. The table is then copied to a temp table, dropped,
        /// recreated from the new list, refilled and the temp table dropped. Example: (Id, Name,
        /// Age) with Name removed becomes (Id, Age), refilled by insert into t(Id,Age) select
        /// Id,Age from t_tmp.
        /// </summary>
        private bool AlterColumn(string tableName, ColumnInfo column, bool remove)
        {
            try
            {
                var cols = GetFields(tableName);
                // Matching on Description relies on GetColumnInfo setting it to the column name
                // for SQLite.
                cols.RemoveAll(col => col.Description == column.ColumnName);
                if (!remove)
                {
                    // Description is set to the name, so a later rebuild can find this column the
                    // same way.
                    column.Description = column.ColumnName;
                    cols.Insert(0, column);
                }
                // create table temp;insert into temp;drop table source; create table source;
                var sql1 = $"create temp table {tableName}_tmp AS select * from {tableName};";
                var sql2 = ef.AddTableSql(tableName, cols);
                var columns = string.Join(",", cols.Select(col => col.ColumnName));
                // The list comes from the new definition, so every listed column must also exist
                // in the temp copy for the select to succeed.
                var sql3 = $"insert into {tableName}({columns}) select {columns} from {tableName}_tmp;";

                // The temp table name is passed through the adapter's drop SQL, like the source
                // table below.
                var sql4 = ef.DropTableSql($"{tableName}_tmp");
                // The steps run on one open connection, so the temp table stays visible, and share
                // a transaction. A failed step rolls back the rest and the method returns false.
                using var connection = GetDbConnection();
                connection.Open();
                using var transaction = connection.BeginTransaction();
                connection.Execute(sql1, transaction: transaction);
                // The source is dropped only after its rows are in the temp table, and the
                // transaction undoes both if a later step fails.
                connection.Execute(ef.DropTableSql(tableName), transaction: transaction);
                connection.Execute(sql2, transaction: transaction);
                connection.Execute(sql3, transaction: transaction);
                connection.Execute(sql4, transaction: transaction);
                // Nothing is kept before this commit; a throw above means the catch logs it and
                // returns false.
                transaction.Commit();

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；修改用户表数据失败。", ex);
            }

            return false;
        }

        /// <summary>
        /// Multi-column form of the rebuild. It reads the current columns on the same connection it
        /// later rebuilds on, then removes each listed column by Description, ignoring case. Unless
        /// remove is set, it puts each one back at the front.
        /// </summary>
        private bool AlterColumn(string tableName, List<ColumnInfo> columns, bool remove)
        {
            var sql = string.Empty;
            try
            {
                // Opened here so the column read, the temp table and the transaction below share
                // one session.
                using var connection = GetDbConnection();
                connection.Open();
                var dt = new DataTable(nameof(DataTable));
                sql = ef.GetColumns(tableName, db.DbName);
                var dr = connection.ExecuteReader(sql);
                dt.Load(dr);

                var cols = GetColumnInfo(dt, db.DbType);

                // Each column is inserted at index 0 in turn, so for [C1, C2] the new table starts
                // C2, C1, followed by the kept columns.
                foreach (var column in columns)
                {
                    // Compared in lower case, so "Name" in columns removes an existing "name".
                    cols.RemoveAll(col => col.Description.ToLower() == column.ColumnName.ToLower());
                    if (!remove)
                    {
                        column.Description = column.ColumnName;
                        cols.Insert(0, column);
                    }
                }

                // create table temp;insert into temp;drop table source; create table source;
                var sql1 = $"create temp table {tableName}_tmp AS select * from {tableName};";
                var sql2 = ef.AddTableSql(tableName, cols);
                var columnNames = string.Join(",", cols.Select(col => col.ColumnName));
                var sql3 = $"insert into {tableName}({columnNames}) select {columnNames} from {tableName}_tmp;";
                var sql4 = ef.DropTableSql($"{tableName}_tmp");
                // On the same open connection and in one transaction, so a failure partway rolls
                // back the earlier steps.
                using var transaction = connection.BeginTransaction();
                connection.Execute(sql1, transaction: transaction);
                connection.Execute(ef.DropTableSql(tableName), transaction: transaction);
                connection.Execute(sql2, transaction: transaction);
                connection.Execute(sql3, transaction: transaction);
                connection.Execute(sql4, transaction: transaction);
                transaction.Commit();

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；修改用户表 %s 数据失败。", sql, ex);
            }

            return false;
        }

        /// <summary>
        /// 列信息处理
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public List<ColumnInfo> GetColumnInfo(DataTable dt, DatabaseType dbType)
        {
            // An empty listing gives an empty list.
            var cols = new List<ColumnInfo>();
            if (dt.Rows.Count > 0)
            {
                ColumnInfo column;
                foreach (DataRow row in dt.Rows)
                {
                    column = new ColumnInfo();
                    // The branch follows db.DbType, this instance's provider.
                    if (db.DbType == DatabaseType.Sqlite)
                    {
                        /*  
                         cid  name          type         notnull  dflt_value                  pk  
                         */

                        column.ColumnName = row[1].ToString();
                        // Example: the row (0, "Id", "INTEGER", 1, null, 1) gives ColumnName "Id",
                        // ColumnNameBySqlite "Id INTEGER" and Description "Id".
                        column.ColumnNameBySqlite = $"{row[1].ToString()}{" "}{row[2]}";
                        // Declared SQLite types are not parsed here; every column comes back as
                        // String.
                        column.ColumnType = ColumnType.String;

                        // Description carries the name, which the SQLite rebuild matches on.
                        column.Description = row[1].ToString();
                        column.NotNull = row[3].ToBool();

                        if (!row[4].IsEmpty())
                        {
                            column.DefaultValue = row[4].ToString();
                        }
                        column.IsPk = row[5].ToBool();
                    }
                    else
                    {
                        // Other providers' listings are read by position: name, type, length,
                        // precision, auto-increment, key, description, not-null and default, in
                        // that order.
                        column.ColumnName = row[0].ToString();
                        // ToColumnType maps the provider's type name; names it does not know
                        // become String.
                        column.ColumnType = ToColumnType(row[1].ToString());
                        column.Length = row[2].ToInt32();
                        column.Precision = row[3].ToInt32();
                        column.AutoIncrement = row[4].ToBool();
                        column.IsPk = row[5].ToBool();

                        column.Description = row[6].ToString();
                        column.NotNull = row[7].ToBool();
                        column.DefaultValue = row[8].ToString();
                    }

                    cols.Add(column);
                }
            }

            return cols;
        }

        /// <summary>
        /// 获取列字段集合
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public List<ColumnInfo> GetFields(string tableName)
        {
            // On a failed query GetDataTable returns an empty table, so this gives an empty list.
            var dt = GetColumns(tableName, db.DbName);
            return GetColumnInfo(dt, db.DbType);
        }

        /// <summary>
        /// 解析列类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private ColumnType ToColumnType(string type)
        {
            // Matches exact lower-case names only. "INT" or "varchar(50)" fall to the default
            // String. Example: "money" gives Decimal, "real" gives Single and "float" gives
            // Double.
            switch (type)
            {
                case "bigint":
                    return ColumnType.Int64;
                case "binary":
                    return ColumnType.Bytes;
                case "bit":
                    return ColumnType.Bool;
                case "char":
                    return ColumnType.String;
                case "date":
                    return ColumnType.DateTime;
                case "datetime":
                    return ColumnType.DateTime;
                case "decimal":
                    return ColumnType.Decimal;
                case "double":
                case "float":
                    return ColumnType.Double;
                case "image":
                    return ColumnType.Bytes;
                case "int":
                    return ColumnType.Int32;
                case "money":
                    return ColumnType.Decimal;
                case "nchar":
                    return ColumnType.String;
                case "ntext":
                    return ColumnType.String;
                case "numeric":
                    return ColumnType.Decimal;
                case "nvarchar":
                    return ColumnType.String;
                case "real":
                    return ColumnType.Single;
                case "smalldatetime":
                    return ColumnType.DateTime;
                case "smallint":
                    return ColumnType.Int16;
                case "smallmoney":
                    return ColumnType.Decimal;
                case "sql_variant":
                    return ColumnType.String;
                case "sysname":
                    return ColumnType.String;
                case "text":
                    return ColumnType.String;
                case "time":
                    return ColumnType.DateTime;
                case "timestamp":
                    return ColumnType.Bytes;
                case "tinyint":
                    return ColumnType.Byte;
                case "uniqueidentifier":
                    return ColumnType.Guid;
                case "varbinary":
                    return ColumnType.Bytes;
                case "varchar":
                    return ColumnType.String;
                default:
                    return ColumnType.String;
            }
        }
        #endregion

        #region 采用ORM 数据库方法

        #region 获取 POCO 对像信息(继承扩展必要)

        /// <summary>
        /// Throws instead of returning null, so callers can read TableInfo directly.
        /// </summary>
        public PocoData GetPoco(Type type)
        {
            var pd = PocoData.ForType(type);
            if (pd == null)
            {
                throw new Exception("无法获取类型的[poco]扩展信息");
            }
            return pd;
        }

        /// <summary>
        /// Built from an instance and a key name; the insert and update parameter builders use this
        /// form.
        /// </summary>
        public PocoData GetPoco(object obj, string pkName)
        {
            var pd = PocoData.ForObject(obj, pkName);
            if (pd == null)
            {
                throw new Exception("无法获取类型的[poco]扩展信息");
            }
            return pd;
        }
        #endregion

        #region 查询

        /// <summary>
        /// 查询 表中是否存在满足条件的记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool Exists<T>(string sql, params object[] args)
        {
            // T supplies the table name and its key, through PocoData.
            var pd = GetPoco(typeof(T));

            // The text goes into the adapter's exists template as its condition, so a leading
            // "where " is stripped. Example: " WHERE Id=@0" becomes " Id=@0".
            if (sql.TrimStart().StartsWith("where ", StringComparison.OrdinalIgnoreCase))
            {
                sql = sql.TrimStart().Substring(5);
            }

            // The table name is escaped and gets db.TableSuffix through the adapter.
            string sqlComm = string.Format(ef.GetExistsSql(), ef.EscapeTableName(pd.TableInfo.TableName, db.TableSuffix), sql);
            // Any non-zero result counts. ExecuteScalar returns 0 on error, so failures read as
            // "does not exist".
            return ExecuteScalar<int>(sqlComm, args) != 0;
        }
        /// <summary>
        /// 查询 表中是否存在 主键 == keyValue 的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyValue">主键 == keyValue</param>
        /// <returns></returns>
        public bool Exists<T>(object keyValue)
        {
            var pd = GetPoco(typeof(T));

            // keyValue binds to @0. The overload above trims the leading space before removing
            // "where".
            return Exists<T>($" where {ef.EscapeSqlIdentifier(pd.TableInfo.PrimaryKey)}=@0", keyValue);
        }
        /// <summary>
        /// 执行一个查询并返回列值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public T ExecuteScalar<T>(string sql, params object[] args)
        {
            // Runs on a new connection even while a transaction is open, so it is not part of that
            // transaction.
            try
            {
                using var connection = GetDbConnection();

                connection.Open();
                object val;
                // Positional @0-style arguments become named parameters through GetParams; with no
                // args the SQL runs as written.
                if (args.Length > 0)
                {
                    var prams = GetParams(sql, args);
                    val = connection.ExecuteScalar<T>(sql, prams);
                }
                else
                {
                    val = connection.ExecuteScalar<T>(sql);
                }

                // For a Nullable target, null or DBNull gives default, which is null. Otherwise
                // the value is converted to T's underlying type. Example: T long? with DBNull
                // gives null; T long with a returned 5 gives 5L.
                var t = Nullable.GetUnderlyingType(typeof(T));
                if (t != null && (val == null || val == DBNull.Value))
                    return default(T);

                return (T)Convert.ChangeType(val, t ?? typeof(T));
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行ExecuteScalar查询失败，Sql %s", sql, ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            // Any error returns default(T), for example 0 for int, so count checks read a failure
            // as zero.
            return default;
        }
        /// <summary>
        /// 执行一个查询并返回列值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public T ExecuteScalar<T>(Sql sql)=> ExecuteScalar<T>(sql.SQL, sql.Arguments);
        #endregion

        #region 执行命令

        public int Execute(Sql sql) => Execute(sql.SQL, sql.Arguments);

        /// <summary>
        /// Returns Dapper's affected-row count, or -1 after a logged error. With a transaction
        /// open, it runs on that transaction's connection; otherwise on a new one.
        /// </summary>
        public int Execute(string sql, params object[] args)
        {
            try
            {
                int ret = 0;
                if (GetTransaction() == null)
                {
                    using var connection = GetDbConnection();
                    // args may be null or empty; the SQL then runs without parameters.
                    if (args != null && args.Length > 0)
                    {
                        var prams = GetParams(sql, args);
                        ret = connection.Execute(sql, prams);
                    }
                    else
                    {
                        ret = connection.Execute(sql);
                    }

                    return ret;
                }
                else
                {
                    // On the transaction path the same @0-style binding applies, and the
                    // transaction is passed so the command is enlisted in it.
                    if (args != null && args.Length > 0)
                    {
                        var prams = GetParams(sql, args);
                        ret = GetTransaction().Connection.Execute(sql, prams, GetTransaction());
                    }
                    else
                    {
                        ret = GetTransaction().Connection.Execute(sql, null, GetTransaction());
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行Execute命令失败，Sql %s", sql, ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return -1;
            }
        }

        /// <summary>
        /// True when the command ran, false after a logged error; the row count is dropped.
        /// </summary>
        public bool ExecuteSql(string sql)
        {
            try
            {
                if (GetTransaction() == null)
                {
                    using var connection = GetDbConnection();
                    connection.Execute(sql);
                    return true;
                }

                // Runs inside the open transaction, so its effect depends on the later Commit or
                // Rollback.
                GetTransaction().Connection.Execute(sql, transaction: GetTransaction());
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行ExecuteSql命令失败，Sql %s", sql, ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }

            return false;
        }

        public int ExecuteBySql(string sql, object args)
        {
            int ret = 0;
            try
            {
                if (GetTransaction() == null)
                {
                    using var connection = GetDbConnection();
                    // 必须开启事务事务 否则不会提交到数据库！ 
                    if (args is IEnumerable)
                    {
                        // Opened here because a transaction needs an open connection. Dapper runs
                        // the command once per item in args.
                        connection.Open();
                        // All items share this local transaction, so they commit together.
                        // Example: a list of three rows runs the statement three times with one
                        // commit.
                        var transaction = connection.BeginTransaction();
                        ret = connection.Execute(sql, args, transaction);
                        // If an item throws, this commit is skipped and the connection is disposed
                        // uncommitted; the catch returns -1.
                        transaction.Commit();
                        connection.Close();
                    }
                    else
                    {
                        // A single parameter object runs once on a closed connection, which Dapper
                        // opens and closes itself.
                        ret = connection.Execute(sql, args);
                    }
                }
                else
                {
                    // On an open transaction every form of args runs there, and committing is left
                    // to Commit.
                    ret = GetTransaction().Connection.Execute(sql, args, GetTransaction());
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行ExecuteBySql命令失败，Sql %s", sql, ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return -1;
            }
        }
        #endregion

        #region 插入

        /// <summary>
        /// 插入 带一个字典列表
        /// 插入sql语句 insert into tablename(colname1,colname2) values (@colname1,@colname2) 
        /// dict.Key = colnames
        /// autoIncrement = true 主键自动增加，务必保证主键为int型或long型
        ///     autoIncrement = false需要主动设置主键值
        /// exist=true 时主键值已存在则不插入
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <param name="autoIncrement"></param>
        /// <param name="exist"></param>
        public int Insert(Dictionary<string, object> dict, string tableName, string pkName, bool autoIncrement = false, bool exist = false)
        {
            // An empty dictionary throws before any SQL is built, as do an empty table name or key
            // name.
            if (dict.Count == 0)
            {
                throw new ArgumentNullException($"InsertSql Dictionary.");
            }

            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"InsertSql TableName.");
            }

            if (string.IsNullOrEmpty(pkName))
            {
                throw new ArgumentNullException($"InsertSql pkName.");
            }

            // The cache key holds the column names, the table and the key, plus " select 0" for
            // the not-exists form. autoIncrement is not part of it, so calls with the same names
            // share one SQL text whichever autoIncrement they pass.
            var cacheKey = $"insert into {string.Join(",", dict.Keys)} {tableName} {pkName}";
            if (exist)
            {
                cacheKey = $"insert into {string.Join(",", dict.Keys)} {tableName} {pkName} select 0";
            }

            // The factory runs only when the key is not yet cached; on a hit, none of the code
            // inside it runs.
            var sql = SqlCache.Get(cacheKey, () =>
            {
                if (autoIncrement)
                {
                    // This removes the key from the caller's own dictionary, which drops it from
                    // both the column list and the parameters added below.
                    dict.Remove(pkName);
                }

                // Parameters use the adapter's prefix, and column names are escaped by the
                // adapter.
                string parameterPrefix = ef.GetParameterPrefix();
                tableName = ef.EscapeTableName(tableName, db.TableSuffix);
                // insert into STU (NAME,AGE) values (@NAME,@AGE)
                string colnames = string.Join(",", dict.Select(x => ef.EscapeSqlIdentifier(x.Key)));
                string colvals = string.Join(",", dict.Select(x => parameterPrefix + x.Key));
                if (exist)
                {
                    // Example (escaping aside): dict {Id, Name}, table T, key Id, prefix @ and
                    // exist gives insert into T (Id,Name) select @Id,@Name where not exists(select
                    // * from T where Id=@Id).
                    return $"insert into {tableName} ({colnames}) select {colvals} where not exists(select * from {tableName} where {pkName}={parameterPrefix}{pkName})";
                }
                else
                {
                    // Example: dict {Name, Age} on table T gives insert into T (Name,Age) values
                    // (@Name,@Age).
                    return $"insert into {tableName} ({colnames}) values ({colvals})";
                }
            });

            // Each remaining entry becomes a parameter named by its key, with no prefix.
            var parameters = new DynamicParameters();
            foreach (var item in dict)
            {
                parameters.Add(item.Key, item.Value);
            }

            // ExecuteBySql joins an open transaction. The result is the affected-row count, 0 when
            // the not-exists guard skipped the row, or -1 on error.
            return ExecuteBySql(sql, parameters);
        }

        /// <summary>
        /// 插入 指定表名，主键与自增长信息取自 poco 的扩展信息
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="poco">poco对像的字段</param>
        /// <returns></returns>
        public int Insert(string tableName, object poco)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"InsertSql tablename ");
            }

            if (poco == null)
            {
                throw new ArgumentNullException($"InsertSql poco model ");
            }

            // A type PocoData cannot describe leads to a null key and autoIncrement false.
            var pd = PocoData.ForType(poco.GetType());

            // The not-exists guard is not used here, so a duplicate key fails and InsertCore
            // returns 0.
            return InsertCore(tableName, pd == null ? null : pd.TableInfo.PrimaryKey, pd != null && pd.TableInfo.AutoIncrement, poco, false);
        }

        /// <summary>
        /// 指定插入的表名和主键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">主键</param>
        /// <param name="poco">数据结构实体</param>
        /// <param name="exist">是否存在</param>
        /// <returns></returns>
        public int Insert(string tableName, string pkName, object poco, bool exist = false)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"InsertSql tablename");
            }

            if (string.IsNullOrEmpty(pkName))
            {
                throw new ArgumentNullException($"InsertSql pkname");
            }

            if (poco == null)
            {
                throw new ArgumentNullException($"InsertSql poco model");
            }

            // The type is read for its name and properties in the test below.
            var type = poco.GetType();
            var pd = PocoData.ForType(poco.GetType());

            // The key counts as auto-increment, and is left out of the column list, in three
            // cases: the type has no PocoData, PocoData marks it so, or the type's name contains
            // "_AnonymousType_" and it has no property named pkName, ignoring case.
            var pkNameAutoInc = pd == null || pd.TableInfo.AutoIncrement || (type.Name.Contains("_AnonymousType_") && !type.GetProperties().Any(y => y.Name.Equals(pkName, StringComparison.OrdinalIgnoreCase)));
            return InsertCore(tableName, pkName, pkNameAutoInc, poco, exist);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pkName">主键</param>
        /// <param name="autoIncrement">主键取值是否自增长</param>
        /// <param name="poco">实体记录</param>
        /// <param name="exist">主键值已存在则不插入</param>
        /// <returns></returns>
        public int Insert(string tableName, string pkName, bool autoIncrement, object poco, bool exist = false)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"InsertSql tablename");
            }

            if (string.IsNullOrEmpty(pkName))
            {
                throw new ArgumentNullException($"InsertSql pkname");
            }

            if (poco == null)
            {
                throw new ArgumentNullException($"InsertSql poco model");
            }

            // Same checks as above, but the caller states autoIncrement directly.
            return InsertCore(tableName, pkName, autoIncrement, poco, exist);
        }

        public int Insert(object poco)
        {
            if (poco == null)
            {
                throw new ArgumentNullException($"InsertSql poco model");
            }

            // Table name, key and auto-increment all come from the object's runtime type.
            var pd = PocoData.ForType(poco.GetType());
            return InsertCore(pd.TableInfo.TableName, pd.TableInfo.PrimaryKey, pd.TableInfo.AutoIncrement, poco, false);
        }

        /// <summary>
        /// Builds, or fetches from cache, the SQL and the parameters. It then runs on the
        /// transaction's connection if one is open, or a new one otherwise. Any error, a duplicate
        /// key included, is logged with the SQL and the parameters as JSON and gives 0, the same as
        /// when the not-exists guard skips a row.
        /// </summary>
        private int InsertCore(string tableName, string pkName, bool autoIncrement, object poco, bool exist)
        {
            // 获取要执行的sql 
            var sql = string.Empty;
            DynamicParameters param = null;

            try
            {
                // The cache key includes the type, table, key and autoIncrement, so the same poco
                // type inserted into two tables gets two entries.
                sql = InsertSql(poco, tableName, pkName, autoIncrement, exist);
                // No key value and no column list are passed, so InsertParams reads the key from
                // poco and adds it only when it is not null.
                param = InsertParams(poco, pkName, null, null);

                if (GetTransaction() == null)
                {
                    using var connection = this.GetDbConnection();
                    return connection.Execute(sql, param);
                }
                else
                {
                    return GetTransaction().Connection.Execute(sql, param, GetTransaction());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；插入命令失败，Sql %s 参数 %s", sql, Json.ToJson(param, "{}"), ex);
            }

            // 0 is returned both after an error and when no row was inserted.
            return 0;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entitys"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public int Insert<T>(List<T> entitys, string tableName = "") where T : class
        {
            try
            {
                // One insert text for T, or for T's element type when T is a collection. A
                // non-empty tableName overrides T's table.
                var sql = InsertSql<T>(tableName);
                // Dapper runs the statement once per entity. On a transaction the rows share it;
                // otherwise each row commits on its own, so a failure partway leaves earlier rows
                // in place and returns 0.
                if (GetTransaction() != null)
                {
                    return GetTransaction().Connection.Execute(sql, entitys, GetTransaction());
                }

                using var connection = this.GetDbConnection();
                return connection.Execute(sql, entitys);
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；批量插入命令失败", ex);
            }

            return 0;
        }

        #endregion

        #region 更新

        /// <summary>
        /// 带更新字段（name=xx,id=xxx）和更新条件
        /// update tablename set colname=@colname where colname1=@colname1 AND colname2=@colname2
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="wheres"></param>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <returns></returns>
        public int Update(Dictionary<string, object> fields, Dictionary<string, object> wheres, string tableName, string pkName)
        {
            if (fields.Count == 0)
            {
                throw new ArgumentNullException($"arg Dictionary.");
            }

            if (wheres.Count == 0)
            {
                throw new ArgumentNullException("where ");
            }

            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"arg tableName.");
            }

            // The cache key holds the table and the names from both dictionaries, in their
            // enumeration order, so the same names in another order build a second entry.
            var cacheKey = $"UPDATE {tableName} {string.Join(",", fields.Keys)} {string.Join(",", wheres.Keys)}";
            // Example (escaping aside): fields {Name, Id}, wheres {Id}, key Id gives UPDATE T SET
            // Name=@Name,Id=@Id WHERE Id=@Id.
            var sql = SqlCache.Get(cacheKey, () =>
            {
                string parameterPrefix = ef.GetParameterPrefix();
                tableName = ef.EscapeTableName(tableName, db.TableSuffix);
                string colvalues = string.Join(",", fields.Select(c => $"{ef.EscapeSqlIdentifier(c.Key)}={parameterPrefix}{c.Key}"));
                string wherestrs = string.Join(" AND ", wheres.Select(c => $"{ef.EscapeSqlIdentifier(c.Key)}={parameterPrefix}{c.Key}"));
                return $"UPDATE {tableName} SET {colvalues} WHERE {wherestrs}";
            });

            // Values from fields are added first, then those from wheres.
            var parameters = new DynamicParameters();
            foreach (var item in fields)
            {
                // The key is skipped here, so when it is also in wheres, its single @pk parameter
                // carries the where value and SET writes that same value back.
                if (item.Key != pkName)
                {
                    parameters.Add(item.Key, item.Value);
                }
            }

            foreach (var item in wheres)
            {
                parameters.Add(item.Key, item.Value);
            }

            // Runs through ExecuteBySql: affected rows, or -1 after an error.
            return ExecuteBySql(sql, parameters);
        }

        /// <summary>
        /// SQL更新语句构建 带字段列表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <param name="poco"></param>
        /// <param name="keyValue"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public int Update(string tableName, string pkName, object poco, object keyValue, ICollection<string> columns)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"arg tablename");
            }

            if (string.IsNullOrEmpty(pkName))
            {
                throw new ArgumentNullException($"arg pkname");
            }

            if (poco == null)
            {
                throw new ArgumentNullException($"arg poco model");
            }

            // keyValue, when given, replaces the poco's own key value in the WHERE; columns limits
            // the SET list.
            return UpdateCore(tableName, pkName, poco, keyValue, columns);
        }

        /// <summary>
        /// SQL更新语句构建 带字段列表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <param name="poco"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public int Update(string tableName, string pkName, object poco, ICollection<string> columns)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException($"arg tablename");
            }

            if (string.IsNullOrEmpty(pkName))
            {
                throw new ArgumentNullException($"arg pkname");
            }

            if (poco == null)
            {
                throw new ArgumentNullException($"arg poco model");
            }

            // With no keyValue, the WHERE value comes from poco's key property.
            return UpdateCore(tableName, pkName, poco, null, columns);
        }

        /// <summary>
        /// SQL更新语句构建 带字段列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="poco"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public int Update<T>(object poco, ICollection<string> columns = null) where T : class
        {
            // Table and key come from T, while UpdateSql and UpdateParams read the columns from
            // poco itself.
            var pd = PocoData.ForType(typeof(T));
            // With columns null, every column but the key is set.
            return UpdateCore(pd.TableInfo.TableName, pd.TableInfo.PrimaryKey, poco, null, columns);
        }

        /// <summary>
        /// SQL更新语句构建 带字段列表
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="keyValue"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public int Update(object poco, object keyValue, ICollection<string> columns = null)
        {
            if (poco == null)
            {
                throw new ArgumentNullException($"arg poco model");
            }

            // Table, key and columns all come from poco's runtime type.
            var pd = PocoData.ForType(poco.GetType());
            return UpdateCore(pd.TableInfo.TableName, pd.TableInfo.PrimaryKey, poco, keyValue, columns);
        }

        /// <summary>
        /// Returns Dapper's affected-row count, or 0 after a logged error, so 0 can mean no row
        /// matched or a failure.
        /// </summary>
        private int UpdateCore(string tableName, string pkName, object poco, object keyValue, ICollection<string> columns)
        {
            var sql = string.Empty;
            int ret = 0;
            try
            {
                // With an empty tableName or pkName, UpdateSql falls back to PocoData, but
                // UpdateParams below still uses the pkName passed in.
                sql = UpdateSql(poco, tableName, pkName, columns);
                // A name in columns that poco lacks throws ArgumentException, which the catch
                // logs; the method then returns 0.
                var param = UpdateParams(poco, pkName, keyValue, columns);
                if (GetTransaction() == null)
                {
                    using var connection = this.GetDbConnection();
                    ret = connection.Execute(sql, param);
                }
                else
                {
                    ret = GetTransaction().Connection.Execute(sql, param, GetTransaction());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；更新命令失败，Sql %s 主键值 %s", sql, keyValue, ex);
            }
            return ret;
        }

        /// <summary>
        /// 指定实体的 通过更新语句修改
        /// Example: Update&lt;table&gt;("update table set joined=@0,passwordHash=@1 where userId=@2", 0, 0, 17);
        /// 注意命名参数规则("@0,@1....")
        /// </summary>
        /// <typeparam name="T">实体</typeparam>
        /// <param name="sql">sql语句</param>
        /// <param name="args">参数描述 @0 @1.....</param>
        /// <returns></returns>
        public int Update<T>(string sql, params object[] args) where T : class
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new ArgumentNullException($"arg sql");
            }

            // Runs the text through Execute, so it joins an open transaction and returns -1 on
            // error.
            return Execute(sql, args);
        }
        /// <summary>
        /// 指定实体的 通过更新语句修改，语句中没有 update 时自动补上表名
        /// </summary>
        /// <typeparam name="T">实体</typeparam>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public int Update<T>(Sql sql) where T : class
        {
            // The SQL text is read once; only its start may change below.
            var s = sql.SQL;
            // The search ignores case, so SQL that begins with "UPDATE " is left as it is.
            if (s.IndexOf("update ", StringComparison.OrdinalIgnoreCase) == -1)
            {
                var pd = GetPoco(typeof(T));
                // Example: "set A=@0 where Id=@1" becomes "update T set A=@0 where Id=@1", with
                // T's unescaped table name.
                s = $"update {pd.TableInfo.TableName} " + sql.SQL;
            }
            // The arguments pass through unchanged as @0-style values.
            return Update<T>(s, sql.Arguments);
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete<T>(T entity) where T : class
        {
            try
            {
                // DeleteSql with no columns gives a WHERE on T's key only.
                var sql = DeleteSql(entity, null);
                // GetParams supplies every column value; the SQL uses only the key's.
                var param = GetParams(entity);
                if (GetTransaction() == null)
                {
                    using var connection = GetDbConnection();
                    return connection.Execute(sql, param);
                }
                else
                {
                    return GetTransaction().Connection.Execute(sql, param, GetTransaction());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；批量删除命令失败", ex);
            }
            // 0 is returned both after a logged error and when no row matched.
            return 0;
        }
        /// <summary>
        /// 批量删除
        /// 表名参数要求优先级大于Attribute之上
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entitys"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public int Delete<T>(List<T> entitys, string tableName = "") where T : class
        {
            try
            {
                // One delete by key. A non-empty tableName overrides T's table name.
                var sql = DeleteSql<T>(tableName);
                if (GetTransaction() != null)
                {
                    return GetTransaction().Connection.Execute(sql, entitys, GetTransaction());
                }
                using var connection = GetDbConnection();
                // Dapper runs the delete once per entity. Outside a transaction each one commits
                // on its own.
                return connection.Execute(sql, entitys);
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；批量删除命令失败", ex);
            }

            return 0;
        }
        /// <summary>
        /// 删除一条记录，要求对应的实体必须 结构修饰 含主键
        /// delete->(poco实体)<-tablename where PrimaryKey=keyValue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyValue"></param>
        public int Delete<T>(object keyValue) where T : class
        {
            // T must map through PocoData with a key, or GetPoco throws here before any SQL is
            // built.
            var pd = GetPoco(typeof(T));

            // Table and key names go in as read from PocoData, without the adapter's escaping or
            // table suffix.
            string sql = $"DELETE FROM {pd.TableInfo.TableName} where {pd.TableInfo.PrimaryKey}=@0";

            // keyValue binds to @0. The result is Execute's: affected rows, or -1 on error.
            return Execute(sql, new[] { keyValue });
        }

        public int Delete<T>(string sql, params object[] args) where T : class
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new ArgumentNullException($"arg sql");
            }
            // The caller's text goes through Sql.Delete and is then appended after DELETE FROM and
            // T's table name.
            var s = Sql.Delete(sql);
            var pd = GetPoco(typeof(T));

            var s1 = $"DELETE FROM {pd.TableInfo.TableName} {s}";
            return Execute(s1, args);
        }

        /// <summary>
        /// Same path as the string overload, with the Sql object's text and arguments.
        /// </summary>
        public int Delete<T>(Sql sql) where T : class => Delete<T>(sql.SQL, sql.Arguments);
        #endregion

        #region 查询

        /// <summary>
        /// Runs the whole query and keeps the first row; no row limit is added, so every row is
        /// read.
        /// </summary>
        public T FirstOrDefault<T>(string sql, params object[] args) => Query<T>(sql, args).FirstOrDefault();

        /// <summary>
        /// Same as above, for a Sql object.
        /// </summary>
        public T FirstOrDefault<T>(Sql sql) => Query<T>(sql).FirstOrDefault();

        /// <summary>
        /// 查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IEnumerable<T> Query<T>(string sql, params object[] args)
        {
            // Starts as an empty list, which is what callers get back after an error.
            IEnumerable<T> res = new List<T>();
            try
            {
                // Queries use a new connection even while a transaction is open.
                using var connection = GetDbConnection();

                // Completes a bare condition into a full select for T. A leading space turns this
                // off; see AddSelectClause.
                sql = AddSelectClause<T>(sql);

                // @0-style args are bound by position through GetParams; with no args the SQL runs
                // as written.
                if (args != null && args.Length > 0)
                {
                    var prams = GetParams(sql, args);
                    res = connection.Query<T>(sql, prams);
                }
                else
                {
                    res = connection.Query<T>(sql);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("数据库异常；执行查询命令失败，Sql [" + sql + "," + e.Message);
                if (IsConnectionBrokenException(e))
                    OnConnectionFailed(e.Message, e);
            }

            // Dapper's default buffering means the rows are all read before the connection is
            // disposed.
            return res;
        }

        /// <summary>
        /// 查询2 直接执行sql语句，不补全 select 子句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        IDbContext IDbContext.BeginTrans()
        {
            // Delegates to the public BeginTrans, so calls through IDbContext and through the
            // class share the one _transaction.
            return BeginTrans();
        }

        /// <summary>
        /// SQL 判断数据表是否存在索引
        /// </summary>
        public bool IndexExists(string indexName, string tableName, string dbName)
        {
            // Each query takes index, table and database as @0, @1 and @2. Only the MySQL text
            // uses @2. GetParams binds only the placeholders it finds, so the extra argument goes
            // unused elsewhere.
            string sql;
            switch (db.DbType)
            {
                case DatabaseType.Sqlite:
                    sql = "select count(*) from sqlite_master where type='index' and name=@0 and tbl_name=@1";
                    break;
                case DatabaseType.MySql:
                    sql = "select count(*) from information_schema.statistics where index_name=@0 and table_name=@1 and table_schema=@2";
                    break;
                case DatabaseType.Oracle:
                    // Oracle's dictionary is searched with upper() on both names, so callers may
                    // pass them in any case.
                    sql = "select count(*) from user_indexes where index_name=upper(@0) and table_name=upper(@1)";
                    break;
                default:
                    // SQL Server, and any other type, comes here. object_id looks up the table
                    // name in the current database.
                    sql = "select count(*) from sys.indexes where name=@0 and object_id=object_id(@1)";
                    break;
            }
            // A failed query gives 0 through ExecuteScalar and reads as "no such index".
            return ExecuteScalar<int>(sql, indexName, tableName, dbName) > 0;
        }

        /// <summary>
        /// Alias that forwards to Query2.
        /// </summary>
        public IEnumerable<T> DapperQuery<T>(string sql, object param = null)
        {
            return Query2<T>(sql, param);
        }

        public IEnumerable<T> Query2<T>(string sql, object param = null)
        {
            IEnumerable<T> res = new List<T>();
            try
            {
                using var connection = GetDbConnection();
                // param is passed to Dapper unchanged, so its property names must match the
                // placeholders.
                res = connection.Query<T>(sql, param);
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据库异常；执行查询命令失败。", ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
            }
            return res;
        }

        public IEnumerable<T> Query<T>(Sql sql) => Query<T>(sql.SQL, sql.Arguments);

        /// <summary>
        /// Query already returns an empty list on error; the ?? only covers a null result.
        /// </summary>
        public List<T> Fetch<T>(string sql, params object[] args) => Query<T>(sql, args)?.ToList() ?? new List<T>();

        public List<T> Fetch<T>(Sql sql) => Fetch<T>(sql.SQL, sql.Arguments);

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="page">当前页</param>
        /// <param name="itemsPerPage">每页获取的行数</param>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public Page<T> Page<T>(long page, long itemsPerPage, Sql sql) where T : new() => Page<T>(page, itemsPerPage, sql.SQL, sql.Arguments);

        /// <summary>
        /// 分页查询: the adapter's page query for the items, and a count query for the totals
        /// </summary>
        public Page<T> Page<T>(long page, long itemsPerPage, string sql, params object[] args) where T : new()
        {
            // args is passed by ref so the page builder can change it. The count query gets the
            // same array, and GetParams binds only the placeholders each query holds.
            PageQuery<T>(page, itemsPerPage, sql, ref args, out string sqlCount, out string sqlPage);
            // The same arguments are given to both the count query and the page query.
            return Page<T>(page, itemsPerPage, sqlCount, args, sqlPage, args);
        }

        #region 实现拷贝功能,支持分页

        private Page<T> Page<T>(long currentPage, long itemsPerPage, string countSql, Object[] countArgs,
            string sql, params object[] args) where T : new()
        {
            // The count is read first, with its own connection and round trip.
            var result = new Page<T>()
            {
                CurrentPage = currentPage,
                ItemsPerPage = itemsPerPage,
                TotalItems = ExecuteScalar<long>(countSql, countArgs)
            };
            // TotalPages is the ceiling of TotalItems / itemsPerPage, with 0 per page treated as
            // 1. Example: 23 items at 10 per page give 2 with remainder 3, so 3 pages; 0 items
            // give 0 pages.
            result.TotalPages = result.TotalItems / (itemsPerPage == 0 ? 1 : itemsPerPage);
            if ((result.TotalItems % (itemsPerPage == 0 ? 1 : itemsPerPage)) != 0)
                result.TotalPages++;
            // Rows come from a second round trip, so rows written in between can make Items and
            // TotalItems disagree.
            result.Items = Fetch<T>(sql, args);
            return result;
        }

        private void PageQuery<T>(long currentPage, long itemsPerPage, string sql, ref object[] args,
            out string sqlCountQuery, out string sqlPageQuery) where T : new()
        {
            // Sql.Split breaks the statement into the parts the page builder and the count builder
            // need.
            SQLParts SqlParts = Sql.Split(sql);
            // The skip is (currentPage − 1) × itemsPerPage. Example: page 3 at 20 per page skips
            // 40 rows; page 0 gives a skip of −20.
            sqlPageQuery = ef.BuildPageQuery((currentPage - 1) * itemsPerPage, itemsPerPage, SqlParts, ref args);
            // The count query is built from the same parts, without the adapter, so it is the same
            // for every provider.
            sqlCountQuery = Sql.GetCountSql(SqlParts);
        }

        #endregion

        /// <summary>
        /// 查询数据并返回一个DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetDataTable(Sql sql) => GetDataTable(sql.SQL, sql.Arguments);

        /// <summary>
        /// 获取一个数据表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql, params object[] args)
        {
            // Created before the try, so every path returns a table, empty if nothing was loaded.
            DataTable dt = new DataTable(nameof(DataTable));
            try
            {
                using var connection = GetDbConnection();

                // @0-style args are bound through GetParams; with none the SQL runs as written.
                if (args != null && args.Length > 0)
                {
                    var prams = GetParams(sql, args);
                    var dr = connection.ExecuteReader(sql, prams);
                    dt.Load(dr);
                }
                else
                {
                    var dr = connection.ExecuteReader(sql);
                    dt.Load(dr);
                }
                // The table holds every row of the first result set that DataTable.Load read.
                return dt;
            }
            catch (SqlException ex)
            {
                // SqlException gets its own log text. Both catches notify on a lost connection and
                // return the table as it stands.
                LogHelper.Error("执行命令 %s 时出错", sql, ex);
                if (IsConnectionBrokenException(ex))
                    OnConnectionFailed(ex.Message, ex);
                return dt;
            }
            catch (Exception ex1)
            {
                LogHelper.Error("查询 %s 表数据类型 出错", sql, ex1);
                if (IsConnectionBrokenException(ex1))
                    OnConnectionFailed(ex1.Message, ex1);
            }
            return dt;
        }

        #endregion

        #endregion

        #region 连接状态

        /// <summary>
        /// 通知数据库连接失败
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        private void OnConnectionFailed(string message, Exception ex)
        {
            // Handlers run synchronously on the thread of the failing call.
            try
            {
                // The static flag is set before handlers run, so a handler reading it sees true.
                IsConnectionFailed = true;
                ConnectionFailed?.Invoke(this, new ConnectionFailedEventArgs(message, ex));
            }
            catch (Exception e)
            {
                // A handler's exception is logged and swallowed, so the caller's own error
                // handling goes on.
                LogHelper.Error("通知数据库连接失败时发生异常。", e);
            }
        }

        /// <summary>
        /// 判断异常是否由数据库连接中断引起
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private bool IsConnectionBrokenException(Exception ex)
        {
            // A null exception counts as not broken.
            if (ex == null)
            {
                return false;
            }

            // Walks the exception and its InnerException chain. The first level that looks like a
            // lost connection returns true; if none does, the result is false.
            for (var e = ex; e != null; e = e.InnerException)
            {
                // SqlException is matched by a fixed set of error numbers or by network wording in
                // its message.
                if (e is SqlException sqlEx)
                {
                    if (new HashSet<int> { 53, 10054, 10053, 10060, 18456 }.Contains(sqlEx.Number))
                    {
                        return true;
                    }
                    var message = sqlEx.Message ?? string.Empty;
                    if (message.IndexOf("network-related", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("transport-level", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("server was not found", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }

                // MySqlException is matched by its own number set or by message text. Any message
                // containing "connection" or "timeout" counts.
                if (e is MySqlException mySqlEx)
                {
                    if (new HashSet<int> { 0, 1045, 2002, 2003, 2006 }.Contains(mySqlEx.Number))
                    {
                        return true;
                    }
                    var message = mySqlEx.Message ?? string.Empty;
                    if (message.IndexOf("unable to connect", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("connection", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }

                // SQLiteException is matched by one error code or by "unable to open" in its
                // message.
                if (e is SQLiteException sqliteEx)
                {
                    if (sqliteEx.ErrorCode == 14)
                    {
                        return true;
                    }
                    if ((sqliteEx.Message ?? string.Empty).IndexOf("unable to open", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }

                // SqlException, MySqlException and SQLiteException also derive from DbException,
                // so one not matched above still gets this word test. Example: an
                // InvalidOperationException saying the connection must be open counts as broken.
                if (e is DbException || e is InvalidOperationException)
                {
                    var message = e.Message ?? string.Empty;
                    if (message.IndexOf("broken", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("connection", StringComparison.OrdinalIgnoreCase) >= 0
                        || message.IndexOf("network", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 获取实体类型，数组或泛型集合取其元素类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="isList"></param>
        /// <returns></returns>
        private Type GetEntityType(Type type, out bool isList)
        {
            // Example: List<Order> and Order[] both give Order, with isList true; a plain Order
            // gives itself.
            isList = false;
            if (type.IsArray)
            {
                isList = true;
                return type.GetElementType();
            }
            // Any generic type is treated as a collection and unwrapped to its first type
            // argument.
            if (type.IsGenericType)
            {
                isList = true;
                return type.GetGenericArguments()[0];
            }
            return type;
        }
        #endregion

        #region 采用 数据构建器 构建 数据操作对象

        /// <summary>
        /// 获取实体中有值的可更新字段（不含主键）
        /// </summary>
        /// <param name="poco"></param>
        /// <returns></returns>
        public List<string> GetColumns(object poco)
        {
            // PocoData is read for the runtime type of poco, not for a declared T.
            var type = poco.GetType();
            var pd = GetPoco(type);
            var columns = new List<string>();
            var updateColumns = pd.UpdateColumns.ToArray();
            foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var name = property.Name;
                // A property is kept when it is among the update columns, holds a non-null value
                // and is not the key. Value-type properties are never null, so they pass whenever
                // they are listed.
                if (updateColumns.Count(x => x.Contains(name)) > 0 && property.GetValue(poco, null) != null && name != pd.TableInfo.PrimaryKey)
                {
                    columns.Add(name);
                }
            }
            return columns;
        }

        /// <summary>
        /// 带字段插入
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public string InsertSql<T>(string tableName) where T : class
        {
            // For collection types the element type is used, so List<T> and T share one entry.
            var type = GetEntityType(typeof(T), out _);
            var pd = GetPoco(type);
            var table = pd.TableInfo;
            // An empty tableName falls back to T's table.
            if (tableName.IsEmpty())
            {
                tableName = table.TableName;
            }
            // tableName is settled before the key is built, so "" and T's own table name share one
            // cache entry.
            string cacheKey = $"insert into {type.FullName} {tableName}";
            var sql = SqlCache.Get(cacheKey, () =>
            {
                string parameterPrefix = ef.GetParameterPrefix();
                tableName = ef.EscapeTableName(tableName, db.TableSuffix);

                var cols = pd.Columns.Values.ToArray();
                var list = cols.ToList();
                // 自增长列不需要插入 
                if (pd.TableInfo.AutoIncrement)
                {
                    // With an auto-increment key the key column is left out, and the database
                    // assigns it.
                    list = cols.Where(c => c.ColumnName != pd.TableInfo.PrimaryKey).ToList();
                }
                var columns = string.Join(",", list.Select(c => ef.EscapeSqlIdentifier(c.ColumnName)));
                var values = string.Join(",", list.Select(c => parameterPrefix + c.ColumnName));
                return $"insert into {tableName} ({columns}) values ({values})";
            });
            return sql;
        }

        /// <summary>
        /// 单条插入语句构建
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <param name="autoIncrement"></param>
        /// <param name="exist">主键值已存在则不插入</param>
        /// <returns></returns>
        private string InsertSql(object poco, string tableName, string pkName, bool autoIncrement, bool exist)
        {
            var type = poco.GetType();
            // ForObject takes pkName, so PocoData may mark this key as auto-increment, and that
            // also leaves the key column out.
            var pd = PocoData.ForObject(poco, pkName);
            _ = pd.TableInfo;
            // The cache key includes autoIncrement. The key column is left out when autoIncrement
            // is set or PocoData marks the key as auto-increment.
            var cacheKey = $"insert into {type.FullName} {tableName} {pkName} {autoIncrement}";
            if (exist)
            {
                cacheKey = $"insert into {type.FullName} {tableName} {pkName} {autoIncrement} select 0";
            }
            // The key includes the type, table, key name and autoIncrement, so each mix is built
            // once.
            return SqlCache.Get(cacheKey, () =>
            {
                string parameterPrefix = ef.GetParameterPrefix();
                var escapedTable = ef.EscapeTableName(tableName, db.TableSuffix);
                // The columns come from PocoData for this object and key, in its own order.
                var cols = pd.Columns.Values.ToList();
                // 自增长列不需要插入 
                if (autoIncrement || pd.TableInfo.AutoIncrement)
                {
                    // Example: columns Id and Name, key Id, autoIncrement true give insert into T
                    // (Name) values (@Name), escaping aside.
                    cols = cols.Where(c => c.ColumnName != pkName).ToList();
                }
                var columns = string.Join(",", cols.Select(c => ef.EscapeSqlIdentifier(c.ColumnName)));
                var values = string.Join(",", cols.Select(c => parameterPrefix + c.ColumnName));
                if (exist)
                {
                    // The outer lists are escaped, while pkName inside the not-exists test is used
                    // as given.
                    return $"insert into {escapedTable} ({columns}) select {values} where not exists(select * from {escapedTable} where {pkName}={parameterPrefix}{pkName})";
                }
                return $"insert into {escapedTable} ({columns}) values ({values})";
            });
        }

        /// <summary>  
        /// 按主键更新，可指定更新字段
        /// </summary>  
        /// <param name="poco"></param>
        /// <param name="tableName"></param>
        /// <param name="pkName"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string UpdateSql(object poco, string tableName, string pkName, ICollection<string> columns = null)
        {
            // PocoData is read for poco and the key name; its TableInfo fills in any empty table
            // or key name below.
            var pd = PocoData.ForObject(poco, pkName);

            string paraPerfix = ef.GetParameterPrefix();
            var table = pd.TableInfo;
            // An empty tableName takes PocoData's table, which is then escaped with the table
            // suffix.
            if (string.IsNullOrEmpty(tableName))
                tableName = table.TableName;

            tableName = ef.EscapeTableName(tableName, db.TableSuffix);

            // An empty pkName takes PocoData's key.
            if (string.IsNullOrEmpty(pkName))
                pkName = table.PrimaryKey;

            // The column list, in the caller's order, is part of the cache key. "*" marks the
            // default of all columns except the key.
            var colStr = (columns?.Count > 0) ? string.Join(",", columns) : "*";

            // The key does not include poco's type, so two types updating the same table with the
            // same column set share one SQL text.
            string cacheKey = $"update {tableName} {pkName} {colStr}";

            var allColumns = pd.Columns.Values.ToArray();
            return SqlCache.Get(cacheKey, () =>
            {
                // Given columns are kept only if PocoData has them; a listed key column then lands
                // in SET as well.
                var cols = (columns?.Count > 0)
                    ? allColumns.Where(c => columns.Contains(c.ColumnName)).ToArray()
                    : allColumns.Where(c => c.ColumnName != pkName).ToArray();
                string sets = string.Join(",", cols.Select(c => $"{ef.EscapeSqlIdentifier(c.ColumnName)}={paraPerfix}{c.ColumnName}"));
                // Example: columns [Name, Age] with key Id give UPDATE T SET Name=@Name,Age=@Age
                // WHERE Id=@Id, escaping aside.
                return $"UPDATE {tableName} SET {sets} WHERE {ef.EscapeSqlIdentifier(pkName)}={paraPerfix}{pkName}";
            });

        }

        /// <summary>
        /// 按主键或指定字段删除
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public string DeleteSql(object poco, ICollection<string> columns = null)
        {
            // The table and key come from poco's runtime type.
            var pd = GetPoco(poco.GetType());
            var table = pd.TableInfo;
            var tableName = table.TableName;
            var colStr = (columns?.Count > 0) ? string.Join(",", columns) : "*";
            // Cached by unescaped table name and column list, so the same table deleted by
            // different columns gets separate entries.
            string cacheKey = $"delete from {tableName} {colStr}";
            return SqlCache.Get(cacheKey, () =>
            {
                string parameterPrefix = ef.GetParameterPrefix();
                tableName = ef.EscapeTableName(table.TableName, db.TableSuffix);
                var whereClause = $"{ef.EscapeSqlIdentifier(table.PrimaryKey)}={parameterPrefix}{table.PrimaryKey}";
                // Example: columns [A, B] give DELETE FROM T where A=@A AND B=@B, escaping aside.
                if (columns?.Count > 0)
                {
                    whereClause = string.Join(" AND ", columns.Select(x =>
                    {
                        // A null entry in columns stands for the key column.
                        var name = x ?? table.PrimaryKey;
                        return $"{ef.EscapeSqlIdentifier(name)}={parameterPrefix}{name}";
                    }));
                }

                return $"DELETE FROM {tableName} where {whereClause}";
            });

        }
        /// <summary>
        /// A non-empty tableName overrides T's table. For collection types the element type
        /// supplies the key.
        /// </summary>
        public string DeleteSql<T>(string tableName) where T : class
        {
            var type = GetEntityType(typeof(T), out _);
            var pd = GetPoco(type);
            var table = pd.TableInfo;
            if (tableName.IsEmpty())
            {
                tableName = table.TableName;
            }
            // Cached per entity type and table name, so Order and List<Order> share one entry.
            var cacheKey = $"delete from {type.FullName} {tableName}";
            var sql = SqlCache.Get(cacheKey, () =>
            {
                string parameterPrefix = ef.GetParameterPrefix();
                tableName = ef.EscapeTableName(tableName, db.TableSuffix);
                string primaryKeyName = pd.TableInfo.PrimaryKey;

                // The key name goes into the WHERE without the adapter's escaping, unlike the
                // table name.
                return $"DELETE FROM {tableName} where {primaryKeyName}={parameterPrefix}{primaryKeyName}";
            });
            return sql;
        }

        /// <summary>
        /// 全字段查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public string SelectSql<T>() where T : class
        {
            // For collection types the element type is used.
            var type = GetEntityType(typeof(T), out _);
            var pd = GetPoco(type);
            var table = pd.TableInfo;
            var tableName = table.TableName;
            var cols = pd.Columns.Values.ToArray();
            // Cached per type and table. Every PocoData column is listed by name, with no * used.
            string cacheKey = $"select {type.FullName} {tableName}";
            return SqlCache.Get(cacheKey, () =>
            {
                tableName = ef.EscapeTableName(tableName, db.TableSuffix);
                var columns = string.Join(",", cols.Select(c => ef.EscapeSqlIdentifier(c.ColumnName)));
                return $"select {columns} from {tableName}";
            });
        }
        #endregion


        #region AddSelectClause、GetParams、InsertParams、UpdateParams
        /// <summary>
        /// 补全 select 子句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string AddSelectClause<T>(string sql)
        {
            // A leading space marks SQL that must not be completed: one space is removed and the
            // rest is returned. Example: "  x" becomes " x".
            if (sql.StartsWith(" "))
            {
                return sql.Substring(1);
            }

            // Only text that Sql.ExistSelect finds without a select gets one added.
            if (!Sql.ExistSelect.IsMatch(sql))
            {
                var type = GetEntityType(typeof(T), out _);
                var pd = GetPoco(type);
                string tableName = ef.EscapeTableName(pd.TableInfo.TableName, db.TableSuffix);
                // Columns are table-qualified and escaped from QueryColumns, or * when PocoData
                // has no columns.
                string colS = pd.Columns.Count > 0
                    ? string.Join(",", pd.QueryColumns.Select(c => $"{tableName}{"."}{ef.EscapeSqlIdentifier(c)}").ToArray())
                    : "*";

                // Example (escaping aside): "where Id=@0" for T with columns Id and Name becomes
                // "select T.Id,T.Name from T where Id=@0".
                if (!Sql.ExistFrom.IsMatch(sql))
                {
                    sql = string.Format("select {0} from {1} {2}", colS, tableName, sql);
                }
                else
                {
                    // Text that already names its tables only gets the column list in front.
                    // Example: "from T join U on ..." becomes "select <cols> from T join U on
                    // ...".
                    sql = string.Format("select {0} {1}", colS, sql);
                }
            }

            return sql;
        }

        /// <summary>
        /// 实体全部字段转参数
        /// </summary>
        /// <param name="poco"></param>
        /// <returns></returns>
        public DynamicParameters GetParams(object poco)
        {
            // Every mapped column becomes a parameter; a null value is kept as null.
            var pd = GetPoco(poco.GetType());
            var parameters = new DynamicParameters();
            foreach (var column in pd.Columns.Values.ToList())
            {
                var value = column.PropertyInfo.GetValue(poco);
                if (value != null)
                {
                    value = ef.MapParameterValue(value);
                }
                // Non-null values first pass through the adapter's MapParameterValue, so each
                // provider gets values in a form it accepts.
                parameters.Add(column.ColumnName, value);
            }
            return parameters;
        }

        /// <summary>
        /// 插入参数
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="pkName"></param>
        /// <param name="keyValue"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public DynamicParameters InsertParams(object poco, string pkName, object keyValue, ICollection<string> columns = null)
        {
            // Without a column list, every column except pkName is added, then the key is added
            // from keyValue, or from poco when keyValue is null. With a list, each name must
            // exist, or ArgumentException is thrown.
            var pd = GetPoco(poco, pkName);
            var parameters = new DynamicParameters();
            var allColumns = pd.Columns.Values.ToList();
            List<ColumnInfo> cols;
            // Names are matched exactly, with case, against PocoData's column names.
            if (columns != null)
            {
                cols = columns.Select(name =>
                {
                    var column = allColumns.FirstOrDefault(c => c.ColumnName == name);
                    if (column == null)
                    {
                        throw new ArgumentException("列 " + name + " 不存在");
                    }
                    return column;
                }).ToList();
            }
            else
            {
                // The key is left out here and added once at the end.
                cols = allColumns.Where(c => c.ColumnName != pkName).ToList();
            }

            foreach (var column in cols)
            {
                // A key named in columns is added here, without mapping, taking poco's value when
                // keyValue is null.
                if (column.ColumnName == pkName)
                {
                    if (keyValue == null)
                    {
                        keyValue = column.PropertyInfo.GetValue(poco);
                    }
                    parameters.Add(pkName, keyValue);
                }
                else
                {
                    var value = column.PropertyInfo.GetValue(poco);
                    if (value != null)
                    {
                        value = ef.MapParameterValue(value);
                    }
                    parameters.Add(column.ColumnName, value);
                }
            }

            // Example: keyValue null and poco.Id null leave out any Id parameter. When the key was
            // in columns, keyValue was filled above, so it is added again here, mapped.
            if (keyValue == null)
            {
                var pkValue = pd.Columns[pkName].PropertyInfo.GetValue(poco);
                if (pkValue != null)
                {
                    pkValue = ef.MapParameterValue(pkValue);
                    parameters.Add(pkName, pkValue);
                }
            }
            else
            {
                keyValue = ef.MapParameterValue(keyValue);
                parameters.Add(pkName, keyValue);
            }
            return parameters;
        }

        /// <summary>
        /// 更新参数
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="pkName"></param>
        /// <param name="keyValue"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public DynamicParameters UpdateParams(object poco, string pkName, object keyValue, ICollection<string> columns = null)
        {
            // Same shape as InsertParams. The difference is the default list, which keeps the key
            // when PocoData marks it auto-increment.
            var pd = GetPoco(poco, pkName);
            var parameters = new DynamicParameters();
            var allColumns = pd.Columns.Values.ToList();
            List<ColumnInfo> cols;
            if (columns != null)
            {
                cols = columns.Select(name =>
                {
                    var column = allColumns.FirstOrDefault(c => c.ColumnName == name);
                    if (column == null)
                    {
                        throw new ArgumentException("列 " + name + " 不存在");
                    }
                    return column;
                }).ToList();
            }
            else
            {
                // This test uses PocoData's own key, not pkName. Example: with an auto-increment
                // key Id, Id stays in the list, is added from poco in the loop, and is added again
                // at the end.
                cols = allColumns.Where(c => c.ColumnName != pd.TableInfo.PrimaryKey || pd.TableInfo.AutoIncrement).ToList();
            }

            foreach (var column in cols)
            {
                if (column.ColumnName == pkName)
                {
                    if (keyValue == null)
                    {
                        keyValue = column.PropertyInfo.GetValue(poco);
                    }
                    parameters.Add(pkName, keyValue);
                }
                else
                {
                    var value = column.PropertyInfo.GetValue(poco);
                    if (value != null)
                    {
                        value = ef.MapParameterValue(value);
                    }
                    parameters.Add(column.ColumnName, value);
                }
            }

            // The key parameter feeds the WHERE that UpdateSql builds on pkName; with no key value
            // anywhere, no parameter is added for it.
            if (keyValue == null)
            {
                var pkValue = pd.Columns[pkName].PropertyInfo.GetValue(poco);
                if (pkValue != null)
                {
                    pkValue = ef.MapParameterValue(pkValue);
                    parameters.Add(pkName, pkValue);
                }
            }
            else
            {
                keyValue = ef.MapParameterValue(keyValue);
                parameters.Add(pkName, keyValue);
            }
            return parameters;
        }

        /// <summary>
        /// 按sql中的参数名（@0 @1 或命名参数）生成参数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public DynamicParameters GetParams(string sql, object[] args)
        {
            // Positional values are matched to the placeholders Sql.MatchParameterName finds in
            // the text.
            var parameters = new DynamicParameters();
            // Each match is one occurrence, so a placeholder used twice is handled twice and added
            // under the same name.
            var matches = Sql.MatchParameterName.Matches(sql);
            int index = 0;
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                object value;
                // A numeric name like @1 takes args[1]; any other name takes the next argument in
                // order of appearance. An index outside args throws ArgumentOutOfRangeException.
                if (int.TryParse(match.Value.Substring(1), out var paramIndex))
                {
                    if (paramIndex < 0 || paramIndex >= args.Length)
                    {
                        throw new ArgumentOutOfRangeException(nameof(args));
                    }
                    value = args[paramIndex];
                }
                else
                {
                    // The running index also counts numeric matches. Example: "a=@0 and b=@name"
                    // with args [5, "x"] gives @0 = 5, and @name takes args[1] = "x".
                    if (index >= args.Length)
                    {
                        throw new ArgumentOutOfRangeException(nameof(args));
                    }
                    value = args[index];
                }
                // Incremented for every match, numeric or named, so named placeholders follow
                // their position in the text.
                index++;
                if (value != null)
                {
                    value = ef.MapParameterValue(value);
                }
                // The name is added as matched, prefix included.
                parameters.Add(match.Value, value);
            }
            return parameters;
        }
        #endregion


        /// <summary>
        /// 严格检查API实现
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="updateExp"></param>
        /// <returns></returns>
        public int Update<T>(UpdateBuilder<T> updateExp) where T : class
        {
            // Build turns the builder into a Sql that Execute runs. It joins an open transaction
            // and returns -1 on error.
            var s = updateExp.Build();
            return Execute(s);
        }
        /// <summary>
        /// 严格检查API实现
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deleteExp"></param>
        /// <returns></returns>
        public int Delete<T>(DeleteBuilder<T> deleteExp) where T : class
        {
            // Same as the update form: Execute runs the built Sql and returns affected rows or -1.
            var s = deleteExp.Build();
            return Execute(s);
        }
        /// <summary>
        /// 根据表达式更新: a predicate names the rows but not the values to set, so this needs
        /// Update(UpdateBuilder) with Set
        /// </summary>
        public int Update<T>(Expression<Func<T, bool>> predicate)
        {
            throw new NotSupportedException("Update<T>(predicate) has no values to set; use Update(new UpdateBuilder<T>(...).Set(...).Where(predicate))");
        }
        /// <summary>
        /// The condition comes from the predicate alone, so a predicate true for every row deletes
        /// every row.
        /// </summary>
        public int Delete<T>(Expression<Func<T, bool>> predicate)
        {
            // Built with this instance's adapter, so escaping and the parameter prefix match the
            // provider.
            var s = new DeleteBuilder<T>(ef).Where(predicate).Build();
            return Execute(s);
        }
        /// <summary>
        /// The built text passes through Query, so AddSelectClause completes it unless it already
        /// holds a select.
        /// </summary>
        public IList<T> GetList<T>(Expression<Func<T, bool>> predicate)
        {
            var s = new QueryBuilder<T>(ef).Where(predicate).Build();
            return Query<T>(s).ToList();
        }
        /// <summary>
        /// All matching rows are read, and the first is kept; null when there are none or the query
        /// failed.
        /// </summary>
        public T Get<T>(QueryBuilder<T> queryExp) where T : class
        {
            var s = queryExp.Build();
            return Query<T>(s).FirstOrDefault();
        }
        /// <summary>
        /// Returns an empty list after a failed query, since Query returns an empty result on
        /// error.
        /// </summary>
        public IList<T> GetList<T>(QueryBuilder<T> queryExp) where T : class
        {
            var s = queryExp.Build();
            return Query<T>(s).ToList();
        }
    }
}

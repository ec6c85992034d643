using Dapper;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;

namespace Weighing
{
    /// <summary>
    /// 数据库适配器
    /// </summary>
    public abstract class SqlAdapter : ISqlAdapter
    {
        /// <summary>
        /// 数据库名称
        /// </summary>
        private string _dbName;
        /// <summary>
        /// 获取所有表名SQL
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public abstract string GetTableSql(string dbName);
        /// <summary>
        /// 获取表的所有字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="dbName">库名</param>
        /// <returns></returns>
        public abstract string GetColumns(string tableName, string dbName);
        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public abstract string ExistTableSql(string tableName);
        /// <summary>
        /// 检查view是否存在
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public abstract string ExistViewSql(string viewName);
        /// <summary>
        /// 获取所有视图名
        /// </summary>
        /// <param name="dbName">库名</param>
        /// <returns></returns>
        public abstract string GetViewSql(string dbName);
        /// <summary>
        /// 检查存储过程是否存在
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <returns></returns>
        public abstract string ExistProcSql(string procName);
        /// <summary>
        /// 返回表是否存在指定字段的SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">字段名</param>
        /// <returns></returns>
        public abstract string ExistFieldSql(string tableName, string columnName);
        /// <summary>
        /// 复制表SQL
        /// </summary>
        /// <param name="srcTable">源表</param>
        /// <param name="dstTable">目标表</param>
        /// <returns></returns>
        public abstract string CopyTableSql(string srcTable, string dstTable);

        /// <summary>
        /// This is the base for engine adapters. Abstract members return engine-specific catalogue
        /// queries, and virtual members supply defaults that adapters override.
        /// </summary>
        protected SqlAdapter() { }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        /// <summary>
        /// 用于Insert、Update、Delete之前修改参数映射
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual object MapParameterValue(object value)
        {
            // Booleans are sent as 1 or 0. Every other value passes through unchanged.
            if (value is bool)
                return (bool)value ? 1 : 0;

            // Standard parameter processing
            return value;
        }

        /// <summary>
        /// 格式化表名
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public virtual string EscapeTableName(string tableName, string tableSuffix)
        {
            // The suffix is added before escaping, so the brackets enclose the combined name: "T"
            // plus "_1" gives "[T_1]".
            tableName = tableName + tableSuffix;

            // Assume if it has a dot it doesn't need escaping
            if (tableName.IndexOf('.') < 0)
            {
                // A name containing a dot, such as schema.table, is returned as is, so any quoting
                // it needs must already be present.
                return this.EscapeSqlIdentifier(tableName);
            }

            return tableName;
        }

        /// <summary>
        /// 标识符格式处理
        /// </summary>
        /// <param name="sqlIdentifier"></param>
        /// <returns></returns>
        public virtual string EscapeSqlIdentifier(string sqlIdentifier)
        {
            // The default quoting uses square brackets. Adapters for engines with other quote
            // characters override this.
            return string.Format("[{0}]", sqlIdentifier);
        }

        /// <summary>
        /// 构建分页SQL
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="parts"></param>
        /// <param name="args"></param>
        public virtual string BuildPageQuery(long skip, long take, SQLParts parts, ref object[] args)
        {
            // New placeholders are numbered after the existing arguments, so with 2 args the text
            // ends "LIMIT @2 OFFSET @3". The whole parts.Sql is used, including any ORDER BY.
            var sqlPage = string.Format("{0} LIMIT @{1} OFFSET @{2}", parts.Sql, args.Length, args.Length + 1);

            // Take comes before skip to match @n and @n+1. Concat builds a new array and the ref
            // parameter is repointed to it.
            args = args.Concat(new object[] { take, skip }).ToArray();

            return sqlPage;
        }

        /// <summary>
        /// 获取参数前缀
        /// </summary>
        /// <returns></returns>
        public virtual string GetParameterPrefix()
        {
            // SqlBuilder puts this prefix in front of each parameter index.
            return "@";
        }

        /// <summary>
        /// 执行插入语句并返回id
        /// </summary>
        /// <param name="dbConn">数据库连接</param>
        /// <param name="sql">sql语句</param>
        /// <param name="param">参数对象</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public virtual long Insert(IDbConnection dbConn, string sql, object param, IDbTransaction transaction)
        {
            // The identity query runs in the same batch, so the returned scalar is the new row's
            // id. scope_identity is SQL Server syntax, so engines without it override this method.
            sql += ";select cast(scope_identity() as bigint)";
            return dbConn.ExecuteScalar<long>(sql, param, transaction);
        }

        /// <summary>
        /// 获取工厂
        /// </summary>
        /// <param name="assemblyQualifiedNames"></param>
        /// <returns></returns>
        protected System.Data.Common.DbProviderFactory GetFactory(params string[] assemblyQualifiedNames)
        {
            Type type = null;

            // Names are tried in order and the first one that resolves wins. Type.GetType returns
            // null rather than throwing when the type or its assembly cannot be found.
            foreach (var name in assemblyQualifiedNames)
            {
                type = Type.GetType(name);

                if (type != null)
                {
                    break;
                }
            }

            if (type == null)
            {
                throw new ArgumentException("Can't work. Could not find any known providers for " + this.GetType().Name + " in the App Domain.");
            }

            // The factory is read from a public static Instance field. If the type has none, field
            // is null and the next line throws NullReferenceException.
            var field = type.GetField("Instance");

            return (System.Data.Common.DbProviderFactory)field.GetValue(null);
        }

        public virtual string GetExistsSql()
        {
            // This is a cheap query whose success shows the server answers.
            return "select @@version";
        }

        /// <summary>
        /// 获取所有数据库
        /// </summary>
        /// <returns></returns>
        public virtual string GetDatabases()
        {
            // An empty string means this base class has no statement for the operation; engine
            // adapters override it.
            return string.Empty;
        }

        /// <summary>
        /// 检查数据库是否存在
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public virtual string ExistDatabaseSql(string dbName)
        {
            return string.Empty;
        }

        /// <summary>
        /// 删除视图
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public virtual string DropViewSql(string viewName)
        {
            // IF EXISTS lets the drop succeed when the view is absent. The name is inserted
            // without escaping.
            return "DROP VIEW IF EXISTS " + viewName + ";";
        }

        /// <summary>
        /// 生成数据库SQL
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="dbPath">数据库文件路径</param>
        /// <returns></returns>
        public virtual string AddDatabaseSql(string dbName, string dbPath)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成删除数据库的SQL
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <returns></returns>
        public virtual string DropDatabaseSql(string dbName)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成创建表SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columns">字段</param>
        /// <returns></returns>
        public virtual string AddTableSql(string tableName, List<ColumnInfo> columns)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成删除表SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public virtual string DropTableSql(string tableName)
        {
            // Unlike DropViewSql there is no IF EXISTS, so the statement errors when the table is
            // missing.
            return "DROP TABLE " + tableName;
        }

        /// <summary>
        /// 生成增加列SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="column">字段</param>
        /// <returns></returns>
        public virtual string AddColumnSql(string tableName, ColumnInfo column)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成删除列SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        public virtual string DropColumnSql(string tableName, string columnName)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成增加列SQL
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columns">字段</param>
        /// <returns></returns>
        public virtual string AddColumnSql(string tableName, List<ColumnInfo> columns)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成修改列
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public virtual string AlterColumnSql(string tableName, ColumnInfo column)
        {
            return string.Empty;
        }

        /// <summary>
        /// 生成修改列
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public virtual string AlterColumnSql(string tableName, List<ColumnInfo> columns)
        {
            return string.Empty;
        }

        /// <summary>
        /// 指定列是否有自动增长标识
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public virtual string ExistIdentitySql(string tableName, string columnName)
        {
            return string.Empty;
        }

        /// <summary>
        /// 返回指定的TOP语句
        /// </summary>
        /// <param name="num"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual string Top(int num, string sql)
        {
            // This uses the "LIMIT offset,count" form with offset 0, appended at the end, so the
            // input must not already end in a LIMIT. Top(10, "SELECT * FROM T") gives "SELECT *
            // FROM T LIMIT 0,10".
            return sql + string.Format(" LIMIT 0,{0}", num);
        }
    }
}

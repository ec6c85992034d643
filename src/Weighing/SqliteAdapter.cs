/*
 * Produces SQLite SQL for the same ISqlAdapter operations, overriding the SqlAdapter base where
 * SQLite differs: parameter values, key retrieval after insert, sqlite_master lookups and DDL. The
 * existence lookups return a count aliased TableName, 0 or 1. Column definitions for AddTableSql
 * and AddColumnSql come from the shared getcolumexp. getcolumexp puts key and auto-increment
 * clauses on the column itself, because no separate constraint line is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dapper;

namespace Weighing
{
    /// <summary>
    /// sqlite适配器
    /// </summary>
    public class SqliteAdapter : SqlAdapter
    {
        /// <summary>
        /// sqlite构造函数
        /// </summary>
        public SqliteAdapter()
        {

        }

        /// <summary>
        /// 参数化映射
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        public override object MapParameterValue(object value)
        {
            // A uint becomes a long, which holds every uint value within SQLite's 64-bit signed
            // integers; a Guid is passed as its string form; all other types go to the base
            // mapping.
            if (value.GetType() == typeof(uint))
            {
                return (long)((uint)value);
            }
            if (value.GetType() == typeof(Guid))
            {
                return value.ToString();
            }
            return base.MapParameterValue(value);
        }

        /// <summary>
        /// 插入一条记录，并将返回的主键值返回
        /// </summary>
        /// <param name="dbConn">数据库连接对象</param>
        /// <param name="sql">sql字符串</param>
        /// <param name="param">参数数组</param>
        /// <param name="transaction">事物</param>
        /// <returns>返回插入后的主键</returns>
        public override long Insert(IDbConnection dbConn, string sql, object param, System.Data.IDbTransaction transaction = null)
        {
            //Sqlite认为返回第一行的第一列
            sql += ";select last_insert_rowid()";
            // last_insert_rowid() gives the rowid of the latest successful insert on this
            // connection, and ExecuteScalar<long> reads it from the first column of the first row.
            return dbConn.ExecuteScalar<long>(sql, param, transaction);
        }

        /// <summary>
        /// 判断是否是否存在语句，需要设置别名
        /// </summary>
        /// <returns>sqlError、sqlite返回值为0，MSSQLEXIST返回存在的值</returns>
        public override string GetExistsSql()
        {
            // A complete query that counts tables named by parameter @0, giving 0 when the table
            // is absent and 1 when it is present.
            return $"Select Count(*) From SQLITE_MASTER Where Type='table' and name=@0";
        }

        /// <summary>
        /// 获取数据表列表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string GetTableSql(string dbName)
        {
            // dbName is not used; sqlite_sequence is left out because SQLite creates it itself to
            // track AUTOINCREMENT tables.
            return $"Select name as TableName From SQLITE_MASTER Where Type='table' and name<>'sqlite_sequence'";
        }

        /// <summary>
        /// 获取数据表或视图的字段
        /// </summary>
        /// <param name="tableName">数据表或视图</param>
        /// <param name="dbName">数据库名,为空则查询所有数据库的数据表</param>
        /// <returns></returns>
        public override string GetColumns(string tableName, string dbName)
        {
            return $@"SELECT name as ColumnName, type as DataType FROM pragma_table_info('{EscapeLiteral(tableName)}');";
        }

        /// <summary>
        /// 检查表中是否存在自动增长列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>存在返回true，否则返回false</returns>
        public override string ExistIdentitySql(string tableName, string columnName)
        {
            // Matches tables whose stored CREATE text contains Autoincrement, which LIKE compares
            // case-insensitively for ASCII letters; columnName is not part of the query, so any
            // AUTOINCREMENT column in the table counts.
            return $"Select count(*) as TableName From sqlite_master Where sql Like '%Autoincrement%' And name='{EscapeLiteral(tableName)}'";
        }

        /// <summary>
        /// 判断一个数据表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override string ExistTableSql(string tableName)
        {
            // Counts the table entry by exact name, giving 0 or 1, aliased TableName like the
            // other lookups.
            return $"Select count(1) as TableName From sqlite_master Where type='table' and name='{EscapeLiteral(tableName)}'";
        }

        /// <summary>
        /// 判断一个视图是否存在
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public override string ExistViewSql(string viewName)
        {
            // Same count with type view, so a table of the same name does not match.
            return $"Select count(1) as TableName From sqlite_master Where type='view' and name='{EscapeLiteral(viewName)}'";
        }

        /// <summary>
        /// 获取视图列表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string GetViewSql(string dbName)
        {
            return $"Select name as ViewName From SQLITE_MASTER Where type='view'";
        }

        /// <summary>
        /// 判断一个存储过程是否存在,sqlite不需要支持判断一个存储过程是否存在
        /// </summary>
        public override string ExistProcSql(string procName)
        {
            // sqlite_master holds only table, index, view and trigger entries, so this count is
            // always 0.
            return $"Select count(1) as TableName From sqlite_master Where type='proc' and name='{EscapeLiteral(procName)}'";
        }

        /// <summary>
        /// 复制表,表名为string类型
        /// </summary>
        /// <param name="srcTable">源表名</param>
        /// <param name="dstTable">目标表名</param>
        /// <returns>true:表示成功，否则失败</returns>
        public override string CopyTableSql(string srcTable, string dstTable)
        {
            // Copies columns and rows only; the new table takes no primary key or constraints from
            // the source.
            return $"Create Table {dstTable} AS SELECT * From {srcTable};";
        }
        /// <summary>
        /// 判断数据表中是否存在字段,Sqlite暂时不支持
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="columnName">字段名称</param>
        public override string ExistFieldSql(string tableName, string columnName)
        {
            // SQLite gets no query here; an empty string is returned.
            return string.Empty;
        }

        /// <summary>
        /// 创建数据表语法
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="columns">字段信息</param>
        public override string AddTableSql(string tableName, List<ColumnInfo> columns)
        {
            // Unlike the SQL Server version there is no constraint line: keys and AUTOINCREMENT
            // come from each column's own definition.
            StringBuilder sb = new StringBuilder();
            if (columns.Count > 0)
            {
                sb.AppendLine("CREATE TABLE [" + tableName + "] (");

                foreach (var column in columns)
                {
                    sb.AppendLine(getcolumexp(column) + ",");
                }

                if (columns.Count > 0)
                {
                    // Removes the last comma in the text, which is the one after the final column,
                    // so the list closes without a trailing comma before the closing parenthesis.
                    sb.Remove(sb.ToString().LastIndexOf(","), 1);
                }
                sb.AppendLine(")");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 删除数据表SQL定义
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override string DropTableSql(string tableName)
        {
            // A plain DROP TABLE with no existence check.
            return $"DROP TABLE {tableName}";
        }

        /// <summary>
        /// 修改数据表(增加一个列)
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="column">字段信息</param>
        public override string AddColumnSql(string tableName, ColumnInfo column)
        {
            // SQLite's syntax uses ADD COLUMN, with the definition taken from getcolumexp.
            return $"ALTER TABLE [{tableName}] ADD COLUMN {getcolumexp(column)};";
        }
        /// <summary>
        /// 获取字段定义SQL语句
        /// </summary>
        /// <param name="column">字段</param>
        private string getcolumexp(ColumnInfo column)
        {
            // Starts as the name, the upper-cased ColumnType member name and a space, e.g. "Code
            // TEXT "; the branches below append to this or replace it.
            string columnexp = column.ColumnName + " " + column.ColumnType.ToString().ToUpper() + " ";

            switch (column.ColumnType)
            {
                //NUMBER,
                //TEXT
                case ColumnType.NUMBER:
                case ColumnType.Text:
                    if (column.IsPk)
                    {
                        // E.g. a Text key of Length 20 gives Code TEXT  (20) PRIMARY KEY NOT NULL.
                        columnexp += $" ({column.Length}) PRIMARY KEY NOT NULL";
                    }
                    else if (column.NotNull)
                    {
                        columnexp += $"({column.Length}) not null";
                    }
                    else
                    {
                        columnexp += $"({column.Length}) null";
                    }
                    break;

                //自增列
                case ColumnType.IDENTITY:
                    if (column.AutoIncrement)
                    {
                        // The text is rebuilt from the name alone, because SQLite accepts
                        // AUTOINCREMENT only on an INTEGER PRIMARY KEY column, giving e.g. Id
                        // INTEGER PRIMARY KEY AUTOINCREMENT.
                        columnexp = column.ColumnName ?? string.Empty;
                        columnexp += (" INTEGER PRIMARY KEY AUTOINCREMENT");
                    }
                    else if (column.DefaultValue != null)
                    {
                        columnexp += $"DEFAULT ('{column.DefaultValue}')";
                    }
                    else if (column.IsPk || column.NotNull)
                    {
                        columnexp += " not null ";
                    }
                    else
                    {
                        columnexp += " null ";
                    }
                    break;

                //浮点数
                case ColumnType.Double:
                    if (column.Precision.IsEmpty())
                    {
                        // A missing precision is set to 0 on the caller's ColumnInfo, so the
                        // change remains after this call; Length 18 and Precision 2 give "Price
                        // DOUBLE (18,2) null ".
                        column.Precision = 0;
                    }
                    columnexp += $"({column.Length},{column.Precision})";
                    if (column.DefaultValue != null)
                    {
                        columnexp += $"DEFAULT ('{column.DefaultValue}')";
                    }
                    else if (column.NotNull)
                    {
                        columnexp += " not null ";
                    }
                    else
                    {
                        columnexp += " null ";
                    }
                    break;

                //自增列添加比较特殊，只能定义为INTEGER,不能使用内置默认的列定义
                case ColumnType.Integer:
                    // Here IsPk alone makes the column INTEGER PRIMARY KEY AUTOINCREMENT, whatever
                    // AutoIncrement says; the key and default branches are built from
                    // ColumnNameBySqlite.
                    if (column.IsPk)
                    {
                        columnexp = column.ColumnNameBySqlite + " INTEGER PRIMARY KEY AUTOINCREMENT ";
                    }
                    else if (column.DefaultValue != null)
                    {
                        columnexp = $"{column.ColumnNameBySqlite} INTEGER DEFAULT ('{column.DefaultValue}') ";
                    }
                    else if (column.NotNull)
                    {
                        // The not null and null branches declare the column by its name as
                        // INTEGER, so SQLite gives it integer affinity.
                        columnexp = column.ColumnName + " INTEGER not null ";
                    }
                    else
                    {
                        columnexp = column.ColumnName + " INTEGER null ";
                    }
                    break;

                default:
                    // Other types get only nullability; IsPk has no effect here.
                    if (column.NotNull)
                    {
                        columnexp += " not null ";
                    }
                    else
                    {
                        columnexp += " null ";
                    }
                    //默认列的定义
                    break;
            }
            return columnexp;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote so the value stays one literal; null stays null.
            return value?.Replace("'", "''");
        }
    }
}

/*
 * Generates SQL Server text for paging, inserting with key retrieval, schema lookups and DDL, as
 * the SQL Server side of the ISqlAdapter contract through the SqlAdapter base. Most members only
 * build and return a string and leave running it to the caller. Insert is the one member that
 * executes, through Dapper on the given connection and transaction. Names compared as quoted
 * literals in the lookup queries pass through EscapeLiteral. Table and column DDL share
 * getcolumexp, so AddTableSql, AddColumnSql and AlterColumnSql render a ColumnInfo the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dapper;

namespace Weighing
{
    /// <summary>
    /// sqlserver适配器
    /// </summary>
    public class SqlServerAdapter : SqlAdapter
    {
        /// <summary>
        /// sqlserver构造函数
        /// </summary>
        public SqlServerAdapter()
        {
        }

        /// <summary>
        ///  生成分页查询语句
        /// </summary>
        /// <param name="skip">开始行</param>
        /// <param name="take">数量</param>
        /// <param name="parts">SQL解析后的部分</param>
        /// <param name="args">动态参数</param>
        /// <returns></returns>
        public override string BuildPageQuery(long skip, long take, SQLParts parts, ref object[] args)
        {
            // The page is built with ROW_NUMBER over the caller's ordering and keeps only rows
            // numbered in (skip, skip+take]; for skip 20 and take 10 that is rows 21 through 30.
            string sqlPage;
            // Any ORDER BY is cut off the select text, since SQL Server rejects ORDER BY inside a
            // derived table without TOP; the ordering is applied instead through parts.SqlOrderBy
            // inside OVER().
            if (Sql.ExistOrderBy.IsMatch(parts.SqlSelect))
            {
                Match matchOredr = Sql.ExistOrderBy.Match(parts.SqlSelect);

                if (matchOredr.Success)
                {
                    Group group = matchOredr.Groups[0];
                    // Group 0 is the whole match, so everything from the start of the
                    // Sql.ExistOrderBy match to the end of the text is dropped.
                    parts.SqlSelect = parts.SqlSelect.Substring(0, group.Index);
                }
            }
            if (Sql.RegexDistinct.IsMatch(parts.SqlSelect))
            {
                // parts.SqlSelect is the text after the SELECT keyword, which is why this wrapper
                // supplies its own SELECT; the derived table t makes row numbers go to the
                // distinct rows rather than being computed before DISTINCT.
                parts.SqlSelect = "t.* FROM ( SELECT " + parts.SqlSelect + ") t";
            }

            // 替换order by
            sqlPage = string.Format("SELECT * FROM ( SELECT ROW_NUMBER() OVER({0}) row,{1}) x WHERE row >@{2}  and row<=@{3}",
                parts.SqlOrderBy ?? "ORDER BY rand()", parts.SqlSelect, args.Length, args.Length + 1, parts.SqlCount);
            // The two bounds are appended after the existing arguments, so their positions equal
            // the old args.Length and args.Length + 1 used as the @ names above; with two prior
            // arguments they are @2 and @3. args is ref, so the caller receives the longer array.
            args = args.Concat(new object[] { skip, skip + take }).ToArray();
            return sqlPage;
        }

        /// <summary>
        /// 插入一条记录，并将返回的主键值返回
        /// </summary>
        /// <param name="dbConn">数据库配置建议</param>
        /// <param name="sql">sql字符串</param>
        /// <param name="param">参数数组</param>
        /// <param name="transaction">事物</param>
        /// <returns>返回插入后的主键</returns>
        public override long Insert(IDbConnection dbConn, string sql, object param, System.Data.IDbTransaction transaction = null)
        {
            // Appending select @@identity makes the batch end with the identity value generated by
            // the insert, which ExecuteScalar<long> reads from the first column of the first row.
            sql += ";select @@identity";
            //返回第一行的第一列
            return dbConn.ExecuteScalar<long>(sql, param, transaction);
        }

        /// <summary>
        /// 判断是否存在语句，不需要设置别名AS Exists
        /// </summary>
        /// <returns>sqlError、sqlite返回值为0，MSSQLEXIST返回存在的值</returns>
        public override string GetExistsSql()
        {
            // Returns only the fragment Exists(@0) with parameter @0 as its operand; unlike the
            // SQLite adapter, no complete query is formed here.
            return $"Exists(@0)";
        }

        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <returns></returns>
        public override string GetDatabases()
        {
            // Lists the name of every database on the server from master's sysdatabases, aliased
            // DbName.
            return $"Select Name As DbName From Master..SysDatabases";
        }

        /// <summary>
        /// 获取数据表列表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string GetTableSql(string dbName)
        {
            // dbName is not used: XType 'U' selects the user tables of the database the connection
            // is on, and Remark is the constant 0.
            return $"Select TableName=Name,Remark=0 From Sysobjects Where XType='U'";
        }

        /// <summary>
        /// 获取数据表或视图的字段
        /// </summary>
        /// <param name="tableName">数据表或视图</param>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string GetColumns(string tableName, string dbName)
        {
            // The view or table flag is named TableName and the object name is named
            // TableNameDesc. The filter compares TableNameDesc with the argument.
            return $@"Select * From 
	(Select a.Object_Id,TableName=(Case When b.xType='V' Then 'view' Else 'table' End),TableNameDesc=b.Name, a.Column_Id,
		ColumnName=a.Name,Remark=ColumnProperty(a.Object_Id,a.Name,'MS_Description'),
		DataType=UPPER(c.Name), IsAutoID=COLUMNPROPERTY(a.Object_Id,a.Name,'IsIdentity'),
		IsPk=Case When Exists(Select 1 From Sysobjects Where XType='PK' And Parent_Obj=a.Object_Id 
			And Name In (
				Select Name From SysIndexes Where Indexid In(
					Select Indid From SysIndexKeys Where Id=a.Object_Id And Colid=a.Colid)))
			Then (Case When IsNull(COLUMNPROPERTY(a.Object_Id,a.Name,'IsIdentity'),0)=1 Then 2 Else 1 End) Else 0 End, 
		ColMaxLength=a.length,ColPrec=COLUMNPROPERTY(a.Object_Id,a.Name,'Precision'),
		ColScale=COLUMNPROPERTY(a.Object_Id,a.Name,'Scale'),a.IsNullable, defaultValue=e.text 
	From Syscolumns a 
		left join Systypes c on a.xtype=c.xusertype 
		left join sysobjects b on a.id=b.id 
		left join syscomments e on a.cdefault=e.id ) as t where TableNameDesc='{EscapeLiteral(tableName)}'";
        }

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string ExistDatabaseSql(string dbName)
        {
            // The row holding @0 comes back only when no database of that name exists, the reverse
            // of ExistTableSql, where a row means presence.
            return $@"if not exists(select * from sys.databases where name = '{EscapeLiteral(dbName)}') Select @0 as TableName";
        }

        /// <summary>
        /// 判断一个数据表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override string ExistTableSql(string tableName)
        {
            // Yields one row with parameter @0 aliased TableName when a user table (type U) of
            // that name exists, and no rows otherwise; the N prefix passes the name as Unicode.
            return $"if exists (select 1 from sysobjects where id = OBJECT_ID(N'{EscapeLiteral(tableName)}') and TYPE = 'U') select @0 as TableName";
        }

        /// <summary>
        /// 判断是否存在视图
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public override string ExistViewSql(string viewName)
        {
            // Same pattern as ExistTableSql with type V, so a table of the same name does not
            // count as a view.
            return $"if exists (select 1 from sysobjects where id = OBJECT_ID(N'{EscapeLiteral(viewName)}') and TYPE = 'V') select @0 as TableName";
        }

        /// <summary>
        /// 获取视图列表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        public override string GetViewSql(string dbName)
        {
            // dbName is not used; lists the views (xtype V) of the current database as ViewName.
            return $"select ViewName=name from sysobjects where xtype = 'V'";
        }

        /// <summary>
        /// 判断一个存储过程是否存在
        /// </summary>
        /// <param name="procName"></param>
        /// <returns></returns>
        public override string ExistProcSql(string procName)
        {
            // Same pattern with type P, so only stored procedures match.
            return $"if exists (select 1 from sysobjects where id = OBJECT_ID(N'{EscapeLiteral(procName)}') and TYPE='P') select @0 as TableName";
        }

        /// <summary>
        /// 复制表
        /// </summary>
        /// <param name="srcTable">源表</param>
        /// <param name="dstTable">目标表</param>
        public override string CopyTableSql(string srcTable, string dstTable)
        {
            // SELECT INTO creates dstTable with srcTable's columns and copies its rows, then the
            // second statement adds an integer identity column TempId as primary key; SELECT INTO
            // fails if dstTable already exists.
            return $"Select * Into {dstTable} From {srcTable} ;Alter Table {dstTable} Add TempId INT identity  Primary KEY";
        }

        /// <summary>
        /// 判断数据表中是否存在字段
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="columnName">字段名称</param>
        public override string ExistFieldSql(string tableName, string columnName)
        {
            // Returns a row with the column name when the table has that column, and no rows
            // otherwise.
            return $"select name from syscolumns where ID=object_id('{EscapeLiteral(tableName)}') and name='{EscapeLiteral(columnName)}' ";
        }

        /// <summary>
        /// 添加数据库
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <param name="dbPath">数据库物理路径</param>
        public override string AddDatabaseSql(string dbName, string dbPath)
        {
            // Switches to master, drops any database of the same name, then creates it with data
            // file dbPath\dbName.mdf and log file dbPath\dbName.ldf, each starting at 1 MB, capped
            // at 10 MB and growing by 10%; an existing database of that name is lost.
            return @"USE " + @"master" + $@"
IF EXISTS (SELECT * FROM sys.databases WHERE name ='{EscapeLiteral(dbName)}')
      DROP DATABASE [{dbName}]
BEGIN 
	  CREATE DATABASE [{dbName}]
	  ON (
	  NAME ='{dbName}',
	  FILENAME = '{dbPath}\{dbName}.mdf',
	  SIZE = 1,
      MAXSIZE = 10,
	  FILEGROWTH = 10%
	  ) 
	  LOG ON (
	   NAME = '{dbName}_log',
      FILENAME = '{dbPath}\{dbName}.ldf',
      SIZE = 1,
      MAXSIZE = 10,
      FILEGROWTH = 10%
	  );
END;
";
        }

        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="dbName">数据库名</param>
        public override string DropDatabaseSql(string dbName)
        {
            // The EXISTS guard makes dropping a missing database do nothing rather than raise an
            // error.
            return @"IF EXISTS (SELECT * FROM sys.databases WHERE name ='" + EscapeLiteral(dbName) + @"')
BEGIN 
DROP DATABASE [" + dbName + @"]
END;";
        }

        /// <summary>
        /// 创建数据表语法
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="columns">字段信息</param>
        public override string AddTableSql(string tableName, List<ColumnInfo> columns)
        {
            // sb holds the CREATE statement and remark the description statements, which go after
            // it because sp_addextendedproperty needs the table to exist.
            StringBuilder sb = new StringBuilder();
            StringBuilder remark = new StringBuilder();

            // An empty column list yields an empty string.
            if (columns.Count > 0)
            {
                // Key names are joined with ],[ so that the outer brackets added later give
                // [Id],[Code] for two key columns.
                string PKColumn = string.Empty;
                // The CREATE runs only when the current database is neither the one with DbId 3
                // nor has status bit 4 set. The column descriptions below are added in either
                // case.
                sb.AppendLine("IF NOT EXISTS(Select 1 From Master..Sysdatabases Where Name=DB_NAME() And (DbId=3 Or Status&4=4))");

                // The table is always created under the dbo schema, matching the schema passed to
                // sp_addextendedproperty below.
                sb.AppendLine("CREATE TABLE [dbo].[" + tableName + "] (");

                foreach (var column in columns)
                {
                    if (column.IsPk)
                    {
                        // Every column marked IsPk goes into the primary key.
                        PKColumn = PKColumn.IsEmpty() ? column.ColumnName : PKColumn + "],[" + column.ColumnName;
                    }
                    // Every column line ends with a comma so the CONSTRAINT line can follow it
                    // directly.
                    sb.AppendLine(getcolumexp(column) + ",");

                    if (!column.Description.IsEmpty())
                    {
                        // One EXECUTE per column that has a description, storing it as the
                        // MS_Description extended property on dbo.tableName.column.
                        remark.AppendLine("EXECUTE sp_addextendedproperty N'MS_Description', N'" + EscapeLiteral(column.Description) + "', N'user', N'dbo', N'table', N'" + EscapeLiteral(tableName) + "', N'column', N'" + EscapeLiteral(column.ColumnName) + "';");
                    }
                }

                // Example: columns Id and Code both marked IsPk in table T give CONSTRAINT [PK_T]
                // PRIMARY KEY CLUSTERED ([Id],[Code]).
                if (!PKColumn.IsEmpty())
                    sb = sb.AppendLine(" CONSTRAINT [PK_" + tableName + "] PRIMARY KEY CLUSTERED ([" + PKColumn + "])");

                sb.AppendLine(")");
                // The description statements are wrapped in BEGIN ... END and left out entirely
                // when no column had a description.
                if (!string.IsNullOrWhiteSpace(remark.ToString()))
                {
                    sb.AppendLine("BEGIN");
                    sb.AppendLine(remark.ToString());
                    sb.AppendLine("\nEND \n");
                }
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
            // OBJECT_ID with type U returns NULL for a missing table, so the DROP runs only when
            // the table exists.
            return $"If OBJECT_ID(\'{tableName}\',\'U\') Is Not Null DROP TABLE {tableName}";
        }

        /// <summary>
        /// 删除视图sql语法
        /// </summary>
        /// <param name="viewName">删除视图的名称</param>
        /// <returns></returns>
        public override string DropViewSql(string viewName)
        {
            // Same guard with type V, so the DROP VIEW runs only when a view of that name exists.
            return $"If OBJECT_ID(\'{viewName}\',\'V\') Is Not Null DROP VIEW {viewName}";
        }

        /// <summary>
        /// 修改数据表(增加一个列)
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="column">字段信息</param>
        public override string AddColumnSql(string tableName, ColumnInfo column)
        {
            // Reuses getcolumexp, so the added column gets the same type, length and nullability
            // text as in AddTableSql.
            return $"ALTER TABLE [{tableName}] ADD {getcolumexp(column)};";
        }

        /// <summary>
        /// 检查表中是否存在自动增长列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>存在返回true，否则返回false</returns>
        public override string ExistIdentitySql(string tableName, string columnName)
        {
            // Returns a row only when the named column exists on the table and its autoval in
            // syscolumns is not null.
            return $"SELECT name FROM syscolumns WHERE ID=OBJECT_ID('{EscapeLiteral(tableName)}') AND name='{EscapeLiteral(columnName)}' AND autoval IS NOT NULL ";
        }


        /// <summary>
        /// 删除数据表字段定义
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public override string DropColumnSql(string tableName,  string columnName)
        {
            // The table name is bracketed; the column name is written as given.
            return $"ALTER TABLE [{tableName}] DROP COLUMN {columnName}";
        }

        /// <summary>
        /// 修改数据表(修改一个列)
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="column">字段信息</param>
        /// <remarks>参考：http://msdn.microsoft.com/zh-cn/library/ms190273(v=sql.100).aspx</remarks>
        public override string AlterColumnSql(string tableName, ColumnInfo column)
        {
            // Uses the same getcolumexp text as AddColumnSql, so the ColumnInfo is rendered as a
            // full definition of the column.
            return $"ALTER TABLE [{tableName}] ALTER COLUMN {getcolumexp(column)};";
        }

        /// <summary>
        /// 获取字段定义SQL语句
        /// </summary>
        /// <param name="column">字段</param>
        private string getcolumexp(ColumnInfo column)
        {
            // Starts as [name] [type], the type being the ColumnType member name, e.g. [Qty]
            // [NUMBER]; each case then appends length, identity, default or nullability.
            string columnexp = $"[{column.ColumnName}] [{column.ColumnType}]";

            switch (column.ColumnType)
            {
                //NUMBER,
                //TEXT
                case ColumnType.NUMBER:
                case ColumnType.Text:
                    // IsPk forces not null here; e.g. Text with Length 50 and NotNull gives [Code]
                    // [Text](50) not null.
                    if (column.IsPk || column.NotNull)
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
                    // The order of checks matters: AutoIncrement wins, then a default value, then
                    // nullability, so only one of these is written; IDENTITY(1,1) starts at 1 and
                    // steps by 1.
                    if (column.AutoIncrement)
                    {
                        columnexp += (" IDENTITY(1,1) ");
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
                    // A missing precision is set to 0 on the caller's ColumnInfo object itself, so
                    // the change remains after this call; Length 18 and Precision 2 give (18,2).
                    if (column.Precision.IsEmpty())
                    {
                        column.Precision = 0;
                    }
                    columnexp += $"({column.Length},{column.Precision})";
                    // Unlike NUMBER and Text, IsPk is not consulted here; when there is no
                    // default, only NotNull decides not null.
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

                default:
                    // Any other type gets only nullability and no length; IsPk has no effect here.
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
        /// 指定TOP所返回记录的条数
        /// </summary>
        /// <param name="num">返回记录数</param>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public override string Top(int num, string sql)
        {
            // TOP is added only when the text starts with "SELECT ". Only the first "SELECT " is
            // changed, so subqueries keep all their rows.
            if (sql.IndexOf("SELECT ", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // E.g. Top(5, "select a from t") gives SELECT TOP(5) a from t; text that does not
                // start with SELECT and a space, such as text with a leading blank, is returned
                // unchanged.
                sql = new Regex("SELECT ", RegexOptions.IgnoreCase).Replace(sql, string.Format($"SELECT TOP({num}) "), 1);
            }
            return sql;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        private static string EscapeLiteral(string value)
        {
            // Doubles each single quote so the value stays one literal, e.g. a'b becomes a''b;
            // null stays null and interpolates as empty text.
            return value?.Replace("'", "''");
        }
    }
}

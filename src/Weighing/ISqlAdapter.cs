using System.Collections.Generic;
using System.Data;

namespace Weighing
{
    /// <summary>
    /// SQL适配器接口，定义通用的SQL脚本生成
    /// </summary>
    public interface ISqlAdapter
    {
        /// <summary>
        /// 数据库名称
        /// </summary>
        string DbName { get; set; }

        /// <summary>
        /// top 特别约定
        /// </summary>
        /// <param name="num">显示前几行</param>
        /// <param name="sql">需要执行的SQL</param>
        /// <returns></returns>
        string Top(int num, string sql);

        /// <summary>
        /// 用于转换参数
        /// </summary>
        /// <param name="value">参数值</param>
        object MapParameterValue(object value);

        /// <summary>
        /// 查询表名加方括号
        /// </summary>
        /// <param name="tableName">数据表</param>
        /// <param name="tableSuffix">数据表后缀</param>
        /// <returns></returns>
        string EscapeTableName(string tableName, string tableSuffix);

        /// <summary>
        /// 每个数据库都有特定的转义字符来转义SQL标识符，例如保留字、包含空格或者数字开头的标识符。该函数需要被重写，来根据不同数据库进行转义。
        /// </summary>
        /// <param name="sqlIdentifier">The SQL identifier.</param>
        string EscapeSqlIdentifier(string sqlIdentifier);

        /// <summary>
        /// 获取前缀，一般用@
        /// </summary>
        /// <returns></returns>
        string GetParameterPrefix();

        /// <summary>
        ///  生成分页查询语句
        /// </summary>
        /// <param name="skip">开始行</param>
        /// <param name="take">数量</param>
        /// <param name="parts">SQL解析后的部分</param>
        /// <param name="args">动态参数</param>
        /// <returns></returns>
        string BuildPageQuery(long skip, long take, SQLParts parts, ref object[] args);

        /// <summary>
        /// 插入一条记录，并将返回的主键值返回
        /// </summary>
        /// <param name="dbConn">数据库配置建议</param>
        /// <param name="sql">sql字符串</param>
        /// <param name="sqlArgs">参数数组</param>
        /// <param name="transaction">事物</param>
        /// <returns>返回插入后的主键</returns>
        long Insert(IDbConnection dbConn, string sql, object sqlArgs, IDbTransaction transaction = null);

        /// <summary>
        /// 判断是否存在语句，不需要设置别名AS Exists
        /// </summary>
        /// <returns>sqlError、sqlite返回值为0，MSSQLEXIST返回存在的值</returns>
        string GetExistsSql();

        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <returns></returns>
        string GetDatabases();

        /// <summary>
        /// 获取数据表列表
        /// </summary>
        string GetTableSql(string dbName);

        /// <summary>
        /// 复制表
        /// </summary>
        /// <param name="srcTable">源表</param>
        /// <param name="dstTable">目标表</param>
        string CopyTableSql(string srcTable, string dstTable);

        /// <summary>
        /// 获取数据表或视图的字段SQL语法
        /// </summary>
        /// <returns></returns>
        string GetColumns(string tableName, string dbName);

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        string ExistDatabaseSql(string dbName);

        /// <summary>
        /// 判断一个数据表是否存在SQL语法
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        string ExistTableSql(string tableName);

        /// <summary>
        /// 判断是否存在视图
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        string ExistViewSql(string viewName);

        /// <summary>
        /// 删除视图
        /// </summary>
        /// <param name="viewName">视图名</param>
        string DropViewSql(string viewName);

        /// <summary>
        /// 获取视图列表
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <returns></returns>
        string GetViewSql(string dbName);

        /// <summary>
        /// 判断一个存储过程是否存在
        /// </summary>
        /// <param name="procName"></param>
        /// <returns></returns>
        string ExistProcSql(string procName);

        /// <summary>
        /// 判断数据表中是否存在字段
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="columnName">字段名称</param>
        string ExistFieldSql(string tableName, string columnName);

        /// <summary>
        /// 添加数据库
        /// </summary>
        /// <param name="dbName">数据库名</param>
        /// <param name="dbPath">数据库物理路径</param>
        string AddDatabaseSql(string dbName, string dbPath);
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="dbName">数据库名</param>
        string DropDatabaseSql(string dbName);

        /// <summary>
        /// 创建数据表语法
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="columns">字段信息</param>
        string AddTableSql(string tableName, List<ColumnInfo> columns);

        /// <summary>
        /// 删除数据表SQL定义
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        string DropTableSql(string tableName);

        /// <summary>
        /// 修改数据表(增加一个列)
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="column">字段信息</param>
        /// <returns></returns>
        string AddColumnSql(string tableName, ColumnInfo column);


        /// <summary>
        /// 删除数据表字段定义
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        string DropColumnSql(string tableName, string columnName);

        /// <summary>
        /// 修改数据表(修改一个列)
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="column">字段信息</param>
        string AlterColumnSql(string tableName, ColumnInfo column);

        /// <summary>
        /// 检查表中是否存在自动增长列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>存在返回true，否则返回false</returns>
        string ExistIdentitySql(string tableName, string columnName);

        /// <summary>
        /// 修改数据表(增加一批列)
        /// </summary>
        string AddColumnSql(string tableName, List<ColumnInfo> columns);


        /// <summary>
        /// 修改数据表(修改一批列)
        /// </summary>
        string AlterColumnSql(string tableName, List<ColumnInfo> columns);

    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

namespace Weighing
{
    /// <summary>
    /// 数据库上下文接口
    /// </summary>
    public interface IDbContext
    {
        /// <summary>
        /// 执行SQL脚本文件
        /// </summary>
        bool ExecuteSqlFile(DbSet dbset, string dbPath, string sqlFile);

        /// <summary>
        /// 分批执行SQL语句
        /// </summary>
        bool ExecuteSql(DbSet dbset, List<string> sqlList, int batchSize);

        /// <summary>
        /// 同步结构
        /// </summary>
        bool SyncStruct(string srcTable, string dstTable);

        /// <summary>
        /// 检测数据库连接
        /// </summary>
        bool CheckConnection(DbSet dbset);

        /// <summary>
        /// 数据库连接
        /// </summary>
        IDbConnection GetConnection();

        /// <summary>
        /// 创建数据库
        /// </summary>
        bool CreateDatabase(string dbName, string dbPath);

        /// <summary>
        /// 是否存在数据库
        /// </summary>
        bool ExistDatabase(DbSet dbset, string dbName);

        /// <summary>
        /// 是否存在数据库
        /// </summary>
        bool ExistDatabase(string dbName);

        /// <summary>
        /// 删除数据库
        /// </summary>
        bool DeleteDatabase(string dbName);

        /// <summary>
        /// 获取数据表
        /// </summary>
        List<TableModel> GetTables(string dbName);

        /// <summary>
        /// 判断一个数据表是否存在
        /// </summary>
        bool ExistTable(string tableName);

        /// <summary>
        /// 创建数据表
        /// </summary>
        bool CreateTable(string tableName, List<ColumnInfo> columns);

        /// <summary>
        /// 复制表
        /// </summary>
        bool CopyTable(string srcTable, string dstTable);

        /// <summary>
        /// 是否存在视图
        /// </summary>
        bool ExistView(string viewName);

        /// <summary>
        /// 删除视图
        /// </summary>
        bool DropView(string viewName);

        /// <summary>
        /// 获取数据库视图列表
        /// </summary>
        IEnumerable<string> GetViews(string dbName);

        /// <summary>
        /// 是否存在存储过程
        /// </summary>
        bool ExistProc(string procName);

        /// <summary>
        /// 获取数据表或视图的字段
        /// </summary>
        DataTable GetColumns(string tableOrView, string dbName);

        /// <summary>
        /// 获取数据表的字段
        /// </summary>
        List<ColumnInfo> GetFields(string tableName);

        /// <summary>
        /// 检查表中是否存在自动增长列
        /// </summary>
        bool ExistIdentity(string tableName, string columnName);

        /// <summary>
        /// 判断数据表中是否存在字段
        /// </summary>
        bool ExistColumn(string tableName, string columnName);

        /// <summary>
        /// 添加一批字段
        /// </summary>
        int AddColumn(List<TableStruct> tableList, DateTime verDate);

        /// <summary>
        /// 添加一个字段
        /// </summary>
        bool AddColumn(string tableName, ColumnInfo column);

        /// <summary>
        /// 修改一个字段
        /// </summary>
        bool AlterColumn(string tableName, ColumnInfo column);

        /// <summary>
        /// 提交
        /// </summary>
        void Commit();

        /// <summary>
        /// 回滚
        /// </summary>
        void Rollback();

        /// <summary>
        /// 释构
        /// </summary>
        void Dispose();

        /// <summary>
        /// 取Poco数据对象
        /// </summary>
        PocoData GetPoco(Type type);

        /// <summary>
        /// 获取表的列名
        /// </summary>
        List<string> GetColumns(object poco);

        /// <summary>
        /// 执行SQL
        /// </summary>
        int Execute(Sql sql);

        /// <summary>
        /// 执行SQL
        /// </summary>
        int Execute(string sql, params object[] args);

        /// <summary>
        /// 根据对象参数执行SQL
        /// </summary>
        int ExecuteBySql(string sql, object args);

        /// <summary>
        /// 根据主键判断记录是否存在
        /// </summary>
        bool Exists<T>(object keyValue);

        /// <summary>
        /// 根据SQL判断记录是否存在
        /// </summary>
        bool Exists<T>(string sql, params object[] args);

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        T ExecuteScalar<T>(string sql, params object[] args);

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        T ExecuteScalar<T>(Sql sql);

        /// <summary>
        /// 批量插入
        /// </summary>
        int Insert<T>(List<T> entitys, string tableName = "") where T : class;

        /// <summary>
        /// 插入到指定数据表
        /// </summary>
        int Insert(string tableName, object poco);

        /// <summary>
        /// 根据字典插入
        /// </summary>
        int Insert(Dictionary<string, object> dict, string tableName, string pkName, bool autoIncrement = false, bool exist = false);

        /// <summary>
        /// 插入到指定数据表
        /// </summary>
        int Insert(string tableName, string keyName, object poco, bool exist = false);

        /// <summary>
        /// 插入到指定数据表
        /// </summary>
        int Insert(string tableName, string keyName, bool autoIncrement, object poco, bool exist = false);

        /// <summary>
        /// 插入对象
        /// </summary>
        int Insert(object poco);

        /// <summary>
        /// 根据表达式更新
        /// </summary>
        int Update<T>(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// 根据SQL更新
        /// </summary>
        int Update<T>(string sql, params object[] args) where T : class;

        /// <summary>
        /// 根据SQL更新
        /// </summary>
        int Update<T>(Sql sql) where T : class;

        /// <summary>
        /// 根据字典更新
        /// </summary>
        int Update(Dictionary<string, object> fields, Dictionary<string, object> wheres, string tableName, string pkName);

        /// <summary>
        /// 更新指定数据表
        /// </summary>
        int Update(string tableName, string keyName, object poco, object keyValue, ICollection<string> columns = null);

        /// <summary>
        /// 更新指定数据表
        /// </summary>
        int Update(string tableName, string keyName, object poco, ICollection<string> columns);

        /// <summary>
        /// 更新对象
        /// </summary>
        int Update<T>(object poco, ICollection<string> columns = null) where T : class;

        /// <summary>
        /// 根据主键更新对象
        /// </summary>
        int Update(object poco, object keyValue, ICollection<string> columns = null);

        /// <summary>
        /// 根据更新构造器更新
        /// </summary>
        int Update<T>(UpdateBuilder<T> updateExp) where T : class;

        /// <summary>
        /// 根据表达式删除
        /// </summary>
        int Delete<T>(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// 根据删除构造器删除
        /// </summary>
        int Delete<T>(DeleteBuilder<T> deleteExp) where T : class;

        /// <summary>
        /// 删除实体
        /// </summary>
        int Delete<T>(T entity) where T : class;

        /// <summary>
        /// 批量删除
        /// </summary>
        int Delete<T>(List<T> entitys, string tableName = "") where T : class;

        /// <summary>
        /// 根据主键删除
        /// </summary>
        int Delete<T>(object keyValue) where T : class;

        /// <summary>
        /// 根据SQL删除
        /// </summary>
        int Delete<T>(string sql, params object[] args) where T : class;

        /// <summary>
        /// 根据SQL删除
        /// </summary>
        int Delete<T>(Sql sql) where T : class;

        /// <summary>
        /// 返回第一条记录
        /// </summary>
        T FirstOrDefault<T>(string sql, params object[] args);

        /// <summary>
        /// 返回第一条记录
        /// </summary>
        T FirstOrDefault<T>(Sql sql);

        /// <summary>
        /// 根据表达式获取列表
        /// </summary>
        IList<T> GetList<T>(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// 查询
        /// </summary>
        IEnumerable<T> Query<T>(string sql, params object[] args);

        /// <summary>
        /// 根据对象参数查询
        /// </summary>
        IEnumerable<T> Query2<T>(string sql, object param = null);

        /// <summary>
        /// 查询
        /// </summary>
        IEnumerable<T> Query<T>(Sql sql);

        /// <summary>
        /// 查询列表
        /// </summary>
        List<T> Fetch<T>(string sql, params object[] args);

        /// <summary>
        /// 查询列表
        /// </summary>
        List<T> Fetch<T>(Sql sql);

        /// <summary>
        /// 分页查询
        /// </summary>
        Page<T> Page<T>(long page, long itemsPerPage, Sql sql) where T : new();

        /// <summary>
        /// 分页查询
        /// </summary>
        Page<T> Page<T>(long page, long itemsPerPage, string sql, params object[] args) where T : new();

        /// <summary>
        /// 获取数据表
        /// </summary>
        DataTable GetDataTable(Sql sql);

        /// <summary>
        /// 获取数据表
        /// </summary>
        DataTable GetDataTable(string sql, params object[] args);

        /// <summary>
        /// 开启事务，返回持有该事务的上下文
        /// </summary>
        IDbContext BeginTrans();

        /// <summary>
        /// 判断数据表上是否存在指定名称的索引
        /// </summary>
        bool IndexExists(string indexName, string tableName, string dbName);

        /// <summary>
        /// Dapper 查询，参数取自 param 的属性
        /// </summary>
        IEnumerable<T> DapperQuery<T>(string sql, object param = null);
    }
}

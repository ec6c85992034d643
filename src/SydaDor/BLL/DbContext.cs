/*
 * Generic data access for one entity type over FreeSql. Each query, update, delete, insert or save
 * reads db, which calls GetConnString to refresh the dbSet settings. The connection string is
 * built from those settings and used to find or create a shared IFreeSql in a static cache.
 * Subclasses choose the database by overriding GetConnString. The base version selects the SQLite
 * configuration database. GetPageList adds paging, filtering and ordering on top of Select and
 * writes the total row count back into the Pagination it was given.
 */
using FreeSql;
using FreeSql.Internal.Model;
using SydaDor.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SydaDor.BLL
{
    /// <summary>
    /// 自动生成 EF 与数据插入操作
    /// </summary> 
    public class DbContext<T> where T : SydaDor.Common.BaseEntity, new()
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        protected SysOptions opt = OptionsHelper.Options;
        /// <summary>
        /// 数据库访问结果
        /// </summary>
        protected BaseResult Return = new BaseResult();
        /// <summary>
        /// 连接数据库
        /// </summary>
        protected DbSet dbSet = new DbSet();
        /// <summary>
        /// 已创建的 IFreeSql，按数据库类型与连接字符串共用
        /// </summary>
        private static readonly ConcurrentDictionary<string, IFreeSql> dbCache = new ConcurrentDictionary<string, IFreeSql>();

        /// <summary>
        /// EF
        /// </summary>
        public IFreeSql db
        {
            get
            {
                // Each read returns the shared IFreeSql for the current settings, and Select, Update,
                // Delete, Insert and Save all go through it.
                return Initialize();
            }
        }
        /// <summary>
        /// 数据库配置到EF
        /// </summary>
        /// <returns></returns>
        private IFreeSql Initialize()
        {
            // Settings are read again on every access, so a change to DatabaseHelper values leads
            // to a different cache key and a new IFreeSql.
            dbSet = GetConnString();
            if (dbSet.DbType.IsEmpty())
            {
                throw new ArgumentNullException("DatabaseType");
            }
            FreeSqlBuilder builder = new FreeSqlBuilder();
            string connStr = dbSet.Build();
            // The key joins the type and the full connection string, for example
            // "SQLite|DataSource=" plus the path and ".db", so the same settings always map to one
            // instance.
            string cacheKey = dbSet.DbType + "|" + connStr;
            if (dbCache.TryGetValue(cacheKey, out IFreeSql cached))
            {
                return cached;
            }
            switch (dbSet.DbType)
            {
                case DatabaseType.SQLite:
                    builder.UseConnectionString(FreeSql.DataType.Sqlite, connStr);
                    break;
                case DatabaseType.MySqlConnector:
                    builder.UseConnectionString(FreeSql.DataType.MySql, connStr);
                    break;
                case DatabaseType.SqlServer:
                    builder.UseConnectionString(FreeSql.DataType.SqlServer, connStr);
                    break;
            }
            // UseAutoSyncStructure lets FreeSql change tables to match the entity classes.
            IFreeSql fsql = builder
               .UseMonitorCommand(
               cmd =>
               {
                   WriteLog(cmd.CommandText);
               }
               )    //监听SQL命令对象，在执行前 
               .UseAutoSyncStructure(true) //自动同步实体结构到数据库
               .Build();
            // After each CRUD call, only commands that took more than 10 ms are written to the Aop
            // log.
            fsql.Aop.CurdAfter += (s, e) =>
            {
                if (e.ElapsedMilliseconds > 10)
                {
                    LogHelper.Aop($@"RT={e.ElapsedMilliseconds}ms,SQL={e.Sql}");
                }
            };
            // Two threads can build an IFreeSql for the same key at once. The one that loses the
            // GetOrAdd race disposes its own instance and uses the stored one.
            IFreeSql stored = dbCache.GetOrAdd(cacheKey, fsql);
            if (!ReferenceEquals(stored, fsql))
            {
                fsql.Dispose();
            }
            return stored;
        }

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        public virtual DbSet GetConnString()
        {
            // The default is the SQLite configuration database. IsConfig makes Build use the path
            // plus ".db", with no suffix.
            dbSet.DbType = DatabaseType.SQLite;
            dbSet.DbPath = DatabaseHelper.DatabasePathConfig;
            dbSet.DbName = "Config";
            dbSet.IsConfig = true;
            return dbSet;
        }

        /// <summary>
        /// 写入SQL日志
        /// </summary>
        /// <param name="message"></param>
        private static void WriteLog(string message)
        {
            // Every monitored command goes to Trace and to the SQL log before it runs.
            System.Diagnostics.Trace.WriteLine("Cmd: " + message);
            LogHelper.Sql(message);
            LogHelper.Sql(@"ShowSQL:　True");
        }

        /// <summary>
        /// IFreeSql.Select EF框架查询-连贯
        /// </summary>
        public ISelect<T> Select { get => db.Select<T>(); }
        /// <summary>
        /// IFreeSql.Update EF框架更新-连贯
        /// </summary>
        public IUpdate<T> Update { get => db.Update<T>(); }
        /// <summary>
        /// IInsert.Insert EF框架插入数据-返回[影响行数]
        /// </summary>
        /// <param name="entity"></param>
        public int Insert(T entity)
        {
            return db.Insert<T>(entity).ExecuteAffrows();
        }
        /// <summary>
        /// IInsert.Insert EF框架批量插入数据-返回[影响行数]
        /// </summary>
        /// <param name="entitys"></param>
        public int Insert(List<T> entitys)
        {
            return db.Insert<T>(entitys).ExecuteAffrows();
        }

        /// <summary>
        /// 保存实体-如果有[Id]则更新，无[Id]则插入
        /// </summary>
        /// <param name="entity"></param>
        public T Save(T entity)
        {
            // The repository inserts the entity or updates the matching row, and returns the
            // entity.
            return db.GetRepository<T>().InsertOrUpdate(entity);
        }
        /// <summary>
        /// IDelete.Delete EF框架删除数据-连贯
        /// </summary>
        public IDelete<T> Delete { get => db.Delete<T>(); }

        /// <summary>
        /// 获取分页列表数据转Json
        /// </summary>
        public object GetPageList(Pagination pagination)
        {
            // A filter that is already set wins over queryJson. With no JSON, an empty filter is
            // used so WhereDynamicFilter still gets an object.
            if (pagination.filterInfo == null)
            {
                if (!pagination.queryJson.IsEmpty())
                {
                    pagination.filterInfo = pagination.queryJson.ToObject<DynamicFilterInfo>();
                }
                else
                {
                    pagination.filterInfo = new DynamicFilterInfo();
                }
            }
            // Count runs before Page, so total counts every matching row and not only the current
            // page.
            var list = Select.WhereDynamicFilter(pagination.filterInfo).Count(out long total)
                .Page(pagination.page, pagination.rows)
                .OrderBy(GetOrderBy(pagination)).ToList();

            // Storing records lets Pagination.total derive the page count. For example, 120
            // records at 50 rows give 3 pages.
            pagination.records = total.ToInt();
            pagination.items = list;

            return list;

        }

        /// <summary>
        /// 生成排序语句，排序列须为单个列名
        /// </summary>
        private string GetOrderBy(Pagination pagination)
        {
            string sidx = pagination.sidx;
            // The sort column must be word characters only, because it is put into the ORDER BY
            // text directly. A value such as "Id desc;" throws.
            if (!sidx.IsEmpty() && !System.Text.RegularExpressions.Regex.IsMatch(sidx, @"^\w+$"))
            {
                throw new ArgumentException("sidx");
            }
            // For example, sidx "Id" and sord Desc give "Id Desc".
            return string.Format("{0} {1}", sidx, pagination.sord);
        }


    }
}

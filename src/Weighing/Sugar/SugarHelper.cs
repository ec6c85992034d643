/*
 * Wraps a SqlSugar client bound to one connection string and database type, giving table metadata
 * lookups, paged and keyed reads, and bulk insert and update by table name rather than by entity
 * type. The constructor probes the connection once and records the outcome, which ConnectStatus
 * reports afterwards. Rows travel in both directions as dictionaries of column name to value.
 * Failures are logged and never thrown: reads return null or an empty list, and writes return a
 * message string.
 */
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weighing.Sugar
{
    public class SugarHelper
    {
        private NLog.Logger logger = NLog.LogManager.GetLogger(OrmConfig.Logger);
        /// <summary>
        /// DbContext
        /// </summary>
        private DbContext _DbContext;
        /// <summary>
        /// SqlSugarClient
        /// </summary>
        private SqlSugarClient Db;
        /// <summary>
        /// 数据库连接状态
        /// </summary>
        private readonly bool bolDBState;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sqlConn"></param>
        public SugarHelper(string sqlConn, DbType dbType)
        {
            // The context and client are stored even when the probe below fails, so callers should
            // check ConnectStatus before running queries.
            DbContext context = DbContext.GetDbContext(sqlConn, dbType);
            try
            {
                // Loading the schema through DbFirst serves as the connection test; any exception
                // here leaves bolDBState false for the life of this instance.
                context.Db.DbFirst.Init();
                bolDBState = true;
            }
            catch (Exception ex)
            {
                bolDBState = false;
                logger.Error(ex.Message);
            }

            this._DbContext = context;
            this.Db = context.Db;
        }

        #region 属性

        /// <summary>
        /// DbContext
        /// </summary>
        public DbContext Context
        {
            get { return _DbContext; }
            // Replacing the context does not replace Db, so queries keep using the client captured
            // in the constructor.
            set { _DbContext = value; }
        }

        internal SqlSugarClient GetSqlSugarClient()
        {
            return Db;
        }

        private void SetSqlSugarClient(SqlSugarClient db)
        {
            Db = db;
        }

        /// <summary>
        /// 是否连上数据库
        /// </summary>
        public bool ConnectStatus
        {
            get { return bolDBState; }
        }

        #endregion

        #region 外部调用

        /// <summary>
        /// 获取当前数据库下所有表名
        /// </summary>
        /// <returns></returns>
        public List<string> GetTableInfoList()
        {
            List<string> lstTables = new List<string>();
            // Table metadata is read with caching on, so tables created after the first call may
            // not appear.
            Db.DbMaintenance.GetTableInfoList(isCache: true).ForEach(x =>
            {
                lstTables.Add(x.Name);

            });
            return lstTables;
        }

        /// <summary>
        /// 获取某个表里的信息
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="isCache">是否使用缓存，默认不使用缓存</param>
        /// <returns></returns>
        public Dictionary<string, object> GetColumnInfosByTableName(string tableName, bool isCache = false)
        {
            Dictionary<string, object> _dicInfo = new Dictionary<string, object>();

            Db.DbMaintenance.GetColumnInfosByTableName(tableName, isCache).ForEach(x =>
            {
                // Maps each column name to its database type name; Add throws if two columns have
                // the same name.
                _dicInfo.Add(x.DbColumnName, x.DataType);
            });
            return _dicInfo;
        }

        /// <summary>
        /// 根据表名称 获取主键
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>主键</returns>
        public List<string> GetPrimaries(string tableName)
        {
            return Db.DbMaintenance.GetPrimaries(tableName);
        }


        /// <summary>
        /// 分页查询表数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="whereExp">条件表达式  Name like '%123%'  or age>23 or sex=1</param>
        /// <param name="intTotalCount"></param>
        /// <param name="intPageIndex">页码</param>
        /// <param name="intPageSize">每页数</param>
        /// <param name="orderByFileds">排序</param>
        /// <returns></returns>
        public List<Dictionary<string, object>> QueryPage(string tableName, string whereExp, ref int intTotalCount, int intPageIndex = 0, int intPageSize = 10, string orderByFileds = null)
        {

            try
            {
                // Queries the named table as untyped rows; the optional order and where strings
                // are passed through as raw SQL fragments, and intTotalCount receives the unpaged
                // row count.
                List<object> lstColumnValuesList = Db.Queryable<object>().AS(tableName)
                    .OrderByIF(!string.IsNullOrEmpty(orderByFileds), orderByFileds)
                    .WhereIF(!string.IsNullOrEmpty(whereExp), whereExp)
                    .ToPageList(intPageIndex, intPageSize, ref intTotalCount);


                List<Dictionary<string, object>> lstColumnValues = new List<Dictionary<string, object>>();

                lstColumnValuesList.ForEach(x =>
                {
                    // Each untyped row is read as name/value pairs through a dynamic cast and
                    // copied into a new dictionary, one dictionary per row.
                    IEnumerable<KeyValuePair<string, object>> pairs = (dynamic)x;
                    lstColumnValues.Add(pairs.ToDictionary(k => k.Key, v => v.Value));
                });
                return lstColumnValues;

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            // Reached only after an exception, so null means the query failed, while an empty list
            // means no rows matched.
            return null;
        }


        /// <summary>
        /// 根据指定keys 查询满足要求的数据
        /// </summary>
        /// <param name="tableKeyValues">Dictionary()</param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public List<Dictionary<string, object>> QueryByKeys(Dictionary<string, List<string>> tableKeyValues, string tableName)
        {

            try
            {
                ISugarQueryable<object> queryable = Db.Queryable<object>().AS(tableName);

                // For each entry, the key is the column name and the list holds the values
                // accepted for it; an empty dictionary adds no conditions.
                foreach (var item in tableKeyValues)
                {
                    queryable.In(item.Key, item.Value);
                }
                var data = queryable.ToList();
                List<Dictionary<string, object>> lst = new List<Dictionary<string, object>>();
                data.ForEach(x =>
                {
                    IEnumerable<KeyValuePair<string, object>> pairs = (dynamic)x;
                    lst.Add(pairs.ToDictionary(k => k.Key, v => v.Value));
                });


                return lst;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            // On failure this returns an empty list, the same as a query that found no rows, so
            // the two cases cannot be told apart here.
            return new List<Dictionary<string, object>>();

        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="lstColumnValues">列名和值{[列，值]}</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public string Insert(List<Dictionary<string, object>> lstColumnValues, string tableName)
        {
            try
            {
                // Each dictionary becomes one row in tableName, and result is the affected-row
                // count reported by the database.
                var result = Db.Insertable(lstColumnValues).AS(tableName).ExecuteCommand();

                return $"【{tableName}】表新增成功，共{result}条数据";

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                // The error is returned as text rather than thrown, so callers must inspect the
                // message to detect failure.
                return "【" + tableName + "】表新增失败," + ex.Message;
            }

        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="lstColumnValues">列名和值{[列，值]}</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public string Update(List<Dictionary<string, object>> lstColumnValues, string tableName, string[] keys)
        {
            try
            {

                // The columns named in keys are used to match existing rows, and each dictionary's
                // other columns are written to the matching rows; result counts the affected rows.
                var result = Db.Updateable(lstColumnValues).AS(tableName).WhereColumns(keys).ExecuteCommand();

                return $"【{tableName}】表修改成功，共{result}条数据";

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return "【" + tableName + "】表修改失败," + ex.Message;
            }

        }
        #endregion

    }
}

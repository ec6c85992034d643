/*
 * Gives generic data access for one entity type T. The constructor fills dbSet from GetSuffix and
 * GetConnString, then builds the shared context and dialect adapter, and copies the table under a
 * suffixed name when a table suffix is set. Every later query goes through that context and
 * adapter. Table and key names come from T's PocoData mapping, while most queries run against
 * dbSet.TableName. Monthly backup copies one month of rows into a suffixed table and then deletes
 * them from the source. Search and paging turn Where and OrderBy lists into parameterised SQL, and
 * small helpers return SQL fragments for SQL Server, MySQL or SQLite.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public partial class DBService<T> where T : BaseEntity, new()
    {
        /// <summary>
        /// Context built by Init from dbSet. Queries, transactions and schema checks all go through
        /// it, and ReInit replaces it when the connection settings change.
        /// </summary>
        protected IDbContext db;
        /// <summary>
        /// Dialect adapter chosen in Init from DbType. It escapes identifiers and table names,
        /// supplies the parameter prefix and maps parameter values while SQL is built.
        /// </summary>
        protected ISqlAdapter sqlAdapter;
        /// <summary>
        /// Connection and naming settings. The constructor has GetSuffix set the suffixes on this
        /// instance before GetConnString fills in the rest.
        /// </summary>
        protected DbSet dbSet = new DbSet();
        /// <summary>
        /// 构造函数
        /// </summary>
        public DBService()
        {
            //获取数据库
            GetSuffix();
            // Order matters here. The suffixes must already be on dbSet when GetConnString runs;
            // the base version fills and returns this same object, but an override that returns a
            // new DbSet carries the suffixes only if it copies them. Init must run before
            // CreateTable, which uses db, and TableName must be set first because TableOrView
            // reads it from dbSet.
            dbSet = GetConnString();

            //初始化
            Init(dbSet);

            //设置表名
            dbSet.TableName = TableName;
            //判断如果带数据库后缀，先创建表
            if (!dbSet.TableSuffix.IsEmpty())
            {
                //如果没有表，则创建
                CreateTable();
            }
        }
        #region 私有成员

        /// <summary>
        /// Static in a generic class, so each closed type T has one cache shared by all its
        /// instances. GetFields fills it, keyed by table name only, so switching databases through
        /// ReInit still returns lists cached earlier under the same table name.
        /// </summary>
        private static readonly SqlCache<string, string[]> cachedFields = new SqlCache<string, string[]>();
        private string tableName;
        private string tableOrView;
        private string primaryKey;

        #endregion

        #region 公共属性
        /// <summary>
        /// Looks up T's mapping metadata on each call. TableName and PrimaryKey are both read from
        /// it.
        /// </summary>
        private PocoData GetPocoDataObj()
        {
            return PocoData.ForType(typeof(T));
        }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName
        {
            get { return dbSet.DbName; }
        }
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName
        {
            get
            {
                // Mapped table name of T, without any suffix. CreateTable and Backup append
                // dbSet.TableSuffix to it themselves.
                return GetPocoDataObj().TableInfo.TableName;
            }
            set { tableName = value; }
        }

        /// <summary>
        /// 表或视图名称
        /// </summary>
        protected string TableOrView
        {
            get
            {
                // Returns the name held on dbSet, which the constructor sets to the mapped table
                // name. Most queries use this name, so passing a DbSet with another TableName to
                // ReInit redirects them.
                return dbSet.TableName;
            }
            set { tableOrView = value; }
        }

        /// <summary>
        /// 主键字段
        /// </summary>
        public string PrimaryKey
        {
            get
            {
                // Primary key column from T's mapping. GetModel, Save, Exist and SetFieldValue use
                // it when building their conditions.
                return GetPocoDataObj().TableInfo.PrimaryKey;
            }
            set { primaryKey = value; }
        }

        private string GetDeleteFieldName()
        {
            // Returns the Value of T's DeleteMarkAttribute, or "0" when there is none. Exist
            // places the result on the left of "= 0" as a column name.
            return GetDeleteMarkFieldValue();
        }

        #endregion

        #region 初始化
        /// <summary>
        /// 初始化数据库上下文和数据访问适配器
        /// </summary>
        /// <param name="b"></param>
        private void Init(DbSet b)
        {
            // DbType must be set. Any value other than the three types named below, SQLite
            // included, gets the SQLite adapter.
            if (b.DbType.IsEmpty())
            {
                throw new ArgumentNullException("数据库类型");
            }
            switch (b.DbType)
            {
                case DatabaseType.SqlServer:
                    sqlAdapter = new SqlServerAdapter();
                    break;
                case DatabaseType.MySql:
                    sqlAdapter = new MySqlAdapter();
                    break;
                case DatabaseType.Oracle:
                    sqlAdapter = new OracleAdapter();
                    break;
                default:
                    sqlAdapter = new SqliteAdapter();
                    break;
            }
            // The context gets the whole DbSet, while the adapter only needs the database name.
            db = new DbContext(b);
            sqlAdapter.DbName = b.DbName;
        }
        /// <summary>
        /// 重新初始化数据库访问参数
        /// </summary>
        /// <param name="reDbSet">数据库访问参数</param>
        public void ReInit(DbSet reDbSet)
        {
            // Swaps the settings and rebuilds both context and adapter. Unlike the constructor, it
            // neither sets TableName nor creates a suffixed table, so both come from the passed
            // DbSet as they are.
            dbSet = reDbSet;
            Init(dbSet);
        }

        /// <summary>
        /// 获取数据库的连接字符串
        /// </summary>
        /// <returns></returns>
        public virtual DbSet GetConnString()
        {
            // Base settings point to a SQLite database whose path and name come from
            // DatabaseHelper's configured values. The method changes and returns the shared dbSet
            // instead of a new object, so the suffixes set by GetSuffix stay on it.
            dbSet.DbType = DatabaseType.Sqlite;
            dbSet.DbPath = DatabaseHelper.DatabasePathConfig;
            dbSet.DbName = DatabaseHelper.DatabaseNameConfig;
            dbSet.IsConfig = true;
            return dbSet;
        }
        /// <summary>
        /// 检查dataSet是否能连接上
        /// </summary>
        /// <param name="dbset"></param>
        /// <returns></returns>
        public Task<bool> CheckConnection(DbSet dbset)
        {
            // Runs the check on a thread-pool thread so the caller can await it. The current
            // context does the check, but on the DbSet passed in, which may differ from the active
            // one.
            return Task.Run(() => db.CheckConnection(dbset));
        }
        /// <summary>
        /// 获取表和备份数据库后缀
        /// </summary>
        protected virtual void GetSuffix()
        {
            // The base class uses no suffixes, so the constructor skips CreateTable. A subclass
            // that returns a non-empty TableSuffix gets a suffixed copy of the table on
            // construction.
            dbSet.DatabaseSuffix = string.Empty;
            dbSet.TableSuffix = string.Empty;
        }
        /// <summary>
        /// 创建表
        /// </summary>
        public virtual void CreateTable()
        {
            // Copies only when the suffixed table is missing, so building the service again does
            // not recreate or clear it.
            if (!db.ExistTable(TableName + dbSet.TableSuffix))
            {
                db.CopyTable(TableName, TableName + dbSet.TableSuffix);
            }
        }
        /// <summary>
        ///  备份每月称重数据 不重载 第二种方法
        /// </summary>
        public void Backup(BackupModel model, List<string> ids, string strMonth)
        {

            // Flow: build a month filter, copy matching rows into the suffixed table, and delete
            // the given ids from the source only if the copy touched at least one row.
            string sourceTbName = model.TableName;
            string dstTbName = sourceTbName + dbSet.TableSuffix;
            string copySql = string.Empty;
            string timeWhere = GetDateTimeWhere2(model.DateField, strMonth);
            string fieldstr = string.Empty;

            // Column names come from the cache and are listed explicitly, so the copy keeps the
            // source's column order. An existing destination must match that count and order for
            // insert ... select to succeed.
            string[] fields = GetFields(sourceTbName);
            fieldstr = string.Join(",", fields);

            // An existing destination gets the same insert ... select on all three dialects. The
            // branches here cover only SqlServer, MySql and Sqlite.
            if (db.ExistTable(dstTbName))
            {
                if (this.dbSet.DbType == DatabaseType.MySql)
                {
                    copySql = $"insert into {dstTbName}  select {fieldstr} from {sourceTbName} where {timeWhere}";
                }
                else if (this.dbSet.DbType == DatabaseType.SqlServer)
                {
                    copySql = $"insert into {dstTbName}  select {fieldstr} from {sourceTbName} where {timeWhere}";
                }
                else if (this.dbSet.DbType == DatabaseType.Sqlite)
                {
                    copySql = $"insert into {dstTbName}  select {fieldstr} from {sourceTbName} where {timeWhere}";
                }
            }
            else
            {
                // Without a destination, each dialect creates it from the select: SELECT INTO on
                // SQL Server, CREATE TABLE ... SELECT on MySQL and CREATE TABLE ... AS SELECT on
                // SQLite.
                if (this.dbSet.DbType == DatabaseType.SqlServer)
                {
                    copySql = $"SELECT {fieldstr}  INTO {dstTbName}  FROM {sourceTbName} where {timeWhere}";
                }
                else if (this.dbSet.DbType == DatabaseType.MySql)
                {
                    copySql = $"create table {dstTbName}  select {fieldstr} from {sourceTbName} where {timeWhere}";
                }
                else if (this.dbSet.DbType == DatabaseType.Sqlite)
                {
                    copySql = $"create table  {dstTbName} as select {fieldstr} from {sourceTbName} where {timeWhere}";
                }
            }
            // The affected-row count decides whether the delete runs. When it is zero, the source
            // is left untouched and only a trace is written.
            int sql = this.db.Execute(copySql);
            if (sql > 0)
            {
                var list = new List<string>();
                // Ids are joined 500 at a time to keep each IN list bounded. For example, 1,200
                // ids give three DELETE statements with 500, 500 and 200 ids, and each id is
                // placed in the list as it stands.
                foreach (var e in SplitList(ids, 500))
                {
                    string strsql = $"DELETE FROM {sourceTbName} WHERE {model.KeyName} in ({e})";
                    list.Add(strsql);
                }
                LogHelper.Trace("删除Sql：" + string.Join(string.Empty, list));
                // All delete statements go to ExecuteSql together with the current DbSet. Success
                // is logged only when it returns true.
                if (this.db.ExecuteSql(this.dbSet, list, 5000))
                {
                    LogHelper.Trace("删除成功");
                }
            }
            else
            {
                LogHelper.Trace("复制数据到新表失败");
            }
        }

        #region "备份子方法"
        /// <summary>
        /// 把一个很大的集合拆分为若干个小集合
        /// </summary>
        /// <param name="source">表示将要被拆分的数据集合</param>
        /// <param name="group">数量</param>
        /// <returns>多个长度为group的小集合</returns>
        private List<string> SplitList(List<string> source, int group)
        {
            // Walks the list in steps of group and joins each slice with commas. Seven items with
            // group 3 give "a,b,c", "d,e,f" and "g". An empty list gives an empty result.
            var result = new List<string>();
            for (int i = 0; i < source.Count; i = i + group)
            {
                var newsource = source.Skip(i).Take(group);
                string strid = string.Join(",", newsource);
                result.Add(strid);
            }
            return result;
        }
        /// <summary>
        /// 构建时间条件查询字符串
        /// </summary>
        /// <param name="DateField"></param>
        /// <param name="strMonth"></param>
        /// <returns></returns>
        private string GetDateTimeWhere2(string DateField, string strMonth)
        {
            // Builds a condition matching rows whose date field has the same year and month as
            // strMonth. The field name and the quoted month literal are written into the text
            // directly.
            string strWhere = string.Empty;

            if (this.dbSet.DbType == DatabaseType.SqlServer)
            {
                strWhere = $"DATEPART(yyyy,{DateField})=DATEPART(yyyy,'{strMonth}') " + $"and DATEPART(mm,{DateField})=DATEPART(mm,'{strMonth}')";
            }
            else if (this.dbSet.DbType == DatabaseType.MySql)
            {
                // MySQL compares DATE_FORMAT results on both sides, with '%Y%M' giving the year
                // followed by the month name.
                strWhere = $"DATE_FORMAT({DateField},'%Y%M') = DATE_FORMAT('{strMonth}','%Y%M')";
            }
            else
            {
                // Every type other than SqlServer and MySql uses SQLite's strftime, which gives a
                // four-digit year and a two-digit month on each side.
                strWhere = $"strftime('%Y%m',{DateField}) = strftime('%Y%m','{strMonth}')";
            }
            return strWhere;
        }
        /// <summary>
        /// Transactional variant. It collects the month's key values, makes sure the suffixed table
        /// exists with a primary key on KeyName, passes the key list to Insert for that table, and
        /// deletes the month's rows from the source in the same transaction.
        /// </summary>
        public void BackupV1(BackupModel model, string strMonth)
        {
            string dstTbName;
            string strTbName = model.TableName;
            IDbContext database;
            int result;
            Sql sql;
            string p1 = model.KeyName;
            string p2 = model.DateField;
            // Keys are fetched first, using the same month filter as the later delete, before the
            // destination table is prepared.
            List<string> ids = GetRecordList(model, strMonth);
            dstTbName = strTbName + dbSet.TableSuffix;

            // A new copy gets its primary key rebuilt on KeyName. SQL Server drops and re-adds a
            // constraint named PRIMARY_ plus the table name, MySQL drops the key and adds one
            // under that name, and SQLite keeps what CopyTable produced.
            if (!db.ExistTable(dstTbName))
            {
                db.CopyTable(strTbName, dstTbName);

                if (dbSet.DbType == DatabaseType.SqlServer)
                {
                    db.Execute("alter table " + dstTbName + " drop constraint PRIMARY_" + dstTbName + ";\r\nalter table " + dstTbName + " ADD CONSTRAINT PRIMARY_" + dstTbName + " PRIMARY KEY (" + p1 + ");\r\n");
                }
                else if (dbSet.DbType == DatabaseType.MySql)
                {
                    string Sql = "alter table " + dstTbName + " drop primary key";
                    db.Execute(Sql);
                    Sql = "alter table " + dstTbName + " add constraint PRIMARY_" + dstTbName + " primary key (" + p1 + ");";
                    db.Execute(Sql);
                }
            }
            else
            {
                // An existing destination is brought in line with the source structure instead of
                // being recreated.
                db.SyncStruct(strTbName, dstTbName);
            }
            // Insert and delete share this transaction, so source rows are removed only together
            // with a successful copy.
            database = db.BeginTrans();
            #region "try2"
            try
            {
                result = database.Insert(ids, dstTbName);
                // A zero insert count rolls back and skips the delete entirely.
                if (result > 0)
                {
                    LogHelper.Trace(string.Format("复制 {0} 条数据到历史记录表成功", result));
                    sql = new Sql("DELETE FROM " + strTbName);
                    if (dbSet.DbType == DatabaseType.SqlServer)
                    {
                        // The month is bound once as @0 and reused for both the year and month
                        // comparisons. The date column name is concatenated into the text.
                        sql.Append("where DATEPART(yyyy," + p2 + ")=DATEPART(yyyy,@0) and DATEPART(mm," + p2 + ")=DATEPART(mm,@0)", new object[]
                        {
                strMonth
                        });
                    }
                    else if (dbSet.DbType == DatabaseType.MySql)
                    {
                        sql.Append("where DATE_FORMAT(" + p2 + ",'%Y%M') = DATE_FORMAT(@0,'%Y%M')", new object[]
                        {
                strMonth
                        });
                    }
                    else
                    {
                        sql.Append("where strftime('%Y%m'," + p2 + ") = strftime('%Y%m',@0)", new object[]
                        {
                strMonth
                        });
                    }
                    result = database.Execute(sql);
                    LogHelper.Trace(string.Format("从数据源表中删除 {0} 条数据", result));
                    database.Commit();
                }
                else
                {
                    database.Rollback();
                }
                // Both commit and rollback end here. The catch block rolls back the transaction
                // explicitly.
                return;
            }
            #endregion
            catch (Exception ex)
            {
                // Any exception from insert, delete or commit rolls the transaction back and is
                // logged, and the method returns without rethrowing.
                database.Rollback();
                LogHelper.Error("复制数据到源表中失败，事务已回滚", new object[]
                {
                ex
                });
                return;
            }
        }

        /// <summary>
        /// 获取指定月份需要备份的记录主键
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strMonth"></param>
        /// <returns></returns>
        public List<string> GetRecordList(BackupModel model, string strMonth)
        {
            string tbName = model.TableName;
            string dateField = model.DateField;
            // Selects only the key column of the month's rows. The month is bound as @0, while
            // table, key and date names come straight from the model.
            Sql sql = new Sql("select " + model.KeyName + " from " + tbName + " ");
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql.Append("where DATEPART(yyyy," + dateField + ")=DATEPART(yyyy,@0) and DATEPART(mm," + dateField + ")=DATEPART(mm,@0)", new object[] { strMonth });
            }
            else if (dbSet.DbType == DatabaseType.MySql)
            {
                sql.Append("where DATE_FORMAT(" + dateField + ",'%Y%M') = DATE_FORMAT(@0,'%Y%M')", new object[] { strMonth });
            }
            else
            {
                sql.Append("where strftime('%Y%m'," + dateField + ") = strftime('%Y%m',@0)", new object[] { strMonth });
            }
            return db.Fetch<string>(sql);
        }

        #endregion
        #endregion

        #region 数据库访问实现

        /// <summary>
        /// Dapper访问
        /// </summary>
        public IDbContext Dapper
        {
            // Exposes the shared context for queries not covered here. After ReInit this returns
            // the new context.
            get { return db; }
        }

        /// <summary>
        /// @desc 获取主键最大值
        /// @param keyName 主键名称
        /// @param tableName 表名称
        /// @return 返回数字类型
        /// </summary>
        public int GetMaxId(string keyName = "", string tableName = "")
        {
            // Empty arguments fall back to the current table and primary key.
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            if (keyName.IsEmpty())
            {
                keyName = PrimaryKey;
            }
            // The key name is wrapped in square brackets before it goes into the text, and the
            // result is read as int.
            return db.ExecuteScalar<int>("SELECT Max([" + keyName + "]) FROM " + tableName + "");
        }
        /// <summary>
        /// @desc 获取字段的无重复值
        /// @param tableName 表名
        /// @param field 字段名
        /// @return
        /// </summary>
        public string[] GetFieldDistinct(string table, string field)
        {
            // Grouping plus ordering yields each value once, sorted. Empty strings fail the <> ''
            // test, and NULLs drop out too because comparing NULL is never true.
            string strSql = $"select {field} from {table} where {field} <> '' group by {field} order by {field} ";
            DataTable data = db.GetDataTable(strSql);
            // Stays null when no row comes back, so callers get null rather than an empty array.
            string[] array = null;
            if (data.Rows.Count > 0)
            {
                // Field<string> requires the column to hold strings, so a non-text column makes
                // this cast fail.
                array = (from p in data.AsEnumerable()
                         select p.Field<string>(field)).ToArray();//查询每一个值
            }
            return array;
        }

        /// <summary>
        /// 判断视图是否存在
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public bool ExistView(string viewName)
        {
            return db.ExistView(viewName);
        }

        /// <summary>
        /// 替换Isnull函数
        /// </summary>
        public string IsNull
        {
            get
            {
                // SQL Server uses isnull, and every other type gets ifnull, which MySQL and SQLite
                // both accept.
                if (dbSet.DbType == DatabaseType.SqlServer)
                {
                    return "isnull";
                }
                else
                {
                    return "ifnull";
                }
            }
        }
        /// <summary>
        /// 替换TOP的函数 sqlserver 使用，取代top
        /// </summary>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public string TOP(int pageSize)
        {
            string top = string.Empty;
            // Only SQL Server gets "top n"; other types get an empty string. A query can therefore
            // contain both TOP(n) and LIMIT(n), and only the fitting one produces text.
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                top = string.Format("top {0}", pageSize);
            }
            return top;
        }
        /// <summary>
        /// 替换LIMIT的函数 mysql和sqlite使用，取代limit
        /// </summary>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public string LIMIT(int pageSize)
        {
            string top = string.Empty;
            // SQLite and MySQL get "limit n". SQL Server, Oracle and any other type get an empty
            // string.
            switch (dbSet.DbType)
            {
                case DatabaseType.Sqlite:
                case DatabaseType.MySql:
                    top = string.Format("limit {0}", pageSize);
                    break;
            }
            return top;
        }
        /// <summary>
        /// 替换字段截取
        /// </summary>
        public string SUBSTRING
        {
            get
            {
                // SQLite gets "cast" and every other database gets "convert". Callers splice this
                // name into their own expression.
                string subString = "convert";
                if (dbSet.DbType == DatabaseType.Sqlite)
                {
                    subString = "cast";
                }
                return subString;
            }
        }
        /// <summary>
        /// 替换字符串截取
        /// </summary>
        public string RIGHT(string value, int len)
        {
            // right(value,len) is the default for any type not listed below.
            string subStr = string.Format("right({0},{1}) ", value, len);
            switch (dbSet.DbType)
            {
                case DatabaseType.Sqlite:
                    // SQLite gets substr with a negative start, which counts from the end:
                    // RIGHT("code", 3) gives "substr(code,-3) ", the last three characters. Every
                    // branch ends with a trailing space.
                    subStr = string.Format("substr({0},{1}) ", value, -1 * len);
                    break;
                case DatabaseType.SqlServer:
                case DatabaseType.MySql:
                    subStr = string.Format("right({0},{1}) ", value, len);
                    break;
            }
            return subStr;
        }

        /// <summary>
        /// @desc 更新当前数据库版本号
        /// @desc tip： 用来解决当客户端获取不了服务器端最新数据库
        /// 时，将服务端的上一次数据库更新时间保存在客户端本地，以
        /// 便客户端获取该时间之后的数据来进行同步
        /// @param verType 数据库类型
        /// @param verNo 服务器端最新数据库版本号
        /// @return 看是否更新成功
        /// </summary>
        public int UpdateDbVer(string verType, string verNo)
        {
            VersionEntity entity;
            int ret = 0;
            try
            {
                // Finds the version row by type. If none exists, a new row gets a fresh Guid id;
                // otherwise the row found is updated by its Id. The result is the affected row
                // count, or 0 when an exception was logged.
                entity = db.FirstOrDefault<VersionEntity>("select * from Dl_Version where VerType = @0", new object[] { verType });
                if (entity == null)
                {
                    entity = new VersionEntity();
                    entity.Id = Guid.NewGuid().ToString();
                    entity.VerType = verType;
                    entity.VerNo = verNo;
                    // The date is stored as text in the current culture's short date format.
                    entity.OperateDate = DateTime.Now.ToShortDateString();
                    entity.Remark = " 手工创建";
                    ret = db.Insert(entity);
                }
                else
                {
                    entity.VerNo = verNo;
                    entity.OperateDate = DateTime.Now.ToShortDateString();
                    entity.VerType = verType;
                    entity.Remark = "手工更新";
                    ret = db.Update(entity, entity.Id, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新数据库最后一次更新时间失败", new object[] { ex });
            }
            return ret;
        }

        /// <summary>
        /// 获取本地数据库的最后一次同步时间
        /// </summary>
        /// <param name="verType"></param>
        /// <returns></returns>
        public DateTime GetLocalVer(string verType)
        {
            // Starts from a fixed default. That default is returned when no row exists or the
            // lookup throws, and it is passed to StrToDateTime for use when VerNo can't be
            // converted.
            DateTime ver = new DateTime(2017, 10, 1);
            try
            {
                VersionEntity entity = db.FirstOrDefault<VersionEntity>("select * from Dl_Version where VerType = @0", new object[] { verType });
                if (entity != null)
                {
                    ver = Utils.StrToDateTime(entity.VerNo, ver);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取数据库的最新更新时间失败", new object[] { ex });
            }
            return ver;
        }
        /// <summary>
        /// 得到数据库中所有的表名
        /// </summary>
        /// <returns></returns>
        public List<TableModel> GetTables()
        {
            // Lists the tables of the database named in the current settings.
            return db.GetTables(dbSet.DbName);
        }

        /// <summary>
        /// @desc 检查表是否存在
        /// @param tableName 表名
        /// @return
        /// </summary>
        public bool ExistTable(string tableName)
        {
            // An empty name checks the current table. No suffix is added here.
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            return db.ExistTable(tableName);
        }
        /// <summary>
        /// @desc 检查列是否存在某一列
        /// @param tableName 表名
        /// @param columnName 列名
        /// @return
        /// </summary>
        public bool ExistColumn(string tableName, string columnName)
        {
            return db.ExistColumn(tableName, columnName);
        }
        /// <summary>
        /// @desc 获取表的所有字段
        /// @param tableOrView 表或视图
        /// @return
        /// </summary>
        public string[] GetFields(string tableOrView)
        {
            // The cache key is the table name plus "-fields", so the column query runs only on the
            // first call for a given name. Later column changes to that table are not picked up.
            string cacheKey = tableOrView + "-fields";
            return cachedFields.Get(cacheKey, () =>
            {
                DataTable dt = db.GetColumns(tableOrView, dbSet.DbName);
                if (dbSet.DbType == DatabaseType.SqlServer)
                {
                    // On SQL Server, rows whose HIDDEN column is "YES" are dropped, so those
                    // columns stay out of the list that Backup selects.
                    return dt.AsEnumerable().Where(c => c.Field<string>("HIDDEN") != "YES").Select(c => c.Field<string>("COLUMN_NAME")).ToArray<string>();
                }
                return dt.AsEnumerable().Select(c => c.Field<string>("COLUMN_NAME")).ToArray<string>();
            });
        }
        /// <summary>
        /// @desc 判断是否存在满足条件的记录
        /// @param sql sql语句
        /// @param args 参数化语句参数
        /// @return
        /// </summary>
        public bool Exist(string sql, params object[] args)
        {
            return db.Exists<T>(sql, args);
        }

        /// <summary>
        /// @desc 检查是否含有
        /// @param fieldName
        /// @param fieldValue
        /// @param strId
        /// @return
        /// </summary>
        public bool Exist(string fieldName, string fieldValue, string keyValue)
        {
            var sqlBuilder = new StringBuilder();
            // Builds "field = @0 and mark = 0". With no DeleteMarkAttribute on T the mark is "0",
            // giving the always-true "0 = 0". A non-empty keyValue also excludes the row with that
            // key, so a record being edited does not count as a duplicate of itself.
            sqlBuilder.Append($@"{fieldName} = @0 and {GetDeleteFieldName()} = 0 ");
            if (!keyValue.IsEmpty())
            {
                sqlBuilder.Append($@" and {PrimaryKey} != @1 ");
            }
            // keyValue is always passed as the second argument, even when the text holds no @1.
            return db.Exists<T>(sqlBuilder.ToString(), fieldValue, keyValue);
        }

        /// <summary>
        /// @desc 开启事务处理一批数据的增删改
        /// @param entitis 实体类列表
        /// @return 返回影响的行数
        /// </summary>
        public int InsertByList(List<T> entitys)
        {
            // All entities are inserted into the current table in one transaction. On an exception
            // it logs, rolls back and returns 0.
            IDbContext database = db.BeginTrans();
            try
            {
                int ret = database.Insert(entitys, TableOrView);
                database.Commit();
                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.Error("开启事务处理一批数据发生异常", new object[] { ex });
                this.db.Rollback();
            }
            return 0;
        }



        /// <summary>
        /// @desc 实体类写入
        /// @param entity 实体类
        /// @param keyValue 主键（为空时新增，不为空是编辑）
        /// @return
        /// </summary>
        public int Save(T entity, object keyValue = null)
        {
            // A non-empty key that already exists updates that row after Modify. A non-empty key
            // that does not exist still gets Modify and then falls through to insert. An empty key
            // gets Create before the insert.
            if (!keyValue.IsEmpty())
            {
                if (this.GetModel(PrimaryKey, keyValue, string.Empty) != null)
                {
                    entity.Modify(keyValue);
                    // The update is limited to the columns that db.GetColumns reports for the
                    // entity.
                    return db.Update(entity, keyValue, db.GetColumns(entity));
                }
                entity.Modify(keyValue);
            }
            else
            {
                entity.Create();
            }
            return db.Insert(entity);
        }
        /// <summary>
        /// @desc 设置某个字段的值
        /// @param fieldName 字段名
        /// @param fieldValue 字段值
        /// @param keyValue 主键值
        /// @return
        /// </summary>
        public int SetFieldValue(string fieldName, dynamic fieldValue, string keyValue)
        {
            // Unlike most queries here, this one adds the table suffix. Table and column names are
            // escaped by the adapter, and the value and key are bound as @0 and @1.
            string tableName = sqlAdapter.EscapeTableName(TableOrView, dbSet.TableSuffix);
            fieldName = sqlAdapter.EscapeSqlIdentifier(fieldName);
            string primaryKey = sqlAdapter.EscapeSqlIdentifier(PrimaryKey);
            return db.Execute($@"update {tableName} set {fieldName} = @0  where {primaryKey} = @1", fieldValue, keyValue);
        }
        /// <summary>
        /// @desc 自定义更新
        /// @param fields 要更新的字段和值
        /// @param where 更新的条件
        /// @param tableName 表名
        /// @return
        /// </summary>
        public int Update(Dictionary<string, object> fields, Expression<Func<T, bool>> whereExp, string tableName = "")
        {
            // Defaults to the current table. The builder turns the dictionary into SET items and
            // the expression into the WHERE clause.
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            var builder = new UpdateBuilder<T>(sqlAdapter);
            Sql sql = builder.Set(fields).From(tableName).Where(whereExp).Build();
            return db.Execute(sql);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="updateExp"></param>
        /// <returns></returns>
        public int Update(UpdateBuilder<T> updateExp)
        {
            Sql sql = updateExp.Build();
            return db.Execute(sql);
        }

        /// <summary>
        /// @desc 删除
        /// @param deleteExp 删除表达式
        /// @return
        /// </summary>
        public int Delete(Expression<Func<T, bool>> deleteExp)
        {
            // Always targets the current table, with the condition built from the expression.
            var builder = new DeleteBuilder<T>(sqlAdapter);
            Sql sql = builder.From(TableOrView).Where(deleteExp).Build();
            return db.Execute(sql);
        }

        /// <summary>
        /// 获取模型实体
        /// </summary>
        /// <param name="whereExp"></param>
        /// <returns></returns>
        public T Get(Expression<Func<T, bool>> whereExp)
        {
            var builder = new QueryBuilder<T>(sqlAdapter);
            var result = builder.From(TableOrView).Where(whereExp).Build();
            return db.FirstOrDefault<T>(result);
        }
        /// <summary>
        /// @desc 获取模型实体
        /// @param whereExp 条件表达式
        /// @return
        /// </summary>
        public T Get(QueryBuilder<T> whereExp)
        {
            Sql sql = whereExp.Build();
            return db.FirstOrDefault<T>(sql);
        }
        /// <summary>
        /// @desc 根据主键获取数据库记录
        /// @param keyValue 主键值
        /// @return
        /// </summary>
        public T GetModel(object keyValue)
        {
            // An empty key returns null without querying.
            if (keyValue.IsEmpty())
            {
                return null;
            }
            return db.FirstOrDefault<T>("SELECT * FROM " + TableOrView + " WHERE " + PrimaryKey + " = @0", new object[] { keyValue });
        }
        /// <summary>
        /// @desc 根据某个字段的值获取某一条记录
        /// @param keyName 字段名
        /// @param keyValue 主键值
        /// @param tableName 表名
        /// @return
        /// </summary>
        public T GetModel(string keyName, object keyValue, string tableName = "")
        {
            if (keyName.IsEmpty())
            {
                keyName = PrimaryKey;
            }
            if (keyValue.IsEmpty())
            {
                return null;
            }
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            // The key value is converted to text and trimmed before binding, so surrounding spaces
            // in the input still match. keyName and tableName are written into the text as given.
            return db.FirstOrDefault<T>("SELECT * FROM " + tableName + " WHERE " + keyName + " = @0", new object[] { keyValue.ToString().Trim() });
        }
        /// <summary>
        /// @desc 获取模型实体
        /// @param sql sql语句
        /// @param args 参数化查询参数
        /// @return
        /// </summary>
        public T Get(string sql, params object[] args)
        {
            return db.FirstOrDefault<T>(sql, args);
        }

        /// <summary>
        /// @desc 根据默认参数查询数据库,返回一个实体类列表
        /// @return
        /// </summary>
        public List<T> GetList()
        {
            // Loads every row of the current table with no filter.
            return db.Fetch<T>("SELECT * FROM " + TableOrView);
        }

        /// <summary>
        /// @desc 查询多条记录生成列表
        /// @param whereExp 查询条件
        /// @return
        /// </summary>
        public List<T> GetList(Expression<Func<T, bool>> whereExp)
        {
            var builder = new QueryBuilder<T>(sqlAdapter);
            var result = builder.From(TableOrView).Where(whereExp).Build();
            return db.Fetch<T>(result);
        }
        /// <summary>
        /// @desc 查询多条记录生成列表
        /// @param whereExp 查询条件表达式
        /// @param orderExp 排序条件表达式
        /// @return
        /// </summary>
        public List<T> GetList(Expression<Func<T, bool>> whereExp, Dictionary<Weighing.Comm.OrderEnum, LambdaExpression> orderExp)
        {
            var builder = new QueryBuilder<T>(sqlAdapter);
            var result = builder.From(TableOrView).Where(whereExp).OrderBy(orderExp).Build();
            return db.Fetch<T>(result);
        }

        /// <summary>
        /// @desc 根据参数化查询返回一个列表
        /// @param sql sql语句
        /// @param args 参数化查询参数
        /// @return
        /// </summary>
        public List<T> GetList(string sql, params object[] args)
        {
            return db.Fetch<T>(sql, args);
        }

        /// <summary>
        /// @desc 根据参数化查询返回一个列表
        /// @param queryExp 查询表达式
        /// @return
        /// </summary>
        public List<T> GetList(QueryBuilder<T> queryExp)
        {
            Sql sql = queryExp.Build();
            // Runs the built query and buffers all rows into a list.
            return db.Query<T>(sql).ToList<T>();
        }

        /// <summary>
        // @desc 获取分页数据
        // @param queryExp 查询表达式
        // @return
        /// </summary>
        public object GetPageList(QueryBuilder<T> queryExp)
        {
            // Page number and size come from the builder's Pagination object.
            Sql sql = queryExp.Build();
            Pagination pagination = queryExp.GetPage();
            var result = db.Page<object>(pagination.page, pagination.rows, sql);
            // The total count is written back into that same Pagination object, so callers read it
            // there. Only the items are returned.
            pagination.records = ((long?)result.TotalItems).ToInt32();
            return result.Items;
        }
        /// <summary>
        /// @desc 获取分页数据
        /// @param pagination 分页实体
        /// @return
        /// </summary>
        public object GetPageList(Pagination pagination)
        {
            // orders stays empty, so SearchSql adds no ORDER BY; sorting comes only from sidx and
            // sord below.
            var orders = new List<OrderBy>();
            var wheres = new List<Where>();
            if (!pagination.queryJson.IsEmpty())
                wheres = Json.ToList<Where>(pagination.queryJson);
            // "where 1=1" lets each following condition begin with its own and/or connective.
            Sql sql = new Sql("select * from " + TableOrView + " where 1=1 ");
            Sql searchSql = SearchSql(sql, wheres, orders);
            // An empty sidx is kept as it is; a non-empty one is escaped by the adapter.
            string sortField = pagination.sidx.IsEmpty() ? pagination.sidx : sqlAdapter.EscapeSqlIdentifier(pagination.sidx);
            // SearchSql returns the same Sql object, so searchSql carries this order too. With
            // sidx "Name" and sord "DESC" it orders by the escaped Name followed by DESC. Any
            // other sord adds no direction.
            sql.OrderBy(sortField + " " + SortKeyword(pagination.sord));
            var result = db.Page<object>(pagination.page, pagination.rows, searchSql);
            pagination.records = ((long?)result.TotalItems).ToInt32();
            pagination.Datas = result.Items;
            return pagination;
        }


        /// <summary>
        /// @desc 执行sql语句返回影响行数
        /// @param sql 语句
        /// @param args 参数化语句参数
        /// @return
        /// </summary>
        public int Execute(string sql, params object[] args)
        {
            return db.Execute(sql, args);
        }

        /// <summary>
        /// @desc 执行sql语句返回结果集中的第一行第一列，忽略额外的列或行
        /// @param sql 语句
        /// @param args 参数化语句的参数
        /// @return
        /// </summary>
        public long ExecuteScalar(string sql, params object[] args)
        {
            return db.ExecuteScalar<long>(sql, args);
        }
        /// <summary>
        /// @desc 返回数据表
        /// @param sql sql语句
        /// @param args 参数化语句的参数
        /// @return
        /// </summary>
        public DataTable GetDataTable(string sql, params object[] args)
        {
            return db.GetDataTable(sql, args);
        }


        #region 私有方法

        /// <summary>
        /// Appends filters and ordering to an existing Sql and returns that same object.
        /// </summary>
        protected Sql SearchSql(Sql sql, List<Where> where, List<OrderBy> order)
        {
            var args = new List<object>();
            // The where text is built first so that args holds the values in the same order as the
            // numbered placeholders, starting at 0.
            string strWhere = WhereClauseV2(where, ref args);
            string strOrder = OrderClause(order);
            // The where text begins with the first item's own connective, so the base Sql should
            // already end in a condition such as 1=1.
            if (strWhere.Length > 0)
                sql.Append(strWhere, args.ToArray());
            if (strOrder.Length > 0)
                sql.Append(strOrder);
            return sql;
        }

        /// <summary>
        /// @desc 构建查询语句
        /// @param wheres 查询条件
        /// @param args 参数
        /// @return
        /// </summary>
        protected string WhereClauseV2(List<Where> wheres, ref List<object> args)
        {
            // Each top-level item becomes " logic (...)": its own condition plus its nested rules,
            // all inside one pair of parentheses.
            var whereSb = new StringBuilder();
            //确保没有添加无效的where列表中的项目
            int validWhereCount = wheres.Count;
            foreach (Where where in wheres)
            {
                // Items without a field are skipped together with their nested Rules.
                if (where.Field.IsEmpty())
                {
                    --validWhereCount;
                    continue;
                }
                //如果是第一个就在sql拼接(
                whereSb.Append(string.Format(" {0} ", LogicKeyword(where.Logic)));
                //这里有点复杂，主要思想就是：解析Json字符串格式，从Json字符串格式拼接除原子的查询条件。
                whereSb.Append('(');
                //查询条件第一级处理
                string temp = WhereClause(where, ref args);
                whereSb.Append(temp);
                // Nested rules go inside the same parentheses after the item's own condition, each
                // with its own connective. Item {and, A} with rules [{or, B}] gives " and (" + A's
                // condition + " or " + B's condition + ")".
                if (where.Rules != null)//查询条件第一级里面还有查询条件就继续进行递归
                {
                    //第二级条件查询
                    string temp2 = WhereClause2(where.Rules, ref args);
                    whereSb.Append(temp2);
                }
                whereSb.Append(')');
            }
            return whereSb.ToString();
        }
        /// <summary>
        /// @desc 构建查询语句
        /// 递归处理查询条件，在这里处理的都是大于等于二级级查询
        /// @param wheres 查询条件
        /// @param args 参数
        /// @return
        /// </summary>
        protected string WhereClause2(List<Where> wheres, ref List<object> args)
        {
            // Handles levels below the top. Items are appended one after another with their
            // connectives, without a pair of parentheses each.
            var whereSb = new StringBuilder();
            //确保没有添加无效的where列表中的项目
            int validWhereCount = wheres.Count;
            foreach (Weighing.Comm.Where where in wheres)
            {
                if (where.Field.IsEmpty())
                {
                    --validWhereCount;
                    continue;
                }
                //let us create a clause
                whereSb.Append(string.Format(" {0} ", LogicKeyword(where.Logic)));
                //here we realize that we have reached a leaf of the grouping, 
                //thus insert our constraint
                string temp = WhereClause(where, ref args);
                whereSb.Append(temp);
                //check to see if we have any nested rules in this group. if so, drill in and generate sql
                if (where.Rules != null)
                {
                    // rulesCount includes rules that have no field. A nested group of more than
                    // one rule is wrapped in parentheses, while a single rule is appended bare.
                    int rulesCount = where.Rules.Count;
                    string temp2 = WhereClause2(where.Rules, ref args);
                    //如果有两个以上的条件满足这里的条件
                    if (rulesCount > 1)
                    {
                        //这里就相当于是加了个（），保证和前面一级不耦合在一起
                        whereSb.Append('(' + temp2 + ')');
                    }
                    else
                    {
                        whereSb.Append(temp2);
                    }
                }
            }
            return whereSb.ToString();
        }

        /// <summary>
        /// @desc 从传来的wheres集合添加从句到TSql对象上
        /// @param fields 字段
        /// @param wheres 条件
        /// @param order排序方式
        /// @return
        /// </summary>
        protected Sql SearchSql(ICollection<string> fields, List<Where> where, List<OrderBy> order = null)
        {
            // Uses T's mapped table name plus the suffix, escaped by the adapter, instead of
            // TableOrView.
            PocoData pd = db.GetPoco(typeof(T));
            string escapedTable = sqlAdapter.EscapeTableName(pd.TableInfo.TableName, dbSet.TableSuffix);//表名加[] 防止数据库的关键字冲突
            string select_fields = " * ";
            // Given field names are escaped and joined. An empty collection lists every mapped
            // column of T explicitly instead of *.
            if (fields.Count > 0)
            {//处理传入的表名加[] 防止数据库的关键字冲突
                select_fields = string.Join(",", fields.Select(c => sqlAdapter.EscapeSqlIdentifier(c)));
            }
            else
            {
                var colus = pd.Columns.Values.ToList();
                select_fields = string.Join(",", colus.Select(c => sqlAdapter.EscapeSqlIdentifier(c.ColumnName)));
            }
            //参数构造
            var args = new List<object>();
            string strWhere = WhereClauseV2(where, ref args);
            string strOrder = OrderClause(order);

            var sql = new Sql("select " + select_fields + " from " + escapedTable);
            // " where " is added only when there are conditions. An item with empty Logic adds no
            // connective, which the first condition after where needs.
            if (strWhere.Length > 0)
            {
                sql.Append(" where " + strWhere, args.ToArray());
            }
            if (strOrder.Length > 0)
            {
                sql.Append(strOrder);
            }
            return sql;
        }
        /// <summary>
        /// Older builder. Only the first valid item opens a parenthesis. It closes when the running
        /// index equals validWhereCount, which starts at the list size and drops by one for each
        /// item without a field. Nested rules recurse into this same method.
        /// </summary>
        [Obsolete("此方法已弃用，请使用WhereClauseV1")]
        protected string WhereClauseV1(List<Where> wheres, ref List<object> args)
        {
            var whereSb = new StringBuilder();
            int index = 1;
            //确保没有添加无效的where列表中的项目
            int validWhereCount = wheres.Count;
            foreach (Weighing.Comm.Where where in wheres)
            {
                if (where.Field.IsEmpty())
                {
                    --validWhereCount;
                    continue;
                }
                //如果是第一个就在sql拼接(
                if (index == 1)
                {
                    whereSb.Append(string.Format(" {0} ", LogicKeyword(where.Logic)));
                    //这里有点复杂，主要思想就是：解析Json字符串格式，从Json字符串格式拼接除原子的查询条件。
                    whereSb.Append('(');
                }
                //如果不是第一个只拼接连接符就行了
                else
                {
                    whereSb.Append(string.Format(" {0} ", LogicKeyword(where.Logic)));
                }
                string temp = WhereClause(where, ref args);
                whereSb.Append(temp);
                if (where.Rules != null)
                {
                    string temp2 = WhereClauseV1(where.Rules, ref args);
                    whereSb.Append(temp2);
                }
                //这里就相当于结束了，）拼接在最后以及拼接好的包着的里面
                if (validWhereCount == index)
                {
                    whereSb.Append(')');
                }
                index++;
            }
            return whereSb.ToString();
        }

        /// <summary>
        /// @desc 从where对象拼接一个where从句
        /// @param where 搜索条件
        /// @return
        /// </summary>
        protected string WhereClause(Where where, ref List<object> args)
        {
            //默认参数
            bool isPara = true;
            // The placeholder number equals the current argument count, so numbering runs on
            // across all conditions of one query; the third bound value gets prefix plus 2.
            string parameterName = sqlAdapter.GetParameterPrefix() + args.Count.ToString();
            object value = where.Value;
            string field = sqlAdapter.EscapeSqlIdentifier(where.Field);
            // Operator text comes from the enum member's description.
            string strOper = EnumHelper.GetDescription(where.Operator);

            var temp = new StringBuilder();
            switch (where.Operator)
            {
                // IsNull and IsNotNull still append a placeholder and bind a value, which is
                // DBNull when Value is null.
                case Weighing.Comm.OperatorEnum.IsNull:
                case Weighing.Comm.OperatorEnum.IsNotNull:
                    temp.Append(field + " " + strOper + " " + parameterName);
                    break;
                case Weighing.Comm.OperatorEnum.LeftLike:
                case Weighing.Comm.OperatorEnum.RightLike:
                    // LeftLike and RightLike both wrap the value as %value%, so "ab" becomes
                    // "%ab%" and matches anywhere in the field.
                    value = string.Format("%{0}%", value);
                    temp.Append(field + " " + strOper + " " + parameterName);
                    break;
                case Weighing.Comm.OperatorEnum.Between:
                    // Between needs a string "low,high" split on the comma into two bound values.
                    // "10,20" binds "10" at the current number and "20" at the next. Any other
                    // number of parts, or a missing comma, throws.
                    if (where.Value is string)
                    {
                        string newVal = value.ToString();
                        if (newVal.IndexOf(',') > -1)
                        {
                            string[] values = Utils.SplitString(newVal, ",");
                            if (values.Length == 2)
                            {
                                string parameterName2 = sqlAdapter.GetParameterPrefix() + (args.Count + 1).ToString();
                                temp.Append(field + " between " + parameterName + " and " + parameterName2);
                                args.Add(values[0]);
                                args.Add(values[1]);
                                // isPara is cleared because both values are already in args.
                                isPara = false;
                            }
                            else
                            {
                                throw new Exception("between操作符的值，必须以“，”相隔");
                            }
                        }
                        else
                        {
                            throw new Exception("between操作符的值，必须以“，”相隔");
                        }
                    }
                    break;
                case Weighing.Comm.OperatorEnum.NotIn:
                case Weighing.Comm.OperatorEnum.In:
                    // In and NotIn write the list into the SQL text instead of binding parameters,
                    // so no argument is added and the numbering of later placeholders is
                    // unchanged.
                    value = InClause(value);
                    temp.Append(string.Format(" ({0} {1} {2}) ", field, strOper, value));
                    isPara = false;
                    break;
                default:
                    temp.Append(field + " " + strOper + " " + parameterName);
                    break;
            }
            if (isPara)
            {
                // A null value binds DBNull.Value, and any other value goes through the adapter's
                // MapParameterValue first. Each path adds exactly one argument, matching the
                // single placeholder.
                if (value == null)
                {
                    args.Add(DBNull.Value);
                }
                else
                {
                    if (value != null)
                    {
                        value = this.sqlAdapter.MapParameterValue(value);
                    }
                    args.Add(value);
                }
            }
            return temp.ToString();
        }
        /// <summary>
        /// @desc 例如where banknum in (1, 2)
        /// @param value 筛选条件
        /// @return
        /// </summary>
        protected string InClause(object value)
        {
            // Guid and string lists are joined with "','" and wrapped in single quotes, giving
            // 'a','b'; single quotes inside strings are doubled. Int lists are joined with plain
            // commas, giving 1,2. Any other type, or an empty list, returns an empty string.
            string val = string.Empty;
            string val2 = string.Empty;
            if (value is List<Guid>)
            {
                List<Guid> inlist = value as List<Guid>;
                if (inlist != null) val = string.Join("','", inlist);
            }
            else if (value is Guid[])
            {
                Guid[] inlist = value as Guid[];
                if (inlist != null) val = string.Join("','", inlist);
            }
            else if (value is List<string>)
            {
                List<string> inlist = value as List<string>;
                if (inlist != null) val = string.Join("','", inlist.Select(s => (s ?? string.Empty).Replace("'", "''")));
            }
            else if (value is string[])
            {
                string[] inlist = value as string[];
                if (inlist != null) val = string.Join("','", inlist.Select(s => (s ?? string.Empty).Replace("'", "''")));
            }
            else if (value is List<int>)
            {
                List<int> inlist = value as List<int>;
                if (inlist != null) val2 = string.Join(",", inlist);
            }
            else if (value is int[])
            {
                int[] inlist = value as int[];
                if (inlist != null) val2 = string.Join(",", inlist);
            }

            //如果数组为字符类型则加上单引号
            if (val.Length > 0)
            {
                return "'" + val + "'";
            }
            return val2;
        }

        /// <summary>
        /// @desc 构建查询sql language语句，先拼接查询条件和排序方式
        /// @param orders 排序方式
        /// @return
        /// </summary>
        protected string OrderClause(List<OrderBy> orders)
        {
            // Items without a field are skipped, and commas go only between written items. [Name
            // asc, (no field), Id desc] gives " order by " followed by the escaped Name asc and
            // the escaped Id desc. Null or all-empty input returns an empty string.
            string r;
            var temp = new StringBuilder();
            if (orders != null)
            {
                int index = 0;
                foreach (OrderBy order in orders)
                {
                    if (!order.Field.IsEmpty())
                    {
                        if (index > 0)
                            temp.Append(',');
                        temp.Append(string.Format(" {0} {1} ", sqlAdapter.EscapeSqlIdentifier(order.Field), SortKeyword(order.Sort)));
                        index++;
                    }
                }
            }
            r = temp.ToString();
            if (r.Length > 0)
                r = " order by " + r;
            return r;
        }

        /// <summary>
        /// Accepts only an empty value, "and" or "or" in any letter case, and returns the trimmed
        /// text. Anything else throws ArgumentException.
        /// </summary>
        private static string LogicKeyword(object logic)
        {
            string keyword = Convert.ToString(logic)?.Trim() ?? string.Empty;
            if (keyword.Length == 0
                || keyword.Equals("and", StringComparison.OrdinalIgnoreCase)
                || keyword.Equals("or", StringComparison.OrdinalIgnoreCase))
            {
                return keyword;
            }
            throw new ArgumentException("查询条件的连接符只能是and或or");
        }

        /// <summary>
        /// Returns asc or desc as given. Anything else returns an empty string, which leaves the
        /// database's default ascending order.
        /// </summary>
        private static string SortKeyword(object sort)
        {
            string keyword = Convert.ToString(sort)?.Trim() ?? string.Empty;
            if (keyword.Equals("asc", StringComparison.OrdinalIgnoreCase)
                || keyword.Equals("desc", StringComparison.OrdinalIgnoreCase))
            {
                return keyword;
            }
            return string.Empty;
        }

        /// <summary>
        /// Scans every property of T for DeleteMarkAttribute and returns its Value. If several
        /// properties carry it, the last one in reflection order wins, and with none the result is
        /// "0".
        /// </summary>
        public string GetDeleteMarkFieldValue()
        {
            //? 删除标记 {int} [ 1 删除 0 正常 ]
            PropertyInfo[] allPropertyInfos = typeof(T).GetProperties();
            var value = "0";
            foreach (PropertyInfo p in allPropertyInfos)
            {
                //标记
                object[] attributes = p.GetCustomAttributes(true);
                foreach (var attribute in attributes)
                {
                    var fieldAsDeleteMark = attribute as DeleteMarkAttribute;
                    if (fieldAsDeleteMark != null)
                    {
                        value = fieldAsDeleteMark.Value;
                    }
                }
            }
            return value;
        }
        #endregion
        #endregion
    }
}

/*
 * Copies table rows from a remote database into the local one through SqlSugar helpers.
 * GetInstance hands out one shared instance. Initialize reads Config/dbsync.json and builds a
 * connection dictionary keyed by each entry's Client. It builds LocalHelper from the
 * DatabaseHelper settings and RemoteHelper from the entry whose key equals TargetDatabaeTypeKey,
 * then starts a sync when background sync is on. StartSync checks both connections and the
 * UseDataSync flag, then runs SyncTables on a task that starts one task per table. Each table task
 * pages remote rows newer than a time mark and inserts or updates local rows by primary key. The
 * config, the dictionary, the cancellation source and the error flag are instance state shared by
 * all of these.
 */
using Newtonsoft.Json;
using NLog;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weighing.Sugar;

namespace Weighing
{
    /// <summary>
    /// 数据同步类
    /// </summary>
    public sealed partial class DbSyncManager
    {
#pragma warning disable IDE0044 // 添加只读修饰符
        /// <summary>
        /// Built by Initialize from the DatabaseHelper settings; it is the target that every write
        /// goes to.
        /// </summary>
        public SugarHelper LocalHelper;
#pragma warning restore IDE0044 // 添加只读修饰符
#pragma warning disable IDE0044 // 添加只读修饰符
        /// <summary>
        /// Set only when the target key is found in the connection dictionary; otherwise it keeps
        /// its earlier value, which is null on the first run.
        /// </summary>
        public SugarHelper RemoteHelper;
#pragma warning restore IDE0044 // 添加只读修饰符
        /// <summary>
        /// Set true by StartSync before a run begins and cleared only by Initialize when background
        /// sync is off; SyncTables reads it to decide on cancelling and on its result message.
        /// </summary>
        private bool isSyncError;
        /// <summary>
        /// Read by LoadConfig and overwritten by SetConfiglastFinishTime.
        /// </summary>
        string dbSyncConfigPath = AppDomain.CurrentDomain.BaseDirectory + "Config/dbsync.json";
        NLog.Logger log = LogManager.GetLogger("DbSyncLogger");
        NLog.Logger errorLog = LogManager.GetLogger("CommErrorLogger");
        private bool isSuccess = true;
        /// <summary>
        /// Replaced on each StartSync and again for every table in SyncTables, so after a run it
        /// holds the source of the last table started.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// This empty default is what LoadConfig returns when the file does not exist.
        /// </summary>
        private DbSyncConfig dbSyncConfig = new DbSyncConfig();
        /// <summary>
        /// Keyed by each entry's Client; the target key is looked up here.
        /// </summary>
        private Dictionary<string, DbSyncConnectionConfig> dbDic = new Dictionary<string, DbSyncConnectionConfig>();
        private static DbSyncManager db;
        private DbSyncManager()
        {

        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static DbSyncManager GetInstance()
        {
            if (db == null)
            {
                db = new DbSyncManager();
            }
            return db;

        }
        /// <summary>
        /// 服务器同步连接初始化
        /// </summary>
        public void Initialize()
        {
            try
            {
                LogHelper.Trace("Weighing.Init调用Init方法");
                //读取dbsync.json，文件不存在则使用当前配置
                dbSyncConfig = LoadConfig();
                //初始化连接信息字典
                if (dbSyncConfig.DbSyncConnectionConfigList != null)
                {
                    // When the list is null the dictionary is not rebuilt, so entries from an
                    // earlier load remain.
                    dbDic = BuildConnectionConfigs();
                }
                LogHelper.Trace("Weighing.Init调用Init方法" + "配置连接信息");
                //本地数据库数据库类型
                DbType clientDbType = DbType.MySql;
                // SQLCE maps to SqlServer and Access maps to Sqlite; any other type keeps the
                // MySql default.
                switch (DatabaseHelper.DbType)
                {
                    case DatabaseType.MySql:
                        clientDbType = DbType.MySql;
                        break;
                    case DatabaseType.SQLCE:
                        clientDbType = DbType.SqlServer;
                        break;
                    case DatabaseType.Access:
                        clientDbType = DbType.Sqlite;
                        break;
                }
                string clientIp = DatabaseHelper.DatabaseURL;
                string clientDbName = DatabaseHelper.DatabaseName;
                string clientUid = DatabaseHelper.DatabaseUser;
                string clientPwd = DatabaseHelper.DatabasePassword;
                string accessPath = DatabaseHelper.DatabasePath;
                // Traces the local type, address and database name.
                LogHelper.Trace(LicenseManage.Decode("UwBlAHIAdgBlAHIAIAA=") + clientDbType.ToString() + LicenseManage.Decode("IAA8ACAAeABIAAgAAgBgAEMALQBXAAIANQAAADkANAA3AAIANQAAADUALQAAAA==") + clientIp + LicenseManage.Decode("IAAgAC0AIAAAAA==") + clientDbName);
                //根据具体客户端数据库类型生成对应连接字符串，并赋值引擎对象。
                LocalHelper = CreateHelperFromParts(clientDbType.ToString(), clientIp, clientDbName, clientUid, clientPwd, accessPath);
                LogHelper.Trace(LicenseManage.Decode("IAAAAA=="));

                //服务器数据库数据库类型
                DbType serverDbType = DbType.MySql;
                // A null key ends Initialize here: LocalHelper is already built, but no remote
                // helper is made and no sync starts.
                string targetKey = GetConfig().TargetDatabaeTypeKey;
                if (targetKey == null)
                {
                    return;
                }
                //从dbsync.json文件中读取具体的服务器数据库类型
                if (targetKey.ToLower().Contains(LicenseManage.Decode("TABpAHMAdABlAHIANAAwAA==")))
                {
                    serverDbType = DbType.MySql;
                }
                else if (targetKey.ToLower().Contains(LicenseManage.Decode("TABpAHMAdABlAHIAMQA1AA==")))
                {
                    serverDbType = DbType.SqlServer;
                }
                else if (targetKey.ToLower().Contains(LicenseManage.Decode("TABpAHMAdABlAHIALQAzAGcA")))
                {
                    serverDbType = DbType.Sqlite;
                }
                string serverIp = null;
                string serverDbName = null;
                string serverUid = null;
                string serverPwd = null;
                string serverDbPath = null;
                //按配置键查找服务器连接信息，创建一个和 sugar 的连接对象
                var kvp = GetConnectionConfigs().FirstOrDefault(kv => kv.Key.Equals(targetKey));
                if (kvp.Key != null)
                {
                    serverIp = kvp.Value.ServerIP;
                    serverDbName = kvp.Value.DbName;
                    serverUid = kvp.Value.UserId;
                    serverPwd = kvp.Value.Password;
                    serverDbPath = kvp.Value.DbPath;
                    LogHelper.Trace(LicenseManage.Decode("UwBlAHIAdgBlAHIAIAA=") + serverDbType.ToString() + LicenseManage.Decode("IAA8ACAAeABIAAgAAgBgAEMALQBXAAIANQAAADkANAA3AAIANQAAADUALQAAAA==") + serverIp + LicenseManage.Decode("IAAgAC0AIAAAAA==") + serverDbName);
                    RemoteHelper = CreateHelperFromParts(serverDbType.ToString(), serverIp, serverDbName, serverUid, serverPwd, serverDbPath);
                }
                else
                {
                    // Traces the missing key; RemoteHelper keeps its previous value.
                    LogHelper.Trace(LicenseManage.Decode("MQA1AHYAagBWAGoAaABpAE8AZAAQAA==") + targetKey + LicenseManage.Decode("JQAOAHYAagBWAGoAaABpAE8ABQA="));
                }
                //从配置文件中判断是否启用后台访问数据库
                if (!GetConfig().IsBackgroundSync)
                {
                    // With background sync off the flag is cleared and the next check cannot start
                    // a sync.
                    isSyncError = false;
                }
                // StartSync sets the flag true and nothing else clears it while background sync
                // stays on, so after one run a Reload will not start a second one.
                if (GetConfig().IsBackgroundSync && !isSyncError)
                {
                    StartSync(LocalHelper, RemoteHelper);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading or parsing the file, a duplicate Client key or building a
                // helper are logged here and not rethrown.
                LogHelper.Error(LicenseManage.Decode("4pauIACz8vcz3vcz13PQ8qCz4veLt/JG8kbye/J5hf6s") + ex.Message);
            }
        }
        /// <summary>
        /// 重新初始化同步服务
        /// </summary>
        public void Reload()
        {
            // Re-runs the whole of Initialize, which replaces the config, the dictionary and
            // LocalHelper.
            Initialize();
        }
        /// <summary>
        /// 获取当前同步配置
        /// </summary>
        /// <returns></returns>
        public DbSyncConfig GetConfig()
        {
            return dbSyncConfig;
        }
        /// <summary>
        /// 已经从配置文件分析的连接信息，键值对
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, DbSyncConnectionConfig> GetConnectionConfigs()
        {
            return dbDic;
        }
        /// <summary>
        /// 配置文件初始化连接，并创建对应数据库引擎
        /// </summary>
        /// <param name="dbType">配置文件字符串类型</param>
        /// <param name="ip">ip地址</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="uid">用户名</param>
        /// <param name="pwd">密码</param>
        /// <param name="accessPath">本地数据库文件路径</param>
        /// <returns></returns>
        public SugarHelper CreateHelperFromParts(string dbType, string ip, string dbName, string uid, string pwd, string accessPath)
        {
            // Parses the enum name back into DbType; Initialize always passes DbType.ToString()
            // values, so the names round-trip.
            DbType serverDbType = EnumHelper.GetEnumModel<DbType>(dbType);
            SugarHelper helper=null;
            // SqlServer and MySql build the same string pattern from ip, dbName, uid and pwd;
            // Sqlite uses only accessPath; any other type falls through to MySql.
            switch (serverDbType)
            {
                case DbType.SqlServer:
                    string connStrSqlServer = LicenseManage.Decode("UwBlAHIAdgBlAHIAPQA=") + ip + LicenseManage.Decode("OxwAAgAcAGQAYgBGABQAAgAgAG8AYgBUAAIAOwAuACgA") + dbName + LicenseManage.Decode("OxQAAgACAAcAAQAyADAAABA=") + uid + LicenseManage.Decode("OxgAAgAgAHAAdgBkADsAYABkAD0A") + pwd + LicenseManage.Decode("ZgAAFA==");
                    helper = CreateSugarHelper(connStrSqlServer, DbType.SqlServer);
                    break;
                case DbType.Sqlite:
                    //本地数据库文件路径是必须的
                    string connStrAccess = LicenseManage.Decode("EAAAAA==") + accessPath + LicenseManage.Decode("FAAAACgAQAApACgAJwA=");
                    helper = CreateSugarHelper(connStrAccess, DbType.Sqlite);
                    break;
                case DbType.MySql:
                default:
                    string connStrMySql = LicenseManage.Decode("UwBlAHIAdgBlAHIAPQA=") + ip + LicenseManage.Decode("OxwAAgAcAGQAYgBGABQAAgAgAG8AYgBUAAIAOwAuACgA") + dbName + LicenseManage.Decode("OxQAAgACAAcAAQAyADAAABA=") + uid + LicenseManage.Decode("OxgAAgAgAHAAdgBkADsAYABkAD0A") + pwd + LicenseManage.Decode("ZgAAFA==");
                    helper = CreateSugarHelper(connStrMySql, DbType.MySql);
                    break;
            }
            return helper;
        }
        /// <summary>
        /// 根据字符串连接和数据库类型，初始化数据库引擎
        /// </summary>
        /// <param name="config">连接字符串</param>
        /// <param name="type">数据库类型</param>
        /// <returns></returns>
        public SugarHelper CreateSugarHelper(string config, DbType type)
        {
            return new SugarHelper(config, type);
        }
        /// <summary>
        /// 从数据库引擎中获取所有表名
        /// </summary>
        /// <param name="sugarHelper"></param>
        /// <returns></returns>
        public List<string> GetTableNames(SugarHelper sugarHelper)
        {
            return sugarHelper.GetTableInfoList();
        }
        /// <summary>
        /// 检查连接并启动数据同步
        /// </summary>
        /// <param name="client"></param>
        /// <param name="server"></param>
        public void StartSync(SugarHelper client, SugarHelper server)
        {
            // Each failed check logs, traces and returns without starting anything, and
            // isSyncError keeps its value.
            if (client == null)
            {
                errorLog.Error("客户端DbSync为空");
                DisplayMessageHelper("客户端DbSync为空");
                return;
            }

            if (!client.ConnectStatus)
            {
                errorLog.Error("客户端建立连接失败");
                DisplayMessageHelper("客户端建立连接失败");
                return;
            }
            if (server == null)
            {
                errorLog.Error("服务端DbSync为空");
                DisplayMessageHelper("服务端DbSync为空");
                return;
            }

            if (!server.ConnectStatus)
            {
                errorLog.Error("服务端建立连接失败");
                DisplayMessageHelper("服务端建立连接失败");
                return;
            }
            //检测是否启用同步
            if (!GetConfig().UseDataSync) return;
            // The flag is set only after every check and the UseDataSync test pass, just before
            // the task is queued.
            isSyncError = true;
            cts = new CancellationTokenSource();
            // SyncTables takes the server first, so rows flow from server to client.
            Task.Factory.StartNew(() => SyncTables(server, client), cts.Token);
        }
        /// <summary>
        /// 数据同步实现方法
        /// </summary>
        /// <param name="server"></param>
        /// <param name="client"></param>
        private void SyncTables(SugarHelper server, SugarHelper client)
        {
            // In background mode the table list comes from the config, and one fixed table name is
            // added to it in memory if it is absent; otherwise every server table is synced.
            if (GetConfig().IsBackgroundSync)
            {
                if (GetConfig().BackgroundSyncTable == null)
                {
                    GetConfig().BackgroundSyncTable = new List<string>();
                }
                if (!GetConfig().BackgroundSyncTable.Contains(LicenseManage.Decode("8ASu87cqZfU3MGI7PG88JfAz+9M/CQ==")))
                {
                    GetConfig().BackgroundSyncTable.Add(LicenseManage.Decode("8ASu87cqZfU3MGI7PG88JfAz+9M/CQ=="));
                }
            }
            var tabs = GetConfig().IsBackgroundSync ? GetConfig().BackgroundSyncTable : GetTableNames(server);
           
            if (tabs == null)
            {
                LogHelper.Error(LicenseManage.Decode("9SK980Kr+T+R8cYm98qI8KuT85s//0ee+Q=="));
                return;
            }
            var taskList = new List<Task>();
            //本地服务器数据库表名
            var tabsLocal = GetTableNames(client);

            foreach (var table in tabs)
            {
                //把本地没有的表名排除
                if (!tabsLocal.Contains(table))
                {
                    errorLog.Error($"{table +LicenseManage.Decode("fvA6SKVg/2z1m/J2af5m4/qM")}");
                    DisplayMessageHelper($"{table + LicenseManage.Decode("fvA6SKVg/2z1m/J2af5m4/qM")}");
                    continue;
                }
                // A table with no primary key on the server cannot be matched row by row, so it is
                // logged and skipped.
                var primaries = server.GetPrimaries(table);
                if (primaries.Count == 0)
                {
                    errorLog.Error($"{table + LicenseManage.Decode("6oe2uZa03bWN7JqoCr4SovvzE+KKref4uQ==")}");
                    DisplayMessageHelper($"{table + LicenseManage.Decode("6oe2uZa03bWN7JqoCr4SovvzE+KKref4uQ==")}");
                    continue;
                }
                // Each table gets a new source; its token only stops a task that has not started
                // yet.
                cts = new CancellationTokenSource();
                //每个表单独启动一个线程
                var ta = Task.Factory.StartNew(() =>
                {
                    //本地数据集
                    var datasLocal = GetDbTable(client, table);
                    DateTime lastTime = DateTime.MinValue;
                    //把本地表数据存入线程中处理
                    GetWillSyncDataHandler(datasLocal, client, table, primaries, ref lastTime);
                    //判断最后一条数据是不是空
                    if (lastTime == DateTime.MinValue)
                    {
                        // With no time found, the remote scan starts 1400 minutes back, which is
                        // 23 hours 20 minutes before now.
                        lastTime = DateTime.Now.AddMinutes(-1400);
                    }
                    // Each pass fetches up to 1000 remote rows newer than lastTime and writes
                    // them; a true result has also moved lastTime forward, so the loop pages on,
                    // and false ends it.
                    do
                    {
                        //赋值服务器表格，在线程中处理
                        if (GetWillSyncDataHandler(GetDynamicDataTable(server, table, lastTime).ToDictionaryList(), client, table, primaries, ref lastTime)) continue;
                        break;
                    } while (true);
                }, cts.Token);
                taskList.Add(ta);
            }
            // Blocks this background task until every table task has finished.
            Task.WaitAll(taskList.ToArray());
            // Cancellation is requested only if the flag was cleared during the run, for example
            // by an Initialize with background sync off.
            if (!isSyncError)
            {
                cts.Cancel();
            }
            isSuccess = cts.IsCancellationRequested;
            // The result message depends only on the flag, not on what the table tasks did.
            var resultString = isSyncError ? LicenseManage.Decode("5bin6Kfz02uZ5XbV0Dnxxgxr9b3g859nhdmjuDLi+Pgowa5y1Vwdr7wmt7Vl3Dy60M58uD1f1/DPiMa8clp1zlm7Lbzjztl4dofg4vms3oFpM6KqDEem4Bt6kFx+kC/5Cz8sZIu") : LicenseManage.Decode("7FHv6lbr6lPzv9RVxp2Di3qzs7vP87/h0LmduNCltJGs");
            DisplayMessageHelper(resultString);
        }
        /// <summary>
        /// 根据数据库中的表名和主键进行数据库同步
        /// </summary>
        /// <param name="enumerable"></param>
        /// <param name="sugarHelper"></param>
        /// <param name="table"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="lastFinishTime"></param>
        /// <returns></returns>
        bool GetWillSyncDataHandler(List<Dictionary<string, object>> enumerable, SugarHelper sugarHelper, string table,
    List<string> primaryKeys, ref DateTime lastFinishTime)
        {
            // Columns whose table info equals a fixed text are turned into bool before the rows
            // are compared.
            enumerable = PreprocessData(enumerable, sugarHelper.GetColumnInfosByTableName(table, false));

            var dict = new Dictionary<string, List<string>>();
            // Maps each primary key to a one-item list holding the same fixed value and queries
            // the target table with it; the result is the set of existing rows that incoming rows
            // are matched against.
            primaryKeys.ForEach(p => { dict.Add(p, new List<string>() { LicenseManage.Decode("JQAOAHYAagBWAGoAaABpAE8ABQA=") }); });
            //分析表名中的主键
            var clientResults = sugarHelper.QueryByKeys(dict, table);

            var needToInsert = new List<Dictionary<string, object>>();
            var needToUpdate = new List<Dictionary<string, object>>();
            var lastTime = DateTime.MinValue;

            foreach (var data in enumerable)
            {
                // A fixed column is dropped from each incoming row before the comparison and the
                // write.
                if (data.Keys.Contains(LicenseManage.Decode("uPO88wGr1PCW9xdxtPSzavq96/DK9oqzw7Lx6k7Po9bP8w=="))) data.Remove(LicenseManage.Decode("uPO88wGr1PCW9xdxtPSzavq96/DK9oqzw7Lx6k7Po9bP8w=="));
                // lastTime ends as the time value of the last row in list order that has one;
                // remote pages are ordered by that column ascending, so it is the newest row of
                // the page.
                if (data.Keys.Contains(LicenseManage.Decode("q96K6aTl37///bSt"))) lastTime = data[LicenseManage.Decode("q96K6aTl37///bSt")] == null ? lastTime : data[LicenseManage.Decode("q96K6aTl37///bSt")].ToDateTime();

                // A copy of the existing rows is narrowed once per primary key, using
                // object.Equals, so key values must also have the same boxed type to match.
                var clientResult = clientResults.ToList();
                foreach (var vk in primaryKeys)
                {
                    clientResult = clientResult.Where(k => k[vk].Equals(data[vk])).ToList();
                }
                var single = clientResult.FirstOrDefault();
                //没有查询到主键列Id进行数据更新，则进行新增
                if (single == null)
                {
                    needToInsert.Add(data);
                }
                else
                {
                    // A matched row is updated only when AreEqual finds a difference; unchanged
                    // rows are not written.
                    if (!AreEqual(data, single))
                    {
                        needToUpdate.Add(data);
                    }
                }
            }
            var returnMsg = string.Empty;
            if (needToInsert.Count > 0)
            {
                returnMsg = sugarHelper.Insert(needToInsert, table);
            }
            if (needToUpdate.Count > 0)
            {
                // When both lists have rows, the update message replaces the insert message in
                // returnMsg.
                returnMsg = sugarHelper.Update(needToUpdate, table, primaryKeys.ToArray());
            }
            DisplayMessageHelper(returnMsg);
            // The caller's time mark moves, and true is returned, only when the last write message
            // contains a fixed text.
            if (returnMsg.Contains(LicenseManage.Decode("q96K6aTl37///aanqM02+L5m/5b+jwaq/0KiprffzCOSq"))) { lastFinishTime = lastTime; return true; }
            return false;
        }
        /// <summary>
        /// 本地数据集: every row of the table.
        /// </summary>
        private List<Dictionary<string, object>> GetDbTable(SugarHelper sugarHelper, string table)
        {
            int total = 0;
            // A null page result becomes an empty list, so callers can iterate it without a null
            // check.
            return sugarHelper.QueryPage(table, null, ref total, 1, int.MaxValue) ?? new List<Dictionary<string, object>>();
        }

        /// <summary>
        /// The rows of the table written after lastTime (by the time column the sync reads its last
        /// time from), oldest first, 1000 at a time.
        /// </summary>
        private System.Data.DataTable GetDynamicDataTable(SugarHelper sugarHelper, string table, DateTime lastTime)
        {
            // The same time column that GetWillSyncDataHandler reads its last time from.
            string column = LicenseManage.Decode("q96K6aTl37///bSt");
            int total = 0;
            // lastTime is passed as a parameter; the rows are ordered by the time column ascending
            // and page 1 of size 1000 is taken.
            var rows = sugarHelper.GetSqlSugarClient().Queryable<object>().AS(table)
                .Where(column + " > @lastTime", new { lastTime })
                .OrderByIF(true, column)
                .ToPageList(1, 1000, ref total);
            var dataTable = new System.Data.DataTable(table);
            foreach (IDictionary<string, object> row in rows)
            {
                // Columns are added, typed object, the first time any row shows them; a row
                // without some key keeps DBNull in that column.
                foreach (var key in row.Keys.Where(k => !dataTable.Columns.Contains(k)))
                {
                    dataTable.Columns.Add(key, typeof(object));
                }
                var dataRow = dataTable.NewRow();
                foreach (var kv in row)
                {
                    dataRow[kv.Key] = kv.Value ?? DBNull.Value;
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }

        /// <summary>
        /// All status messages go only to the trace log.
        /// </summary>
        void DisplayMessageHelper(string msg)
        {
            LogHelper.Trace(msg);
        }
        /// <summary>
        /// Only the keys of the new row are checked, so extra columns in the old row are ignored; a
        /// key missing from the old row counts as a difference.
        /// </summary>
        static bool AreEqual(Dictionary<string, object> @new, Dictionary<string, object> old)
        {
            foreach (var key in @new.Keys)
            {
                if (!old.ContainsKey(key))
                    return false;
                if (!Equals(@new[key], old[key]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Changes the row dictionaries in place and returns the same list.
        /// </summary>
        static List<Dictionary<string, object>> PreprocessData(List<Dictionary<string, object>> queryable, Dictionary<string, object> tableInfo)
        {
            //字典的数据如果等于true需要把"true"转成bool类型的true
            for (int index = 0; index < queryable.Count; index++)
            {
                var dict = queryable[index];
                for (int subIndex = 0; subIndex < dict.Count; subIndex++)
                {
                    var item = dict.ElementAt(subIndex);
                    if (tableInfo.ContainsKey(item.Key))
                    {
                        if (tableInfo[item.Key] is string && tableInfo[item.Key] as string == LicenseManage.Decode("pM7q6Km37Kq36KWq9+mx6+KZ"))
                        {
                            // Convert.ToBoolean accepts the texts "True" and "False" in any case,
                            // and turns null into false.
                            dict[item.Key] = Convert.ToBoolean(item.Value);
                        }
                    }
                }
            }
            return queryable;
        }
        /// <summary>
        /// 把最后同步时间写入配置文件
        /// </summary>
        /// <param name="lastTime"></param>
        void SetConfiglastFinishTime(DateTime lastTime)
        {
            // Writes only in background mode, serialising the whole config with indentation over
            // the existing file.
            if (GetConfig().IsBackgroundSync)
            {
                GetConfig().BackgroundSyncDate = lastTime;
                string jsonData = JsonConvert.SerializeObject(GetConfig(), Formatting.Indented);
                File.WriteAllText(dbSyncConfigPath, jsonData);
            }
        }

        /// <summary>
        /// 把配置文件中连接值对象添加到连接字典中
        /// </summary>
        /// <param name="obj"></param>
        void DataAdd(DbSyncConnectionConfig obj)
        {
            // Dictionary.Add throws on a duplicate Client value; Initialize catches it.
            dbDic.Add(obj.Client, obj);
        }
        public Dictionary<string, DbSyncConnectionConfig> BuildConnectionConfigs()
        {
            // Starts from an empty dictionary, so entries from an earlier load are dropped before
            // the list is added.
            dbDic = new Dictionary<string, DbSyncConnectionConfig>(); ;
            if (dbSyncConfig.DbSyncConnectionConfigList != null)
            {
                dbSyncConfig.DbSyncConnectionConfigList.ForEach(DataAdd);
            }

            return dbDic;
        }
        /// <summary>
        /// 从配置文件中读取json，生成DbSyncConfig对象
        /// </summary>
        /// <returns></returns>
        public DbSyncConfig LoadConfig()
        {
            // Without the file, the current config object is returned as it is.
            if (!File.Exists(dbSyncConfigPath))
            {
                return GetConfig(); //如果没有dbsync.json文件就用当前设置
            }
            string str = string.Empty;
            foreach (var line in File.ReadAllLines(dbSyncConfigPath))
            {
                // Lines whose trimmed text starts with a fixed prefix are skipped; every other
                // line has a fixed text removed and is appended before the whole text is
                // deserialised.
                if (!line.Trim().StartsWith(LicenseManage.Decode("MAA0l7yyuty569yy3bW74aS258e69KaqqbPz6aGT/9La8KKu06L7tefg5eHu4pOJ57KR9U+v0oe0/fa6rwDUogA=="))) str += line.Replace(LicenseManage.Decode("uPO66Vmk4w=="), string.Empty);
            }
            return JsonConvert.DeserializeObject<DbSyncConfig>(str);
        }


    }
}

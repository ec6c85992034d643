/*
 * Holds database synchronisation settings. DbSyncConfig carries the switches, table lists,
 * interval and timestamp for sync, plus a list of DbSyncConnectionConfig entries. Each entry holds
 * the address, name, credentials and file path of one business database. Every property reads and
 * writes its backing field directly, with no defaults, checks or copies. Lists and strings
 * therefore stay null until assigned, and a caller sees any change made through the same list
 * object.
 */
using System;
using System.Collections.Generic;


namespace Weighing
{
    /// <summary>
    /// 数据库同步方法配置类
    /// </summary>
    public class DbSyncConfig
    {
        bool useDataSync;
        /// <summary>
        /// 数据库同步
        /// </summary>
        public bool UseDataSync
        {
            get { return useDataSync; }
            set { useDataSync = value; }
        }

        /// <summary>
        /// Include and ignore lists are separate fields, and nothing here settles a table that
        /// appears in both.
        /// </summary>
        List<string> includeTable;
        /// <summary>
        /// 包含的表名称
        /// </summary>
        public List<string> IncludeTable
        {
            get { return includeTable; }
            set { includeTable = value; }
        }

        List<string> ignoreTable;
        /// <summary>
        /// 忽略的表名称
        /// </summary>
        public List<string> IgnoreTable
        {
            get { return ignoreTable; }
            set { ignoreTable = value; }
        }

        bool isBackgroundSync;
        /// <summary>
        /// 是否开启后台自动数据库同步
        /// </summary>
        public bool IsBackgroundSync
        {
            get { return isBackgroundSync; }
            set { isBackgroundSync = value; }
        }

        /// <summary>
        /// The interval is a count of minutes, and zero or negative values are stored as given.
        /// </summary>
        int syncIntervalMinutes;
        /// <summary>
        /// 同步时间间隔
        /// </summary>
        public int SyncIntervalMinutes
        {
            get { return syncIntervalMinutes; }
            set { syncIntervalMinutes = value; }
        }

        List<string> backgroundSyncTable;
        /// <summary>
        /// 包含的后台同步表
        /// </summary>
        public List<string> BackgroundSyncTable
        {
            get { return backgroundSyncTable; }
            set { backgroundSyncTable = value; }
        }


        /// <summary>
        /// Until it is assigned, this holds DateTime.MinValue, the default for the type.
        /// </summary>
        DateTime backgroundSyncDate;
        public DateTime BackgroundSyncDate
        {
            get { return backgroundSyncDate; }
            set { backgroundSyncDate = value; }
        }



        string targetDatabaeTypeKey;
        public string TargetDatabaeTypeKey
        {
            get { return targetDatabaeTypeKey; }
            set { targetDatabaeTypeKey = value; }
        }

        /// <summary>
        /// Null until assigned, so a null list and an empty list are different states here.
        /// </summary>
        List<DbSyncConnectionConfig> dbSyncConnectionConfigList;
        /// <summary>
        /// 业务表数据库连接参数
        /// </summary>
        public List<DbSyncConnectionConfig> DbSyncConnectionConfigList
        {
            get { return dbSyncConnectionConfigList; }
            set { dbSyncConnectionConfigList = value; }
        }

    }

    /// <summary>
    /// 业务表数据源连接参数
    /// </summary>
    public class DbSyncConnectionConfig
    {
        string client;
        public string Client
        {
            get { return client; }
            set { client = value; }
        }

        /// <summary>
        /// 460数据库IP地址
        /// </summary>
        string serverIP;
        public string ServerIP
        {
            get { return serverIP; }
            set { serverIP = value; }
        }

        /// <summary>
        /// 460数据库名称
        /// </summary>
        string dbName;
        public string DbName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        /// <summary>
        /// 460数据库用户ID
        /// </summary>
        string userId;
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }


        /// <summary>
        /// 460数据库用户密码
        /// </summary>
        string password;
        /// <summary>
        /// The password is kept as the exact string that was assigned, and nothing here encodes it.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// 460数据库的文件路径
        /// </summary>
        string dbPath;
        /// <summary>
        /// DbPath sits next to ServerIP and DbName, and nothing here requires either form to be
        /// filled in.
        /// </summary>
        public string DbPath
        {
            get { return dbPath; }
            set { dbPath = value; }
        }
    }
}

using SydaDor.Common;

namespace SydaDor.BLL
{
    /// <summary>
    /// 数据库连接配置
    /// </summary>
    public class DbSet
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        private DatabaseType kdbType;
        /// <summary>
        /// 专用的配置数据库
        /// </summary>
        private bool isConfig;
        /// <summary>
        /// 按数据库名称后缀
        /// </summary>
        private bool isSuffix;
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 (Local)
        /// 或地址"localhost:1521" 则为 localhost
        /// </summary>
        private string dbPath;
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 SampleDb
        /// 或地址"localhost:1521" 则为 orcl
        /// </summary>
        private string dbName;
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 sa
        /// 或地址"localhost:3306" 则为 root 
        /// </summary>
        private string dbUser;
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 ******
        /// </summary>
        private string dbPassword;
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 1433
        /// 或地址"localhost:3306" 则为 3306
        /// </summary>
        private int dbPort;
        /// <summary>
        ///  如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 (Local)
        /// </summary>
        private string dbUrl;
        /// <summary>
        /// Oracle 的表空间(Name+Suffix)
        /// </summary>
        private string databaseSuffix;
        /// <summary>
        /// Oracle 的表名(Name+Suffix)
        /// </summary>
        private string tableSuffix;
        /// <summary>
        /// Oracle 的表名(Name+Suffix)
        /// </summary>
        private string tableName;

        /// <summary>
        /// 数据库类型
        /// </summary>
        public DatabaseType DbType { get => kdbType; set => kdbType = value; }
        /// <summary>
        /// 专用的配置数据库
        /// </summary>
        public bool IsConfig { get => isConfig; set => isConfig = value; }
        /// <summary>
        /// 按数据库名称后缀
        /// </summary>
        public bool IsSuffix { get => isSuffix; set => isSuffix = value; }
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 (Local)
        /// 或地址"localhost:1521" 则为 localhost
        /// </summary>
        public string DbPath { get => dbPath; set => dbPath = value; }
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 SampleDb
        /// 或地址"localhost:1521" 则为 orcl
        /// </summary>    
        public string DbName { get => dbName; set => dbName = value; }
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 sa
        /// 或地址"localhost:3306" 则为 root 
        /// </summary>
        public string DbUser { get => dbUser; set => dbUser = value; }
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 ******
        /// </summary>
        public string DbPassword { get => dbPassword; set => dbPassword = value; }
        /// <summary>
        /// 如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 1433
        /// 或地址"localhost:3306" 则为 3306
        /// </summary>
        public int DbPort { get => dbPort; set => dbPort = value; }
        /// <summary>
        ///  如连接串"Data Source=(Local);Initial Catalog=SampleDb;User ID=sa;Password=******;" 为 (Local)
        /// </summary>
        public string DbUrl { get => dbUrl; set => dbUrl = value; }
        /// <summary>
        /// Oracle 的表空间(Name+Suffix)
        /// </summary>
        public string DatabaseSuffix { get => databaseSuffix; set => databaseSuffix = value; }
        /// <summary>
        /// Oracle 的表名(Name+Suffix)
        /// </summary>
        public string TableSuffix { get => tableSuffix; set => tableSuffix = value; }
        /// <summary>
        /// Oracle 的表名(Name+Suffix)
        /// </summary>
        public string TableName { get => tableName; set => tableName = value; }

        /// <summary>
        /// 根据多数据库类型返回不同数据库的连接字符串
        /// </summary>
        public string Build()
        {
            string connectionStr = string.Empty;
            switch (DbType)
            {
                case DatabaseType.SQLite:
                    if (this.IsConfig)
                    {
                        // The config database ignores DatabaseSuffix. For example, DbPath
                        // "C:\data\Config" becomes DataSource=C:\data\Config.db.
                        connectionStr = "DataSource=" + DbPath + ".db";
                    }
                    else
                    {
                        // Business SQLite files get the suffix appended before ".db".
                        connectionStr = "DataSource=" + DbPath + this.DatabaseSuffix + ".db";
                    }
                    break;
                case DatabaseType.SqlServer:
                    // A port of 0 or the MySQL default 3306 is replaced by 1433. This lets a port
                    // left over from a MySQL setup still work after switching type. The replaced
                    // value is also written back to DbPort.
                    if (this.DbPort == 0 || this.DbPort == 3306)
                    {
                        this.DbPort = 1433;
                    }
                    // With DbUrl "(Local)", port 1433 and DbName "SampleDb", this gives Data
                    // Source=(Local),1433;Initial Catalog=SampleDb plus the suffix. SQL Server
                    // takes the port after a comma.
                    connectionStr = string.Format("Data Source={0},{1};Initial Catalog={2}{3};User ID={4}; Password={5};", this.DbUrl, this.DbPort, this.DbName, this.DatabaseSuffix, this.DbUser, this.DbPassword);
                    break;
                case DatabaseType.MySqlConnector:
                    // This mirrors the SQL Server rule: a port of 0 or 1433 becomes 3306.
                    if (this.DbPort == 0 || this.DbPort == 1433)
                    {
                        this.DbPort = 3306;
                    }
                    // MySQL takes the port as a separate Port key, and the suffix is appended to
                    // the database name.
                    connectionStr = string.Format("Data Source={0};Port={1};Database={2}{3};User ID={4}; Password={5}; persist Security Info=true;", this.DbUrl, this.DbPort, this.DbName, this.DatabaseSuffix, this.DbUser, this.DbPassword);
                    break;
            }
            return connectionStr;
        }
    }
}

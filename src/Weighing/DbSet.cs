/*
 * Holds database connection settings and turns them into a connection string for one provider.
 * Build picks the format from DbType, adds DatabaseSuffix to the database name or file path, and
 * fills in a default port for server databases. It writes that default back into DbPort, so
 * calling Build can change the property.
 */
using Weighing;

namespace Weighing
{
    public class DbSet
    {
        private DatabaseType dbType = 0;
        private bool isConfig = false;
        private bool isSuffix;
        private string dbPath;
        private string dbName;
        private string dbUser;
        private string dbPassword;
        private int dbPort = 0;
        private string dbUrl;
        private string databaseSuffix;
        private string tableSuffix;
        private string tableName;
        public DbSet()
        {

        }
        public DatabaseType DbType { get => dbType; set => dbType = value; }
        public bool IsConfig { get => isConfig; set => isConfig = value; }
        public bool IsSuffix { get => isSuffix; set => isSuffix = value; }
        public string DbPath { get => dbPath; set => dbPath = value; }
        public string DbName { get => dbName; set => dbName = value; }
        public string DbUser { get => dbUser; set => dbUser = value; }
        public string DbPassword { get => dbPassword; set => dbPassword = value; }
        public int DbPort { get => dbPort; set => dbPort = value; }
        public string DbUrl { get => dbUrl; set => dbUrl = value; }
        public string DatabaseSuffix { get => databaseSuffix; set => databaseSuffix = value; }
        public string TableSuffix { get => tableSuffix; set => tableSuffix = value; }
        public string TableName { get => tableName; set => tableName = value; }
        /// <summary>
        /// Returns an empty string when DbType matches none of the four handled cases.
        /// </summary>
        public string Build()
        {
            string dbConn = string.Empty;
            DatabaseType databaseType = DbType;
            switch (databaseType)
            {
                case DatabaseType.Sqlite:
                    // With IsConfig set, DbPath is used without DatabaseSuffix; otherwise the
                    // suffix is appended, so path "data" with suffix "_01" gives "data_01".
                    if (IsConfig)
                    {
                        dbConn = "Data Source=" + DbPath + ";Password=dswz1992;Pooling=true;FailIfMissing=false";
                    }
                    else
                    {
                        dbConn = "Data Source=" + DbPath + DatabaseSuffix + ";Password=dswz1992;Pooling=true;FailIfMissing=false";
                    }
                    break;
                case DatabaseType.SqlServer:
                    string con = string.Empty;
                    // A port of 0, or the MySQL default 3306, is replaced by the SQL Server
                    // default 1433.
                    if (DbPort == 0 || DbPort == 3306)
                    {
                        DbPort = 1433;
                    }
                    // The default port is left out of Data Source; any other port follows the host
                    // after a comma, so host "srv" with port 5000 gives "Data Source=srv,5000".
                    if (DbPort != 1433)
                    {
                        con = string.Format(",{0}", DbPort);
                    }
                    dbConn = "Data Source=" + DbUrl + con + ";Initial Catalog=" + DbName + DatabaseSuffix + ";uid=" + DbUser + ";pwd=" + DbPassword + ";";
                    break;
                case DatabaseType.MySql:
                    // A port of 0, or the SQL Server default 1433, becomes the MySQL default 3306,
                    // and the port is always written into the string.
                    if (DbPort == 0 || DbPort == 1433)
                    {
                        DbPort = 3306;
                    }
                    dbConn = string.Format("database='{2}{3}';server='{0}';user='{4}';password='{5}';port={1};Allow Zero Datetime=true", DbUrl, DbPort, DbName, DatabaseSuffix, DbUser, DbPassword);
                    break;
                case DatabaseType.Oracle:
                    // Ports 0, 1433 and 3306 count as unset and become 1521; DbName serves as the
                    // service name, and DatabaseSuffix is not added here.
                    if (DbPort == 0 || DbPort == 1433 || DbPort == 3306)
                    {
                        DbPort = 1521;
                    }
                    dbConn = $"Password={DbPassword};User Id={DbUser};Data Source=(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = {DbUrl})(PORT = {DbPort}))) (CONNECT_DATA = (SERVICE_NAME = {DbName}))); Max Pool Size=300; Enlist = false; Incr Pool Size = 5; Decr Pool Size = 2; Connection Timeout = 300;Validate Connection = true";
                    break;
            }
            return dbConn;
        }
    }
}

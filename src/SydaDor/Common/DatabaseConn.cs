/*
 * Holds process-wide database settings in static fields shared by every caller: a connection
 * string that starts null, a database type that starts as Local, and a model name that starts as
 * "AccessDatabase". Any code can overwrite them, and later readers see the new value.
 */
namespace SydaDor.Common
{
   public class DatabaseConn
   {
        /// <summary>
        /// Null until assigned; nothing here gives it a value.
        /// </summary>
        private static string connectionString = null;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        private static DatabaseType databaseType = DatabaseType.Local;
        /// <summary>
        /// 数据库类型
        /// </summary>
        public static DatabaseType DbType
        {
            get { return databaseType; }
            set { databaseType = value; }
        }

        private static string databaseModel = "AccessDatabase";
        /// <summary>
        /// 数据库模型
        /// </summary>
        public static string DatabaseModel
        {
            get { return databaseModel; }
            set { databaseModel = value; }
        }
    }
}

/*
 * Holds the database connection settings as static properties and fills them from the DataSql
 * section of DataConfigInfo.ini. The static constructor calls LoadDBConfig before any member is
 * first used, so callers see file values rather than the declared defaults. Calling LoadDBConfig
 * again re-reads the file. DbType turns the DatabaseModel text into a DatabaseType value.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    public static partial class DatabaseHelper
    {
        /// <summary>
        /// 数据库信息配置文件
        /// </summary>
        private static IniFile iniFile = new IniFile("DataConfigInfo.ini");

        /// <summary>
        /// 数据库配置路径
        /// </summary>
        public static string DatabasePathConfig { get; private set; } = "Database\\Data.DB3";

        /// <summary>
        /// 数据库该配置名称
        /// </summary>
        public static string DatabasePath { get; private set; } = "Database\\Data.DB3";

        /// <summary>
        /// 数据库名称
        /// </summary>
        public static string DatabaseName { get; private set; } = "FyNote";

        /// <summary>
        /// 数据库用户
        /// </summary>
        public static string DatabaseUser { get; private set; } = "root";

        /// <summary>
        /// 数据库密码
        /// </summary>
        public static string DatabasePassword { get; private set; } = "root";

        /// <summary>
        /// 数据库链接
        /// </summary>
        public static string DatabaseURL { get; private set; } = "localhost";

        /// <summary>
        /// 数据库端口号
        /// </summary>
        public static string DatabasePort { get; private set; } = "3306";

        /// <summary>
        /// 签名方法
        /// </summary>
        public static string sign_method { get; private set; } = "md5";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public static string DatabaseModel { get; private set; } = "Local";

        /// <summary>
        /// 是否初始化
        /// </summary>
        public static int Init { get; private set; } = 1;

        /// <summary>
        /// 数据库类型
        /// </summary>
        public static DatabaseType DbType
        {
            get
            {
                // Parsing ignores case, so "local" and "LOCAL" both give Local. Text that names no
                // member, including an empty value, falls back to Local. Numeric text parses to
                // that number even when no member has it.
                if (!Enum.TryParse(DatabaseModel, true, out DatabaseType databaseModel))
                {
                    databaseModel = DatabaseType.Local;
                }

                return databaseModel;
            }
        }

        /// <summary>
        /// 载入配置
        /// </summary>
        public static void LoadDBConfig()
        {
            // Each property is reassigned here on every load, whether or not its key exists, so
            // the declared initial values are replaced.
            DatabaseModel = iniFile.Read("DataSql", "DatabaseModel", "Local");

            DatabaseURL = iniFile.Read("DataSql", "DatabaseURL", ".");

            DatabasePort = iniFile.Read("DataSql", "DatabasePort", "3306");

            DatabaseUser = iniFile.Read("DataSql", "DatabaseUser");

            // The stored value is passed through LicenseManage.Decode, so DatabasePassword holds
            // the decoded text rather than what the file contains.
            DatabasePassword = LicenseManage.Decode(iniFile.Read("DataSql", "DatabasePassword"));

            DatabaseName = iniFile.Read("DataSql", "DatabaseName", "FyNote");

            sign_method = iniFile.Read("DataSql", "sign_method", "md5");

            DatabasePath = iniFile.Read("DataSql", "DatabasePath");

            // This read passes an integer default, so Init comes back as an int rather than a
            // string.
            Init = iniFile.Read("DataSql", "Init", 1);
        }

        /// <summary>
        /// Static field initializers run before this body, so iniFile already exists when
        /// LoadDBConfig reads from it.
        /// </summary>
        static DatabaseHelper()
        {
            LoadDBConfig();
        }
    }
}

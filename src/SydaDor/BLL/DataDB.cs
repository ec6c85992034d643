/*
 * Points DbContext at the main data database instead of the configuration one.
 */
using FreeSql;
using SydaDor.Common;

namespace SydaDor.BLL
{
    /// <summary>
    /// DataDB
    /// 数据库专用
    /// </summary>
    public class DataDB<T> : DbContext<T> where T : BaseEntity, new()
    {

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        public override DbSet GetConnString()
        {
            // The settings come from DatabaseHelper and overwrite the shared dbSet in place.
            // IsConfig is false, so a SQLite path also gets DatabaseSuffix appended before ".db"
            // when the connection string is built.
            dbSet.DbType = DatabaseHelper.DbType;
            dbSet.DbPath = DatabaseHelper.DatabasePath;
            dbSet.DbUrl = DatabaseHelper.DatabaseURL;
            dbSet.DbName = DatabaseHelper.DatabaseName;
            dbSet.DbUser = DatabaseHelper.DatabaseUser;
            dbSet.DbPassword = DatabaseHelper.DatabasePassword;
            dbSet.DbPort = Extensions.ToInt(DatabaseHelper.DatabasePort);
            dbSet.IsConfig = false;
            return dbSet;
        }
    }
}

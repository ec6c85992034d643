namespace Weighing
{
    public static partial class DatabaseHelper
    {
        /// <summary>
        /// 创建数据库: the login window makes sure the configured database exists before it reads
        /// the users. It is created (DbContext.CreateDatabase) when DbContext.ExistDatabase does not
        /// find it; the connection is the one the business tables use (DataDB's).
        /// </summary>
        public static void CreateDatabase()
        {
            DbSet dbSet = BLL.UsersBLL.Instance.GetConnString();
            var context = new DbContext(dbSet);
            if (!context.ExistDatabase(DatabaseName))
            {
                context.CreateDatabase(DatabaseName, DatabasePath);
            }
        }
    }
}

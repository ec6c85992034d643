/*
 * Binds the generic data context to the platform database. The GetConnString override fills the
 * inherited dbSet from the DatabaseHelper settings.
 */
using SydaDor.Common;

namespace SydaDor.BLL
{
    public class PlatformBLL<T>:DbContext<T>
        where T:BaseEntity,new ()
    {
        public PlatformBLL()
        {
           
        }


        /// <summary>
        /// Overwrites the inherited dbSet in place on each call and returns that same object.
        /// </summary>
        public override DbSet GetConnString()
        {
            dbSet.DbType = DatabaseHelper.DbType;
            dbSet.DbPath = DatabaseHelper.DatabasePath;
            dbSet.DbUrl = DatabaseHelper.DatabaseURL;
            dbSet.DbName = DatabaseHelper.PlatformDB;
            dbSet.DbUser = DatabaseHelper.DatabaseUser;
            dbSet.DbPassword = DatabaseHelper.DatabasePassword;
            // The port setting is converted to an integer with ToInt before it is stored.
            dbSet.DbPort =  DatabaseHelper.DatabasePort.ToInt();
            dbSet.IsConfig = false;
            return dbSet;
        }
    }
}

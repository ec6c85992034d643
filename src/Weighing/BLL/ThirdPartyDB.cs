/*
 * Builds the database connection settings for entities of type T from the overload-limit values in
 * the shared system options, not from a configuration entry, by overriding the base service's
 * connection lookup.
 */
using Weighing.DB;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 数据库服务连接 类
    /// 手动连接 
    /// </summary>
    public class ThirdPartyDB<T> : DBService<T> where T : BaseEntity, new()
    {
        #region 属性
        /// <summary>
        /// 系统参数
        /// </summary>
        protected static SysOptions opt = SysOptions.Instance;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        public ThirdPartyDB() : base()
        {
        }
        #endregion

        #region 获取连接字符串，手动连接
        /// <summary>
        /// 获取连接字符串，手动连接
        /// </summary>
        /// <returns></returns>
        public override DbSet GetConnString()
        {
            // The stored database type text is converted to a DatabaseType value, while the other
            // settings are copied as they stand.
            dbSet.DbType = opt.OverloadLimitDbType.ToEnum<DatabaseType>(true);
            dbSet.DbUrl = opt.OverloadLimitDbIp;
            dbSet.DbName = opt.OverloadLimitDbName;
            dbSet.DbUser = opt.OverloadLimitDbUserId;
            dbSet.DbPassword = opt.OverloadLimitDbPwd;
            dbSet.DbPort = opt.OverloadLimitDbPort;
            // Set to false because these settings are supplied by hand from system options rather
            // than taken from configuration.
            dbSet.IsConfig = false;
            return dbSet;
        }
        #endregion
    }
}

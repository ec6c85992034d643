/*
 * Wraps one SqlSugarClient per instance and hands out SimpleClient<T> helpers over it. Objects
 * come only from GetDbContext, because the constructor is private. The constructor rejects a null
 * or empty connection string. It sets the client to close connections automatically, share the
 * connection within a thread, and read keys and identity columns from entity attributes.
 */
using System;
using SqlSugar;

namespace Weighing.Sugar
{
    /// <summary>
    /// 创建 SqlSugarClient
    /// </summary>
    public class DbContext
    {
        SqlSugarClient db;

        private DbContext(string sqlConn, DbType dbType)
        {
            if (string.IsNullOrEmpty(sqlConn)){
                // The text is passed as the parameter name of ArgumentNullException.
                throw new ArgumentNullException("连接字符串为空");
            }
            // With IsAutoCloseConnection each operation opens and closes its own connection, so
            // callers need not dispose the client.
            db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = sqlConn,
                DbType = dbType,
                IsAutoCloseConnection = true, //开启自动释放模式和EF原理一样我就不多解释了
                IsShardSameThread = true, //共享线程     
                InitKeyType = InitKeyType.Attribute//特性初始化主键和自增列信息（为了兼容老版本）
            });
        }

        /// <summary>
        /// SqlSugarClient
        /// </summary>
        public SqlSugarClient Db { get => db; }

        private void SetDb(SqlSugarClient dbContext)
        {
            db = dbContext;
        }

        /// <summary>
        /// 根据type获取对应的Entity操作DB对象
        /// </summary>
        public SimpleClient<T> GetEntityDB<T>() where T : class, new()
        {
            ISqlSugarClient cli = db;
            // A new SimpleClient is made on each call; all of them share this context's client.
            return new SimpleClient<T>(cli);
        }

        /// <summary>
        /// 根据type获取对应的Entity操作DB对象
        /// </summary>
        public SimpleClient<T> GetEntityDB<T>(SqlSugarClient db) where T : class, new()
        {
            // This overload uses the client passed in, which hides the field of the same name, so
            // this context's own client is not used.
            ISqlSugarClient cli = db;
            return new SimpleClient<T>(cli);
        }

        /// <summary>
        /// 创建DbContext
        /// </summary>
        /// <param name="sqlConn">连接字符串</param>
        /// <param name="dbType">数据库的类型(https://www.donet5.com/Home/Doc?typeId=1181)</param>
        public static DbContext GetDbContext(string sqlConn,DbType dbType)
        {
            // Each call makes a separate context with its own SqlSugarClient.
            return new DbContext(sqlConn, dbType);
        }
    }
}

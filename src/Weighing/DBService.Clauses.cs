namespace Weighing
{
    /// <summary>
    /// SQL 片段：按数据库类型取的 TOP/LIMIT、排序与表提示（weight_informationBLL 的查询用）
    /// </summary>
    public partial class DBService<T>
    {
        public string TOP1 => TOP(1);

        public string TOP5 => TOP(5);

        public string LIMIT1 => LIMIT(1);

        public string LIMIT5 => LIMIT(5);

        public string LIMIT100 => LIMIT(100);

        /// <summary>
        /// 默认排序（按自增 id）
        /// </summary>
        public string SortClause => "order by id";

        /// <summary>
        /// 空值排在最后：Oracle 需要写明，其余数据库升序时默认如此或不支持该写法
        /// </summary>
        public string NULLS_LAST => dbSet.DbType == DatabaseType.Oracle ? "nulls last" : string.Empty;

        /// <summary>
        /// 表提示：SQL Server 读不加锁
        /// </summary>
        public string MiddleIndex => dbSet.DbType == DatabaseType.SqlServer ? "with(nolock)" : string.Empty;

        /// <summary>
        /// 放在 select 之前的前缀；代码里看不出它要加什么，故为空
        /// </summary>
        public string IsExistTopClause => string.Empty;
    }
}

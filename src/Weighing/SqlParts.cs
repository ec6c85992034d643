namespace Weighing
{
    /// <summary>
    /// 解析后的sql部分
    /// </summary>
    public struct SQLParts
    {
        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql;

        /// <summary>
        /// 统计条数标记
        /// </summary>
        public string SqlCount;

        /// <summary>
        /// 选择列标记
        /// </summary>
        public string SqlSelect;

        /// <summary>
        /// 排序标记
        /// </summary>
        public string SqlOrderBy;
    }
}

namespace Weighing
{
    /// <summary>
    /// 数据表后缀类型
    /// </summary>
    public class SuffixModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbSuffix">数据库后缀</param>
        /// <param name="tableSuffix">数据表后缀</param>
        public SuffixModel(string dbSuffix, string tableSuffix)
        {
            // Both suffixes are stored exactly as given; null is not replaced by an empty string.
            SetDatabaseSuffix(dbSuffix);
            SetTableSuffix(tableSuffix);
        }

        /// <summary>
        /// 没有数据库后缀
        /// </summary>
        private static readonly SuffixModel _none = new SuffixModel(string.Empty, string.Empty);

        /// <summary>
        /// 数据库后缀
        /// </summary>
        private string _dbSuffix;

        /// <summary>
        /// 数据库后缀
        /// </summary>
        public string DatabaseSuffix => _dbSuffix;
        private void SetDatabaseSuffix(string val)
        {
            _dbSuffix = val;
        }

        /// <summary>
        /// 数据表后缀
        /// </summary>
        private string _tableSuffix;

        /// <summary>
        /// 数据表后缀
        /// </summary>
        public string TableSuffix => _tableSuffix;
        private void SetTableSuffix(string val)
        {
            _tableSuffix = val;
        }


        /// <summary>
        /// 没有数据库后缀
        /// </summary>
        public static SuffixModel None => _none;
    }

}

namespace Weighing
{
    /// <summary>
    /// 数据表
    /// </summary>
    public class TableModel
    {
        /// <summary>
        /// 数据表名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 数据表类型 (预定义, …; a column other versions' table list carries)
        /// </summary>
        public string TableType { get; set; }
    }
}

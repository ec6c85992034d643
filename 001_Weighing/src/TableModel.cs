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
    }
}

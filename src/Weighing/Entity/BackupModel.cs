namespace Weighing.Entity
{
    /// <summary>
    /// 业务备份参数实体类
    /// </summary>
    public class BackupModel
    {
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 主键名称
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// 作为判定依据的日期字段
        /// </summary>
        public string DateField { get; set; }
    }
}

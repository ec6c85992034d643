using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 网点权限配置实体类
    /// </summary>
    [Table("access_control")]
    [PrimaryKey("id")]
    public class AccessControlEntity : BaseEntity
    {
        /// <summary>
        /// id
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true)]
        public int id { get; set; }

        /// <summary>
        /// 是否启用：0-禁用；1-启用
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public bool enabled { get; set; }

        /// <summary>
        /// 允许过磅货物大类名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string goods { get; set; }

        /// <summary>
        /// 入门车次限制
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public int entry_amount { get; set; }

        /// <summary>
        /// 出门车次限制
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public int weigh_amount { get; set; }
    }
}

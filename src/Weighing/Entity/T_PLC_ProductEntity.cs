using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// PLC 货品（T_PLC_Product 表）
    /// </summary>
    [Table("T_PLC_Product")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class T_PLC_ProductEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 货品二维码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 货品编码
        /// </summary>
        public string GoodsId { get; set; }

        /// <summary>
        /// 品名
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 库存状态，0 停用
        /// </summary>
        public int StockStatus { get; set; }

        /// <summary>
        /// 修改人 (the user who last dispatched the slot)
        /// </summary>
        public string UpdateUser { get; set; }

        /// <summary>
        /// 修改时间 (yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public string UpdateDate { get; set; }
    }
}

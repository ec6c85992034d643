using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 协同入场任务（CJ_InTask 表）
    /// </summary>
    [Table("CJ_InTask")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class InTaskEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 订单行主键
        /// </summary>
        public string pk_order_b { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string ordercode { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string suppliername { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string matername { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string materialspec { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? createDate { get; set; }

        public DateTime dbilldate { get; set; }

        public string suppliercode { get; set; }

        public string pk_supplier { get; set; }

        public string pk_material { get; set; }

        public string matercode { get; set; }

        public string unitname { get; set; }

        public int nnum { get; set; }

        public decimal price { get; set; }

        public decimal taxprice { get; set; }

        public decimal ntaxrate { get; set; }

        public decimal norigmny { get; set; }

        public decimal norigtaxmny { get; set; }

        public string ts { get; set; }

        public decimal ntax { get; set; }

        /// <summary>
        /// 使用状态;0-数据有效，未使用。1-数据无效，已经失效或者已使用
        /// </summary>
        public int used { get; set; }
    }
}

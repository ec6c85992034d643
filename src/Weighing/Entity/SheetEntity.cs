using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 过磅数据表
    /// </summary>
    [TableAttribute("Sheet")]
    [ExplicitColumns]
    public class SheetEntity : BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// 流水号
        /// </summary>
        [ColumnAttribute("serial_number")]
        public string serial_number { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        [ColumnAttribute("car_number")]
        public string car_number { get; set; }
        /// <summary>
        /// 发货单位
        /// </summary>
        [ColumnAttribute("发货单位")]
        public string 发货单位 { get; set; }
        /// <summary>
        /// 收货单位
        /// </summary>
        [ColumnAttribute("收货单位")]
        public string 收货单位 { get; set; }
        /// <summary>
        /// 货名
        /// </summary>
        [ColumnAttribute("货名")]
        public string 货名 { get; set; }
        /// <summary>
        ///规格
        /// </summary>
        [ColumnAttribute("规格")]
        public string 规格 { get; set; }
        /// <summary>
        /// 毛重
        /// </summary>
        [ColumnAttribute("gross_weight")]
        public double? gross_weight { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        [ColumnAttribute("tare_weight")]
        public double? tare_weight { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        [ColumnAttribute("net_weight")]
        public double? net_weight { get; set; }
        /// <summary>
        /// 毛重时间
        /// </summary>
        [ColumnAttribute("gross_weight_time")]
        public string gross_weight_time { get; set; }
        /// <summary>
        /// 皮重时间
        /// </summary>
        [ColumnAttribute("tare_weight_time")]
        public string tare_weight_time { get; set; }
        /// <summary>
        /// 过磅类型
        /// </summary>
        [ColumnAttribute("过磅类型")]
        public double? 过磅类型 { get; set; }

        #endregion
        /// <summary>
        /// Create sets nothing, so any key for this table has to be filled in before the row is
        /// saved.
        /// </summary>
        public override void Create()
        {

        }

        /// <summary>
        /// Modify ignores keyValue, so callers cannot use it to set which ticket row is updated.
        /// </summary>
        public override void Modify(object keyValue)
        {

        }
    }
}

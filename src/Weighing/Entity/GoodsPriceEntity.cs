using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 货品价格（T_Base_GoodsPrice 表），每个货品一行
    /// </summary>
    [Table("T_Base_GoodsPrice")]
    [PrimaryKey("GoodsId", AutoIncrement = false)]
    public class GoodsPriceEntity : BaseEntity
    {
        /// <summary>
        /// 货品ID（PresetInfo.ID）
        /// </summary>
        public int GoodsId { get; set; }
    }
}

using System.Collections.Generic;

namespace Weighing.Entity
{
    /// <summary>
    /// 货品及其价格
    /// </summary>
    public class GoodsPriceModel
    {
        public int Id { get; set; }

        public string GoodsName { get; set; }

        public string GoodsCode { get; set; }

        public decimal Price { get; set; }

        public string Field1 { get; set; }

        /// <summary>
        /// 价格等级 1..8
        /// </summary>
        public Dictionary<int, decimal> PriceLevels { get; set; }
    }
}

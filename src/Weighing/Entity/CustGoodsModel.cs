using System;

namespace Weighing.Entity
{
    public class CustGoodsModel
    {

        /// <summary>
        /// Typed counterpart of CustGoodsInfoEntity: price is decimal and the effective date is a
        /// DateTime.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 客户编码
        /// </summary>
        public string CustCode { get; set; }

        /// <summary>
        ///客户名称
        /// </summary>
        public string CustName { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal CustPrice { get; set; }

        /// <summary>
        ///生效日期
        /// </summary>
        public DateTime EffectTime { get; set; }

      

        /// <summary>
        /// 客户状态（Y 有效）
        /// </summary>
        public string CustStatus { get; set; }

        /// <summary>
        /// 货品状态（Y 有效）
        /// </summary>
        public string GoodsStatus { get; set; }
    }
}

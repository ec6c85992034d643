using System;

namespace Weighing
{
    /// <summary>
    /// Incoming-delivery record with lower-case names that serialize as-is. Weights and money are
    /// double, while deliveryno is Decimal and weightdate is text. Judging by the comments,
    /// realweight is presumably gross minus tare, but nothing here computes or enforces that.
    /// </summary>
    public class InWeightModel
    {
        /// <summary>
        /// 收货单号
        /// </summary>
        public Decimal deliveryno { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string supplier { get; set; }
        /// <summary>
        /// 过磅日期
        /// </summary>
        public string weightdate { get; set; }
        /// <summary>
        /// 衡器编号
        /// </summary>
        public string pstationno { get; set; }
        /// <summary>
        /// 过磅单号
        /// </summary>
        public string pbillno { get; set; }
        /// <summary>
        /// 物料编码
        /// </summary>
        public string mcode { get; set; }
        /// <summary>
        /// 物料PK
        /// </summary>
        public string pk_material { get; set; }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string mname { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 毛重
        /// </summary>
        public double gweight { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        public double sweight { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        public double realweight { get; set; }
        /// <summary>
        /// 差异
        /// </summary>
        public double pdifferent { get; set; }
        /// <summary>
        /// 杂质
        /// </summary>
        public string mix { get; set; }
        /// <summary>
        /// 水量
        /// </summary>
        public string waterweight { get; set; }
        /// <summary>
        /// 含税单价
        /// </summary>
        public double hsdj { get; set; }
        /// <summary>
        /// 含税金额
        /// </summary>
        public double hsje { get; set; }
        /// <summary>
        /// 税率
        /// </summary>
        public double sl { get; set; }
        /// <summary>
        /// 无税单价
        /// </summary>
        public double wsdj { get; set; }
        /// <summary>
        /// 无税金额
        /// </summary>
        public double wsje { get; set; }
        /// <summary>
        /// 采购订单号
        /// </summary>
        public string cjno { get; set; }
        /// <summary>
        /// 施工队
        /// </summary>
        public string construteam { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string vmemo { get; set; }
    }
}

using System;

using Weighing.BLL;

namespace Customize.alnefen
{

    /// <summary>
    /// 送货计划
    /// </summary>
    public class Delivery
    {
        /// <summary>
        /// 运输公司编号
        /// </summary>
        public string supplierCode { get; set; }

        /// <summary>
        /// 运输公司名称
        /// </summary>
        public string supplierName { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNumber { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string licensePlate { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string warehouseName { get; set; }

        /// <summary>
        /// 仓库编号
        /// </summary>
        public string warehouseCode { get; set; }

        /// <summary>
        /// ERP订单号
        /// </summary>
        public string erpOrderNumber { get; set; }

        /// <summary>
        /// 订单日期
        /// </summary>
        public DateTime? orderDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 送货日期
        /// </summary>
        public DateTime? deliveryDate { get; set; } = DateTime.Now;

        /// <summary>
        /// ERP订单主键
        /// </summary>
        public string erpOrderNumber_pk { get; set; }

        /// <summary>
        /// 需求订单明细
        /// </summary>
        public DemandOrder[] demandOrderSubtable { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createBy { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string contactPerson { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string contactPhone { get; set; }

        /// <summary>
        /// 申请人
        /// </summary>
        public string applicant { get; set; }
    }
}

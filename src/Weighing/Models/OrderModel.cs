using System;
using System.Collections.Generic;

namespace Weighing.Models
{    
    /// <summary>
    /// An order or plan record, where every numeric field is nullable. Consumers must handle null
    /// rather than assume zero.
    /// </summary>
    public class OrderModel
    {
        /// <summary>
        /// 完成量
        /// </summary>
        public double? CompletedQuantity { get; set; }
        /// <summary>
        /// 收货方
        /// </summary>
        public string Consignee { get; set; }
        /// <summary>
        /// 发货方
        /// </summary>
        public string Consigner { get; set; }
        /// <summary>
        /// 合同表标识
        /// </summary>
        public long? ContractId { get; set; }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime? CreatedTime { get; set; }
        /// <summary>
        /// 赊欠量
        /// </summary>
        public long? CreditAmount { get; set; }
        /// <summary>
        /// 客户标识
        /// </summary>
        public int? CustomerId { get; set; }
        /// <summary>
        /// 所属组织
        /// </summary>
        public int? DeptId { get; set; }
        /// <summary>
        /// 下载时间
        /// </summary>
        public DateTime? DownloadTime { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime? ExpireTime { get; set; }
        /// <summary>
        /// Id is nullable, so a record that has not been stored yet may have no Id.
        /// </summary>
        public int? Id { get; set; }
        /// <summary>
        /// 是否选中  0 未选中  1 已选中
        /// </summary>
        public int? IsChecked { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        public int? IsUsed { get; set; }
        /// <summary>
        /// 合同号
        /// </summary>
        public string Memo11 { get; set; }
        /// <summary>
        /// 合同号(暂时存放计划)
        /// </summary>
        public string Memo22 { get; set; }
        /// <summary>
        /// 合同号(暂存放计划无)
        /// , Memo4 , Memo5 , Memo10, memo12 memo13  memo14(暂存放计划无
        /// </summary>
        public string Memo3 { get; set; }
        /// <summary>
        /// These memo fields carry no documented meaning here. Keep their names as they are,
        /// because the names are what gets matched when the record is mapped.
        /// </summary>
        public string Memo4 { get; set; }
        public string Memo5 { get; set; }
        public string Memo10 { get; set; }
        public string Memo12 { get; set; }
        public string Memo13 { get; set; }
        public string Memo14 { get; set; }
        /// <summary>
        /// 订单量
        /// </summary>
        public double? OrderQuantity { get; set; }
        /// <summary>
        /// 票单类型/称重模式
        /// </summary>
        public int? PoundType { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specification { get; set; }
        /// <summary>
        /// 站点标识
        /// </summary>
        public string StationId { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// 剩余计划量
        /// </summary>
        public double? SurplusQuantity { get; set; }
        /// <summary>
        /// 卸货类型
        /// </summary>
        public int? UnloadType { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 货名
        /// </summary>
        public string Variety { get; set; }
    }
    /// <summary>
    /// The wrapper returned when orders are fetched. Result may be null or empty even when Success
    /// is true, so check both before reading orders.
    /// </summary>
    public class OrderResultV2Model
    {
        /// <summary>
        /// Code
        /// </summary>
        public long Code { get; set; }
        /// <summary>
        /// Message is free text that comes with Code. Test Success rather than parsing this text.
        /// </summary>
        public string Message { get; set; }
        public List<OrderModel> Result { get; set; }
        public bool Success { get; set; }
        /// <summary>
        /// Timestamp is a raw long whose unit isn't fixed here, so convert it explicitly before
        /// comparing it with any DateTime fields.
        /// </summary>
        public long Timestamp { get; set; }
    }

}

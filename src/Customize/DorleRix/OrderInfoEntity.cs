namespace Customize.DorleRix
{
    /// <summary>
    /// Read from the view_order_info view in the third-party database.
    /// </summary>
    [Weighing.Comm.Table("view_order_info")]
    public class OrderInfoEntity : Weighing.Entity.BaseEntity
    {
        /// <summary>
        /// 订单_无OID 编号
        /// </summary>
        public string order_id { get; set; }
        /// <summary>
        /// 订单_OID Order唯一编码
        /// </summary>
        public string order_oid { get; set; }
        /// <summary>
        /// ERP计划单号
        /// </summary>
        public string plan_number { get; set; }
        /// <summary>
        /// ERP物资名称
        /// </summary>
        public string variety { get; set; }
        /// <summary>
        /// ERP物资oid
        /// </summary>
        public string variety_oid { get; set; }
        /// <summary>
        /// ERP供应商名称
        /// </summary>
        public string consignee { get; set; }
        /// <summary>
        /// ERP供应商oid
        /// </summary>
        public string consigner { get; set; }            
    }
}

using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 运单信息表
    /// </summary>
    [TableAttribute("WayBillInfo")]
    [PrimaryKeyAttribute("ID")]
    [ExplicitColumnsAttribute]
    public class WayBillInfoEntity : BaseEntity
    {
        /// <summary>
        /// Every column property starts at its default: null for strings and nullable decimals, and
        /// 0 for ID until a key is assigned.
        /// </summary>
        public WayBillInfoEntity() { }

        #region Proprety Members

        /// <summary>
        /// ID
        /// </summary>
        [ColumnAttribute("ID")]
        public int ID { get; set; }
        /// <summary>
        /// 工单编号
        /// </summary>
        [ColumnAttribute("orderNo")]
        public string orderNo { get; set; }
        /// <summary>
        /// 运单编号
        /// </summary>
        [ColumnAttribute("waybillNo")]
        public string waybillNo { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        [ColumnAttribute("customerName")]
        public string customerName { get; set; }
        /// <summary>
        /// 取砂地点
        /// </summary>
        [ColumnAttribute("sandSite")]
        public string sandSite { get; set; }
        /// <summary>
        /// 取砂地点编码
        /// </summary>
        [ColumnAttribute("sandSiteCode")]
        public string sandSiteCode { get; set; }
        /// <summary>
        /// 砂石类别
        /// </summary>
        [ColumnAttribute("sandType")]
        public string sandType { get; set; }
        /// <summary>
        /// 用砂日期
        /// </summary>
        [ColumnAttribute("useSandDate")]
        public string useSandDate { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        [ColumnAttribute("model")]
        public string model { get; set; }
        /// <summary>
        /// 砂石单价
        /// </summary>
        [ColumnAttribute("sandPrice")]
        public decimal? sandPrice { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [ColumnAttribute("address")]
        public string address { get; set; }
        /// <summary>
        /// 运输里程
        /// </summary>
        [ColumnAttribute("transportationMileage")]
        public decimal? transportationMileage { get; set; }
        /// <summary>
        /// 体积
        /// </summary>
        [ColumnAttribute("volume")]
        public decimal? volume { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        [ColumnAttribute("weight")]
        public decimal? weight { get; set; }
        /// <summary>
        /// 砂石金额
        /// </summary>
        [ColumnAttribute("sandCost")]
        public decimal? sandCost { get; set; }
        /// <summary>
        /// 运费合计
        /// </summary>
        [ColumnAttribute("totalFreight")]
        public decimal? totalFreight { get; set; }
        /// <summary>
        /// 结算费用
        /// </summary>
        [ColumnAttribute("settlementCost")]
        public decimal? settlementCost { get; set; }
        /// <summary>
        /// 车牌号码
        /// </summary>
        [ColumnAttribute("vehicleNum")]
        public string vehicleNum { get; set; }
        /// <summary>
        /// 电子单号
        /// </summary>
        [ColumnAttribute("electronicNumber")]
        public string electronicNumber { get; set; }
        /// <summary>
        /// 司机姓名
        /// </summary>
        [ColumnAttribute("driverName")]
        public string driverName { get; set; }
        /// <summary>
        /// 司机电话
        /// </summary>
        [ColumnAttribute("driverPhone")]
        public string driverPhone { get; set; }
        /// <summary>
        /// 司机所属单位
        /// </summary>
        [ColumnAttribute("driverCompany")]
        public string driverCompany { get; set; }
        /// <summary>
        /// 录入时间
        /// </summary>
        [ColumnAttribute("time1")]
        public string time1 { get; set; }
        /// <summary>
        /// 装卸状态
        /// </summary>
        [ColumnAttribute("status")]
        public string status { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        [ColumnAttribute("use_state")]
        public string use_state { get; set; }





        #endregion

        #region Public Members

        /// <summary>
        /// 预装
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// 预修改
        /// </summary>
        public override void Modify(object keyValue)
        {
            // The dynamic cast defers the conversion to run time. A boxed int key assigns
            // directly. A null key, or one with no conversion to int, throws when this line runs,
            // not at compile time.
            ID = (dynamic)keyValue;
        }

        #endregion
    }
}

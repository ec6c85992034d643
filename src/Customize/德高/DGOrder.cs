/*
 * Holds one weighing-room work order as received, as a plain set of get/set properties over
 * private fields with no checks or logic of its own.
 */
using System.Windows.Forms;
using System.Security.Principal;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;


namespace Customize.德高
{
    #region 接收指令使用
    /// <summary>
    ///  获取的磅房工单  
    /// </summary>
    public class DGOrder
    {
        #region Model
        //Id
        private string _id;
        /// <summary>
        /// Setters store values exactly as given; nothing is trimmed or validated, so null or empty
        /// values pass through unchanged.
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        ///  contractOrder：采购合同订单 saleOrder：销售合同订单 resOrder：资源单 yardsGoodsOrder：堆场组织 yardsOrder：两方每方堆场贸易 tranOrder：转堆组织 storageOrder：甩存加转堆
        /// </summary>
        private string _dataType;
        /// <summary>
        /// This is free text: nothing here limits it to the order kinds listed in its summary, so
        /// comparing against those codes is up to the caller.
        /// </summary>
        public string DataType
        {
            set { _dataType = value; }
            get { return _dataType; }
        }
        /// <summary>
        /// 资源单号
        /// </summary>
        private string _resNumber;
        public string ResNumber
        {
            set { _resNumber = value; }
            get { return _resNumber; }
        }
        /// <summary>
        /// 仓库编码
        /// </summary>
        private string _warehouseCode;
        public string WarehouseCode
        {
            set { _warehouseCode = value; }
            get { return _warehouseCode; }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        private string _warehouseName;
        public string WarehouseName
        {
            set { _warehouseName = value; }
            get { return _warehouseName; }
        }
        /// <summary>
        /// 车号
        /// </summary>
        private string _truckNumber;
        public string TruckNumber
        {
            set { _truckNumber = value; }
            get { return _truckNumber; }
        }
        /// <summary>
        /// 装载限重
        /// </summary>
        private decimal _truckLoadLimitWeight;
        /// <summary>
        /// A decimal defaults to 0, so an unset load limit reads the same as a limit of zero.
        /// </summary>
        public decimal TruckLoadLimitWeight
        {
            set { _truckLoadLimitWeight = value; }
            get { return _truckLoadLimitWeight; }
        }
        /// <summary>
        /// 业务类型 1采购入库 2采购退货出库 3销售出库 4销售退货入库 9转商品入库 10转商品出库
        /// </summary>
        private string _bizType = null;
        /// <summary>
        /// Stored as a string even though its codes are numbers, so callers compare text such as
        /// "3" rather than integers; it is null until set.
        /// </summary>
        public string BizType
        {
            set { _bizType = value; }
            get { return _bizType; }
        }
        /// <summary>
        /// 司机姓名
        /// </summary>
        private string _driverName;
        public string DriverName
        {
            set { _driverName = value; }
            get { return _driverName; }
        }
        /// <summary>
        /// 司机手机号
        /// </summary>
        private string _driverMobile;
        /// <summary>
        /// Kept as a string so that leading zeros and symbols survive.
        /// </summary>
        public string DriverMobile
        {
            set { _driverMobile = value; }
            get { return _driverMobile; }
        }
        /// <summary>
        /// 联系单位
        /// </summary>
        private string _companyName;
        public string CompanyName
        {
            set { _companyName = value; }
            get { return _companyName; }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        private string _itemName;
        public string ItemName
        {
            set { _itemName = value; }
            get { return _itemName; }
        }
        /// <summary>
        /// 毛重
        /// </summary>
        private decimal _grossWeight;
        /// <summary>
        /// As with the load limit, 0 is both the default and a real value; this class fixes no
        /// unit.
        /// </summary>
        public decimal GrossWeight
        {
            set { _grossWeight = value; }
            get { return _grossWeight; }
        }

        #endregion Model



    }
    #endregion
}

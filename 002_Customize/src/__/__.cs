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
        /// Holds the order identifier as text. No format is checked.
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
        /// This is free text, so values outside the listed kinds are stored unchanged.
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
        /// <summary>
        /// The resource number links an order to the DGWeight entries that carry the same
        /// ResNumber.
        /// </summary>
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
        /// <summary>
        /// The truck number is kept as given, with no normalisation of case or spacing.
        /// </summary>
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
        /// The load limit defaults to 0 when no value is supplied, so 0 cannot be told apart from a
        /// missing limit.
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
        /// The business type codes are kept as strings, not numbers, and stay null until they are
        /// set.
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
        /// The phone number is plain text with no format check.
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
        /// The gross weight defaults to 0 when it is not supplied.
        /// </summary>
        public decimal GrossWeight
        {
            set { _grossWeight = value; }
            get { return _grossWeight; }
        }

        #endregion Model



    }
    #endregion
    #region 取重量使用
    /// <summary>
    ///  承接上述  上传的 重量信息
    /// </summary>
    public class DGWeight
    {
   
        #region Model
        private string _facilityId;
        public string FacilityId
        {
            set { _facilityId = value; }
            get { return _facilityId; }
        }

        /// <summary>
        /// 磅房编号
        /// </summary>
        private string _facilityNumber;
        /// <summary>
        /// The facility number is stored separately from FacilityId, and neither is derived from
        /// the other.
        /// </summary>
        public string FacilityNumber
        {
            set { _facilityNumber = value; }
            get { return _facilityNumber; }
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
        /// 业务类型
        /// </summary>
        private string _bizType;
        public string BizType
        {
            set { _bizType = value; }
            get { return _bizType; }
        }

        /// <summary>
        /// 称重类型
        /// </summary>
        private string _datType;
        /// <summary>
        /// The weighing type is a separate field from BizType, and both are free strings.
        /// </summary>
        public string DatType
        {
            set { _datType = value; }
            get { return _datType; }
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
        /// 过磅器编号
        /// </summary>
        private string _loadometerNumber;
        /// <summary>
        /// This property name starts with a lower-case letter, unlike its neighbours. Any
        /// name-based mapping sees it exactly as written.
        /// </summary>
        public string loadometerNumber
        {
            set { _loadometerNumber = value; }
            get { return _loadometerNumber; }
        }

        /// <summary>
        /// 称重单号
        /// </summary>

        private string _weighedNumber;
        public string WeighedNumber
        {
            set { _weighedNumber = value; }
            get { return _weighedNumber; }
        }

        /// <summary>
        /// 毛重
        /// </summary>
        private decimal _grossWeight;
        public decimal GrossWeight
        {
            set { _grossWeight = value; }
            get { return _grossWeight; }
        }

        /// <summary>
        /// 皮重
        /// </summary>
        private decimal _tareWeight;
        public decimal TareWeight
        {
            set { _tareWeight = value; }
            get { return _tareWeight; }
        }

        /// <summary>
        /// 净重
        /// </summary>
        private decimal _netWeight;
        /// <summary>
        /// The net weight is stored on its own and is never computed from gross minus tare here.
        /// Example: gross 30 and tare 12 may still arrive with any net value.
        /// </summary>
        public decimal NetWeight
        {
            set { _netWeight = value; }
            get { return _netWeight; }
        }

        /// <summary>
        /// 称重状态
        /// </summary>
        private string _weighedType;
        /// <summary>
        /// The weighing status is free text with no fixed set of values here.
        /// </summary>
        public string WeighedType
        {
            set { _weighedType = value; }
            get { return _weighedType; }
        }
        private string _weighedGrossWeightTime;
        /// <summary>
        /// 称毛重时间
        /// </summary>
        public string WeighedGrossWeightTime
        {
            // Weighing times are kept as strings and never parsed, so a bad format passes through
            // unchecked.
            set { _weighedGrossWeightTime = value; }
            get { return _weighedGrossWeightTime; }
        }
        private string _weighedTareWeightTime;
        /// <summary>
        /// 称皮重时间
        /// </summary>
        public string WeighedTareWeightTime
        {
            set { _weighedTareWeightTime = value; }
            get { return _weighedTareWeightTime; }
        }
        #endregion Model
    }

    #endregion
}

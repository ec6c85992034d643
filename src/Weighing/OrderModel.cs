/*
 * Holds one order row for the weighing program. Each property stores and returns its backing field
 * with no checks or conversions, and most properties are tied to an order_info column by their
 * Column attribute. Quantities are decimals, one date is text, and many settings are kept as raw
 * strings in the memo columns, so callers must parse and interpret those values themselves.
 */
using System;
using Weighing.Comm;

namespace Weighing {
    /// <summary>
    /// The primary key is declared with AutoIncrement = false, so the key is not marked as
    /// database-generated, and the value set on KeyId before saving is the one that identifies the
    /// row. The attribute names the property KeyId, while its column is spelled keyId.
    /// </summary>
    [Table("order_info")]
    [PrimaryKey("KeyId", AutoIncrement = false)]
    public class OrderModel {
        #region

        private string keyId;
        /// <summary>
        /// keyId
        /// </summary>
        [Column("keyId")]
        public string KeyId {
            get { return keyId; }
            set { keyId = value; }
        }
        /// <summary>
        /// id is a separate column from keyId, and the primary key attribute points at KeyId rather
        /// than at id.
        /// </summary>
        private string _id;
        /// <summary>
        /// 订单编号
        /// </summary>
        [Column("id")]
        public string id {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// completedQuantity, orderQuantity and surplusQuantity are set independently. Nothing here
        /// keeps surplus equal to order minus completed, so code that changes one of them must
        /// update the others itself.
        /// </summary>
        private decimal _completedQuantity;
        /// <summary>
        /// 已配吨数
        /// </summary>
        [Column("completed_quantity")]
        public decimal completedQuantity {
            get { return _completedQuantity; }
            set { _completedQuantity = value; }
        }
        private string _consignee;
        /// <summary>
        /// 收货客户ID
        /// </summary>
        [Column("consignee")]
        public string consignee {
            get { return _consignee; }
            set { _consignee = value; }
        }
        private string _consigner;
        /// <summary>
        /// 发货客户编码
        /// </summary>
        [Column("consigner")]
        public string consigner {
            get { return _consigner; }
            set { _consigner = value; }
        }
        /// <summary>
        /// createdTime is stored as text while expireTime is a nullable DateTime. Comparing the two
        /// needs createdTime parsed first, and expireTime may hold no value.
        /// </summary>
        private string _createdTime;
        /// <summary>
        /// 订单日期
        /// </summary>
        [Column("created_time")]
        public string createdTime {
            get { return _createdTime; }
            set { _createdTime = value; }
        }
        private DateTime? _expireTime;
        /// <summary>
        /// 销售截至日期
        /// </summary>
        [Column("expire_time")]
        public DateTime? expireTime {
            get { return _expireTime; }
            set { _expireTime = value; }
        }
        private decimal _creditAmount;
        /// <summary>
        /// 限款金额
        /// </summary>
        [Column("credit_amount")]
        public decimal creditAmount {
            get { return _creditAmount; }
            set { _creditAmount = value; }
        }
        /// <summary>
        /// Every memo property is a plain string with no validation here; any encoding described in
        /// its comment is produced and read by callers.
        /// </summary>
        private string _memo1;
        ///控制代码
        /// </summary>
        [Column("memo1")]
        public string memo1 {
            get { return _memo1; }
            set { _memo1 = value; }
        }
        private string _memo3;
        /// 关联企业
        /// </summary>
        [Column("memo3")]
        public string memo3 {
            get { return _memo3; }
            set { _memo3 = value; }
        }
        private string _memo4;
        ///开单人
        /// </summary>
        [Column("memo4")]
        public string memo4 {
            get { return _memo4; }
            set { _memo4 = value; }
        }
        private string _memo5;
        ///销售部门
        /// </summary>
        [Column("memo5")]
        public string memo5 {
            get { return _memo5; }
            set { _memo5 = value; }
        }
        private string _memo10;
        [Column("memo10")]
        public string memo10 {
            get { return _memo10; }
            set { _memo10 = value; }
        }
        private string _memo11;
        ///理计皮重模式 【"0": "标准皮重", "1": "平均装载量", "3": "车辆皮重","4": "车辆皮重(带统计)",  "5": "智能节假日统计"】
        /// </summary>
        [Column("memo11")]
        public string memo11 {
            get { return _memo11; }
            set { _memo11 = value; }
        }
        /// <summary>
        /// Splitting the example on '|' gives "自动去整" and "5，3". The comma in the second part is the
        /// full-width '，', so a split on the ASCII ',' leaves that part whole.
        /// </summary>
        private string _memo12;
        ///记录多个值，通过‘|’分隔， 处理方式|误差，值  如 “自动去整|5，3”
        /// </summary>
        [Column("memo12")]
        public string memo12 {
            get { return _memo12; }
            set { _memo12 = value; }
        }
        private string _memo13;
        /// 用于存放限制进出场信息， sql |（修改内容），（修改内容3），sql |（修改内容1）
        /// </summary>
        [Column("memo13")]
        public string memo13 {
            get { return _memo13; }
            set { _memo13 = value; }
        }
        /// <summary>
        /// Though they hold counts, memo14 and memo15 are strings. An unset column arrives as null
        /// or empty, so it must be checked before it is parsed as a number.
        /// </summary>
        private string _memo14;
        /// 限制进出场数
        /// </summary>
        [Column("memo14")]
        public string memo14 {
            get { return _memo14; }
            set { _memo14 = value; }
        }
        private string _memo15;
        /// 限制进出场次数
        /// </summary>
        [Column("memo15")]
        public string memo15 {
            get { return _memo15; }
            set { _memo15 = value; }
        }
        private decimal _orderQuantity;
        /// <summary>
        /// 订单吨数
        /// </summary>
        [Column("order_quantity")]
        public decimal orderQuantity {
            get { return _orderQuantity; }
            set { _orderQuantity = value; }
        }
        private string _poundType;
        ///称重类型（过磅类型）
        /// </summary>
        [Column("pound_type")]
        public string poundType {
            get { return _poundType; }
            set { _poundType = value; }
        }
        private string _serialNumber;
        ///流水号
        /// </summary>
        [Column("serial_number")]
        public string serialNumber {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        private string _specification;
        ///规格等级
        /// </summary>
        [Column("specification")]
        public string specification {
            get { return _specification; }
            set { _specification = value; }
        }
        private string _stationId;
        ///录入网点
        /// </summary>
        [Column("stationid")]
        public string stationId {
            get { return _stationId; }
            set { _stationId = value; }
        }
        /// <summary>
        /// status, is_used and isDeleted are ints that read 0 until set, and the model attaches no
        /// meaning to any particular value.
        /// </summary>
        private int _status;
        [Column("status")]
        public int status {
            get { return _status; }
            set { _status = value; }
        }
        private decimal _surplusQuantity;
        /// <summary>
        /// 未配吨数
        /// </summary>
        [Column("surplus_quantity")]
        public decimal surplusQuantity {
            get { return _surplusQuantity; }
            set { _surplusQuantity = value; }
        }
        private string _variety;
        ///品名
        /// </summary>
        [Column("variety")]
        public string variety {
            get { return _variety; }
            set { _variety = value; }
        }
        private Int32 _is_used;
        /// 是否使用过，用于防止订单加载过预置皮，而下次再加载
        /// </summary>
        [Column("is_used")]
        public Int32 is_used {
            get { return _is_used; }
            set { _is_used = value; }
        }
        /// <summary>
        /// price, unitPrice and totalAmount hold text, not decimals. Nothing derives totalAmount
        /// from the other two, so arithmetic needs parsing and callers must set each value.
        /// </summary>
        private string _price;

        public string price {
            get {
                return _price;
            }

            set {
                _price = value;
            }
        }

        private string _unitPrice;

        public string unitPrice {
            get {
                return _unitPrice;
            }

            set {
                _unitPrice = value;
            }
        }

        private string  _totalAmount;

        public string totalAmount {
            get {
                return _totalAmount;
            }

            set {
                _totalAmount = value;
            }
        }

        /// <summary>
        /// Like the three price properties, isDeleted has no Column attribute, unlike every
        /// property above it.
        /// </summary>
        private int _isDeleted;

        public int isDeleted {
            get {
                return _isDeleted;
            }

            set {
                _isDeleted = value;
            }
        }
        #endregion Model

    }
}

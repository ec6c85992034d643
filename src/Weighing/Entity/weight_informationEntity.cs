/*
 * Holds one weighing record as a flat set of properties, each a private field or auto-property
 * with no validation, so any value, null or negative included, is kept as given. Table and
 * PrimaryKey attributes name weight_information with key id and AutoIncrement false, and most
 * properties name their column. card_id, zc_upload_time and the loading, payment, serial, preload,
 * bill-number and vehicle-size auto-properties carry no Column attribute. Create fills id with a
 * fresh GUID string and Modify copies a given key into id; nothing else here computes or checks a
 * value.
 */
using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 称重记录表
    /// </summary>
    [Table("weight_information")]
    [PrimaryKey("id", AutoIncrement = false)]
    public partial class weight_informationEntity : MemoModel
    {
        /// <summary>
        /// Backing fields for the column-mapped properties. Each starts at its type's default (null
        /// for strings and nullable values, 0 for _account_timestamp) except _lot_no. Each property
        /// reads and writes its own field directly, so setting one never touches another.
        /// </summary>
        private string _id;
        private string _serial_number;
        private string _stationid;
        private string _stationname;
        private string _car_number;
        private string _laneNumber;
        private string _card_id;
        private string _vin_number;
        private string _pound_type;
        private string _consigner;
        private string _consignee;
        private string _variety;
        private string _specification;
        /// <summary>
        /// Weight fields are nullable decimals, so null stays distinct from an explicit 0. No rule
        /// here keeps gross, tare and net in step: setting gross 30.00 and tare 12.00 leaves
        /// net_weight null until a caller writes 18.00.
        /// </summary>
        private decimal? _gross_weight;
        private decimal? _tare_weight;
        /// <summary>
        /// Net, deduction and actual weights are separate fields; actual_weight is never computed
        /// here as net_weight minus deduction_weight.
        /// </summary>
        private decimal? _net_weight;
        private decimal? _deduction_weight;
        private decimal? _actual_weight;
        /// <summary>
        /// First and second wheel weights are separate nullable decimals; neither feeds
        /// gross_weight or net_weight in this class.
        /// </summary>
        private decimal? _first_weight_value;
        private decimal? _second_weight_value;
        /// <summary>
        /// Price and money are stored separately, so money is not recomputed when price or a weight
        /// changes.
        /// </summary>
        private decimal? _price;
        private decimal? _money;
        private decimal? _coefficient;
        private decimal? _capacity;
        private decimal? _weighing_charges;
        private string _gross_weighman;
        private string _tare_weighman;
        /// <summary>
        /// Gross and tare each carry their own operator, ticket number and time, and these are set
        /// independently, so the two halves of a record can be filled at different moments.
        /// </summary>
        private string _gross_pound_number;
        private string _tare_pound_number;
        /// <summary>
        /// Times are plain strings, so no format or ordering is enforced; a second weighing time
        /// earlier than the first, or free text, is stored as is. Only zc_upload_time uses
        /// DateTime?.
        /// </summary>
        private string _gross_weight_time;
        private string _tare_weight_time;
        /// <summary>
        /// The first and second weighing times sit alongside the gross and tare times with no rule
        /// tying the two pairs together.
        /// </summary>
        private string _first_weighing_time;
        private string _second_weighing_time;
        private string _weighing_time;
        private string _update_user;
        private string _update_time;
        private string _remarks;
        /// <summary>
        /// The setter does not increment; a caller writes the new print count, and null stays
        /// distinct from 0.
        /// </summary>
        private int? _times_of_prints;
        /// <summary>
        /// Three separate upload flags with no link between them. Setting one leaves the others
        /// unchanged, and each can be true, false or null.
        /// </summary>
        private bool? _is_upload;
        private bool? _is_upload2;
        private bool? _is_upload3;
        private bool? _is_upload_cloud;
        /// <summary>
        /// Data status, weighing type and, further down, weighing mode are free strings; no allowed
        /// set of values is checked.
        /// </summary>
        private string _data_status;
        private string _weighing_type;
        /// <summary>
        /// _uploadKdState, 2 and 3 form a numbered trio parallel to the is_upload flags. Nothing
        /// here restricts them to the documented codes, so an unlisted value such as 1 or 8 is
        /// stored unchanged.
        /// </summary>
        private int? _uploadKdState;
        private int? _uploadKdState2;
        private int? _uploadKdState3;
        private string _upload_time;
        private int? _uploadMeterState;
        private string _unit1;
        private string _order_serial;
        private string _car_serial;
        private int? _loadingStatus;
        private string _pay_scan;
        private string _consignerId;
        private string _entranceGuardNo;
        /// <summary>
        /// Kept as a string, unlike the long _account_timestamp, so no numeric form or ordering is
        /// enforced.
        /// </summary>
        private string _weight_timestamp;
        /// <summary>
        /// A second numbered trio of nullable status codes; their documentation lists no values,
        /// and no range is checked.
        /// </summary>
        private int? _uploadZcState;
        private int? _uploadZcState2;
        private int? _uploadZcState3;
        /// <summary>
        /// A nullable int rather than a bool, so any integer can be stored, not only 0 and 1.
        /// </summary>
        private int? _reupload;
        private string _weighing_mode;
        private string _phone;
        /// <summary>
        /// Order quantities are kept as given, and surplus is not derived from order minus
        /// completed. With order 100 and completed 40, surplus_quantity keeps whatever was last
        /// written, not 60.
        /// </summary>
        private decimal? _order_quantity;
        private decimal? _completed_quantity;
        private decimal? _surplus_quantity;
        private int? _car_count;
        /// <summary>
        /// The same holds for car counts: car_count 10 with completed_carCount 4 does not set
        /// surplus_carCount to 6.
        /// </summary>
        private int? _surplus_carCount;
        private int? _completed_carCount;
        private string _icid;
        private string _driver;
        /// <summary>
        /// Unlike most fields, _account_timestamp is a non-nullable long, so an unset record reads
        /// 0 and cannot be told apart from a stored 0. The same holds for upload_count, pay_term,
        /// is_paid and the four vehicle dimensions.
        /// </summary>
        private long _account_timestamp;
        private string _PictureTicks;
        /// <summary>
        /// The only backing field with an initializer. A new record reads lot_no as an empty string
        /// rather than null, though a caller can still set null.
        /// </summary>
        private string _lot_no = string.Empty;

        /// <summary>
        /// Does nothing beyond the field initializers, so a new instance has no id until Create or
        /// Modify runs or id is set directly.
        /// </summary>
        public weight_informationEntity() { }

        ///<summary>
        ///主键ID
        ///</summary>
        [Column("id")]
        public string id
        {
            // Returns null until Create, Modify or the setter writes an id. This property carries
            // the column named as key by the PrimaryKey attribute.
            get => this._id;
            set => _id = value;
        }

        ///<summary>
        ///流水号
        ///</summary>
        [Column("serial_number")]
        public string serial_number
        {
            get => this._serial_number;
            set => _serial_number = value;
        }

        ///<summary>
        ///称重站点ID
        ///</summary>
        [Column("stationid")]
        public string stationid
        {
            // stationid and stationname are stored separately, and nothing here looks one up from
            // the other, so they can disagree if only one is set.
            get => this._stationid;
            set => _stationid = value;
        }

        ///<summary>
        ///称重站点名称
        ///</summary>
        [Column("stationname")]
        public string stationname
        {
            get => this._stationname;
            set => _stationname = value;
        }

        ///<summary>
        ///车牌号
        ///</summary>
        [Column("car_number")]
        public string car_number
        {
            get => this._car_number;
            set => _car_number = value;
        }

        ///<summary>
        ///车道
        ///</summary>
        [Column("laneNumber")]
        public string laneNumber
        {
            get => this._laneNumber;
            set => _laneNumber = value;
        }

        /// <summary>
        /// Has no Column attribute and no doc comment, unlike the properties around it; otherwise
        /// it reads and writes _card_id like the others.
        /// </summary>
        public string card_id
        {
            get => this._card_id;
            set => _card_id = value;
        }

        ///<summary>
        ///车架号
        ///</summary>
        [Column("vin_number")]
        public string vin_number
        {
            get => this._vin_number;
            set => _vin_number = value;
        }

        ///<summary>
        ///辅助过磅
        ///</summary>
        [Column("pound_type")]
        public string pound_type
        {
            get => this._pound_type;
            set => _pound_type = value;
        }

        ///<summary>
        ///发货单位
        ///</summary>
        [Column("consigner")]
        public string consigner
        {
            get => this._consigner;
            set => _consigner = value;
        }

        ///<summary>
        ///收货单位
        ///</summary>
        [Column("consignee")]
        public string consignee
        {
            get => this._consignee;
            set => _consignee = value;
        }

        ///<summary>
        ///物资品类
        ///</summary>
        [Column("variety")]
        public string variety
        {
            get => this._variety;
            set => _variety = value;
        }

        ///<summary>
        ///级别
        ///</summary>
        [Column("specification")]
        public string specification
        {
            get => this._specification;
            set => _specification = value;
        }

        ///<summary>
        ///毛重
        ///</summary>
        [Column("gross_weight")]
        public decimal? gross_weight
        {
            get => this._gross_weight;
            set => _gross_weight = value;
        }

        ///<summary>
        ///皮重
        ///</summary>
        [Column("tare_weight")]
        public decimal? tare_weight
        {
            get => this._tare_weight;
            set => _tare_weight = value;
        }

        ///<summary>
        ///净重
        ///</summary>
        [Column("net_weight")]
        public decimal? net_weight
        {
            get => this._net_weight;
            set => _net_weight = value;
        }

        ///<summary>
        ///扣重
        ///</summary>
        [Column("deduction_weight")]
        public decimal? deduction_weight
        {
            get => this._deduction_weight;
            set => _deduction_weight = value;
        }

        ///<summary>
        ///实重
        ///</summary>
        [Column("actual_weight")]
        public decimal? actual_weight
        {
            get => this._actual_weight;
            set => _actual_weight = value;
        }

        ///<summary>
        ///轮重
        ///</summary>
        [Column("first_weight_value")]
        public decimal? first_weight_value
        {
            get => this._first_weight_value;
            set => _first_weight_value = value;
        }

        ///<summary>
        ///二次轮重
        ///</summary>
        [Column("second_weight_value")]
        public decimal? second_weight_value
        {
            get => this._second_weight_value;
            set => _second_weight_value = value;
        }

        ///<summary>
        ///单价
        ///</summary>
        [Column("price")]
        public decimal? price
        {
            get => this._price;
            set => _price = value;
        }

        ///<summary>
        ///金额
        ///</summary>
        [Column("money")]
        public decimal? money
        {
            get => this._money;
            set => _money = value;
        }

        ///<summary>
        ///扣杂
        ///</summary>
        [Column("coefficient")]
        public decimal? coefficient
        {
            get => this._coefficient;
            set => _coefficient = value;
        }

        ///<summary>
        ///运力
        ///</summary>
        [Column("capacity")]
        public decimal? capacity
        {
            get => this._capacity;
            set => _capacity = value;
        }

        ///<summary>
        ///称重费
        ///</summary>
        [Column("weighing_charges")]
        public decimal? weighing_charges
        {
            get => this._weighing_charges;
            set => _weighing_charges = value;
        }

        ///<summary>
        ///毛重员
        ///</summary>
        [Column("gross_weighman")]
        public string gross_weighman
        {
            get => this._gross_weighman;
            set => _gross_weighman = value;
        }

        ///<summary>
        ///皮重员
        ///</summary>
        [Column("tare_weighman")]
        public string tare_weighman
        {
            get => this._tare_weighman;
            set => _tare_weighman = value;
        }

        ///<summary>
        ///毛重磅单号
        ///</summary>
        [Column("gross_pound_number")]
        public string gross_pound_number
        {
            get => this._gross_pound_number;
            set => _gross_pound_number = value;
        }

        ///<summary>
        ///皮重磅单号
        ///</summary>
        [Column("tare_pound_number")]
        public string tare_pound_number
        {
            get => this._tare_pound_number;
            set => _tare_pound_number = value;
        }

        ///<summary>
        ///毛重时间
        ///</summary>
        [Column("gross_weight_time")]
        public string gross_weight_time
        {
            get => this._gross_weight_time;
            set => _gross_weight_time = value;
        }

        ///<summary>
        ///皮重时间
        ///</summary>
        [Column("tare_weight_time")]
        public string tare_weight_time
        {
            get => this._tare_weight_time;
            set => _tare_weight_time = value;
        }

        ///<summary>
        ///第一次称重时间
        ///</summary>
        [Column("first_weighing_time")]
        public string first_weighing_time
        {
            get => this._first_weighing_time;
            set => _first_weighing_time = value;
        }

        ///<summary>
        ///第二次称重时间
        ///</summary>
        [Column("second_weighing_time")]
        public string second_weighing_time
        {
            get => this._second_weighing_time;
            set => _second_weighing_time = value;
        }

        ///<summary>
        ///过磅时间
        ///</summary>
        [Column("weighing_time")]
        public string weighing_time
        {
            get => this._weighing_time;
            set => _weighing_time = value;
        }

        ///<summary>
        ///修改人
        ///</summary>
        [Column("update_user")]
        public string update_user
        {
            get => this._update_user;
            set => _update_user = value;
        }

        ///<summary>
        ///修改时间
        ///</summary>
        [Column("update_time")]
        public string update_time
        {
            get => this._update_time;
            set => _update_time = value;
        }

        ///<summary>
        ///备注
        ///</summary>
        [Column("remarks")]
        public string remarks
        {
            get => this._remarks;
            set => _remarks = value;
        }

        ///<summary>
        ///打印次数
        ///</summary>
        [Column("times_of_prints")]
        public int? times_of_prints
        {
            get => this._times_of_prints;
            set => _times_of_prints = value;
        }

        ///<summary>
        ///是否上传
        ///</summary>
        [Column("is_upload")]
        public bool? is_upload
        {
            get => this._is_upload;
            set => _is_upload = value;
        }

        ///<summary>
        ///是否上传
        ///</summary>
        [Column("is_upload2")]
        public bool? is_upload2
        {
            get => this._is_upload2;
            set => _is_upload2 = value;
        }

        ///<summary>
        ///是否上传
        ///</summary>
        [Column("is_upload3")]
        public bool? is_upload3
        {
            get => this._is_upload3;
            set => _is_upload3 = value;
        }

        ///<summary>
        ///是否上传云端
        ///</summary>
        [Column("is_upload_cloud")]
        public bool? is_upload_cloud
        {
            get => this._is_upload_cloud;
            set => _is_upload_cloud = value;
        }

        ///<summary>
        ///数据状态
        ///</summary>
        [Column("data_status")]
        public string data_status
        {
            get => this._data_status;
            set => _data_status = value;
        }

        ///<summary>
        ///称重类型
        ///</summary>
        [Column("weighing_type")]
        public string weighing_type
        {
            get => this._weighing_type;
            set => _weighing_type = value;
        }

        ///<summary>
        ///是否上传开单系统0未上传2已上传,3成功,4重量错误，5车辆无委托,6发货单位空,7收货单位空,9上传失败，10上传超时
        ///</summary>
        [Column("uploadKdState")]
        public int? uploadKdState
        {
            get => this._uploadKdState;
            set => _uploadKdState = value;
        }

        ///<summary>
        ///是否上传开单系统0未上传2已上传,3成功,4重量错误，5车辆无委托,6发货单位空,7收货单位空,9上传失败，10上传超时
        ///</summary>
        [Column("uploadKdState2")]
        public int? uploadKdState2
        {
            get => this._uploadKdState2;
            set => _uploadKdState2 = value;
        }

        ///<summary>
        ///是否上传开单系统0未上传2已上传,3成功,4重量错误，5车辆无委托,6发货单位空,7收货单位空,9上传失败，10上传超时
        ///</summary>
        [Column("uploadKdState3")]
        public int? uploadKdState3
        {
            get => this._uploadKdState3;
            set => _uploadKdState3 = value;
        }

        ///<summary>
        ///开单上传时间
        ///</summary>
        [Column("upload_time")]
        public string upload_time
        {
            get => this._upload_time;
            set => _upload_time = value;
        }

        /// <summary>
        /// Auto-property with no Column attribute, typed DateTime? while upload_time and every
        /// other time here is a string; it starts as null.
        /// </summary>
        public DateTime? zc_upload_time { get; set; }

        ///<summary>
        ///是否上传计量系统0未上传2已上传,3成功,4重量错误，5车辆无委托,6发货单位空,7收货单位空,9上传失败，10上传超时
        ///</summary>
        [Column("uploadMeterState")]
        public int? uploadMeterState
        {
            get => this._uploadMeterState;
            set => _uploadMeterState = value;
        }

        ///<summary>
        ///单位
        ///</summary>
        [Column("unit1")]
        public string unit1
        {
            get => this._unit1;
            set => _unit1 = value;
        }

        ///<summary>
        ///order_serial
        ///</summary>
        [Column("order_serial")]
        public string order_serial
        {
            get => this._order_serial;
            set => _order_serial = value;
        }

        ///<summary>
        ///car_serial
        ///</summary>
        [Column("car_serial")]
        public string car_serial
        {
            get => this._car_serial;
            set => _car_serial = value;
        }

        ///<summary>
        ///装车信息上传状态:0,未上传,4上传成功,9上传失败
        ///</summary>
        [Column("loadingStatus")]
        public int? loadingStatus
        {
            // loadingStatus is not updated by setting loading_user, loading_time or
            // loading_serial; each is written on its own.
            get => this._loadingStatus;
            set => _loadingStatus = value;
        }

        ///<summary>
        ///装车员姓名
        ///</summary>
        public string loading_user { get; set; }

        ///<summary>
        ///装车时间
        ///</summary>
        public string loading_time { get; set; }

        ///<summary>
        ///生成的装车业务编号
        ///</summary>
        public string loading_serial { get; set; }

        ///<summary>
        ///付款二维码
        ///</summary>
        [Column("pay_scan")]
        public string pay_scan
        {
            get => this._pay_scan;
            set => _pay_scan = value;
        }

        ///<summary>
        ///付款方式
        ///</summary>
        public int pay_term { get; set; }

        ///<summary>
        ///付款方式名称
        ///</summary>
        public string pay_way { get; set; }

        ///<summary>
        ///已支付金额
        ///</summary>
        public decimal? paid_amount { get; set; }

        ///<summary>
        ///是否已支付 true：已支付；false:未支付
        ///</summary>
        public bool is_paid { get; set; }

        ///<summary>
        ///发货单位ID
        ///</summary>
        [Column("consignerId")]
        public string consignerId
        {
            // consignerId is independent of the consigner name string, so changing one leaves the
            // other as it was.
            get => this._consignerId;
            set => _consignerId = value;
        }

        ///<summary>
        ///门岗放行单号
        ///</summary>
        [Column("entranceGuardNo")]
        public string entranceGuardNo
        {
            get => this._entranceGuardNo;
            set => _entranceGuardNo = value;
        }

        ///<summary>
        ///称重时间戳
        ///</summary>
        [Column("weight_timestamp")]
        public string weight_timestamp
        {
            get => this._weight_timestamp;
            set => _weight_timestamp = value;
        }

        ///<summary>
        ///物流平台是否上传状态
        ///</summary>
        [Column("uploadZcState")]
        public int? uploadZcState
        {
            get => this._uploadZcState;
            set => _uploadZcState = value;
        }

        ///<summary>
        ///物流平台是否上传状态
        ///</summary>
        [Column("uploadZcState2")]
        public int? uploadZcState2
        {
            get => this._uploadZcState2;
            set => _uploadZcState2 = value;
        }

        ///<summary>
        ///物流平台是否上传状态
        ///</summary>
        [Column("uploadZcState3")]
        public int? uploadZcState3
        {
            get => this._uploadZcState3;
            set => _uploadZcState3 = value;
        }

        ///<summary>
        ///是否补单上传
        ///</summary>
        [Column("reupload")]
        public int? reupload
        {
            get => this._reupload;
            set => _reupload = value;
        }

        ///<summary>
        ///过磅模式(手动，自动)
        ///</summary>
        [Column("weighing_mode")]
        public string weighing_mode
        {
            get => this._weighing_mode;
            set => _weighing_mode = value;
        }

        ///<summary>
        ///司机电话
        ///</summary>
        [Column("phone")]
        public string phone
        {
            get => this._phone;
            set => _phone = value;
        }

        ///<summary>
        ///年度合同流水号
        ///</summary>
        public string year_serial { get; set; }

        ///<summary>
        ///客户订单流水号
        ///</summary>
        public string cust_serial { get; set; }

        ///<summary>
        ///订单数量
        ///</summary>
        [Column("order_quantity")]
        public decimal? order_quantity
        {
            get => _order_quantity;
            set => _order_quantity = value;
        }

        ///<summary>
        ///完成数量
        ///</summary>
        [Column("completed_quantity")]
        public decimal? completed_quantity
        {
            get => _completed_quantity;
            set => _completed_quantity = value;
        }

        ///<summary>
        ///剩余数量
        ///</summary>
        [Column("surplus_quantity")]
        public decimal? surplus_quantity
        {
            get => _surplus_quantity;
            set => _surplus_quantity = value;
        }

        ///<summary>
        ///订单车次
        ///</summary>
        [Column("car_count")]
        public int? car_count
        {
            get => this._car_count;
            set => _car_count = value;
        }

        ///<summary>
        ///剩余车次
        ///</summary>
        [Column("surplus_carCount")]
        public int? surplus_carCount
        {
            get => this._surplus_carCount;
            set => _surplus_carCount = value;
        }

        ///<summary>
        ///完成车次
        ///</summary>
        [Column("completed_carCount")]
        public int? completed_carCount
        {
            get => this._completed_carCount;
            set => _completed_carCount = value;
        }

        ///<summary>
        ///ICID
        ///</summary>
        [Column("icid")]
        public string icid
        {
            get => this._icid;
            set => _icid = value;
        }

        ///<summary>
        ///司机
        ///</summary>
        [Column("driver")]
        public string driver
        {
            get => this._driver;
            set => _driver = value;
        }

        ///<summary>
        ///记账时间戳
        ///</summary>
        [Column("account_timestamp")]
        public long account_timestamp
        {
            get => this._account_timestamp;
            set => _account_timestamp = value;
        }

        ///<summary>
        ///生产批次号
        ///</summary>
        [Column("lot_no")]
        public string lot_no
        {
            // Returns the empty string from the field initializer until a setter call replaces it.
            get => this._lot_no;
            set => _lot_no = value;
        }

        ///<summary>
        /// 开单上传次数
        ///</summary>
        [Column("upload_count")]
        public int upload_count { get; set; } = 0;

        ///<summary>
        ///抓拍的历史图片
        ///</summary>
        [Column("PictureTicks")]
        public string PictureTicks
        {
            // Returns whatever string was last written; no parsing of the stored value happens
            // here.
            get => this._PictureTicks;
            set => _PictureTicks = value;
        }

        ///<summary>
        ///预装量
        ///</summary>
        public decimal? preload { get; set; }

        ///<summary>
        ///计划号
        ///</summary>
        public string bill_number { get; set; }

        /// <summary>
        /// 外部长度
        /// </summary>
        public int car_length { get; set; }

        /// <summary>
        /// 内部长度
        /// </summary>
        public int carriage_length { get; set; }

        /// <summary>
        /// 外部宽度
        /// </summary>
        public int car_width { get; set; }

        /// <summary>
        /// 外部高度
        /// </summary>
        public int car_height { get; set; }

        /// <summary>
        /// Overrides the base hook for a new record. It assigns a fresh random GUID in its default
        /// 36-character hyphenated form and replaces any id already set, so calling it twice gives
        /// two different ids.
        /// </summary>
        public override void Create()
        {
            this.id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Overrides the base hook used with an existing key; unlike Create, it generates nothing.
        /// </summary>
        public override void Modify(object keyValue)
        {
            // The key passes through dynamic, so the conversion to string is checked at run time.
            // A string or null is stored as is, while a key of another type, such as the int 5,
            // throws a RuntimeBinderException instead of becoming "5".
            this.id = (dynamic)keyValue;
        }
    }
}

/*
 * Holds one weighing record as a flat set of columns keyed by phid, and the Table, PrimaryKey and
 * Column attributes tie it to pmw3_weight_info and its column names. Every property only stores
 * and returns its own backing field. No property checks a value or computes one from another, so
 * weights, quantities, prices and timestamps hold exactly what callers assign. The only behaviour
 * is in the two BaseEntity overrides. Create changes nothing, and Modify is the one member that
 * writes phid, converting the key it is given at run time.
 */
using System;
using System.Data.Common;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// Each Column attribute spells out its column name as a string instead of taking it from the
    /// property name. Renaming a property therefore leaves its column name unchanged, and renaming
    /// a column means editing that string. The PrimaryKey attribute below marks phid with
    /// AutoIncrement = false, and phid is assigned only by Modify, so a new record's key has to
    /// come from outside this class.
    /// </summary>
    [Table("pmw3_weight_info")]
    [PrimaryKey("phid", AutoIncrement = false)]
    public class pmw3_weight_infoEntity : BaseEntity
    {
        /// <summary>
        /// The constructor sets nothing, so phid starts at 0 and every other property starts as
        /// null. Strings start as null, not empty. Code that reads a fresh instance must handle
        /// null for every column except phid.
        /// </summary>
        public pmw3_weight_infoEntity()
        {

        }

        /// <summary>
        /// phid is the only column whose type is not nullable, so an unset key reads as 0 rather
        /// than null. This class gives no way to tell an unassigned key from a real key of 0.
        /// </summary>
        private long _phid;
        /// <summary>
        /// ID
        /// </summary>
        [Column("phid")]
        public long phid
        {
            get { return _phid; }
            // The setter assigns without any check, so a zero or negative key is stored unchanged.
            // The same holds for every other setter in this class: none validates, trims or
            // converts its value.
            set
            {
                _phid = value;
            }
        }

        /// <summary>
        /// billno and bill_no further down are separate columns with their own backing fields.
        /// Setting one never updates the other.
        /// </summary>
        private string _billno;
        /// <summary>
        /// 编号
        /// </summary>
        [Column("billno")]
        public string billno
        {
            get { return _billno; }
            set
            {
                _billno = value;
            }
        }

        /// <summary>
        /// platenumber is stored exactly as given, with no trimming or case change. For example, "
        /// ab12 " and "AB12" stay two different values.
        /// </summary>
        private string _platenumber;
        /// <summary>
        /// 车牌号
        /// </summary>
        [Column("platenumber")]
        public string platenumber
        {
            get { return _platenumber; }
            set
            {
                _platenumber = value;
            }
        }

        /// <summary>
        /// A null phid_pc means no reference, which is not the same as 0; a 0 would be kept as an
        /// ordinary ID. This null-versus-zero rule applies to every long? ID column here.
        /// </summary>
        private long? _phid_pc;
        /// <summary>
        /// 派车单ID
        /// </summary>
        [Column("phid_pc")]
        public long? phid_pc
        {
            get { return _phid_pc; }
            set
            {
                _phid_pc = value;
            }
        }

        /// <summary>
        /// The DateTime is copied as assigned, including its Kind. A local enter_weight_time and a
        /// UTC exit_weight_time are not brought into line by this class.
        /// </summary>
        private DateTime? _enter_weight_time;
        /// <summary>
        /// 入场地磅时间
        /// </summary>
        [Column("enter_weight_time")]
        public DateTime? enter_weight_time
        {
            get { return _enter_weight_time; }
            set
            {
                _enter_weight_time = value;
            }
        }

        /// <summary>
        /// No relation among enter_weight_value, exit_weight_value and actual_weight is enforced or
        /// computed. Setting enter to 30 and exit to 12 leaves actual_weight null until some caller
        /// assigns it.
        /// </summary>
        private decimal? _enter_weight_value;
        /// <summary>
        /// 入场地磅值
        /// </summary>
        [Column("enter_weight_value")]
        public decimal? enter_weight_value
        {
            get { return _enter_weight_value; }
            set
            {
                _enter_weight_value = value;
            }
        }

        private long? _phid_enter_weighter;
        /// <summary>
        /// 入场地磅员ID
        /// </summary>
        [Column("phid_enter_weighter")]
        public long? phid_enter_weighter
        {
            get { return _phid_enter_weighter; }
            set
            {
                _phid_enter_weighter = value;
            }
        }

        /// <summary>
        /// Nothing requires exit to come after entry. An exit_weight_time earlier than
        /// enter_weight_time is accepted unchanged.
        /// </summary>
        private DateTime? _exit_weight_time;
        /// <summary>
        /// 出场地磅时间
        /// </summary>
        [Column("exit_weight_time")]
        public DateTime? exit_weight_time
        {
            get { return _exit_weight_time; }
            set
            {
                _exit_weight_time = value;
            }
        }

        private decimal? _exit_weight_value;
        /// <summary>
        /// 出场地磅值
        /// </summary>
        [Column("exit_weight_value")]
        public decimal? exit_weight_value
        {
            get { return _exit_weight_value; }
            set
            {
                _exit_weight_value = value;
            }
        }

        private long? _phid_exit_weighter;
        /// <summary>
        /// 出场地磅员ID
        /// </summary>
        [Column("phid_exit_weighter")]
        public long? phid_exit_weighter
        {
            get { return _phid_exit_weighter; }
            set
            {
                _phid_exit_weighter = value;
            }
        }

        /// <summary>
        /// billtype is free text with no set of allowed values checked. Null, empty and unknown
        /// codes are all stored as given.
        /// </summary>
        private string _billtype;
        /// <summary>
        /// 计量类型
        /// </summary>
        [Column("billtype")]
        public string billtype
        {
            get { return _billtype; }
            set
            {
                _billtype = value;
            }
        }

        private long? _phid_vehicle_type;
        /// <summary>
        /// 车辆类型ID
        /// </summary>
        [Column("phid_vehicle_type")]
        public long? phid_vehicle_type
        {
            get { return _phid_vehicle_type; }
            set
            {
                _phid_vehicle_type = value;
            }
        }

        private string _driver;
        /// <summary>
        /// 司机姓名
        /// </summary>
        [Column("driver")]
        public string driver
        {
            get { return _driver; }
            set
            {
                _driver = value;
            }
        }

        /// <summary>
        /// phid_supplier and phid_supply further down are independent long? fields. Assigning one
        /// does not fill the other, and no check makes them agree.
        /// </summary>
        private long? _phid_supplier;
        /// <summary>
        /// 供应商ID
        /// </summary>
        [Column("phid_supplier")]
        public long? phid_supplier
        {
            get { return _phid_supplier; }
            set
            {
                _phid_supplier = value;
            }
        }

        private long? _phid_wbs;
        /// <summary>
        /// WBS元素ID
        /// </summary>
        [Column("phid_wbs")]
        public long? phid_wbs
        {
            get { return _phid_wbs; }
            set
            {
                _phid_wbs = value;
            }
        }

        /// <summary>
        /// The waybill_ values and the actual_ values are independent, so any gap between them is
        /// left for the reader to compute. With waybill_weight 20 and actual_weight 19.5, the
        /// difference of 0.5 is stored nowhere in this class.
        /// </summary>
        private decimal? _waybill_qty;
        /// <summary>
        /// 磅单数量
        /// </summary>
        [Column("waybill_qty")]
        public decimal? waybill_qty
        {
            get { return _waybill_qty; }
            set
            {
                _waybill_qty = value;
            }
        }

        private decimal? _waybill_weight;
        /// <summary>
        /// 磅单重量
        /// </summary>
        [Column("waybill_weight")]
        public decimal? waybill_weight
        {
            get { return _waybill_weight; }
            set
            {
                _waybill_weight = value;
            }
        }

        /// <summary>
        /// actual_qty and actual_weight are separate decimals. Neither is converted into the other,
        /// even though umconv and umconvm are present on the same record.
        /// </summary>
        private decimal? _actual_qty;
        /// <summary>
        /// 净重数量
        /// </summary>
        [Column("actual_qty")]
        public decimal? actual_qty
        {
            get { return _actual_qty; }
            set
            {
                _actual_qty = value;
            }
        }

        private decimal? _actual_weight;
        /// <summary>
        /// 净重重量
        /// </summary>
        [Column("actual_weight")]
        public decimal? actual_weight
        {
            get { return _actual_weight; }
            set
            {
                _actual_weight = value;
            }
        }

        /// <summary>
        /// offset_qty is not subtracted from any other quantity here. actual_qty and rest_qty keep
        /// whatever values they were given.
        /// </summary>
        private decimal? _offset_qty;
        /// <summary>
        /// 扣磅数量
        /// </summary>
        [Column("offset_qty")]
        public decimal? offset_qty
        {
            get { return _offset_qty; }
            set
            {
                _offset_qty = value;
            }
        }

        /// <summary>
        /// ratio has no range check, so negative values and values above 1 are stored unchanged. No
        /// member here applies ratio to a weight or quantity.
        /// </summary>
        private decimal? _ratio;
        /// <summary>
        /// 水份比
        /// </summary>
        [Column("ratio")]
        public decimal? ratio
        {
            get { return _ratio; }
            set
            {
                _ratio = value;
            }
        }

        /// <summary>
        /// positive_dev and negative_dev are stored independently, and their signs are not
        /// enforced. A negative number in positive_dev is accepted as is.
        /// </summary>
        private decimal? _positive_dev;
        /// <summary>
        /// 正偏差
        /// </summary>
        [Column("positive_dev")]
        public decimal? positive_dev
        {
            get { return _positive_dev; }
            set
            {
                _positive_dev = value;
            }
        }

        private decimal? _negative_dev;
        /// <summary>
        /// 负偏差
        /// </summary>
        [Column("negative_dev")]
        public decimal? negative_dev
        {
            get { return _negative_dev; }
            set
            {
                _negative_dev = value;
            }
        }

        /// <summary>
        /// phid_resbs and phid_reldid further down carry the same summary, but they are distinct
        /// columns with their own fields. A value written to one cannot be read through the other.
        /// </summary>
        private long? _phid_resbs;
        /// <summary>
        /// 源单明细ID
        /// </summary>
        [Column("phid_resbs")]
        public long? phid_resbs
        {
            get { return _phid_resbs; }
            set
            {
                _phid_resbs = value;
            }
        }

        private long? _phid_itemdata;
        /// <summary>
        /// 物资ID
        /// </summary>
        [Column("phid_itemdata")]
        public long? phid_itemdata
        {
            get { return _phid_itemdata; }
            set
            {
                _phid_itemdata = value;
            }
        }

        private long? _phid_itemdetail;
        /// <summary>
        /// 物资明细ID
        /// </summary>
        [Column("phid_itemdetail")]
        public long? phid_itemdetail
        {
            get { return _phid_itemdetail; }
            set
            {
                _phid_itemdetail = value;
            }
        }

        private string _res_propertys;
        /// <summary>
        /// 物资属性值
        /// </summary>
        [Column("res_propertys")]
        public string res_propertys
        {
            get { return _res_propertys; }
            set
            {
                _res_propertys = value;
            }
        }

        /// <summary>
        /// umconv and umconvm are two independent decimals that nothing here uses. A null factor
        /// does not make any quantity null, and changing a factor rescales nothing.
        /// </summary>
        private decimal? _umconv;
        /// <summary>
        /// 换算系数
        /// </summary>
        [Column("umconv")]
        public decimal? umconv
        {
            get { return _umconv; }
            set
            {
                _umconv = value;
            }
        }

        private decimal? _umconvm;
        /// <summary>
        /// 精确换算系数
        /// </summary>
        [Column("umconvm")]
        public decimal? umconvm
        {
            get { return _umconvm; }
            set
            {
                _umconvm = value;
            }
        }

        private string _fzmsname;
        /// <summary>
        /// 辅助数量描述
        /// </summary>
        [Column("fzmsname")]
        public string fzmsname
        {
            get { return _fzmsname; }
            set
            {
                _fzmsname = value;
            }
        }

        /// <summary>
        /// state is a nullable int whose codes are not defined in this class. A null state compared
        /// with == 0 gives false in C#, so code that treats a missing state as 0 must use something
        /// like GetValueOrDefault().
        /// </summary>
        private int? _state;
        /// <summary>
        /// 状态
        /// </summary>
        [Column("state")]
        public int? state
        {
            get { return _state; }
            set
            {
                _state = value;
            }
        }

        private string _print_no;
        /// <summary>
        /// 单号
        /// </summary>
        [Column("print_no")]
        public string print_no
        {
            get { return _print_no; }
            set
            {
                _print_no = value;
            }
        }

        /// <summary>
        /// print_count is never incremented here. Under C# lifted arithmetic, print_count + 1 on a
        /// null count is still null, so a counter that starts at null stays null unless the caller
        /// defaults it to 0 first.
        /// </summary>
        private int? _print_count;
        /// <summary>
        /// 打印次数
        /// </summary>
        [Column("print_count")]
        public int? print_count
        {
            get { return _print_count; }
            set
            {
                _print_count = value;
            }
        }

        private string _source;
        /// <summary>
        /// 单据来源
        /// </summary>
        [Column("source")]
        public string source
        {
            get { return _source; }
            set
            {
                _source = value;
            }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        [Column("remark")]
        public string remark
        {
            get { return _remark; }
            set
            {
                _remark = value;
            }
        }

        /// <summary>
        /// inputtype and input_reason further down are unrelated strings with no check tying them.
        /// A reason can be present without a type, and a type without a reason.
        /// </summary>
        private string _inputtype;
        /// <summary>
        /// 录入方式
        /// </summary>
        [Column("inputtype")]
        public string inputtype
        {
            get { return _inputtype; }
            set
            {
                _inputtype = value;
            }
        }

        /// <summary>
        /// creator and editor are not filled by the constructor, Create or Modify. Whoever builds
        /// or changes the instance has to assign these account IDs.
        /// </summary>
        private long? _creator;
        /// <summary>
        /// 创建人账号ID
        /// </summary>
        [Column("creator")]
        public long? creator
        {
            get { return _creator; }
            set
            {
                _creator = value;
            }
        }

        private long? _phid_relid;
        /// <summary>
        /// 源单ID
        /// </summary>
        [Column("phid_relid")]
        public long? phid_relid
        {
            get { return _phid_relid; }
            set
            {
                _phid_relid = value;
            }
        }

        private long? _editor;
        /// <summary>
        /// 修改人账号ID
        /// </summary>
        [Column("editor")]
        public long? editor
        {
            get { return _editor; }
            set
            {
                _editor = value;
            }
        }

        private long? _phid_reldid;
        /// <summary>
        /// 源单明细ID
        /// </summary>
        [Column("phid_reldid")]
        public long? phid_reldid
        {
            get { return _phid_reldid; }
            set
            {
                _phid_reldid = value;
            }
        }

        /// <summary>
        /// is_storage is an int, not a bool, so any integer is accepted. For this class, null, 0
        /// and 1 are three distinct states, and a value such as 2 is stored like any other.
        /// </summary>
        private int? _is_storage;
        /// <summary>
        /// 是否入库
        /// </summary>
        [Column("is_storage")]
        public int? is_storage
        {
            get { return _is_storage; }
            set
            {
                _is_storage = value;
            }
        }

        private string _relbillno;
        /// <summary>
        /// 业务单号
        /// </summary>
        [Column("relbillno")]
        public string relbillno
        {
            get { return _relbillno; }
            set
            {
                _relbillno = value;
            }
        }

        private long? _phid_schemeid;
        /// <summary>
        /// 资费方案
        /// </summary>
        [Column("phid_schemeid")]
        public long? phid_schemeid
        {
            get { return _phid_schemeid; }
            set
            {
                _phid_schemeid = value;
            }
        }

        /// <summary>
        /// rest_amt is not derived from rest_qty and a price. With rest_qty 10 and item_unit_price
        /// 5, rest_amt stays at whatever was last assigned, possibly null, and is not 50.
        /// </summary>
        private decimal? _rest_qty;
        /// <summary>
        /// 结算数量
        /// </summary>
        [Column("rest_qty")]
        public decimal? rest_qty
        {
            get { return _rest_qty; }
            set
            {
                _rest_qty = value;
            }
        }

        private decimal? _rest_amt;
        /// <summary>
        /// 结算金额
        /// </summary>
        [Column("rest_amt")]
        public decimal? rest_amt
        {
            get { return _rest_amt; }
            set
            {
                _rest_amt = value;
            }
        }

        /// <summary>
        /// control_qty and control_amt are stored without comparing them to any other quantity or
        /// amount. A record whose rest_qty exceeds control_qty is accepted here.
        /// </summary>
        private decimal? _control_qty;
        /// <summary>
        /// 控制量
        /// </summary>
        [Column("control_qty")]
        public decimal? control_qty
        {
            get { return _control_qty; }
            set
            {
                _control_qty = value;
            }
        }

        private decimal? _control_amt;
        /// <summary>
        /// 控制金额
        /// </summary>
        [Column("control_amt")]
        public decimal? control_amt
        {
            get { return _control_amt; }
            set
            {
                _control_amt = value;
            }
        }

        private string _imp_info;
        /// <summary>
        /// 关键信息
        /// </summary>
        [Column("imp_info")]
        public string imp_info
        {
            get { return _imp_info; }
            set
            {
                _imp_info = value;
            }
        }

        private long? _cur_orgid;
        /// <summary>
        /// 当前组织ID
        /// </summary>
        [Column("cur_orgid")]
        public long? cur_orgid
        {
            get { return _cur_orgid; }
            set
            {
                _cur_orgid = value;
            }
        }

        /// <summary>
        /// Neither Create nor Modify sets ng_insert_dt, ng_update_dt or ng_record_ver. Modify
        /// changes only phid, so these keep whatever values the instance already held.
        /// </summary>
        private DateTime? _ng_insert_dt;
        /// <summary>
        /// 记录插入时间
        /// </summary>
        [Column("ng_insert_dt")]
        public DateTime? ng_insert_dt
        {
            get { return _ng_insert_dt; }
            set
            {
                _ng_insert_dt = value;
            }
        }

        private DateTime? _ng_update_dt;
        /// <summary>
        /// 记录更新时间
        /// </summary>
        [Column("ng_update_dt")]
        public DateTime? ng_update_dt
        {
            get { return _ng_update_dt; }
            set
            {
                _ng_update_dt = value;
            }
        }

        /// <summary>
        /// ng_record_ver is a nullable int with no increment anywhere in this class. Nothing here
        /// compares it with a stored version before a change.
        /// </summary>
        private int? _ng_record_ver;
        /// <summary>
        /// 记录版本号
        /// </summary>
        [Column("ng_record_ver")]
        public int? ng_record_ver
        {
            get { return _ng_record_ver; }
            set
            {
                _ng_record_ver = value;
            }
        }

        private string _asr_flg;
        /// <summary>
        /// 审核标识
        /// </summary>
        [Column("asr_flg")]
        public string asr_flg
        {
            get { return _asr_flg; }
            set
            {
                _asr_flg = value;
            }
        }

        /// <summary>
        /// phid_ocode, phid_enterprise, phid_ent and phid_org are independent IDs. No member checks
        /// that they point into the same hierarchy, so any mix of values and nulls is kept.
        /// </summary>
        private long? _phid_ocode;
        /// <summary>
        /// 单位ID
        /// </summary>
        [Column("phid_ocode")]
        public long? phid_ocode
        {
            get { return _phid_ocode; }
            set
            {
                _phid_ocode = value;
            }
        }

        private long? _phid_enterprise;
        /// <summary>
        /// 企业ID
        /// </summary>
        [Column("phid_enterprise")]
        public long? phid_enterprise
        {
            get { return _phid_enterprise; }
            set
            {
                _phid_enterprise = value;
            }
        }

        /// <summary>
        /// load_distance is typed as a string, so any text is accepted and nothing here parses it
        /// as a number.
        /// </summary>
        private string _load_distance;
        /// <summary>
        /// 装料地点
        /// </summary>
        [Column("load_distance")]
        public string load_distance
        {
            get { return _load_distance; }
            set
            {
                _load_distance = value;
            }
        }

        /// <summary>
        /// other_info is a single free-text column. Any structure inside it is neither built nor
        /// read by this class.
        /// </summary>
        private string _other_info;
        /// <summary>
        /// 其他信息，用于记录申购计划有关信息
        /// </summary>
        [Column("other_info")]
        public string other_info
        {
            get { return _other_info; }
            set
            {
                _other_info = value;
            }
        }

        private string _input_reason;
        /// <summary>
        /// 录入原因
        /// </summary>
        [Column("input_reason")]
        public string input_reason
        {
            get { return _input_reason; }
            set
            {
                _input_reason = value;
            }
        }

        /// <summary>
        /// phid_sourcemid is separate from phid_itemdata and phid_itemdetail. The three IDs are not
        /// cross-checked, so they may point at unrelated items.
        /// </summary>
        private long? _phid_sourcemid;
        /// <summary>
        /// 物资基础信息ID
        /// </summary>
        [Column("phid_sourcemid")]
        public long? phid_sourcemid
        {
            get { return _phid_sourcemid; }
            set
            {
                _phid_sourcemid = value;
            }
        }

        private string _item_resource;
        /// <summary>
        /// 物资来源（使用原视图时的tenantcode）
        /// </summary>
        [Column("item_resource")]
        public string item_resource
        {
            get { return _item_resource; }
            set
            {
                _item_resource = value;
            }
        }

        private long? _phid_weighbridge;
        /// <summary>
        /// 地磅ID
        /// </summary>
        [Column("phid_weighbridge")]
        public long? phid_weighbridge
        {
            get { return _phid_weighbridge; }
            set
            {
                _phid_weighbridge = value;
            }
        }

        /// <summary>
        /// deduction_qty is not subtracted from any weight here. actual_weight and actual_qty keep
        /// their own values whatever this field holds.
        /// </summary>
        private decimal? _deduction_qty;
        /// <summary>
        /// 皮重
        /// </summary>
        [Column("deduction_qty")]
        public decimal? deduction_qty
        {
            get { return _deduction_qty; }
            set
            {
                _deduction_qty = value;
            }
        }

        /// <summary>
        /// rest_deduction_qty is a separate value from deduction_qty. Neither is derived from the
        /// other, and both may be null at once.
        /// </summary>
        private decimal? _rest_deduction_qty;
        /// <summary>
        /// 应核减料！
        /// </summary>
        [Column("rest_deduction_qty")]
        public decimal? rest_deduction_qty
        {
            get { return _rest_deduction_qty; }
            set
            {
                _rest_deduction_qty = value;
            }
        }

        /// <summary>
        /// The key/value layout described above is neither built nor parsed by this class. The
        /// string is stored as given, so a malformed value is not rejected here.
        /// </summary>
        private string _common_records;
        /// <summary>
        /// 公共备注项(格式：%按照Key==Value()进行拼装%)
        /// </summary>
        [Column("common_records")]
        public string common_records
        {
            get { return _common_records; }
            set
            {
                _common_records = value;
            }
        }

        /// <summary>
        /// bill_guid is a string rather than System.Guid, so its format is not checked. Null and an
        /// empty string are both accepted and stay distinct.
        /// </summary>
        private string _bill_guid;
        /// <summary>
        /// 新6单据关联id
        /// </summary>
        [Column("bill_guid")]
        public string bill_guid
        {
            get { return _bill_guid; }
            set
            {
                _bill_guid = value;
            }
        }

        /// <summary>
        /// item_total_price, waybill_total_price and total_price are not recomputed when a unit
        /// price or quantity changes. If item_unit_price goes from 5 to 6, all three totals keep
        /// their earlier values.
        /// </summary>
        private decimal? _item_unit_price;
        /// <summary>
        /// 物资单价
        /// </summary>
        [Column("item_unit_price")]
        public decimal? item_unit_price
        {
            get { return _item_unit_price; }
            set
            {
                _item_unit_price = value;
            }
        }

        private decimal? _item_total_price;
        /// <summary>
        /// 物资总金额
        /// </summary>
        [Column("item_total_price")]
        public decimal? item_total_price
        {
            get { return _item_total_price; }
            set
            {
                _item_total_price = value;
            }
        }

        private decimal? _waybill_unit_price;
        /// <summary>
        /// 磅单单价
        /// </summary>
        [Column("waybill_unit_price")]
        public decimal? waybill_unit_price
        {
            get { return _waybill_unit_price; }
            set
            {
                _waybill_unit_price = value;
            }
        }

        private decimal? _waybill_total_price;
        /// <summary>
        /// 磅单总额
        /// </summary>
        [Column("waybill_total_price")]
        public decimal? waybill_total_price
        {
            get { return _waybill_total_price; }
            set
            {
                _waybill_total_price = value;
            }
        }

        private decimal? _total_price;
        /// <summary>
        /// 合计
        /// </summary>
        [Column("total_price")]
        public decimal? total_price
        {
            get { return _total_price; }
            set
            {
                _total_price = value;
            }
        }

        /// <summary>
        /// item_temperature is a plain decimal with no limits, so negative readings and any unit
        /// scale are stored unchanged.
        /// </summary>
        private decimal? _item_temperature;
        /// <summary>
        /// 温度
        /// </summary>
        [Column("item_temperature")]
        public decimal? item_temperature
        {
            get { return _item_temperature; }
            set
            {
                _item_temperature = value;
            }
        }

        /// <summary>
        /// The destination enterprise and destination project IDs are not checked against each
        /// other or against phid_enterprise. A project ID may be set while the enterprise ID is
        /// null.
        /// </summary>
        private long? _phid_destination_enterprise;
        /// <summary>
        /// 送达地企业ID
        /// </summary>
        [Column("phid_destination_enterprise")]
        public long? phid_destination_enterprise
        {
            get { return _phid_destination_enterprise; }
            set
            {
                _phid_destination_enterprise = value;
            }
        }

        private long? _phid_destination_project;
        /// <summary>
        /// 送达地项目ID
        /// </summary>
        [Column("phid_destination_project")]
        public long? phid_destination_project
        {
            get { return _phid_destination_project; }
            set
            {
                _phid_destination_project = value;
            }
        }

        private long? _phid_transporter;
        /// <summary>
        /// 运输单位ID
        /// </summary>
        [Column("phid_transporter")]
        public long? phid_transporter
        {
            get { return _phid_transporter; }
            set
            {
                _phid_transporter = value;
            }
        }

        /// <summary>
        /// supply_check_state, supply_check_dt, supply_check_remark and supply_check_userid are
        /// each set on their own. For example, a state can be filled while the check time is still
        /// null.
        /// </summary>
        private string _supply_check_state;
        /// <summary>
        /// 供应商确认状态
        /// </summary>
        [Column("supply_check_state")]
        public string supply_check_state
        {
            get { return _supply_check_state; }
            set
            {
                _supply_check_state = value;
            }
        }

        private DateTime? _supply_check_dt;
        /// <summary>
        /// 供应商确认时间
        /// </summary>
        [Column("supply_check_dt")]
        public DateTime? supply_check_dt
        {
            get { return _supply_check_dt; }
            set
            {
                _supply_check_dt = value;
            }
        }

        private string _supply_check_remark;
        /// <summary>
        /// 供应商确认备注
        /// </summary>
        [Column("supply_check_remark")]
        public string supply_check_remark
        {
            get { return _supply_check_remark; }
            set
            {
                _supply_check_remark = value;
            }
        }

        /// <summary>
        /// supply_check_userid is a string, while creator and editor are long?. Copying an ID
        /// between them needs an explicit conversion, which this class does not provide.
        /// </summary>
        private string _supply_check_userid;
        /// <summary>
        /// 供应商确认人
        /// </summary>
        [Column("supply_check_userid")]
        public string supply_check_userid
        {
            get { return _supply_check_userid; }
            set
            {
                _supply_check_userid = value;
            }
        }

        /// <summary>
        /// The _minor fields mirror rest_qty, rest_deduction_qty, deduction_qty and actual_qty but
        /// are separate columns. Setting a main quantity leaves its _minor counterpart unchanged,
        /// and the reverse holds as well.
        /// </summary>
        private decimal? _rest_qty_minor;
        /// <summary>
        /// 辅料结算数量
        /// </summary>
        [Column("rest_qty_minor")]
        public decimal? rest_qty_minor
        {
            get { return _rest_qty_minor; }
            set
            {
                _rest_qty_minor = value;
            }
        }

        private string _bill_no;
        /// <summary>
        /// 转供应商明细的单据编号
        /// </summary>
        [Column("bill_no")]
        public string bill_no
        {
            get { return _bill_no; }
            set
            {
                _bill_no = value;
            }
        }

        /// <summary>
        /// phid_supply is not copied from phid_supplier or checked against it. Both may hold
        /// different IDs, or either may be null.
        /// </summary>
        private long? _phid_supply;
        /// <summary>
        /// 实际供应商ID
        /// </summary>
        [Column("phid_supply")]
        public long? phid_supply
        {
            get { return _phid_supply; }
            set
            {
                _phid_supply = value;
            }
        }

        private long? _phid_ent;
        /// <summary>
        /// 集团ID
        /// </summary>
        [Column("phid_ent")]
        public long? phid_ent
        {
            get { return _phid_ent; }
            set
            {
                _phid_ent = value;
            }
        }

        private long? _phid_org;
        /// <summary>
        /// 二级单位ID
        /// </summary>
        [Column("phid_org")]
        public long? phid_org
        {
            get { return _phid_org; }
            set
            {
                _phid_org = value;
            }
        }

        /// <summary>
        /// rest_deduction_qty_minor is not derived from deduction_qty_minor or actual_qty_minor.
        /// All three keep only what callers assign.
        /// </summary>
        private decimal? _rest_deduction_qty_minor;
        /// <summary>
        /// 辅料应核减量
        /// </summary>
        [Column("rest_deduction_qty_minor")]
        public decimal? rest_deduction_qty_minor
        {
            get { return _rest_deduction_qty_minor; }
            set
            {
                _rest_deduction_qty_minor = value;
            }
        }

        private decimal? _deduction_qty_minor;
        /// <summary>
        /// 辅料核减量
        /// </summary>
        [Column("deduction_qty_minor")]
        public decimal? deduction_qty_minor
        {
            get { return _deduction_qty_minor; }
            set
            {
                _deduction_qty_minor = value;
            }
        }

        private decimal? _actual_qty_minor;
        /// <summary>
        /// 辅料实际计量量
        /// </summary>
        [Column("actual_qty_minor")]
        public decimal? actual_qty_minor
        {
            get { return _actual_qty_minor; }
            set
            {
                _actual_qty_minor = value;
            }
        }





        #region 扩展操作
        /// <summary>
        /// Create overrides the BaseEntity hook with an empty body, so calling it changes no field.
        /// phid keeps its current value, which is 0 on a new instance, and every other column keeps
        /// its state.
        /// </summary>
        public override void Create()
        {


        }

        /// <summary>
        /// Modify copies the given key into phid through a dynamic cast, so the type check runs at
        /// run time, not compile time.
        /// </summary>
        public override void Modify(object keyValue)
        {
            // The runtime binder accepts any value with an implicit conversion to long. A boxed
            // long 42 or int 42 sets phid to 42. A string "42", a double, a decimal or null throws
            // RuntimeBinderException before the assignment, leaving phid unchanged.
            phid = (dynamic)keyValue;
        }
        #endregion
    }
}

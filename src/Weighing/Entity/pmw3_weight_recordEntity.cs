/*
 * Maps one row of the pmw3_weight_record table to an object. Each private field backs a public
 * property, and each property's Column attribute names the matching column. The Table and
 * PrimaryKey attributes name the table and declare phid as its key with AutoIncrement off. Every
 * value-type column except phid is nullable, so null means no value was set, while phid starts at
 * 0. The class derives from BaseEntity and overrides its Create and Modify hooks; Modify writes a
 * key supplied by the caller into phid.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 称重记录
    /// </summary>
    [Table("pmw3_weight_record")]
    [PrimaryKey("phid", AutoIncrement = false)]
    public class pmw3_weight_recordEntity : BaseEntity
    {
        #region 私有成员

        /// <summary>
        /// Plain long rather than long?, so an entity that was never given a key reports 0 instead
        /// of null.
        /// </summary>
        private long _phid;
        private string _platenumber;
        /// <summary>
        /// billno and bill_no, further down, are separate fields mapped to separate columns, and
        /// writing one never changes the other.
        /// </summary>
        private string _billno;
        private long? _phid_vehicle_type;
        private DateTime? _weight_time;
        private long? _phid_pc;
        /// <summary>
        /// No check here keeps this value non-negative or ties it to record_type; the getter
        /// returns exactly what was last set.
        /// </summary>
        private decimal? _weight_value;
        private int? _record_type;
        private string _remark;
        private long? _phid_weighter;
        private long? _phid_weight_info;
        /// <summary>
        /// The three warn fields below use the same 0/1/2 code set, and each can also hold null
        /// when no code was stored.
        /// </summary>
        private int? _infared_warn;
        private int? _enter_warn;
        private int? _tare_warn;
        private string _inputtype;
        private long? _creator;
        private long? _editor;
        private long? _cur_orgid;
        private DateTime? _ng_insert_dt;
        private DateTime? _ng_update_dt;
        private int? _ng_record_ver;
        private string _asr_flg;
        private int? _state;
        private int? _cnt_qty_warn;
        private int? _cnt_amount_warn;
        private string _bill_no;
        #endregion

        #region 属性

        /// <summary>
        /// 称重记录ID
        /// </summary>
        [Column("phid")]
        public long phid
        {
            // Plain pass-through with no validation, so negative or repeated key values are stored
            // as given.
            get { return _phid; }
            set { _phid = value; }
        }
        /// <summary>
        /// 车牌号码
        /// </summary>
        [Column("platenumber")]
        public string platenumber
        {
            get { return _platenumber; }
            set { _platenumber = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        [Column("billno")]
        public string billno
        {
            get { return _billno; }
            set { _billno = value; }
        }
        /// <summary>
        /// 车辆类型ID
        /// </summary>
        [Column("phid_vehicle_type")]
        public long? phid_vehicle_type
        {
            get { return _phid_vehicle_type; }
            set { _phid_vehicle_type = value; }
        }
        /// <summary>
        /// 称重时间
        /// </summary>
        [Column("weight_time")]
        public DateTime? weight_time
        {
            get { return _weight_time; }
            set { _weight_time = value; }
        }
        /// <summary>
        /// 秤体ID
        /// </summary>
        [Column("phid_pc")]
        public long? phid_pc
        {
            get { return _phid_pc; }
            set { _phid_pc = value; }
        }
        /// <summary>
        /// 称重值
        /// </summary>
        [Column("weight_value")]
        public decimal? weight_value
        {
            get { return _weight_value; }
            set { _weight_value = value; }
        }
        /// <summary>
        /// 0-净重，1-毛重，2-皮重
        /// </summary>
        [Column("record_type")]
        public int? record_type
        {
            // Accepts any int, because nothing here limits it to the 0, 1 and 2 codes listed in
            // the summary above.
            get { return _record_type; }
            set { _record_type = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [Column("remark")]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 磅房操作员ID
        /// </summary>
        [Column("phid_weighter")]
        public long? phid_weighter
        {
            get { return _phid_weighter; }
            set { _phid_weighter = value; }
        }
        /// <summary>
        /// 到货单ID
        /// </summary>
        [Column("phid_weight_info")]
        public long? phid_weight_info
        {
            get { return _phid_weight_info; }
            set { _phid_weight_info = value; }
        }
        /// <summary>
        /// 0-未报警，1-报警至图片文件夹，2-调用硬件报警，属于该图片文件夹
        /// </summary>
        [Column("infared_warn")]
        public int? infared_warn
        {
            // Like enter_warn and tare_warn, any int or null is accepted, so values outside 0 to 2
            // are not rejected here.
            get { return _infared_warn; }
            set { _infared_warn = value; }
        }
        /// <summary>
        /// 0-未报警，1-报警至图片文件夹，2-调用硬件报警，属于该图片文件夹
        /// </summary>
        [Column("enter_warn")]
        public int? enter_warn
        {
            get { return _enter_warn; }
            set { _enter_warn = value; }
        }
        /// <summary>
        /// 0-未报警，1-报警至图片文件夹，2-调用硬件报警，属于该图片文件夹
        /// </summary>
        [Column("tare_warn")]
        public int? tare_warn
        {
            get { return _tare_warn; }
            set { _tare_warn = value; }
        }
        /// <summary>
        /// I-入磅，O-出磅
        /// </summary>
        [Column("inputtype")]
        public string inputtype
        {
            get { return _inputtype; }
            set { _inputtype = value; }
        }
        /// <summary>
        /// 创建者
        /// </summary>
        [Column("creator")]
        public long? creator
        {
            get { return _creator; }
            set { _creator = value; }
        }
        /// <summary>
        /// 最后的编辑者
        /// </summary>
        [Column("editor")]
        public long? editor
        {
            get { return _editor; }
            set { _editor = value; }
        }
        /// <summary>
        /// 操作用户所属公司
        /// </summary>
        [Column("cur_orgid")]
        public long? cur_orgid
        {
            get { return _cur_orgid; }
            set { _cur_orgid = value; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [Column("ng_insert_dt")]
        public DateTime? ng_insert_dt
        {
            // Neither timestamp is filled in by this class, so whatever the caller assigns is what
            // gets stored.
            get { return _ng_insert_dt; }
            set { _ng_insert_dt = value; }
        }
        /// <summary>
        /// 最后更新日期
        /// </summary>
        [Column("ng_update_dt")]
        public DateTime? ng_update_dt
        {
            get { return _ng_update_dt; }
            set { _ng_update_dt = value; }
        }
        /// <summary>
        /// 记录版本
        /// </summary>
        [Column("ng_record_ver")]
        public int? ng_record_ver
        {
            // Stored as given; this class never increments the version on a change.
            get { return _ng_record_ver; }
            set { _ng_record_ver = value; }
        }
        /// <summary>
        /// This column has no documented codes, and values pass through unchanged.
        /// </summary>
        [Column("asr_flg")]
        public string asr_flg
        {
            get { return _asr_flg; }
            set { _asr_flg = value; }
        }
        /// <summary>
        /// 0-新添加的，1-换车的
        /// </summary>
        [Column("state")]
        public int? state
        {
            // Accepts any int, not only the 0 and 1 codes described above.
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// 0-不报警，1-报警
        /// </summary>
        [Column("cnt_qty_warn")]
        public int? cnt_qty_warn
        {
            // The 0 and 1 convention is not enforced, so other ints and null are kept as set.
            get { return _cnt_qty_warn; }
            set { _cnt_qty_warn = value; }
        }
        /// <summary>
        /// 0-不报警，1-报警
        /// </summary>
        [Column("cnt_amount_warn")]
        public int? cnt_amount_warn
        {
            get { return _cnt_amount_warn; }
            set { _cnt_amount_warn = value; }
        }
        /// <summary>
        /// 单据号
        /// </summary>
        [Column("bill_no")]
        public string bill_no
        {
            get { return _bill_no; }
            set { _bill_no = value; }
        }
        #endregion

        #region 扩展操作
        public override void Create()
        {

        }
        /// <summary>
        /// 设置实体主键，
        /// </summary>
        public override void Modify(object keyValue)
        {
            // The dynamic cast converts at runtime using the argument's actual type. A boxed int 5
            // becomes 5L through the implicit int-to-long conversion. A null, a string such as
            // "5", or a decimal has no implicit conversion to long, so each throws
            // RuntimeBinderException and phid keeps its old value.
            phid = (dynamic)keyValue;
        }
        #endregion
    }
}

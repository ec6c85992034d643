/*
 * Holds one order row for the Cust_MesOrder table, keyed by a string id that is not
 * auto-incremented, plus read-only display properties derived from the stored fields. Each mapped
 * property passes straight through to its private backing field, with no validation or trimming.
 * The four NotMap properties (StatusText, ExpiredText, TypeText and SpcTypeText) compute their
 * text on every read from data_status, expired_time, type and spctype, using strings from ay.va.
 * MesOrderQueryParam inherits all of these fields and adds a begin time, an end time and an expiry
 * status.
 */
using System;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.dalrira
{
    [Table("Cust_MesOrder")]
    [PrimaryKey("id", AutoIncrement=false)]
    public class MesOrderEntity : BaseEntity
    {
        #region 私有字段
        /// <summary>
        /// Primary key value, declared as a varchar of length 50, the only column here with an
        /// explicit length; nothing in this class generates it, so the caller has to assign it.
        /// </summary>
        private string _id;
        private string _stationid;
        private string _type;
        private string _carNumber;
        private string _docNumber;
        private string _docLineNumber;
        private string _materialCode;
        private string _barcodeNumber;
        private string _spctype;
        private string _materialName;
        private string _consignee;
        private string _consigner;
        private string _batchNo;
        private string _uom;
        private string _memo1;
        /// <summary>
        /// Stays 0 until set; StatusText treats 0 as one state and every other value as the other.
        /// </summary>
        private int _dataStatus;
        /// <summary>
        /// An unset DateTime field holds DateTime.MinValue, so an expiry that was never assigned
        /// reads as already past in ExpiredText.
        /// </summary>
        private DateTime _expiredTime;
        private DateTime _createdTime;
        private DateTime _updatedTime;
        #endregion
        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: strings are null, _dataStatus is 0, and the three
        /// dates are DateTime.MinValue.
        /// </summary>
        public MesOrderEntity(){}
        #endregion
        #region 公有属性
        /// <summary>任务Id</summary>
        [ColumnInfo(ColumnName="id", IsPk=true, ColumnType=ColumnType.Varchar, Length=50)]
        public String id
        {
            get{return this._id;}
            set{this._id=value;}
        }
        /// <summary>站台Id</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String stationid
        {
            get{return this._stationid;}
            set{this._stationid=value;}
        }
        /// <summary>业务类型</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String type
        {
            get{return this._type;}
            set{this._type=value;}
        }
        /// <summary>车号</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String carNumber
        {
            get{return this._carNumber;}
            set{this._carNumber=value;}
        }
        /// <summary>单据编码</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String docNumber
        {
            get{return this._docNumber;}
            set{this._docNumber=value;}
        }
        /// <summary>单据行号</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String docLineNumber
        {
            get{return this._docLineNumber;}
            set{this._docLineNumber=value;}
        }
        /// <summary>物料编码</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String materialCode
        {
            get{return this._materialCode;}
            set{this._materialCode=value;}
        }
        /// <summary>条码号</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String barcodeNumber
        {
            get{return this._barcodeNumber;}
            set{this._barcodeNumber=value;}
        }
        /// <summary>磅类型</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String spctype
        {
            get{return this._spctype;}
            set{this._spctype=value;}
        }
        /// <summary>物料名称</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String materialName
        {
            get{return this._materialName;}
            set{this._materialName=value;}
        }
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String consignee
        {
            get{return this._consignee;}
            set{this._consignee=value;}
        }
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String consigner
        {
            get{return this._consigner;}
            set{this._consigner=value;}
        }
        /// <summary>批次号</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String batchNo
        {
            get{return this._batchNo;}
            set{this._batchNo=value;}
        }
        /// <summary>单位</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String uom
        {
            get{return this._uom;}
            set{this._uom=value;}
        }
        /// <summary>备注</summary>
        [ColumnInfo(ColumnType=ColumnType.Varchar)]
        public String memo1
        {
            get{return this._memo1;}
            set{this._memo1=value;}
        }
        /// <summary>状态</summary>
        [ColumnInfo(ColumnType=ColumnType.Int)]
        public int data_status
        {
            get{return this._dataStatus;}
            set{this._dataStatus=value;}
        }
        /// <summary>
        /// ExpiredText compares this value with DateTime.Now, so it is read as local time.
        /// </summary>
        [ColumnInfo(ColumnType=ColumnType.DateTime)]
        public DateTime expired_time
        {
            get{return this._expiredTime;}
            set{this._expiredTime=value;}
        }
        [ColumnInfo(ColumnType=ColumnType.DateTime)]
        public DateTime created_time
        {
            get{return this._createdTime;}
            set{this._createdTime=value;}
        }
        [ColumnInfo(ColumnType=ColumnType.DateTime)]
        public DateTime updated_time
        {
            get{return this._updatedTime;}
            set{this._updatedTime=value;}
        }
        /// <summary> 状态 </summary>
        [NotMap()]
        public string StatusText
        {
            // The test is "not zero", not "equals 1": a data_status of 1, 2 or -1 gives
            // ay.va(521901011), and only 0 gives ay.va(521900966).
            get { return 0 != data_status ? ay.va(521901011) : ay.va(521900966); }
        }
        /// <summary> 状态 </summary>
        [NotMap()]
        public string ExpiredText
        {
            // This is evaluated against DateTime.Now on every read, so the same row can switch
            // from empty to the expired text over time; the comparison is strict, so a time
            // exactly equal to now still gives an empty string.
            get { return expired_time<DateTime.Now? ay.va(521857108):string.Empty ; }
        }
        [NotMap()]
        public string TypeText
        {
            get
            {
                // Starts empty, so a type matching none of the four keys yields string.Empty
                // rather than null.
                var iostr = string.Empty;
                var value = this.type;
                // String equality is ordinal and case-sensitive, so a differently cased or padded
                // type matches nothing; the chain stops at the first match.
                if (value == ay.va(521898017)) iostr = ay.va(521857446);
                else if (value == ay.va(521898066)) iostr = ay.va(521858766);
                else if (value == ay.va(521897900)) iostr = ay.va(521858811);
                else if (value == ay.va(521897924)) iostr = ay.va(521858806);
                return iostr;
            }
        }
        [NotMap()]
        public string SpcTypeText
        {
            get
            {
                var iostr = string.Empty;
                var value = this.spctype;
                // Follows the same pattern as TypeText but recognises only two spctype values;
                // anything else gives an empty string.
                if (value == ay.va(521889789)) iostr = ay.va(521858791);
                else if (value == ay.va(521875925)) iostr = ay.va(521858836);
                return iostr;
            }
        }
        #endregion
    }
}

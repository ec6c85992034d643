/*
 * Plain data holders: DyResult carries the fields of a print-preview reply, and three entity
 * classes map preset records onto the generic Field columns of tables PresetInfo1, PresetInfo2 and
 * PresetInfo3. Each entity marks ID as its primary key with AutoIncrement set to false, so each
 * record carries its own ID rather than one generated by the table.
 */
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// 打印预览返回结果
    /// </summary>
    public class DyResult
    {
        /// <summary>
        /// 认证token
        /// </summary>
        private string _token;
        /// <summary>
        /// 认证token
        /// </summary>
        public string token
        {
            // token, success, message, result and timestamp are plain strings and code is an int.
            // Nothing in this class validates or converts them.
            get { return _token; }
            set { _token = value; }
        }
        /// <summary>
        /// 是否成功
        /// </summary>
        private string _success;
        /// <summary>
        /// 是否成功
        /// </summary>
        public string success
        {
            get { return _success; }
            set { _success = value; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        private string _message;
        /// <summary>
        /// 提示信息
        /// </summary>
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// 返回码
        /// </summary>
        private int _code;
        /// <summary>
        /// 返回码
        /// </summary>
        public int code
        {
            // Being an int, code reads as 0 when it is never assigned, while the string members
            // read as null.
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// 返回信息
        /// </summary>
        private string _result;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        private string _timestamp;
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }

    /// <summary>
    /// 二供数据(煤炭)
    /// </summary>
    [Table("PresetInfo2")]
    [PrimaryKey("ID", AutoIncrement = false)]
    public class EEDS_Coal_Model
    {
        /// <summary>
        /// ID maps to Field1 and is the declared primary key with AutoIncrement off, so the value
        /// set here is the key that gets stored.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Field1
        /// </summary>
        [Column("Field1")]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// heatValue and coalPrice are both ints, so this model cannot hold fractional heat values
        /// or prices.
        /// </summary>
        private int _heatValue;
        /// <summary>
        /// Field2
        /// </summary>
        [Column("Field2")]
        public int heatValue
        {
            get { return this._heatValue; }
            set { this._heatValue = value; }
        }

        private string _coalName;
        /// <summary>
        /// Field3
        /// </summary>
        [Column("Field3")]
        public string coalName
        {
            // coalName is the only text column of this model, stored in Field3.
            get { return this._coalName; }
            set { this._coalName = value; }
        }

        private int _coalPrice;
        /// <summary>
        /// Field4
        /// </summary>
        [Column("Field4")]
        public int coalPrice
        {
            get { return this._coalPrice; }
            set { this._coalPrice = value; }
        }
    }
    /// <summary>
    /// 二供数据(合同)
    /// </summary>
    [Table("PresetInfo1")]
    [PrimaryKey("ID", AutoIncrement = false)]
    public class EEDS_Contract_Model
    {
        private int _ID;
        /// <summary>
        /// 序号
        /// </summary>
        [Column("Field1")]
        public int ID
        {
            // As in the coal model, ID lives in Field1 and is supplied by the caller rather than
            // generated.
            get { return this._ID; }
            set { this._ID = value; }
        }

        private string _contractNo;
        /// <summary>
        /// 合同编号
        /// </summary>
        [Column("Field2")]
        public string contractNo
        {
            get { return this._contractNo; }
            set { this._contractNo = value; }
        }

        private int _contractCoal_RelationId;
        /// <summary>
        /// 燃料类别关系编码
        /// </summary>
        [Column("Field3")]
        public int contractCoal_RelationId
        {
            // Stored as an int in Field3. This model enforces no link between it and the coal
            // records.
            get { return this._contractCoal_RelationId; }
            set { this._contractCoal_RelationId = value; }
        }
    }
    /// <summary>
    /// 二供数据(火车)
    /// </summary>
    [Table("PresetInfo3")]
    [PrimaryKey("ID", AutoIncrement = false)]
    public class EEDS_DeliverySale_Model
    {
        private int _ID;
        /// <summary>
        /// Field1
        /// </summary>
        [Column("Field1")]
        public int ID
        {
            // Train delivery rows use all nine generic columns, Field1 to Field9, in the order the
            // properties are declared.
            get { return this._ID; }
            set { this._ID = value; }
        }
        private string _longitude;
        /// <summary>
        /// Field2
        /// </summary>
        [Column("Field2")]
        public string longitude
        {
            // longitude, latitude and gps are kept as text, so no numeric format or range is
            // checked here.
            get { return this._longitude; }
            set { this._longitude = value; }
        }
        private string _latitude;
        /// <summary>
        /// Field3
        /// </summary>
        [Column("Field3")]
        public string latitude
        {
            get { return this._latitude; }
            set { this._latitude = value; }
        }
        private string _gps;
        /// <summary>
        /// Field4
        /// </summary>
        [Column("Field4")]
        public string gps
        {
            get { return this._gps; }
            set { this._gps = value; }
        }
        private string _tarePic;
        /// <summary>
        /// Field5
        /// </summary>
        [Column("Field5")]
        public string tarePic
        {
            get { return this._tarePic; }
            set { this._tarePic = value; }
        }
        private int _detinationId;
        /// <summary>
        /// Field6
        /// </summary>
        [Column("Field6")]
        public int detinationId
        {
            // detinationId and detination are separate columns, and nothing here keeps the name in
            // step with the id.
            get { return this._detinationId; }
            set { this._detinationId = value; }
        }
        private string _detination;
        /// <summary>
        /// Field7
        /// </summary>
        [Column("Field7")]
        public string detination
        {
            get { return this._detination; }
            set { this._detination = value; }
        }
        private string _salePurpose;
        /// <summary>
        /// Field8
        /// </summary>
        [Column("Field8")]
        public string salePurpose
        {
            get { return this._salePurpose; }
            set { this._salePurpose = value; }
        }
        private string _coalxxxEncryption;
        /// <summary>
        /// Field9
        /// </summary>
        [Column("Field9")]
        public string coalxxxEncryption
        {
            // Stored in Field9 as text exactly as assigned. This class does no encoding or
            // decoding of its own.
            get { return this._coalxxxEncryption; }
            set { this._coalxxxEncryption = value; }
        }
    }
}

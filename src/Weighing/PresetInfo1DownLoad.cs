/*
 * Plain data holders for preset records. Three envelope classes each pair an int code and a String
 * msg with a list of one model type, and three model classes hold the fields of each record. Every
 * property reads and writes its own backing field with no checks, so null lists, null strings and
 * any numbers pass through as given. Only PresetInfo12Model carries Table, PrimaryKey and Column
 * attributes that tie it to a stored table.
 */
using System;
using System.Collections.Generic;
using Weighing.Comm;


namespace Weighing
{
using System;
using System.Collections.Generic;

/// <summary>
/// Envelope for a list of PresetInfo12Model. Nothing here links code or msg to data, so a reader
/// must check code itself before trusting the list.
/// </summary>
public class PresetInfo12DownLoad
    {
        private int _code;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// The class never creates this list, so it stays null until a caller assigns one.
        /// </summary>
        private List<PresetInfo12Model> _data;

        public List<PresetInfo12Model> data
        {
            get { return _data; }
            set { _data = value; }
        }
        private String _msg;

        public String msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }

    /// <summary>
    /// Table names the stored table "PresetInfo12". PrimaryKey marks "ID" as the key and sets
    /// AutoIncrement to false.
    /// </summary>
    [Table("PresetInfo12")]
    [PrimaryKey("ID", AutoIncrement = false)] //设置主键
    public class PresetInfo12Model
    {
        private int id; //ID

        /// <summary>
        /// The properties map in order to Field1 through Field6. The Column attribute, not the
        /// property name, decides the column, so changing or swapping an attribute moves data into
        /// a different column.
        /// </summary>
        [Column("Field1")]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string _stationId;

        [Column("Field2")]//计量站编号
        public string stationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }

        private string _carNumber;
        [Column("Field3")]//车牌号
        public string carNumber
        {
            get { return _carNumber; }
            set { _carNumber = value; }
        }

        private string _cameraTime;
        [Column("Field4")]
        public string cameraTime
        {
            get { return _cameraTime; }
            set { _cameraTime = value; }
        }

        private string _cameraIp;
        [Column("Field5")]
        public string cameraIp
        {
            get { return _cameraIp; }
            set { _cameraIp = value; }
        }

        /// <summary>
        /// isUsed is held as a string rather than a bool, so it keeps whatever text is stored.
        /// </summary>
        private string _isUsed;
        [Column("Field6")]
        public string isUsed
        {
            get { return _isUsed; }
            set { _isUsed = value; }
        }
    }

    /// <summary>
    /// Same envelope shape as PresetInfo12DownLoad, but it carries PresetInfo1Model records.
    /// </summary>
    public class PresetInfo1DownLoad // 客户全部数据
    {
        private int _code;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        private List<PresetInfo1Model> _data;

        public List<PresetInfo1Model> data
        {
            get { return _data; }
            set { _data = value; }
        }
        private String _msg;

        public String msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }

    /// <summary>
    /// Unlike PresetInfo12Model, this has no table or column attributes.
    /// </summary>
    public class PresetInfo1Model //客户数据model
    {
        private int id; //ID
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string _consigner; //客户名称
        /// <summary>
        /// 客户名称
        /// </summary>
        public string consigner
        {
            get { return _consigner; }
            set { _consigner = value; }
        }

        private string _creditLimit; //临时信用
        /// <summary>
        /// 临时信用
        /// </summary>
        public string creditLimit
        {
            get { return _creditLimit; }
            set { _creditLimit = value; }
        }

        /// <summary>
        /// balance is a double, while creditLimit above is a string, so comparing credit with
        /// balance needs a parse first.
        /// </summary>
        private double _balance; //客户余额
        /// <summary>
        /// 客户余额
        /// </summary>
        public double balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        /// <summary>
        /// Held as an int with no named values defined here. Any integer is accepted.
        /// </summary>
        private int _isDelete;
        /// <summary>
        /// 状态
        /// </summary>
        public int isDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        /// <summary>
        /// Kept as a string rather than a DateTime, so no date format is enforced on assignment.
        /// </summary>
        private string _updateTime; //更新时间
        /// <summary>
        /// 更新时间
        /// </summary>
        public string updateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }

        /// <summary>
        /// This is the only string field here given an initial value. On a fresh object it reads as
        /// an empty string, not null.
        /// </summary>
        private string _consignerNo = string.Empty;//客户编码
        /// <summary>
        /// 客户编码
        /// </summary>
        public string consignerNo
        {
            get { return _consignerNo; }
            set { _consignerNo = value; }
        }
    }

    /// <summary>
    /// Same envelope shape again, carrying PresetInfo2Model records.
    /// </summary>
    public class PresetInfo2DownLoad //提货单位全部数据
    {
        private int _code;

        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        private List<PresetInfo2Model> _data;

        public List<PresetInfo2Model> data
        {
            get { return _data; }
            set { _data = value; }
        }
        private String _msg;

        public String msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }

    /// <summary>
    /// Shares ID, balance, creditLimit, isDelete and updateTime with PresetInfo1Model. It adds
    /// stationId, consignee, payWayStr and remindAmount, and it has no consignerNo.
    /// </summary>
    public class PresetInfo2Model //提货单位数据model
    {
        /// <summary>
        /// ID
        /// </summary>
        private int id; //ID

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 余额
        /// </summary>
        private double _balance; //余额


        public double balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        /// <summary>
        /// 计量站编号
        /// </summary>
        private string _stationId; //计量站编号


        public string stationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }

        private string _updateTime; //更新时间

        public string updateTime
        {
            get { return _updateTime; }
            set { _updateTime = value; }
        }

        private int _isDelete;

        /// <summary>
        /// 状态
        /// </summary>
        public int isDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        /// <summary>
        /// 提货单位
        /// </summary>
        private string _consignee; //提货单位


        public string consignee
        {
            get { return _consignee; }
            set { _consignee = value; }
        }

        /// <summary>
        /// 临时信用
        /// </summary>
        private string _creditLimit; //临时信用

        public string creditLimit
        {
            get { return _creditLimit; }
            set { _creditLimit = value; }
        }

        /// <summary>
        /// This is free text, and no fixed set of payment ways is defined here.
        /// </summary>
        private string _payWayStr;

        public string payWayStr
        {
            get { return _payWayStr; }
            set { _payWayStr = value; }
        }

        /// <summary>
        /// remindAmount is a string, while balance is a double, so comparing the two needs a
        /// numeric parse.
        /// </summary>
        private string _remindAmount;//余额提醒


        /// <summary>
        /// 余额提醒
        /// </summary>
        public string remindAmount
        {
            get { return _remindAmount; }
            set { _remindAmount = value; }
        }

    }
}

/*
 * Holds one weighing voice-announcement record, mapped field by field to the weightVoice table
 * through the Table, PrimaryKey and Column attributes. Each property is a plain get/set over its
 * backing field, with no checks. The key is not auto-incremented, so the entity sets its own id:
 * Create assigns a new GUID and stamps AddTime, while Modify copies in an existing key value.
 */
using System;
using Weighing.Comm;


namespace Weighing.Entity
{
    /// <summary>
    /// AutoIncrement is false, so the key comes from id as set on the object, not from the
    /// database.
    /// </summary>
    [Table("weightVoice")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class weightVoiceEntity : BaseEntity
    {
        #region 属性

        /// <summary>
        /// After Create this holds a GUID in its default text form, 36 characters with hyphens.
        /// </summary>
        private string _id;
        [Column("id")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _serialNumber;
        /// <summary>
        /// 流水号
        /// </summary>
        [Column("serialNumber")]
        public string serialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        private string _laneNumber;
        /// <summary>
        /// 车道编号
        /// </summary>
        [Column("laneNumber")]
        public string laneNumber
        {
            get { return _laneNumber; }
            set { _laneNumber = value; }
        }

        private string _carNumber;
        /// <summary>
        /// 车牌
        /// </summary>
        [Column("carNumber")]
        public string carNumber
        {
            get { return _carNumber; }
            set { _carNumber = value; }
        }

        /// <summary>
        /// Being a non-nullable DateTime, this reads as DateTime.MinValue until assigned, unlike
        /// AddTime, which stays null.
        /// </summary>
        private DateTime _weightTime;
        /// <summary>
        /// 称重时间
        /// </summary>
        [Column("weightTime")]
        public DateTime weightTime
        {
            get { return _weightTime; }
            set { _weightTime = value; }
        }

        private string _voiceContent;
        /// <summary>
        /// 语音播报内容
        /// </summary>
        [Column("voiceContent")]
        public string voiceContent
        {
            get { return _voiceContent; }
            set { _voiceContent = value; }
        }

        private string _status;
        /// <summary>
        /// 播报结果
        /// </summary>
        [Column("status")]
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _memo1;
        /// <summary>
        /// 备用1
        /// </summary>
        [Column("memo1")]
        public string memo1
        {
            get { return _memo1; }
            set { _memo1 = value; }
        }

        private string _memo2;
        /// <summary>
        /// 备用2
        /// </summary>
        [Column("memo2")]
        public string memo2
        {
            get { return _memo2; }
            set { _memo2 = value; }
        }

        private string _memo3;
        /// <summary>
        /// 备用3
        /// </summary>
        [Column("memo3")]
        public string memo3
        {
            get { return _memo3; }
            set { _memo3 = value; }
        }

        private string _memo4;
        /// <summary>
        /// 备用4
        /// </summary>
        [Column("memo4")]
        public string memo4
        {
            get { return _memo4; }
            set { _memo4 = value; }
        }

        private string _memo5;
        /// <summary>
        /// 备用5
        /// </summary>
        [Column("memo5")]
        public string memo5
        {
            get { return _memo5; }
            set { _memo5 = value; }
        }

        /// <summary>
        /// Null until Create sets it; Modify leaves it untouched.
        /// </summary>
        private DateTime? _AddTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [Column("AddTime")]
        public DateTime? AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }

        #endregion

        #region 扩展操作

        /// <summary>
        /// Create uses local time from DateTime.Now, not UTC. Each call replaces any id already set
        /// with a fresh GUID, so two calls give two different keys.
        /// </summary>
        public override void Create()
        {
            this.id = Guid.NewGuid().ToString();
            this.AddTime = DateTime.Now;
        }

        public override void Modify(object keyValue)
        {
            // The dynamic cast converts at run time. A string keyValue is stored as it is and null
            // gives a null id. A non-string value such as the int 5 throws a
            // RuntimeBinderException, because there is no implicit conversion to string.
            this.id = (dynamic)keyValue;
        }

        #endregion
    }
}

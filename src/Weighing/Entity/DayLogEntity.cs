/*
 * Maps one row of the DayLog table, a log entry for a weighing, linking station, serial number and
 * plate to operator, time, log text and client IP. ExplicitColumns limits mapping to properties
 * with a ColumnAttribute, so IP, the one auto-property, is mapped through its own attribute. The
 * serial_number and car_number columns reach properties whose backing fields are spelled without
 * underscores.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 称量日志数据表 DayLog 
    /// </summary>
    [TableAttribute("DayLog")]
    [PrimaryKey("id")]
    [ExplicitColumns]
    public class DayLogEntity : BaseEntity
    {
        #region 模型
        private int _id;
        private string _stationid;
        private string _serialnumber;
        private string _carnumber;
        private string _editor;
        /// <summary>
        /// Nullable, so a row with no edit date loads as null rather than DateTime.MinValue, and a
        /// new entry stays null until a date is set.
        /// </summary>
        private DateTime? _editdate;
        private string _logtext;
        #endregion

        #region 构造函数
        public DayLogEntity()
        {

        }
        #endregion

        #region 属性

    
        [ColumnAttribute("id")]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 称重站代码
        /// </summary>
        [ColumnAttribute("stationid")]
        public string stationid
        {
            get { return _stationid; }
            set { _stationid = value; }
        }

        /// <summary>
        /// 称量流水号
        /// </summary>
        [ColumnAttribute("serial_number")]
        public string serial_number
        {
            get { return _serialnumber; }
            set { _serialnumber = value; }
        }

        /// <summary>
        /// 车牌
        /// </summary>
        [ColumnAttribute("car_number")]
        public string car_number
        {
            get { return _carnumber; }
            set { _carnumber = value; }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        [ColumnAttribute("editor")]
        public string editor
        {
            get { return _editor; }
            set { _editor = value; }
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        [ColumnAttribute("editdate")]
        public DateTime? editdate
        {
            get { return _editdate; }
            set { _editdate = value; }
        }

        /// <summary>
        /// 日志内容
        /// </summary>
        [ColumnAttribute("logtext")]
        public string logtext
        {
            get { return _logtext; }
            set { _logtext = value; }
        }

        /// <summary>
        /// 客户端IP
        /// </summary>
        [ColumnAttribute("IP")]
        public string IP { get; set; }
        
      
        #endregion

        public override void Create()
        {

        }

        /// <summary>
        /// Uses the same run-time conversion as CustGoodsInfoEntity.Modify: an int key sets id,
        /// while a string or long key throws.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            id = keyValue;
        }

    }
}

/*
 * Maps a pickup-code record to the PresetInfo6 table. Its four string properties id, code,
 * expireDate and orderId are stored in the generic columns Field1 to Field4 through the Column
 * attributes. The primary key is not auto-increment, so the id must be set before saving.
 */
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Rows are read and written in table PresetInfo6, so any change to a Column name has to match
    /// that table.
    /// </summary>
    [Table("PresetInfo6")]
    [PrimaryKey("ID", AutoIncrement = false)]
    public class QrcodeModel :BaseEntity
    {
        /// <summary>
        /// ID主键(订单ID)
        /// </summary>
        private string _id;
        /// <summary>
        /// 提货码
        /// </summary>
        private string _code;
        /// <summary>
        /// 逾期时间
        /// </summary>
        private string _expireDate;
        /// <summary>
        /// 订单编号
        /// </summary>
        private string _orderId;

        /// <summary>
        /// ID主键(订单ID)
        /// </summary>
        [Column("Field1")]
        public string id
        {
            // id is kept in Field1, the column this entity uses as its key value.
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 提货码
        /// </summary>
        [Column("Field2")]
        public string code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// 逾期时间
        /// </summary>
        [Column("Field3")]
        public string expireDate
        {
            set { _expireDate = value; }
            get { return _expireDate; }
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        [Column("Field4")]
        public string orderId
        {
            set { _orderId = value; }
            get { return _orderId; }
        }
    }
}

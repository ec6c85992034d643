/*
 * Describes one row of the car_plan table for the mapping layer. The Table, PrimaryKey and Column
 * attributes bind each property to a column, and KeyId is the key with AutoIncrement off, so a row
 * needs its KeyId filled before it is inserted. Create fills it with a fresh GUID string, while
 * Modify leaves every value as it was. The constructor gives each new instance an expiry and a use
 * count before a caller sets any other value. car_plan_bakEntity inherits all of this and maps the
 * same columns to car_plan_bak.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 实体类：计划单
    /// </summary>
    [Table("car_plan")]
    [PrimaryKey("KeyId",AutoIncrement = false)]
    public class car_planEntity : MemoModel
    {

        /// <summary>
        /// Text key that Create fills with Guid.ToString(), a 36-character hyphenated string, so
        /// the database never generates it.
        /// </summary>
        [Column("KeyId")]
        public string KeyId
        {
            get; set;
        }

        /// <summary>
        /// Separate from KeyId and held as a string here, while order_infoEntity keeps its id as a
        /// nullable int.
        /// </summary>
        [Column("id")]
        public string id
        {
            get; set;
        }

        [Column("car_number")]
        public string car_number
        {
            get;
            set;
        }

        [Column("consignee")]
        public string consignee
        {
            get;
            set;
        }

        [Column("consigner")]
        public string consigner
        {
            get;
            set;
        }

        [Column("created_person")]
        public string created_person
        {
            get;
            set;
        }

        /// <summary>
        /// The created, expiry, update and download times are held as text, so any date arithmetic
        /// on them needs parsing first. completed_time and entry_time below are nullable DateTime
        /// instead.
        /// </summary>
        [Column("created_time")]
        public string created_time
        {
            get;
            set;
        }

        [Column("expire_time")]
        public string expire_time
        {
            get;
            set;
        }

        [Column("pound_type")]
        public string pound_type
        {
            get;
            set;
        }

        [Column("specification")]
        public string specification
        {
            get;
            set;
        }

        [Column("stationid")]
        public string stationid
        {
            get;
            set;
        }

        [Column("status")]
        public string status
        {
            get;
            set;
        }

        [Column("update_person")]
        public string update_person
        {
            get;
            set;
        }

        [Column("update_time")]
        public string update_time
        {
            get;
            set;
        }

        [Column("variety")]
        public string variety
        {
            get;
            set;
        }

        [Column("preload")]
        public string preload
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable ints such as this one start at 0 on a new instance, so an unset column
        /// cannot be told apart from a stored 0.
        /// </summary>
        [Column("refundFlag")]
        public int refundFlag
        {
            get;
            set;
        }

        [Column("is_used")]
        public int is_used
        {
            get;
            set;
        }

        [Column("remarks")]
        public string remarks
        {
            get;
            set;
        }

        [Column("download_time")]
        public string download_time
        {
            get;
            set;
        }

        [Column("order_serial")]
        public string order_serial
        {
            get;
            set;
        }

        [Column("completed_time")]
        public DateTime? completed_time
        {
            get;
            set;
        }

        [Column("entry_time")]
        public DateTime? entry_time
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, unlike the other status-style ints, so null here means no value was set rather
        /// than 0.
        /// </summary>
        [Column("complete_status")]
        public int? complete_status
        {
            get;
            set;
        }

        /// <summary>
        /// Null when no tare weight is held, whereas 0 would be a recorded weight of zero.
        /// </summary>
        [Column("tareWeight")]
        public decimal? tareWeight
        {
            get;
            set;
        }

        [Column("download_pic")]
        public int download_pic
        {
            get;
            set;
        }

        [Column("icid")]
        public string icid
        {
            get;
            set;
        }

        [Column("rfid")]
        public string rfid
        {
            get;
            set;
        }

        [Column("driver")]
        public string driver
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor sets this to 1, and usedNumber stays at 0 until a caller changes it.
        /// </summary>
        [Column("useNumber")]
        public int useNumber
        {
            get;
            set;
        }

        [Column("usedNumber")]
        public int usedNumber
        {
            get;
            set;
        }

        [Column("phone")]
        public string phone
        {
            get;
            set;
        }

        [Column("upload_state")]
        public int upload_state
        {
            get;
            set;
        }

        [Column("receipt_state")]
        public int receipt_state
        {
            get;
            set;
        }

        [Column("data_source")]
        public int data_source
        {
            get;
            set;
        }

        [Column("pick_up_type")]
        public int pick_up_type
        {
            get;
            set;
        }


        /// <summary>
        /// Defaults for a new plan: it expires one day after the moment it is built and allows one
        /// use. A plan built at 10:00 today gets tomorrow's date at 10:00, written as text in the
        /// short format, so expire_time is a string, not a DateTime.
        /// </summary>
        // The plan values of the cloud plan version (DownloadData.DownloadCarPlanPic). They are
        // fields, not properties, so that the table mapping takes none of them as a column of
        // car_plan.
        public string serial_no;
        public string license_number;
        public string contract;
        public string serial_number;
        public string weigh_in_date;
        public string goods_name;
        public decimal? predict_put_weight;
        public string client_name;
        public decimal? predict_tare_weight;
        public string target_name;
        public int attach1644;
        public int attach2256;
        public decimal? predict_bulk_rate;

        public car_planEntity()
        {
            // DateTime.Now reads the local clock, so the expiry follows the machine's time zone
            // and clock setting.
            var expireTime = DateTime.Now;
            expireTime = expireTime.AddDays(1);
            // Formatted as text with DateTimeFormat.Short, so changing that format changes the
            // stored expiry text for every new plan.
            this.expire_time = expireTime.ToString(DateTimeFormat.Short);
            this.useNumber = 1;
        }

        /// <summary>
        /// 注册时创建实体
        /// </summary>
        public override void Create()
        {
            // Create runs on an instance that already exists, so the constructor defaults already
            // hold and only the key is set here. A second call replaces the key with a new GUID.
            this.KeyId = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 修改时创建实体
        /// </summary>
        public override void Modify(object keyValue)
        {
        }
    }
}

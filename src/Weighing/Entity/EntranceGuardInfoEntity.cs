/*
 * Maps one gate-passage record (entry and exit plate, passage and time, waybill, gross weight,
 * upload state) onto the EntranceGuardInfo table, keyed by ID. Most time fields are held as
 * strings in whatever format the writer supplies; only entranceGuard_timestamp is numeric.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 闸机传递信息实体类
    /// </summary>
    [Table("EntranceGuardInfo")]
    [PrimaryKey("ID")]
    public class EntranceGuardInfoEntity : BaseEntity
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("serial_number")]
        public string serial_number { get; set; }

        [Column("in_carnumber")]
        public string in_carnumber { get; set; }

        [Column("in_passage")]
        public string in_passage { get; set; }

        [Column("in_time")]
        public string in_time { get; set; }

        [Column("out_carnumber")]
        public string out_carnumber { get; set; }

        [Column("out_passage")]
        public string out_passage { get; set; }

        [Column("out_time")]
        public string out_time { get; set; }

        [Column("way_billNo")]
        public string way_billNo { get; set; }

        /// <summary>
        /// Nullable, so a record can exist before any weight is known.
        /// </summary>
        [Column("gross_weight")]
        public decimal? gross_weight { get; set; }

        [Column("electronic_number")]
        public string electronic_number { get; set; }

        [Column("data_status")]
        public string data_status { get; set; }

        [Column("create_user")]
        public string create_user { get; set; }

        [Column("create_time")]
        public string create_time { get; set; }

        [Column("update_user")]
        public string update_user { get; set; }

        [Column("update_time")]
        public string update_time { get; set; }

        [Column("memo1")]
        public string memo1 { get; set; }

        /// <summary>
        /// Nullable, so null is kept apart from every real status value.
        /// </summary>
        [Column("upload_status")]
        public int? upload_status { get; set; }

        [Column("upload_time")]
        public string upload_time { get; set; }

        /// <summary>
        /// 工单号
        /// </summary>
        [Column("order_serial")]
        public string order_serial { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [Column("entranceGuard_timestamp")]
        public long? entranceGuard_timestamp { get; set; }

        /// <summary>
        /// This override sets no fields itself, so ID and create_time are not filled here.
        /// </summary>
        public override void Create()
        {
        }

        public override void Modify(dynamic keyValue)
        {
            // keyValue is dynamic, so the int conversion happens at run time: 42 sets ID to 42,
            // while the string "42" throws a binder exception rather than being parsed.
            ID = keyValue;
        }
    }
}

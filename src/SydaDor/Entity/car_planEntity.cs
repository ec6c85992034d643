using System;
using System.ComponentModel.DataAnnotations;
using SydaDor.Common;
using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// Maps the car_plan table through FreeSql. The key is the string KeyId, not the integer id, so
    /// id is an ordinary column here and may repeat across rows. IsIdentity is false, so the
    /// database never fills KeyId and every insert must set it first, or FreeSql writes a null or
    /// duplicate key. StringLength 50 caps KeyId at fifty characters in the synced table. The time
    /// fields created_time, expire_time, update_time and download_time are kept as text, so any
    /// ordering or expiry check on them compares strings, not dates. By contrast completed_time and
    /// entry_time are nullable DateTime columns, and complete_status is nullable, meaning null
    /// stands for not yet set. is_used and download_pic are plain Int32 and default to zero on a
    /// new object. The Create and Modify overrides are empty, so saving through them adds no
    /// defaults or audit values of their own.
    /// </summary>
    [Table(Name = "car_plan")]
    public class car_planEntity : BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// id
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = false, StringLength = 50)]
        public string KeyId { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public Int32 id { get; set; }
        /// <summary>
        /// car_number
        /// </summary>
        public string car_number { get; set; }
        /// <summary>
        /// consignee
        /// </summary>
        public string consignee { get; set; }
        /// <summary>
        /// consigner
        /// </summary>
        public string consigner { get; set; }
        /// <summary>
        /// created_person
        /// </summary>
        public string created_person { get; set; }
        /// <summary>
        /// created_time
        /// </summary>
        public string created_time { get; set; }
        /// <summary>
        /// expire_time
        /// </summary>
        public string expire_time { get; set; }
        /// <summary>
        /// pound_type
        /// </summary>
        public string pound_type { get; set; }
        /// <summary>
        /// specification
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// stationid
        /// </summary>
        public string stationid { get; set; }
        /// <summary>
        /// status
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// update_person
        /// </summary>
        public string update_person { get; set; }
        /// <summary>
        /// update_time
        /// </summary>
        public string update_time { get; set; }
        /// <summary>
        /// variety
        /// </summary>
        public string variety { get; set; }
        /// <summary>
        /// memo1
        /// </summary>
        public string memo1 { get; set; }
        /// <summary>
        /// memo2
        /// </summary>
        public string memo2 { get; set; }
        /// <summary>
        /// memo3
        /// </summary>
        public string memo3 { get; set; }
        /// <summary>
        /// memo4
        /// </summary>
        public string memo4 { get; set; }
        /// <summary>
        /// memo5
        /// </summary>
        public string memo5 { get; set; }
        /// <summary>
        /// memo6
        /// </summary>
        public string memo6 { get; set; }
        /// <summary>
        /// memo7
        /// </summary>
        public string memo7 { get; set; }
        /// <summary>
        /// memo8
        /// </summary>
        public string memo8 { get; set; }
        /// <summary>
        /// memo9
        /// </summary>
        public string memo9 { get; set; }
        /// <summary>
        /// memo10
        /// </summary>
        public string memo10 { get; set; }
        /// <summary>
        /// memo11
        /// </summary>
        public string memo11 { get; set; }
        /// <summary>
        /// memo12
        /// </summary>
        public string memo12 { get; set; }
        /// <summary>
        /// memo13
        /// </summary>
        public string memo13 { get; set; }
        /// <summary>
        /// memo14
        /// </summary>
        public string memo14 { get; set; }
        /// <summary>
        /// memo15
        /// </summary>
        public string memo15 { get; set; }
        /// <summary>
        /// memo16
        /// </summary>
        public string memo16 { get; set; }
        /// <summary>
        /// memo17
        /// </summary>
        public string memo17 { get; set; }
        /// <summary>
        /// memo18
        /// </summary>
        public string memo18 { get; set; }
        /// <summary>
        /// is_used
        /// </summary>
        public Int32 is_used { get; set; }
        /// <summary>
        /// download_time
        /// </summary>
        public string download_time { get; set; }
        /// <summary>
        /// order_serial
        /// </summary>
        public string order_serial { get; set; }
        /// <summary>
        /// completed_time
        /// </summary>
        public DateTime? completed_time { get; set; }
        /// <summary>
        /// entry_time
        /// </summary>
        public DateTime? entry_time { get; set; }
        /// <summary>
        /// complete_status
        /// </summary>
        public Int32? complete_status { get; set; }
        /// <summary>
        /// download_pic
        /// </summary>
        public Int32 download_pic { get; set; }
        #endregion
        #region 扩展操作
        /// <summary>
        /// 新增调用
        /// </summary>
        public override void Create()
        {

        }
        /// <summary>
        /// 编辑调用
        /// </summary>
        public override void Modify(object keyValue)
        {

        }

        #endregion
    }
}

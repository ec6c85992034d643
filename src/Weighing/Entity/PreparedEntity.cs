/*
 * Describes a prepared-material record for a weighing ticket: order and batch, supplier and
 * contact, vehicle number and tare weight, source, grade, station, external key, confirmation,
 * queue and upload status, and several timestamps. It has no table or key attribute and does not
 * override Create or Modify here. The time fields are nullable, while Id, Car_weight, status and
 * Is_upload are value types that default to 0 when they are not set. The nested Columns class
 * supplies property names as strings.
 */
using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 称重单备料
    /// </summary>
    public class PreparedEntity : BaseEntity
    {
        /// <summary>
        /// Each constant comes from nameof, which here names the constant itself, so its value is
        /// its own identifier and matches the property of the same name, e.g. Columns.Car_number is
        /// "Car_number" and Columns.status is the lowercase "status". The fields are static
        /// readonly rather than const, so callers read them at run time instead of having them
        /// copied in at compile time.
        /// </summary>
        public class Columns
        {
            /// <summary>
            /// Columns has 18 entries for the 21 properties; DriverPhone, confirmStatus and
            /// Create_Time have no constant.
            /// </summary>
            public static readonly string KeyId = nameof(KeyId);
            public static readonly string Id = nameof(Id);
            public static readonly string Incom_tid = nameof(Incom_tid);
            public static readonly string Batch_no = nameof(Batch_no);
            public static readonly string Owner = nameof(Owner);
            public static readonly string Contact = nameof(Contact);
            public static readonly string Enter_time = nameof(Enter_time);
            public static readonly string Actual_time = nameof(Actual_time);
            public static readonly string Car_number = nameof(Car_number);
            public static readonly string Car_weight = nameof(Car_weight);
            public static readonly string Source_id = nameof(Source_id);
            public static readonly string Tm_id = nameof(Tm_id);
            public static readonly string Region_id = nameof(Region_id);
            public static readonly string Gid = nameof(Gid);
            public static readonly string status = nameof(status);
            public static readonly string Update_time = nameof(Update_time);
            public static readonly string Download_time = nameof(Download_time);
            public static readonly string Is_upload = nameof(Is_upload);
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string KeyId { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string Incom_tid { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        public string Batch_no { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string Owner { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string DriverPhone { get; set; }
        /// <summary>
        /// 进场时间
        /// </summary>
        public DateTime? Enter_time { get; set; }
        /// <summary>
        /// 车辆实际到厂时间
        /// </summary>
        public DateTime? Actual_time { get; set; }

        /// <summary>
        /// 车号
        /// </summary>
        public string Car_number { get; set; }

        /// <summary>
        /// 车辆自重
        /// </summary>
        public decimal Car_weight { get; set; }
        /// <summary>
        /// 材料来源id
        /// </summary>
        public string Source_id { get; set; }
        /// <summary>
        /// 砼强度等级
        /// </summary>
        public string Tm_id { get; set; }
        /// <summary>
        /// 配送站
        /// </summary>
        public string Region_id { get; set; }
        /// <summary>
        /// 外部系统主键
        /// </summary>
        public string Gid { get; set; }
        /// <summary>
        /// 车辆确认状态
        /// </summary>
        public string confirmStatus { get; set; }
        /// <summary>
        /// 车辆排队状态
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public DateTime? Update_time { get; set; }
        /// <summary>
        /// 下载时间
        /// </summary>
        public DateTime? Download_time { get; set; }
        /// <summary>
        /// 是否上传0:未上传1:已上传
        /// </summary>
        public int Is_upload { get; set; }

        /// <summary>
        /// 车辆生成排队序号的时间
        /// </summary>
        public DateTime? Create_Time { get; set; }
    }
}

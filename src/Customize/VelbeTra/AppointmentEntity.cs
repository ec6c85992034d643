/*
 * Maps one row of the Appointment table, keyed by the string appointRecordId, which is not
 * auto-incremented. The ColumnInfo attributes give each property's column type for the data layer
 * that creates and fixes the table. AppointmentBLL reads and writes these objects, and it binds
 * their properties by name as SQL parameters.
 */
using System;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.VelbeTra
{
    /// <summary>
    /// 预约车辆信息表
    /// </summary>
    [Table("Appointment")]
    [PrimaryKey("appointRecordId", AutoIncrement = false)]
    public class AppointmentEntity : BaseEntity
    {
        /// <summary>
        /// 预约记录id
        /// </summary>
        [ColumnInfo(IsPk = true, AutoIncrement = false, ColumnType = ColumnType.String)]
        public string appointRecordId { get; set; }
        /// <summary>
        /// 访客状态
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public int visitorStatus { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string plateNo { get; set; }
        /// <summary>
        /// 访客单位名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string visitorWorkUnit { get; set; }
        /// <summary>
        /// 访客姓名
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string visitorName { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string phoneNo { get; set; }
        /// <summary>
        /// 访问目的id
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string visitPurpose { get; set; }
        /// <summary>
        /// 访问目的名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string visitPurposeName { get; set; }
        /// <summary>
        /// 入场时间
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime visitStartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime visitEndTime { get; set; }
        /// <summary>
        /// 证件号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string certificateNo { get; set; }
        /// <summary>
        /// 访客id
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.String)]
        public string visitorId { get; set; }
        /// <summary>
        /// Defaults to the time the object is built, so a new entity carries its creation time
        /// without setting it.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime created_at { get; set; } = DateTime.Now;
        /// <summary>
        /// Also defaults to construction time; SaveAppointment writes the columns of the entity
        /// passed in.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime updated_at { get; set; } = DateTime.Now;
        /// <summary>
        /// A bool mapped with an Int column type; it is false by default.
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public bool is_used { get; set; } = false;
    }
}

using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using System;

namespace Customize.velvinex
{
    /// <summary>
    /// 预约记录
    /// </summary>
    [Table("Appointment")]
    [PrimaryKey("appointRecordId", AutoIncrement = false)]
    public class AppointmentEntity : BaseEntity
    {
        /// <summary>
        /// 预约记录Id(主键name)
        /// </summary>
        [ColumnInfo(IsPk = true, ColumnType = ColumnType.Text, AutoIncrement = false)]
        public string appointRecordId { get; set; }

        /// <summary>
        /// 访客状态 0-已签离，1-未到场，2-已拜访，3-已退出，4-已失效
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public int visitorStatus { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string plateNo { get; set; }

        /// <summary>
        /// 访客单位
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string visitorWorkUnit { get; set; }

        /// <summary>
        /// 访客姓名
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string visitorName { get; set; }

        /// <summary>
        /// 报备人电话
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string phoneNo { get; set; }

        /// <summary>
        /// 来访事由Id
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string visitPurpose { get; set; }

        /// <summary>
        /// 来访事由名称
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string visitPurposeName { get; set; }

        /// <summary>
        /// 计划到访时间
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime visitStartTime { get; set; }

        /// <summary>
        /// 有效期结束
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime visitEndTime { get; set; }

        /// <summary>
        /// 访客证件号
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string certificateNo { get; set; }

        /// <summary>
        /// 访客Id
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Text)]
        public string visitorId { get; set; }

        /// <summary>
        /// 是否已经使用该预约信息
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.Int)]
        public bool is_used { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime created_at { get; set; } = DateTime.Now;

        /// <summary>
        /// 修改时间
        /// </summary>
        [ColumnInfo(ColumnType = ColumnType.DateTime)]
        public DateTime updated_at { get; set; } = DateTime.Now;
    }
}

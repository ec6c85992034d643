using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 道闸日志（GateLog 表）
    /// </summary>
    [Table("GateLog")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class GateLogEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 流水号（yyMMdd + 通道号 + 五位序号）
        /// </summary>
        public string serial_number { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string lane_id { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string lane_name { get; set; }

        /// <summary>
        /// 日志内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string created_by { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime created_at { get; set; }

        /// <summary>
        /// 响应时间
        /// </summary>
        public DateTime? resp_at { get; set; }

        /// <summary>
        /// 响应结果
        /// </summary>
        public string resp_result { get; set; }
    }
}

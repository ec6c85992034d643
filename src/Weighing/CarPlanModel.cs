using System;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 计划表
    /// </summary>
    [Table("car_plan")]
    [PrimaryKey("KeyId", AutoIncrement = false)]
    public class CarPlanModel : MemoModel
    {
        /// <summary>
        /// key
        /// </summary>
        [Column("keyId")]
        public string KeyId { get; set; }
        /// <summary>
        /// 10位数字
        /// </summary>
        [Column("id")]
        public string id { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        [Column("car_number")]
        public string carNumber { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>
        [Column("consignee")]
        public string consignee { get; set; }
        /// <summary>
        /// 发货人
        /// </summary>
        [Column("consigner")]
        public string consigner { get; set; }
        /// <summary>
        /// Times are kept as strings here, so their format is whatever the source sends.
        /// </summary>
        [Column("created_time")]
        public string createdTime { get; set; }
        /// <summary>
        /// 如果是系统计划那这个字段就写的api
        /// </summary>
        [Column("created_person")]
        public string createdPerson { get; set; }
        /// <summary>
        /// 过磅类型
        /// </summary>
        [Column("pound_type")]
        public string poundType { get; set; }
        [Column("update_person")]
        public string updatePerson { get; set; }
        [Column("update_time")]
        public string updateTime { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        [Column("expire_time")]
        public string expireTime { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        [Column("specification")]
        public string specification { get; set; }
        /// <summary>
        /// 站点id
        /// </summary>
        [Column("stationid")]
        public string stationId { get; set; }
        /// <summary>
        /// 计划执行状态，0未执行，1过磅中，2完成
        /// </summary>
        [Column("status")]
        public string status { get; set; }
        /// <summary>
        /// 废弃的
        /// </summary>
        [Column("statusNew")]
        public string statusNew { get; set; }
        /// <summary>
        /// 是否停用
        /// </summary>
        [Column("is_used")]
        public int isUsed { get; set; }
        /// <summary>
        /// 货物名称
        /// </summary>
        [Column("variety")]
        public string variety { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        [Column("order_serial")]
        public string orderSerial { get; set; }
        /// <summary>
        /// 预皮重
        /// </summary>
        [Column("tareWeight")]
        public decimal? tareWeight { get; set; }
        /// <summary>
        /// 和关联业务
        /// </summary>
        [Column("icid")]
        public string icid { get; set; }
        [Column("rfid")]
        public string rfid { get; set; }
        /// <summary>
        /// 司机姓名
        /// </summary>
        [Column("driver")]
        public string driver { get; set; }
        /// <summary>
        /// 预装
        /// </summary>
        [Column("preload")]
        public string preload { get; set; }
        /// <summary>
        /// useNumber starts at 1 and usedNumber at 0, so a new plan allows one weighing with none
        /// used.
        /// </summary>
        [Column("useNumber")]
		public int? useNumber { get; set; } = 1;
        /// <summary>
        /// No Column attribute, so the name of the mapped column is whatever the mapper derives
        /// from the property name.
        /// </summary>
        public int? usedNumber { get; set; } = 0;
        /// <summary>
        /// 下载页面的时间，每次更新都要删主，然后添加
        /// </summary>
        public System.DateTime download_time { get; set; }

        /// <summary>
        /// 该下载的图片是否已经下载，每次更新计划重置为0
        /// </summary>
        public int download_pic { get; set; } = 0;

        public string phone { get; set; }
        
    }
}

using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 称重记录实体
    /// </summary>
    [Table("vweight_information")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class T_vweight_informationEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Column("id")]
        public string id { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        [Column("stationid")]
        public string stationid { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        [Column("stationname")]
        public string stationname { get; set; }

        /// <summary>
        /// 流水号
        /// </summary>
        [Column("serial_number")]
        public string serial_number { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        [Column("car_number")]
        public string car_number { get; set; }

        /// <summary>
        /// 磅单类型
        /// </summary>
        [Column("pound_type")]
        public string pound_type { get; set; }

        /// <summary>
        /// 发货单位
        /// </summary>
        [Column("consigner")]
        public string consigner { get; set; }

        /// <summary>
        /// 收货单位
        /// </summary>
        [Column("consignee")]
        public string consignee { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        [Column("variety")]
        public string variety { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [Column("specification")]
        public string specification { get; set; }

        /// <summary>
        /// 毛重
        /// </summary>
        [Column("gross_weight")]
        public decimal? gross_weight { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        [Column("tare_weight")]
        public decimal? tare_weight { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        [Column("net_weight")]
        public decimal? net_weight { get; set; }

        /// <summary>
        /// 扣重
        /// </summary>
        [Column("deduction_weight")]
        public decimal? deduction_weight { get; set; }

        /// <summary>
        /// 实际重量
        /// </summary>
        [Column("actual_weight")]
        public decimal? actual_weight { get; set; }

        /// <summary>
        /// 第一次称重时间
        /// </summary>
        [Column("first_weighing_time")]
        public string first_weighing_time { get; set; }

        /// <summary>
        /// 第二次称重时间
        /// </summary>
        [Column("second_weighing_time")]
        public string second_weighing_time { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [Column("price")]
        public decimal? price { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [Column("money")]
        public decimal? money { get; set; }

        /// <summary>
        /// 系数
        /// </summary>
        [Column("coefficient")]
        public decimal? coefficient { get; set; }

        /// <summary>
        /// 设备载量
        /// </summary>
        [Column("capacity")]
        public decimal? capacity { get; set; }

        /// <summary>
        /// 过磅费
        /// </summary>
        [Column("weighing_charges")]
        public decimal? weighing_charges { get; set; }

        /// <summary>
        /// 毛重操作员
        /// </summary>
        [Column("gross_weighman")]
        public string gross_weighman { get; set; }

        /// <summary>
        /// 皮重操作员
        /// </summary>
        [Column("tare_weighman")]
        public string tare_weighman { get; set; }

        /// <summary>
        /// 毛重磅单号
        /// </summary>
        [Column("gross_pound_number")]
        public string gross_pound_number { get; set; }

        /// <summary>
        /// 皮重磅单号
        /// </summary>
        [Column("tare_pound_number")]
        public string tare_pound_number { get; set; }

        /// <summary>
        /// 毛重时间
        /// </summary>
        [Column("gross_weight_time")]
        public string gross_weight_time { get; set; }

        /// <summary>
        /// 皮重时间
        /// </summary>
        [Column("tare_weight_time")]
        public string tare_weight_time { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        [Column("data_status")]
        public string data_status { get; set; }

        /// <summary>
        /// 备注1
        /// </summary>
        [Column("memo1")]
        public string memo1 { get; set; }

        /// <summary>
        /// 备注2
        /// </summary>
        [Column("memo2")]
        public string memo2 { get; set; }

        /// <summary>
        /// 备注3
        /// </summary>
        [Column("memo3")]
        public string memo3 { get; set; }

        /// <summary>
        /// 备注4
        /// </summary>
        [Column("memo4")]
        public string memo4 { get; set; }

        /// <summary>
        /// 备注5
        /// </summary>
        [Column("memo5")]
        public string memo5 { get; set; }

        /// <summary>
        /// 备注6
        /// </summary>
        [Column("memo6")]
        public string memo6 { get; set; }

        /// <summary>
        /// 备注7
        /// </summary>
        [Column("memo7")]
        public string memo7 { get; set; }

        /// <summary>
        /// 备注8
        /// </summary>
        [Column("memo8")]
        public string memo8 { get; set; }

        /// <summary>
        /// 备注9
        /// </summary>
        [Column("memo9")]
        public string memo9 { get; set; }

        /// <summary>
        /// 备注10
        /// </summary>
        [Column("memo10")]
        public string memo10 { get; set; }

        /// <summary>
        /// 备注11
        /// </summary>
        [Column("memo11")]
        public string memo11 { get; set; }

        /// <summary>
        /// 备注12
        /// </summary>
        [Column("memo12")]
        public string memo12 { get; set; }

        /// <summary>
        /// 备注13
        /// </summary>
        [Column("memo13")]
        public string memo13 { get; set; }

        /// <summary>
        /// 备注14
        /// </summary>
        [Column("memo14")]
        public string memo14 { get; set; }

        /// <summary>
        /// 备注15
        /// </summary>
        [Column("memo15")]
        public string memo15 { get; set; }

        /// <summary>
        /// 备注16
        /// </summary>
        [Column("memo16")]
        public string memo16 { get; set; }

        /// <summary>
        /// 备注17
        /// </summary>
        [Column("memo17")]
        public string memo17 { get; set; }

        /// <summary>
        /// 备注18
        /// </summary>
        [Column("memo18")]
        public string memo18 { get; set; }

        /// <summary>
        /// 备注19
        /// </summary>
        [Column("memo19")]
        public string memo19 { get; set; }

        /// <summary>
        /// 备注20
        /// </summary>
        [Column("memo20")]
        public string memo20 { get; set; }

        /// <summary>
        /// 备注21
        /// </summary>
        [Column("memo21")]
        public string memo21 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("weighing_type")]
        public string weighing_type { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadKdState")]
        public int? uploadKdState { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadKdState2")]
        public int? uploadKdState2 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadKdState3")]
        public int? uploadKdState3 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("upload_time")]
        public string upload_time { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        public DateTime? zc_upload_time { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadMeterState")]
        public int? uploadMeterState { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("unit1")]
        public string unit1 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("order_serial")]
        public string order_serial { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("car_serial")]
        public string car_serial { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("loadingStatus")]
        public int? loadingStatus { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadZcState")]
        public int? uploadZcState { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadZcState2")]
        public int? uploadZcState2 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("uploadZcState3")]
        public int? uploadZcState3 { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("first_weight")]
        public decimal? first_weight { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("second_weight")]
        public decimal? second_weight { get; set; }

        /// <summary>
        /// 不是主键
        /// </summary>
        [Column("upload_count")]
        public int upload_count { get; set; }
    }
}

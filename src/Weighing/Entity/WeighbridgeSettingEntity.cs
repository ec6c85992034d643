using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 过衡器设置
    /// </summary>
    [TableAttribute("WeighbridgeSetting")]
    [PrimaryKeyAttribute("WeighbridgeNum", AutoIncrement = false)]
    public class WeighbridgeSettingEntity : BaseEntity
    {
        #region 实体构造器

        /// <summary>
        /// The key is not auto-increment, so WeighbridgeNum must be set before an insert. Reusing a
        /// number already in the table will clash with the existing row for that scale.
        /// </summary>
        public WeighbridgeSettingEntity() { }

        #endregion

        #region 属性成员

        /// <summary>
        /// 设备
        /// </summary>
        public int WeighbridgeNum { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string WeighbridgeName { get; set; }
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enble { get; set; }
        /// <summary>
        /// 地感线1
        /// </summary>
        public bool GroundCoil_1 { get; set; }
        /// <summary>
        /// 地感线2
        /// </summary>
        public bool GroundCoil_2 { get; set; }
        /// <summary>
        /// 横杆1
        /// </summary>
        public bool Gate_1 { get; set; }
        /// <summary>
        /// 横杆2
        /// </summary>
        public bool Gate_2 { get; set; }
        /// <summary>
        /// 信号灯1
        /// </summary>
        public bool TrafficLight_1 { get; set; }
        /// <summary>
        /// 信号灯2
        /// </summary>
        public bool TrafficLight_2 { get; set; }
        /// <summary>
        /// 光栅1
        /// </summary>
        public bool Grating_1 { get; set; }
        /// <summary>
        /// 光栅2
        /// </summary>
        public bool Grating_2 { get; set; }
        /// <summary>
        /// 光栅3
        /// </summary>
        public bool Grating_3 { get; set; }
        /// <summary>
        /// 光栅4
        /// </summary>
        public bool Grating_4 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 超标阈值
        /// </summary>
        public string Morethan { get; set; }
        /// <summary>
        /// 亏量阈值
        /// </summary>
        public string Lessthan { get; set; }
        /// <summary>
        /// 震荡阈值
        /// </summary>
        public string Oscillation { get; set; }

        /// <summary>
        /// 分度值
        /// </summary>
        public int ScaleDivision { get; set; }
        /// <summary>
        /// 位数
        /// </summary>
        public int Digits { get; set; }

        #endregion
    }
}

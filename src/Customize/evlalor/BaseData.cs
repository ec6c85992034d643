namespace Customize.evlalor
{
    /// <summary>
    /// 基础数据查询职能拆分
    /// </summary>
    public class BaseData
    {
        /// <summary>
        /// 地磅code
        /// </summary>
        public string stationcode { get; set; }
        /// <summary>
        /// 地磅名称
        /// </summary>
        public string stationname { get; set; }
        /// <summary>
        /// 信用编码
        /// </summary>
        public string socialcreditcode { get; set; }
        /// <summary>
        /// 行政区划编码
        /// </summary>
        public string areacode { get; set; }
        /// <summary>
        /// 企业类型
        /// </summary>
        public string enterprisetype { get; set; }
        /// <summary>
        /// 企业状态
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 企业法人
        /// </summary>
        public string legalname { get; set; }
        /// <summary>
        /// 地磅运行状态
        /// </summary>
        public int operstatus { get; set; }
        /// <summary>
        /// 是否接入重量采集设备
        /// </summary>
        public int weightequipment { get; set; }
        /// <summary>
        /// 重量采集设备是否接入我省监控
        /// </summary>
        public int weightequipmentmonitor { get; set; }
        /// <summary>
        /// 是否接入视频监控设备
        /// </summary>
        public int videoequipment { get; set; }
        /// <summary>
        /// 视频采集设备是否接入我省监控
        /// </summary>
        public int videoequipmentmonitor { get; set; }
    }
}

using System.Collections.Generic;

namespace Customize.Gddc
{
    /// <summary>
    /// 过磅数据: what GdDomesticContainer posts for one weigh ticket (the detection, its pictures,
    /// videos and containers). Written from GdDomesticContainer, which fills and logs it.
    /// </summary>
    public class GateData
    {
        public GateDetection gateDetection { get; set; }

        public List<ImageInfo> imageList { get; set; } = new List<ImageInfo>();

        public List<VideoInfo> videoList { get; set; } = new List<VideoInfo>();

        public List<CtnInfo> containerInfoList { get; set; } = new List<CtnInfo>();
    }

    /// <summary>
    /// 过磅检测信息, as GdDomesticContainer.GetGateData fills it.
    /// </summary>
    public class GateDetection
    {
        /// <summary>
        /// 称重单流水号
        /// </summary>
        public string weightingSerial { get; set; }

        /// <summary>
        /// 车牌 (base64)
        /// </summary>
        public string licensePlate { get; set; }

        /// <summary>
        /// 车轴数
        /// </summary>
        public string axleNum { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public decimal vehicleWeight { get; set; }

        /// <summary>
        /// 毛重
        /// </summary>
        public decimal totalWeight { get; set; }

        /// <summary>
        /// 磅站编码 (base64)
        /// </summary>
        public string gateCode { get; set; }

        /// <summary>
        /// 检查点
        /// </summary>
        public int gateWay { get; set; }

        /// <summary>
        /// 过磅时间
        /// </summary>
        public string gateTime { get; set; }

        /// <summary>
        /// 集装箱个数
        /// </summary>
        public int containerNum { get; set; }
    }

    /// <summary>
    /// 集装箱信息: a container and its pictures.
    /// </summary>
    public class CtnInfo
    {
        /// <summary>
        /// 集装箱数
        /// </summary>
        public int? containerCount { get; set; }

        public List<ImageInfo> imageList { get; set; } = new List<ImageInfo>();
    }
}

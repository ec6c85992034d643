using System.Collections.Generic;

namespace Customize.norrenia
{
    /// <summary>
    /// One gate record sent to the platform (GdDomesticContainer.UploadGateData): the gate
    /// detection with its containers, pictures and videos.
    /// </summary>
    public class GateData
    {
        public GateDetection gateDetection { get; set; }

        public List<ContainerInfo> containerInfoList { get; set; } = new List<ContainerInfo>();

        public List<ImageInfo> imageList { get; set; } = new List<ImageInfo>();

        public List<VideoInfo> videoList { get; set; } = new List<VideoInfo>();
    }

    /// <summary>
    /// 道口检测数据
    /// </summary>
    public class GateDetection
    {
        public string weightingSerial { get; set; }
        public string licensePlate { get; set; }
        public string axleNum { get; set; }
        public decimal vehicleWeight { get; set; }
        public decimal totalWeight { get; set; }
        public string gateCode { get; set; }
        public int gateWay { get; set; }
        public string gateTime { get; set; }
        public int containerNum { get; set; }
    }

    /// <summary>
    /// One container on the truck, with its pictures.
    /// </summary>
    public class ContainerInfo
    {
        public List<ImageInfo> imageList { get; set; } = new List<ImageInfo>();
    }
}

using System.Collections.Generic;
using GateDetection = Customize.Gddc.GateDetection;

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
    /// One container on the truck, with its pictures.
    /// </summary>
    public class ContainerInfo
    {
        public List<ImageInfo> imageList { get; set; } = new List<ImageInfo>();
    }
}

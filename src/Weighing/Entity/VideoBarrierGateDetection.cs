using System.Collections.Generic;

namespace Weighing.Entity
{
    /// <summary>
    /// 视频检测-过车记录
    /// </summary>
    public class VideoBarrierGateDetection
    {
        /// <summary>
        /// GMT时间，获取的时间将在图片生成时刻前1秒的时间
        /// </summary>
        public string startTime { get; set; }

        /// <summary>
        /// GMT时间，获取的时间将在图片生成时刻前1秒的时间 
        /// </summary>
        public string endTime { get; set; }

        /// <summary>
        /// 产品型号：3-R300(未知产品型号默认为3)
        /// </summary>
        public int model { get; set; }

        /// <summary>
        /// 视频检测器的工作模式, eTrigger=开闸上报<para/>  eMotor=动态抓拍<para/>  eFlashLamp=频闪抓拍 
        /// </summary>
        public string mode { get; set; }

        /// <summary>
        /// 该属性已不再使用，请以后不要使用该属性
        /// </summary>
        public int recognizedContainerNum { get; set; }

        /// <summary>
        /// 集装箱信息
        /// </summary>
        public List<ContainerInfo> ContainerInfo { get; set; }

        /// <summary>
        /// 车牌信息
        /// </summary>
        public HikPlateInfo PlateInfo { get; set; }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public VehicleInfo VehicleInfo { get; set; }

        /// <summary>
        /// 这个图片类型属于当前触发图片类型的真实的数量
        /// </summary>
        public int pictureNum { get; set; }

        /// <summary>
        /// 集装箱号图片列表
        /// </summary>
        public List<ContainerNumPictureListList> ContainerNumPictureListList { get; set; }

        /// <summary>
        /// 车牌小图
        /// </summary>
        public LicensePlatePicture LicensePlatePicture { get; set; }

        /// <summary>
        /// 车辆全景小图
        /// </summary>
        public VehiclePicture VehiclePicture { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace Weighing.Pribera
{
    //车辆抓拍识别结果
    public class VehicleRcogResult
    {
        /// <summary>
        /// 目标图片
        /// </summary>
        public string targetPicUrl { set; get; }

        /// <summary>
        /// 目标属性
        /// </summary>
        public Dictionary<string, object> targetAttrs { set; get; }

        /// <summary>
        /// 车辆
        /// </summary>
        public List<Target> target { set; get; }

        /// <summary>
        /// 称重
        /// </summary>
        public VehicleWeight vehicleWeight { set; get; }
    }

    /// <summary>
    /// Plate fields recognized from a snapshot. Each field is a VehicleInfo, so every value carries
    /// its own confidence score.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public VehicleInfo plateNo { set; get; }

        /// <summary>
        /// 车牌类型
        /// </summary>
        public VehicleInfo plateType { set; get; }

        /// <summary>
        /// 车牌颜色
        /// </summary>
        public VehicleInfo plateColor { set; get; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public VehicleInfo vehicleType { set; get; }
    }

    /// <summary>
    /// One recognized attribute value with its confidence. Confidence defaults to 100, so a result
    /// built without a score reads as fully confident rather than zero.
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// 属性值
        /// </summary>
        public string value { set; get; }

        /// <summary>
        /// 置信度
        /// </summary>
        public double confidence { set; get; } = 100;
    }

    /// <summary>
    /// Weight measured with the snapshot. isOverWeight is a string, not a bool, so callers must
    /// compare it against the text the sending side uses. overWeight is kept as its own field
    /// beside weight and limitWeight; this type does not derive it from them.
    /// </summary>
    public class VehicleWeight
    {
        /// <summary>
        /// 是否超重
        /// </summary>
        public string isOverWeight { set; get; }

        /// <summary>
        /// 轴数
        /// </summary>
        public int axleNum { set; get; }

        /// <summary>
        /// 超重重量
        /// </summary>
        public double overWeight { set; get; }

        /// <summary>
        /// 车总重
        /// </summary>
        public double weight { set; get; }

        /// <summary>
        /// 载重上限
        /// </summary>
        public double limitWeight { set; get; }

        /// <summary>
        /// 轴距
        /// </summary>
        public double axleLen { set; get; }
    }

    //监控视频
    public class Videos
    {
        /// <summary>
        /// 视频名称
        /// </summary>
        public string videoName { set; get; }

        /// <summary>
        /// 视频类型
        /// </summary>
        public string videoType { set; get; }

        /// <summary>
        /// 视频地址
        /// </summary>
        public string videoUrl { set; get; }
    }

    /// <summary>
    /// 称重信息
    /// </summary>
    public class WeightInfo
    {
        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName { set; get; }
        /// <summary>
        /// 工程编号
        /// </summary>
        public string ProjectCode { set; get; }
        /// <summary>
        /// 车牌照
        /// </summary>
        public string CarNumber { get; set; }
        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 材料名称
        /// </summary>
        public string MaterialName { get; set; }
        /// <summary>
        /// 材料品牌
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specifications { get; set; }
        /// <summary>
        ///毛重
        /// </summary>
        public decimal GrossWeight { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        public decimal Tare { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        public decimal NetWeight { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 毛重时间
        /// </summary>
        public DateTime GrossWeightTime { get; set; }
        /// <summary>
        /// 皮重时间
        /// </summary>
        public DateTime TareTime { get; set; }
        /// <summary>
        /// 抓拍照片
        /// </summary>
        public List<ImgList> ImgList { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
}

using Newtonsoft.Json;
using System;

namespace Weighing
{
    /// <summary>
    /// Plate recognition result. The image byte arrays are excluded from JSON.
    /// </summary>
    public class PlateInfo
    {
        public string PlateColor { get; set; } = string.Empty;
        public string VehicleColor { get; set; } = string.Empty;
        public string VehicleType { get; set; } = string.Empty;

        /// <summary>
        /// Set once when the object is created and has no setter, so after deserialisation it holds
        /// the load time, not the original value.
        /// </summary>
        public DateTime ReceivingTime { get; } = DateTime.Now;

        public PlateInfo()
        {
        }

        /// <summary>
        /// 车牌号国家ID
        /// </summary>
        public string CountryId { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string Plate { get; set; }

        /// <summary>
        /// 轮轴数
        /// </summary>
        public uint AxleNum { get; set; }

        /// <summary>
        /// 车牌号省份ID
        /// </summary>
        public string ProvinceId { get; set; }

        /// <summary>
        /// 车牌号省份
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 场信Id（用于区分不同场信）
        /// </summary>
        public string AreaId { get; set; }

        /// <summary>
        /// 车辆来源摄像头设备IP
        /// </summary>
        public string CameraIP { get; set; }

        /// <summary>
        /// 车辆来向
        /// </summary>
        public CommingDirection CameFrom { get; set; }

        /// <summary>
        /// 车长
        /// </summary>
        public uint CarLength { get; set; }

        /// <summary>
        /// 车宽
        /// </summary>
        public uint CarWidth { get; set; }

        /// <summary>
        /// 车高
        /// </summary>
        public uint CarHeight { get; set; }

        /// <summary>
        /// 附加信息
        /// </summary>
        public object AppendInfo { get; set; }

        /// <summary>
        /// 车辆识别抓拍车牌原图
        /// </summary>
        [JsonIgnore]
        public byte[] PlateImage { get; set; }

        /// <summary>
        /// 车辆识别特写抓拍图
        /// </summary>
        [JsonIgnore]
        public byte[] CloseUpImage { get; set; }

        /// <summary>
        /// 是否是智能告警区域，是则出现车牌就语音播报
        /// </summary>
        public bool IsAlaremArea
        {
            // When true, the plate is announced by voice as soon as it is seen.
            get; set;
        }

        /// <summary>
        /// 进出方向，进0  出1 其他-1
        /// </summary>
        public int InOrOut
        {
            // 0 means in, 1 out, -1 other.
            get; set;
        }

        /// <summary>
        /// 上次出牌时间
        /// </summary>
        public DateTime LastPlateTime { get; set; }

        /// <summary>
        /// 图片保存名
        /// </summary>
        public string PictureTicks
        {
            get; set;
        }
    }
}

using System;

namespace Customize.轮廓采集
{
    /// <summary>
    /// Sizes are in centimetres and nullable, so a missing dimension counts as having no value.
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string Plate { get; set; }

        /// <summary>
        /// 车牌时间
        /// </summary>
        public DateTime PlateTime { get; set; }

        /// <summary>
        /// 车辆抓拍时间
        /// </summary>
        public DateTime VehicleTime { get; set; }

        /// <summary>
        /// 长度，单位：厘米
        /// </summary>
        public int? Length { get; set; }

        /// <summary>
        /// 宽度，单位：厘米
        /// </summary>
        public int? Width { get; set; }

        /// <summary>
        /// 高度，单位：厘米
        /// </summary>
        public int? Height { get; set; }

        /// <summary>
        /// 是否有值
        /// </summary>
        public bool HasValue => Length > 0 && Width > 0 && Height > 0 && !string.IsNullOrWhiteSpace(Plate);
    }
}

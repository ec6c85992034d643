using System;

namespace Weighing
{
    /// <summary>
    /// Weighing report frame fields, all held as strings, so numeric checks and unit conversions
    /// happen outside this class.
    /// </summary>
    public class HikWeightDataModel
    {
             /// <summary>
        /// 版本 4bit
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 内容长度 8bit
        /// </summary>
        public string ContentLength { get; set; }
        /// <summary>
        /// 序列号 16bit
        /// </summary>
        public string Seq { get; set; }
        /// <summary>
        /// 指令类型 16bit
        /// </summary>
        public string InstructionType { get; set; }
        /// <summary>
        /// 发送时间戳 32bit
        /// </summary>
        public string SendTimeStamp { get; set; }
        /// <summary>
        /// 生成时间戳 32bit
        /// </summary>
        public string GenerateTimeStamp { get; set; }
        /// <summary>
        /// 自定义设备号 32bit
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 经相机识别的垃圾桶编号 32bit
        /// </summary>
        public string DirtyBinID { get; set; }
        /// <summary>
        /// 经相机识别的垃圾车牌号
        /// </summary>
        public string PlateNo { get; set; }
        /// <summary>
        /// 经相机识别的单位编号 32bit
        /// </summary>
        public string FacilitiesNo { get; set; }
        /// <summary>
        /// 经相机识别的垃圾类型 32bit
        /// </summary>
        public string DirtyType { get; set; }
        /// <summary>
        /// 0：出场 1：入场
        /// </summary>
        public string InOut { get; set; }
        /// <summary>
        /// 经重量传感器识别的垃圾净重 32bit
        /// </summary>
        public string NetWeight { get; set; }
        /// <summary>
        /// 经重量传感器识别的垃圾车皮重 32bit
        /// </summary>
        public string TareWeight { get; set; }
        /// <summary>
        /// 经重量传感器识别的垃圾车毛重 32bit
        /// </summary>
        public string GrossWeight { get; set; }
        /// <summary>
        /// 完整性检测码 16bit
        /// </summary>
        public string Crc16 { get; set; }
    }
}

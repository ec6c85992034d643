using System;

namespace Weighing
{
    /// <summary>
    /// 封装过磅信息发送类
    /// </summary>
    public class WeightDataModel
    {
        /// <summary>
        /// 协议版本
        /// </summary> 
        public string Version { get; set; }

        /// <summary>
        /// 请求体长度
        /// </summary>
        public string ContentLength { get; set; }

        /// <summary>
        /// 上传唯一标识
        /// </summary>
        public string Seq { get; set; }

        /// <summary>
        /// 1:获取车牌识别信息
        /// 2:推送过磅结果
        /// 3:上传车辆抓拍
        /// 4:上传环境监控设备数据
        /// 5:上传消息提醒
        /// </summary>
        public string InstructionType { get; set; }

        /// <summary>
        /// 设备发送时间戳(单位毫秒) 
        /// </summary>
        public string SendTimeStamp { get; set; }

        /// <summary>
        /// 设备生成数据时间戳
        /// </summary>
        public string GenerateTimeStamp { get; set; }

        /// <summary>
        /// 平台生产时间戳
        /// </summary>
        public string PlatGenerateTimeStamp { get; set; }

        /// <summary>
        /// 平台ID 唯一标识
        /// </summary>
        public string PlatID { get; set; }

        /// <summary>
        /// 设备ID 唯一标识
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// 收费站ID   唯一标识
        /// </summary>
        public string DirtyBinID { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNo { get; set; }

        /// <summary>
        /// 处置场所编号
        /// </summary>
        public string FacilitiesNo { get; set; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public string DirtyType { get; set; }

        /// <summary>
        /// 0出场 1进场
        /// </summary>
        public string InOut { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        public string NetWeight { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public string TareWeight { get; set; }

        /// <summary>
        /// 毛重
        /// </summary>
        public string GrossWeight { get; set; }

        /// <summary>
        /// 校验位
        /// </summary>
        public string Crc16 { get; set; }


    }
}

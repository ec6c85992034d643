using System;

namespace Weighing
{
    /// <summary>
    /// Reply frame fields, each kept as a string; the bit widths in the comments describe the wire
    /// format, not any limit the class enforces.
    /// </summary>
    public class HikIoTResponse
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
        /// 自定义设备号 32bit
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 返回内容长度 16bit
        /// </summary>
        public string RespLength { get; set; }
        /// <summary>
        /// 返回内容(变长)
        /// </summary>
        public string RespContent { get; set; }
        /// <summary>
        /// 完整性检测码 16bit
        /// </summary>
        public string Crc16 { get; set; }

    }
}

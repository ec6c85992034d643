using System;

namespace Weighing.Entity
{
    /// <summary>
    /// PLC通用设备模型
    /// </summary>
    public class PlcCommonModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public PlcControlTypeEnum Type { get; set; }
    }
}

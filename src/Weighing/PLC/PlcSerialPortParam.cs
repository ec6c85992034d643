namespace Weighing.PLC
{
    /// <summary>
    /// Serial settings passed to the PLC layer; dataBit, stopBit and type are bools, so each
    /// carries only two choices.
    /// </summary>
    public struct  PlcSerialPortParam
    {
        /// <summary>
        /// 数据位
        /// </summary>
        public bool dataBit;
        /// <summary>
        /// 校验
        /// </summary>
        public int check;
        /// <summary>
        /// 停止
        /// </summary>
        public bool stopBit;

        /// <summary>
        /// 波特率
        /// </summary>
        public int Baud;
        /// <summary>
        /// 类型
        /// </summary>
        public bool type ;

    }

}

namespace ALVIMEX.Device
{
    /// <summary>
    /// Holds one reading from the weighbridge instrument: the signal, unit, display text, whether
    /// the weight is stable, and extra parameters.
    /// </summary>
    public class WriteWeighbridgeInfo
    {
        /// <summary>
        /// 指示信号
        /// </summary>
        public string InstrumentSignal { get; set; }
        /// <summary>
        /// 获取计量单位
        /// </summary>
        public string WeightUnit { get; set; }
        /// <summary>
        /// 读取显示屏
        /// </summary>
        public string ShowMessage { get; set; }
        /// <summary>
        /// 稳定信号
        /// </summary>
        public bool StableSignal { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string[] DataParam { get; set; }
    }
}

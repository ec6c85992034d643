namespace Customize.lanmefen
{
    /// <summary>
    /// Every field is sent as a string, including the weight and the axle code.
    /// </summary>
    public class SaveTrkAxlesModel
    {

        /// <summary>
        /// 车牌号
        /// </summary>
        public string Trk { get; set; }

        /// <summary>
        /// 地磅重量
        /// </summary>
        public string PoundWgt { get; set; }

        /// <summary>
        /// 轴数
        /// 轴数编码，1 - 两轴，2 - 三轴，3 - 四轴，4 - 五轴及以上
        /// </summary>
        public string Axles { get; set; }

        /// <summary>
        /// 超重率百分比
        /// 当地磅重量大于额定重量符合通行标准时，计算整数百分比（ < 45 % = 1，≤65 % = 2，65 % = 3） ，超过通行标准时数值继续增加，即大于65 passStandard++ =超过通行标准百分比
        /// 当地磅重量小于额定重量时，设置为0，如0吨、0公斤车
        /// </summary>
        public string OverWeight { get; set; }
    }
}

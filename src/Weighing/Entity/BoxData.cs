namespace Weighing.Entity
{
    /// <summary>
    /// 集装箱业务参数实体类
    /// </summary>
    public class BoxData
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string carNumber { get; set; }

        /// <summary>
        /// 集装箱柜号
        /// </summary>
        public string containerNum { get; set; }

        /// <summary>
        /// 集装箱规格号
        /// </summary>
        public string containerISONum { get; set; }
    }
}

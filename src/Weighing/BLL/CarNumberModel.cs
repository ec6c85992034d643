/*
 * One vehicle entry with every field as a string, including numbers such as tareWeight, axles and
 * carLimit and the times expirationTime and updateTime. Any numeric or date use therefore needs
 * conversion.
 */
namespace Weighing.BLL
{
    public class CarNumberModel
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string carNumber { get; set; }
        public string delFlag { get; set; }
        public string expirationTime { get; set; }
        public string id { get; set; }
        public string syncVersion { get; set; }
        public string type { get; set; }
        public string tareWeight { get; set; }
        /// <summary>
        /// 轴数
        /// </summary>
        public string axles { get; set; }
        public string consignee { get; set; }
        public string consigner { get; set; }
        public string variety { get; set; }
        public string specification { get; set; }
        /// <summary>
        /// 运载量（车辆限载）
        /// </summary>
        public string carLimit { get; set; }
        public string updateTime { get; set; }
    }
}

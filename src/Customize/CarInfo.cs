using Weighing.Entity;

/// <summary>
/// 车辆信息
/// </summary>
namespace Customize
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public class CarInfo
    {
        /// <summary>
        /// Parameterless constructor, so serializers and object initializers can create a CarInfo
        /// with every property left at its default.
        /// </summary>
        public CarInfo()
        {

        }
        /// <summary>
        /// 车牌
        /// </summary>
        public string Plate { get; set; }
        /// <summary>
        /// 车辆卡号
        /// </summary>
        public string CardId { get; set; }
        /// <summary>
        /// 当前重量
        /// </summary>
        public decimal CurrentWeight { get; set; }

    }
}

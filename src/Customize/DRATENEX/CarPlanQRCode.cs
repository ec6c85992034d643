namespace Customize.DRATENEX
{
    /// <summary>
    /// The car plan's QR code as DRATENEX reads it: the plate of the truck.
    /// </summary>
    public class CarPlanQRCode
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string carNumber { get; set; }
    }
}

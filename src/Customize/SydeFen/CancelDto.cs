namespace Customize.SydeFen
{
    /// <summary>
    /// 作废入参
    /// </summary>
    public class CancelDto: RequestBase
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderNo { get; set; } 
    }
}

using System;

namespace Weighing
{
    public static partial class Utils
    {
        /// <summary>
        /// 生成订单号: the local time to the millisecond (yyyyMMddHHmmssfff). PayForm appends it to
        /// the batch code to fill blank device id, terminal SN and terminal name.
        /// </summary>
        public static string GetOrderNumber()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}

/*
 * Provides the shared data-access object for order vehicle detail rows, built on DataDB rather
 * than BaseDB, and a plain summary object for grouped order figures.
 */
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 订单车辆明细
    /// </summary>
    public class OrderCarDetailBLL : DataDB<OrderCarDetailEntity>
    {
        private OrderCarDetailBLL()
        {
        }

        private static OrderCarDetailBLL instance = null;
        private static readonly object lockHelper = new object();
        /// <summary>
        /// 实例化
        /// </summary>
        public static OrderCarDetailBLL Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        // The instance is rechecked inside the lock so concurrent first callers
                        // cannot each build one.
                        if (instance == null)
                            instance = new OrderCarDetailBLL();
                    }
                }
                return instance;
            }
        }
    }

    /// <summary>
    /// Carries one summary line: a goods variety, a station and a type, with a vehicle count and a
    /// list of plates; it has no behaviour of its own.
    /// </summary>
    public class OrderSummaryDto
    {
        public OrderSummaryDto()
        {
        }
        /// <summary>
        /// 货物
        /// </summary>
        public string variety { get; set; }
        /// <summary>
        /// 站口
        /// </summary>
        public string stationId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 台次车数
        /// </summary>
        public int amount { get; set; }
        /// <summary>
        /// 车牌列表
        /// </summary>
        public IEnumerable<string> carNumberList { get; set; }
    }
}

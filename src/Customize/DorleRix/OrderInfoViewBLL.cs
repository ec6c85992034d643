/*
 * Singleton query helper over the view_order_info view mapped by OrderInfoEntity; it looks up
 * orders by order_id.
 */
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.DorleRix
{
    public class OrderInfoViewBLL : ThirdPartyDB<OrderInfoEntity>
    {
        private OrderInfoViewBLL() { }

        public static readonly OrderInfoViewBLL Instance = new OrderInfoViewBLL();

        public OrderInfoEntity GetOrderById(string orderId)
        {
            return base.Get(m => m.order_id == orderId);
        }
}
}

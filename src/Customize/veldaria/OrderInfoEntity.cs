/*
 * Maps an order row from the view_order_info table. OrderInfoViewBLL is a singleton over
 * ThirdPartyDB that fetches one order by exact order_id.
 */
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.veldaria
{
    [Table("view_order_info")]
    public class OrderInfoEntity : BaseEntity
    {
        public string order_id { get; set; }
        public string order_oid { get; set; }
        public string plan_number { get; set; }
        public string variety { get; set; }
        public string variety_oid { get; set; }
        public string consignee { get; set; }
        public string consigner { get; set; }
    }

    public class OrderInfoViewBLL : ThirdPartyDB<OrderInfoEntity>
    {
        private OrderInfoViewBLL()
        {
        }

        public static readonly OrderInfoViewBLL Instance = new OrderInfoViewBLL();

        public OrderInfoEntity GetOrderById(string orderId)
        {
            return Get(p => p.order_id == orderId);
        }
    }
}

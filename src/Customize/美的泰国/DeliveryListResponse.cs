/*
 * Paged response whose items are DeliveryModel records; it adds no members.
 */
using Customize.DalberaThai;
namespace Customize.美的泰国
{
    public class DeliveryListResponse : PageResponse<DeliveryModel>
    {
    }
}

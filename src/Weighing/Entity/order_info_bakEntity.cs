using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 订单
    /// </summary>
    [Table("order_info_bak")]
    [PrimaryKey("KeyId",AutoIncrement = false)]
    public class order_info_bakEntity : order_infoEntity
    {



    }
}

using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 计划单表
    /// </summary>
    [Table("car_plan_bak")]
    [PrimaryKey("KeyId",AutoIncrement = false)]   
    public class car_plan_bakEntity:car_planEntity
    {
    }
}

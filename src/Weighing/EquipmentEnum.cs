namespace Weighing
{
    /// <summary>
    /// The devices that have a NetPort row of their own, compared with the NetPort id (AINetAxle:
    /// the two wireless axle boards).
    /// </summary>
    public enum EquipmentEnum
    {
        AINetAxle1,
        AINetAxle2
    }
}

namespace Weighing.Entity
{
    /// <summary>
    /// Entities by the name of their table (ToString gives the table name).
    /// </summary>
    public enum EntityNameEnum
    {
        order_info
    }
}
